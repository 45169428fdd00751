/*
 * Runs a support utility window that sits behind a credential panel, shows the shared logger's
 * lines in a text box, and drives a device's bootloader and firmware upload. Logger events queue
 * lines in _LogsToAdd, and a one-second timer moves them into the box unless the log is paused or
 * a fill is already running. Each firmware step first needs the main poll at low priority. A step
 * posts a request and a command code in clsShared, and once the 500 ms priority timer sees the
 * acknowledgement, it runs the matching step: BootEnter, BootStartUpd or BootEndUpd. A full update
 * chains enter, start, send all packages and end, then writes back the saved serial number and
 * restores standard priority.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
namespace DataLink
{
    public partial class frmUtility : Form
    {
        /// <summary>
        /// Holds the whole firmware file loaded by btnUpdateFirmware_Click. BootSendAllData reads
        /// it in slices starting at _CurrentSendingFirmwarePackageIndex.
        /// </summary>
        private List<byte> _CurrentFirmwareFileData = new List<byte>();
        /// <summary>
        /// Sets the bytes per package in a full update. For a 1000-byte file, BootSendAllData sends
        /// 240, 240, 240 and 240 bytes, then a last package of 40.
        /// </summary>
        private int DEF_FWDATA_PACKAGESIZE = 240;
        #region Variables
        /// <summary>
        /// Lines that Log_Added appends and the log timer tick drains; both handlers share this
        /// list.
        /// </summary>
        List<string> _LogsToAdd = new List<string>();
        /// <summary>
        /// Confirmation text for btnStartBootLoader_Click. Translate fills it according to the
        /// Language setting.
        /// </summary>
        string trnStr_BootCommandConfirm = "";
        /// <summary>
        /// While set, the log timer leaves queued lines in _LogsToAdd; new lines keep queuing
        /// meanwhile.
        /// </summary>
        bool _Paused;
        /// <summary>
        /// Set during a drain so that a tick arriving in the middle does not start a second one.
        /// </summary>
        bool _Filling;
        /// <summary>
        /// Next byte offset into _CurrentFirmwareFileData. It is reset to 0 when a file loads and
        /// ends equal to the file length.
        /// </summary>
        int _CurrentSendingFirmwarePackageIndex;
        /// <summary>
        /// True while a full update chain runs. It makes BootEnter, BootStartUpd and BootEndUpd go
        /// on to the next step, and it passes false as showMessages so their success boxes stay
        /// hidden.
        /// </summary>
        bool _FullFirmwareProgramming = false;
        /// <summary>
        /// Counts start-update attempts in a full update. BootEnter resets it, and BootStartUpd
        /// stops retrying once it reaches 2.
        /// </summary>
        int _BootProgramming_StartCommand_Retries = 0;
        /// <summary>
        /// Keeps BootEndUpd in its wait loop until the saved serial number has been written back.
        /// </summary>
        bool _NeedSerialNumberRestoreAfterUpd;
        /// <summary>
        /// The device serial number saved before programming: its last nine characters parsed as a
        /// number and padded back to nine digits. It is empty when the device reports no serial.
        /// </summary>
        string _PreprogrammingSerialNumberSaving = string.Empty;
        #endregion

        /// <summary>
        /// Wires the extra handlers, translates the texts, loads the logger's current items into
        /// the box, subscribes to new ones and starts the log timer. frmUtility_Shown is called
        /// once here directly and again on every Shown event, so the settings apply before the
        /// first display.
        /// </summary>
        public frmUtility()
        {
            InitializeComponent();
            txtPassword.KeyUp += new KeyEventHandler(txtPassword_KeyUp);
            txtLogLimit.KeyPress += new KeyPressEventHandler(txtLogLimit_KeyPress);
            this.FormClosing += new FormClosingEventHandler(frmUtility_FormClosing);

            // Runs after InitializeComponent because it overwrites the designer's texts.
            Translate();

            // AddLogList prepends to the existing text, so the box is emptied before the first
            // load.
            txtLog.Text = string.Empty;
            AddLogList(clsShared.Logger.Items);
            // Subscribes only after the initial load; lines added later reach the box through
            // Log_Added and the timer.
            clsShared.Logger.Added += Log_Added;
            this.Shown += frmUtility_Shown;
            tmrCheckLogUpdates.Start();
            frmUtility_Shown(null, null);
        }

        #region Menu

        /// <summary>
        /// Applies the RememberCredentials setting on each showing. A value of "1" or "2" skips the
        /// lock panel, and only "2" shows the bootloader button. The credential boxes are emptied
        /// every time, and the pause and fill flags are cleared so the log resumes.
        /// </summary>
        private void frmUtility_Shown(object sender, EventArgs e)
        {
            txtLogLimit.Text = Properties.Settings.Default.LogLimit;

            txtUsername.Text = string.Empty;
            txtPassword.Text = string.Empty;
            if (Properties.Settings.Default.RememberCredentials == "1"
                || Properties.Settings.Default.RememberCredentials == "2")
            {
                pnlLock.Hide();
            }
            else
            {
                pnlLock.Show();
            }

            if (Properties.Settings.Default.RememberCredentials == "2")
            {
                btnStartBootLoader.Visible = true;
            }
            else
            {
                btnStartBootLoader.Visible = false;
            }

            if (_Paused) { _Paused = false; }
            if (_Filling) { _Filling = false; }
        }

        /// <summary>
        /// Cancels the close and hides the form instead, which keeps this instance and its logger
        /// subscription alive. Any open serial-number window is closed first.
        /// </summary>
        private void frmUtility_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (SerialNumberEditForm != null)
                SerialNumberEditForm.Close();

            this.Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// Pressing Enter in the password box acts like clicking Ok.
        /// </summary>
        private void txtPassword_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOk_Click(null, null);
            }
        }

        /// <summary>
        /// Accepts the assistance username with either of the two passwords. If Remember is ticked,
        /// the setting stores "2" for the bootloader password and "1" for the other; otherwise it
        /// stores "0". frmUtility_Shown reads this value on the next showing.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtUsername.Text == clsShared.AssistanceLockUsername
                && (txtPassword.Text == clsShared.AssistanceLockPassword ||
                    txtPassword.Text == clsShared.AssistanceLockPasswordBootLoaderEnabled))
            {
                pnlLock.Hide();
                Properties.Settings.Default.RememberCredentials = (chkRemember.Checked
                    ? (txtPassword.Text == clsShared.AssistanceLockPasswordBootLoaderEnabled ? "2" : "1")
                    : "0");
                Properties.Settings.Default.Save();
                // Shows the bootloader button for this session even when the credentials are not
                // remembered.
                if (txtPassword.Text == clsShared.AssistanceLockPasswordBootLoaderEnabled)
                    btnStartBootLoader.Visible = true;
            }
            else
            {
                MessageBox.Show("Invalid credentials!", clsShared.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only hides the form; the lock panel stays up for the next showing unless credentials
        /// were remembered.
        /// </summary>
        private void btnNone_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            _Paused = true;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            _Paused = false;
        }

        /// <summary>
        /// Empties the box and calls Clear on the shared logger. Lines already in _LogsToAdd are
        /// not removed and still appear on the next tick.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            txtLog.Text = string.Empty;
            clsShared.Logger.Clear();
        }

        /// <summary>
        /// Pauses the log and disables the form while saving. Lines of the form "text - rest" are
        /// written as number#text#rest#; for example, "12:00 - Started" with Lines.Length - i of 3
        /// becomes "00003#12:00#Started#". An empty file name, as after Cancel, shows an error
        /// instead.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            _Paused = true;

            this.Enabled = false;
            sfdFileToSave.Title = "Salva XSFiles Log";
            sfdFileToSave.Filter = "XS Files Log (*.XSFileLog)|*.XSFileLog";
            sfdFileToSave.FileName = string.Empty;
            sfdFileToSave.ShowDialog();
            string FilePath = sfdFileToSave.FileName;
            if (FilePath == string.Empty)
            {
                MessageBox.Show("No File Selected!", clsShared.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                StreamWriter HubLogFile = new StreamWriter(FilePath);
                string tempStr = string.Empty;
                string[] Lines;
                // Splits on the platform newline; text with no newline is treated as a single
                // line.
                if (txtLog.Text.Contains(Environment.NewLine))
                    Lines = txtLog.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                else
                    Lines = new string[] { txtLog.Text };

                // Walks from the end so the bottom line of the box is written first, numbered
                // 00001. With five lines, i = 4 gives 00001 and i = 0 gives 00005. Lines without "
                // - " are skipped, including the empty piece after a trailing newline.
                for (int i = Lines.Length - 1; i >= 0; i--)
                {
                    if (Lines[i].Contains(" - "))
                    {
                        tempStr = string.Format("{0:00000}#{1}#{2}#",
                            Lines.Length - i,
                            Lines[i].Substring(0, Lines[i].IndexOf(" - ")),
                            Lines[i].Substring(Lines[i].IndexOf(" - ") + 3, Lines[i].Length - (Lines[i].IndexOf(" - ") + 3))
                            );
                        if (tempStr.Replace(Environment.NewLine, string.Empty) != string.Empty)
                            HubLogFile.WriteLine(tempStr);
                    }
                }

                // Closes the writer here. The form is re-enabled and the pause lifted after both
                // branches.
                HubLogFile.Close();
                this.Cursor = Cursors.Default;
                MessageBox.Show("Log File Saved!", clsShared.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            this.Enabled = true;
            _Paused = false;
        }

        /// <summary>
        /// Lets through only keys whose character parses as a digit, plus Backspace. Every other
        /// key press is marked as handled and dropped.
        /// </summary>
        private void txtLogLimit_KeyPress(object sender, KeyPressEventArgs e)
        {
            int i;
            if (!int.TryParse(((char)e.KeyChar).ToString(), out i))
            {
                if (e.KeyChar.ToString() != ((char)Keys.Back).ToString())
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Saves the limit only when it lies between 1 and clsShared.MaximumLogLimit inclusive.
        /// Otherwise it warns, restores the saved value and returns focus to the box. An empty box
        /// does nothing. AddLogList reads the new limit on its next call.
        /// </summary>
        private void btnSetLogLimit_Click(object sender, EventArgs e)
        {
            if (txtLogLimit.Text != string.Empty)
            {
                if (int.Parse(txtLogLimit.Text) > 0
                    && int.Parse(txtLogLimit.Text) <= clsShared.MaximumLogLimit)
                {
                    Properties.Settings.Default.LogLimit = txtLogLimit.Text;
                    Properties.Settings.Default.Save();
                }
                else
                {
                    MessageBox.Show("Log number must be greater than 0 and lower than " + clsShared.MaximumLogLimit.ToString() + ".", clsShared.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtLogLimit.Text = Properties.Settings.Default.LogLimit;
                    txtLogLimit.Focus();
                }
            }
        }

        /// <summary>
        /// Stores "0", so the next showing brings the lock panel back; the current session stays
        /// unlocked.
        /// </summary>
        private void btnForgetCredentials_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.RememberCredentials = "0";
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The serial-number window opened by btnSetSerialNumber_Click. frmUtility_FormClosing
        /// closes it if it is set.
        /// </summary>
        frmSerialNumber SerialNumberEditForm;

        /// <summary>
        /// Stops the priority timer while the serial-number window is open, so no queued bootloader
        /// step runs during that time. frm_FormClosed starts it again.
        /// </summary>
        private void btnSetSerialNumber_Click(object sender, EventArgs e)
        {
            tmrPriorityChangesHandler.Enabled = false;
            tmrPriorityChangesHandler.Stop();
            SerialNumberEditForm = new frmSerialNumber();
            SerialNumberEditForm.TopMost = true;
            SerialNumberEditForm.Show();
            SerialNumberEditForm.FormClosed += new FormClosedEventHandler(frm_FormClosed);
        }

        private void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            tmrPriorityChangesHandler.Enabled = true;
            tmrPriorityChangesHandler.Start();
        }

        /// <summary>
        /// Disables itself during the drain so ticks do not pile up. It copies the queue, clears it
        /// and prepends the copy to the box. Nothing happens while paused, when the queue is empty,
        /// or during a fill.
        /// </summary>
        private void tmrCheckLogUpdates_Tick(object sender, EventArgs e)
        {
            tmrCheckLogUpdates.Enabled = false;
            if (!_Paused && (_LogsToAdd.Count > 0) && !_Filling)
            {
                _Filling = true;
                List<string> TempLogs = _LogsToAdd.GetRange(0, _LogsToAdd.Count);
                _LogsToAdd.Clear();
                AddLogList(TempLogs);
                _Filling = false;
            }
            tmrCheckLogUpdates.Enabled = true;
        }

        /// <summary>
        /// Queues the logger's newest item, read as the last entry of Items when the event fires.
        /// </summary>
        private void Log_Added(object o, EventArgs e)
        {
            _LogsToAdd.Add(clsShared.Logger.Items[clsShared.Logger.Items.Count - 1]);
        }

        /// <summary>
        /// Runs only on Yes; No is the default button. It sends the STL bootloader command, then
        /// ends this process at once with Kill.
        /// </summary>
        private void btnStartBootLoader_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(
                trnStr_BootCommandConfirm,
                clsShared.ApplicationName,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                clsShared.Device.Command_StartBootLoader(clsDevice.enmBootLoaderType.STL);
                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// Walks logs from its last item and prepends each one until LogLimit lines have been
        /// added. For logs a, b, c and a limit of 2, j = 2 adds c and j = 1 puts b above it, giving
        /// b, c, then the old text; a is dropped. The limit applies to this batch only, not to the
        /// box's total length.
        /// </summary>
        private void AddLogList(List<string> logs)
        {
            string tempString = txtLog.Text;
            for (int i = 0, j = logs.Count - 1; (j >= 0) && (i < int.Parse(Properties.Settings.Default.LogLimit)); i++, j--)
            {
                tempString = logs[j] + Environment.NewLine + tempString;
            }
            txtLog.Text = tempString;
        }
        #endregion

        /// <summary>
        /// Sets the visible texts and the bootloader confirmation from the Language setting. Index
        /// 1 has its own texts, and the other cases repeat the English ones. An index outside 0 to
        /// 5 keeps the designer texts and leaves the confirmation empty.
        /// </summary>
        private void Translate()
        {
            switch (int.Parse(Properties.Settings.Default.Language))
            {
                case 0:	//en-GB
                    this.Text = "Utility";
                    lblUsername.Text = "Username";
                    lblPassword.Text = "Password";
                    btnOk.Text = "Ok";
                    btnNone.Text = "Decline";
                    chkRemember.Text = "Remember";
                    lblNote.Text = "Only for support assistance";
                    trnStr_BootCommandConfirm = "Are you sure to SET the device to RUN the BootLoader?\nDatalink+ will be closed!";
                    break;
                case 1:	//it-IT
                    this.Text = "Utility";
                    lblUsername.Text = "Username";
                    lblPassword.Text = "Password";
                    btnOk.Text = "Ok";
                    btnNone.Text = "Annulla";
                    chkRemember.Text = "Ricorda credenziali";
                    lblNote.Text = "Solo per supporto assistenza";
                    trnStr_BootCommandConfirm = "Sei sicuro di far entrare il dispositivo nel BootLoader?\nIl Datalink+ verrà chiuso!";
                    break;
                case 2:	//ch-CN
                    this.Text = "Utility";
                    lblUsername.Text = "Username";
                    lblPassword.Text = "Password";
                    btnOk.Text = "Ok";
                    btnNone.Text = "Decline";
                    chkRemember.Text = "Remember";
                    lblNote.Text = "Only for support assistance";
                    trnStr_BootCommandConfirm = "Are you sure to SET the device to RUN the BootLoader?\nDatalink+ will be closed!";
                    break;
                case 3:	//es-ES
                    this.Text = "Utility";
                    lblUsername.Text = "Username";
                    lblPassword.Text = "Password";
                    btnOk.Text = "Ok";
                    btnNone.Text = "Decline";
                    chkRemember.Text = "Remember";
                    lblNote.Text = "Only for support assistance";
                    trnStr_BootCommandConfirm = "Are you sure to SET the device to RUN the BootLoader?\nDatalink+ will be closed!";
                    break;
                case 4:	//ko-KR
                    this.Text = "Utility";
                    lblUsername.Text = "Username";
                    lblPassword.Text = "Password";
                    btnOk.Text = "Ok";
                    btnNone.Text = "Decline";
                    chkRemember.Text = "Remember";
                    lblNote.Text = "Only for support assistance";
                    trnStr_BootCommandConfirm = "Are you sure to SET the device to RUN the BootLoader?\nDatalink+ will be closed!";
                    break;
                case 5:	//ru-RU
                    this.Text = "Utility";
                    lblUsername.Text = "Username";
                    lblPassword.Text = "Password";
                    btnOk.Text = "Ok";
                    btnNone.Text = "Decline";
                    chkRemember.Text = "Remember";
                    lblNote.Text = "Only for support assistance";
                    trnStr_BootCommandConfirm = "Are you sure to SET the device to RUN the BootLoader?\nDatalink+ will be closed!";
                    break;
            }
        }

        /// <summary>
        /// Starts a full update. It loads the chosen file, resets the package index, and sets the
        /// progress bar's maximum to the file length. If priority is not yet low, it posts code 215
        /// so the timer tick calls BootEnter later; otherwise it enters the bootloader at once.
        /// </summary>
        private void btnUpdateFirmware_Click(object sender, EventArgs e)
        {
            string lPath = string.Empty;

            ofdFirmwareFileToLoad.InitialDirectory = @"c:\";
            ofdFirmwareFileToLoad.Filter = "abf files (*.abf)|*.abf|All files (*.*)|*.*";
            // FilterIndex is 1-based, so 2 selects All files.
            ofdFirmwareFileToLoad.FilterIndex = 2;
            ofdFirmwareFileToLoad.RestoreDirectory = true;

            if (ofdFirmwareFileToLoad.ShowDialog() == DialogResult.OK)
            {
                lPath = ofdFirmwareFileToLoad.FileName;
                if (System.IO.File.Exists(lPath))
                {
                    _CurrentFirmwareFileData.Clear();
                    _CurrentFirmwareFileData.AddRange(System.IO.File.ReadAllBytes(lPath));
                    _CurrentSendingFirmwarePackageIndex = 0;

                    pgbFirmwareProgramming.Maximum = _CurrentFirmwareFileData.Count;
                    pgbFirmwareProgramming.Value = 0;

                    if (_CurrentFirmwareFileData.Count > 0)
                    {
                        gpbFirmwareProgrammig.Show();
                        _FullFirmwareProgramming = true;
                        if (!clsShared.MainPollLowPriority)
                        {
                            SetMainPollLowPriority(215);
                        }
                        else
                        {
                            BootEnter(false);
                        }
                    }
                    else
                    {
                        MessageBox.Show("File EMPTY!");
                    }
                }
                else
                {
                    MessageBox.Show("File NOT Found!");
                }
            }
        }

        /// <summary>
        /// Only records the path and size in the debug labels. Boot_SendData and the SEND button
        /// read the file again from lblFilePath each time.
        /// </summary>
        private void btnBoot_SelectFile_Click(object sender, EventArgs e)
        {
            string lPath = string.Empty;
            List<byte> lFileData = new List<byte>();

            ofdFirmwareFileToLoad.InitialDirectory = @"c:\";
            ofdFirmwareFileToLoad.Filter = "abf files (*.abf)|*.abf|All files (*.*)|*.*";
            ofdFirmwareFileToLoad.FilterIndex = 2;
            ofdFirmwareFileToLoad.RestoreDirectory = true;

            if (ofdFirmwareFileToLoad.ShowDialog() == DialogResult.OK)
            {

                lPath = ofdFirmwareFileToLoad.FileName;
                lFileData.Clear();
                lFileData.AddRange(System.IO.File.ReadAllBytes(lPath));
                if (lFileData.Count > 0)
                {
                    lblFilePath.Text = lPath;
                    lblFileSize.Text = lFileData.Count.ToString();
                }
            }
        }

        /// <summary>
        /// Posts a low-priority request through clsShared. It clears the acknowledgement, stores
        /// the code of the step to run, and sets the request to 1 last.
        /// tmrPriorityChangesHandler_Tick reads the acknowledgement.
        /// </summary>
        private void SetMainPollLowPriority(byte command)
        {
            clsShared.MainPollLowPriorityRequest_Ack = false;
            clsShared.MainPollLowPriorityForceCommand = command;
            clsShared.MainPollLowPriorityRequest = 1;
        }

        /// <summary>
        /// Leaves full-update mode and hides the progress group. It posts request -1 with code 0,
        /// which matches no branch in the timer tick.
        /// </summary>
        private void RestoreMainPollStdPriority()
        {
            _FullFirmwareProgramming = false;
            gpbFirmwareProgrammig.Hide();
            clsShared.MainPollLowPriorityRequest_Ack = false;
            clsShared.MainPollLowPriorityForceCommand = 0;
            clsShared.MainPollLowPriorityRequest = -1;
        }

        /// <summary>
        /// Every debug step follows this pattern. A click while priority is not low only posts the
        /// request, and the step runs from the timer tick once acknowledged; a click while priority
        /// is already low runs the step now.
        /// </summary>
        private void btnBoot_Enter_Click(object sender, EventArgs e)
        {
            if (!clsShared.MainPollLowPriority)
            {
                SetMainPollLowPriority(215);
            }
            else
            {
                BootEnter(true);
            }
        }

        /// <summary>
        /// Saves the serial number and sends the ACQ bootloader command. In a full update it then
        /// waits one second on the UI thread and starts the update. On failure it shows an error
        /// and restores standard priority. The serial must have at least nine characters;
        /// "SN000012345" gives "000012345", which parses to 12345 and pads back to "000012345".
        /// </summary>
        private void BootEnter(bool showMessages)
        {
            if (clsShared.Device.SerialNumber.Length > 0)
            {
                _PreprogrammingSerialNumberSaving = long.Parse(clsShared.Device.SerialNumber.Substring(clsShared.Device.SerialNumber.Length - 9, 9).Trim()).ToString().PadLeft(9, '0');
            }
            else
            {
                _PreprogrammingSerialNumberSaving = string.Empty;
            }

            if (clsShared.Device.Command_StartBootLoader(clsDevice.enmBootLoaderType.ACQ))
            {
                if (showMessages) { MessageBox.Show("BootLoader ENTER OK"); }

                if (_FullFirmwareProgramming)
                {
                    _BootProgramming_StartCommand_Retries = 0;
                    System.Threading.Thread.Sleep(1000);
                    // _FullFirmwareProgramming is true here, so the start step runs without its
                    // message box.
                    BootStartUpd(!_FullFirmwareProgramming);
                }
            }
            else
            {
                MessageBox.Show("BootLoader ENTER ERRORS!");
                RestoreMainPollStdPriority();
            }
        }

        /// <summary>
        /// Code 216 makes the timer tick call BootStartUpd once priority is low.
        /// </summary>
        private void btnBoot_UpdStart_Click(object sender, EventArgs e)
        {
            if (!clsShared.MainPollLowPriority)
            {
                SetMainPollLowPriority(216);
            }
            else
            {
                BootStartUpd(true);
            }
        }

        /// <summary>
        /// Counts the attempt before sending. In a full update, a failed start calls this method
        /// once more: attempt 1 fails with the count at 1, which is below 2, so it retries; attempt
        /// 2 fails with the count at 2, so it shows an error and restores priority. Outside a full
        /// update, any failure ends here.
        /// </summary>
        private void BootStartUpd(bool showMessages)
        {
            _BootProgramming_StartCommand_Retries++;
            if (clsShared.Device.Command_StartFwUpdate())
            {
                if (showMessages) { MessageBox.Show("FW Update START OK"); }

                if (_FullFirmwareProgramming)
                {
                    BootSendAllData();
                }
            }
            else
            {
                if (_FullFirmwareProgramming && (_BootProgramming_StartCommand_Retries < 2))
                {
                    BootStartUpd(showMessages);
                }
                else
                {
                    MessageBox.Show("FW Update START ERRORS!");
                    RestoreMainPollStdPriority();
                }
            }
        }

        /// <summary>
        /// Sends the loaded file in DEF_FWDATA_PACKAGESIZE slices from the current index. After
        /// each slice it moves the progress bar to the index and pumps messages so the bar
        /// repaints. A failed send stops the loop and leads to an error and standard priority; if
        /// every package succeeds, BootEndUpd follows.
        /// </summary>
        private void BootSendAllData()
        {
            bool Dispatched = true;
            List<byte> lFileData = new List<byte>();

            do
            {
                lFileData.Clear();
                if ((_CurrentSendingFirmwarePackageIndex + DEF_FWDATA_PACKAGESIZE) <= _CurrentFirmwareFileData.Count)
                {
                    lFileData.AddRange(_CurrentFirmwareFileData.GetRange(_CurrentSendingFirmwarePackageIndex, DEF_FWDATA_PACKAGESIZE));
                    _CurrentSendingFirmwarePackageIndex += DEF_FWDATA_PACKAGESIZE;
                }
                else
                {
                    lFileData.AddRange(_CurrentFirmwareFileData.GetRange(_CurrentSendingFirmwarePackageIndex, (_CurrentFirmwareFileData.Count - _CurrentSendingFirmwarePackageIndex)));
                    _CurrentSendingFirmwarePackageIndex = _CurrentFirmwareFileData.Count;
                }

                // The bar's Maximum is the file length, and the index never goes past it, so it is
                // a valid Value.
                pgbFirmwareProgramming.Value = _CurrentSendingFirmwarePackageIndex;
                pgbFirmwareProgramming.Update();
                Application.DoEvents();

                // &= keeps Dispatched false after any failure, and the loop condition then stops
                // further sends.
                Dispatched &= clsShared.Device.Command_SendFwData(lFileData);
            }
            while (Dispatched && (_CurrentSendingFirmwarePackageIndex < _CurrentFirmwareFileData.Count));

            if (Dispatched)
            {
                BootEndUpd();
            }
            else
            {
                MessageBox.Show("Errors while Loading the New Firmware!");
                RestoreMainPollStdPriority();
            }
        }

        /// <summary>
        /// Sends one package of len bytes from start, rereading the file each time; the last
        /// package may be shorter. From a start at or past the file's end an empty package goes.
        /// </summary>
        private void Boot_SendData(int start, int len)
        {
            int lEffectiveStart = 0;
            int lEffectiveLen = 208;
            string lPath = string.Empty;
            List<byte> lFileData = new List<byte>();
            List<byte> lPackage = new List<byte>();

            lPath = lblFilePath.Text;
            if (System.IO.File.Exists(lPath))
            {
                lFileData.Clear();
                lFileData.AddRange(System.IO.File.ReadAllBytes(lPath));
                if (lFileData.Count > 0)
                {
                    lEffectiveStart = start;
                    lEffectiveLen = len;
                    lPackage.Clear();
                    // For a 1000-byte file with start 960 and len 208, 1168 exceeds 1000, so the
                    // next branch sends bytes 960 to 999, which is 40 bytes.
                    if ((lEffectiveStart + lEffectiveLen) <= lFileData.Count)
                    {
                        lPackage.AddRange(lFileData.GetRange(lEffectiveStart, lEffectiveLen));
                        lEffectiveStart += lEffectiveLen;
                    }
                    else if (lEffectiveStart < lFileData.Count)
                    {
                        lPackage.AddRange(lFileData.GetRange(lEffectiveStart, (lFileData.Count - lEffectiveStart)));
                        lEffectiveStart = lFileData.Count;
                    }
                    clsShared.Device.Command_SendFwData(lPackage);
                }
                else
                {
                    MessageBox.Show("File EMPTY!");
                }
            }
            else
            {
                MessageBox.Show("File NOT Found!");
            }
        }

        /// <summary>
        /// Sends the whole selected file from offset 0 in packages of the chosen size and stops at
        /// the first failed send. For 500 bytes and a size of 208, the packages are 208, 208 and 84
        /// bytes.
        /// </summary>
        private void btnBoot_SendData_Click(object sender, EventArgs e)
        {
            int lEffectiveStart = 0;
            int lEffectiveLen = (int)inmPackageSize.Value;
            string lPath = string.Empty;
            List<byte> lFileData = new List<byte>();
            List<byte> lPackage = new List<byte>();

            lPath = lblFilePath.Text;
            if (System.IO.File.Exists(lPath))
            {
                lFileData.Clear();
                lFileData.AddRange(System.IO.File.ReadAllBytes(lPath));
                if (lFileData.Count > 0)
                {
                    lEffectiveStart = 0;
                    do
                    {
                        lPackage.Clear();
                        if ((lEffectiveStart + lEffectiveLen) <= lFileData.Count)
                        {
                            lPackage.AddRange(lFileData.GetRange(lEffectiveStart, lEffectiveLen));
                            lEffectiveStart += lEffectiveLen;
                        }
                        else
                        {
                            lPackage.AddRange(lFileData.GetRange(lEffectiveStart, (lFileData.Count - lEffectiveStart)));
                            lEffectiveStart = lFileData.Count;
                        }
                    }
                    while (clsShared.Device.Command_SendFwData(lPackage) && (lEffectiveStart < lFileData.Count));
                }
                else
                {
                    MessageBox.Show("File EMPTY!");
                }
            }
            else
            {
                MessageBox.Show("File NOT Found!");
            }
        }

        /// <summary>
        /// Sends one package at the start index, then advances the index by the package size.
        /// Repeated clicks walk the file: 0, 208, 416 with the default size of 208.
        /// </summary>
        private void btnBoot_SendNextData_Click(object sender, EventArgs e)
        {
            Boot_SendData((int)inmStartIndex.Value, (int)inmPackageSize.Value);
            inmStartIndex.Value += inmPackageSize.Value;
        }

        /// <summary>
        /// Code 218 makes the timer tick call BootEndUpd once priority is low.
        /// </summary>
        private void btnBoot_UpdEnd_Click(object sender, EventArgs e)
        {
            if (!clsShared.MainPollLowPriority)
            {
                SetMainPollLowPriority(218);
            }
            else
            {
                BootEndUpd();
            }
        }

        /// <summary>
        /// Sends the end command and, on success, asks the user to power on the device. In a full
        /// update it then writes the saved serial number back before showing the completion box.
        /// Standard priority is restored after either success or failure.
        /// </summary>
        private void BootEndUpd()
        {
            if (clsShared.Device.Command_EndFwUpdate())
            {
                MessageBox.Show("Almost Done...\nPower On Your Device!\n...and wait the Completion Message!");
                if (_FullFirmwareProgramming)
                {
                    _NeedSerialNumberRestoreAfterUpd = true;
                    // Pumps messages and polls the connection. The loop ends only when
                    // Command_SetSerialNumber succeeds, after which TryConnect is called.
                    while (_NeedSerialNumberRestoreAfterUpd)
                    {
                        Application.DoEvents();
                        if (clsShared.Device.CheckConnection(false))
                        {
                            if (clsShared.Device.Command_SetSerialNumber(_PreprogrammingSerialNumberSaving))
                            {
                                _NeedSerialNumberRestoreAfterUpd = false;
                                clsShared.Device.TryConnect();
                            }
                        }
                    }
                }
                MessageBox.Show("Firmware Update Done Correctly!");
                System.Threading.Thread.Sleep(3000);
            }
            else
            {
                MessageBox.Show("Firmware Update Ended With Errors!");
            }

            RestoreMainPollStdPriority();
        }

        /// <summary>
        /// Stops itself while handling, so a long step started from here gets no further ticks. On
        /// an acknowledgement it sets the request to 0, clears the acknowledgement and runs the
        /// step for the stored code: 215 BootEnter, 216 BootStartUpd, 218 BootEndUpd. A full update
        /// then runs its whole chain inside this one tick, and the timer restarts afterwards.
        /// </summary>
        private void tmrPriorityChangesHandler_Tick(object sender, EventArgs e)
        {
            tmrPriorityChangesHandler.Stop();
            if (clsShared.MainPollLowPriorityRequest_Ack)
            {
                clsShared.MainPollLowPriorityRequest = 0;
                clsShared.MainPollLowPriorityRequest_Ack = false;

                if (clsShared.MainPollLowPriorityForceCommand == 215) { BootEnter(!_FullFirmwareProgramming); }
                if (clsShared.MainPollLowPriorityForceCommand == 216) { BootStartUpd(!_FullFirmwareProgramming); }
                if (clsShared.MainPollLowPriorityForceCommand == 218) { BootEndUpd(); }
            }
            tmrPriorityChangesHandler.Start();
        }
    }
}
