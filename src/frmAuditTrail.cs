/*
 * Shows the device's event log as a five-column list and exports it to a PDF or Excel file.
 * UpdateData fills the list from clsShared.Device.EventsLog, turning each entry's type, subtype,
 * profile and details into display text through the helper methods below, and Translate relabels
 * the buttons and headers from the main form's strings. Both export buttons ask for a file name on
 * the shared save dialog and then call the export method for that format. ExportToPdf takes its
 * column widths from the list's current items but rebuilds each row's text from the device log.
 * Closing the window only hides it, so the same instance stays alive.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Net.Mail;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Drawing;
using System.Linq;
using System.ComponentModel.Design;

using Excel = Microsoft.Office.Interop.Excel;


namespace DataLink
{
    public partial class frmAuditTrail : Form
    {
        /// <summary>
        /// The form is created once and reused; see the FormClosing handler, which cancels the
        /// close.
        /// </summary>
        public frmAuditTrail()
        {
            InitializeComponent();
            // In Details view a ListView takes its row height from the small image list, so a 1x64
            // image list makes every row 64 pixels tall with no visible icon, leaving room for the
            // longer Info text.
            ImageList imgDummy = new ImageList();
            imgDummy.ImageSize = new Size(1, 64);
            lstDataTable.SmallImageList = imgDummy;

            // Both handlers are attached here in code rather than in the designer.
            FormClosing += new FormClosingEventHandler(frmAuditTrail_FormClosing);
            Resize += new EventHandler(frmAuditTrail_Resize);
        }

        private void frmAuditTrail_Resize(object sender, EventArgs e)
        {
            // Column 4 is the empty filler column and the last one. A width of -2 makes a ListView
            // stretch its last column to fill the remaining width, so the grid reaches the right
            // edge after each resize.
            lstDataTable.Columns[4].Width = -2;
        }

        private void frmAuditTrail_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close is cancelled and the window hidden, so the instance and its list contents
            // survive and can be shown again or updated through UpdateData and Translate.
            Hide();
            e.Cancel = true;
        }
        private void btnExportToXLS_Click(object sender, EventArgs e)
        {
            // The overwrite prompt is off only for the Excel dialog and is switched back on right
            // after it, because the PDF export uses the same dialog and expects the prompt.
            sfdFileToSave.OverwritePrompt = false;
            sfdFileToSave.Title = clsShared.MainForm.trnStr_Export + " EXCEL";
            sfdFileToSave.Filter = "Excel files (*.xlsx)|*.xlsx|Excel Files (*.xls)|*.xls";
            // FileName is cleared before the dialog opens, so a cancelled dialog leaves it empty;
            // the empty check below relies on this instead of the dialog's result.
            sfdFileToSave.FileName = string.Empty;
            sfdFileToSave.ShowDialog();
            sfdFileToSave.OverwritePrompt = true;
            string fileName = sfdFileToSave.FileName;

            // An empty name means the dialog was cancelled or nothing was chosen. The user is
            // warned and nothing is exported.
            if (fileName == string.Empty)
            {
                MessageBox.Show(clsShared.MainForm.trnStr_AlertNoFileSelected, clsShared.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // A false result covers every failure inside the export, and the generic export error
            // message is shown.
            if (ExportToExcel(fileName, pgbProgress) == true)
            {
                // The user is offered to open the file only if it really exists on disk.
                // Process.Start opens it with the application registered for its extension.
                if (File.Exists(fileName))
                {
                    if (MessageBox.Show(clsShared.MainForm.tsnStr_QuestionOpenFile, clsShared.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        Process.Start(fileName);
                }
            }
            else
                MessageBox.Show(clsShared.MainForm.trnStr_AlertExportError, clsShared.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        private void btnExportToPDF_Click(object sender, EventArgs e)
        {
            // Unlike the Excel export, the overwrite prompt keeps its current setting, which the
            // Excel handler leaves switched on.
            sfdFileToSave.Title = clsShared.MainForm.trnStr_Export + " PDF";
            sfdFileToSave.Filter = "PDF files (*.pdf)|*.pdf";
            sfdFileToSave.FileName = string.Empty;
            sfdFileToSave.ShowDialog();
            string fileName = sfdFileToSave.FileName;

            // Same cancel detection as the Excel export: FileName was cleared before the dialog
            // opened.
            if (fileName == string.Empty)
            {
                MessageBox.Show(clsShared.MainForm.trnStr_AlertNoFileSelected, clsShared.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (ExportToPdf(fileName, pgbProgress) == true)
            {
                if (File.Exists(fileName))
                {
                    if (MessageBox.Show(clsShared.MainForm.tsnStr_QuestionOpenFile, clsShared.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        Process.Start(fileName);
                }
            }
            else
                MessageBox.Show(clsShared.MainForm.trnStr_AlertExportError, clsShared.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // This only raises a request flag on the main form. The list changes only when
            // UpdateData is called again.
            clsShared.MainForm.AuditTrailRequest = true;
        }

        /// <summary>
        /// Rebuilds every row from clsShared.Device.EventsLog, in log order. ExportToPdf later
        /// measures column widths from these rows, so this should run on the current log before a
        /// PDF export.
        /// </summary>
        public void UpdateData()
        {
            lstDataTable.Items.Clear();

            for (int j = 0; j < clsShared.Device.EventsLogCount; j++)
            {
                // Five cells match the five columns. The fifth stays empty for the filler column.
                string[] itms = new string[5];
                // This date format is the same one ExportToPdf uses for its Date column.
                itms[0] = clsShared.Device.EventsLog[j].DateAndTime.ToString("dd/MM/yyyy HH:mm:ss");
                itms[1] = GetLogTypeDescriptionFromTypes((clsDevice.enm_EventLogType)clsShared.Device.EventsLog[j].LogType, clsShared.Device.EventsLog[j].LogSubType);
                itms[2] = ComputeProfileFullDescriptionFromId(clsShared.Device.EventsLog[j].ProfileId, clsShared.Device.EventsLog[j].ProfileNickName);
                // Line breaks are flattened so each entry fits on one row. For example,
                // calibration text "a\nb" becomes "a\r\n b" in GetLogDescriptionFromTypeAndIndex,
                // then "a\r  b", and finally "a  b" with two spaces.
                itms[3] = GetLogDescriptionFromTypeAndIndex((clsDevice.enm_EventLogType)clsShared.Device.EventsLog[j].LogType, j).Replace("\n", " ").Replace("\r", "");
                itms[4] = "";
                ListViewItem lvi = new ListViewItem(itms.ToArray());
                lvi.UseItemStyleForSubItems = true;
                lstDataTable.Items.Add(lvi);
            }
        }

        public void Translate()
        {
            btnExportToPDF.Text = clsShared.MainForm.btnExportToPDF.Text;
            btnExportToXLS.Text = clsShared.MainForm.btnExportToXLS.Text;
            btnRefresh.Text = clsShared.MainForm.trnStr_Refresh;

            // The loop stops before the last column, so the filler header is never relabelled.
            // trnStr_AuditTrailGridHeader needs at least four entries, in column order.
            for (int j = 0; j < lstDataTable.Columns.Count - 1; j++)
                lstDataTable.Columns[j].Text = clsShared.MainForm.trnStr_AuditTrailGridHeader[j];
        }

        /// <summary>
        /// Builds the User cell. An UNKNOWN profile type gives masterNickName alone. An empty Name
        /// gives the profile's NickName, or masterNickName if that is empty. Otherwise the result
        /// is Name followed by NickName, or masterNickName, in parentheses. For example, Name
        /// "Lab", empty NickName and masterNickName "L1" give "Lab (L1)".
        /// </summary>
        private string ComputeProfileFullDescriptionFromId(int profileId, string masterNickName)
        {
            string result = "";

            clsDevice.t_Profile temp = clsShared.GetProfileFromId(profileId);

            if (temp.ProfileType == clsDevice.enm_ProfileType.UNKNOWN)
                result += masterNickName;
            else
            if (temp.Name == "")
            {
                if (temp.NickName == "")
                    result += masterNickName;
                else
                    result += temp.NickName;
            }
            else
            {
                result += temp.Name;
                if (temp.NickName == "")
                {
                    // With an empty master nickname too, the result is just the Name, with no
                    // empty parentheses.
                    if (masterNickName != "")
                        result += " (" + masterNickName + ")";
                }
                else
                    result += " (" + temp.NickName + ")";
            }

            return result;
        }

        /// <summary>
        /// A subtype not listed here yields an empty string, so the caller's text ends in "()".
        /// </summary>
        private string GetCalibrationSubTypeDescriptionFromType(clsDevice.enm_EventLogSubType_Calibration subType)
        {
            string result = "";

            switch (subType)
            {
                case clsDevice.enm_EventLogSubType_Calibration.pH: { result = "pH"; break; }
                case clsDevice.enm_EventLogSubType_Calibration.COND: { result = "COND"; break; }
                // The ION subtype is shown with the label "ISE".
                case clsDevice.enm_EventLogSubType_Calibration.ION: { result = "ISE"; break; }
                case clsDevice.enm_EventLogSubType_Calibration.ORP: { result = "ORP"; break; }
            }

            return result;
        }

        private string GetProfileSubTypeDescriptionFromType(clsDevice.enm_EventLogSubType_Profile subType)
        {
            string result = "";

            switch (subType)
            {
                // Labels come from the main form's translated strings, so they follow the current
                // language. Unlisted subtypes give an empty string.
                case clsDevice.enm_EventLogSubType_Profile.Login: { result = clsShared.MainForm.trnStr_Login; break; }
                case clsDevice.enm_EventLogSubType_Profile.Logout: { result = clsShared.MainForm.trnStr_Logout; break; }
                case clsDevice.enm_EventLogSubType_Profile.Ins_Profile: { result = clsShared.MainForm.trnStr_Inserted; break; }
                case clsDevice.enm_EventLogSubType_Profile.Del_Profile: { result = clsShared.MainForm.trnStr_Deleted; break; }
                case clsDevice.enm_EventLogSubType_Profile.Upd_Profile: { result = clsShared.MainForm.trnStr_Updated; break; }
            }

            return result;
        }
        /// <summary>
        /// Builds the Type cell. subType is a raw byte and is cast to the subtype enum that belongs
        /// to the event type; it matters only for Calibration and Profile events. For example, a
        /// Calibration event with the ION subtype gives trnStr_Calibration + " (ISE)". Event types
        /// not listed give an empty string.
        /// </summary>
        private string GetLogTypeDescriptionFromTypes(clsDevice.enm_EventLogType type, byte subType)
        {
            string result = "";

            switch (type)
            {
                case clsDevice.enm_EventLogType.Menu_pH: { result = clsShared.MainForm.trnStr_ModifiedMenu + " (pH)"; break; }
                case clsDevice.enm_EventLogType.Menu_Cond: { result = clsShared.MainForm.trnStr_ModifiedMenu + " (Cond/TDS)"; break; }
                case clsDevice.enm_EventLogType.Menu_ION: { result = clsShared.MainForm.trnStr_ModifiedMenu + " (ISE)"; break; }
                case clsDevice.enm_EventLogType.Menu_ORP: { result = clsShared.MainForm.trnStr_ModifiedMenu + " (ORP)"; break; }
                case clsDevice.enm_EventLogType.Menu_O2: { result = clsShared.MainForm.trnStr_ModifiedMenu + " (O2)"; break; }
                case clsDevice.enm_EventLogType.Menu_Analysis: { result = clsShared.MainForm.trnStr_ModifiedMenu + " (" + clsShared.MainForm.trnStr_Analysis + ")"; break; }
                case clsDevice.enm_EventLogType.Menu_Multiview: { result = clsShared.MainForm.trnStr_ModifiedMenu + " (" + clsShared.MainForm.trnStr_MultiView + ")"; break; }
                case clsDevice.enm_EventLogType.Menu_DataLog: { result = clsShared.MainForm.trnStr_ModifiedMenu + " (" + clsShared.MainForm.trnStr_DataLogger + ")"; break; }
                case clsDevice.enm_EventLogType.Menu_Config: { result = clsShared.MainForm.trnStr_ModifiedMenu + " (" + clsShared.MainForm.trnStr_Configuration + ")"; break; }
                case clsDevice.enm_EventLogType.Calibration:
                    {
                        string subTyp = GetCalibrationSubTypeDescriptionFromType((clsDevice.enm_EventLogSubType_Calibration)subType);
                        result = clsShared.MainForm.trnStr_Calibration + " (" + subTyp + ")";
                        break;
                    }
                case clsDevice.enm_EventLogType.Profile:
                    {
                        string typ = GetProfileSubTypeDescriptionFromType((clsDevice.enm_EventLogSubType_Profile)subType);
                        result = clsShared.MainForm.trnStr_Profile + " (" + typ + ")";
                        break;
                    }
            }

            return result;
        }

        /// <summary>
        /// Maps a profile type to its translated label. Values not listed give an empty string.
        /// </summary>
        private string GetProfileTypeDescriptionFromType(clsDevice.enm_ProfileType type)
        {
            string result = "";

            switch (type)
            {
                case clsDevice.enm_ProfileType.Admin: { result = clsShared.MainForm.trnStr_Admin; break; }
                case clsDevice.enm_ProfileType.PowerUser: { result = clsShared.MainForm.trnStr_PowerUser; break; }
                case clsDevice.enm_ProfileType.User: { result = clsShared.MainForm.trnStr_User; break; }
                case clsDevice.enm_ProfileType.Guest: { result = clsShared.MainForm.trnStr_Guest; break; }
                case clsDevice.enm_ProfileType.UNKNOWN: { result = clsShared.MainForm.trnStr_Unknown; break; }
            }

            return result;
        }
        /// <summary>
        /// Builds the Info cell. It reads clsShared.Device.EventsLog[index] directly, so index must
        /// be the same entry whose LogType was passed as type. Calibration, Profile and all other
        /// types each read a different data block of the entry.
        /// </summary>
        private string GetLogDescriptionFromTypeAndIndex(clsDevice.enm_EventLogType type, int index)
        {
            string result = string.Empty;

            // Calibration text keeps its line structure, with each newline turned into CRLF plus a
            // space; the callers later flatten these.
            if (type == clsDevice.enm_EventLogType.Calibration)
                result = clsShared.Device.EventsLog[index].CalibrationData.TextDescription.Replace("\n", "\r\n ");
            else
                if (type == clsDevice.enm_EventLogType.Profile)
                {
                    switch ((clsDevice.enm_EventLogSubType_Profile)clsShared.Device.EventsLog[index].LogSubType)
                    {
                        // Login and logout carry no extra details, so the Info cell stays empty.
                        case clsDevice.enm_EventLogSubType_Profile.Login:
                        case clsDevice.enm_EventLogSubType_Profile.Logout:
                            { result = ""; break; }

                        case clsDevice.enm_EventLogSubType_Profile.Ins_Profile:
                            {
                                // Inserted and deleted profiles give a header line followed by
                                // indented Type, Name and Nick lines. The last line has no
                                // trailing newline.
                                result = clsShared.MainForm.trnStr_NewProfile + ":\n";
                                result += "   - " + clsShared.MainForm.trnStr_Type + ": " + GetProfileTypeDescriptionFromType(clsShared.Device.EventsLog[index].ProfileData.Profile.ProfileType) + "\n";
                                result += "   - " + clsShared.MainForm.trnStr_Name + ": " + clsShared.Device.EventsLog[index].ProfileData.Profile.Name + "\n";
                                result += "   - " + clsShared.MainForm.trnStr_Nick + ": " + clsShared.Device.EventsLog[index].ProfileData.Profile.NickName;

                                break;
                            }

                        case clsDevice.enm_EventLogSubType_Profile.Del_Profile:
                            {
                                result = clsShared.MainForm.trnStr_DeletedProfile + ":\n";
                                result += "   - " + clsShared.MainForm.trnStr_Type + ": " + GetProfileTypeDescriptionFromType(clsShared.Device.EventsLog[index].ProfileData.Profile.ProfileType) + "\n";
                                result += "   - " + clsShared.MainForm.trnStr_Name + ": " + clsShared.Device.EventsLog[index].ProfileData.Profile.Name + "\n";
                                result += "   - " + clsShared.MainForm.trnStr_Nick + ": " + clsShared.Device.EventsLog[index].ProfileData.Profile.NickName;

                                break;
                            }

                        case clsDevice.enm_EventLogSubType_Profile.Upd_Profile:
                            {
                                // A password change gives only the translated notice, and no
                                // profile data is shown. Any other update gives the old data and
                                // the new data, separated by an empty line.
                                if (clsShared.Device.EventsLog[index].ProfileData.IsPasswordChange)
                                    result += clsShared.MainForm.trnStr_PasswordChange;
                                else
                                {
                                    result = clsShared.MainForm.trnStr_OldProfileData + ":\n";
                                    result += "   - " + clsShared.MainForm.trnStr_Type + ": " + GetProfileTypeDescriptionFromType(clsShared.Device.EventsLog[index].ProfileData.OldProfileData.ProfileType) + "\n";
                                    result += "   - " + clsShared.MainForm.trnStr_Name + ": " + clsShared.Device.EventsLog[index].ProfileData.OldProfileData.Name + "\n";
                                    result += "   - " + clsShared.MainForm.trnStr_Nick + ": " + clsShared.Device.EventsLog[index].ProfileData.OldProfileData.NickName + "\n";

                                    result += "\n";

                                    result += clsShared.MainForm.trnStr_NewProfileData + ":\n";
                                    result += "   - " + clsShared.MainForm.trnStr_Type + ": " + GetProfileTypeDescriptionFromType(clsShared.Device.EventsLog[index].ProfileData.Profile.ProfileType) + "\n";
                                    result += "   - " + clsShared.MainForm.trnStr_Name + ": " + clsShared.Device.EventsLog[index].ProfileData.Profile.Name + "\n";
                                    result += "   - " + clsShared.MainForm.trnStr_Nick + ": " + clsShared.Device.EventsLog[index].ProfileData.Profile.NickName;
                                }

                                break;
                            }
                    }
                }
                else
                {
                    // Every other event type, including the Menu_* types, is treated as a menu
                    // change. The parameter description comes first, followed by the values before
                    // and after the change when they are present; for example, "7" and "8" give
                    // "Param (7 -> 8)".
                    result += clsShared.Device.EventsLog[index].MenuData.ParameterDescription;

                    if (clsShared.Device.EventsLog[index].MenuData.ValueBeforeChange != "")
                        result += " (" + clsShared.Device.EventsLog[index].MenuData.ValueBeforeChange;

                    if (clsShared.Device.EventsLog[index].MenuData.ValueAfterChange != "")
                        result += " -> " + clsShared.Device.EventsLog[index].MenuData.ValueAfterChange + ")";
                }

            return result;
        }

        /// <summary>
        /// Writes the log as fixed-width text in a monospaced Courier font on A4 landscape pages.
        /// Each cell is padded to its column width and framed with '|' characters. Any exception
        /// makes the method return false, and the progress bar and cursor are restored on every
        /// path.
        /// </summary>
        private bool ExportToPdf(string fileName, ProgressBar progressBar)
        {
            bool result = true;
            iTextSharp.text.Document doc = null;
            string temp = string.Empty;

            if (fileName == string.Empty)
            {
                result = false;
                return result;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;
                progressBar.Show();
                progressBar.Value = 0;
                // The maximum is the list's item count, but the loop below sets Value from the
                // device-log index. The two counts must match, or setting Value fails and the
                // export returns false.
                progressBar.Maximum = lstDataTable.Items.Count;

                List<int> lstMaxLength = new List<int>();

                // Despite its name, fntBold is underlined, not bold. It is used for labels and
                // column headers.
                iTextSharp.text.Font fntBold = iTextSharp.text.FontFactory.GetFont("Courier", 9, iTextSharp.text.Font.UNDERLINE, iTextSharp.text.BaseColor.Black);
                iTextSharp.text.Font font = iTextSharp.text.FontFactory.GetFont("Courier", 9, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black);

                doc = new iTextSharp.text.Document();
                doc.SetPageSize(iTextSharp.text.PageSize.A4.Rotate());
                iTextSharp.text.pdf.PdfWriter.GetInstance(doc, new FileStream(fileName, FileMode.Create));
                doc.Open();

                iTextSharp.text.Paragraph parGlobal = new iTextSharp.text.Paragraph(" ", font);
                iTextSharp.text.Paragraph par = new iTextSharp.text.Paragraph();
                iTextSharp.text.Chunk chu = new iTextSharp.text.Chunk(clsShared.MainForm.lblModelDescription.Text + ":", fntBold);
                par.Add(chu);
                chu = new iTextSharp.text.Chunk(" " + clsShared.MainForm.lblModel.Text, font);
                par.Add(chu);
                doc.Add(par);

                par = new iTextSharp.text.Paragraph();
                chu = new iTextSharp.text.Chunk(clsShared.MainForm.lblSerialNumberDescription.Text + ":", fntBold);
                par.Add(chu);
                chu = new iTextSharp.text.Chunk(" " + clsShared.MainForm.lblSerialNumber.Text, font);
                par.Add(chu);
                doc.Add(par);

                // The company name and user id lines are written only when the device parameter is
                // non-null and non-empty. Their values are trimmed.
                if (clsShared.Device.Parameter("Company_Name").Value != null && clsShared.Device.Parameter("Company_Name").Value.ToString() != string.Empty)
                {
                    par = new iTextSharp.text.Paragraph();
                    chu = new iTextSharp.text.Chunk(clsShared.MainForm.trnStr_Company_Name + ":", fntBold);
                    par.Add(chu);
                    chu = new iTextSharp.text.Chunk(" " + clsShared.Device.Parameter("Company_Name").Value.ToString().Trim(), font);
                    par.Add(chu);
                    doc.Add(par);
                }

                if (clsShared.Device.Parameter("User_Id").Value != null && clsShared.Device.Parameter("User_Id").Value.ToString() != string.Empty)
                {
                    par = new iTextSharp.text.Paragraph();
                    chu = new iTextSharp.text.Chunk(clsShared.MainForm.trnStr_User_Id + ":", fntBold);
                    par.Add(chu);
                    chu = new iTextSharp.text.Chunk(" " + clsShared.Device.Parameter("User_Id").Value.ToString().Trim(), font);
                    par.Add(chu);
                    doc.Add(par);
                }

                // The text budget is 132 characters per line. The wrapping below allows a line up
                // to 8 more characters before it breaks.
                int deskTopWidth = 130 + 2;

                doc.Add(parGlobal);
                doc.Add(parGlobal);

                par = new iTextSharp.text.Paragraph();
                for (int j = 0; j < lstDataTable.Columns.Count - 1; j++)
                {
                    // Each column's width starts at its header length plus one, with "Ω" counted
                    // as "ohm". This gives every one of the four data columns a list entry, so
                    // indexes stay aligned even when a column is skipped.
                    lstMaxLength.Add(lstDataTable.Columns[j].Text.Replace("Ω", "ohm").Length + 1);
                    // A column with zero width is hidden in the grid. It gets no header and is not
                    // measured.
                    if (lstDataTable.Columns[j].Width > 0)
                    {
                        // The widest normalized cell, plus one, sets the column's width.
                        for (int i = 0; i < lstDataTable.Items.Count; i++)
                            if (lstMaxLength[j] < lstDataTable.Items[i].SubItems[j].Text.Replace("Ω", "ohm").Replace("   ", " ").Replace("\n", "").Length + 1)
                                lstMaxLength[j] = lstDataTable.Items[i].SubItems[j].Text.Replace("Ω", "ohm").Replace("   ", " ").Replace("\n", "").Length + 1;

                        // The Info column takes whatever the first three columns leave of the 132
                        // characters. For example, widths of 20, 25 and 15 leave 72.
                        if (j == 3)
                            lstMaxLength[j] = deskTopWidth - lstMaxLength[2] - lstMaxLength[1] - lstMaxLength[0];

                        // Center alignment right-aligns the text within (width + length) / 2
                        // characters, then left-pads it to the full width. For example, "Date" in
                        // a width of 10 is right-aligned in 7 characters and then padded to "
                        // Date   ".
                        if (lstDataTable.Columns[j].TextAlign == HorizontalAlignment.Right)
                            chu = new iTextSharp.text.Chunk(string.Format("|{0," + lstMaxLength[j].ToString() + "}|", lstDataTable.Columns[j].Text.Replace("   ", " ").Replace("\n", "")), fntBold);
                        else
                            if (lstDataTable.Columns[j].TextAlign == HorizontalAlignment.Center)
                                chu = new iTextSharp.text.Chunk(string.Format("|{0,-" + lstMaxLength[j].ToString() + "}|", string.Format("{0," + ((lstMaxLength[j] + lstDataTable.Columns[j].Text.Replace("   ", " ").Replace("\n", "").Length) / 2).ToString() + "}", lstDataTable.Columns[j].Text.Replace("   ", " ").Replace("\n", ""))), fntBold);
                            else
                                chu = new iTextSharp.text.Chunk(string.Format("|{0,-" + lstMaxLength[j].ToString() + "}|", lstDataTable.Columns[j].Text.Replace("   ", " ").Replace("\n", "")), fntBold);
                        par.Add(chu);
                    }
                }
                doc.Add(par);

                int totRigaLeft = 0;
                int totRigaRight = 0;

                // totRigaLeft adds up the widths of the first three columns. Continuation lines of
                // a wrapped Info cell are indented by this amount so they line up under the Info
                // column.
                for (int j = 0; j < lstMaxLength.Count - 1; j++)
                    totRigaLeft += lstMaxLength[j];

                // Row text is rebuilt from the device log here, not copied from the list cells.
                // The Info text is therefore normalized only by the Replace calls below.
                for (int j = 0; j < clsShared.Device.EventsLogCount; j++)
                {
                    progressBar.Value = j;

                    par = new iTextSharp.text.Paragraph();

                    totRigaRight = 0;
                    // Only the four data columns are written; the filler column never appears.
                    for (int i = 0; i < 4; i++)
                    {
                        if (i == 0)
                            temp = clsShared.Device.EventsLog[j].DateAndTime.ToString("dd/MM/yyyy HH:mm:ss");
                        if (i == 1)
                            temp = GetLogTypeDescriptionFromTypes((clsDevice.enm_EventLogType)clsShared.Device.EventsLog[j].LogType, clsShared.Device.EventsLog[j].LogSubType);
                        if (i == 2)
                            temp = ComputeProfileFullDescriptionFromId(clsShared.Device.EventsLog[j].ProfileId, clsShared.Device.EventsLog[j].ProfileNickName);
                        if (i == 3)
                            temp = GetLogDescriptionFromTypeAndIndex((clsDevice.enm_EventLogType)clsShared.Device.EventsLog[j].LogType, j);

                        // Each cell is normalized the same way as during measuring, then padded
                        // and framed with '|' on both sides. A text longer than its width is not
                        // cut, which is what makes wrapping necessary.
                        if (lstDataTable.Columns[i].TextAlign == HorizontalAlignment.Right)
                            temp = string.Format("|{0," + lstMaxLength[i].ToString() + "}|", temp.Replace("Ω", "ohm").Replace("   ", " ").Replace("\n", "").Replace("\r", ""));
                        else
                            if (lstDataTable.Columns[i].TextAlign == HorizontalAlignment.Center)
                                temp = string.Format("|{0,-" + lstMaxLength[i].ToString() + "}|", string.Format("{0," + ((lstMaxLength[i] + temp.Replace("Ω", "ohm").Replace("   ", " ").Replace("\n", "").Replace("\r", "").Length) / 2).ToString() + "}", temp.Replace("Ω", "ohm").Replace("   ", " ").Replace("\n", "").Replace("\r", "")));
                            else
                                temp = string.Format("|{0,-" + lstMaxLength[i].ToString() + "}|", temp.Replace("Ω", "ohm").Replace("   ", " ").Replace("\n", "").Replace("\r", ""));

                        // A cell wraps when the line would pass 140 characters. With widths 20,
                        // 25, 15 and 72, the first three framed cells take 66 characters and a
                        // full Info cell takes 74, which is exactly 140, so only longer text
                        // wraps.
                        if (totRigaRight + temp.Length > deskTopWidth + 8)
                        {
                            bool isFirstLine = true;
                            // The framing is removed before splitting; any '|' inside the text
                            // itself is dropped too.
                            string temp2 = temp.Replace("|", "");
                            while (temp2.Length > 0)
                            {
                                if (!isFirstLine)
                                {
                                    doc.Add(par);

                                    par = new iTextSharp.text.Paragraph();
                                    // Each continuation line begins with totRigaLeft + 5 spaces
                                    // and a '|', so it is totRigaLeft + 6 characters wide before
                                    // the text. With totRigaLeft = 60 the prefix is 66 characters,
                                    // and a piece can hold 132 - 66 + 6 = 72 characters.
                                    chu = new iTextSharp.text.Chunk(new string(' ', totRigaLeft + 5) + "|", font);
                                    par.Add(chu);
                                    totRigaRight = totRigaLeft + 6;
                                }

                                string temp3 = "";

                                // The piece fills whatever space remains on the current line, plus
                                // the 6-character allowance.
                                if (temp2.Length > deskTopWidth - totRigaRight + 6)
                                    temp3 = temp2.Substring(0, deskTopWidth - totRigaRight + 6);
                                else
                                    temp3 = temp2;

                                // When more non-blank text follows, the piece is cut back to its
                                // last space so words are not split. A piece with no space is cut
                                // at the full length.
                                if (temp3.Contains(' '))
                                    if (temp2.Substring(temp3.Length).Trim().Length > 0)
                                        temp3 = temp3.Substring(0, temp3.LastIndexOf(' ') + 1);

                                temp2 = temp2.Substring(temp3.Length);

                                isFirstLine = false;

                                // Each piece is padded and framed just like a whole cell.
                                if (lstDataTable.Columns[i].TextAlign == HorizontalAlignment.Right)
                                    temp3 = string.Format("|{0," + lstMaxLength[i].ToString() + "}|", temp3.Replace("Ω", "ohm").Replace("   ", " ").Replace("\n", "").Replace("\r", ""));
                                else
                                    if (lstDataTable.Columns[i].TextAlign == HorizontalAlignment.Center)
                                        temp3 = string.Format("|{0,-" + lstMaxLength[i].ToString() + "}|", string.Format("{0," + ((lstMaxLength[i] + temp3.Replace("Ω", "ohm").Replace("   ", " ").Replace("\n", "").Replace("\r", "").Length) / 2).ToString() + "}", temp3.Replace("Ω", "ohm").Replace("   ", " ").Replace("\n", "").Replace("\r", "")));
                                    else
                                        temp3 = string.Format("|{0,-" + lstMaxLength[i].ToString() + "}|", temp3.Replace("Ω", "ohm").Replace("   ", " ").Replace("\n", "").Replace("\r", ""));

                                chu = new iTextSharp.text.Chunk(temp3, font);
                                par.Add(chu);
                            }
                        }
                        else
                        {
                            // A cell that fits is added as it is, and its length moves the running
                            // line width forward.
                            chu = new iTextSharp.text.Chunk(temp, font);
                            par.Add(chu);
                            totRigaRight += temp.Length;
                        }
                    }
                    doc.Add(par);
                }

                // The document is also closed in the finally block. That second close is guarded,
                // so a failure there is ignored and the result is unchanged.
                doc.Close();
            }
            catch (Exception ex)
            {
                // Any failure, whether opening the file, reading the log or writing the PDF, ends
                // up here; the caller then shows the export error message. A partly written file
                // may be left behind.
                result = false;
            }
            finally
            {
                if (doc != null)
                    try { doc.Close(); }
                    catch (Exception ex) { }
                // Runs on success and on failure, so the progress bar is hidden and the normal
                // cursor returns.
                progressBar.Hide();
                this.Cursor = Cursors.Default;
            }

            return result;
        }
    }
}

namespace DataLink
{
    public partial class frmAuditTrail
    {
        /// <summary>
        /// The four data columns; the filler column is left out.
        /// </summary>
        private bool ExportToExcel(string fileName, System.Windows.Forms.ProgressBar progressBar)
        {
            // Unlike ExportToPdf, which rebuilds its text from the device log, this passes the
            // list control itself to the shared exporter.
            return frmDataLink.ExportToExcel(lstDataTable, lstDataTable.Columns.Count - 1, fileName, progressBar);
        }
    }
}
