namespace DataLink
{
    partial class frmAnalysis
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnalysis));
            this.lstDataTable = new System.Windows.Forms.ListView();
            this.colVoice = new System.Windows.Forms.ColumnHeader();
            this.colVoiceValue = new System.Windows.Forms.ColumnHeader();
            this.colTemplate1 = new System.Windows.Forms.ColumnHeader();
            this.colTemplate2 = new System.Windows.Forms.ColumnHeader();
            this.colTemplate3 = new System.Windows.Forms.ColumnHeader();
            this.colTemplate4 = new System.Windows.Forms.ColumnHeader();
            this.imlListView = new System.Windows.Forms.ImageList(this.components);
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnExportToPDF = new System.Windows.Forms.Button();
            this.btnExportToXLS = new System.Windows.Forms.Button();
            this.sfdFileToSave = new System.Windows.Forms.SaveFileDialog();
            this.pgbProgress = new System.Windows.Forms.ProgressBar();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lstDataTable
            // 
            this.lstDataTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDataTable.BackColor = System.Drawing.Color.White;
            this.lstDataTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstDataTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colVoice,
            this.colVoiceValue,
            this.colTemplate1,
            this.colTemplate2,
            this.colTemplate3,
            this.colTemplate4});
            this.lstDataTable.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstDataTable.ForeColor = System.Drawing.Color.Black;
            this.lstDataTable.GridLines = true;
            this.lstDataTable.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstDataTable.Location = new System.Drawing.Point(12, 69);
            this.lstDataTable.MultiSelect = false;
            this.lstDataTable.Name = "lstDataTable";
            this.lstDataTable.OwnerDraw = true;
            this.lstDataTable.Size = new System.Drawing.Size(1115, 625);
            this.lstDataTable.SmallImageList = this.imlListView;
            this.lstDataTable.TabIndex = 16;
            this.lstDataTable.UseCompatibleStateImageBehavior = false;
            this.lstDataTable.View = System.Windows.Forms.View.Details;
            // 
            // colVoice
            // 
            this.colVoice.Text = "Voice";
            this.colVoice.Width = 200;
            // 
            // colVoiceValue
            // 
            this.colVoiceValue.Text = "Value";
            this.colVoiceValue.Width = 250;
            // 
            // colTemplate1
            // 
            this.colTemplate1.Text = "Template 1";
            this.colTemplate1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTemplate1.Width = 130;
            // 
            // colTemplate2
            // 
            this.colTemplate2.Text = "Template 2";
            this.colTemplate2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTemplate2.Width = 130;
            // 
            // colTemplate3
            // 
            this.colTemplate3.Text = "Template 3";
            this.colTemplate3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTemplate3.Width = 130;
            // 
            // colTemplate4
            // 
            this.colTemplate4.Text = "Template 4";
            this.colTemplate4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTemplate4.Width = 130;
            // 
            // imlListView
            // 
            this.imlListView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlListView.ImageStream")));
            this.imlListView.TransparentColor = System.Drawing.Color.Transparent;
            this.imlListView.Images.SetKeyName(0, "TemplateCheck.png");
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.CadetBlue;
            this.btnRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Image = global::DataLink.Properties.Resources.btnRefresh;
            this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.Location = new System.Drawing.Point(938, 12);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(189, 50);
            this.btnRefresh.TabIndex = 19;
            this.btnRefresh.TabStop = false;
            this.btnRefresh.Text = "Aggiorna";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnExportToPDF
            // 
            this.btnExportToPDF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportToPDF.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnExportToPDF.FlatAppearance.MouseDownBackColor = System.Drawing.Color.CadetBlue;
            this.btnExportToPDF.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.btnExportToPDF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToPDF.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportToPDF.Image = global::DataLink.Properties.Resources.btnExportToPDF;
            this.btnExportToPDF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportToPDF.Location = new System.Drawing.Point(207, 13);
            this.btnExportToPDF.Name = "btnExportToPDF";
            this.btnExportToPDF.Size = new System.Drawing.Size(189, 50);
            this.btnExportToPDF.TabIndex = 18;
            this.btnExportToPDF.TabStop = false;
            this.btnExportToPDF.Text = "Esporta in PDF";
            this.btnExportToPDF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExportToPDF.UseVisualStyleBackColor = false;
            this.btnExportToPDF.Click += new System.EventHandler(this.btnExportToPDF_Click);
            // 
            // btnExportToXLS
            // 
            this.btnExportToXLS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportToXLS.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnExportToXLS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.CadetBlue;
            this.btnExportToXLS.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.btnExportToXLS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToXLS.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportToXLS.Image = global::DataLink.Properties.Resources.btnExportToXLS;
            this.btnExportToXLS.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportToXLS.Location = new System.Drawing.Point(12, 13);
            this.btnExportToXLS.Name = "btnExportToXLS";
            this.btnExportToXLS.Size = new System.Drawing.Size(189, 50);
            this.btnExportToXLS.TabIndex = 17;
            this.btnExportToXLS.TabStop = false;
            this.btnExportToXLS.Text = "Esporta in Excel";
            this.btnExportToXLS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExportToXLS.UseVisualStyleBackColor = false;
            this.btnExportToXLS.Click += new System.EventHandler(this.btnExportToXLS_Click);
            // 
            // pgbProgress
            // 
            this.pgbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pgbProgress.BackColor = System.Drawing.Color.White;
            this.pgbProgress.Location = new System.Drawing.Point(12, 671);
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Size = new System.Drawing.Size(283, 23);
            this.pgbProgress.TabIndex = 41;
            this.pgbProgress.Visible = false;
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Enabled = true;
            this.tmrRefresh.Interval = 250;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // frmAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1139, 706);
            this.Controls.Add(this.pgbProgress);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnExportToPDF);
            this.Controls.Add(this.btnExportToXLS);
            this.Controls.Add(this.lstDataTable);
            this.ForeColor = System.Drawing.Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAnalysis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmAnalysis";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView lstDataTable;
        private System.Windows.Forms.ColumnHeader colVoice;
        private System.Windows.Forms.ColumnHeader colVoiceValue;
        private System.Windows.Forms.ColumnHeader colTemplate1;
        private System.Windows.Forms.ColumnHeader colTemplate2;
        private System.Windows.Forms.Button btnExportToPDF;
        private System.Windows.Forms.Button btnExportToXLS;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.SaveFileDialog sfdFileToSave;
        private System.Windows.Forms.ProgressBar pgbProgress;
        private System.Windows.Forms.ColumnHeader colTemplate3;
        private System.Windows.Forms.ColumnHeader colTemplate4;
        private System.Windows.Forms.ImageList imlListView;
        private System.Windows.Forms.Timer tmrRefresh;
    }
}
