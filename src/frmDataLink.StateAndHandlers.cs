/*
 * Main window of the program: a timer polls the meter, finds it on a serial port when none is
 * open, sends the analysis and template changes queued in clsShared, serves the read requests set
 * by the analysis and audit-trail buttons, and shows the live reading. Through
 * clsShared.MainPollLowPriorityRequest other code can ask the poll to keep off the port; the poll
 * acknowledges and stays quiet until the request is withdrawn. The remaining handlers fill and
 * empty the data table, switch between table and chart, run the logger timer, and save, open or
 * export the table.
 */
namespace DataLink
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    /************************************************************************************/

    public partial class frmDataLink : Form
    {
        internal string trnStr_NoDeviceConnected, trnStr_ConnectionEstablished, trnStr_AlertNoFileSelected, trnStr_InfoFileSaved, trnStr_Save, trnStr_Open, trnStr_InfoFileLoaded;
        internal string trnStr_ShowValues, trnStr_HideValues, trnStr_Temperature, trnStr_DateTime, trnStr_Values, trnStr_Export, tsnStr_QuestionOpenFile, trnStr_WrongPassword, trnStr_AlertExportError;
        internal string trnStr_Range, trnStr_Slope, trnStr_CellConstant, trnStr_Custom, trnStr_Acid, trnStr_Basic, trnStr_NotCalibrated, trnStr_Buffers, trnStr_Offset, trnStr_DhsSensor, trnStr_DhsBatch;
        internal string trnStr_Efficiency, trnStr_Salinity, trnStr_Pressure, trnStr_Company_Name, trnStr_Sensor_Id, trnStr_User_Id, trnStr_TemplateDoesNotExists, trnStr_Refresh;
        internal string trnStr_Login, trnStr_Logout, trnStr_Inserted, trnStr_Deleted, trnStr_Updated, trnStr_ModifiedMenu, trnStr_Calibration, trnStr_Profile, trnStr_Analysis, trnStr_MultiView, trnStr_DataLogger;
        internal string trnStr_Configuration, trnStr_Admin, trnStr_PowerUser, trnStr_User, trnStr_Guest, trnStr_Unknown, trnStr_NewProfile, trnStr_DeletedProfile, trnStr_Type, trnStr_Name, trnStr_Nick;
        internal string trnStr_PasswordChange, trnStr_NewProfileData, trnStr_OldProfileData;
        internal List<string> trnStr_AnalysisVoice = new List<string>();
        internal List<string> trnStr_AuditTrailGridHeader = new List<string>();
        internal List<string> trnStr_AnalysisGridHeader = new List<string>();

        /// <summary>Set by the analysis and audit-trail windows; the device tick reads the meter for them.</summary>
        public bool AnalysisRequest;
        public bool AuditTrailRequest;

        /// <summary>
        /// Filter check boxes by key; Filter_CheckedChanged keeps at most one of them checked.
        /// </summary>
        private Dictionary<string, CheckBox> _ChartSeries = new Dictionary<string, CheckBox>();
        private Dictionary<string, List<t_ChartPoint>> _ChartPoints = new Dictionary<string, List<t_ChartPoint>>();
        private SeriesChartType _Chart_LastSelectedType = SeriesChartType.Line;
        private bool _Chart_ShowValues;
        /// <summary>
        /// Set while Filter_CheckedChanged unchecks the other filters, so their own CheckedChanged
        /// events return at once.
        /// </summary>
        private bool _Chart_FilterChanging;
        /// <summary>
        /// Changed only by readings that hold a temperature, so a reading without one keeps the
        /// unit of the last reading that had it.
        /// </summary>
        private string _LastTemperatureMeasureUnit = "°C";
        private string _ValuesMeasureUnit = string.Empty;
        private string _TemperatureMeasureUnit = string.Empty;
        /// <summary>
        /// Type names of the measures on screen in the latest reading, rebuilt by every
        /// ShowRealTime.
        /// </summary>
        private List<string> _CurrentShownMeasuresList = new List<string>();
        /// <summary>
        /// Copy taken when logging starts; tmrLogger_Tick stops logging once CheckLogViewChanged
        /// reports a change.
        /// </summary>
        private List<string> _StartingLogMeasuresList = new List<string>();
        private frmAnalysis _frmAnalysis;
        private frmAuditTrail _frmAuditTrail;
        private frmUtility _frmUtility;

        public frmDataLink()
        {
            // Set before the controls are built, so code run from here on can reach this window
            // through clsShared.
            clsShared.MainForm = this;
            InitializeComponent();
            _frmAnalysis = new frmAnalysis();
            _frmAuditTrail = new frmAuditTrail();
            Translate();
            // The window starts in the disconnected state until a tick finds a meter.
            ShowDeviceInformation(false);
            // The poll starts last, after the child windows and the texts exist.
            tmrDeviceManagement.Start();
        }

        private void ShowUpdateRequest()
        {
            MessageBox.Show(lblUpdate.Text, clsShared.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Connection, port, model, S/N and firmware of the connected meter, or the empty panel.
        /// </summary>
        private void ShowDeviceInformation(bool connected)
        {
            lblConnection.Text = connected ? trnStr_ConnectionEstablished : trnStr_NoDeviceConnected;
            lblPort.Text = connected ? clsShared.Device.SerialPort.PortName : string.Empty;
            lblModel.Text = connected ? clsShared.Device.Name : string.Empty;
            lblSerialNumber.Text = connected ? clsShared.Device.SerialNumber : string.Empty;
            lblFirmwareVersion.Text = connected ? clsShared.Device.Version.ToString("0.00") : string.Empty;
            if (!connected)
            {
                foreach (Control control in pnlInfo.Controls) control.Hide();
                // An empty reading clears the real-time text and removes every multiview row.
                ShowRealTime(new List<clsDevice.clsMeasure>());
            }
        }

        private void tmrDeviceManagement_Tick(object sender, EventArgs e)
        {
            // A tick that arrives while another still runs returns at once, so it cannot start a
            // second exchange with the meter.
            if (clsShared.DeviceManagement) return;
            clsShared.DeviceManagement = true;
            try
            {
                // A request of 1 stays 1, so each tick repeats the acknowledgement until the
                // request turns to -1.
                if (clsShared.MainPollLowPriorityRequest == 1)
                {
                    clsShared.MainPollLowPriority = true;
                    clsShared.MainPollLowPriorityRequest_Ack = true;
                }
                else if (clsShared.MainPollLowPriorityRequest == -1)
                {
                    // A request of -1 hands the port back to the poll and resets the request to 0.
                    clsShared.MainPollLowPriority = false;
                    clsShared.MainPollLowPriorityRequest = 0;
                }
                // While low priority is on, this timer sends no command.
                if (!clsShared.MainPollLowPriority) DeviceTick();
            }
            catch (IOException)
            {
                // The meter went away in the middle of a command.
                clsShared.Device.CheckConnection(false);
                // With the port released by the line above, the next tick finds it closed and
                // scans again; the panel goes empty now.
                ShowDeviceInformation(false);
            }
            finally
            {
                // Cleared in finally so that an exception other than IOException does not block
                // every later tick.
                clsShared.DeviceManagement = false;
            }
        }

        private void DeviceTick()
        {
            // A closed port covers both the first start and a meter lost on an earlier tick.
            if (!clsShared.Device.SerialPort.IsOpen)
            {
                if (!clsShared.Device.TryConnect())
                {
                    ShowDeviceInformation(false);
                    return;
                }
                // The analysis rows depend on the model just found.
                Translate();
                UpdateParams();
                UpdateInformations();
            }
            // Sent on every tick, right after a new connection too; a meter that has stopped
            // answering is released here.
            if (!clsShared.Device.CheckConnection(false))
            {
                ShowDeviceInformation(false);
                return;
            }
            ShowDeviceInformation(true);
            // Queued edits are sent before any read, so the reads below already see them; each is
            // dequeued before it is sent, so a write that fails is not tried again.
            while (clsShared.AnalysisChangeRequests.Count > 0)
            {
                clsShared.t_AnalysisChangeRequest request = clsShared.AnalysisChangeRequests.Dequeue();
                clsShared.Device.Command_SetParameter(request.CurrentFieldParameterName, request.NewValue);
            }
            // Template changes go out after the analysis values, in queue order.
            while (clsShared.TemplatesChanges.Count > 0)
                clsShared.Device.Command_SetTemplate(clsShared.TemplatesChanges.Dequeue());
            // The flag is cleared only after the read and the window refresh, on a tick that got
            // this far.
            if (AnalysisRequest)
            {
                clsShared.Device.Command_GetAnalysis();
                _frmAnalysis.UpdateData();
                AnalysisRequest = false;
            }
            if (AuditTrailRequest)
            {
                clsShared.Device.Command_GetEventsLog();
                _frmAuditTrail.UpdateData();
                AuditTrailRequest = false;
            }
            // A reading with no reply leaves the display as it was.
            if (clsShared.Device.Command_GetMeasures()) ShowRealTime(clsShared.Device.Measures);
        }

        /// <summary>
        /// Shows the on-screen measures under "Real Time": one line each, or one multiview row per
        /// temperature channel on models 08 and 10.
        /// </summary>
        private void ShowRealTime(List<clsDevice.clsMeasure> measures)
        {
            // Only measures flagged S are listed, but the temperature unit is taken from the whole
            // reading.
            List<clsDevice.clsMeasure> onScreen = measures.Where(m => m.OnScreen).ToList();
            _CurrentShownMeasuresList = onScreen.Select(m => m.Type.ToString()).ToList();
            if (measures.Any(m => m.Type == clsDevice.enmMeasureType.Temperature_F)) _LastTemperatureMeasureUnit = "°F";
            else if (measures.Any(m => m.Type == clsDevice.enmMeasureType.Temperature_C)) _LastTemperatureMeasureUnit = "°C";

            // Models "08" and "10" show each on-screen temperature as its own row; other models
            // show the text only.
            bool multiview = clsShared.Device.ModelID == "08" || clsShared.Device.ModelID == "10";
            List<clsDevice.clsMeasure> channels = multiview ? onScreen.Where(m => m.Type == clsDevice.enmMeasureType.Temperature_C || m.Type == clsDevice.enmMeasureType.Temperature_F).ToList() : new List<clsDevice.clsMeasure>();
            // The text label is hidden while rows are shown.
            lblRealTime.Visible = channels.Count == 0;
            // Example: an on-screen pH of "7.01" with MTC gives the line "pH:  7.01 pH MTC".
            lblRealTime.Text = string.Join("\n", onScreen.Where(m => m.Type != clsDevice.enmMeasureType.RealTimeInfo).Select(m =>
            {
                clsDevice.t_MeasureVisualizationOptions options = clsDevice.MeasureVisualizationOptions(clsShared.Device.ModelID, m);
                return options.TableDataMode + ":  " + options.FormattedValue + " " + options.MeasureUnit + (m.MTC ? " MTC" : "");
            }));
            while (pnlRealTime.Controls.Count - 1 > channels.Count) pnlRealTime.Controls.RemoveAt(pnlRealTime.Controls.Count - 1);
            while (pnlRealTime.Controls.Count - 1 < channels.Count) pnlRealTime.Controls.Add(new ctlTemp74MultiviewItem { Margin = Padding.Empty });
            // A ReferenceProbe that is not a number leaves 0, which matches no channel.
            int reference;
            int.TryParse(clsShared.Device.Parameter("ReferenceProbe").Value.ToString(), out reference);
            // Model "10" always shows differences; other models show them only when
            // ViewTempDifference is "1".
            bool showDifference = clsShared.Device.ModelID == "10" || clsShared.Device.Parameter("ViewTempDifference").Value.ToString() == "1";
            float referenceValue = 0f;
            // A reference counts only when it lies between 1 and the row count and its value
            // parses, so reference 3 with two rows shows no differences.
            bool hasReference = reference >= 1 && reference <= channels.Count && float.TryParse(channels[reference - 1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out referenceValue);
            for (int i = 0; i < channels.Count; i++)
            {
                // Row i is Controls[i + 1] because the first control of the panel is kept by the
                // resizing loops above.
                ctlTemp74MultiviewItem item = (ctlTemp74MultiviewItem)pnlRealTime.Controls[i + 1];
                // The alarm range is "min;max" in invariant format, such as "10.0;30.0"; any other
                // shape gives 0 and 0.
                string[] range = clsShared.Device.Parameter("RangeAlarm_CH" + (i + 1)).Value.ToString().Split(';');
                float min, max, value;
                item.DarkTheme = clsShared.Device.Parameter("DarkTheme").Value.ToString() == "1";
                item.Channel = "CH" + (i + 1);
                item.MeasureUnit = clsDevice.MeasureVisualizationOptions(clsShared.Device.ModelID, channels[i]).MeasureUnit;
                item.AlarmRange_MinValue = range.Length == 2 && float.TryParse(range[0], NumberStyles.Float, CultureInfo.InvariantCulture, out min) ? min : 0f;
                item.AlarmRange_MaxValue = range.Length == 2 && float.TryParse(range[1], NumberStyles.Float, CultureInfo.InvariantCulture, out max) ? max : 0f;
                // Alarms are switched off while the value is set, then on again only when
                // Alarms_CHn is "1" and the value is a number.
                item.HandleAlarms = false;
                item.MeasureValue = channels[i].Value;
                item.HandleAlarms = clsShared.Device.Parameter("Alarms_CH" + (i + 1)).Value.ToString() == "1" && float.TryParse(channels[i].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
                item.IsReference = reference == i + 1;
                // Example: a reference of 25.00 and a channel of 23.50 give "-1.50", 26.00 gives
                // "+1.00", an equal value "0.00"; the reference row itself gets empty text.
                item.TemperatureDifference = hasReference && showDifference && reference != i + 1 && float.TryParse(channels[i].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                    ? (value - referenceValue).ToString("+0.00;-0.00;0.00") : string.Empty;
                item.IsLastOnScreen = i == channels.Count - 1;
            }
        }

        private void btnMemory_Click(object sender, EventArgs e)
        {
            AddTableDataRecord(clsShared.Device.Measures, true);
        }

        private void chkLogger_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLogger.Checked)
            {
                // Snapshot of the shown measures, for the comparison made on each logger tick.
                _StartingLogMeasuresList = new List<string>(_CurrentShownMeasuresList);
                // Seconds in the box become milliseconds, so 5 gives 5000.
                tmrLogger.Interval = (int)nudLoggerInterval.Value * 1000;
                tmrLogger.Start();
            }
            else
            {
                tmrLogger.Stop();
            }
            // The interval cannot change while logging runs.
            nudLoggerInterval.Enabled = !chkLogger.Checked;
        }

        private void tmrLogger_Tick(object sender, EventArgs e)
        {
            // Unchecking the box runs chkLogger_CheckedChanged, which stops the timer.
            if (CheckLogViewChanged())
                chkLogger.Checked = false;
            else
                AddTableDataRecord(clsShared.Device.Measures, true);
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Nothing happens without an open port or when DeviceManagement_Pause returns false.
            if (!clsShared.Device.SerialPort.IsOpen || !DeviceManagement_Pause()) return;
            try
            {
                DownloadDeviceData();
            }
            finally
            {
                // Runs even when the download throws, so that path does not leave the poll paused.
                DeviceManagement_Restart();
            }
        }

        private void btnEmpty_Click(object sender, EventArgs e)
        {
            // Filters are rebuilt so none remain for rows that are gone.
            lstDataTable.Items.Clear();
            UpdateChartFilters();
        }

        private void chkDataTable_Click(object sender, EventArgs e)
        {
            ShowTable(true);
        }

        private void chkChart_Click(object sender, EventArgs e)
        {
            ShowTable(false);
        }

        private void ShowTable(bool table)
        {
            // Both buttons and both views are set together, so exactly one view is shown.
            chkDataTable.Checked = table;
            chkChart.Checked = !table;
            lstDataTable.Visible = table;
            pnlChart.Visible = !table;
        }

        /// <summary>
        /// One filter is checked at a time: checking one unchecks the others, then the chart is
        /// rebuilt.
        /// </summary>
        private void Filter_CheckedChanged(object sender, EventArgs e)
        {
            if (_Chart_FilterChanging) return;
            _Chart_FilterChanging = true;
            // Unchecking a filter leaves none checked; checking one clears all the others.
            if (((CheckBox)sender).Checked)
            {
                foreach (CheckBox filter in _ChartSeries.Values)
                    if (filter != sender) filter.Checked = false;
            }
            _Chart_FilterChanging = false;
            // The chart is rebuilt once per user change, after the nested events have returned.
            Chart_Update();
        }

        private void mnuChartType_Click(object sender, EventArgs e)
        {
            // The menu item's Tag holds the chart type, which is stored before it is applied.
            _Chart_LastSelectedType = (SeriesChartType)((ToolStripMenuItem)sender).Tag;
            Chart_SetSeriesType();
            crtChart.Invalidate();
        }

        private void mnuChartColor_Click(object sender, EventArgs e)
        {
            crtChart.Palette = (ChartColorPalette)((ToolStripMenuItem)sender).Tag;
            crtChart.Invalidate();
        }

        private void mnuShowValues_Click(object sender, EventArgs e)
        {
            _Chart_ShowValues = !_Chart_ShowValues;
            Chart_SetValuesVisibility();
            crtChart.Invalidate();
        }

        private void mnuPrint_Click(object sender, EventArgs e)
        {
            crtChart.Printing.Print(true);
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            // The texts are rebuilt after the language choice.
            SelectLanguage();
            Translate();
        }

        private void btnAnalysis_Click(object sender, EventArgs e)
        {
            _frmAnalysis.Show();
            _frmAnalysis.BringToFront();
            // The next device tick reads the analysis data and refreshes the window.
            AnalysisRequest = true;
        }

        private void btnAuditTrail_Click(object sender, EventArgs e)
        {
            _frmAuditTrail.Show();
            _frmAuditTrail.BringToFront();
            AuditTrailRequest = true;
        }

        /// <summary>
        /// Asks for a file name; empty when the dialog was cancelled.
        /// </summary>
        private string AskFileName(FileDialog dialog, string title, string filter)
        {
            dialog.Title = title;
            dialog.Filter = filter;
            // Cleared first, so a cancelled dialog leaves the name empty.
            dialog.FileName = string.Empty;
            dialog.ShowDialog();
            // An empty name shows the no-file alert and is still returned, and the callers stop on
            // it.
            if (dialog.FileName == string.Empty)
                MessageBox.Show(trnStr_AlertNoFileSelected, clsShared.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return dialog.FileName;
        }

        private void ExportDone(bool exported, string fileName)
        {
            // The open question is asked only for a file that exists after the export;
            // Process.Start opens it with the program registered for its type.
            if (!exported)
                MessageBox.Show(trnStr_AlertExportError, clsShared.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (File.Exists(fileName) && MessageBox.Show(tsnStr_QuestionOpenFile, clsShared.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                Process.Start(fileName);
        }

        private void btnExportToPDF_Click(object sender, EventArgs e)
        {
            string fileName = AskFileName(sfdFileToSave, trnStr_Export + " PDF", "PDF files (*.pdf)|*.pdf");
            if (fileName != string.Empty) ExportDone(ExportToPdf(fileName, pgbProgress), fileName);
        }

        private void btnExportToXLS_Click(object sender, EventArgs e)
        {
            // The overwrite prompt is off only for the Excel dialog and back on right after, for
            // the other dialogs that share sfdFileToSave.
            sfdFileToSave.OverwritePrompt = false;
            string fileName = AskFileName(sfdFileToSave, trnStr_Export + " EXCEL", "Excel files (*.xlsx)|*.xlsx|Excel Files (*.xls)|*.xls");
            sfdFileToSave.OverwritePrompt = true;
            if (fileName != string.Empty) ExportDone(ExportToExcel(fileName, pgbProgress), fileName);
        }

        private bool ExportToExcel(string fileName, ProgressBar progressBar)
        {
            // Every column of the table is exported.
            return ExportToExcel(lstDataTable, lstDataTable.Columns.Count, fileName, progressBar);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string fileName = AskFileName(sfdFileToSave, trnStr_Save, "DataLink files (*.txt)|*.txt");
            if (fileName == string.Empty) return;
            SaveTable(fileName);
            MessageBox.Show(trnStr_InfoFileSaved, clsShared.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            string fileName = AskFileName(ofdFileToOpen, trnStr_Open, "DataLink files (*.txt)|*.txt");
            if (fileName == string.Empty) return;
            OpenTable(fileName);
            MessageBox.Show(trnStr_InfoFileLoaded, clsShared.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The table as a tab-separated text file, one line a row and every cell kept.
        /// </summary>
        private void SaveTable(string fileName)
        {
            File.WriteAllLines(fileName, lstDataTable.Items.Cast<ListViewItem>().Select(item => string.Join("\t", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text))));
        }

        private void OpenTable(string fileName)
        {
            // The table is replaced, not added to; the first cell of each line becomes the item's
            // own text.
            lstDataTable.Items.Clear();
            foreach (string line in File.ReadAllLines(fileName))
                lstDataTable.Items.Add(new ListViewItem(line.Split('\t')));
            // Filters are rebuilt once the new rows are in.
            UpdateChartFilters();
        }
    }
}
