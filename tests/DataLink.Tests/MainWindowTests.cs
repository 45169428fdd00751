/*
 * Drives the DataLink main window from end to end. Each test builds the window with App.Start,
 * which stops the device timer, then runs device ticks by hand with Tick while a Meter object
 * serves one model's data file on the serial port. Private fields and methods of the window are
 * reached by name through Get and Call, so renaming one breaks these tests only when they run. The
 * clsShared device and Settings.Default outlive each window, and parallel runs are off for the
 * assembly, so a test can see values left by an earlier one. Every test that starts a window
 * closes it at its end.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DataLink;
using Xunit;
using static DataLink.Tests.App;

namespace DataLink.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void Start_ShowsEnglishTextsAndNoDevice()
        {
            frmDataLink form = Start();
            Assert.Equal("No device connected", form.lblConnection.Text);
            Assert.Equal(11, form.lstDataTable.Columns.Count);
            Assert.Equal("Sample ID", form.lstDataTable.Columns[0].Text);
            Assert.Equal("Download", form.btnDownload.Text);
            form.Close();
        }

        [Fact]
        public void SelectLanguage_TranslatesEveryWindow()
        {
            frmDataLink form = Start();
            DataLink.Properties.Settings.Default.Language = "1";
            Call(form, "Translate");
            Assert.Equal("Svuota", form.btnEmpty.Text);
            Assert.Equal("Data", form.lstDataTable.Columns[2].Text);
            // The analysis and audit trail windows are reached through the private fields
            // _frmAnalysis and _frmAuditTrail, which checks that Translate changes texts beyond
            // the main window, including the chart's axis title.
            Assert.Equal("Aggiorna", Get<Button>(Get<frmAnalysis>(form, "_frmAnalysis"), "btnRefresh").Text);
            Assert.Equal("Utente", Get<ListView>(Get<frmAuditTrail>(form, "_frmAuditTrail"), "lstDataTable").Columns[2].Text);
            Assert.Equal("Data - Ora", form.crtChart.ChartAreas[0].AxisX.Title);
            // Language lives in the shared Settings.Default, so it is set back to English for the
            // tests that follow.
            DataLink.Properties.Settings.Default.Language = "0";
            form.Close();
        }

        [Fact]
        public void Settings_FirstSaveKeepsTheDefaults()
        {
            DataLink.Properties.Settings settings = DataLink.Properties.Settings.Default;
            // Reading a setting makes Mono's settings provider work out the folder of its
            // user.config, which it keeps to itself.
            string language = settings.Language;
            // Where CustomizableFileSettingsProvider exists, its static userLocalPath gives the
            // folder; elsewhere the ?. chain yields null and the path comes from
            // ConfigurationManager's per-user local file instead.
            string monoFolder = (string)typeof(SettingsBase).Assembly.GetType("System.Configuration.CustomizableFileSettingsProvider")?.GetField("userLocalPath", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            // Deleting user.config makes the save below the first one, the case this test is
            // about.
            File.Delete(monoFolder != null ? Path.Combine(monoFolder, "user.config") : ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath);
            // Reload drops the values cached before the delete, so the settings fall back to their
            // defaults.
            settings.Reload();
            settings.Language = "4";
            settings.Save();
            // Reloading after the save reads back what was written, so the asserts check the
            // stored file rather than values held in memory.
            settings.Reload();
            Assert.Equal("4", settings.Language);
            // LogLimit and RememberCredentials were never set, so their values show that the first
            // save kept the defaults alongside the changed language.
            Assert.Equal("100", settings.LogLimit);
            Assert.Equal("0", settings.RememberCredentials);
            // Restores English and saves it, because the stored language is shared with later
            // runs.
            settings.Language = "0";
            settings.Save();
        }

        [Fact]
        public void Connect_ShowsTheMeterAndNoticesItGone()
        {
            frmDataLink form = Start();
            // Copies model 76's data file for the meter to answer from; one tick is enough for the
            // window to connect and fill every device label.
            using (new Meter("76"))
            {
                Tick(form);
                Assert.Equal("Connection established", form.lblConnection.Text);
                Assert.Equal("/dev/ttyUSB0", form.lblPort.Text);
                Assert.Equal("SG98x", form.lblModel.Text);
                Assert.Equal("SN-000012345", form.lblSerialNumber.Text);
                Assert.Equal("1.20", form.lblFirmwareVersion.Text);
                Assert.Equal("76", clsShared.Device.ModelID);
                Assert.Equal("ACME Laboratories", clsShared.Device.Parameter("Company_Name").Value);
            }
            // Dispose has emptied the data file, so the meter stops answering and the next tick
            // reports no device.
            Tick(form);
            Assert.Equal("No device connected", form.lblConnection.Text);
            form.Close();
        }

        [Fact]
        public void LastCalibration_ShowsThePanelsOfTheModel()
        {
            frmDataLink form = Start();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The culture is Italian only while the tick runs, so values formatted during it use a
            // comma, as firmware 1.20 shown as 1,20 proves; it is restored before the asserts.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
            using (Meter meter = new Meter("76"))
            {
                // Adds ORP thresholds -200, 0 and 200 and slopes 97.6 and 98.4 to the calibration
                // record; the ORP label then shows the range (-200 | 0) and, 19 spaces on, 98%,
                // the value both slopes round to.
                File.WriteAllText(meter.DataFile, File.ReadAllText(meter.DataFile).Replace("Offset=2.1 mV", "Offset=2.1 mV|Threshold=-200,0,200|Slope_perc=97.6,98.4"));
                Tick(form);
                Thread.CurrentThread.CurrentCulture = culture;
                Assert.Equal("1,20", form.lblFirmwareVersion.Text);
                Assert.Contains("(-200 | 0)" + new string(' ', 19) + "98%", form.lblCalData_ORP.Text);
                // For model 76 the pH, ORP, conductivity and ion panels are shown, and the
                // dissolved oxygen and temperature panels are hidden.
                Assert.True(form.lblCalData_pH.Visible && form.lblCalData_ORP.Visible && form.lblCalData_COND.Visible && form.lblCalData_ION.Visible);
                Assert.False(form.lblCalData_DO.Visible || form.lblCalData_TEMP.Visible);
                Assert.Contains("2026-12-01 - 09:30:00 - 25.0 °C", form.lblCalData_pH.Text);
                Assert.Contains("(7 | 14)", form.lblCalData_pH.Text);
                Assert.Contains("DHS Sensor: DHS pH 201", form.lblCalData_pH.Text);
                Assert.Contains("(0 | 2000)", form.lblCalData_COND.Text);
                Assert.Contains("Range (mg/l)", form.lblCalData_ION.Text);
            }
            using (Meter meter = new Meter("76"))
            {
                // The answer to RMD 102 changes from 76 to 73, and the conductivity panel still
                // shows with its (0 | 2000) range.
                File.WriteAllText(meter.DataFile, File.ReadAllText(meter.DataFile).Replace("RMD 102=76", "RMD 102=73"));
                Tick(form);
                Assert.True(form.lblCalData_COND.Visible);
                Assert.Contains("(0 | 2000)", form.lblCalData_COND.Text);
            }
            using (new Meter("10"))
            {
                Tick(form);
                Tick(form);
                Assert.True(form.lblCalData_TEMP.Visible);
                Assert.Contains("ID:PT A 0001", form.lblCalData_TEMP.Text);
                // The temperature panel holds one block per channel, headed CHn: with lines split
                // by \n; channel 4 lists probe ID PT D 0004 as Not Calibrated.
                Assert.Contains("CH3:\n2026-10-02", form.lblCalData_TEMP.Text);
                Assert.Contains("CH4:\nID:PT D 0004\nNot Calibrated", form.lblCalData_TEMP.Text);
            }
            form.Close();
        }

        [Fact]
        public void CalibrationRules_NotCalibratedAcidBasicAndDhs()
        {
            frmDataLink form = Start();
            clsDevice.clsCalibrationData pH = clsShared.Device.CalibrationData_pH;
            // After Clear there is no calibration, so with only a probe lot set the pH label reads
            // Not Calibrated followed by a Batch line.
            pH.Clear();
            pH.DHS_ProbeLot = "L1";
            Call(form, "Update_CalData_pH");
            Assert.Equal("Not Calibrated\nBatch: L1", form.lblCalData_pH.Text);
            // Load takes a |-separated key=value record; slopes -59 and -58 mV paired with
            // isBasicSlope 0 and 1 become the Acid and Basic lines, and buffer H is listed in
            // parentheses.
            pH.Load("Date=d|Time=t|H=1|Slope=-59 mV,-58 mV|isBasicSlope=0,1");
            pH.DHS_ProbeLot = "";
            // With the lot emptied and DHS_Found set, the label gains a (DHS) line and no Batch
            // line.
            clsShared.Device.DHS_Found = true;
            Call(form, "Update_CalData_pH");
            Assert.Equal("d - t\n(DHS)\nAcid -59 mV\nBasic -58 mV\n\nBuffers:\n(H)", form.lblCalData_pH.Text);
            clsShared.Device.CalibrationData_Oxy.Clear();
            // An oxygen record that holds only Efficiency, with no date, still reads Not
            // Calibrated.
            clsShared.Device.CalibrationData_Oxy.Load("Efficiency=98");
            Call(form, "Update_CalData_OXY");
            Assert.Equal("Not Calibrated", form.lblCalData_DO.Text);
            form.Close();
        }

        [Fact]
        public void RealTime_ShowsTheReadingAndMultiviewRows()
        {
            frmDataLink form = Start();
            using (Meter meter = new Meter("76"))
            {
                Tick(form);
                Assert.Contains("pH:  7.01 pH", form.lblRealTime.Text);
                // Rewriting the pH reading in the data file changes the meter's answer, so the
                // next tick shows 6.50.
                File.WriteAllText(meter.DataFile, File.ReadAllText(meter.DataFile).Replace("pH=7.01/S", "pH=6.50/S"));
                Tick(form);
                Assert.Contains("pH:  6.50 pH", form.lblRealTime.Text);
            }
            using (new Meter("10"))
            {
                Tick(form);
                Tick(form);
                List<ctlTemp74MultiviewItem> rows = form.pnlRealTime.Controls.OfType<ctlTemp74MultiviewItem>().ToList();
                // Model 10 fills pnlRealTime with one multiview row per channel, CH1 to CH4, in
                // that order.
                Assert.Equal(new[] { "CH1", "CH2", "CH3", "CH4" }, rows.Select(r => r.Channel));
                Assert.True(rows[0].IsReference);
                // Only the last row is flagged as last on screen, CH1 is the reference, and CH2
                // shows its difference as +0.60 with an explicit plus sign.
                Assert.Equal(new[] { false, false, false, true }, rows.Select(r => r.IsLastOnScreen));
                Assert.Equal("+0.60", rows[1].TemperatureDifference);
                Assert.Equal(System.Drawing.Color.Red, rows[2].MeasureColor);
                Assert.Equal(System.Drawing.Color.Blue, rows[3].MeasureColor);
                clsShared.Device.Parameter("DarkTheme").Value = "1";
                // The list rows still holds the controls found before this redraw with DarkTheme
                // on, and the first of them must stay flagged as the reference.
                Call(form, "ShowRealTime", clsShared.Device.Measures);
                Assert.True(rows[0].IsReference);
            }
            form.Close();
        }

        [Fact]
        public void MemoryAndLogger_AddTheOnScreenReading()
        {
            frmDataLink form = Start();
            using (new Meter("76"))
            {
                Tick(form);
                // Memory adds the reading on screen to the table, one row per measure: pH with its
                // temperature first, then COND, giving 2 rows.
                Call(form, "btnMemory_Click", null, EventArgs.Empty);
                Assert.Equal(2, form.lstDataTable.Items.Count);
                // Columns are sample ID (empty), index 1, date, time, parameter, value, unit,
                // temperature, temperature unit, ATC and a final empty cell.
                Assert.Equal(new[] { "", "1", "2026-12-13", "10:00:00", "pH", "7.01", "pH", "25.0", "°C", "ATC", "" }, form.lstDataTable.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text));
                Assert.Equal("COND", form.lstDataTable.Items[1].SubItems[4].Text);

                form.chkLogger.Checked = true;
                // With the logger checked, a logger tick adds the on-screen reading again: 2 more
                // rows, 4 in all.
                Call(form, "tmrLogger_Tick", null, EventArgs.Empty);
                Assert.Equal(4, form.lstDataTable.Items.Count);
                clsShared.Device.Measures.RemoveAt(2);
                Call(form, "ShowRealTime", clsShared.Device.Measures);
                // After a measure is removed and the reading redrawn, the next logger tick
                // unchecks the logger and adds nothing, so the table stays at 4 rows.
                Call(form, "tmrLogger_Tick", null, EventArgs.Empty);
                Assert.False(form.chkLogger.Checked);
                Assert.Equal(4, form.lstDataTable.Items.Count);
            }
            form.Close();
        }

        [Fact]
        public void CheckLogViewChanged_ComparesMembershipOnly()
        {
            frmDataLink form = Start();
            List<string> current = Get<List<string>>(form, "_CurrentShownMeasuresList"), starting = Get<List<string>>(form, "_StartingLogMeasuresList");
            current.AddRange(new[] { "a", "a", "b" });
            starting.AddRange(new[] { "b", "a", "b" });
            // a, a, b and b, a, b differ in order and counts but have the same length and members,
            // so the view counts as unchanged.
            Assert.False((bool)Call(form, "CheckLogViewChanged"));
            // Starting now holds c, a member that the current list lacks.
            starting[0] = "c";
            Assert.True((bool)Call(form, "CheckLogViewChanged"));
            starting.RemoveAt(0);
            // Starting becomes a, b: the same members as a, a, b but one item fewer, and the test
            // expects that to count as a change, so length matters as well as membership.
            Assert.True((bool)Call(form, "CheckLogViewChanged"));
            form.Close();
        }

        [Fact]
        public void AddTableDataRecord_FixedMvTemperatureAndChannels()
        {
            frmDataLink form = Start();
            // The device is cleared first, so each row depends only on the measures parsed from
            // its record.
            clsShared.Device.Clear();
            // An mV reading with no temperature gets 25.0 °C and MTC in columns 7 to 9.
            Call(form, "AddTableDataRecord", clsDevice.ParseMeasures("Date=d;Time=t;mV=12/M"), false);
            Assert.Equal(new[] { "25.0", "°C", "MTC" }, new[] { 7, 8, 9 }.Select(i => form.lstDataTable.Items[0].SubItems[i].Text));
            // A temperature in the record replaces that fixed value and is shown as parsed: 20,
            // not 20.0.
            Call(form, "AddTableDataRecord", clsDevice.ParseMeasures("Date=d;Time=t;mV=12/M;Temperature_C=20/M"), false);
            Assert.Equal("20", form.lstDataTable.Items[1].SubItems[7].Text);
            Call(form, "AddTableDataRecord", clsDevice.ParseMeasures("Date=d;Time=t;pH=7.00/M;mV=-3/M;Temperature_C=25/M;Temperature_C=24/M"), false);
            // Each temperature goes with the reading before it: pH takes 25 and mV takes 24, in
            // rows 2 and 3.
            Assert.Equal(new[] { "pH 25", "mV 24" }, new[] { 2, 3 }.Select(i => form.lstDataTable.Items[i].SubItems[4].Text + " " + form.lstDataTable.Items[i].SubItems[7].Text));
            form.Close();
        }

        [Fact]
        public void Download_FillsTableFiltersAndChart()
        {
            frmDataLink form = Start();
            using (new Meter("76"))
            {
                Tick(form);
                Call(form, "btnDownload_Click", null, EventArgs.Empty);
                // Model 76's download gives 10 rows, one filter box per parameter plus one for pH
                // | mV, and only COND starts checked.
                Assert.Equal(10, form.lstDataTable.Items.Count);
                Dictionary<string, CheckBox> filters = Get<Dictionary<string, CheckBox>>(form, "_ChartSeries");
                Assert.Equal(new[] { "pH", "mV", "pH | mV", "COND" }, filters.Keys);
                Assert.Equal(new[] { "COND" }, filters.Where(f => f.Value.Checked).Select(f => f.Key));

                Call(form, "chkChart_Click", null, EventArgs.Empty);
                // The chart click swaps the table for the chart panel.
                Assert.True(form.pnlChart.Visible && !form.lstDataTable.Visible);
                filters["pH"].Checked = true;
                // Checking pH leaves it as the only checked filter, so the filters act as one
                // choice at a time.
                Assert.Equal(new[] { "pH" }, filters.Where(f => f.Value.Checked).Select(f => f.Key));
                Series pH = form.crtChart.Series["pH"];
                // The pH series plots 3 points, its temperature series uses the secondary Y axis,
                // and with one parameter the second chart area stays hidden.
                Assert.Equal(new[] { 6.90, 6.98, 7.05 }, pH.Points.Select(p => p.YValue));
                Assert.Equal(AxisType.Secondary, form.crtChart.Series["pH Temperature"].YAxisType);
                Assert.False(form.crtChart.ChartAreas[1].Visible);

                Call(form, "AddTableDataRecord", clsDevice.ParseMeasures("Date=2026-12-11;Time=08:00:00;pH=8.00/M;Temperature_C=25.0/M;Cond_S_cm=1000/M;Temperature_C=25.0/M"), false);
                filters["pH | mV"].Checked = true;
                // The added record has no mV; the combined filter plots only the 2 pH values 7.02
                // and 4.01 and moves mV into the second chart area.
                Assert.Equal(new[] { 7.02, 4.01 }, form.crtChart.Series["pH"].Points.Select(p => p.YValue));
                Assert.True(form.crtChart.ChartAreas[1].Visible);
                Assert.Equal("ChartArea2", form.crtChart.Series["mV"].ChartArea);

                form.mnuChartType_Column.PerformClick();
                form.mnuChartColor_Fire.PerformClick();
                form.mnuShowValues.PerformClick();
                // Chart type, palette and value labels apply to every series, and the Show Values
                // item turns into Hide Values.
                Assert.All(form.crtChart.Series, s => Assert.True(s.ChartType == SeriesChartType.Column && s.IsValueShownAsLabel));
                Assert.Equal(ChartColorPalette.Fire, form.crtChart.Palette);
                Assert.Equal("Hide Values", form.mnuShowValues.Text);

                // Empty clears the table, the filter boxes and every chart series together.
                Call(form, "btnEmpty_Click", null, EventArgs.Empty);
                Assert.Empty(form.lstDataTable.Items);
                Assert.Empty(filters);
                Assert.Empty(form.crtChart.Series);
            }
            form.Close();
        }

        [Fact]
        public void Download_Model10GivesChannelRows()
        {
            frmDataLink form = Start();
            using (new Meter("10"))
            {
                Tick(form);
                Call(form, "DownloadDeviceData");
                // Each model 10 record becomes one row per channel, CH1 to CH4, in the parameter
                // column: 8 rows for two records.
                Assert.Equal(new[] { "CH1", "CH2", "CH3", "CH4", "CH1", "CH2", "CH3", "CH4" }, form.lstDataTable.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text));
            }
            form.Close();
        }

        [Fact]
        public void ExportsAndFiles_WriteAndReadTheTable()
        {
            frmDataLink form = Start();
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            using (new Meter("76"))
            {
                Tick(form);
                Call(form, "DownloadDeviceData");
                Assert.True((bool)Call(form, "ExportToPdf", Path.Combine(folder, "data.pdf"), form.pgbProgress));
                // The PDF export returns true, writes a file starting with %PDF, and leaves no
                // data.png beside it.
                Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(folder, "data.pdf")));
                Assert.False(File.Exists(Path.Combine(folder, "data.png")));

                Assert.True((bool)Call(form, "ExportToExcel", Path.Combine(folder, "data.xlsx"), form.pgbProgress));
                List<IDictionary<string, object>> sheet = MiniExcelLibs.MiniExcel.Query(Path.Combine(folder, "data.xlsx")).Cast<IDictionary<string, object>>().ToList();
                // The sheet has 11 rows: a header with Sample ID in column A, then the 10 table
                // rows, and cell F of the first data row holds 6.98.
                Assert.Equal(11, sheet.Count);
                Assert.Equal("Sample ID", sheet[0]["A"]);
                Assert.Equal("6.98", sheet[1]["F"].ToString());

                // New files cannot be created under /proc, so both exports report failure by
                // returning false.
                Assert.False((bool)Call(form, "ExportToPdf", "/proc/data.pdf", form.pgbProgress));
                Assert.False((bool)Call(form, "ExportToExcel", "/proc/data.xlsx", form.pgbProgress));

                Call(form, "SaveTable", Path.Combine(folder, "table.txt"));
                string[][] rows = form.lstDataTable.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text).ToArray()).ToArray();
                Call(form, "btnEmpty_Click", null, EventArgs.Empty);
                Call(form, "OpenTable", Path.Combine(folder, "table.txt"));
                // SaveTable followed by OpenTable into an emptied table restores every cell's
                // text, and the 4 filters seen after the download come back.
                Assert.Equal(rows, form.lstDataTable.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text).ToArray()).ToArray());
                Assert.Equal(4, Get<Dictionary<string, CheckBox>>(form, "_ChartSeries").Count);
                // Appends a tab-separated pH row of 7.10 with no temperature; after reopening, the
                // pH chart still holds only the 3 earlier points, so this row is not plotted.
                File.AppendAllText(Path.Combine(folder, "table.txt"), "\t9\t2026-12-11\t09:00:00\tpH\t7.10\tpH\t\t\t\t\n");
                Call(form, "OpenTable", Path.Combine(folder, "table.txt"));
                Get<Dictionary<string, CheckBox>>(form, "_ChartSeries")["pH"].Checked = true;
                Assert.Equal(new[] { 6.90, 6.98, 7.05 }, form.crtChart.Series["pH"].Points.Select(p => p.YValue));
            }
            // The temporary folder and all exported files are removed before the window closes.
            Directory.Delete(folder, true);
            form.Close();
        }
    }
}
