/*
 * Builds the program's main window as a partial Windows Forms class, with disposal, a few helper
 * methods and the designer layout. The layout places a row of toolbar buttons, device detail
 * labels, a real-time panel, logger controls, per-measure calibration labels, and a table and a
 * chart that share one area. A one-second device management timer is stopped through
 * DeviceManagement_Pause only while the shared DeviceManagement flag is false, and it is started
 * again with DeviceManagement_Restart. Click, tick and menu handlers of this class are wired up in
 * InitializeComponent.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6;
namespace DataLink
{
	public partial class frmDataLink : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
            // Managed cleanup runs only when disposing is true. The container releases the context
            // menu and both timers, because they were created with it.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
	
}

	namespace DataLink
	{
		public partial class frmDataLink
		{
            /// <summary>
            /// Compares the two lists as sets: the result is true when the counts differ or when
            /// either list has an item the other lacks. Duplicates show up only through the count,
            /// so [A, A, B] against [A, B, B] has equal counts and mutual membership, and the
            /// method returns false. Each loop stops at the first missing item.
            /// </summary>
            private bool CheckLogViewChanged()
            {
                bool flag = false;
                if (_CurrentShownMeasuresList.Count != _StartingLogMeasuresList.Count)
                {
                    flag = true;
                }
                if (!flag)
                {
                    for (int i = 0; i < _CurrentShownMeasuresList.Count; i++)
                    {
                        if (!_StartingLogMeasuresList.Contains(_CurrentShownMeasuresList[i]))
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                if (!flag)
                {
                    for (int j = 0; j < _StartingLogMeasuresList.Count; j++)
                    {
                        if (!_CurrentShownMeasuresList.Contains(_StartingLogMeasuresList[j]))
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                return flag;
            }


            /// <summary>
            /// Sets the update label's visibility either way. ShowUpdateRequest runs only when
            /// requested, whatever updateAvailable is.
            /// </summary>
            public void UpdatesAvailable(bool updateAvailable, bool showUpdateRequest)
            {
                lblUpdate.Visible = updateAvailable;
                if (showUpdateRequest)
                {
                    ShowUpdateRequest();
                }
            }


            /// <summary>
            /// ShowDialog blocks until the language form closes. The form is then disposed, because
            /// a form shown modally is not disposed when it closes.
            /// </summary>
            public void SelectLanguage()
            {
                DataLink.frmLanguage langForm = new frmLanguage();
                langForm.ShowDialog();
                langForm.Dispose();
            }


            /// <summary>
            /// DoEvents runs first so that queued messages, such as a pending timer tick, are
            /// handled before the shared flag is read. When the flag is false, the timer stops and
            /// the method returns true. Otherwise the timer keeps running and false tells the
            /// caller nothing was paused. A caller that gets true resumes the timer with
            /// DeviceManagement_Restart.
            /// </summary>
            public bool DeviceManagement_Pause()
            {
                bool flag = false;
                System.Windows.Forms.Application.DoEvents();
                if (DataLink.clsShared.DeviceManagement == false)
                {
                    tmrDeviceManagement.Stop();
                    flag = true;
                }
                else
                {
                    flag = false;
                }
                return flag;
            }



            public void DeviceManagement_Restart()
            {
                tmrDeviceManagement.Start();
            }

            /// <summary>
            /// The utility form is created once and kept in _frmUtility. Later clicks show the same
            /// instance and bring it to the front.
            /// </summary>
            private void pctLog_Click(object sender, EventArgs e)
            {
                if (_frmUtility == null) _frmUtility = new frmUtility();
                _frmUtility.Show();
                _frmUtility.BringToFront();
            }

        }
	}

namespace DataLink
{
	partial class frmDataLink
	{
		/// <summary>
		/// Owns the context menu and both timers so that Dispose releases them.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// All settings sit inside one SuspendLayout/ResumeLayout pair, so layout is not recomputed
		/// for each control. lstDataTable and pnlChart share location, size and anchor; the chart
		/// panel starts hidden and the Table toggle starts checked, so the table shows first. Each
		/// chart menu item stores a SeriesChartType or a ChartColorPalette in Tag, which lets one
		/// shared handler per submenu serve every choice. The logger interval ranges from 1 to
		/// 86400 and defaults to 5.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnDownload = new System.Windows.Forms.Button();
			this.btnMemory = new System.Windows.Forms.Button();
			this.btnEmpty = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnOpen = new System.Windows.Forms.Button();
			this.btnExportToXLS = new System.Windows.Forms.Button();
			this.btnExportToPDF = new System.Windows.Forms.Button();
			this.btnAnalysis = new System.Windows.Forms.Button();
			this.btnAuditTrail = new System.Windows.Forms.Button();
			this.btnSettings = new System.Windows.Forms.Button();
			this.pctLog = new System.Windows.Forms.PictureBox();
			this.lblConnectionDescription = new System.Windows.Forms.Label();
			this.lblConnection = new System.Windows.Forms.Label();
			this.lblPortDescription = new System.Windows.Forms.Label();
			this.lblPort = new System.Windows.Forms.Label();
			this.lblModelDescription = new System.Windows.Forms.Label();
			this.lblModel = new System.Windows.Forms.Label();
			this.lblSerialNumberDescription = new System.Windows.Forms.Label();
			this.lblSerialNumber = new System.Windows.Forms.Label();
			this.lblFirmwareVersionDescription = new System.Windows.Forms.Label();
			this.lblFirmwareVersion = new System.Windows.Forms.Label();
			this.lblUpdate = new System.Windows.Forms.Label();
			this.lblScreenRealtime = new System.Windows.Forms.Label();
			this.lblRealTime = new System.Windows.Forms.Label();
			this.lblLogger = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblFilter = new System.Windows.Forms.Label();
			this.lblInfoCalpH = new System.Windows.Forms.Label();
			this.lblCalData_pH = new System.Windows.Forms.Label();
			this.lblInfoCalORP = new System.Windows.Forms.Label();
			this.lblCalData_ORP = new System.Windows.Forms.Label();
			this.lblInfoCalCOND = new System.Windows.Forms.Label();
			this.lblCalData_COND = new System.Windows.Forms.Label();
			this.lblInfoCalION = new System.Windows.Forms.Label();
			this.lblCalData_ION = new System.Windows.Forms.Label();
			this.lblInfoCalDO = new System.Windows.Forms.Label();
			this.lblCalData_DO = new System.Windows.Forms.Label();
			this.lblInfoCalTEMP = new System.Windows.Forms.Label();
			this.lblCalData_TEMP = new System.Windows.Forms.Label();
			this.pnlRealTime = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlInfo = new System.Windows.Forms.FlowLayoutPanel();
			this.nudLoggerInterval = new System.Windows.Forms.NumericUpDown();
			this.chkLogger = new System.Windows.Forms.CheckBox();
			this.chkDataTable = new System.Windows.Forms.CheckBox();
			this.chkChart = new System.Windows.Forms.CheckBox();
			this.lstDataTable = new System.Windows.Forms.ListView();
			this.pnlChart = new System.Windows.Forms.Panel();
			this.crtChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.pgbProgress = new System.Windows.Forms.ProgressBar();
			this.sfdFileToSave = new System.Windows.Forms.SaveFileDialog();
			this.ofdFileToOpen = new System.Windows.Forms.OpenFileDialog();
			this.mnuChart = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tmrDeviceManagement = new System.Windows.Forms.Timer(this.components);
			this.tmrLogger = new System.Windows.Forms.Timer(this.components);
			this.mnuChartType = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuChartColor = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuShowValues = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuChartType_Line = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuChartType_Spline = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuChartType_StepLine = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuChartType_Point = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuChartType_Column = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuChartColor_Berry = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuChartColor_Bright = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuChartColor_Excel = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuChartColor_Fire = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuChartColor_Semitransparent = new System.Windows.Forms.ToolStripMenuItem();
			this.colData0 = new System.Windows.Forms.ColumnHeader();
			this.colData1 = new System.Windows.Forms.ColumnHeader();
			this.colData2 = new System.Windows.Forms.ColumnHeader();
			this.colData3 = new System.Windows.Forms.ColumnHeader();
			this.colData4 = new System.Windows.Forms.ColumnHeader();
			this.colData5 = new System.Windows.Forms.ColumnHeader();
			this.colData6 = new System.Windows.Forms.ColumnHeader();
			this.colData7 = new System.Windows.Forms.ColumnHeader();
			this.colData8 = new System.Windows.Forms.ColumnHeader();
			this.colData9 = new System.Windows.Forms.ColumnHeader();
			this.colData10 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// btnDownload
			this.btnDownload.Location = new System.Drawing.Point(12, 12);
			this.btnDownload.Size = new System.Drawing.Size(118, 50);
			this.btnDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDownload.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnDownload.Font = new System.Drawing.Font("Century Gothic", 8.25F);
			this.btnDownload.Image = global::DataLink.Properties.Resources.btnDownload;
			this.btnDownload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDownload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDownload.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDownload.Name = "btnDownload";
			this.btnDownload.Text = "Download";
			this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
			// btnMemory
			this.btnMemory.Location = new System.Drawing.Point(134, 12);
			this.btnMemory.Size = new System.Drawing.Size(118, 50);
			this.btnMemory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnMemory.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnMemory.Font = new System.Drawing.Font("Century Gothic", 8.25F);
			this.btnMemory.Image = global::DataLink.Properties.Resources.btnMemory;
			this.btnMemory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMemory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnMemory.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnMemory.Name = "btnMemory";
			this.btnMemory.Text = "M+";
			this.btnMemory.Click += new System.EventHandler(this.btnMemory_Click);
			// btnEmpty
			this.btnEmpty.Location = new System.Drawing.Point(256, 12);
			this.btnEmpty.Size = new System.Drawing.Size(118, 50);
			this.btnEmpty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEmpty.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnEmpty.Font = new System.Drawing.Font("Century Gothic", 8.25F);
			this.btnEmpty.Image = global::DataLink.Properties.Resources.Recycle_Full;
			this.btnEmpty.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEmpty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEmpty.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnEmpty.Name = "btnEmpty";
			this.btnEmpty.Text = "Clear";
			this.btnEmpty.Click += new System.EventHandler(this.btnEmpty_Click);
			// btnSave
			this.btnSave.Location = new System.Drawing.Point(378, 12);
			this.btnSave.Size = new System.Drawing.Size(118, 50);
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnSave.Font = new System.Drawing.Font("Century Gothic", 8.25F);
			this.btnSave.Image = global::DataLink.Properties.Resources.btnSave;
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSave.Name = "btnSave";
			this.btnSave.Text = "Save to File";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// btnOpen
			this.btnOpen.Location = new System.Drawing.Point(500, 12);
			this.btnOpen.Size = new System.Drawing.Size(118, 50);
			this.btnOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOpen.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnOpen.Font = new System.Drawing.Font("Century Gothic", 8.25F);
			this.btnOpen.Image = global::DataLink.Properties.Resources.btnOpen;
			this.btnOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOpen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOpen.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Text = "Open from File";
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// btnExportToXLS
			this.btnExportToXLS.Location = new System.Drawing.Point(622, 12);
			this.btnExportToXLS.Size = new System.Drawing.Size(118, 50);
			this.btnExportToXLS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExportToXLS.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnExportToXLS.Font = new System.Drawing.Font("Century Gothic", 8.25F);
			this.btnExportToXLS.Image = global::DataLink.Properties.Resources.btnExportToXLS;
			this.btnExportToXLS.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExportToXLS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnExportToXLS.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnExportToXLS.Name = "btnExportToXLS";
			this.btnExportToXLS.Text = "Export to Excel";
			this.btnExportToXLS.Click += new System.EventHandler(this.btnExportToXLS_Click);
			// btnExportToPDF
			this.btnExportToPDF.Location = new System.Drawing.Point(744, 12);
			this.btnExportToPDF.Size = new System.Drawing.Size(118, 50);
			this.btnExportToPDF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExportToPDF.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnExportToPDF.Font = new System.Drawing.Font("Century Gothic", 8.25F);
			this.btnExportToPDF.Image = global::DataLink.Properties.Resources.btnExportToPDF;
			this.btnExportToPDF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExportToPDF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnExportToPDF.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnExportToPDF.Name = "btnExportToPDF";
			this.btnExportToPDF.Text = "Export to PDF";
			this.btnExportToPDF.Click += new System.EventHandler(this.btnExportToPDF_Click);
			// btnAnalysis
			this.btnAnalysis.Location = new System.Drawing.Point(866, 12);
			this.btnAnalysis.Size = new System.Drawing.Size(118, 50);
			this.btnAnalysis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAnalysis.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnAnalysis.Font = new System.Drawing.Font("Century Gothic", 8.25F);
			this.btnAnalysis.Image = global::DataLink.Properties.Resources.btnAnalisys;
			this.btnAnalysis.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAnalysis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAnalysis.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAnalysis.Name = "btnAnalysis";
			this.btnAnalysis.Text = "Analysis";
			this.btnAnalysis.Click += new System.EventHandler(this.btnAnalysis_Click);
			// btnAuditTrail
			this.btnAuditTrail.Location = new System.Drawing.Point(988, 12);
			this.btnAuditTrail.Size = new System.Drawing.Size(118, 50);
			this.btnAuditTrail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAuditTrail.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnAuditTrail.Font = new System.Drawing.Font("Century Gothic", 8.25F);
			this.btnAuditTrail.Image = global::DataLink.Properties.Resources.btnAuditTrail;
			this.btnAuditTrail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAuditTrail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAuditTrail.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAuditTrail.Name = "btnAuditTrail";
			this.btnAuditTrail.Text = "Audit Trail";
			this.btnAuditTrail.Click += new System.EventHandler(this.btnAuditTrail_Click);
			// btnSettings
			this.btnSettings.Location = new System.Drawing.Point(1110, 12);
			this.btnSettings.Size = new System.Drawing.Size(118, 50);
			this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSettings.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnSettings.Font = new System.Drawing.Font("Century Gothic", 8.25F);
			this.btnSettings.Image = global::DataLink.Properties.Resources.btnSettings;
			this.btnSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSettings.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Text = "Select Language";
			this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
			// pctLog
			this.pctLog.Image = global::DataLink.Properties.Resources.icoLog;
			this.pctLog.Location = new System.Drawing.Point(1236, 20);
			this.pctLog.Size = new System.Drawing.Size(32, 32);
			this.pctLog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pctLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pctLog.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pctLog.Name = "pctLog";
			this.pctLog.Click += new System.EventHandler(this.pctLog_Click);
			// lblConnectionDescription
			this.lblConnectionDescription.Location = new System.Drawing.Point(12, 75);
			this.lblConnectionDescription.Size = new System.Drawing.Size(110, 20);
			this.lblConnectionDescription.Font = new System.Drawing.Font("Century Gothic", 9.75F);
			this.lblConnectionDescription.Name = "lblConnectionDescription";
			// lblConnection
			this.lblConnection.Location = new System.Drawing.Point(125, 75);
			this.lblConnection.Size = new System.Drawing.Size(210, 20);
			this.lblConnection.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblConnection.Name = "lblConnection";
			// lblPortDescription
			this.lblPortDescription.Location = new System.Drawing.Point(12, 97);
			this.lblPortDescription.Size = new System.Drawing.Size(110, 20);
			this.lblPortDescription.Font = new System.Drawing.Font("Century Gothic", 9.75F);
			this.lblPortDescription.Name = "lblPortDescription";
			// lblPort
			this.lblPort.Location = new System.Drawing.Point(125, 97);
			this.lblPort.Size = new System.Drawing.Size(210, 20);
			this.lblPort.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblPort.Name = "lblPort";
			// lblModelDescription
			this.lblModelDescription.Location = new System.Drawing.Point(12, 119);
			this.lblModelDescription.Size = new System.Drawing.Size(110, 20);
			this.lblModelDescription.Font = new System.Drawing.Font("Century Gothic", 9.75F);
			this.lblModelDescription.Name = "lblModelDescription";
			// lblModel
			this.lblModel.Location = new System.Drawing.Point(125, 119);
			this.lblModel.Size = new System.Drawing.Size(210, 20);
			this.lblModel.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblModel.Name = "lblModel";
			// lblSerialNumberDescription
			this.lblSerialNumberDescription.Location = new System.Drawing.Point(12, 141);
			this.lblSerialNumberDescription.Size = new System.Drawing.Size(110, 20);
			this.lblSerialNumberDescription.Font = new System.Drawing.Font("Century Gothic", 9.75F);
			this.lblSerialNumberDescription.Name = "lblSerialNumberDescription";
			// lblSerialNumber
			this.lblSerialNumber.Location = new System.Drawing.Point(125, 141);
			this.lblSerialNumber.Size = new System.Drawing.Size(210, 20);
			this.lblSerialNumber.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblSerialNumber.Name = "lblSerialNumber";
			// lblFirmwareVersionDescription
			this.lblFirmwareVersionDescription.Location = new System.Drawing.Point(12, 163);
			this.lblFirmwareVersionDescription.Size = new System.Drawing.Size(110, 20);
			this.lblFirmwareVersionDescription.Font = new System.Drawing.Font("Century Gothic", 9.75F);
			this.lblFirmwareVersionDescription.Name = "lblFirmwareVersionDescription";
			// lblFirmwareVersion
			this.lblFirmwareVersion.Location = new System.Drawing.Point(125, 163);
			this.lblFirmwareVersion.Size = new System.Drawing.Size(210, 20);
			this.lblFirmwareVersion.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblFirmwareVersion.Name = "lblFirmwareVersion";
			// lblUpdate
			this.lblUpdate.Location = new System.Drawing.Point(12, 187);
			this.lblUpdate.Size = new System.Drawing.Size(320, 20);
			this.lblUpdate.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblUpdate.Name = "lblUpdate";
			this.lblUpdate.Text = "Update available";
			this.lblUpdate.ForeColor = System.Drawing.Color.OrangeRed;
			this.lblUpdate.Visible = false;
			// lblScreenRealtime
			this.lblScreenRealtime.Location = new System.Drawing.Point(12, 210);
			this.lblScreenRealtime.Size = new System.Drawing.Size(320, 20);
			this.lblScreenRealtime.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblScreenRealtime.Name = "lblScreenRealtime";
			this.lblScreenRealtime.Text = "Real Time";
			// pnlRealTime
			this.pnlRealTime.Location = new System.Drawing.Point(12, 232);
			this.pnlRealTime.Size = new System.Drawing.Size(330, 150);
			this.pnlRealTime.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pnlRealTime.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.pnlRealTime.WrapContents = false;
			this.pnlRealTime.AutoScroll = true;
			this.pnlRealTime.Name = "pnlRealTime";
			this.pnlRealTime.Controls.Add(this.lblRealTime);
			// lblRealTime
			this.lblRealTime.Location = new System.Drawing.Point(0, 0);
			this.lblRealTime.Size = new System.Drawing.Size(320, 140);
			this.lblRealTime.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblRealTime.Name = "lblRealTime";
			this.lblRealTime.Text = "";
			this.lblRealTime.ForeColor = System.Drawing.Color.Black;
			// lblLogger
			this.lblLogger.Location = new System.Drawing.Point(12, 390);
			this.lblLogger.Size = new System.Drawing.Size(120, 24);
			this.lblLogger.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblLogger.Name = "lblLogger";
			this.lblLogger.Text = "Logger (±1s)";
			// nudLoggerInterval
			this.nudLoggerInterval.Location = new System.Drawing.Point(135, 388);
			this.nudLoggerInterval.Size = new System.Drawing.Size(70, 24);
			this.nudLoggerInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudLoggerInterval.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
			this.nudLoggerInterval.Value = new decimal(new int[] { 5, 0, 0, 0 });
			this.nudLoggerInterval.Name = "nudLoggerInterval";
			// chkLogger
			this.chkLogger.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkLogger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkLogger.Location = new System.Drawing.Point(212, 386);
			this.chkLogger.Size = new System.Drawing.Size(130, 28);
			this.chkLogger.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkLogger.Text = "s  Start / Stop";
			this.chkLogger.Name = "chkLogger";
			this.chkLogger.CheckedChanged += new System.EventHandler(this.chkLogger_CheckedChanged);
			// lblInfo
			this.lblInfo.Location = new System.Drawing.Point(12, 422);
			this.lblInfo.Size = new System.Drawing.Size(320, 20);
			this.lblInfo.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Text = "Information";
			// pnlInfo
			this.pnlInfo.Location = new System.Drawing.Point(12, 444);
			this.pnlInfo.Size = new System.Drawing.Size(330, 330);
			this.pnlInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.pnlInfo.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.pnlInfo.WrapContents = false;
			this.pnlInfo.AutoScroll = true;
			this.pnlInfo.Name = "pnlInfo";
			// lblInfoCalpH
			this.lblInfoCalpH.Location = new System.Drawing.Point(0, 0);
			this.lblInfoCalpH.Size = new System.Drawing.Size(300, 36);
			this.lblInfoCalpH.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblInfoCalpH.Name = "lblInfoCalpH";
			this.lblInfoCalpH.Text = "Last Cal.\npH";
			this.lblInfoCalpH.Visible = false;
			this.lblCalData_pH.AutoSize = true;
			this.lblCalData_pH.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.lblCalData_pH.Visible = false;
			this.lblCalData_pH.Name = "lblCalData_pH";
			this.pnlInfo.Controls.Add(this.lblInfoCalpH);
			this.pnlInfo.Controls.Add(this.lblCalData_pH);
			// lblInfoCalORP
			this.lblInfoCalORP.Location = new System.Drawing.Point(0, 0);
			this.lblInfoCalORP.Size = new System.Drawing.Size(300, 36);
			this.lblInfoCalORP.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblInfoCalORP.Name = "lblInfoCalORP";
			this.lblInfoCalORP.Text = "Last Cal.\nORP";
			this.lblInfoCalORP.Visible = false;
			this.lblCalData_ORP.AutoSize = true;
			this.lblCalData_ORP.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.lblCalData_ORP.Visible = false;
			this.lblCalData_ORP.Name = "lblCalData_ORP";
			this.pnlInfo.Controls.Add(this.lblInfoCalORP);
			this.pnlInfo.Controls.Add(this.lblCalData_ORP);
			// lblInfoCalCOND
			this.lblInfoCalCOND.Location = new System.Drawing.Point(0, 0);
			this.lblInfoCalCOND.Size = new System.Drawing.Size(300, 36);
			this.lblInfoCalCOND.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblInfoCalCOND.Name = "lblInfoCalCOND";
			this.lblInfoCalCOND.Text = "Last Cal.\nCOND";
			this.lblInfoCalCOND.Visible = false;
			this.lblCalData_COND.AutoSize = true;
			this.lblCalData_COND.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.lblCalData_COND.Visible = false;
			this.lblCalData_COND.Name = "lblCalData_COND";
			this.pnlInfo.Controls.Add(this.lblInfoCalCOND);
			this.pnlInfo.Controls.Add(this.lblCalData_COND);
			// lblInfoCalION
			this.lblInfoCalION.Location = new System.Drawing.Point(0, 0);
			this.lblInfoCalION.Size = new System.Drawing.Size(300, 36);
			this.lblInfoCalION.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblInfoCalION.Name = "lblInfoCalION";
			this.lblInfoCalION.Text = "Last Cal.\nION";
			this.lblInfoCalION.Visible = false;
			this.lblCalData_ION.AutoSize = true;
			this.lblCalData_ION.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.lblCalData_ION.Visible = false;
			this.lblCalData_ION.Name = "lblCalData_ION";
			this.pnlInfo.Controls.Add(this.lblInfoCalION);
			this.pnlInfo.Controls.Add(this.lblCalData_ION);
			// lblInfoCalDO
			this.lblInfoCalDO.Location = new System.Drawing.Point(0, 0);
			this.lblInfoCalDO.Size = new System.Drawing.Size(300, 36);
			this.lblInfoCalDO.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblInfoCalDO.Name = "lblInfoCalDO";
			this.lblInfoCalDO.Text = "Last Cal.\nDO";
			this.lblInfoCalDO.Visible = false;
			this.lblCalData_DO.AutoSize = true;
			this.lblCalData_DO.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.lblCalData_DO.Visible = false;
			this.lblCalData_DO.Name = "lblCalData_DO";
			this.pnlInfo.Controls.Add(this.lblInfoCalDO);
			this.pnlInfo.Controls.Add(this.lblCalData_DO);
			// lblInfoCalTEMP
			this.lblInfoCalTEMP.Location = new System.Drawing.Point(0, 0);
			this.lblInfoCalTEMP.Size = new System.Drawing.Size(300, 36);
			this.lblInfoCalTEMP.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblInfoCalTEMP.Name = "lblInfoCalTEMP";
			this.lblInfoCalTEMP.Text = "Last Cal.\nTEMP";
			this.lblInfoCalTEMP.Visible = false;
			this.lblCalData_TEMP.AutoSize = true;
			this.lblCalData_TEMP.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.lblCalData_TEMP.Visible = false;
			this.lblCalData_TEMP.Name = "lblCalData_TEMP";
			this.pnlInfo.Controls.Add(this.lblInfoCalTEMP);
			this.pnlInfo.Controls.Add(this.lblCalData_TEMP);
			// chkDataTable
			this.chkDataTable.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkDataTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDataTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkDataTable.Location = new System.Drawing.Point(350, 72);
			this.chkDataTable.Size = new System.Drawing.Size(118, 32);
			this.chkDataTable.Name = "chkDataTable";
			this.chkDataTable.Text = "Table";
			this.chkDataTable.Click += new System.EventHandler(this.chkDataTable_Click);
			// chkChart
			this.chkChart.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkChart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkChart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkChart.Location = new System.Drawing.Point(472, 72);
			this.chkChart.Size = new System.Drawing.Size(118, 32);
			this.chkChart.Name = "chkChart";
			this.chkChart.Text = "Chart";
			this.chkChart.Click += new System.EventHandler(this.chkChart_Click);
			this.chkDataTable.Checked = true;
			// lstDataTable
			this.lstDataTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colData0, this.colData1, this.colData2, this.colData3, this.colData4, this.colData5, this.colData6, this.colData7, this.colData8, this.colData9, this.colData10 });
			this.colData0.Text = "Sample ID";
			this.colData0.Width = 90;
			this.colData1.Text = "#";
			this.colData1.Width = 40;
			this.colData2.Text = "Date";
			this.colData2.Width = 95;
			this.colData3.Text = "Time";
			this.colData3.Width = 80;
			this.colData4.Text = "Mode";
			this.colData4.Width = 90;
			this.colData5.Text = "Value";
			this.colData5.Width = 80;
			this.colData5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colData6.Text = "M.U.";
			this.colData6.Width = 70;
			this.colData6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colData7.Text = "Temp";
			this.colData7.Width = 60;
			this.colData7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colData8.Text = "M.U.";
			this.colData8.Width = 50;
			this.colData8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colData9.Text = "MTC/ATC";
			this.colData9.Width = 75;
			this.colData9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colData10.Text = "DHS";
			this.colData10.Width = 45;
			this.colData10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.lstDataTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lstDataTable.Font = new System.Drawing.Font("Century Gothic", 9.75F);
			this.lstDataTable.FullRowSelect = true;
			this.lstDataTable.GridLines = true;
			this.lstDataTable.View = System.Windows.Forms.View.Details;
			this.lstDataTable.Location = new System.Drawing.Point(350, 110);
			this.lstDataTable.Size = new System.Drawing.Size(918, 640);
			this.lstDataTable.Name = "lstDataTable";
			// pnlChart
			this.pnlChart.Anchor = this.lstDataTable.Anchor;
			this.pnlChart.BackColor = System.Drawing.Color.White;
			this.pnlChart.Location = new System.Drawing.Point(350, 110);
			this.pnlChart.Size = new System.Drawing.Size(918, 640);
			this.pnlChart.Visible = false;
			this.pnlChart.Name = "pnlChart";
			this.pnlChart.Controls.Add(this.lblFilter);
			this.pnlChart.Controls.Add(this.crtChart);
			// lblFilter
			this.lblFilter.Location = new System.Drawing.Point(5, 38);
			this.lblFilter.Size = new System.Drawing.Size(55, 20);
			this.lblFilter.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.Text = "Filter";
			this.lblFilter.ForeColor = System.Drawing.Color.Black;
			// crtChart
			this.crtChart.Anchor = this.lstDataTable.Anchor;
			this.crtChart.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("ChartArea1"));
			this.crtChart.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("ChartArea2"));
			this.crtChart.ContextMenuStrip = this.mnuChart;
			this.crtChart.Location = new System.Drawing.Point(0, 70);
			this.crtChart.Size = new System.Drawing.Size(918, 570);
			this.crtChart.Name = "crtChart";
			// mnuChart
			this.mnuChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuChartType, this.mnuChartColor, this.mnuShowValues, this.mnuPrint });
			this.mnuChart.Name = "mnuChart";
			this.mnuChartType.Image = global::DataLink.Properties.Resources.mnuChart_Type;
			this.mnuChartType.Name = "mnuChartType";
			this.mnuChartType.Text = "Chart Type";
			this.mnuChartColor.Image = global::DataLink.Properties.Resources.mnuChart_Color;
			this.mnuChartColor.Name = "mnuChartColor";
			this.mnuChartColor.Text = "Chart Color";
			this.mnuShowValues.Image = global::DataLink.Properties.Resources.mnuChart_ShowValues;
			this.mnuShowValues.Name = "mnuShowValues";
			this.mnuShowValues.Text = "Show Values";
			this.mnuPrint.Image = global::DataLink.Properties.Resources.mnuChart_Print;
			this.mnuPrint.Name = "mnuPrint";
			this.mnuPrint.Text = "Print";
			this.mnuShowValues.Click += new System.EventHandler(this.mnuShowValues_Click);
			this.mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);
			this.mnuChartType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuChartType_Line, this.mnuChartType_Spline, this.mnuChartType_StepLine, this.mnuChartType_Point, this.mnuChartType_Column });
			this.mnuChartType_Line.Name = "mnuChartType_Line";
			this.mnuChartType_Line.Text = "Line";
			this.mnuChartType_Line.Tag = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			this.mnuChartType_Line.Click += new System.EventHandler(this.mnuChartType_Click);
			this.mnuChartType_Spline.Name = "mnuChartType_Spline";
			this.mnuChartType_Spline.Text = "Spline";
			this.mnuChartType_Spline.Tag = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			this.mnuChartType_Spline.Click += new System.EventHandler(this.mnuChartType_Click);
			this.mnuChartType_StepLine.Name = "mnuChartType_StepLine";
			this.mnuChartType_StepLine.Text = "Step Line";
			this.mnuChartType_StepLine.Tag = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
			this.mnuChartType_StepLine.Click += new System.EventHandler(this.mnuChartType_Click);
			this.mnuChartType_Point.Name = "mnuChartType_Point";
			this.mnuChartType_Point.Text = "Points";
			this.mnuChartType_Point.Tag = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
			this.mnuChartType_Point.Click += new System.EventHandler(this.mnuChartType_Click);
			this.mnuChartType_Column.Name = "mnuChartType_Column";
			this.mnuChartType_Column.Text = "Columns";
			this.mnuChartType_Column.Tag = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
			this.mnuChartType_Column.Click += new System.EventHandler(this.mnuChartType_Click);
			this.mnuChartColor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuChartColor_Berry, this.mnuChartColor_Bright, this.mnuChartColor_Excel, this.mnuChartColor_Fire, this.mnuChartColor_Semitransparent });
			this.mnuChartColor_Berry.Image = global::DataLink.Properties.Resources.mnuChartColor_Berry;
			this.mnuChartColor_Berry.Name = "mnuChartColor_Berry";
			this.mnuChartColor_Berry.Text = "Berry";
			this.mnuChartColor_Berry.Tag = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Berry;
			this.mnuChartColor_Berry.Click += new System.EventHandler(this.mnuChartColor_Click);
			this.mnuChartColor_Bright.Image = global::DataLink.Properties.Resources.mnuChartColor_Bright;
			this.mnuChartColor_Bright.Name = "mnuChartColor_Bright";
			this.mnuChartColor_Bright.Text = "Bright";
			this.mnuChartColor_Bright.Tag = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Bright;
			this.mnuChartColor_Bright.Click += new System.EventHandler(this.mnuChartColor_Click);
			this.mnuChartColor_Excel.Image = global::DataLink.Properties.Resources.mnuChartColor_Excel;
			this.mnuChartColor_Excel.Name = "mnuChartColor_Excel";
			this.mnuChartColor_Excel.Text = "Excel";
			this.mnuChartColor_Excel.Tag = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Excel;
			this.mnuChartColor_Excel.Click += new System.EventHandler(this.mnuChartColor_Click);
			this.mnuChartColor_Fire.Image = global::DataLink.Properties.Resources.mnuChartColor_Fire;
			this.mnuChartColor_Fire.Name = "mnuChartColor_Fire";
			this.mnuChartColor_Fire.Text = "Fire";
			this.mnuChartColor_Fire.Tag = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Fire;
			this.mnuChartColor_Fire.Click += new System.EventHandler(this.mnuChartColor_Click);
			this.mnuChartColor_Semitransparent.Image = global::DataLink.Properties.Resources.mnuChartColor_Semitransparent;
			this.mnuChartColor_Semitransparent.Name = "mnuChartColor_Semitransparent";
			this.mnuChartColor_Semitransparent.Text = "Semitransparent";
			this.mnuChartColor_Semitransparent.Tag = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.SemiTransparent;
			this.mnuChartColor_Semitransparent.Click += new System.EventHandler(this.mnuChartColor_Click);
			// pgbProgress
			this.pgbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pgbProgress.Location = new System.Drawing.Point(985, 756);
			this.pgbProgress.Size = new System.Drawing.Size(283, 20);
			this.pgbProgress.Visible = false;
			this.pgbProgress.Name = "pgbProgress";
			// tmrDeviceManagement
			this.tmrDeviceManagement.Interval = 1000;
			this.tmrDeviceManagement.Tick += new System.EventHandler(this.tmrDeviceManagement_Tick);
			// tmrLogger
			this.tmrLogger.Tick += new System.EventHandler(this.tmrLogger_Tick);
			// frmDataLink
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1280, 782);
			this.Controls.Add(this.btnDownload);
			this.Controls.Add(this.btnMemory);
			this.Controls.Add(this.btnEmpty);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnOpen);
			this.Controls.Add(this.btnExportToXLS);
			this.Controls.Add(this.btnExportToPDF);
			this.Controls.Add(this.btnAnalysis);
			this.Controls.Add(this.btnAuditTrail);
			this.Controls.Add(this.btnSettings);
			this.Controls.Add(this.pctLog);
			this.Controls.Add(this.lblConnectionDescription);
			this.Controls.Add(this.lblConnection);
			this.Controls.Add(this.lblPortDescription);
			this.Controls.Add(this.lblPort);
			this.Controls.Add(this.lblModelDescription);
			this.Controls.Add(this.lblModel);
			this.Controls.Add(this.lblSerialNumberDescription);
			this.Controls.Add(this.lblSerialNumber);
			this.Controls.Add(this.lblFirmwareVersionDescription);
			this.Controls.Add(this.lblFirmwareVersion);
			this.Controls.Add(this.lblUpdate);
			this.Controls.Add(this.lblScreenRealtime);
			this.Controls.Add(this.pnlRealTime);
			this.Controls.Add(this.lblLogger);
			this.Controls.Add(this.nudLoggerInterval);
			this.Controls.Add(this.chkLogger);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.pnlInfo);
			this.Controls.Add(this.chkDataTable);
			this.Controls.Add(this.chkChart);
			this.Controls.Add(this.lstDataTable);
			this.Controls.Add(this.pnlChart);
			this.Controls.Add(this.pgbProgress);
			this.Name = "frmDataLink";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DataLink";
			this.ResumeLayout(false);
		}

		internal System.Windows.Forms.Button btnDownload;
		internal System.Windows.Forms.Button btnMemory;
		internal System.Windows.Forms.Button btnEmpty;
		internal System.Windows.Forms.Button btnSave;
		internal System.Windows.Forms.Button btnOpen;
		internal System.Windows.Forms.Button btnExportToXLS;
		internal System.Windows.Forms.Button btnExportToPDF;
		internal System.Windows.Forms.Button btnAnalysis;
		internal System.Windows.Forms.Button btnAuditTrail;
		internal System.Windows.Forms.Button btnSettings;
		internal System.Windows.Forms.PictureBox pctLog;
		internal System.Windows.Forms.Label lblConnectionDescription;
		internal System.Windows.Forms.Label lblConnection;
		internal System.Windows.Forms.Label lblPortDescription;
		internal System.Windows.Forms.Label lblPort;
		internal System.Windows.Forms.Label lblModelDescription;
		internal System.Windows.Forms.Label lblModel;
		internal System.Windows.Forms.Label lblSerialNumberDescription;
		internal System.Windows.Forms.Label lblSerialNumber;
		internal System.Windows.Forms.Label lblFirmwareVersionDescription;
		internal System.Windows.Forms.Label lblFirmwareVersion;
		internal System.Windows.Forms.Label lblUpdate;
		internal System.Windows.Forms.Label lblScreenRealtime;
		internal System.Windows.Forms.Label lblRealTime;
		internal System.Windows.Forms.Label lblLogger;
		internal System.Windows.Forms.Label lblInfo;
		internal System.Windows.Forms.Label lblFilter;
		internal System.Windows.Forms.Label lblInfoCalpH;
		internal System.Windows.Forms.Label lblCalData_pH;
		internal System.Windows.Forms.Label lblInfoCalORP;
		internal System.Windows.Forms.Label lblCalData_ORP;
		internal System.Windows.Forms.Label lblInfoCalCOND;
		internal System.Windows.Forms.Label lblCalData_COND;
		internal System.Windows.Forms.Label lblInfoCalION;
		internal System.Windows.Forms.Label lblCalData_ION;
		internal System.Windows.Forms.Label lblInfoCalDO;
		internal System.Windows.Forms.Label lblCalData_DO;
		internal System.Windows.Forms.Label lblInfoCalTEMP;
		internal System.Windows.Forms.Label lblCalData_TEMP;
		internal System.Windows.Forms.FlowLayoutPanel pnlRealTime;
		internal System.Windows.Forms.FlowLayoutPanel pnlInfo;
		internal System.Windows.Forms.NumericUpDown nudLoggerInterval;
		internal System.Windows.Forms.CheckBox chkLogger;
		internal System.Windows.Forms.CheckBox chkDataTable;
		internal System.Windows.Forms.CheckBox chkChart;
		internal System.Windows.Forms.ListView lstDataTable;
		/// <summary>
		/// Has the same bounds as lstDataTable and holds the filter label and the chart, which
		/// starts 70 pixels down.
		/// </summary>
		internal System.Windows.Forms.Panel pnlChart;
		internal System.Windows.Forms.DataVisualization.Charting.Chart crtChart;
		internal System.Windows.Forms.ProgressBar pgbProgress;
		internal System.Windows.Forms.SaveFileDialog sfdFileToSave;
		internal System.Windows.Forms.OpenFileDialog ofdFileToOpen;
		private System.Windows.Forms.ContextMenuStrip mnuChart;
		/// <summary>
		/// Ticks every 1000 ms. InitializeComponent does not start it.
		/// </summary>
		private System.Windows.Forms.Timer tmrDeviceManagement;
		private System.Windows.Forms.Timer tmrLogger;
		internal System.Windows.Forms.ToolStripMenuItem mnuChartType;
		internal System.Windows.Forms.ToolStripMenuItem mnuChartColor;
		internal System.Windows.Forms.ToolStripMenuItem mnuShowValues;
		internal System.Windows.Forms.ToolStripMenuItem mnuPrint;
		internal System.Windows.Forms.ToolStripMenuItem mnuChartType_Line;
		internal System.Windows.Forms.ToolStripMenuItem mnuChartType_Spline;
		internal System.Windows.Forms.ToolStripMenuItem mnuChartType_StepLine;
		internal System.Windows.Forms.ToolStripMenuItem mnuChartType_Point;
		internal System.Windows.Forms.ToolStripMenuItem mnuChartType_Column;
		internal System.Windows.Forms.ToolStripMenuItem mnuChartColor_Berry;
		internal System.Windows.Forms.ToolStripMenuItem mnuChartColor_Bright;
		internal System.Windows.Forms.ToolStripMenuItem mnuChartColor_Excel;
		internal System.Windows.Forms.ToolStripMenuItem mnuChartColor_Fire;
		internal System.Windows.Forms.ToolStripMenuItem mnuChartColor_Semitransparent;
		/// <summary>
		/// The columns are added in order from colData0 to colData10, which is also their display
		/// order in the table.
		/// </summary>
		internal System.Windows.Forms.ColumnHeader colData0;
		internal System.Windows.Forms.ColumnHeader colData1;
		internal System.Windows.Forms.ColumnHeader colData2;
		internal System.Windows.Forms.ColumnHeader colData3;
		internal System.Windows.Forms.ColumnHeader colData4;
		internal System.Windows.Forms.ColumnHeader colData5;
		internal System.Windows.Forms.ColumnHeader colData6;
		internal System.Windows.Forms.ColumnHeader colData7;
		internal System.Windows.Forms.ColumnHeader colData8;
		internal System.Windows.Forms.ColumnHeader colData9;
		internal System.Windows.Forms.ColumnHeader colData10;
	}
}
