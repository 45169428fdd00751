/*
 * Fills the calibration panel of the main window for the connected meter. UpdateInformations maps
 * the meter's model code to the measure types it reports and shows only the matching caption and
 * data labels. It then empties the six calibration structures on the shared device object and asks
 * the device for the calibration data of those types. Only when that request succeeds does it call
 * the six Update_CalData_ methods. Each of them reads one structure back from the shared device
 * and writes a multi-line text into its data label, padding ranged tables to a fixed width of 32
 * characters so their columns line up.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;

using System;
using System.Collections.Generic;
using System.Security.Authentication.ExtendedProtection.Configuration;
using System.Windows.Forms;
using System.Drawing.Printing;
using Microsoft.Win32;

using System.Windows.Forms.DataVisualization.Charting;



namespace DataLink {
    /// <summary>
    /// Application Window
    /// </summary>
    public partial class frmDataLink : Form {

        /// <summary>
        /// Steps run in a fixed order: the model switch, then the clearing of the shared
        /// structures, then the device read, then the label refresh, which depends on the read
        /// having filled those structures. If Command_GetCalibrationData returns false, no label
        /// text is rewritten. The labels then keep the text of the previous refresh, while their
        /// visibility already follows the new model.
        /// </summary>
        private void UpdateInformations() {
            // Measure types to request from the device, appended in the order each case lists
            // them. It stays empty for the no-calibration case and for any code that reaches the
            // default branch.
            List<clsDevice.enmMeasureType> CalibrationData = new List<clsDevice.enmMeasureType>();
            CalibrationData.Clear();
            // The model code is compared as a string, so it must match exactly, leading zero
            // included: "04" matches its case but "4" falls to the default branch. Every case sets
            // all twelve labels, six captions and six data labels, so no visibility is carried
            // over from a previously connected model.
            switch (clsShared.Device.ModelID) {
                // In every case below, the caption label and the data label of a measure type are
                // shown or hidden together. Each added enum value asks the device for that type's
                // data. This group requests pH alone.
                case "35":  // SG23
                case "50":  // SG23-FK
                case "56":  // SG23-M
                case "63":  // SG23-F
                    // Mostro solo campi relativi a pH
                    lblInfoCalION.Hide();
                    lblInfoCalDO.Hide();
                    lblInfoCalCOND.Hide();
                    lblInfoCalpH.Show();
                    lblInfoCalORP.Hide();
                    lblInfoCalTEMP.Hide();
                    lblCalData_ION.Hide();
                    lblCalData_DO.Hide();
                    lblCalData_COND.Hide();
                    lblCalData_pH.Show();
                    lblCalData_ORP.Hide();
                    lblCalData_TEMP.Hide();
                    // leggo dati di calibrazione pH
                    CalibrationData.Add(clsDevice.enmMeasureType.pH);
                    break;
                // A single code that shows and requests pH and ORP, the same set as the group that
                // follows.
                case "66":  // SG78
                    // Mostro solo campi relativi a pH e ORP
                    lblInfoCalION.Hide();
                    lblInfoCalDO.Hide();
                    lblInfoCalCOND.Hide();
                    lblInfoCalpH.Show();
                    lblInfoCalORP.Show();
                    lblInfoCalTEMP.Hide();
                    lblCalData_ION.Hide();
                    lblCalData_DO.Hide();
                    lblCalData_COND.Hide();
                    lblCalData_pH.Show();
                    lblCalData_ORP.Show();
                    lblCalData_TEMP.Hide();
                    // leggo dati di calibrazione pH e ORP
                    CalibrationData.Add(clsDevice.enmMeasureType.pH);
                    CalibrationData.Add(clsDevice.enmMeasureType.ORP);
                    break;
                case "32":  // SG2 pH/Std-Temp
                case "39":  // SG20 pH/Std-Temp
                case "53":  // SG2-FK
                case "59":  // oC-FK
                    // Mostro solo campi relativi a pH e ORP
                    lblInfoCalION.Hide();
                    lblInfoCalDO.Hide();
                    lblInfoCalCOND.Hide();
                    lblInfoCalpH.Show();
                    lblInfoCalORP.Show();
                    lblInfoCalTEMP.Hide();
                    lblCalData_ION.Hide();
                    lblCalData_DO.Hide();
                    lblCalData_COND.Hide();
                    lblCalData_pH.Show();
                    lblCalData_ORP.Show();
                    lblCalData_TEMP.Hide();
                    // leggo dati di calibrazione pH e ORP
                    CalibrationData.Add(clsDevice.enmMeasureType.pH);
                    CalibrationData.Add(clsDevice.enmMeasureType.ORP);
                    break;
                // pH plus ION: the ION pair is shown here while ORP stays hidden.
                case "71":  // SG68
                    // Mostro solo campi relativi a pH, ION
                    lblInfoCalION.Show();
                    lblInfoCalDO.Hide();
                    lblInfoCalCOND.Hide();
                    lblInfoCalpH.Show();
                    lblInfoCalORP.Hide();
                    lblInfoCalTEMP.Hide();
                    lblCalData_ION.Show();
                    lblCalData_DO.Hide();
                    lblCalData_COND.Hide();
                    lblCalData_pH.Show();
                    lblCalData_ORP.Hide();
                    lblCalData_TEMP.Hide();
                    // leggo dati di calibrazione pH e ION
                    CalibrationData.Add(clsDevice.enmMeasureType.pH);
                    CalibrationData.Add(clsDevice.enmMeasureType.ION);
                    break;
                case "74":  // SG78x
                    // Mostro solo campi relativi a pH, ORP, ION
                    lblInfoCalION.Show();
                    lblInfoCalDO.Hide();
                    lblInfoCalCOND.Hide();
                    lblInfoCalpH.Show();
                    lblInfoCalORP.Show();
                    lblInfoCalTEMP.Hide();
                    lblCalData_ION.Show();
                    lblCalData_DO.Hide();
                    lblCalData_COND.Hide();
                    lblCalData_pH.Show();
                    lblCalData_ORP.Show();
                    lblCalData_TEMP.Hide();
                    // leggo dati di calibrazione pH, ORP, ION
                    CalibrationData.Add(clsDevice.enmMeasureType.pH);
                    CalibrationData.Add(clsDevice.enmMeasureType.ORP);
                    CalibrationData.Add(clsDevice.enmMeasureType.ION);
                    break;
                // Conductivity models; conductivity is always requested as Cond_S_cm, whatever
                // unit the code's description mentions.
                case "36":  // SG2/SG20 Cond.
                case "51":  // SG2/SG20-K
                case "57":  // SG20-ELK
                case "72":  // SG1-TL
                case "64":  // SG-LF
                case "75":  // SG81
                case "67":  // SG2/SG20 Cond./cm
                case "33":  // SG2 Cond.
                case "40":  // SG20 Cond.
                case "54":  // K-FK
                case "60":  // LF-FK
                    // Mostro solo campo relativo a COND
                    lblInfoCalION.Hide();
                    lblInfoCalDO.Hide();
                    lblInfoCalCOND.Show();
                    lblInfoCalpH.Hide();
                    lblInfoCalORP.Hide();
                    lblInfoCalTEMP.Hide();
                    lblCalData_ION.Hide();
                    lblCalData_DO.Hide();
                    lblCalData_COND.Show();
                    lblCalData_pH.Hide();
                    lblCalData_ORP.Hide();
                    lblCalData_TEMP.Hide();
                    // leggo dati di calibrazione COND
                    CalibrationData.Add(clsDevice.enmMeasureType.Cond_S_cm);
                    break;
                // Conductivity combined with pH, requested in that order.
                case "37":  // SG2 Cond.Temp/SG20 Cond.Temp
                case "52":  // SG2-K-FK
                case "58":  // SG20-ELK-FK
                case "65":  // SG-LF-FK
                    // Mostro solo campi relativi a pH e COND
                    lblInfoCalION.Hide();
                    lblInfoCalDO.Hide();
                    lblInfoCalCOND.Show();
                    lblInfoCalpH.Show();
                    lblInfoCalORP.Hide();
                    lblInfoCalTEMP.Hide();
                    lblCalData_ION.Hide();
                    lblCalData_DO.Hide();
                    lblCalData_COND.Show();
                    lblCalData_pH.Show();
                    lblCalData_ORP.Hide();
                    lblCalData_TEMP.Hide();
                    // leggo dati di calibrazione pH e COND
                    CalibrationData.Add(clsDevice.enmMeasureType.pH);
                    CalibrationData.Add(clsDevice.enmMeasureType.Cond_S_cm);
                    break;
                case "68":  // SG23 PC Temp
                    // Mostro solo campi relativi a pH, ORP, COND
                    lblInfoCalION.Hide();
                    lblInfoCalDO.Hide();
                    lblInfoCalCOND.Show();
                    lblInfoCalpH.Show();
                    lblInfoCalORP.Show();
                    lblInfoCalTEMP.Hide();
                    lblCalData_ION.Hide();
                    lblCalData_DO.Hide();
                    lblCalData_COND.Show();
                    lblCalData_pH.Show();
                    lblCalData_ORP.Show();
                    lblCalData_TEMP.Hide();
                    // leggo dati di calibrazione pH, ORP, COND
                    CalibrationData.Add(clsDevice.enmMeasureType.pH);
                    CalibrationData.Add(clsDevice.enmMeasureType.ORP);
                    CalibrationData.Add(clsDevice.enmMeasureType.Cond_S_cm);
                    break;
                case "34":  // SG2 Cond.PH/SG20 Cond.PH.
                case "41":  // SG20 Cond.PH
                case "55":  // SG2-2K62-FK
                case "61":  // SG2-2DK62-FK
                    // Mostro solo campi relativi a pH, ORP, COND.
                    lblInfoCalION.Hide();
                    lblInfoCalDO.Hide();
                    lblInfoCalCOND.Show();
                    lblInfoCalpH.Show();
                    lblInfoCalORP.Show();
                    lblInfoCalTEMP.Hide();
                    lblCalData_ION.Hide();
                    lblCalData_DO.Hide();
                    lblCalData_COND.Show();
                    lblCalData_pH.Show();
                    lblCalData_ORP.Show();
                    lblCalData_TEMP.Hide();
                    // leggo dati di calibrazione pH, ORP, COND
                    CalibrationData.Add(clsDevice.enmMeasureType.pH);
                    CalibrationData.Add(clsDevice.enmMeasureType.ORP);
                    CalibrationData.Add(clsDevice.enmMeasureType.Cond_S_cm);
                    break;
                // pH, conductivity and ION, without ORP.
                case "73":  // SG72
                    // Mostro solo campi relativi a pH, COND, ION
                    lblInfoCalION.Show();
                    lblInfoCalDO.Hide();
                    lblInfoCalCOND.Show();
                    lblInfoCalpH.Show();
                    lblInfoCalORP.Hide();
                    lblInfoCalTEMP.Hide();
                    lblCalData_ION.Show();
                    lblCalData_DO.Hide();
                    lblCalData_COND.Show();
                    lblCalData_pH.Show();
                    lblCalData_ORP.Hide();
                    lblCalData_TEMP.Hide();
                    // leggo dati di calibrazione pH, COND e ION
                    CalibrationData.Add(clsDevice.enmMeasureType.pH);
                    CalibrationData.Add(clsDevice.enmMeasureType.Cond_S_cm);
                    CalibrationData.Add(clsDevice.enmMeasureType.ION);
                    break;
                // The four types pH, ORP, conductivity and ION are requested together, in that
                // order.
                case "76":  // SG98x
                    // Mostro solo campi relativi a pH, ORP, COND, ION
                    lblInfoCalION.Show();
                    lblInfoCalDO.Hide();
                    lblInfoCalCOND.Show();
                    lblInfoCalpH.Show();
                    lblInfoCalORP.Show();
                    lblInfoCalTEMP.Hide();
                    lblCalData_ION.Show();
                    lblCalData_DO.Hide();
                    lblCalData_COND.Show();
                    lblCalData_pH.Show();
                    lblCalData_ORP.Show();
                    lblCalData_TEMP.Hide();
                    // leggo dati di calibrazione pH, ORP, COND, ION
                    CalibrationData.Add(clsDevice.enmMeasureType.pH);
                    CalibrationData.Add(clsDevice.enmMeasureType.ORP);
                    CalibrationData.Add(clsDevice.enmMeasureType.Cond_S_cm);
                    CalibrationData.Add(clsDevice.enmMeasureType.ION);
                    break;
                // Dissolved-oxygen models; oxygen is requested as O2_perc, and Update_CalData_OXY
                // treats these codes by its flag-only rule.
                case "38":  // SG6
                case "42":  // D.O. Standard
                case "43":  // D.O. Advanced
                    // Mostro solo campi relativi a D.O.
                    lblInfoCalION.Hide();
                    lblInfoCalDO.Show();
                    lblInfoCalCOND.Hide();
                    lblInfoCalpH.Hide();
                    lblInfoCalORP.Hide();
                    lblInfoCalTEMP.Hide();
                    lblCalData_ION.Hide();
                    lblCalData_DO.Show();
                    lblCalData_COND.Hide();
                    lblCalData_pH.Hide();
                    lblCalData_ORP.Hide();
                    lblCalData_TEMP.Hide();
                    // leggo dati di calibrazione D.O.
                    CalibrationData.Add(clsDevice.enmMeasureType.O2_perc);
                    break;
                // No type is added, so the device request below is made with an empty list while
                // every label is hidden.
                case "04":  // HD40
                    // Non mostro dati calibrazione
                    lblInfoCalION.Hide();
                    lblInfoCalDO.Hide();
                    lblInfoCalCOND.Hide();
                    lblInfoCalpH.Hide();
                    lblInfoCalORP.Hide();
                    lblInfoCalTEMP.Hide();
                    lblCalData_ION.Hide();
                    lblCalData_DO.Hide();
                    lblCalData_COND.Hide();
                    lblCalData_pH.Hide();
                    lblCalData_ORP.Hide();
                    lblCalData_TEMP.Hide();
                    break;
                // Temperature is requested as Temperature_C; for this code Update_CalData_Temp
                // shows only channels CH1 and CH2.
                case "08":  // Pt 100
                    // Mostro solo campi relativi a TEMP
                    lblInfoCalION.Hide();
                    lblInfoCalDO.Hide();
                    lblInfoCalCOND.Hide();
                    lblInfoCalpH.Hide();
                    lblInfoCalORP.Hide();
                    lblInfoCalTEMP.Show();
                    lblCalData_ION.Hide();
                    lblCalData_DO.Hide();
                    lblCalData_COND.Hide();
                    lblCalData_pH.Hide();
                    lblCalData_ORP.Hide();
                    lblCalData_TEMP.Show();
                    // Leggo dati di calibrazione TEMP
                    CalibrationData.Add(clsDevice.enmMeasureType.Temperature_C);
                    break;
                // Same labels and request as the case above, but Update_CalData_Temp gives this
                // code four channels and probe ID lines.
                case "10":  // Pt 1000 4CH
                    // Mostro solo campi relativi a TEMP
                    lblInfoCalION.Hide();
                    lblInfoCalDO.Hide();
                    lblInfoCalCOND.Hide();
                    lblInfoCalpH.Hide();
                    lblInfoCalORP.Hide();
                    lblInfoCalTEMP.Show();
                    lblCalData_ION.Hide();
                    lblCalData_DO.Hide();
                    lblCalData_COND.Hide();
                    lblCalData_pH.Hide();
                    lblCalData_ORP.Hide();
                    lblCalData_TEMP.Show();
                    CalibrationData.Add(clsDevice.enmMeasureType.Temperature_C);
                    break;
                // Five types are requested; temperature is neither shown nor requested for this
                // code. Update_CalData_OXY also checks this code, counting any oxygen list entries
                // as a calibration.
                case "46":  // Multimodal control unit
                    // Mostro tutti i campi
                    lblInfoCalION.Show();
                    lblInfoCalDO.Show();
                    lblInfoCalCOND.Show();
                    lblInfoCalpH.Show();
                    lblInfoCalORP.Show();
                    lblInfoCalTEMP.Hide();
                    lblCalData_ION.Show();
                    lblCalData_DO.Show();
                    lblCalData_COND.Show();
                    lblCalData_pH.Show();
                    lblCalData_ORP.Show();
                    lblCalData_TEMP.Hide();
                    // leggo dati di calibrazione pH, ORP, COND, ION, DO
                    CalibrationData.Add(clsDevice.enmMeasureType.pH);
                    CalibrationData.Add(clsDevice.enmMeasureType.ORP);
                    CalibrationData.Add(clsDevice.enmMeasureType.Cond_S_cm);
                    CalibrationData.Add(clsDevice.enmMeasureType.ION);
                    CalibrationData.Add(clsDevice.enmMeasureType.O2_perc);
                    break;

                // Any code not listed hides all labels and leaves the request list empty, exactly
                // like the no-calibration case.
                default:
                    // Non mostro campi perché strumento non supportato o senza modulo o senza modulo ORP o non configurato correttamente
                    lblInfoCalION.Hide();
                    lblInfoCalDO.Hide();
                    lblInfoCalCOND.Hide();
                    lblInfoCalpH.Hide();
                    lblInfoCalORP.Hide();
                    lblInfoCalTEMP.Hide();
                    lblCalData_ION.Hide();
                    lblCalData_DO.Hide();
                    lblCalData_COND.Hide();
                    lblCalData_pH.Hide();
                    lblCalData_ORP.Hide();
                    lblCalData_TEMP.Hide();
                    break;
            }

            // imposto strutture dati a stringa vuota
            clsShared.Device.CalibrationData_pH.Clear();
            // These structures are emptied before the request for every model, including types
            // that will not be requested. This keeps values read from a previously connected meter
            // out of the labels.
            clsShared.Device.CalibrationData_Cond.Clear();
            clsShared.Device.CalibrationData_Oxy.Clear();
            clsShared.Device.CalibrationData_Ion.Clear();
            clsShared.Device.CalibrationData_ORP.Clear();
            clsShared.Device.CalibrationData_Temp.Clear();

            // All six label updates run regardless of model, so hidden labels also get text
            // rebuilt from structures the request did not fill. That text only becomes visible
            // once a later model shows the label.
            if (clsShared.Device.Command_GetCalibrationData(CalibrationData)) {
                Update_CalData_Temp();
                Update_CalData_pH();
                Update_CalData_COND();
                Update_CalData_OXY();
                Update_CalData_ION();
                Update_CalData_ORP();
            }

        } // UpdateInformations

        /// <summary>
        /// Builds one block per channel, separated by a blank line. Code "10" gets four channels,
        /// each optionally headed by a probe ID line; any other code gets CH1 and CH2 only.
        /// </summary>
        private void Update_CalData_Temp() {
            string results = string.Empty;
            // CH1
            results += "CH1:\n";
            // The probe ID is shown with dashes turned into spaces and is skipped when nothing but
            // dashes and blanks remain. For example "AB-12" is shown as "ID:AB 12", while "--" is
            // left out.
            if (clsShared.Device.ModelID == "10" && clsShared.Device.Parameter("ProbeID_CH1").Value.ToString().Replace('-', ' ').Trim() != "") {
                results += "ID:" + clsShared.Device.Parameter("ProbeID_CH1").Value.ToString().Replace('-', ' ') + "\n";
            }
            // A channel counts as calibrated only when its date is non-empty; then date and time
            // share one line and the offset follows. Otherwise the translated not-calibrated text
            // takes the place of both lines.
            if (clsShared.Device.CalibrationData_Temp.Date_CH1 != string.Empty) {
                results += clsShared.Device.CalibrationData_Temp.Date_CH1 + " - " + clsShared.Device.CalibrationData_Temp.Time_CH1 + "\n";
                results += trnStr_Offset + " = " + clsShared.Device.CalibrationData_Temp.Offset_CH1;
            } else {
                results += trnStr_NotCalibrated;
            }
            //CH2
            results += "\n\nCH2:\n";
            if (clsShared.Device.ModelID == "10" && clsShared.Device.Parameter("ProbeID_CH2").Value.ToString().Replace('-', ' ').Trim() != "") {
                results += "ID:" + clsShared.Device.Parameter("ProbeID_CH2").Value.ToString().Replace('-', ' ') + "\n";
            }
            if (clsShared.Device.CalibrationData_Temp.Date_CH2 != string.Empty) {
                results += clsShared.Device.CalibrationData_Temp.Date_CH2 + " - " + clsShared.Device.CalibrationData_Temp.Time_CH2 + "\n";
                results += trnStr_Offset + " = " + clsShared.Device.CalibrationData_Temp.Offset_CH2;
            } else {
                results += trnStr_NotCalibrated;
            }
            // Solo per Pt 1000 4CH
            if (clsShared.Device.ModelID == "10") {
                //CH3
                results += "\n\nCH3:\n";
                // Reached only for code "10", so these last two channel blocks never appear for
                // other temperature models.
                if (clsShared.Device.ModelID == "10" && clsShared.Device.Parameter("ProbeID_CH3").Value.ToString().Replace('-', ' ').Trim() != "") {
                    results += "ID:" + clsShared.Device.Parameter("ProbeID_CH3").Value.ToString().Replace('-', ' ') + "\n";
                }
                if (clsShared.Device.CalibrationData_Temp.Date_CH3 != string.Empty) {
                    results += clsShared.Device.CalibrationData_Temp.Date_CH3 + " - " + clsShared.Device.CalibrationData_Temp.Time_CH3 + "\n";
                    results += trnStr_Offset + " = " + clsShared.Device.CalibrationData_Temp.Offset_CH3;
                } else {
                    results += trnStr_NotCalibrated;
                }
                //CH4
                results += "\n\nCH4:\n";
                if (clsShared.Device.ModelID == "10" && clsShared.Device.Parameter("ProbeID_CH4").Value.ToString().Replace('-', ' ').Trim() != "") {
                    results += "ID:" + clsShared.Device.Parameter("ProbeID_CH4").Value.ToString().Replace('-', ' ') + "\n";
                }
                if (clsShared.Device.CalibrationData_Temp.Date_CH4 != string.Empty) {
                    results += clsShared.Device.CalibrationData_Temp.Date_CH4 + " - " + clsShared.Device.CalibrationData_Temp.Time_CH4 + "\n";
                    results += trnStr_Offset + " = " + clsShared.Device.CalibrationData_Temp.Offset_CH4;
                } else {
                    results += trnStr_NotCalibrated;
                }
            }

            // The whole text is assigned at once, replacing anything left from the previous
            // refresh.
            lblCalData_TEMP.Text = results;
        } // Update_CalData_Temp

        /// <summary>
        /// Produces a header line, optional DHS probe lines, offsets and slopes, then a buffer
        /// section at the end. A pH calibration counts as present only when the buffer text built
        /// first is non-empty.
        /// </summary>
        private void Update_CalData_pH() {
            string results = string.Empty;
            string Buffers = string.Empty;
            results = string.Empty;

            // The L, M and H flags are written side by side without separators, so all three set
            // gives "(L)(M)(H)".
            if (clsShared.Device.CalibrationData_pH.L) {
                Buffers += "(L)";
            }
            if (clsShared.Device.CalibrationData_pH.M) {
                Buffers += "(M)";
            }
            if (clsShared.Device.CalibrationData_pH.H) {
                Buffers += "(H)";
            }
            // The custom marker goes on its own line only when some flag text precedes it; on its
            // own it stands alone.
            if (clsShared.Device.CalibrationData_pH.Custom) {
                if (Buffers != string.Empty) {
                    Buffers += "\n";
                }
                Buffers += trnStr_Custom;
            }


            // Each listed buffer becomes a "pH: value" line, tagged with the uppercased custom
            // text when its flag is set. IsCustomBuffer is read at the same index as Buffer, so it
            // needs at least as many entries.
            if (clsShared.Device.CalibrationData_pH.Buffer.Count > 0) {
                for (int i = 0; i < clsShared.Device.CalibrationData_pH.Buffer.Count; i++) {
                    Buffers += ((i == 0) ? string.Empty : "\n") + (clsShared.Device.CalibrationData_pH.IsCustomBuffer[i] ? "[" + trnStr_Custom.ToUpper() + "] " : "") + "pH: " + clsShared.Device.CalibrationData_pH.Buffer[i];
                }
            }
            // The header is either the not-calibrated text or date and time. The temperature and
            // its separating dash are added only when a temperature string is present.
            if (Buffers == string.Empty) {
                results = trnStr_NotCalibrated;
            } else {
                results += clsShared.Device.CalibrationData_pH.Date + " - " + clsShared.Device.CalibrationData_pH.Time + (clsShared.Device.CalibrationData_pH.Temperature == string.Empty ? string.Empty : " - ") + clsShared.Device.CalibrationData_pH.Temperature;
            }

            // DHS probe type and batch lines are appended even when the probe is not calibrated.
            // The bare "(DHS)" marker is used only when neither field is set but the device
            // reports DHS present.
            if (clsShared.Device.CalibrationData_pH.DHS_ProbeLot != string.Empty || clsShared.Device.CalibrationData_pH.DHS_ProbeType != string.Empty) {
                if (clsShared.Device.CalibrationData_pH.DHS_ProbeType != string.Empty) {
                    results += "\n" + trnStr_DhsSensor + ": ";
                    results += clsShared.Device.CalibrationData_pH.DHS_ProbeType;
                }
                if (clsShared.Device.CalibrationData_pH.DHS_ProbeLot != string.Empty) {
                    results += "\n" + trnStr_DhsBatch + ": ";
                    results += clsShared.Device.CalibrationData_pH.DHS_ProbeLot;
                }
            } else if (clsShared.Device.DHS_Found) {
                results += "\n(DHS)";
            }
            // Offsets, slopes and the buffer section are all skipped when there is no calibration,
            // leaving the header and any DHS lines.
            if (Buffers != string.Empty) {
                for (int index = 0; index < clsShared.Device.CalibrationData_pH.Offset.Count; index++) {
                    results += "\n" + trnStr_Offset + " = " + clsShared.Device.CalibrationData_pH.Offset[index];
                }

                // With thresholds, slopes are shown as a ranged table; without them, the acid and
                // basic slope lists below are used instead.
                if (clsShared.Device.CalibrationData_pH.Threshold.Count > 0) {
                    // The range and slope captions are pushed apart to fill 32 characters; with
                    // captions "Range" and "Slope" the gap is 22 spaces. Their combined length
                    // must stay within 32, because a negative count makes the string constructor
                    // throw.
                    results += "\n\n" + trnStr_Range + new string(' ', 32-(trnStr_Range.Length+trnStr_Slope.Length)) + trnStr_Slope;
                    results += "\n" + new string('-', 32);
                    string CurrentThreshold = string.Empty, currentSlope = string.Empty;
                    for(int index = 0; index < clsShared.Device.CalibrationData_pH.Slope_perc.Count; index++) {
                        results += "\n";
                        // Row index pairs thresholds index and index+1, so Threshold needs one
                        // more entry than Slope_perc. Two slopes, for example, read thresholds 0,
                        // 1 and 2.
                        CurrentThreshold = string.Format("({0} | {1})", clsShared.Device.CalibrationData_pH.Threshold[index], clsShared.Device.CalibrationData_pH.Threshold[index + 1]);
                        // The slope string is parsed as the meter writes it (a dot for decimals)
                        // and rounded to a whole percent, so 97.6 is shown as 98%.
                        currentSlope = string.Format("{0:0}%", float.Parse(clsShared.Device.CalibrationData_pH.Slope_perc[index], System.Globalization.CultureInfo.InvariantCulture));
                        // The row is padded to 32 characters. "(0.00 | 7.00)" is 13 characters and
                        // "98%" is 3, so 16 spaces go between them; a row longer than 32 would
                        // make the padding count negative and throw.
                        results += CurrentThreshold + new string(' ', 32 - (CurrentThreshold.Length + currentSlope.Length)) + currentSlope;
                    }
                } else {
                    // Each slope is labelled basic or acid by the flag at the same index, so
                    // isBasicSlope and isBasicSlope_perc need as many entries as their value
                    // lists. Raw slopes are listed first, then percentage slopes with a "%"
                    // appended.
                    for (int index = 0; index < clsShared.Device.CalibrationData_pH.Slope.Count; index++) {
                        results += "\n" + (clsShared.Device.CalibrationData_pH.isBasicSlope[index] ? trnStr_Basic : trnStr_Acid) + " " + clsShared.Device.CalibrationData_pH.Slope[index];
                    }
                    for (int index = 0; index < clsShared.Device.CalibrationData_pH.Slope_perc.Count; index++) {
                        results += "\n" + (clsShared.Device.CalibrationData_pH.isBasicSlope_perc[index] ? trnStr_Basic : trnStr_Acid) + " " + clsShared.Device.CalibrationData_pH.Slope_perc[index] + "%";
                    }
                }
            }

            // The buffer section always comes last, after a blank line and the translated buffers
            // caption.
            if (Buffers != string.Empty) {
                results += "\n\n" + trnStr_Buffers + ":\n" + Buffers;
            }

            lblCalData_pH.Text = results;
        } // Update_CalData_pH

        /// <summary>
        /// Mirrors the pH layout, but the ranged table shows cell constants instead of slopes, and
        /// there are no offsets or DHS lines.
        /// </summary>
        private void Update_CalData_COND() {
            string results = string.Empty;
            string Buffers = string.Empty;
            results = string.Empty;

            if (clsShared.Device.CalibrationData_Cond.L) {
                Buffers += "(L)";
            }
            if (clsShared.Device.CalibrationData_Cond.M) {
                Buffers += "(M)";
            }
            // Either high-point flag adds a single "(H)", so both set still show it once.
            if (clsShared.Device.CalibrationData_Cond.H1 || clsShared.Device.CalibrationData_Cond.H2) {
                Buffers += "(H)";
            }
            if (clsShared.Device.CalibrationData_Cond.Custom) {
                if (Buffers != string.Empty) {
                    Buffers += "\n";
                }
                Buffers += trnStr_Custom;
            }

            if (clsShared.Device.CalibrationData_Cond.Buffer.Count > 0) {
                for (int i = 0; i < clsShared.Device.CalibrationData_Cond.Buffer.Count; i++) {
                    // Conductivity buffer values are listed bare, with no prefix, one per line,
                    // tagged when custom.
                    Buffers += (i == 0 ? string.Empty : "\n") + (clsShared.Device.CalibrationData_Cond.IsCustomBuffer[i] ? "[" + trnStr_Custom.ToUpper() + "] " : "") + clsShared.Device.CalibrationData_Cond.Buffer[i];
                }
            }



            if (Buffers == string.Empty) { 
                results = trnStr_NotCalibrated;
            } else {
                results += clsShared.Device.CalibrationData_Cond.Date + " - " + clsShared.Device.CalibrationData_Cond.Time + (clsShared.Device.CalibrationData_Cond.Temperature == string.Empty ? string.Empty : " - ") + clsShared.Device.CalibrationData_Cond.Temperature;
            }
            if (Buffers != string.Empty) {
                if (clsShared.Device.CalibrationData_Cond.Threshold.Count > 0) {
                    // Same 32-character header as the pH table, with the cell-constant caption in
                    // the right column.
                    results += "\n\n" + trnStr_Range + new string(' ', 32 - (trnStr_Range.Length + trnStr_CellConstant.Length)) + trnStr_CellConstant;
                    results += "\n" + new string('-', 32);
                    string CurrentThreshold = string.Empty, currentSlope = string.Empty;
                    for (int index = 0; index < clsShared.Device.CalibrationData_Cond.K_Cell_Value.Count; index++) {
                        results += "\n";
                        // As with pH, Threshold needs one more entry than K_Cell_Value for the
                        // index+1 read.
                        CurrentThreshold = string.Format("({0} | {1})", clsShared.Device.CalibrationData_Cond.Threshold[index], clsShared.Device.CalibrationData_Cond.Threshold[index + 1]);
                        // The cell constant is parsed as the meter writes it (a dot for decimals)
                        // and shown with two decimals, so 0.4756 becomes 0.48.
                        currentSlope = string.Format("{0:0.00}", float.Parse(clsShared.Device.CalibrationData_Cond.K_Cell_Value[index], System.Globalization.CultureInfo.InvariantCulture));
                        // The parse uses the invariant culture, but the output format uses the
                        // current one, so on a machine whose culture uses a decimal comma the
                        // value appears as "0,48".
                        results += CurrentThreshold + new string(' ', 32 - (CurrentThreshold.Length + currentSlope.Length)) + currentSlope;
                    }
                } else {
                    // Without thresholds, a blank line separates the header from the plain
                    // cell-constant list, one value per line.
                    results += "\n";
                    for (int index = 0; index < clsShared.Device.CalibrationData_Cond.K_Cell.Count; index++) {
                        results += "\n" + clsShared.Device.CalibrationData_Cond.K_Cell[index];
                    }
                }
            }

            if (Buffers != string.Empty) {
                results += "\n\n" + trnStr_Buffers + ":\n" + Buffers;
            }

            lblCalData_COND.Text = results;
        } // Update_CalData_COND

        /// <summary>
        /// Unlike pH and conductivity, calibration here is decided by a separate flag, because the
        /// multi-parameter unit can report oxygen values without any buffer flags.
        /// </summary>
        private void Update_CalData_OXY() {
            bool found = false;
            string results = string.Empty;
            string Buffers = string.Empty;
            results = string.Empty;

            if (clsShared.Device.CalibrationData_Oxy.L) {
                Buffers += "(L)";
            }
            if (clsShared.Device.CalibrationData_Oxy.M) {
                Buffers += "(M)";
            }
            if (clsShared.Device.CalibrationData_Oxy.H) {
                Buffers += "(H)";
            }
            if (clsShared.Device.CalibrationData_Oxy.Custom) {
                if (Buffers != string.Empty) {
                    Buffers += "\n";
                }
                Buffers += trnStr_Custom;
            }

            // For every code except "46", only the L, M, H and custom flags count. For "46", any
            // offset, efficiency, salinity or pressure entry also marks the oxygen as calibrated.
            if (clsShared.Device.ModelID != "46") { // DO normale
                if (Buffers != string.Empty) {
                    found = true;
                }
            } else { // DO da multimetro
                if (Buffers != string.Empty || clsShared.Device.CalibrationData_Oxy.Offset.Count > 0 || clsShared.Device.CalibrationData_Oxy.Efficiency.Count > 0 || clsShared.Device.CalibrationData_Oxy.Salinity.Count > 0 || clsShared.Device.CalibrationData_Oxy.Pressure.Count > 0) {
                    found = true;
                }
            }

            if (!found) {
                results = trnStr_NotCalibrated;
            } else {
                results += clsShared.Device.CalibrationData_Oxy.Date + " - " + clsShared.Device.CalibrationData_Oxy.Time + (clsShared.Device.CalibrationData_Oxy.Temperature == string.Empty ? string.Empty : " - ") + clsShared.Device.CalibrationData_Oxy.Temperature;
            }
            // The four value lists are printed in a fixed order after a blank line: offsets,
            // efficiencies, salinities, pressures.
            if (found) {
                results += "\n";
                for (int i = 0; i < clsShared.Device.CalibrationData_Oxy.Offset.Count; i++) {
                    results += "\n" + trnStr_Offset + " = " + clsShared.Device.CalibrationData_Oxy.Offset[i];
                }
                for (int i = 0; i < clsShared.Device.CalibrationData_Oxy.Efficiency.Count; i++) {
                    results += "\n" + trnStr_Efficiency + " = " + clsShared.Device.CalibrationData_Oxy.Efficiency[i];
                }
                for (int i = 0; i < clsShared.Device.CalibrationData_Oxy.Salinity.Count; i++) {
                    results += "\n" + trnStr_Salinity + " = " + clsShared.Device.CalibrationData_Oxy.Salinity[i];
                }
                for (int i = 0; i < clsShared.Device.CalibrationData_Oxy.Pressure.Count; i++) {
                    results += "\n" + trnStr_Pressure + " = " + clsShared.Device.CalibrationData_Oxy.Pressure[i];
                }
            }
            // The buffer section is tied to the flag text, not to the found flag, so a "46"
            // calibration with values but no flags shows no buffer section.
            if (Buffers != string.Empty) {
                results += "\n\n" + trnStr_Buffers + ":\n" + Buffers;
            }

            lblCalData_DO.Text = results;
        } // Update_CalData_OXY

        /// <summary>
        /// ION calibration counts as present only when the buffer list has entries; there are no
        /// L/M/H flags for this type.
        /// </summary>
        private void Update_CalData_ION() {
            string results = string.Empty;
            string Buffers = string.Empty;
            results = string.Empty;
            if (clsShared.Device.CalibrationData_Ion.Buffer.Count > 0) {
                for (int i = 0; i < clsShared.Device.CalibrationData_Ion.Buffer.Count; i++) {
                    // Each buffer line carries the ion unit after its value, for example "10 mg/l"
                    // when the unit is "mg/l".
                    Buffers += (i == 0 ? string.Empty : "\n") + clsShared.Device.CalibrationData_Ion.Buffer[i] + " " + clsShared.Device.CalibrationData_Ion.IonMeasureUnit;
                }
            }

            if (Buffers == string.Empty) { 
                results = trnStr_NotCalibrated;
            } else {
                results += clsShared.Device.CalibrationData_Ion.Date + " - " + clsShared.Device.CalibrationData_Ion.Time + (clsShared.Device.CalibrationData_Ion.Temperature == string.Empty ? string.Empty : " - ") + clsShared.Device.CalibrationData_Ion.Temperature;
            }
            // The range table appears only when there is a calibration and thresholds were
            // reported; otherwise only the header and buffers are shown.
            if (Buffers != string.Empty && clsShared.Device.CalibrationData_Ion.Threshold.Count > 0) {
                // The extra 3 covers the " (" and ")" around the unit. With "Range", "mg/l" and
                // "Slope", the left part "Range (mg/l)" is 12 characters, so 15 spaces fill the
                // line to 32.
                results += "\n\n" + trnStr_Range + " (" +clsShared.Device.CalibrationData_Ion.IonMeasureUnit+")"+ new string(' ', 32 - (trnStr_Range.Length + clsShared.Device.CalibrationData_Ion.IonMeasureUnit.Length + trnStr_Slope.Length + 3)) + trnStr_Slope;
                results += "\n" + new string('-', 32);
                string CurrentThreshold = string.Empty, currentSlope = string.Empty;
                for (int index = 0; index < clsShared.Device.CalibrationData_Ion.Slope_perc.Count; index++) {
                    results += "\n";
                    CurrentThreshold = string.Format("({0} | {1})", clsShared.Device.CalibrationData_Ion.Threshold[index], clsShared.Device.CalibrationData_Ion.Threshold[index + 1]);
                    // As in the pH table, the slope is parsed with a dot as the decimal mark and
                    // rounded to a whole percent. Threshold needs one more entry than Slope_perc.
                    currentSlope = string.Format("{0:0}%", float.Parse(clsShared.Device.CalibrationData_Ion.Slope_perc[index], System.Globalization.CultureInfo.InvariantCulture));
                    results += CurrentThreshold + new string(' ', 32 - (CurrentThreshold.Length + currentSlope.Length)) + currentSlope;
                }
            }

            // The buffer list closes the text, after a blank line, only when a calibration is
            // present.
            if (Buffers != string.Empty) {
                results += "\n\n" + trnStr_Buffers + ":\n" + Buffers;
            }

            // Assigned whether or not the ION labels are visible for the current model.
            lblCalData_ION.Text = results;
        } // Update_CalData_ION

    }
}
