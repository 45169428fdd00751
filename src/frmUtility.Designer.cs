namespace DataLink
{
    partial class frmUtility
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUtility));
            this.btnPause = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnForgetCredentials = new System.Windows.Forms.Button();
            this.btnSetSerialNumber = new System.Windows.Forms.Button();
            this.lblUsername = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.pnlLock = new System.Windows.Forms.Panel();
            this.chkRemember = new System.Windows.Forms.CheckBox();
            this.btnNone = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.pctLock = new System.Windows.Forms.PictureBox();
            this.sfdFileToSave = new System.Windows.Forms.SaveFileDialog();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSetLogLimit = new System.Windows.Forms.Button();
            this.txtLogLimit = new System.Windows.Forms.TextBox();
            this.lblLogLimit = new System.Windows.Forms.Label();
            this.tmrCheckLogUpdates = new System.Windows.Forms.Timer(this.components);
            this.txtLog = new System.Windows.Forms.TextBox();
            this.btnStartBootLoader = new System.Windows.Forms.Button();
            this.btnUpdateFirmware = new System.Windows.Forms.Button();
            this.ofdFirmwareFileToLoad = new System.Windows.Forms.OpenFileDialog();
            this.gpbBootLoaderTests = new System.Windows.Forms.GroupBox();
            this.inmPackageSize = new System.Windows.Forms.NumericUpDown();
            this.inmStartIndex = new System.Windows.Forms.NumericUpDown();
            this.btnBoot_SendNextData = new System.Windows.Forms.Button();
            this.btnBoot_SendData = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.btnBoot_SelectFile = new System.Windows.Forms.Button();
            this.btnBoot_UpdEnd = new System.Windows.Forms.Button();
            this.btnBoot_UpdStart = new System.Windows.Forms.Button();
            this.btnBoot_Enter = new System.Windows.Forms.Button();
            this.tmrPriorityChangesHandler = new System.Windows.Forms.Timer(this.components);
            this.gpbFirmwareProgrammig = new System.Windows.Forms.GroupBox();
            this.pgbFirmwareProgramming = new System.Windows.Forms.ProgressBar();
            this.pnlLock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctLock)).BeginInit();
            this.gpbBootLoaderTests.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inmPackageSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inmStartIndex)).BeginInit();
            this.gpbFirmwareProgrammig.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPause
            // 
            this.btnPause.Location = new System.Drawing.Point(12, 12);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(80, 40);
            this.btnPause.TabIndex = 1;
            this.btnPause.Text = "Pause";
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(98, 12);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(80, 40);
            this.btnStart.TabIndex = 2;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(270, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 40);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save To File";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnForgetCredentials
            // 
            this.btnForgetCredentials.Location = new System.Drawing.Point(594, 12);
            this.btnForgetCredentials.Name = "btnForgetCredentials";
            this.btnForgetCredentials.Size = new System.Drawing.Size(80, 40);
            this.btnForgetCredentials.TabIndex = 4;
            this.btnForgetCredentials.Text = "Forget Credentials";
            this.btnForgetCredentials.UseVisualStyleBackColor = true;
            this.btnForgetCredentials.Click += new System.EventHandler(this.btnForgetCredentials_Click);
            // 
            // btnSetSerialNumber
            // 
            this.btnSetSerialNumber.Location = new System.Drawing.Point(692, 12);
            this.btnSetSerialNumber.Name = "btnSetSerialNumber";
            this.btnSetSerialNumber.Size = new System.Drawing.Size(80, 40);
            this.btnSetSerialNumber.TabIndex = 5;
            this.btnSetSerialNumber.Text = "Set Serial Number";
            this.btnSetSerialNumber.UseVisualStyleBackColor = true;
            this.btnSetSerialNumber.Click += new System.EventHandler(this.btnSetSerialNumber_Click);
            // 
            // lblUsername
            // 
            this.lblUsername.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblUsername.AutoSize = true;
            this.lblUsername.Font = new System.Drawing.Font("Century Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsername.Location = new System.Drawing.Point(312, 203);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(146, 33);
            this.lblUsername.TabIndex = 2;
            this.lblUsername.Text = "Username";
            this.lblUsername.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPassword
            // 
            this.lblPassword.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Century Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.Location = new System.Drawing.Point(312, 295);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(138, 33);
            this.lblPassword.TabIndex = 3;
            this.lblPassword.Text = "Password";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNote
            // 
            this.lblNote.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblNote.AutoSize = true;
            this.lblNote.Font = new System.Drawing.Font("Century Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNote.Location = new System.Drawing.Point(314, 472);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(361, 33);
            this.lblNote.TabIndex = 4;
            this.lblNote.Text = "Only for support assistance";
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLock
            // 
            this.pnlLock.BackColor = System.Drawing.Color.Black;
            this.pnlLock.Controls.Add(this.chkRemember);
            this.pnlLock.Controls.Add(this.btnNone);
            this.pnlLock.Controls.Add(this.btnOk);
            this.pnlLock.Controls.Add(this.txtPassword);
            this.pnlLock.Controls.Add(this.txtUsername);
            this.pnlLock.Controls.Add(this.pctLock);
            this.pnlLock.Controls.Add(this.lblNote);
            this.pnlLock.Controls.Add(this.lblPassword);
            this.pnlLock.Controls.Add(this.lblUsername);
            this.pnlLock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLock.ForeColor = System.Drawing.Color.White;
            this.pnlLock.Location = new System.Drawing.Point(0, 0);
            this.pnlLock.Name = "pnlLock";
            this.pnlLock.Size = new System.Drawing.Size(1311, 698);
            this.pnlLock.TabIndex = 0;
            // 
            // chkRemember
            // 
            this.chkRemember.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkRemember.AutoSize = true;
            this.chkRemember.Location = new System.Drawing.Point(320, 379);
            this.chkRemember.Name = "chkRemember";
            this.chkRemember.Size = new System.Drawing.Size(77, 17);
            this.chkRemember.TabIndex = 2;
            this.chkRemember.Text = "Remember";
            this.chkRemember.UseVisualStyleBackColor = true;
            // 
            // btnNone
            // 
            this.btnNone.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnNone.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnNone.FlatAppearance.MouseDownBackColor = System.Drawing.Color.CadetBlue;
            this.btnNone.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.btnNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNone.Font = new System.Drawing.Font("Century Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNone.Location = new System.Drawing.Point(318, 414);
            this.btnNone.Name = "btnNone";
            this.btnNone.Size = new System.Drawing.Size(156, 44);
            this.btnNone.TabIndex = 4;
            this.btnNone.Text = "Decline";
            this.btnNone.UseVisualStyleBackColor = false;
            this.btnNone.Click += new System.EventHandler(this.btnNone_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.CadetBlue;
            this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("Century Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(517, 414);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(156, 44);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtPassword.Font = new System.Drawing.Font("Century Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(318, 331);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(355, 41);
            this.txtPassword.TabIndex = 1;
            // 
            // txtUsername
            // 
            this.txtUsername.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtUsername.Font = new System.Drawing.Font("Century Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsername.Location = new System.Drawing.Point(318, 239);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.PasswordChar = '*';
            this.txtUsername.Size = new System.Drawing.Size(355, 41);
            this.txtUsername.TabIndex = 0;
            // 
            // pctLock
            // 
            this.pctLock.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pctLock.Image = global::DataLink.Properties.Resources.Lock;
            this.pctLock.Location = new System.Drawing.Point(681, 203);
            this.pctLock.Name = "pctLock";
            this.pctLock.Size = new System.Drawing.Size(297, 302);
            this.pctLock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctLock.TabIndex = 5;
            this.pctLock.TabStop = false;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(184, 12);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(80, 40);
            this.btnClear.TabIndex = 7;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSetLogLimit
            // 
            this.btnSetLogLimit.Location = new System.Drawing.Point(508, 12);
            this.btnSetLogLimit.Name = "btnSetLogLimit";
            this.btnSetLogLimit.Size = new System.Drawing.Size(80, 40);
            this.btnSetLogLimit.TabIndex = 8;
            this.btnSetLogLimit.Text = "Set Log Limit";
            this.btnSetLogLimit.UseVisualStyleBackColor = true;
            this.btnSetLogLimit.Click += new System.EventHandler(this.btnSetLogLimit_Click);
            // 
            // txtLogLimit
            // 
            this.txtLogLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLogLimit.Location = new System.Drawing.Point(402, 14);
            this.txtLogLimit.Name = "txtLogLimit";
            this.txtLogLimit.Size = new System.Drawing.Size(100, 38);
            this.txtLogLimit.TabIndex = 9;
            // 
            // lblLogLimit
            // 
            this.lblLogLimit.Location = new System.Drawing.Point(360, 14);
            this.lblLogLimit.Name = "lblLogLimit";
            this.lblLogLimit.Size = new System.Drawing.Size(36, 38);
            this.lblLogLimit.TabIndex = 10;
            this.lblLogLimit.Text = "Log Limit";
            // 
            // tmrCheckLogUpdates
            // 
            this.tmrCheckLogUpdates.Interval = 1000;
            this.tmrCheckLogUpdates.Tick += new System.EventHandler(this.tmrCheckLogUpdates_Tick);
            // 
            // txtLog
            // 
            this.txtLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLog.Location = new System.Drawing.Point(12, 58);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(1287, 628);
            this.txtLog.TabIndex = 11;
            this.txtLog.WordWrap = false;
            // 
            // btnStartBootLoader
            // 
            this.btnStartBootLoader.Location = new System.Drawing.Point(680, 12);
            this.btnStartBootLoader.Name = "btnStartBootLoader";
            this.btnStartBootLoader.Size = new System.Drawing.Size(10, 40);
            this.btnStartBootLoader.TabIndex = 12;
            this.btnStartBootLoader.Text = "button1";
            this.btnStartBootLoader.UseVisualStyleBackColor = true;
            this.btnStartBootLoader.Visible = false;
            this.btnStartBootLoader.Click += new System.EventHandler(this.btnStartBootLoader_Click);
            // 
            // btnUpdateFirmware
            // 
            this.btnUpdateFirmware.Location = new System.Drawing.Point(778, 12);
            this.btnUpdateFirmware.Name = "btnUpdateFirmware";
            this.btnUpdateFirmware.Size = new System.Drawing.Size(101, 40);
            this.btnUpdateFirmware.TabIndex = 13;
            this.btnUpdateFirmware.Text = "Firmware Update (880 PRO)";
            this.btnUpdateFirmware.UseVisualStyleBackColor = true;
            this.btnUpdateFirmware.Click += new System.EventHandler(this.btnUpdateFirmware_Click);
            // 
            // gpbBootLoaderTests
            // 
            this.gpbBootLoaderTests.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpbBootLoaderTests.Controls.Add(this.inmPackageSize);
            this.gpbBootLoaderTests.Controls.Add(this.inmStartIndex);
            this.gpbBootLoaderTests.Controls.Add(this.btnBoot_SendNextData);
            this.gpbBootLoaderTests.Controls.Add(this.btnBoot_SendData);
            this.gpbBootLoaderTests.Controls.Add(this.label1);
            this.gpbBootLoaderTests.Controls.Add(this.lblFileSize);
            this.gpbBootLoaderTests.Controls.Add(this.lblFilePath);
            this.gpbBootLoaderTests.Controls.Add(this.btnBoot_SelectFile);
            this.gpbBootLoaderTests.Controls.Add(this.btnBoot_UpdEnd);
            this.gpbBootLoaderTests.Controls.Add(this.btnBoot_UpdStart);
            this.gpbBootLoaderTests.Controls.Add(this.btnBoot_Enter);
            this.gpbBootLoaderTests.Location = new System.Drawing.Point(882, 58);
            this.gpbBootLoaderTests.Name = "gpbBootLoaderTests";
            this.gpbBootLoaderTests.Size = new System.Drawing.Size(397, 85);
            this.gpbBootLoaderTests.TabIndex = 14;
            this.gpbBootLoaderTests.TabStop = false;
            this.gpbBootLoaderTests.Text = "Boot Loader Debug";
            // 
            // inmPackageSize
            // 
            this.inmPackageSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.inmPackageSize.Location = new System.Drawing.Point(148, 22);
            this.inmPackageSize.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.inmPackageSize.Name = "inmPackageSize";
            this.inmPackageSize.Size = new System.Drawing.Size(45, 20);
            this.inmPackageSize.TabIndex = 10;
            this.inmPackageSize.Value = new decimal(new int[] {
            208,
            0,
            0,
            0});
            // 
            // inmStartIndex
            // 
            this.inmStartIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.inmStartIndex.Location = new System.Drawing.Point(83, 23);
            this.inmStartIndex.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.inmStartIndex.Name = "inmStartIndex";
            this.inmStartIndex.Size = new System.Drawing.Size(59, 20);
            this.inmStartIndex.TabIndex = 9;
            // 
            // btnBoot_SendNextData
            // 
            this.btnBoot_SendNextData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBoot_SendNextData.Location = new System.Drawing.Point(265, 18);
            this.btnBoot_SendNextData.Name = "btnBoot_SendNextData";
            this.btnBoot_SendNextData.Size = new System.Drawing.Size(60, 25);
            this.btnBoot_SendNextData.TabIndex = 8;
            this.btnBoot_SendNextData.Text = "NEXT";
            this.btnBoot_SendNextData.UseVisualStyleBackColor = true;
            this.btnBoot_SendNextData.Click += new System.EventHandler(this.btnBoot_SendNextData_Click);
            // 
            // btnBoot_SendData
            // 
            this.btnBoot_SendData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBoot_SendData.Location = new System.Drawing.Point(199, 18);
            this.btnBoot_SendData.Name = "btnBoot_SendData";
            this.btnBoot_SendData.Size = new System.Drawing.Size(60, 25);
            this.btnBoot_SendData.TabIndex = 7;
            this.btnBoot_SendData.Text = "SEND";
            this.btnBoot_SendData.UseVisualStyleBackColor = true;
            this.btnBoot_SendData.Click += new System.EventHandler(this.btnBoot_SendData_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(331, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 22);
            this.label1.TabIndex = 6;
            this.label1.Text = "Bytes";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileSize
            // 
            this.lblFileSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileSize.Location = new System.Drawing.Point(270, 52);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(60, 23);
            this.lblFileSize.TabIndex = 5;
            this.lblFileSize.Text = "0";
            this.lblFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFilePath
            // 
            this.lblFilePath.AutoSize = true;
            this.lblFilePath.Location = new System.Drawing.Point(72, 56);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(0, 13);
            this.lblFilePath.TabIndex = 4;
            // 
            // btnBoot_SelectFile
            // 
            this.btnBoot_SelectFile.Location = new System.Drawing.Point(6, 50);
            this.btnBoot_SelectFile.Name = "btnBoot_SelectFile";
            this.btnBoot_SelectFile.Size = new System.Drawing.Size(60, 25);
            this.btnBoot_SelectFile.TabIndex = 3;
            this.btnBoot_SelectFile.Text = "FILE";
            this.btnBoot_SelectFile.UseVisualStyleBackColor = true;
            this.btnBoot_SelectFile.Click += new System.EventHandler(this.btnBoot_SelectFile_Click);
            // 
            // btnBoot_UpdEnd
            // 
            this.btnBoot_UpdEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBoot_UpdEnd.Location = new System.Drawing.Point(331, 18);
            this.btnBoot_UpdEnd.Name = "btnBoot_UpdEnd";
            this.btnBoot_UpdEnd.Size = new System.Drawing.Size(60, 25);
            this.btnBoot_UpdEnd.TabIndex = 2;
            this.btnBoot_UpdEnd.Text = "END";
            this.btnBoot_UpdEnd.UseVisualStyleBackColor = true;
            this.btnBoot_UpdEnd.Click += new System.EventHandler(this.btnBoot_UpdEnd_Click);
            // 
            // btnBoot_UpdStart
            // 
            this.btnBoot_UpdStart.Location = new System.Drawing.Point(72, 19);
            this.btnBoot_UpdStart.Name = "btnBoot_UpdStart";
            this.btnBoot_UpdStart.Size = new System.Drawing.Size(60, 25);
            this.btnBoot_UpdStart.TabIndex = 1;
            this.btnBoot_UpdStart.Text = "START";
            this.btnBoot_UpdStart.UseVisualStyleBackColor = true;
            this.btnBoot_UpdStart.Click += new System.EventHandler(this.btnBoot_UpdStart_Click);
            // 
            // btnBoot_Enter
            // 
            this.btnBoot_Enter.Location = new System.Drawing.Point(6, 19);
            this.btnBoot_Enter.Name = "btnBoot_Enter";
            this.btnBoot_Enter.Size = new System.Drawing.Size(60, 25);
            this.btnBoot_Enter.TabIndex = 0;
            this.btnBoot_Enter.Text = "ENTER";
            this.btnBoot_Enter.UseVisualStyleBackColor = true;
            this.btnBoot_Enter.Click += new System.EventHandler(this.btnBoot_Enter_Click);
            // 
            // tmrPriorityChangesHandler
            // 
            this.tmrPriorityChangesHandler.Enabled = true;
            this.tmrPriorityChangesHandler.Interval = 500;
            this.tmrPriorityChangesHandler.Tick += new System.EventHandler(this.tmrPriorityChangesHandler_Tick);
            // 
            // gpbFirmwareProgrammig
            // 
            this.gpbFirmwareProgrammig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpbFirmwareProgrammig.Controls.Add(this.pgbFirmwareProgramming);
            this.gpbFirmwareProgrammig.Location = new System.Drawing.Point(885, 2);
            this.gpbFirmwareProgrammig.Name = "gpbFirmwareProgrammig";
            this.gpbFirmwareProgrammig.Size = new System.Drawing.Size(394, 50);
            this.gpbFirmwareProgrammig.TabIndex = 15;
            this.gpbFirmwareProgrammig.TabStop = false;
            this.gpbFirmwareProgrammig.Text = "Updating Firmware ... ";
            this.gpbFirmwareProgrammig.Visible = false;
            // 
            // pgbFirmwareProgramming
            // 
            this.pgbFirmwareProgramming.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgbFirmwareProgramming.Location = new System.Drawing.Point(6, 19);
            this.pgbFirmwareProgramming.Name = "pgbFirmwareProgramming";
            this.pgbFirmwareProgramming.Size = new System.Drawing.Size(379, 23);
            this.pgbFirmwareProgramming.TabIndex = 0;
            // 
            // frmUtility
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1311, 698);
            this.Controls.Add(this.gpbFirmwareProgrammig);
            this.Controls.Add(this.pnlLock);
            this.Controls.Add(this.gpbBootLoaderTests);
            this.Controls.Add(this.btnUpdateFirmware);
            this.Controls.Add(this.lblLogLimit);
            this.Controls.Add(this.txtLogLimit);
            this.Controls.Add(this.btnSetLogLimit);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSetSerialNumber);
            this.Controls.Add(this.btnForgetCredentials);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnPause);
            this.Controls.Add(this.btnStartBootLoader);
            this.Controls.Add(this.txtLog);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "frmUtility";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Utility";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.pnlLock.ResumeLayout(false);
            this.pnlLock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctLock)).EndInit();
            this.gpbBootLoaderTests.ResumeLayout(false);
            this.gpbBootLoaderTests.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inmPackageSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inmStartIndex)).EndInit();
            this.gpbFirmwareProgrammig.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnForgetCredentials;
        private System.Windows.Forms.Button btnSetSerialNumber;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.PictureBox pctLock;
        private System.Windows.Forms.Panel pnlLock;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Button btnNone;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.CheckBox chkRemember;
        private System.Windows.Forms.SaveFileDialog sfdFileToSave;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSetLogLimit;
        private System.Windows.Forms.TextBox txtLogLimit;
        private System.Windows.Forms.Label lblLogLimit;
        private System.Windows.Forms.Timer tmrCheckLogUpdates;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.Button btnStartBootLoader;
        private System.Windows.Forms.Button btnUpdateFirmware;
        private System.Windows.Forms.OpenFileDialog ofdFirmwareFileToLoad;
        private System.Windows.Forms.GroupBox gpbBootLoaderTests;
        private System.Windows.Forms.NumericUpDown inmPackageSize;
        private System.Windows.Forms.NumericUpDown inmStartIndex;
        private System.Windows.Forms.Button btnBoot_SendNextData;
        private System.Windows.Forms.Button btnBoot_SendData;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.Button btnBoot_SelectFile;
        private System.Windows.Forms.Button btnBoot_UpdEnd;
        private System.Windows.Forms.Button btnBoot_UpdStart;
        private System.Windows.Forms.Button btnBoot_Enter;
        private System.Windows.Forms.Timer tmrPriorityChangesHandler;
        private System.Windows.Forms.GroupBox gpbFirmwareProgrammig;
        private System.Windows.Forms.ProgressBar pgbFirmwareProgramming;
    }
}
