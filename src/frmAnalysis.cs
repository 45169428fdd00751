/*
 * Shows the device's analysis parameters in an owner-drawn list with one row per parameter: a
 * label, its current value, and four columns that mark which templates include that parameter.
 * Clicking a value opens a frmInputString editor. Clicking a template cell flips that parameter's
 * bit in the template mask, or offers to name the template if its mask is empty. Edits are not
 * applied here: they go onto the shared queues in clsShared, and a timer asks the main form for a
 * fresh analysis once the matching queue has been emptied. UpdateData fills the rows. Translate
 * sets the texts. The list can be exported to PDF (fixed-width Courier text through iTextSharp) or
 * to Excel through frmDataLink.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using iTextSharp.text;
using iTextSharp.text.pdf;


namespace DataLink
{
    public partial class frmAnalysis : Form
    {
        /// <summary>
        /// Parameter names from clsShared.Device.Parameters("Analysis"), kept in row order so that
        /// row index i in the list maps back to the parameter name at index i.
        /// </summary>
        List<string> _AnalysisVoices = new List<string>();
        /// <summary>
        /// True while an input dialog opened by this form is on screen; clicks on the list are
        /// ignored until frmInput_FormClosed clears it.
        /// </summary>
        Boolean _ShowingInput = false;
        /// <summary>
        /// Pending-refresh bit flags: 0x1 follows a queued analysis value change and 0x2 follows a
        /// queued template change. Both can be set at once, and tmrRefresh_Tick clears them one at
        /// a time.
        /// </summary>
        int _RefreshRequest = 0;

        public frmAnalysis()
        {
            InitializeComponent();

            // The owner-draw handlers are attached here and not in the designer; OwnerDraw is
            // already true on lstDataTable, so these two handlers decide how the headers and cells
            // are painted.
            this.lstDataTable.DrawSubItem += new DrawListViewSubItemEventHandler(this.lstDataTable_DrawSubItem);
            this.lstDataTable.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.lstDataTable_DrawColumnHeader);
            this.lstDataTable.MouseUp += new MouseEventHandler(this.lstDataTable_MouseUp);
            // Closing is routed to a handler that hides the form instead of disposing it.
            this.FormClosing += new FormClosingEventHandler(this.frmAnalysis_FormClosing);
        }

        /// <summary>
        /// Finds the clicked row and column and acts on it: column 1 edits the value, and columns 2
        /// and up (one per existing template) toggle the template bit. The row comes from
        /// hit-testing the event coordinates, while the column comes from hit-testing the current
        /// cursor position.
        /// </summary>
        private void lstDataTable_MouseUp(object sender, MouseEventArgs e)
        {
            Point pl;
            ListViewHitTestInfo ilv;
            clsShared.t_TemplateChange _TemplateChange;
            ListViewHitTestInfo info = lstDataTable.HitTest(e.X, e.Y);
            ListViewItem items = info.Item;

            // Only one edit at a time: a second click while a dialog is open does nothing.
            if (_ShowingInput) return;

            // The cursor position is read again and converted to list coordinates, and the
            // sub-item index is taken from this second hit test.
            pl = lstDataTable.PointToClient(Control.MousePosition);
            ilv = lstDataTable.HitTest(pl);
            if (ilv.Item != null && ilv.SubItem != null)
            {
                // SubItemInd = List Column Index
                int SubItemInd = ilv.Item.SubItems.IndexOf(ilv.SubItem);
                // ItemInd = Row Index
                int ItemInd = ilv.Item.Index;

                // Sub-item 1 is the Value column, so this opens the value editor for that row.
                if (items != null && SubItemInd == 1 && ItemInd >= 0)
                {
                    _ShowingInput = true;

                    // Open modify dialog
                    frmInputString fInput = new frmInputString();
                    // RequestType 1 tells frmInput_FormClosed that this dialog edited a parameter
                    // value. FieldParameterName carries the internal parameter name and Field
                    // carries the displayed label.
                    fInput.RequestType = 1;
                    fInput.FieldParameterName = _AnalysisVoices[ItemInd];
                    fInput.FieldId = ItemInd;
                    fInput.Field = lstDataTable.Items[ItemInd].SubItems[0].Text;
                    fInput.FieldValue = lstDataTable.Items[ItemInd].SubItems[1].Text;
                    fInput.FormClosed += new FormClosedEventHandler(this.frmInput_FormClosed);
                    // The dialog is non-modal, so its result is handled only in
                    // frmInput_FormClosed.
                    fInput.Show();
                }
                else if (items != null && SubItemInd >= 2 && SubItemInd < 2 + clsShared.Device.Templates.Count() && ItemInd >= 0)
                {
                    while (clsShared.Device.Templates.Count == 0) Application.DoEvents();

                    // Change Template
                    _TemplateChange.TemplateId = SubItemInd - 2;
                    // Template columns start at index 2, so column index minus 2 gives the
                    // template index; for example, clicking column 3 ("Template 2") selects
                    // template 1.
                    _TemplateChange.Name = clsShared.Device.Templates[_TemplateChange.TemplateId].Name;
                    _TemplateChange.NewFieldsBitMask = clsShared.Device.Templates[_TemplateChange.TemplateId].FieldsMask;
                    // An empty mask is treated as an undefined template, and the user is asked
                    // whether to create it.
                    if (_TemplateChange.NewFieldsBitMask.Count > 0)
                    {
                        // Each analysis row has its own byte index and bit in the template mask,
                        // taken from _ATL at the same row index. The test toggles that bit: for
                        // example, byte 0x05 with bit 0x04 is set, so it becomes 0x01, and
                        // clicking again restores 0x05.
                        if ((_TemplateChange.NewFieldsBitMask[clsShared.Device._ATL[ItemInd].TemplateMaskByteId] & clsShared.Device._ATL[ItemInd].TemplateMaskByteBit) != 0)
                        {
                            // Mask is set - Reset mask
                            _TemplateChange.NewFieldsBitMask[clsShared.Device._ATL[ItemInd].TemplateMaskByteId] &= (Byte)(~clsShared.Device._ATL[ItemInd].TemplateMaskByteBit);
                        }
                        else
                        {
                            // Mask is reset - Set mask
                            _TemplateChange.NewFieldsBitMask[clsShared.Device._ATL[ItemInd].TemplateMaskByteId] |= clsShared.Device._ATL[ItemInd].TemplateMaskByteBit;
                        }

                        // The change is only queued here; whatever drains TemplatesChanges applies
                        // it.
                        clsShared.TemplatesChanges.Enqueue(_TemplateChange);
                        // Tells the timer to request a refresh once the template queue has been
                        // drained.
                        _RefreshRequest |= 0x2;
                    }
                    else
                    {
                        // Template is not defined
                        if (MessageBox.Show(clsShared.MainForm.trnStr_TemplateDoesNotExists, clsShared.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Blocks further clicks until the naming dialog closes.
                            _ShowingInput = true;

                            // Open modify dialog
                            frmInputString fInput = new frmInputString();
                            // RequestType 2 names an undefined template. The column index is
                            // passed as text in FieldParameterName, and frmInput_FormClosed
                            // subtracts 2 from it to get the template index.
                            fInput.RequestType = 2;
                            fInput.FieldParameterName = SubItemInd.ToString();
                            fInput.FieldId = ItemInd;
                            fInput.Field = "Template Name";
                            // The current column header is offered as the starting name.
                            fInput.FieldValue = lstDataTable.Columns[SubItemInd].Text;
                            fInput.FormClosed += new FormClosedEventHandler(this.frmInput_FormClosed);
                            fInput.Show();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the dialog flag and, if the user saved, turns the dialog's fields into a request
        /// on the matching shared queue. A dialog closed without saving only clears the flag.
        /// </summary>
        private void frmInput_FormClosed(Object sender, FormClosedEventArgs e)
        {
            _ShowingInput = false;

            if (sender != null)
            {
                // A request is built only when the dialog reports Saved.
                if (((frmInputString)sender).RequestType == 1 && ((frmInputString)sender).Saved)
                {
                    clsShared.t_AnalysisChangeRequest __AnalysisChangeRequest;

                    __AnalysisChangeRequest.CurrentFieldParameterName = ((frmInputString)sender).FieldParameterName;
                    __AnalysisChangeRequest.CurrentFieldName = ((frmInputString)sender).Field;
                    __AnalysisChangeRequest.CurrentFieldId = ((frmInputString)sender).FieldId;
                    __AnalysisChangeRequest.NewValue = ((frmInputString)sender).FieldValue;

                    // Queued for later processing; flag 0x1 makes the timer refresh after this
                    // queue empties.
                    clsShared.AnalysisChangeRequests.Enqueue(__AnalysisChangeRequest);
                    _RefreshRequest |= 0x1;
                }
                else if (((frmInputString)sender).RequestType == 2 && ((frmInputString)sender).Saved)
                {
                    clsShared.t_TemplateChange __TemplateChange;

                    // Turns the column index back into a template index; for example, "4" (the
                    // Template 3 column) gives template 2.
                    __TemplateChange.TemplateId = Int32.Parse(((frmInputString)sender).FieldParameterName) - 2;
                    __TemplateChange.Name = ((frmInputString)sender).FieldValue;
                    __TemplateChange.NewFieldsBitMask = new List<byte>();
                    // A newly named template starts with 8 zero bytes, so none of the analysis
                    // parameters belong to it.
                    for (int i = 0; i < 8; i++) __TemplateChange.NewFieldsBitMask.Add(0);

                    clsShared.TemplatesChanges.Enqueue(__TemplateChange);
                    // Flag 0x2 makes the timer refresh after the template queue empties.
                    _RefreshRequest |= 0x2;
                }
            }
        }

        /// <summary>
        /// Draws a template column's header only when that template exists and isDefined, as "T.n:
        /// 'name'" or as "Template n" when the name is null or empty. The device's current template
        /// is drawn in bold. All other headers, including those of undefined templates, use default
        /// drawing.
        /// </summary>
        private void lstDataTable_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            string colHeader = string.Empty;

            // The Count test comes before indexing Templates, so a shorter template list falls
            // through to default drawing without being read out of range.
            if (clsShared.Device.CurrentTemplateId == 0 && e.Header == this.colTemplate1 && clsShared.Device.Templates.Count > 0 && clsShared.Device.Templates[0].isDefined)
            {
                e.DrawBackground();

                // The name is trimmed before quoting; for example, " Std " is shown as "T.1:
                // 'Std'".
                colHeader = (clsShared.Device.Templates[0].Name != null && clsShared.Device.Templates[0].Name != "") ? "T.1: '" + clsShared.Device.Templates[0].Name.Trim() + "'" : "Template 1";

                // A font of the same family and size as the list is built with the bold style on
                // each paint, and the text is centred in the header bounds.
                TextRenderer.DrawText(e.Graphics, colHeader, new System.Drawing.Font(lstDataTable.Font.FontFamily, lstDataTable.Font.Size, FontStyle.Bold), e.Bounds, e.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            else if (e.Header == this.colTemplate1 && clsShared.Device.Templates.Count > 0 && clsShared.Device.Templates[0].isDefined)
            {
                e.DrawBackground();

                colHeader = (clsShared.Device.Templates[0].Name != null && clsShared.Device.Templates[0].Name != "") ? "T.1: '" + clsShared.Device.Templates[0].Name.Trim() + "'" : "Template 1";

                TextRenderer.DrawText(e.Graphics, colHeader, new System.Drawing.Font(lstDataTable.Font.FontFamily, lstDataTable.Font.Size, FontStyle.Regular), e.Bounds, e.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }

            else if (clsShared.Device.CurrentTemplateId == 1 && e.Header == this.colTemplate2 && clsShared.Device.Templates.Count > 1 && clsShared.Device.Templates[1].isDefined)
            {
                e.DrawBackground();

                colHeader = (clsShared.Device.Templates[1].Name != null && clsShared.Device.Templates[1].Name != "") ? "T.2: '" + clsShared.Device.Templates[1].Name.Trim() + "'" : "Template 2";


                TextRenderer.DrawText(e.Graphics, colHeader, new System.Drawing.Font(lstDataTable.Font.FontFamily, lstDataTable.Font.Size, FontStyle.Bold), e.Bounds, e.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            else if (e.Header == this.colTemplate2 && clsShared.Device.Templates.Count > 1 && clsShared.Device.Templates[1].isDefined)
            {
                e.DrawBackground();

                colHeader = (clsShared.Device.Templates[1].Name != null && clsShared.Device.Templates[1].Name != "") ? "T.2: '" + clsShared.Device.Templates[1].Name.Trim() + "'" : "Template 2";


                TextRenderer.DrawText(e.Graphics, colHeader, new System.Drawing.Font(lstDataTable.Font.FontFamily, lstDataTable.Font.Size, FontStyle.Regular), e.Bounds, e.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }

            else if (clsShared.Device.CurrentTemplateId == 2 && e.Header == this.colTemplate3 && clsShared.Device.Templates.Count > 2 && clsShared.Device.Templates[2].isDefined)
            {
                e.DrawBackground();

                colHeader = (clsShared.Device.Templates[2].Name != null && clsShared.Device.Templates[2].Name != "") ? "T.3: '" + clsShared.Device.Templates[2].Name.Trim() + "'" : "Template 3";

                TextRenderer.DrawText(e.Graphics, colHeader, new System.Drawing.Font(lstDataTable.Font.FontFamily, lstDataTable.Font.Size, FontStyle.Bold), e.Bounds, e.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            else if (e.Header == this.colTemplate3 && clsShared.Device.Templates.Count > 2 && clsShared.Device.Templates[2].isDefined)
            {
                e.DrawBackground();

                colHeader = (clsShared.Device.Templates[2].Name != null && clsShared.Device.Templates[2].Name != "") ? "T.3: '" + clsShared.Device.Templates[2].Name.Trim() + "'" : "Template 3";

                TextRenderer.DrawText(e.Graphics, colHeader, new System.Drawing.Font(lstDataTable.Font.FontFamily, lstDataTable.Font.Size, FontStyle.Regular), e.Bounds, e.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }

            else if (clsShared.Device.CurrentTemplateId == 3 && e.Header == this.colTemplate4 && clsShared.Device.Templates.Count > 3 && clsShared.Device.Templates[3].isDefined)
            {
                e.DrawBackground();

                colHeader = (clsShared.Device.Templates[3].Name != null && clsShared.Device.Templates[3].Name != "") ? "T.4: '" + clsShared.Device.Templates[3].Name.Trim() + "'" : "Template 4";

                TextRenderer.DrawText(e.Graphics, colHeader, new System.Drawing.Font(lstDataTable.Font.FontFamily, lstDataTable.Font.Size, FontStyle.Bold), e.Bounds, e.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            else if (e.Header == this.colTemplate4 && clsShared.Device.Templates.Count > 3 && clsShared.Device.Templates[3].isDefined)
            {
                e.DrawBackground();

                colHeader = (clsShared.Device.Templates[3].Name != null && clsShared.Device.Templates[3].Name != "") ? "T.4: '" + clsShared.Device.Templates[3].Name.Trim() + "'" : "Template 4";

                TextRenderer.DrawText(e.Graphics, colHeader, new System.Drawing.Font(lstDataTable.Font.FontFamily, lstDataTable.Font.Size, FontStyle.Regular), e.Bounds, e.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }

            else
            {
                // The Voice and Value columns and undefined template columns show the plain header
                // text that Translate or the designer set.
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// Non-template cells use default drawing. A template cell paints its background and then
        /// shows a 16x16 check image when its text is non-empty; the "SI" text set by UpdateData is
        /// never drawn itself.
        /// </summary>
        private void lstDataTable_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            if (e.Header != this.colTemplate1 && e.Header != this.colTemplate2 && e.Header != this.colTemplate3 && e.Header != this.colTemplate4)
            {
                e.DrawDefault = true;
                return;
            }
            e.DrawBackground();

            System.Drawing.Rectangle srcImgRect = e.Bounds;
            // Centres a 16x16 square in the cell; for example, a cell at X=450 with width 130
            // gives an image X of 450 + (130-16)/2 = 507.
            System.Drawing.Rectangle destImgRect = new System.Drawing.Rectangle(srcImgRect.X + (e.Bounds.Width - 16) / 2, e.Bounds.Y + (e.Bounds.Height - 16) / 2, 16, 16);

            // Each test pairs a sub-item index (2 to 5) with its template column, and Images[0] is
            // the only image key set in the designer.
            if (e.Item.SubItems[2].Text != "" && e.Header == this.colTemplate1) e.Graphics.DrawImage(this.imlListView.Images[0], destImgRect);
            if (e.Item.SubItems[3].Text != "" && e.Header == this.colTemplate2) e.Graphics.DrawImage(this.imlListView.Images[0], destImgRect);
            if (e.Item.SubItems[4].Text != "" && e.Header == this.colTemplate3) e.Graphics.DrawImage(this.imlListView.Images[0], destImgRect);
            if (e.Item.SubItems[5].Text != "" && e.Header == this.colTemplate4) e.Graphics.DrawImage(this.imlListView.Images[0], destImgRect);
        }

        /// <summary>
        /// Cancelling the close and hiding the form keeps this instance and its list available to
        /// the calls that reopen it.
        /// </summary>
        private void frmAnalysis_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Does not reload the list itself; it only sets AnalysisRequest on the main form.
            clsShared.MainForm.AnalysisRequest = true;
        }

        private void btnExportToPDF_Click(object sender, EventArgs e)
        {
            // The dialog result is not read; FileName is cleared just before, so a cancelled
            // dialog leaves it empty and the check below catches it.
            this.sfdFileToSave.Title = clsShared.MainForm.trnStr_Export + " PDF";
            this.sfdFileToSave.Filter = "PDF files (*.pdf)|*.pdf";
            this.sfdFileToSave.FileName = string.Empty;
            this.sfdFileToSave.ShowDialog();
            var fileName = this.sfdFileToSave.FileName;
            if (fileName == string.Empty)
            {
                MessageBox.Show(clsShared.MainForm.trnStr_AlertNoFileSelected, clsShared.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // On success, the user is offered to open the file with its associated application,
            // provided the file exists.
            if (this.ExportToPdf(fileName, this.pgbProgress))
            {
                if (File.Exists(fileName))
                {
                    if (MessageBox.Show(clsShared.MainForm.tsnStr_QuestionOpenFile, clsShared.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) System.Diagnostics.Process.Start(fileName);
                }
            }
            else
            {
                MessageBox.Show(clsShared.MainForm.trnStr_AlertExportError, clsShared.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExportToXLS_Click(object sender, EventArgs e)
        {
            // The overwrite prompt is turned off only for this dialog and turned back on right
            // after it closes, so the PDF export still prompts before overwriting.
            this.sfdFileToSave.OverwritePrompt = false;
            this.sfdFileToSave.Title = clsShared.MainForm.trnStr_Export + " EXCEL";
            this.sfdFileToSave.Filter = "Excel files (*.xlsx)|*.xlsx|Excel Files (*.xls)|*.xls";
            this.sfdFileToSave.FileName = string.Empty;
            this.sfdFileToSave.ShowDialog();
            this.sfdFileToSave.OverwritePrompt = true;
            var fileName = this.sfdFileToSave.FileName;
            if (fileName == string.Empty)
            {
                MessageBox.Show(clsShared.MainForm.trnStr_AlertNoFileSelected, clsShared.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Same flow as the PDF export, using the Excel export.
            if (this.ExportToExcel(fileName, this.pgbProgress))
            {
                if (File.Exists(fileName))
                {
                    if (MessageBox.Show(clsShared.MainForm.tsnStr_QuestionOpenFile, clsShared.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) System.Diagnostics.Process.Start(fileName);
                }
            }
            else
            {
                MessageBox.Show(clsShared.MainForm.trnStr_AlertExportError, clsShared.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds every row from the device: the label comes from trnStr_AnalysisVoice[i], the
        /// value from the named parameter, and "SI" is put in each template column whose mask has
        /// that row's bit set. The label table and _ATL are read with the same index i as the
        /// parameter list, so all three must stay in the same order.
        /// </summary>
        public void UpdateData()
        {
            lstDataTable.Items.Clear();
            _AnalysisVoices.Clear();
            _AnalysisVoices = clsShared.Device.Parameters("Analysis");
            for (Int32 i = 0; i < _AnalysisVoices.Count; i++)
            {
                // Six cells to match the six columns, with the template cells starting empty.
                var rowData = new string[] { clsShared.MainForm.trnStr_AnalysisVoice[i], clsShared.Device.Parameter(_AnalysisVoices[i]).Value.ToString(), "", "", "", "" };

                for (int j = 0; j < clsShared.Device.Templates.Count(); j++)
                {
                    // isDefined is tested first, so the mask of an undefined template is never
                    // read. Template j goes into cell 2+j.
                    if (clsShared.Device.Templates[j].isDefined && (clsShared.Device.Templates[j].FieldsMask[clsShared.Device._ATL[i].TemplateMaskByteId] & clsShared.Device._ATL[i].TemplateMaskByteBit) != 0)
                        rowData[2 + j] = "SI";
                }

                var rowListViewItem = new ListViewItem(rowData.ToArray());
                lstDataTable.Items.Add(rowListViewItem);
            }
            // Forces a repaint so that the owner-drawn headers and check images reflect the new
            // data.
            lstDataTable.Invalidate(true);
        }

        /// <summary>
        /// Copies the button texts from the main form and sets the column headers by index from
        /// trnStr_AnalysisGridHeader. Headers of defined template columns are still replaced by
        /// DrawColumnHeader.
        /// </summary>
        public void Translate()
        {
            btnExportToPDF.Text = clsShared.MainForm.btnExportToPDF.Text;
            btnExportToXLS.Text = clsShared.MainForm.btnExportToXLS.Text;
            btnRefresh.Text = clsShared.MainForm.trnStr_Refresh;
            for (int i = 0; i < lstDataTable.Columns.Count; i++) lstDataTable.Columns[i].Text = clsShared.MainForm.trnStr_AnalysisGridHeader[i];
        }

        /// <summary>
        /// Writes a PDF with a device header block followed by the list as fixed-width Courier
        /// lines, with each visible column padded to its widest text plus 1 and enclosed in '|'.
        /// Returns false for an empty file name or any exception; the progress bar and cursor are
        /// reset in every case.
        /// </summary>
        private bool ExportToPdf(string fileName, ProgressBar progressBar)
        {
            var result = true;
            Document document = null;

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
                // The maximum is the row count, and progress is set once per row below.
                progressBar.Maximum = lstDataTable.Items.Count;
                List<Int32> columnWidths = new List<Int32>();

                // Both fonts are 9-point Courier so that padded columns line up; the first one is
                // underlined and is used for labels and the header row.
                iTextSharp.text.Font calibriFontBold = FontFactory.GetFont("Courier", 9, iTextSharp.text.Font.UNDERLINE, BaseColor.Black);
                iTextSharp.text.Font calibriFont = FontFactory.GetFont("Courier", 9, iTextSharp.text.Font.NORMAL, BaseColor.Black);

                document = new Document();

                // step 2 creating a writer that listens to the document
                PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(fileName, FileMode.Create));

                // step 3 we open the document
                document.Open();

                // step 4 adding a header text and cell phrase          
                Paragraph p1 = new Paragraph(" ", calibriFont);
                Paragraph p2 = new Paragraph();
                // Model and serial number are copied from the main form's labels.
                Chunk partialText = new Chunk(clsShared.MainForm.lblModelDescription.Text + ":", calibriFontBold);
                p2.Add(partialText);
                partialText = new Chunk(" " + clsShared.MainForm.lblModel.Text, calibriFont);
                p2.Add(partialText);
                document.Add(p2);
                p2 = new Paragraph();
                partialText = new Chunk(clsShared.MainForm.lblSerialNumberDescription.Text + ":", calibriFontBold);
                p2.Add(partialText);
                partialText = new Chunk(" " + clsShared.MainForm.lblSerialNumber.Text, calibriFont);
                p2.Add(partialText);
                document.Add(p2);
                // Company name and user id lines are written only when the parameter has a
                // non-empty value.
                if ((clsShared.Device.Parameter("Company_Name").Value != null) && (clsShared.Device.Parameter("Company_Name").Value.ToString() != string.Empty))
                {
                    p2 = new Paragraph();
                    partialText = new Chunk(clsShared.MainForm.trnStr_Company_Name + ":", calibriFontBold);
                    p2.Add(partialText);
                    partialText = new Chunk(" " + clsShared.Device.Parameter("Company_Name").Value.ToString().Trim(), calibriFont);
                    p2.Add(partialText);
                    document.Add(p2);
                }
                if ((clsShared.Device.Parameter("User_Id").Value != null) && (clsShared.Device.Parameter("User_Id").Value.ToString() != string.Empty))
                {
                    p2 = new Paragraph();
                    partialText = new Chunk(clsShared.MainForm.trnStr_User_Id + ":", calibriFontBold);
                    p2.Add(partialText);
                    partialText = new Chunk(" " + clsShared.Device.Parameter("User_Id").Value.ToString().Trim(), calibriFont);
                    p2.Add(partialText);
                    document.Add(p2);
                }
                // Two blank paragraphs separate the header block from the table.
                document.Add(p1); 
                document.Add(p1); 

                p2 = new Paragraph();
                for (int columnIndex = 0; columnIndex < lstDataTable.Columns.Count; columnIndex++)
                {
                    // The width starts at the header length plus 1, measured after replacing "Ω"
                    // with "ohm" so that the width matches the printed text.
                    columnWidths.Add((lstDataTable.Columns[columnIndex].Text).Replace("Ω", "ohm").Length + 1);
                    // Zero-width columns are left out of both the header and the rows.
                    if (lstDataTable.Columns[columnIndex].Width > 0)
                    {
                        for (int rowIndex = 0; rowIndex < lstDataTable.Items.Count; rowIndex++)
                        {
                            // Widens the column to the longest cleaned cell plus 1; for example,
                            // "Value" gives 6, and a cell "100 Ω" (cleaned to "100 ohm") raises it
                            // to 8.
                            if (columnWidths[columnIndex] < (lstDataTable.Items[rowIndex].SubItems[columnIndex].Text).Replace("Ω", "ohm").Replace("   ", " ").Replace("\n", "").Length + 1)
                                columnWidths[columnIndex] = (lstDataTable.Items[rowIndex].SubItems[columnIndex].Text).Replace("Ω", "ohm").Replace("   ", " ").Replace("\n", "").Length + 1;
                        }
                        // Right alignment pads on the left. For centring, the inner format
                        // right-aligns to (width+len)/2 and the outer one left-aligns to the full
                        // width; for example, "SI" in width 11 gives 6, so "    SI" is padded to "
                        // SI     ".
                        if (lstDataTable.Columns[columnIndex].TextAlign == HorizontalAlignment.Right)
                            partialText = new Chunk(string.Format("|{0," + columnWidths[columnIndex].ToString() + "}|", lstDataTable.Columns[columnIndex].Text.Replace("   ", " ").Replace("\n", "")), calibriFontBold);
                        else
                            if (lstDataTable.Columns[columnIndex].TextAlign == HorizontalAlignment.Center)
                                partialText = new Chunk(string.Format("|{0,-" + columnWidths[columnIndex].ToString() + "}|", string.Format("{0," + ((columnWidths[columnIndex] + lstDataTable.Columns[columnIndex].Text.Replace("   ", " ").Replace("\n", "").Length) / 2).ToString() + "}", lstDataTable.Columns[columnIndex].Text.Replace("   ", " ").Replace("\n", ""))), calibriFontBold);
                            else
                                partialText = new Chunk(string.Format("|{0,-" + columnWidths[columnIndex].ToString() + "}|", lstDataTable.Columns[columnIndex].Text.Replace("   ", " ").Replace("\n", "")), calibriFontBold);
                        p2.Add(partialText);
                    }
                }
                document.Add(p2);

                // One paragraph per list row, with the same column widths and alignments as the
                // header.
                for (int rowIndex = 0; rowIndex < lstDataTable.Items.Count; rowIndex++)
                {
                    progressBar.Value = rowIndex;
                    p2 = new Paragraph();
                    for (int columnIndex = 0; columnIndex < lstDataTable.Columns.Count; columnIndex++)
                    {
                        if (lstDataTable.Columns[columnIndex].Width > 0)
                        {
                            if (lstDataTable.Columns[columnIndex].TextAlign == HorizontalAlignment.Right)
                                partialText = new Chunk(string.Format("|{0," + columnWidths[columnIndex].ToString() + "}|", lstDataTable.Items[rowIndex].SubItems[columnIndex].Text.Replace("Ω", "ohm").Replace("   ", " ").Replace("\n", "")), calibriFont);
                            else
                                if (lstDataTable.Columns[columnIndex].TextAlign == HorizontalAlignment.Center)
                                    partialText = new Chunk(string.Format("|{0,-" + columnWidths[columnIndex].ToString() + "}|", string.Format("{0," + ((columnWidths[columnIndex] + lstDataTable.Items[rowIndex].SubItems[columnIndex].Text.Replace("Ω", "ohm").Replace("   ", " ").Replace("\n", "").Length) / 2).ToString() + "}", lstDataTable.Items[rowIndex].SubItems[columnIndex].Text.Replace("Ω", "ohm").Replace("   ", " ").Replace("\n", ""))), calibriFont);
                                else
                                    partialText = new Chunk(string.Format("|{0,-" + columnWidths[columnIndex].ToString() + "}|", lstDataTable.Items[rowIndex].SubItems[columnIndex].Text.Replace("Ω", "ohm").Replace("   ", " ").Replace("\n", "")), calibriFont);
                            p2.Add(partialText);
                        }
                    }
                    document.Add(p2);
                }                 // step 5: we close the document
                // Closing the document writes the finished PDF to the file.
                document.Close();
            }
            catch (Exception ex)
            {
                result = false;
            }
            finally
            {
                // After a failure, this closes a document that was already opened; any exception
                // from this close is discarded.
                if (document != null)
                    try
                    {
                        document.Close();
                    }
                    catch (Exception ex)
                    {
                    }
                // Runs on success and on failure, so the progress bar never stays visible.
                progressBar.Hide();
                this.Cursor = Cursors.Default;
            }

            return result;
        }

        /// <summary>
        /// Runs every 250 ms. A flag is cleared, and a refresh requested, only once its queue is
        /// empty, so the reload happens after the queued changes have been consumed. At most one
        /// flag is handled per tick, with 0x1 first.
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            if ((_RefreshRequest & 0x1) != 0 && clsShared.AnalysisChangeRequests.Count == 0)
            {
                _RefreshRequest &= ~(0x1);
                btnRefresh_Click(null, null);
            }
            else if ((_RefreshRequest & 0x2) != 0 && clsShared.TemplatesChanges.Count == 0)
            {
                _RefreshRequest &= ~(0x2);
                btnRefresh_Click(null, null);
            }
        }
    }
}

namespace DataLink
{
    public partial class frmAnalysis
    {
        /// <summary>
        /// Passes this form's list and its column count to the shared Excel export in frmDataLink,
        /// which returns its success result.
        /// </summary>
        private bool ExportToExcel(string fileName, System.Windows.Forms.ProgressBar progressBar)
        {
            return frmDataLink.ExportToExcel(lstDataTable, lstDataTable.Columns.Count, fileName, progressBar);
        }
    }
}
