namespace DataLink
{
    partial class frmAuditTrail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAuditTrail));
            this.lstDataTable = new System.Windows.Forms.ListView();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.colUser = new System.Windows.Forms.ColumnHeader();
            this.colInfo = new System.Windows.Forms.ColumnHeader();
            this.colFill = new System.Windows.Forms.ColumnHeader();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnExportToPDF = new System.Windows.Forms.Button();
            this.btnExportToXLS = new System.Windows.Forms.Button();
            this.sfdFileToSave = new System.Windows.Forms.SaveFileDialog();
            this.pgbProgress = new System.Windows.Forms.ProgressBar();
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
            this.colDate,
            this.colType,
            this.colUser,
            this.colInfo,
            this.colFill});
            this.lstDataTable.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstDataTable.ForeColor = System.Drawing.Color.Black;
            this.lstDataTable.GridLines = true;
            this.lstDataTable.Location = new System.Drawing.Point(12, 69);
            this.lstDataTable.Name = "lstDataTable";
            this.lstDataTable.Size = new System.Drawing.Size(1180, 570);
            this.lstDataTable.TabIndex = 16;
            this.lstDataTable.UseCompatibleStateImageBehavior = false;
            this.lstDataTable.View = System.Windows.Forms.View.Details;
            // 
            // colDate
            // 
            this.colDate.Text = "Date";
            this.colDate.Width = 200;
            // 
            // colType
            // 
            this.colType.Text = "Type";
            this.colType.Width = 300;
            // 
            // colUser
            // 
            this.colUser.Text = "User";
            this.colUser.Width = 350;
            // 
            // colInfo
            // 
            this.colInfo.Text = "Info";
            this.colInfo.Width = 1000;
            // 
            // colFill
            // 
            this.colFill.Text = "";
            this.colFill.Width = 131;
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
            this.btnRefresh.Location = new System.Drawing.Point(1003, 12);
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
            this.pgbProgress.Location = new System.Drawing.Point(12, 616);
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Size = new System.Drawing.Size(283, 23);
            this.pgbProgress.TabIndex = 41;
            this.pgbProgress.Visible = false;
            // 
            // frmAuditTrail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1204, 651);
            this.Controls.Add(this.pgbProgress);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnExportToPDF);
            this.Controls.Add(this.btnExportToXLS);
            this.Controls.Add(this.lstDataTable);
            this.ForeColor = System.Drawing.Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAuditTrail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmAuditTrail";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView lstDataTable;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.ColumnHeader colUser;
        private System.Windows.Forms.ColumnHeader colInfo;
        private System.Windows.Forms.Button btnExportToPDF;
        private System.Windows.Forms.Button btnExportToXLS;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.SaveFileDialog sfdFileToSave;
        private System.Windows.Forms.ProgressBar pgbProgress;
        private System.Windows.Forms.ColumnHeader colFill;
    }
}
