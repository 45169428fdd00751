/*
 * Turns the rows of the lstDataTable list view into a chart and a PDF report. Chart_Build picks
 * matching rows, chooses the most frequent unit for values and for temperatures, and converts each
 * row into those units. It inserts the points in time order into both _ChartPoints and the
 * crtChart series, and a row is dropped when its value or temperature cannot be converted.
 * ExportToPdf writes device details, the calibration blocks whose labels are visible, and a
 * fixed-width text copy of the list view. It then adds one chart image per entry of _ChartSeries,
 * returning false on any exception after closing the document and restoring the UI.
 */
namespace DataLink
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using iTextSharp.text;

    /************************************************************************************/

    public partial class frmDataLink : Form
    {
        /// <summary>
        /// Plots one series from lstDataTable against time, adding a temperature series on the
        /// secondary axis when any matching row has a temperature. Rows match on series name
        /// (column 4), on being a double-measure record or not, and on the name of their filter
        /// (CurrentFilterName). Columns 2 and 3 give date and time, 5 and 6 value and unit, and 7
        /// and 8 temperature and unit.
        /// </summary>
        private void Chart_Build(int areaNumber, string seriesName, bool isDoubleReading, string filterName)
        {
            // Set by the presence scan below. It then decides whether the temperature series, the
            // secondary axis and temperature conversion are used at all.
            bool hasTemperature = false;
            // Derived from the value series name, so each value series gets its own temperature
            // series and its own list in _ChartPoints.
            string temperatureSeriesName = seriesName + " " + this.trnStr_Temperature;

            // chart setup.
            if ((areaNumber != 1) || !isDoubleReading)
                this.Chart_Clean();
            // Chart_Clean runs unless this call draws area 1 of a double reading. Drawing that
            // area keeps what is already on the chart, while any other call starts from a clean
            // chart. Area 1 is shown only for double readings.
            this.crtChart.ChartAreas[1].Visible = isDoubleReading;
            this.crtChart.Series.Add(seriesName);
            this.crtChart.Series[seriesName].ChartArea = this.crtChart.ChartAreas[areaNumber].Name;
            this.crtChart.Titles.Clear();
            this.crtChart.Titles.Add(this.Chart_BuildTitle());
            this.crtChart.Titles[0].Font = new System.Drawing.Font("Century Gothic", 16f, System.Drawing.FontStyle.Bold);

            // most frequent values measure unit.
            Dictionary<string, int> valuesUnitCount = new Dictionary<string, int>();
            // Counts how often each value unit occurs among matching rows. The same three-part row
            // filter appears in every loop of this method and must stay identical in all of them.
            for (int row = 0; row < this.lstDataTable.Items.Count; row++)
            {
                if ((this.lstDataTable.Items[row].SubItems[4].Text == seriesName) && (this.IsDoubleMeasureRecord(row) == isDoubleReading) && (this.CurrentFilterName(row) == filterName))
                {
                    string unit = this.lstDataTable.Items[row].SubItems[6].Text;
                    if (valuesUnitCount.ContainsKey(unit))
                        valuesUnitCount[unit]++;
                    else
                        valuesUnitCount.Add(unit, 1);
                }
            }
            // At least one row must match, or there is no first key to start from. Because the
            // test is >=, a tie goes to the unit enumerated later. For example, counts {mS/cm: 3,
            // µS/cm: 5} choose µS/cm. Rows in a different unit are dropped later, except ℃/℉
            // pairs, which are converted.
            List<string> valuesUnits = valuesUnitCount.Keys.ToList();
            this._ValuesMeasureUnit = valuesUnits[0];
            foreach (string unit in valuesUnits)
            {
                if (valuesUnitCount[unit] >= valuesUnitCount[this._ValuesMeasureUnit])
                    this._ValuesMeasureUnit = unit;
            }
            this.crtChart.ChartAreas[areaNumber].AxisX.Title = this.trnStr_DateTime;
            // The chosen unit appears on a second line of the Y axis title.
            this.crtChart.ChartAreas[areaNumber].AxisY.Title = this.trnStr_Values + "\n(" + this._ValuesMeasureUnit + ")";

            // temperature presence.
            for (int row = 0; row < this.lstDataTable.Items.Count; row++)
            {
                if ((this.lstDataTable.Items[row].SubItems[4].Text == seriesName) && (this.IsDoubleMeasureRecord(row) == isDoubleReading) && (this.CurrentFilterName(row) == filterName))
                {
                    // The first matching row with a non-empty temperature cell is enough; whether
                    // the cell is numeric is checked only when points are built.
                    if (this.lstDataTable.Items[row].SubItems[7].Text != string.Empty)
                    {
                        hasTemperature = true;
                        break;
                    }
                }
            }

            // temperature series.
            if (hasTemperature)
            {
                // Temperatures are plotted on the secondary Y axis of the same area, with their
                // own most frequent unit chosen the same way as for values.
                this.crtChart.ChartAreas[areaNumber].AxisY2.Enabled = AxisEnabled.True;
                this.crtChart.Series.Add(temperatureSeriesName);
                this.crtChart.Series[temperatureSeriesName].ChartArea = this.crtChart.ChartAreas[areaNumber].Name;
                this.crtChart.Series[temperatureSeriesName].YAxisType = AxisType.Secondary;

                // most frequent temperature measure unit.
                Dictionary<string, int> temperatureUnitCount = new Dictionary<string, int>();
                for (int row = 0; row < this.lstDataTable.Items.Count; row++)
                {
                    if ((this.lstDataTable.Items[row].SubItems[4].Text == seriesName) && (this.IsDoubleMeasureRecord(row) == isDoubleReading) && (this.CurrentFilterName(row) == filterName))
                    {
                        string unit = this.lstDataTable.Items[row].SubItems[8].Text;
                        if (temperatureUnitCount.ContainsKey(unit))
                            temperatureUnitCount[unit]++;
                        else
                            temperatureUnitCount.Add(unit, 1);
                    }
                }
                List<string> temperatureUnits = temperatureUnitCount.Keys.ToList();
                // The same tie rule applies: with {℃: 4, ℉: 4} the later key wins, and rows in the
                // other scale are converted into it.
                this._TemperatureMeasureUnit = temperatureUnits[0];
                foreach (string unit in temperatureUnits)
                {
                    if (temperatureUnitCount[unit] >= temperatureUnitCount[this._TemperatureMeasureUnit])
                        this._TemperatureMeasureUnit = unit;
                }
                this.crtChart.ChartAreas[areaNumber].AxisY2.Title = this.trnStr_Temperature + "\n(" + this._TemperatureMeasureUnit + ")";
            }

            // points.
            frmDataLink.t_ChartPoint point = default(frmDataLink.t_ChartPoint);
            // One point variable serves every row: its Y is reset per row, filled with the
            // converted value, and then overwritten with the temperature before the temperature
            // insert.
            for (int row = 0; row < this.lstDataTable.Items.Count; row++)
            {
                if ((this.lstDataTable.Items[row].SubItems[4].Text != seriesName) || (this.IsDoubleMeasureRecord(row) != isDoubleReading) || (this.CurrentFilterName(row) != filterName))
                    continue;

                bool valueConverted = false;
                bool temperatureConverted;
                double temperature = 0d;
                double value = 0d;

                // Once a temperature series exists, a matching row whose temperature cell is empty
                // or non-numeric leaves temperatureConverted false and is skipped. Cells are read
                // as the meter writes them (a dot for decimals).
                if (hasTemperature)
                    temperatureConverted = double.TryParse(this.lstDataTable.Items[row].SubItems[7].Text, NumberStyles.Float, CultureInfo.InvariantCulture, out temperature) && clsDevice.ConvertToMeasureUnit(temperature, this.lstDataTable.Items[row].SubItems[8].Text, this._TemperatureMeasureUnit, out temperature);
                else
                    temperatureConverted = true;

                // ConvertToMeasureUnit writes the converted value straight into point.Y. For
                // example, a value of 77 in ℉ when ℃ was chosen gives Y = 25.
                point.Y = 0d;
                if (double.TryParse(this.lstDataTable.Items[row].SubItems[5].Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    valueConverted = clsDevice.ConvertToMeasureUnit(value, this.lstDataTable.Items[row].SubItems[6].Text, this._ValuesMeasureUnit, out point.Y);

                // A row is plotted only when its value converted and, if a temperature series
                // exists, its temperature did too. Otherwise neither point is added, so both
                // series keep the same rows.
                if (!valueConverted || !temperatureConverted)
                    continue;

                // DateTime.Parse reads the date and time cells joined by a space using the current
                // culture, and throws if they do not form a date.
                point.X = DateTime.Parse(this.lstDataTable.Items[row].SubItems[2].Text + " " + this.lstDataTable.Items[row].SubItems[3].Text);

                // value point.
                if (!this._ChartPoints.ContainsKey(seriesName))
                {
                    // _ChartPoints mirrors each chart series point for point, so an index found in
                    // the list is also the chart insertion index. Chart X values are formatted
                    // time labels, not DateTime values.
                    this._ChartPoints.Add(seriesName, new List<frmDataLink.t_ChartPoint>());
                    this._ChartPoints[seriesName].Add(point);
                    this.crtChart.Series[seriesName].Points.AddXY(point.X.ToString(clsShared.DateShortFormat + " - HH:mm:ss"), point.Y);
                }
                else
                {
                    int index = 0;
                    // Skips only the points strictly earlier than the new one, so a new point goes
                    // before existing points with the same time. For example, existing 10:00,
                    // 10:05, 10:05 and a new 10:05 give index 1.
                    while ((index < this._ChartPoints[seriesName].Count) && (this._ChartPoints[seriesName][index].X < point.X))
                        index++;
                    this._ChartPoints[seriesName].Insert(index, point);
                    this.crtChart.Series[seriesName].Points.InsertXY(index, point.X.ToString(clsShared.DateShortFormat + " - HH:mm:ss"), point.Y);
                }

                // temperature point.
                if (hasTemperature)
                {
                    // The temperature point shares the row's X and is inserted into its own list
                    // by the same time rule.
                    point.Y = temperature;
                    if (!this._ChartPoints.ContainsKey(temperatureSeriesName))
                    {
                        this._ChartPoints.Add(temperatureSeriesName, new List<frmDataLink.t_ChartPoint>());
                        this._ChartPoints[temperatureSeriesName].Add(point);
                        this.crtChart.Series[temperatureSeriesName].Points.AddXY(point.X.ToString(clsShared.DateShortFormat + " - HH:mm:ss"), point.Y);
                    }
                    else
                    {
                        int index = 0;
                        while ((index < this._ChartPoints[temperatureSeriesName].Count) && (this._ChartPoints[temperatureSeriesName][index].X < point.X))
                            index++;
                        this._ChartPoints[temperatureSeriesName].Insert(index, point);
                        this.crtChart.Series[temperatureSeriesName].Points.InsertXY(index, point.X.ToString(clsShared.DateShortFormat + " - HH:mm:ss"), point.Y);
                    }
                }
            }
        }
        /********************************************/
        private bool ExportToPdf(string fileName, ProgressBar progressBar)
        {
            // An empty file name returns false before the cursor or progress bar are touched; any
            // exception inside the try also makes the result false.
            bool result = true;
            Document document = null;

            if (fileName == string.Empty)
                return false;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The progress bar shown here is hidden again in finally on every path past the
                // file-name check.
                progressBar.Show();
                progressBar.Value = 0;
                // Maximum is the row count while rows set Value to their index, so the bar reaches
                // count - 1 at the last row.
                progressBar.Maximum = this.lstDataTable.Items.Count;

                List<int> columnWidths = new List<int>();
                // "boldFont" is Courier with the UNDERLINE style, so headings are underlined
                // rather than bold. Courier's fixed width is what makes the padded table columns
                // line up.
                Font boldFont = FontFactory.GetFont("Courier", 9f, iTextSharp.text.Font.UNDERLINE, BaseColor.Black);
                Font normalFont = FontFactory.GetFont("Courier", 9f, iTextSharp.text.Font.NORMAL, BaseColor.Black);

                document = new Document();
                // FileMode.Create replaces any existing file at fileName.
                iTextSharp.text.pdf.PdfWriter.GetInstance(document, new FileStream(fileName, FileMode.Create));
                document.Open();

                Paragraph emptyLine = new Paragraph(" ", normalFont);
                Paragraph paragraph;

                // device info.
                paragraph = new Paragraph();
                paragraph.Add(new Chunk(this.lblModelDescription.Text + ":", boldFont));
                paragraph.Add(new Chunk(" " + this.lblModel.Text, normalFont));
                document.Add(paragraph);

                paragraph = new Paragraph();
                paragraph.Add(new Chunk(this.lblSerialNumberDescription.Text + ":", boldFont));
                paragraph.Add(new Chunk(" " + this.lblSerialNumber.Text, normalFont));
                document.Add(paragraph);

                // Company and user lines appear only when the parameter is non-null and non-empty;
                // their values are trimmed.
                if ((clsShared.Device.Parameter("Company_Name").Value != null) && (clsShared.Device.Parameter("Company_Name").Value.ToString() != string.Empty))
                {
                    paragraph = new Paragraph();
                    paragraph.Add(new Chunk(this.trnStr_Company_Name + ":", boldFont));
                    paragraph.Add(new Chunk(" " + clsShared.Device.Parameter("Company_Name").Value.ToString().Trim(), normalFont));
                    document.Add(paragraph);
                }
                if ((clsShared.Device.Parameter("User_Id").Value != null) && (clsShared.Device.Parameter("User_Id").Value.ToString() != string.Empty))
                {
                    paragraph = new Paragraph();
                    paragraph.Add(new Chunk(this.trnStr_User_Id + ":", boldFont));
                    paragraph.Add(new Chunk(" " + clsShared.Device.Parameter("User_Id").Value.ToString().Trim(), normalFont));
                    document.Add(paragraph);
                }

                // pH calibration.
                if (this.lblInfoCalpH.Visible)
                {
                    // Each calibration block is printed only while its info label is visible on
                    // the form, so the report follows what the form currently shows. A sensor id
                    // line is added where that parameter has a value.
                    document.Add(emptyLine);
                    if ((clsShared.Device.Parameter("pH_Sensor_Id").Value != null) && (clsShared.Device.Parameter("pH_Sensor_Id").Value.ToString() != string.Empty))
                    {
                        paragraph = new Paragraph();
                        paragraph.Add(new Chunk(this.trnStr_Sensor_Id + " (pH):", boldFont));
                        paragraph.Add(new Chunk(" " + clsShared.Device.Parameter("pH_Sensor_Id").Value.ToString().Trim(), normalFont));
                        document.Add(paragraph);
                    }
                    paragraph = new Paragraph();
                    paragraph.Add(new Chunk(this.lblInfoCalpH.Text + ":", boldFont));
                    document.Add(paragraph);
                    paragraph = new Paragraph();
                    paragraph.Add(new Chunk(this.lblCalData_pH.Text, normalFont));
                    document.Add(paragraph);
                }

                // temperature calibration.
                if (this.lblInfoCalTEMP.Visible)
                {
                    document.Add(emptyLine);
                    paragraph = new Paragraph();
                    paragraph.Add(new Chunk(this.lblInfoCalTEMP.Text + ":", boldFont));
                    document.Add(paragraph);
                    paragraph = new Paragraph();
                    paragraph.Add(new Chunk(this.lblCalData_TEMP.Text, normalFont));
                    document.Add(paragraph);
                }

                // ORP calibration.
                if (this.lblInfoCalORP.Visible)
                {
                    document.Add(emptyLine);
                    paragraph = new Paragraph();
                    paragraph.Add(new Chunk(this.lblInfoCalORP.Text + ":", boldFont));
                    document.Add(paragraph);
                    paragraph = new Paragraph();
                    paragraph.Add(new Chunk(this.lblCalData_ORP.Text, normalFont));
                    document.Add(paragraph);
                }

                // cond. calibration.
                if (this.lblInfoCalCOND.Visible)
                {
                    document.Add(emptyLine);
                    if ((clsShared.Device.Parameter("Cond_Sensor_Id").Value != null) && (clsShared.Device.Parameter("Cond_Sensor_Id").Value.ToString() != string.Empty))
                    {
                        paragraph = new Paragraph();
                        paragraph.Add(new Chunk(this.trnStr_Sensor_Id + " (COND):", boldFont));
                        paragraph.Add(new Chunk(" " + clsShared.Device.Parameter("Cond_Sensor_Id").Value.ToString().Trim(), normalFont));
                        document.Add(paragraph);
                    }
                    paragraph = new Paragraph();
                    paragraph.Add(new Chunk(this.lblInfoCalCOND.Text + ":", boldFont));
                    document.Add(paragraph);
                    paragraph = new Paragraph();
                    paragraph.Add(new Chunk(this.lblCalData_COND.Text, normalFont));
                    document.Add(paragraph);
                }

                // DO calibration.
                if (this.lblInfoCalDO.Visible)
                {
                    document.Add(emptyLine);
                    paragraph = new Paragraph();
                    paragraph.Add(new Chunk(this.lblInfoCalDO.Text + ":", boldFont));
                    document.Add(paragraph);
                    paragraph = new Paragraph();
                    paragraph.Add(new Chunk(this.lblCalData_DO.Text, normalFont));
                    document.Add(paragraph);
                }

                // ion calibration.
                if (this.lblInfoCalION.Visible)
                {
                    document.Add(emptyLine);
                    if ((clsShared.Device.Parameter("Ion_Sensor_Id").Value != null) && (clsShared.Device.Parameter("Ion_Sensor_Id").Value.ToString() != string.Empty))
                    {
                        paragraph = new Paragraph();
                        paragraph.Add(new Chunk(this.trnStr_Sensor_Id + " (ION):", boldFont));
                        paragraph.Add(new Chunk(" " + clsShared.Device.Parameter("Ion_Sensor_Id").Value.ToString().Trim(), normalFont));
                        document.Add(paragraph);
                    }
                    paragraph = new Paragraph();
                    paragraph.Add(new Chunk(this.lblInfoCalION.Text + ":", boldFont));
                    document.Add(paragraph);
                    paragraph = new Paragraph();
                    paragraph.Add(new Chunk(this.lblCalData_ION.Text, normalFont));
                    document.Add(paragraph);
                }

                document.Add(emptyLine);
                document.Add(emptyLine);

                // table header.
                paragraph = new Paragraph();
                // Widths are counted in characters, not points, and rely on the monospaced font.
                for (int column = 0; column < this.lstDataTable.Columns.Count; column++)
                {
                    // The width is added before the hidden-column check, so columnWidths keeps one
                    // entry per column and columnWidths[column] stays aligned with the column
                    // index in the row loop. The width is the longer of the header and every cell
                    // plus one, measured after Ω becomes "ohm".
                    columnWidths.Add(this.lstDataTable.Columns[column].Text.Replace("Ω", "ohm").Length + 1);
                    // Columns of zero or negative width are hidden in the list view and are left
                    // out of the PDF.
                    if (this.lstDataTable.Columns[column].Width <= 0)
                        continue;

                    for (int row = 0; row < this.lstDataTable.Items.Count; row++)
                    {
                        int cellWidth = this.lstDataTable.Items[row].SubItems[column].Text.Replace("Ω", "ohm").Length + 1;
                        if (columnWidths[column] < cellWidth)
                            columnWidths[column] = cellWidth;
                    }

                    string header = this.lstDataTable.Columns[column].Text;
                    string width = columnWidths[column].ToString();
                    string text;
                    // Alignment follows the list view column: {0,n} pads on the left, {0,-n} on
                    // the right, and each cell sits between '|' marks.
                    if (this.lstDataTable.Columns[column].TextAlign == HorizontalAlignment.Right)
                        text = string.Format("|{0," + width + "}|", header);
                    else if (this.lstDataTable.Columns[column].TextAlign == HorizontalAlignment.Center)
                        text = string.Format("|{0,-" + width + "}|", string.Format("{0," + ((columnWidths[column] + header.Length) / 2).ToString() + "}", header));
                    else
                        text = string.Format("|{0,-" + width + "}|", header);
                    paragraph.Add(new Chunk(text, boldFont));
                }
                // The whole header is one paragraph, so a header line wider than the page wraps
                // onto further lines.
                document.Add(paragraph);

                // table rows.
                for (int row = 0; row < this.lstDataTable.Items.Count; row++)
                {
                    progressBar.Value = row;
                    paragraph = new Paragraph();
                    for (int column = 0; column < this.lstDataTable.Columns.Count; column++)
                    {
                        if (this.lstDataTable.Columns[column].Width <= 0)
                            continue;

                        // The same Ω replacement used when measuring is applied to the printed
                        // cell, so the cell fits its computed width.
                        string cell = this.lstDataTable.Items[row].SubItems[column].Text.Replace("Ω", "ohm");
                        string width = columnWidths[column].ToString();
                        string text;
                        // Centering right-aligns the text in (width + length) / 2 and then
                        // left-aligns that in width. For example, width 10 and "pH" give "    pH"
                        // padded to "    pH    ".
                        if (this.lstDataTable.Columns[column].TextAlign == HorizontalAlignment.Right)
                            text = string.Format("|{0," + width + "}|", cell);
                        else if (this.lstDataTable.Columns[column].TextAlign == HorizontalAlignment.Center)
                            text = string.Format("|{0,-" + width + "}|", string.Format("{0," + ((columnWidths[column] + cell.Length) / 2).ToString() + "}", cell));
                        else
                            text = string.Format("|{0,-" + width + "}|", cell);
                        paragraph.Add(new Chunk(text, normalFont));
                    }
                    document.Add(paragraph);
                }

                // charts.
                document.NewPage();
                List<string> seriesNames = this._ChartSeries.Keys.ToList();
                foreach (string seriesName in seriesNames)
                {
                    // Checking the series entry and then running Application.DoEvents lets pending
                    // UI messages run before crtChart is saved.
                    this._ChartSeries[seriesName].Checked = true;
                    Application.DoEvents();

                    // The temporary PNG sits beside the PDF with the same base name. It is
                    // rewritten and deleted for each series, so any file already there under that
                    // name is replaced.
                    string imageFileName = Path.GetDirectoryName(fileName) + "\\" + Path.GetFileNameWithoutExtension(fileName) + ".png";
                    this.crtChart.SaveImage(imageFileName, ChartImageFormat.Png);

                    Image image = Image.GetInstance(imageFileName);
                    image.ScalePercent(75f);
                    // ScaleToFit after ScalePercent sets the final size, keeping the aspect ratio
                    // within 450 by 450 points.
                    image.ScaleToFit(450f, 450f);
                    image.Border = Rectangle.BOX;
                    image.BorderWidth = 2f;
                    image.BorderColor = BaseColor.Black;
                    image.Alignment = Image.ALIGN_CENTER;
                    document.Add(image);

                    File.Delete(imageFileName);
                }
                // On success the document is closed here; finally calls Close again.
                document.Close();
            }
            catch (Exception)
            {
                result = false;
            }
            finally
            {
                // On the error path the document may still be open, so it is closed here. Any
                // exception from this Close is ignored, so the progress bar and cursor are still
                // restored.
                if (document != null)
                {
                    try
                    {
                        document.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
                progressBar.Hide();
                this.Cursor = Cursors.Default;
            }
            return result;
        }
    }
}
