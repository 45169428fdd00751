/*
 * Builds the ORP calibration summary label, requests model-specific parameters from the meter,
 * loads stored records into the data table, and keeps the chart filter buttons and chart in step
 * with that table. DownloadDeviceData fetches every stored record and passes each one to
 * AddTableDataRecord, which appends ListView rows. UpdateChartFilters then derives one filter name
 * per distinct row kind through CurrentFilterName and IsDoubleMeasureRecord, adds or removes
 * toggle buttons in _ChartSeries and pnlChart, and calls Chart_Update. Chart_Update charts the
 * first checked filter, or clears the chart, and then reapplies the saved series type and
 * value-label setting. The methods share lstDataTable, where column 1 holds the row id and column
 * 4 the measure mode name, so the chart methods rely on how AddTableDataRecord fills those
 * columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;


namespace DataLink
{
    //******************************************************
    public partial class frmDataLink : Form
    //------------------------------------------------------
    {
        #region Methods

        //******************************************************
        private void Update_CalData_ORP()
        //------------------------------------------------------
        {
            // calDone picks between the "not calibrated" text and the date/time header, and also
            // gates the offset and slope lines below.
            bool calDone = false;
            // labelText collects the buffer markers and values; being non-empty also counts as
            // proof of calibration in the model switch below.
            string labelText = string.Empty;
            string tmpStr = string.Empty;
            
            tmpStr = string.Empty;
            // Markers are appended in fixed L, M, H order with no separator, so L and H set gives
            // "(L)(H)".
            if (clsShared.Device.CalibrationData_ORP.L)
            {
                labelText += "(L)";
            }
            if (clsShared.Device.CalibrationData_ORP.M)
            {
                labelText += "(M)";
            }
            if (clsShared.Device.CalibrationData_ORP.H)
            {
                labelText += "(H)";
            }
            if (clsShared.Device.CalibrationData_ORP.Custom)
            {
                // The newline is added only when markers already exist, so the custom text sits on
                // its own line under them and never starts with a blank line.
                if (labelText != string.Empty)
                { labelText += "\n"; }
                labelText += trnStr_Custom;
            }
            // IsCustomBuffer is read in parallel with Buffer, so it must hold at least as many
            // entries. The first buffer line gets no leading newline; with Buffer ["220","470"]
            // and only the second flagged custom, the result is "mV: 220" then a line with the
            // upper-cased custom text in brackets before "mV: 470".
            if (clsShared.Device.CalibrationData_ORP.Buffer.Count > 0)
            {
                for (int x = 0; x < clsShared.Device.CalibrationData_ORP.Buffer.Count; x++)
                {
                    labelText += (x == 0 ? string.Empty : "\n") + (clsShared.Device.CalibrationData_ORP.IsCustomBuffer[x] ? "[" + trnStr_Custom.ToUpper() + "] " : "") + "mV: " + clsShared.Device.CalibrationData_ORP.Buffer[x];
                }
            }

            //----------
            switch (clsShared.Device.ModelID)
            {
                // For models 46, 66, 67 and 68 a calibration also counts as done when only offset,
                // threshold, slope or slope-percent entries exist; every other model needs at
                // least one buffer marker or value.
                case "46":
                case "66":
                case "67":
                case "68":
                    if (labelText != string.Empty || clsShared.Device.CalibrationData_ORP.Offset.Count > 0 || clsShared.Device.CalibrationData_ORP.Threshold.Count > 0 || clsShared.Device.CalibrationData_ORP.Slope.Count > 0 || clsShared.Device.CalibrationData_ORP.Slope_perc.Count > 0)
                    {
                        calDone = true;
                    }
                    break;
                default:
                    if (labelText != string.Empty)
                    {
                        calDone = true;
                    }
                    break;
            }


            //----------
            if (!calDone)
            {
                tmpStr = trnStr_NotCalibrated;
            }
            else
            {
                // The header is "date - time", with " - temperature" appended only when a
                // temperature string is present.
                tmpStr = clsShared.Device.CalibrationData_ORP.Date + " - " + clsShared.Device.CalibrationData_ORP.Time + (clsShared.Device.CalibrationData_ORP.Temperature == string.Empty ? string.Empty : " - ") + clsShared.Device.CalibrationData_ORP.Temperature;
            }
            if (calDone)
            {
                // Each offset gets its own line under the header, in list order.
                for (int x = 0; x < clsShared.Device.CalibrationData_ORP.Offset.Count; x++)
                {
                    tmpStr += "\n" + trnStr_Offset + " = " + clsShared.Device.CalibrationData_ORP.Offset[x];
                }

                // With thresholds present the slopes are shown as a two-column table 32 characters
                // wide: the padding puts the first text at the left and the second flush right.
                // The two texts together must not exceed 32 characters, since new string throws on
                // a negative count.
                if (clsShared.Device.CalibrationData_ORP.Threshold.Count > 0)
                {
                    tmpStr += "\n\n" + trnStr_Range + new string(' ', 32 - (trnStr_Range.Length + trnStr_Slope.Length)) + trnStr_Slope;

                    tmpStr += "\n" + new string('-', 32);

                    string range = string.Empty;
                    string slope = string.Empty;
                    // Row x spans Threshold[x] to Threshold[x + 1], so Threshold needs at least
                    // one more entry than Slope_perc. With thresholds [0, 200, 400] and percents
                    // ["97.6", "101.2"] the rows read "(0 | 200)" and "(200 | 400)" with "98%" and
                    // "101%" at the right edge.
                    for (int x = 0; x < clsShared.Device.CalibrationData_ORP.Slope_perc.Count; x++)
                    {
                        tmpStr += "\n";
                        range = string.Format("({0} | {1})", clsShared.Device.CalibrationData_ORP.Threshold[x], clsShared.Device.CalibrationData_ORP.Threshold[x + 1]);
                        // Parsed as the meter writes it (a dot for decimals) and rounded to a
                        // whole percent, so "97.6" shows as "98%".
                        slope = string.Format("{0:0}%", float.Parse(clsShared.Device.CalibrationData_ORP.Slope_perc[x], System.Globalization.CultureInfo.InvariantCulture));
                        // "(0 | 200)" is 9 characters and "98%" is 3, so 20 spaces go between them
                        // to reach the 32-character width.
                        tmpStr += range + new string(' ', 32 - (range.Length + slope.Length)) + slope;
                    }
                }
                else
                {
                    // Without thresholds each slope is labeled basic or acid from the parallel
                    // isBasicSlope flag, which must be as long as Slope.
                    for (int x = 0; x < clsShared.Device.CalibrationData_ORP.Slope.Count; x++)
                    {
                        tmpStr += "\n" + (clsShared.Device.CalibrationData_ORP.isBasicSlope[x] ? trnStr_Basic : trnStr_Acid) + " " + clsShared.Device.CalibrationData_ORP.Slope[x];
                    }
                    for (int x = 0; x < clsShared.Device.CalibrationData_ORP.Slope_perc.Count; x++)
                    {
                        // Here the percent text is printed as received with "%" appended, unlike
                        // the table branch above, which parses and rounds it.
                        tmpStr += "\n" + (clsShared.Device.CalibrationData_ORP.isBasicSlope_perc[x] ? trnStr_Basic : trnStr_Acid) + " " + clsShared.Device.CalibrationData_ORP.Slope_perc[x] + "%";
                    }
                }
            }
            // A non-empty labelText always sets calDone in both switch branches, so the buffer
            // list only ever follows a calibrated header, after a blank line.
            if (labelText != string.Empty)
            {
                tmpStr += "\n\n" + trnStr_Buffers + ":\n" + labelText;
            }
            // The whole summary is assigned in one step, so the label never shows a partly built
            // text.
            lblCalData_ORP.Text = tmpStr;
        }


        //******************************************************
        private void UpdateParams()
        //------------------------------------------------------
        {
            //Admin Password
            if (clsShared.Device.ModelID == "63" || clsShared.Device.ModelID == "64" || clsShared.Device.ModelID == "65" || 
                clsShared.Device.ModelID == "71" || clsShared.Device.ModelID == "72" || clsShared.Device.ModelID == "73" ||
                clsShared.Device.ModelID == "66" || clsShared.Device.ModelID == "67" || clsShared.Device.ModelID == "68")
            {
                // Each model group below adds its own Command_GetParameter calls, and one model
                // can fall into several groups: model 66, for example, requests the password here
                // and the date, alarm and calibration-schedule set further down.
                clsShared.Device.Command_GetParameter("Password");
            }

            // Models 71 to 73 also ask for sample, user, company and sensor identifiers.
            if (clsShared.Device.ModelID == "71" || clsShared.Device.ModelID == "72" || clsShared.Device.ModelID == "73")
            {
                clsShared.Device.Command_GetParameter("Sample_Id");
                clsShared.Device.Command_GetParameter("User_Id");
                clsShared.Device.Command_GetParameter("Company_Name");
                clsShared.Device.Command_GetParameter("pH_Sensor_Id");
                clsShared.Device.Command_GetParameter("Cond_Sensor_Id");
                clsShared.Device.Command_GetParameter("Ion_Sensor_Id");
            }

            // Models 66 to 68 and 74 to 76 share this set of date/time format, alarm, HOLD and
            // per-sensor calibration schedule parameters.
            if (clsShared.Device.ModelID == "66" || clsShared.Device.ModelID == "67" || clsShared.Device.ModelID == "68" ||
                clsShared.Device.ModelID == "74" || clsShared.Device.ModelID == "75" || clsShared.Device.ModelID == "76")
            {
                clsShared.Device.Command_GetParameter("DateFormat");
                clsShared.Device.Command_GetParameter("TimeFormat");
                clsShared.Device.Command_GetParameter("pH_Alarm");
                clsShared.Device.Command_GetParameter("ORP_Alarm");
                clsShared.Device.Command_GetParameter("HOLD");
                clsShared.Device.Command_GetParameter("pH_CalScad");
                clsShared.Device.Command_GetParameter("ISE_CalScad");
                clsShared.Device.Command_GetParameter("ORP_CalScad");
                clsShared.Device.Command_GetParameter("COND_CalScad");
                clsShared.Device.Command_GetParameter("CalScad_Mode");
            }


            // Models 74 to 76 request both Company_Name and Analysis_Company_Name, plus sensor
            // lots and five buffer lot/expiry pairs.
            if (clsShared.Device.ModelID == "74" || clsShared.Device.ModelID == "75" || clsShared.Device.ModelID == "76")
            {
                //Analysis
                clsShared.Device.Command_GetParameter("Company_Name");
                clsShared.Device.Command_GetParameter("Analysis_Sample_Id");
                clsShared.Device.Command_GetParameter("Analysis_Production_Lot");
                clsShared.Device.Command_GetParameter("Analysis_Method");
                clsShared.Device.Command_GetParameter("Analysis_Company_Name");
                clsShared.Device.Command_GetParameter("Analysis_User_Id");
                clsShared.Device.Command_GetParameter("Analysis_SuperVisor_Name");
                clsShared.Device.Command_GetParameter("Analysis_Laboratory");
                clsShared.Device.Command_GetParameter("Analysis_Env_Conditions");
                clsShared.Device.Command_GetParameter("Analysis_Sample_Conditions");
                clsShared.Device.Command_GetParameter("Analysis_pH_Sensor_Id");
                clsShared.Device.Command_GetParameter("Analysis_pH_Sensor_Lot");
                clsShared.Device.Command_GetParameter("Analysis_ION_Sensor_Id");
                clsShared.Device.Command_GetParameter("Analysis_ION_Sensor_Lot");
                clsShared.Device.Command_GetParameter("Analysis_ORP_Sensor_Id");
                clsShared.Device.Command_GetParameter("Analysis_ORP_Sensor_Lot");
                clsShared.Device.Command_GetParameter("Analysis_COND_Sensor_Id");
                clsShared.Device.Command_GetParameter("Analysis_COND_Sensor_Lot");
                clsShared.Device.Command_GetParameter("Analysis_BUF1_Lot");
                clsShared.Device.Command_GetParameter("Analysis_BUF1_ExpireDate");
                clsShared.Device.Command_GetParameter("Analysis_BUF2_Lot");
                clsShared.Device.Command_GetParameter("Analysis_BUF2_ExpireDate");
                clsShared.Device.Command_GetParameter("Analysis_BUF3_Lot");
                clsShared.Device.Command_GetParameter("Analysis_BUF3_ExpireDate");
                clsShared.Device.Command_GetParameter("Analysis_BUF4_Lot");
                clsShared.Device.Command_GetParameter("Analysis_BUF4_ExpireDate");
                clsShared.Device.Command_GetParameter("Analysis_BUF5_Lot");
                clsShared.Device.Command_GetParameter("Analysis_BUF5_ExpireDate");
                clsShared.Device.Command_GetParameter("Analysis_Notes");
            }

            // Only model 46 has the pH measuring range check parameter.
            if (clsShared.Device.ModelID == "46")
            {
                clsShared.Device.Command_GetParameter("pH_Measure_Range_Check");
            }

            // Only model 08 has the temperature difference view setting.
            if (clsShared.Device.ModelID == "08")
            {
                clsShared.Device.Command_GetParameter("ViewTempDifference");
            }

            // Model 10 requests its settings per channel for four channels, and asks for its
            // password here because it is not in the first group.
            if (clsShared.Device.ModelID == "10")
            {
                clsShared.Device.Command_GetParameter("DarkTheme");
                clsShared.Device.Command_GetParameter("ReferenceProbe");
                clsShared.Device.Command_GetParameter("Resolution");
                clsShared.Device.Command_GetParameter("Alarms_CH1");
                clsShared.Device.Command_GetParameter("Alarms_CH2");
                clsShared.Device.Command_GetParameter("Alarms_CH3");
                clsShared.Device.Command_GetParameter("Alarms_CH4");
                clsShared.Device.Command_GetParameter("RangeAlarm_CH1");
                clsShared.Device.Command_GetParameter("RangeAlarm_CH2");
                clsShared.Device.Command_GetParameter("RangeAlarm_CH3");
                clsShared.Device.Command_GetParameter("RangeAlarm_CH4");
                clsShared.Device.Command_GetParameter("ProbeID_CH1");
                clsShared.Device.Command_GetParameter("ProbeID_CH2");
                clsShared.Device.Command_GetParameter("ProbeID_CH3");
                clsShared.Device.Command_GetParameter("ProbeID_CH4");
                clsShared.Device.Command_GetParameter("Password");
            }

        }

        /// <summary>
        /// Loads every stored record and adds each to the table with onScreen false, so
        /// AddTableDataRecord skips its own filter refresh and the filters and chart are rebuilt
        /// once at the end.
        /// </summary>
        private void DownloadDeviceData()
        {
            Cursor = Cursors.WaitCursor;
            // The records are read from MemoryRecords afterwards, so this call has to fill that
            // list before the loop runs.
            clsShared.Device.Command_GetRecords(clsDevice.enmMeasureType.ALL, false);
            pgbProgress.Value = 0;
            // The maximum is the record count and the value is set to i + 1, so the bar is full
            // after the last record; with no records the loop is skipped and the bar stays at 0.
            pgbProgress.Maximum = clsShared.Device.MemoryRecords.Count;
            pgbProgress.Show();
            for (int i = 0; i < clsShared.Device.MemoryRecords.Count; i++)
            {
                pgbProgress.Value = i + 1;
                AddTableDataRecord(clsShared.Device.MemoryRecords[i], false);
            }
            UpdateChartFilters();
            pgbProgress.Hide();
            Cursor = Cursors.Default;
        }

        //******************************************************
        private void AddTableDataRecord(List<clsDevice.clsMeasure> measures, bool onScreen)
        //------------------------------------------------------
        {
            // Turns one record, a list of measures, into zero or more table rows. Columns are: 0
            // sample id, 1 row id, 2 date, 3 time, 4 mode or channel, 5 value, 6 unit, 7
            // temperature, 8 temperature unit, 9 MTC/ATC, 10 an "X" when the measure's DHS flag is
            // set.
            string[] subItems;
            // Holds indexes of measures already placed in a row; it lives across all passes, so
            // each pass takes the next unused measure.
            List<int> measureIndexes = new List<int>();
            int x = 0;
            int recordIndex = 0;
            int addedRecords = 0;
            int lastId = 0;
            int curId = 0;
            bool added = false;
            bool hasTemp = false;
            // Set when a temperature appears on a model other than 04, 08 or 10; it stops mV rows
            // from getting the default temperature below.
            bool mtLabAverage = false;
            clsDevice.t_MeasureVisualizationOptions visualizationOptions = new clsDevice.t_MeasureVisualizationOptions();

            //--------------------------------------------------
            //added records
            //--------------------------------------------------
            for (x = 0; x < measures.Count; x++)
            {
                // Counting pass: date, time, sample id and real-time info never form rows.
                // Temperatures form their own rows only on models 04, 08 and 10, one per channel.
                // A model 10 record with Date, Time and four Temperature_C gives 4 rows; another
                // model with pH and Temperature_C gives 1 row and sets mtLabAverage.
                switch (measures[x].Type)
                {
                    case clsDevice.enmMeasureType.Date:
                    case clsDevice.enmMeasureType.Time:
                    case clsDevice.enmMeasureType.Sample_Id:
                    case clsDevice.enmMeasureType.RealTimeInfo:
                        break;
                    case clsDevice.enmMeasureType.Temperature_C:
                    case clsDevice.enmMeasureType.Temperature_F:
                        switch (clsShared.Device.ModelID)
                        {
                            case "04":
                            case "08":
                            case "10":
                                addedRecords += 1;
                                break;
                            default:
                                mtLabAverage = true;
                                break;
                        }
                        break;
                    default:
                        addedRecords += 1;
                        break;
                }
            }

            //--------------------------------------------------
            //lastId
            //--------------------------------------------------
            for (x = 0; x < lstDataTable.Items.Count; x++)
            {
                // The new id is the largest numeric value in column 1 plus one; non-numeric cells
                // are skipped and an empty table gives 1. All rows from this record share that id,
                // which IsDoubleMeasureRecord later uses to pair rows.
                if (int.TryParse(lstDataTable.Items[x].SubItems[1].Text, out curId))
                {
                    if (lastId < curId) { lastId = curId; }
                }
            }
            lastId += 1;

            //----------
            for (; recordIndex < addedRecords; recordIndex++)
            {
                //new record
                bool onScreenWritten = true;
                // Each pass starts from a fresh row holding only the shared id, so values from the
                // previous pass never carry over.
                subItems = new string[]
                {
                    string.Empty,
                    lastId.ToString(),
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty
                };
                //sample ID
                for (int z = 0; z < measures.Count; z++)
                {
                    // If a record has several sample ids, the last one wins.
                    if (measures[z].Type == clsDevice.enmMeasureType.Sample_Id)
                    {
                        subItems[0] = measures[z].Value;
                    }
                }


                // Reset per pass, because each pass must find its own measure and temperature.
                hasTemp = false;
                added = false;
                // tempCh counts temperatures seen in this pass. On models 04, 08 and 10, pass
                // recordIndex takes temperature number recordIndex + 1, so pass 2 passes over the
                // first two and uses the third, labeled CH3 on 08 and 10.
                int tempCh = 0;
                for (int i = 0; i < measures.Count; i++)
                {
                    switch (measures[i].Type)
                    {
                        case clsDevice.enmMeasureType.Date:
                            subItems[2] = measures[i].Value;
                            break;
                        case clsDevice.enmMeasureType.Time:
                            subItems[3] = measures[i].Value;
                            break;
                        case clsDevice.enmMeasureType.Temperature_C:
                            // The first temperature not yet used fills the temperature columns and
                            // is marked used; hasTemp keeps later temperatures in the same pass
                            // from overwriting it.
                            if (!measureIndexes.Contains(i) && hasTemp == false)
                            {
                                subItems[7] = measures[i].Value;
                                subItems[8] = "°C";
                                subItems[9] = measures[i].MTC ? "MTC" : "ATC";
                                measureIndexes.Add(i);
                                hasTemp = true;
                            }

                            switch (clsShared.Device.ModelID)
                            {
                                case "04":
                                case "08":
                                case "10":
                                    if (++tempCh > recordIndex)
                                    {
                                        // The channel row takes its value and unit from
                                        // MeasureVisualizationOptions; column 4 shows "CH" plus
                                        // the channel number on 08 and 10 and the mode name on 04.
                                        visualizationOptions = clsDevice.MeasureVisualizationOptions(clsShared.Device.ModelID, measures[i]);
                                        if (clsShared.Device.ModelID == "08" || clsShared.Device.ModelID == "10")
                                        {
                                            subItems[4] = string.Format("CH{0:0}", tempCh);
                                        }
                                        else
                                        {
                                            subItems[4] = visualizationOptions.TableDataMode;
                                        }
                                        subItems[5] = visualizationOptions.FormattedValue;
                                        subItems[6] = visualizationOptions.MeasureUnit;
                                        subItems[9] = measures[i].MTC ? "MTC" : "ATC";
                                        subItems[10] = string.Empty;

                                        onScreenWritten = measures[i].OnScreen;
                                        // On 08 and 10 the measure's OnScreen flag decides whether
                                        // the row is written, and on model 10 channels past the
                                        // fourth are never written.
                                        if (clsShared.Device.ModelID == "10" && tempCh > 4)
                                        {
                                            onScreenWritten = false;
                                        }
                                        added = true;
                                        hasTemp = true;
                                    }
                                    break;
                            }
                            break;
                        case clsDevice.enmMeasureType.Temperature_F:
                            // Same handling as the Celsius branch, with "°F" as the unit.
                            if (!measureIndexes.Contains(i) && hasTemp == false)
                            {
                                subItems[7] = measures[i].Value;
                                subItems[8] = "°F";
                                subItems[9] = measures[i].MTC ? "MTC" : "ATC";
                                measureIndexes.Add(i);
                                hasTemp = true;
                            }

                            switch (clsShared.Device.ModelID)
                            {
                                case "04":
                                case "08":
                                case "10":
                                    if (++tempCh > recordIndex)
                                    {
                                        visualizationOptions = clsDevice.MeasureVisualizationOptions(clsShared.Device.ModelID, measures[i]);
                                        if (clsShared.Device.ModelID == "08" || clsShared.Device.ModelID == "10")
                                        {
                                            subItems[4] = string.Format("CH{0:0}", tempCh);
                                        }
                                        else
                                        {
                                            subItems[4] = visualizationOptions.TableDataMode;
                                        }
                                        subItems[5] = visualizationOptions.FormattedValue;
                                        subItems[6] = visualizationOptions.MeasureUnit;
                                        subItems[9] = measures[i].MTC ? "MTC" : "ATC";
                                        subItems[10] = string.Empty;

                                        onScreenWritten = measures[i].OnScreen;
                                        if (clsShared.Device.ModelID == "10" && tempCh > 4)
                                        {
                                            onScreenWritten = false;
                                        }
                                        added = true;
                                        hasTemp = true;
                                    }
                                    break;
                            }
                            break;
                        case clsDevice.enmMeasureType.Sample_Id:
                        case clsDevice.enmMeasureType.RealTimeInfo:
                            break;
                        default:
                            // Any other measure qualifies when a live call sees its OnScreen flag
                            // set, or a download call sees its M flag set. Only the first
                            // qualifying unused measure becomes this pass's row.
                            if ((onScreen && measures[i].OnScreen) || (!onScreen && measures[i].M))
                            {
                                if (!added && !measureIndexes.Contains(i))
                                {
                                    visualizationOptions = clsDevice.MeasureVisualizationOptions(clsShared.Device.ModelID, measures[i]);
                                    subItems[4] = visualizationOptions.TableDataMode;
                                    subItems[5] = visualizationOptions.FormattedValue;
                                    subItems[6] = visualizationOptions.MeasureUnit;
                                    subItems[10] = measures[i].DHS ? "X" : string.Empty;
                                    added = true;
                                    measureIndexes.Add(i);
                                    // An mV row with no temperature yet, and no averaged
                                    // temperature in the record, gets a default MTC value: 25.0
                                    // when the last temperature unit was "°C", otherwise 77.0,
                                    // shown with that last unit string.
                                    if (visualizationOptions.TableDataMode == "mV" && hasTemp == false && mtLabAverage == false)
                                    {
                                        subItems[7] = _LastTemperatureMeasureUnit == "°C" ? "25.0" : "77.0";
                                        subItems[8] = _LastTemperatureMeasureUnit;
                                        subItems[9] = "MTC";
                                        hasTemp = true;
                                    }
                                    // DO [mbar] rows are marked as having a temperature without
                                    // filling the columns, so the row can be finished without one.
                                    if (visualizationOptions.TableDataMode == "DO [mbar]" && hasTemp == false && mtLabAverage == false)
                                    {
                                        hasTemp = true;
                                    }
                                }
                            }
                            break;
                    }

                    // Scanning stops once the row has both a measure and a temperature; a pass
                    // that ends without both adds no row.
                    if (added && hasTemp)
                    {
                        break;
                    }
                }
                if (added && hasTemp)
                {
                    // visualizationOptions here belongs to the measure chosen for this row, so its
                    // flag decides whether the temperature columns are blanked.
                    if (!visualizationOptions.ShowTemperature)
                    {//remove temperature of parameter that don't use it
                        subItems[7] = string.Empty;
                        subItems[8] = string.Empty;
                        subItems[9] = string.Empty;
                    }

                    // On models 08 and 10 a row is added only if onScreenWritten stayed true;
                    // other models always add a completed row.
                    if ((clsShared.Device.ModelID != "08" && clsShared.Device.ModelID != "10") || onScreenWritten)
                    {
                        ListViewItem item = new ListViewItem(subItems.ToArray());
                        lstDataTable.Items.Add(item);
                    }
                }
            }

            // Only live calls refresh the filters here; downloads refresh once after the last
            // record.
            if (onScreen)
            {
                UpdateChartFilters();
            }
        }




        //******************************************************
        private void UpdateChartFilters()
        //------------------------------------------------------
        {
            //Generate filters
            List<string> filters = new List<string>();
            int x;
            string tmp;
            // One filter name per distinct CurrentFilterName value over all table rows, in table
            // order.
            for(x = 0; x < lstDataTable.Items.Count; x++)
            {
                tmp = CurrentFilterName(x);
                if (!filters.Contains(tmp)) { filters.Add(tmp);  }
            }

            // The keys are copied to a list so entries can be removed from _ChartSeries while
            // looping.
            List<string> series = _ChartSeries.Keys.ToList();
            //Delete unused filters

            for (int i = 0; i < series.Count; i++)
            {
                if (!filters.Contains(series[i]))
                {
                    // A filter whose rows are gone loses both its button on the panel and its
                    // dictionary entry.
                    pnlChart.Controls.Remove(_ChartSeries[series[i]]);
                    _ChartSeries.Remove(series[i]);
                }
            }

            //Add new filters
            for (int i = 0; i < filters.Count; i++)
            {
                string filter = filters[i];
                // A new filter gets a button-style CheckBox tinted by
                // MeasureColorFromTableModeName. Checked is set after the handler is attached, so
                // Filter_CheckedChanged runs for each new button.
                if (!_ChartSeries.ContainsKey(filter))
                {//Add control
                    CheckBox chk = new CheckBox();
                    Color c = clsDevice.MeasureColorFromTableModeName(filter);
                    chk.Appearance = Appearance.Button;
                    chk.FlatStyle = FlatStyle.Flat;
                    chk.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular);
                    chk.BackColor = pnlChart.BackColor;
                    chk.Cursor = Cursors.Hand;
                    chk.FlatAppearance.BorderColor = Color.Silver;
                    chk.FlatAppearance.BorderSize = 1;
                    chk.FlatAppearance.CheckedBackColor = c;
                    chk.FlatAppearance.MouseDownBackColor = c;
                    chk.FlatAppearance.MouseOverBackColor = c;
                    chk.TextAlign = ContentAlignment.MiddleCenter;
                    chk.Text = filter;
                    chk.Size = new Size(110, 30);
                    chk.CheckedChanged += Filter_CheckedChanged;
                    _ChartSeries.Add(filter, chk);
                    pnlChart.Controls.Add(chk);
                    // Buttons are 110 pixels wide at x = 60 + 116 * i, leaving 6-pixel gaps; the
                    // third filter sits at x 292.
                    chk.Location = new Point(60 + i * 116, 32); //fixed position
                    chk.Checked = true;
                }
                // Positions are recomputed on every call, so after removals the remaining buttons
                // close up in filter order.
                _ChartSeries[filter].Location = new Point(60 + i * 116, 32);
            }
            // The chart is rebuilt after every filter refresh so it matches the current buttons.
            Chart_Update();
        }




        //******************************************************
        private void Chart_Update()
        //------------------------------------------------------
        {
            // Only the first checked button in dictionary order is charted, even when several are
            // checked.
            string curSerie = string.Empty;
            List<string> allSeries = _ChartSeries.Keys.ToList();
            for (int i = 0; i < allSeries.Count; i++)
            {
                if (_ChartSeries[allSeries[i]].Checked)
                {//one filter can be selected
                    curSerie = _ChartSeries[allSeries[i]].Text;
                    break;
                }
            }
            if (curSerie != string.Empty)
            {//Show Chart
                // A name with " | " comes from a paired measure, so each half is built with
                // Chart_Build, the first into index 0 and the second into index 1.
                if (curSerie.Contains(" | "))
                {
                    string[] series = curSerie.Split( new string[]{ " | " }, StringSplitOptions.None);
                    Chart_Build(0, series[0], true, curSerie);
                    Chart_Build(1, series[1], true, curSerie);
                }
                else
                {//only one chart
                    Chart_Build(0, curSerie, false, curSerie);
                }

            }
            else
            {//Empty Chart, Reset
                // With no checked filter the chart is cleared instead of built.
                Chart_Clean();
            }

            //Type CHART - Apply same type original chart
            Chart_SetSeriesType();

            //Values Visibility- Apply same type original chart
            Chart_SetValuesVisibility();
        }


        //******************************************************
        private void Chart_Clean()
        //------------------------------------------------------
        {
            //Clear data constructs
            crtChart.Titles.Clear();
            // Series are removed from the end until none are left.
            while (crtChart.Series.Count > 0)
            {
                crtChart.Series.RemoveAt(crtChart.Series.Count - 1);
            }
            // Stored chart points are dropped together with the series that showed them.
            _ChartPoints.Clear();
            // The second chart area, used for the second half of a paired measure, is hidden; this
            // needs at least two chart areas.
            crtChart.ChartAreas[1].Visible = false;
            //We must disable second Y Axis
            for (int x = 0; x < crtChart.ChartAreas.Count; x++)
            {
                // The secondary Y axis is switched off on every area so nothing from a previous
                // build stays visible.
                crtChart.ChartAreas[x].AxisY2.Enabled = AxisEnabled.False;
            }
        }

        //******************************************************
        private string Chart_BuildTitle()
        //------------------------------------------------------
        {
            // Joins the names of checked filters with " / ": "pH" and "mV" checked gives "pH /
            // mV"; none checked gives an empty title.
            string title = string.Empty;
            for (int i = 0; i < _ChartSeries.Keys.Count(); i++)
            {
                if (_ChartSeries[_ChartSeries.Keys.ElementAt(i)].Checked)
                {
                    title += _ChartSeries.Keys.ElementAt(i) + " / ";
                }
            }

            // The trailing separator is cut off; one name "pH" builds "pH / " of length 5 and ends
            // as "pH".
            if (title.Length > 3 ) { title = title.Substring(0, title.Length - 3); }

            return title;
        }

        //******************************************************
        private void Chart_SetSeriesType()
        //------------------------------------------------------
        {
            // Every series gets the last chosen chart type; line, spline and step-line types get
            // border width 5, and other types keep their current width.
            for (int i = 0; i < crtChart.Series.Count; i++)
            {
                crtChart.Series[i].ChartType = _Chart_LastSelectedType;

                switch (_Chart_LastSelectedType)
                {
                    case SeriesChartType.Line:
                    case SeriesChartType.Spline:
                    case SeriesChartType.StepLine:
                        crtChart.Series[i].BorderWidth = 5;
                        break;
                }
            }
        }

        //******************************************************
        private void Chart_SetValuesVisibility()
        //------------------------------------------------------
        {
            // Value labels are turned on or off for every series from the saved setting.
            for (int i = 0; i < crtChart.Series.Count; i++)
            {
                crtChart.Series[i].IsValueShownAsLabel = _Chart_ShowValues;
            }

            // The menu text offers the opposite action: hide when values are shown, show when
            // hidden.
            if (_Chart_ShowValues)
            {
                mnuShowValues.Text = trnStr_HideValues;
            }
            else
            {
                mnuShowValues.Text = trnStr_ShowValues;
            }
        }

        //******************************************************
        private bool IsDoubleMeasureRecord(int tableRecordIndex)
        //------------------------------------------------------
        {
            // A row counts as part of a pair when a direct neighbor has the same id, unless the id
            // also appears two rows away or on both sides. Ids [4,5,5,6] make rows 1 and 2 a pair;
            // in [5,5,5] no row qualifies. Column 1 must parse as an integer, or int.Parse throws.
            bool isDoubleMeasure = false;
            int curSampleId = int.Parse(lstDataTable.Items[tableRecordIndex].SubItems[1].Text);
            int beforeBeforeSampleId = -1;
            int beforeSampleId = -1;
            int afterSampleId = -1;
            int afterAfterSampleId = -1;

            // Missing neighbors stay -1, which never equals an id written by AddTableDataRecord,
            // since those start at 1.
            if (tableRecordIndex > 1) { beforeBeforeSampleId = int.Parse(lstDataTable.Items[tableRecordIndex-2].SubItems[1].Text); }
            if (tableRecordIndex > 0) { beforeSampleId = int.Parse(lstDataTable.Items[tableRecordIndex-1].SubItems[1].Text); }
            if (tableRecordIndex < lstDataTable.Items.Count - 1) { afterSampleId = int.Parse(lstDataTable.Items[tableRecordIndex + 1].SubItems[1].Text); }
            if (tableRecordIndex < lstDataTable.Items.Count - 2) { afterAfterSampleId = int.Parse(lstDataTable.Items[tableRecordIndex + 2].SubItems[1].Text); }
            if (curSampleId == beforeSampleId || curSampleId == afterSampleId)
            {//the sample ID is ccorrect in a dual parameter sample structure
                isDoubleMeasure = true;
            }
            if (isDoubleMeasure)
            {//bu we have to check that they are not 4 consecutive values.
                if (curSampleId == beforeBeforeSampleId || curSampleId == afterAfterSampleId)
                { isDoubleMeasure = false; }
            }
            if (isDoubleMeasure)
            {//Or under controlled conditions 2 equal measures in a row, but not 4, so, it looks like a simple measure not a dual one.
                if (curSampleId == beforeSampleId && curSampleId == afterSampleId)
                { isDoubleMeasure = false; }
            }
            return isDoubleMeasure;
        }

        //******************************************************
        private string CurrentFilterName(int tableRecordIndex)
        //------------------------------------------------------
        {
            // The filter name is built from the column 4 mode names of this row and its neighbors.
            string name = string.Empty;
            
            string mName = lstDataTable.Items[tableRecordIndex].SubItems[4].Text;
            int curSampleId = int.Parse(lstDataTable.Items[tableRecordIndex].SubItems[1].Text);
            string mName2 = string.Empty;
            int beforeSampleId = -1;
            string mName3 = string.Empty;
            int afterSampleId = -1;

            //--------------------------------------------------
            //Double measures are separated by sampleId.
            //--------------------------------------------------

            if (IsDoubleMeasureRecord(tableRecordIndex))
            {
                //Double measure
                if (tableRecordIndex > 0)
                {
                    // The earlier neighbor's mode goes first in a pair name.
                    beforeSampleId = int.Parse(lstDataTable.Items[tableRecordIndex - 1].SubItems[1].Text);
                    mName2 = lstDataTable.Items[tableRecordIndex - 1].SubItems[4].Text;
                }
                if (tableRecordIndex < lstDataTable.Items.Count - 1)
                {
                    afterSampleId = int.Parse(lstDataTable.Items[tableRecordIndex + 1].SubItems[1].Text);
                    mName3 = lstDataTable.Items[tableRecordIndex + 1].SubItems[4].Text;
                }

                //Separe measure in groups using SampleID
                if (curSampleId == beforeSampleId)
                {
                    name = mName2 + " | " + mName;   //"Mesure 1 | Mesure 2",
                }
                else if (curSampleId == afterSampleId)
                {
                    name = mName + " | " + mName3;   //"Mesure 1 | Mesure 2",
                }
            }
            else
            {//Simple measure
                // A single measure uses its own mode name, so all rows of that mode share one
                // filter.
                name = mName;    //"Mesure 1", 
            }

            return name;
        }


        #endregion

    }
}
