/*
 * Talks to a meter over a serial port with text commands (GET, SET, RMD, BOOT and the firmware
 * commands) and parses its replies into measures, calibration data, stored records, profiles,
 * events and analysis templates. Commands go through SerialPort_WriteCommand, and the callers here
 * treat an empty reply as no answer. TryConnect and CheckConnection find and keep the port, and
 * ReleasePort replaces the port object each time it lets go. Parameter values are cached by name,
 * so reading a name that was never fetched gives an empty string. The static helpers turn measure
 * types into table modes, units and colours.
 */
namespace DataLink
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO.Ports;
    using System.Linq;
    using System.Reflection;

    /************************************************************************************/

    public partial class clsDevice
    {
        /// <summary>
        /// ParseMeasures accepts only these names; a reply item whose name matches none of them is
        /// skipped.
        /// </summary>
        public enum enmMeasureType { ALL, Date, Time, Sample_Id, RealTimeInfo, pH, mV, ORP, rH, Cond_S_cm, Cond_mS_cm, TDS, Salinity, ION, O2_perc, O2_mg_l, O2_mbar, Temperature_C, Temperature_F }
        /// <summary>
        /// The member name is sent as the argument of BOOT, as in "BOOT ACQ".
        /// </summary>
        public enum enmBootLoaderType { ACQ, STL }
        /// <summary>
        /// Read by name from the second field of each event line, then cast to the byte kept in
        /// t_EventLog.LogType.
        /// </summary>
        public enum enm_EventLogType : byte { Menu_pH, Menu_Cond, Menu_ION, Menu_ORP, Menu_O2, Menu_Analysis, Menu_Multiview, Menu_DataLog, Menu_Config, Calibration, Profile }
        /// <summary>
        /// This enum and the next are read by name from the third field, for calibration and
        /// profile events only.
        /// </summary>
        public enum enm_EventLogSubType_Calibration : byte { pH, COND, ION, ORP }
        public enum enm_EventLogSubType_Profile : byte { Login, Logout, Ins_Profile, Del_Profile, Upd_Profile }
        /// <summary>
        /// UNKNOWN is also what clsShared.GetProfileFromId gives for an id missing from the profile
        /// list.
        /// </summary>
        public enum enm_ProfileType { Admin, PowerUser, User, Guest, UNKNOWN }

        public class clsParameter
        {
            /// <summary>
            /// Holds the last value read or written; a parameter never read keeps an empty string,
            /// which the display code parses as no number.
            /// </summary>
            public object Value = string.Empty;
        }

        /// <summary>
        /// One measure of a reading or of a stored record: OnScreen marks the measures shown on
        /// the meter's display, M the ones stored by the meter.
        /// </summary>
        public class clsMeasure
        {
            public enmMeasureType Type;
            /// <summary>
            /// Kept as the meter's text; the display parses it with the invariant culture when it
            /// needs a number.
            /// </summary>
            public string Value = string.Empty;
            public bool MTC;
            public bool OnScreen;
            public bool M;
            public bool DHS;
        }

        /// <summary>
        /// Built by MeasureVisualizationOptions for a real-time line or a table row.
        /// </summary>
        public struct t_MeasureVisualizationOptions
        {
            public string TableDataMode;
            public string FormattedValue;
            public string MeasureUnit;
            public bool ShowTemperature;
        }

        /// <summary>
        /// Filled by ParseProfile from four '|' fields in the order Id, type name, Name, NickName.
        /// </summary>
        public struct t_Profile
        {
            public int Id;
            public enm_ProfileType ProfileType;
            public string Name;
            public string NickName;
        }

        public class t_CalibrationEvent { public string TextDescription = string.Empty; }
        /// <summary>
        /// OldProfileData is set only when the event line carries a second profile after the first.
        /// </summary>
        public class t_ProfileEvent { public t_Profile Profile; public t_Profile OldProfileData; public bool IsPasswordChange; }
        public class t_MenuEvent { public string ParameterDescription = string.Empty; public string ValueBeforeChange = string.Empty; public string ValueAfterChange = string.Empty; }

        /// <summary>
        /// One audit-trail entry; only the data object that matches LogType is filled, and the
        /// other two keep their empty defaults.
        /// </summary>
        public class t_EventLog
        {
            public DateTime DateAndTime;
            public byte LogType;
            public byte LogSubType;
            public int ProfileId;
            public string ProfileNickName = string.Empty;
            public t_CalibrationEvent CalibrationData = new t_CalibrationEvent();
            public t_ProfileEvent ProfileData = new t_ProfileEvent();
            public t_MenuEvent MenuData = new t_MenuEvent();
        }

        /// <summary>
        /// FieldsMask stays empty when isDefined is false; otherwise it holds 8 bytes, one bit per
        /// analysis field.
        /// </summary>
        public class t_Template
        {
            public string Name = string.Empty;
            public List<byte> FieldsMask = new List<byte>();
            public bool isDefined;
        }

        /// <summary>
        /// Where an analysis row's bit sits in every template's 8-byte mask.
        /// </summary>
        public struct t_AnalysisTemplateLink
        {
            /// <summary>
            /// Byte index 0 to 7, the field's position in AnalysisFields divided by 8.
            /// </summary>
            public int TemplateMaskByteId;
            /// <summary>
            /// A one-bit mask, not a bit number: field 10 gives 1 &lt;&lt; 2 = 0x04 in byte 1.
            /// </summary>
            public byte TemplateMaskByteBit;
        }

        /// <summary>
        /// Last calibration of one measure, as the meter sends it: "Field=value" pairs split by
        /// '|', lists split by ','. Each holder uses the fields of its measure.
        /// </summary>
        public class clsCalibrationData
        {
            /// <summary>
            /// Load sets only fields whose names match a key exactly; every other key in the reply
            /// is ignored.
            /// </summary>
            public string Date, Time, Temperature, DHS_ProbeLot, DHS_ProbeType, IonMeasureUnit;
            public string Date_CH1, Date_CH2, Date_CH3, Date_CH4, Time_CH1, Time_CH2, Time_CH3, Time_CH4, Offset_CH1, Offset_CH2, Offset_CH3, Offset_CH4;
            public bool L, M, H, H1, H2, Custom;
            public List<string> Buffer, Offset, Threshold, Slope, Slope_perc, K_Cell, K_Cell_Value, Efficiency, Salinity, Pressure;
            public List<bool> IsCustomBuffer, isBasicSlope, isBasicSlope_perc;

            /// <summary>
            /// Starts from Clear so no string or list field is null before the first Load.
            /// </summary>
            public clsCalibrationData() { Clear(); }

            public void Clear()
            {
                // Walks every public field, so a new string, bool or list field is reset and
                // loaded with no further code.
                foreach (FieldInfo field in GetType().GetFields())
                {
                    // Strings become empty, bools false, and the lists new empty lists made
                    // through their parameterless constructors.
                    if (field.FieldType == typeof(string)) field.SetValue(this, string.Empty);
                    else if (field.FieldType == typeof(bool)) field.SetValue(this, false);
                    else field.SetValue(this, Activator.CreateInstance(field.FieldType));
                }
            }

            /// <summary>
            /// Does not call Clear, so a field missing from the text keeps the value it had before.
            /// </summary>
            public void Load(string text)
            {
                // Example: "L=1|Buffer=4.01,7.00,|Slope=98.5" sets L true, Buffer to two items
                // (the empty tail is dropped) and Slope to one item.
                foreach (string pair in text.Split('|'))
                {
                    int equal = pair.IndexOf('=');
                    // A pair with no '=' or starting with it (equal is -1 or 0) names no field and
                    // is skipped.
                    FieldInfo field = equal > 0 ? GetType().GetField(pair.Substring(0, equal)) : null;
                    if (field == null) continue;
                    // Everything after the first '=' is the value, so a value may itself hold '='.
                    string value = pair.Substring(equal + 1);
                    string[] items = value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    // Strings take the whole value, commas included; bools, and each item of a
                    // bool list, are true only for exactly "1".
                    if (field.FieldType == typeof(string)) field.SetValue(this, value);
                    else if (field.FieldType == typeof(bool)) field.SetValue(this, value == "1");
                    else if (field.FieldType == typeof(List<string>)) field.SetValue(this, items.ToList());
                    else field.SetValue(this, items.Select(item => item == "1").ToList());
                }
            }
        }

        /// <summary>
        /// Registers of the parameters read and written with GET and SET.
        /// </summary>
        private static readonly Dictionary<string, string> Registers = new Dictionary<string, string>
        {
            { "Model", "120" }, { "Serial_Number", "121" }, { "Identification_Nr", "122" },
            { "Company_Name", "130" }, { "User_Id", "131" }, { "Sample_Id", "132" }, { "Password", "133" },
            { "DateFormat", "134" }, { "TimeFormat", "135" }, { "HOLD", "136" }, { "pH_Alarm", "137" }, { "ORP_Alarm", "138" },
            { "pH_Sensor_Id", "160" }, { "Cond_Sensor_Id", "180" }, { "Ion_Sensor_Id", "183" }, { "pH_Measure_Range_Check", "150" },
            { "pH_CalScad", "410" }, { "ISE_CalScad", "411" }, { "ORP_CalScad", "412" }, { "COND_CalScad", "413" }, { "CalScad_Mode", "414" },
            { "Ion_Unit", "300" }, { "ViewTempDifference", "700" }, { "DarkTheme", "701" }, { "ReferenceProbe", "702" }, { "Resolution", "703" },
            { "Alarms_CH1", "711" }, { "Alarms_CH2", "712" }, { "Alarms_CH3", "713" }, { "Alarms_CH4", "714" },
            { "RangeAlarm_CH1", "721" }, { "RangeAlarm_CH2", "722" }, { "RangeAlarm_CH3", "723" }, { "RangeAlarm_CH4", "724" },
            { "ProbeID_CH1", "731" }, { "ProbeID_CH2", "732" }, { "ProbeID_CH3", "733" }, { "ProbeID_CH4", "734" },
        };

        /// <summary>
        /// The analysis fields in the order of the meter's template masks: field n has bit n.
        /// </summary>
        private static readonly string[] AnalysisFields =
        {
            "Analysis_Sample_Id", "Analysis_Production_Lot", "Analysis_Method", "Analysis_Company_Name", "Analysis_User_Id",
            "Analysis_SuperVisor_Name", "Analysis_Laboratory", "Analysis_Env_Conditions", "Analysis_Sample_Conditions",
            "Analysis_pH_Sensor_Id", "Analysis_pH_Sensor_Lot", "Analysis_ION_Sensor_Id", "Analysis_ION_Sensor_Lot",
            "Analysis_ORP_Sensor_Id", "Analysis_ORP_Sensor_Lot", "Analysis_COND_Sensor_Id", "Analysis_COND_Sensor_Lot",
            "Analysis_BUF1_Lot", "Analysis_BUF1_ExpireDate", "Analysis_BUF2_Lot", "Analysis_BUF2_ExpireDate",
            "Analysis_BUF3_Lot", "Analysis_BUF3_ExpireDate", "Analysis_BUF4_Lot", "Analysis_BUF4_ExpireDate",
            "Analysis_BUF5_Lot", "Analysis_BUF5_ExpireDate", "Analysis_Notes",
        };

        /// <summary>
        /// Register of each measure's calibration data; Command_GetCalibrationData throws
        /// KeyNotFoundException for any type not listed here.
        /// </summary>
        private static readonly Dictionary<enmMeasureType, string> CalibrationRegisters = new Dictionary<enmMeasureType, string>
        {
            { enmMeasureType.pH, "901" }, { enmMeasureType.ORP, "902" }, { enmMeasureType.Cond_S_cm, "903" },
            { enmMeasureType.ION, "904" }, { enmMeasureType.O2_perc, "905" }, { enmMeasureType.Temperature_C, "906" },
        };

        /// <summary>
        /// ReleasePort replaces this object, so other code must read the field again rather than
        /// keep an old reference.
        /// </summary>
        public SerialPort SerialPort = new SerialPort();
        protected int _EnqTimer;
        private string _Name = string.Empty;
        private float _Version;
        private string _Model = string.Empty;
        private string _SerialNumber = string.Empty;
        private string _IdentificationNumber = string.Empty;
        /// <summary>
        /// Filled on demand by Parameter; Command_GetParameter and Command_SetParameter keep it in
        /// step with the meter.
        /// </summary>
        private Dictionary<string, clsParameter> ParametersGroup = new Dictionary<string, clsParameter>();

        /// <summary>
        /// Each holder is reloaded in place by Command_GetCalibrationData, so references to it stay
        /// valid.
        /// </summary>
        public clsCalibrationData CalibrationData_pH = new clsCalibrationData();
        public clsCalibrationData CalibrationData_ORP = new clsCalibrationData();
        public clsCalibrationData CalibrationData_Cond = new clsCalibrationData();
        public clsCalibrationData CalibrationData_Ion = new clsCalibrationData();
        public clsCalibrationData CalibrationData_Oxy = new clsCalibrationData();
        public clsCalibrationData CalibrationData_Temp = new clsCalibrationData();
        /// <summary>
        /// Set from the pH calibration reply only, and reset at the start of every
        /// Command_GetCalibrationData.
        /// </summary>
        public bool DHS_Found;

        /// <summary>
        /// The latest reading; Command_GetMeasures replaces the list rather than changing it.
        /// </summary>
        public List<clsMeasure> Measures = new List<clsMeasure>();
        /// <summary>
        /// One list of measures per stored record, in the meter's index order.
        /// </summary>
        public List<List<clsMeasure>> MemoryRecords = new List<List<clsMeasure>>();
        public List<t_EventLog> EventsLog = new List<t_EventLog>();
        public List<t_Profile> Profiles = new List<t_Profile>();
        public List<t_Template> Templates = new List<t_Template>();
        /// <summary>
        /// -1 when none has been read or the meter's reply was not a number.
        /// </summary>
        public int CurrentTemplateId = -1;
        /// <summary>
        /// One entry per name of Parameters("Analysis"), in the same order, so the k-th analysis
        /// name maps to _ATL[k].
        /// </summary>
        public List<t_AnalysisTemplateLink> _ATL = new List<t_AnalysisTemplateLink>();

        public clsDevice()
        {
            // Builds the first port object with its encoding and data handler.
            ReleasePort();
        }

        /// <summary>
        /// Closes the port; one whose device vanished may refuse to close, so a new port object
        /// takes its place.
        /// </summary>
        private void ReleasePort()
        {
            // Close may throw for a port whose device was unplugged; the error is dropped because
            // the object is replaced next anyway.
            try
            {
                SerialPort.Close();
            }
            catch (Exception)
            {
            }
            // The new port is closed and has no chosen name until TryConnect sets one.
            SerialPort = new SerialPort { Encoding = System.Text.Encoding.UTF8 };
            // Each arrival of data signals SerialPort_DataReceivedEvent; the handler has to be
            // attached again because the port object is new.
            SerialPort.DataReceived += (sender, e) => SerialPort_DataReceivedEvent.Set();
        }

        public string Name { get { return _Name; } }
        public float Version { get { return _Version; } }
        /// <summary>Two-digit model code sent by the meter, e.g. "76".</summary>
        public string ModelID { get { return _Model; } }
        public string SerialNumber { get { return _SerialNumber; } }
        public int EventsLogCount { get { return EventsLog.Count; } }

        public clsParameter Parameter(string name)
        {
            // Creates a missing entry, so a name never read returns a parameter whose value is an
            // empty string, never null.
            if (!ParametersGroup.ContainsKey(name)) ParametersGroup.Add(name, new clsParameter());
            return ParametersGroup[name];
        }

        /// <summary>
        /// The names of a group, in row order. "Analysis" gives the analysis fields that the
        /// model has, as Translate lists them.
        /// </summary>
        public List<string> Parameters(string group)
        {
            List<string> names = new List<string>();
            // Any group other than "Analysis" gives an empty list.
            if (group == "Analysis")
            {
                // Rows 9 to 14 (pH, ION and ORP sensor id and lot) are kept only for these models.
                bool sensors = new[] { "66", "68", "74", "76" }.Contains(ModelID);
                // Rows 15 and 16 (COND sensor id and lot) are kept only for these models.
                bool cond = new[] { "67", "68", "75", "76" }.Contains(ModelID);
                for (int i = 0; i < AnalysisFields.Length; i++)
                {
                    // Example: ModelID "67" drops rows 9 to 14 and keeps 15 and 16, giving 22 of
                    // the 28 names; "76" keeps all 28.
                    if ((i >= 9 && i < 15 && !sensors) || (i >= 15 && i < 17 && !cond)) continue;
                    names.Add(AnalysisFields[i]);
                }
            }
            return names;
        }

        private static string Register(string name)
        {
            // Analysis fields take register 500 plus their position, so "Analysis_Method" at 2
            // gives "502"; any other name must be in Registers, or the indexer throws
            // KeyNotFoundException.
            int field = Array.IndexOf(AnalysisFields, name);
            return field >= 0 ? (500 + field).ToString() : Registers[name];
        }

        public bool Command_GetParameter(string name)
        {
            // An empty reply leaves the cached value as it was.
            string reply = SerialPort_WriteCommand("GET " + Register(name), 500, false);
            if (reply != string.Empty) Parameter(name).Value = reply;
            return reply != string.Empty;
        }

        public bool Command_SetParameter(string name, string value)
        {
            // The value follows the register after one space; on success the cache takes the value
            // sent, not a value read back.
            bool result = SerialPort_WriteCommand("SET " + Register(name) + " " + value, 1000, false) != string.Empty;
            if (result) Parameter(name).Value = value;
            return result;
        }

        public bool Command_SetSerialNumber(string serialNumber)
        {
            // _SerialNumber changes only when the meter accepted the write.
            bool result = Command_SetParameter("Serial_Number", serialNumber);
            if (result) _SerialNumber = serialNumber;
            return result;
        }

        /// <summary>
        /// Scans the serial ports and keeps the first whose meter answers.
        /// </summary>
        public bool TryConnect()
        {
            // Starts from a fresh, closed port so nothing from an earlier scan stays open.
            ReleasePort();
            // Ports are tried in the order GetPortNames gives, and the first that answers with a
            // model is kept.
            foreach (string port in SerialPort.GetPortNames())
            {
                try
                {
                    SerialPort.PortName = port;
                    SerialPort.Open();
                    // Drops bytes already waiting so the first reply read belongs to the first
                    // command.
                    SerialPort.DiscardInBuffer();
                    Clear();
                    if (ReadDeviceInformation())
                    {
                        // A port that gave device information but no model is still rejected.
                        _Model = SerialPort_WriteCommand("RMD 102", 500, false);
                        // Taken from the parameter cache, which gives an empty string for a
                        // parameter never read.
                        _SerialNumber = Parameter("Serial_Number").Value.ToString();
                        _IdentificationNumber = Parameter("Identification_Nr").Value.ToString();
                        if (_Model != string.Empty) return true;
                    }
                    // Lets go of this port before the next one is tried.
                    ReleasePort();
                }
                catch (Exception)
                {
                    // A port that cannot be opened or fails in the middle of the exchange is
                    // skipped the same way.
                    ReleasePort();
                }
            }
            Clear();
            return false;
        }

        /// <summary>
        /// True while the open port's meter answers; a meter that stopped answering is let go,
        /// and with tryConnect the ports are scanned again.
        /// </summary>
        public bool CheckConnection(bool tryConnect)
        {
            try
            {
                // A closed port and an empty reply both count as lost, and an exception from the
                // write falls through to the same path.
                if (SerialPort.IsOpen && SerialPort_WriteCommand("RMD 100", 500, false) != string.Empty) return true;
            }
            catch (Exception)
            {
            }
            // The port is released even when tryConnect is false, so the next DeviceTick finds it
            // closed and scans again.
            ReleasePort();
            return tryConnect && TryConnect();
        }

        public bool Command_GetCalibrationData(List<enmMeasureType> types)
        {
            DHS_Found = false;
            foreach (enmMeasureType type in types)
            {
                string reply = SerialPort_WriteCommand("GET " + CalibrationRegisters[type], 500, false);
                // Types outside the register table never get here because the lookup above throws
                // first; of those in it, Temperature_C is the one that falls through to the
                // temperature holder.
                clsCalibrationData data = type == enmMeasureType.pH ? CalibrationData_pH : type == enmMeasureType.ORP ? CalibrationData_ORP
                    : type == enmMeasureType.Cond_S_cm ? CalibrationData_Cond : type == enmMeasureType.ION ? CalibrationData_Ion
                    : type == enmMeasureType.O2_perc ? CalibrationData_Oxy : CalibrationData_Temp;
                // A missing reply loads nothing and leaves the holder's earlier values.
                data.Load(reply);
                // Only the pH reply decides DHS_Found, and only through the exact text "DHS=1".
                if (type == enmMeasureType.pH) DHS_Found = reply.Contains("DHS=1");
            }
            // True while the port is open, even when some replies were empty.
            return SerialPort.IsOpen;
        }

        /// <summary>
        /// Measures as the meter sends them: "Type=value/flag/flag;..." with the flags S (on
        /// screen), M (stored), MTC and DHS.
        /// </summary>
        public static List<clsMeasure> ParseMeasures(string text)
        {
            List<clsMeasure> measures = new List<clsMeasure>();
            // Example: "pH=7.01/S/MTC;Temperature_C=25.0/S" gives two measures, both on screen,
            // with MTC set on the pH one.
            foreach (string item in text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int equal = item.IndexOf('=');
                enmMeasureType type;
                // Items with no name, or with a name that is not an enmMeasureType member, are
                // skipped.
                if (equal <= 0 || !Enum.TryParse(item.Substring(0, equal), out type)) continue;
                // The value is the first '/' part; flags may follow in any order, and unknown ones
                // are ignored.
                List<string> parts = item.Substring(equal + 1).Split('/').ToList();
                measures.Add(new clsMeasure { Type = type, Value = parts[0], OnScreen = parts.Contains("S"), M = parts.Contains("M"), MTC = parts.Contains("MTC"), DHS = parts.Contains("DHS") });
            }
            return measures;
        }

        /// <summary>
        /// Reads the current reading into Measures; false when the meter did not answer.
        /// </summary>
        public bool Command_GetMeasures()
        {
            string reply = SerialPort_WriteCommand("GET 640", 500, false);
            // An empty reply leaves Measures empty, which ShowRealTime displays as no lines.
            Measures = ParseMeasures(reply);
            return reply != string.Empty;
        }

        /// <summary>
        /// Reads the count of a list, then each item with "GET register.index".
        /// </summary>
        private List<string> ReadList(string register)
        {
            List<string> items = new List<string>();
            int count;
            // A reply that is not a number leaves count at 0, which gives an empty list.
            int.TryParse(SerialPort_WriteCommand("GET " + register, 500, false), out count);
            // Example: a count of 3 for register 600 sends "GET 600.0", "GET 600.1" and "GET
            // 600.2".
            for (int i = 0; i < count; i++)
                items.Add(SerialPort_WriteCommand("GET " + register + "." + i, 500, false));
            return items;
        }

        public bool Command_GetRecords(enmMeasureType type, bool onScreenOnly)
        {
            // Each stored record is read as one ParseMeasures line, and the records keep the
            // meter's index order.
            MemoryRecords = ReadList("600").Select(ParseMeasures).ToList();
            return SerialPort.IsOpen;
        }

        private static t_Profile ParseProfile(string[] fields, int start)
        {
            // int.Parse and Enum.Parse throw on a field that is not a number or a profile type
            // name, and a line with fewer than start+4 fields throws IndexOutOfRangeException.
            return new t_Profile { Id = int.Parse(fields[start]), ProfileType = (enm_ProfileType)Enum.Parse(typeof(enm_ProfileType), fields[start + 1]), Name = fields[start + 2], NickName = fields[start + 3] };
        }

        /// <summary>
        /// Profiles ("id|type|name|nick") and events ("yyyy-MM-dd HH:mm:ss|type|subtype|profile
        /// id|nick|..." with the menu, calibration or profile data after them).
        /// </summary>
        public bool Command_GetEventsLog()
        {
            // Profiles are replaced first, so the events below can be matched to them by id.
            Profiles = ReadList("620").Select(item => ParseProfile(item.Split('|'), 0)).ToList();
            // EventsLog is cleared in place; a line that fails to parse throws out of this method
            // and leaves only the events read before it.
            EventsLog.Clear();
            foreach (string item in ReadList("610"))
            {
                string[] fields = item.Split('|');
                // The timestamp must match the pattern exactly under the invariant culture, or
                // ParseExact throws.
                t_EventLog log = new t_EventLog
                {
                    DateAndTime = DateTime.ParseExact(fields[0], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                    LogType = (byte)Enum.Parse(typeof(enm_EventLogType), fields[1]),
                    ProfileId = int.Parse(fields[3]),
                    ProfileNickName = fields[4],
                };
                // Only calibration and profile events parse a subtype; menu events keep LogSubType
                // at 0.
                if (log.LogType == (byte)enm_EventLogType.Calibration)
                {
                    log.LogSubType = (byte)Enum.Parse(typeof(enm_EventLogSubType_Calibration), fields[2]);
                    // The two characters backslash and n in the text become real line breaks.
                    log.CalibrationData.TextDescription = fields[5].Replace("\\n", "\n");
                }
                else if (log.LogType == (byte)enm_EventLogType.Profile)
                {
                    log.LogSubType = (byte)Enum.Parse(typeof(enm_EventLogSubType_Profile), fields[2]);
                    // A profile line may stop after the nickname, and then ProfileData keeps its
                    // defaults.
                    if (fields.Length > 5)
                    {
                        log.ProfileData.IsPasswordChange = fields[5] == "1";
                        // Fields 6 to 9 hold the profile after the change and, when present,
                        // fields 10 to 13 the profile before it.
                        log.ProfileData.Profile = ParseProfile(fields, 6);
                        if (fields.Length > 10) log.ProfileData.OldProfileData = ParseProfile(fields, 10);
                    }
                }
                else
                {
                    // Every other type is read as a menu change, with description, old value and
                    // new value in fields 5 to 7.
                    log.MenuData.ParameterDescription = fields[5];
                    log.MenuData.ValueBeforeChange = fields[6];
                    log.MenuData.ValueAfterChange = fields[7];
                }
                EventsLog.Add(log);
            }
            return SerialPort.IsOpen;
        }

        /// <summary>
        /// Reads the model's analysis fields, the four templates (name at 630.n, mask as 16 hex
        /// digits at 633.n, none when undefined) and the current template.
        /// </summary>
        public bool Command_GetAnalysis()
        {
            // _ATL is rebuilt in the same order as the names, which keeps the two aligned.
            _ATL.Clear();
            foreach (string name in Parameters("Analysis"))
            {
                // The value goes into the parameter cache, and a failed read leaves the previous
                // value.
                Command_GetParameter(name);
                // The position in the full field list, not in the model's list, is used because
                // the masks follow the full list; "Analysis_Notes" at 27 gives byte 3 and mask 1
                // << 3 = 0x08.
                int bit = Array.IndexOf(AnalysisFields, name);
                _ATL.Add(new t_AnalysisTemplateLink { TemplateMaskByteId = bit / 8, TemplateMaskByteBit = (byte)(1 << (bit % 8)) });
            }
            // Built in a new list and swapped in at the end, so Templates never holds a half-read
            // set.
            List<t_Template> templates = new List<t_Template>();
            for (int i = 0; i < 4; i++)
            {
                // Only a reply of exactly 16 characters counts as a defined template.
                string mask = SerialPort_WriteCommand("GET 633." + i, 500, false);
                t_Template template = new t_Template { Name = SerialPort_WriteCommand("GET 630." + i, 500, false), isDefined = mask.Length == 16 };
                // Two hex digits per byte, so "0F..." gives 0x0F as the first byte; text that is
                // not hex makes Convert.ToByte throw.
                for (int b = 0; template.isDefined && b < 8; b++) template.FieldsMask.Add(Convert.ToByte(mask.Substring(b * 2, 2), 16));
                templates.Add(template);
            }
            Templates = templates;
            int current;
            // A reply that is not a number sets -1.
            CurrentTemplateId = int.TryParse(SerialPort_WriteCommand("GET 631", 500, false), out current) ? current : -1;
            return SerialPort.IsOpen;
        }

        public bool Command_SetTemplate(clsShared.t_TemplateChange change)
        {
            // Each byte becomes two upper-case hex digits, so {0x1F, 0x00} gives "1F00", the form
            // Command_GetAnalysis reads back.
            string mask = string.Concat(change.NewFieldsBitMask.Select(b => b.ToString("X2")));
            // The non-short-circuit & sends the mask even when the name write got no reply; the
            // result is true only when both answered.
            return SerialPort_WriteCommand("SET 630." + change.TemplateId + " " + change.Name, 1000, false) != string.Empty
                & SerialPort_WriteCommand("SET 633." + change.TemplateId + " " + mask, 1000, false) != string.Empty;
        }

        public bool Command_StartBootLoader(enmBootLoaderType type)
        {
            // Only a reply of exactly "OK" counts as started.
            return SerialPort_WriteCommand("BOOT " + type, 2000, false) == "OK";
        }

        public bool Command_StartFwUpdate()
        {
            return SerialPort_WriteCommand("FWSTART", 2000, false) == "OK";
        }

        /// <summary>
        /// The data goes as one base64 line ahead of the FWDATA command, which the meter answers
        /// with the number of bytes it took.
        /// </summary>
        public bool Command_SendFwData(List<byte> data)
        {
            // WriteLine ends the text with the port's NewLine, and base64 text never contains a
            // line break itself.
            SerialPort.WriteLine(Convert.ToBase64String(data.ToArray()));
            // Example: a 256-byte block counts as sent only when the reply is exactly "256".
            return SerialPort_WriteCommand("FWDATA", 2000, false) == data.Count.ToString();
        }

        public bool Command_EndFwUpdate()
        {
            return SerialPort_WriteCommand("FWEND", 2000, false) == "OK";
        }

        /// <summary>
        /// Table mode name and unit per type; the mode names are the ones
        /// MeasureColorFromTableModeName colours.
        /// </summary>
        private static readonly Dictionary<enmMeasureType, string[]> MeasureModes = new Dictionary<enmMeasureType, string[]>
        {
            { enmMeasureType.pH, new[] { "pH", "pH" } }, { enmMeasureType.mV, new[] { "mV", "mV" } }, { enmMeasureType.ORP, new[] { "ORP", "mV" } },
            { enmMeasureType.rH, new[] { "rH", "rH" } }, { enmMeasureType.Cond_S_cm, new[] { "COND", "µS/cm" } }, { enmMeasureType.Cond_mS_cm, new[] { "COND", "mS/cm" } },
            { enmMeasureType.TDS, new[] { "TDS", "mg/l" } }, { enmMeasureType.Salinity, new[] { "SAL", "g/l" } }, { enmMeasureType.ION, new[] { "ION", "" } },
            { enmMeasureType.O2_perc, new[] { "DO [%]", "%" } }, { enmMeasureType.O2_mg_l, new[] { "DO [mg/l]", "mg/l" } }, { enmMeasureType.O2_mbar, new[] { "DO [mbar]", "mbar" } },
            { enmMeasureType.Temperature_C, new[] { "TEMP", "°C" } }, { enmMeasureType.Temperature_F, new[] { "TEMP", "°F" } },
        };

        /// <summary>
        /// Table mode, value and unit of a measure; pressure and temperature rows carry no
        /// temperature of their own.
        /// </summary>
        public static t_MeasureVisualizationOptions MeasureVisualizationOptions(string modelId, clsMeasure measure)
        {
            // Types with no entry, such as Date or Sample_Id, use the enum name and no unit.
            string[] mode = MeasureModes.ContainsKey(measure.Type) ? MeasureModes[measure.Type] : new[] { measure.Type.ToString(), "" };
            // The ION unit is the cached Ion_Unit parameter of the shared device, empty until that
            // parameter has been read.
            return new t_MeasureVisualizationOptions
            {
                TableDataMode = mode[0],
                FormattedValue = measure.Value,
                MeasureUnit = measure.Type == enmMeasureType.ION ? clsShared.Device.Parameter("Ion_Unit").Value.ToString() : mode[1],
                ShowTemperature = measure.Type != enmMeasureType.O2_mbar && measure.Type != enmMeasureType.Temperature_C && measure.Type != enmMeasureType.Temperature_F,
            };
        }

        /// <summary>
        /// The filter colour of a table mode; a pair takes the colour of its first measure.
        /// </summary>
        public static Color MeasureColorFromTableModeName(string name)
        {
            // Only the part before " | " decides, so "COND | TEMP" gives LightSkyBlue; names not
            // listed, such as "DO [%]", fall to LightGray.
            switch (name.Split(new[] { " | " }, StringSplitOptions.None)[0])
            {
                case "pH": return Color.LightGreen;
                case "mV": case "ORP": case "rH": return Color.Khaki;
                case "COND": case "TDS": case "SAL": return Color.LightSkyBlue;
                case "ION": return Color.Plum;
                case "TEMP": case "CH1": case "CH2": case "CH3": case "CH4": return Color.LightSalmon;
                default: return Color.LightGray;
            }
        }
    }
}
