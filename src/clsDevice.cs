/*
 * Talks to a meter over a serial port and converts temperature readings between units.
 * SerialPort_WriteCommand sends one text command a character at a time, waits for a reply that
 * ends in ':', and returns the text after the last CR. ReadDeviceInformation chains such commands.
 * It first reads name, version, model, serial number and identification number, and any empty
 * reply among these stops the sequence and returns false. It then reads optional settings chosen
 * by substrings of the model, and these overwrite a parameter only when the meter answers.
 * ConvertToMeasureUnit and its two helpers convert between ℃ and ℉, succeed unchanged on equal
 * units and report failure for any other pair.
 */
namespace DataLink
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO.Ports;
    using System.Threading;

    /************************************************************************************/

    public partial class clsDevice
    {
        /// <summary>
        /// Starts unsignalled. SerialPort_WriteCommand waits on it for at most 50 ms between polls
        /// of the port. Because it is an AutoResetEvent, each Set wakes a single wait and is then
        /// consumed.
        /// </summary>
        protected AutoResetEvent SerialPort_DataReceivedEvent = new AutoResetEvent(false);

        /// <summary>
        /// Resets the name, version and identity strings and empties ParametersGroup, leaving the
        /// instance ready for a fresh ReadDeviceInformation.
        /// </summary>
        public void Clear()
        {
            this._Name = string.Empty;
            this._Version = 0;
            this._Model = string.Empty;
            this._SerialNumber = string.Empty;
            this._IdentificationNumber = string.Empty;
            this.ParametersGroup.Clear();
        }
        /********************************************/
        public bool ReadDeviceInformation()
        {
            // result gates every later block: once a mandatory read fails, all remaining reads are
            // skipped and false is returned.
            bool result = true;
            string commandResult = string.Empty;
            List<string> commandResultList = new List<string>();

            // device info.
            if (result)
            {
                // Each call waits up to 500 ms for a reply. An empty string means a timeout or a
                // reply without a usable CR, and for these first five reads it ends the sequence.
                commandResult = this.SerialPort_WriteCommand("RMD 101", 500, false);
                if (commandResult == string.Empty)
                    result = false;
                else
                    this._Name = commandResult;
            }
            if (result)
            {
                // The reply is parsed with the invariant culture, so "1.05" gives 1.05 whatever
                // the PC's regional settings. A non-numeric reply makes Convert.ToSingle throw
                // rather than set result to false.
                commandResult = this.SerialPort_WriteCommand("RMD 100", 500, false);
                if (commandResult == string.Empty)
                    result = false;
                else
                    this._Version = Convert.ToSingle(commandResult, CultureInfo.InvariantCulture);
            }
            if (result)
            {
                // Model, serial and identification number go into named parameters rather than
                // fields. The Model string stored here drives every branch choice further down.
                commandResult = this.SerialPort_WriteCommand("GET 120", 500, false);
                if (commandResult == string.Empty)
                    result = false;
                else
                    this.Parameter("Model").Value = commandResult;
            }
            if (result)
            {
                commandResult = this.SerialPort_WriteCommand("GET 121", 500, false);
                if (commandResult == string.Empty)
                    result = false;
                else
                    this.Parameter("Serial_Number").Value = commandResult;
            }
            if (result)
            {
                commandResult = this.SerialPort_WriteCommand("GET 122", 500, false);
                if (commandResult == string.Empty)
                    result = false;
                else
                    this.Parameter("Identification_Nr").Value = commandResult;
            }
            if (result)
            {
                // From here replies are optional: an empty reply leaves the parameter as it was
                // and does not change result. Model tests are substring matches on
                // clsShared.Device's Model parameter. A CMCMP3 meter gets user and conductivity
                // settings, and every other model gets user and calibration settings.
                if (clsShared.Device.Parameter("Model").Value.ToString().Contains("CMCMP3"))
                {
                    // user parameters.
                    commandResult = this.SerialPort_WriteCommand("GET 130", 500, false); // Company_Name
                    if (commandResult != string.Empty)
                        this.Parameter("Company_Name").Value = commandResult;
                    commandResult = this.SerialPort_WriteCommand("GET 131", 500, false); // User_Id
                    if (commandResult != string.Empty)
                        this.Parameter("User_Id").Value = commandResult;

                    // cond. parameters.
                    commandResult = this.SerialPort_WriteCommand("GET 843", 500, false); // cond. filter
                    if (commandResult != string.Empty)
                        this.Parameter("Cond_Filter_Type").Value = commandResult;
                    commandResult = this.SerialPort_WriteCommand("GET 847", 500, false); // cond. autorange mode
                    if (commandResult != string.Empty)
                        this.Parameter("Cond_Autorange_Mode").Value = commandResult;
                    commandResult = this.SerialPort_WriteCommand("GET 848", 500, false); // cond. autorange time
                    if (commandResult != string.Empty)
                        this.Parameter("Cond_Autorange_Time").Value = commandResult;
                    commandResult = this.SerialPort_WriteCommand("GET 849", 500, false); // cond. autorange ratio
                    if (commandResult != string.Empty)
                        this.Parameter("Cond_Autorange_Ratio").Value = commandResult;
                    commandResult = this.SerialPort_WriteCommand("GET 851", 500, false); // cond. autorange threshold
                    if (commandResult != string.Empty)
                        this.Parameter("Cond_Autorange_Threshold").Value = commandResult;
                    commandResult = this.SerialPort_WriteCommand("GET 853", 500, false); // cond. temperature correction
                    if (commandResult != string.Empty)
                        this.Parameter("Cond_Temperature_Correction").Value = commandResult;
                    commandResult = this.SerialPort_WriteCommand("GET 856", 500, false); // cond. atc correction matrix
                    if (commandResult != string.Empty)
                        this.Parameter("Cond_ATC_Correction_Matrix").Value = commandResult;
                }
                else
                {
                    // user parameters.
                    commandResult = this.SerialPort_WriteCommand("GET 130", 500, false); // Company_Name
                    if (commandResult != string.Empty)
                        this.Parameter("Company_Name").Value = commandResult;
                    commandResult = this.SerialPort_WriteCommand("GET 131", 500, false); // User_Id
                    if (commandResult != string.Empty)
                        this.Parameter("User_Id").Value = commandResult;

                    // cal. parameters (group).
                    commandResult = this.SerialPort_WriteCommand("GET 401", 500, false); // cal. mode > cond
                    if (commandResult != string.Empty)
                        this.Parameter("Cond_Cal_Mode").Value = commandResult;

                    // cal. parameters (group).
                    commandResult = this.SerialPort_WriteCommand("GET 402", 500, false); // cal. mode > pH
                    if (commandResult != string.Empty)
                        this.Parameter("pH_Cal_Mode").Value = commandResult;
                    // The same GET 360 command is sent again for ORP and, on MP6 models, for ion.
                    // Each sends a separate request and stores the reply under a different
                    // parameter.
                    commandResult = this.SerialPort_WriteCommand("GET 360", 500, false); // cal. temperature
                    if (commandResult != string.Empty)
                        this.Parameter("pH_Cal_Temperature").Value = commandResult;
                    commandResult = this.SerialPort_WriteCommand("GET 361", 500, false); // cal. buffer tag > pH
                    if (commandResult != string.Empty)
                        this.Parameter("pH_Cal_Buffer_Tag").Value = commandResult;
                    commandResult = this.SerialPort_WriteCommand("GET 363", 500, false); // cal. manual buffer value > pH
                    if (commandResult != string.Empty)
                        this.Parameter("pH_Cal_Manual_Buffer_Value").Value = commandResult;

                    // cal. parameters (group).
                    commandResult = this.SerialPort_WriteCommand("GET 403", 500, false); // cal. mode > temp
                    if (commandResult != string.Empty)
                        this.Parameter("Temp_Cal_Mode").Value = commandResult;

                    // cal. parameters (group).
                    commandResult = this.SerialPort_WriteCommand("GET 404", 500, false); // cal. mode > ORP
                    if (commandResult != string.Empty)
                        this.Parameter("ORP_Cal_Mode").Value = commandResult;
                    commandResult = this.SerialPort_WriteCommand("GET 360", 500, false); // cal. temperature
                    if (commandResult != string.Empty)
                        this.Parameter("ORP_Cal_Temperature").Value = commandResult;
                    commandResult = this.SerialPort_WriteCommand("GET 361", 500, false); // cal. buffer tag > ORP
                    if (commandResult != string.Empty)
                        this.Parameter("ORP_Cal_Buffer_Tag").Value = commandResult;
                    commandResult = this.SerialPort_WriteCommand("GET 369", 500, false); // cal. manual buffer value > ORP
                    if (commandResult != string.Empty)
                        this.Parameter("ORP_Cal_Manual_Buffer_Value").Value = commandResult;

                    // cal. parameters (group).
                    if (clsShared.Device.Parameter("Model").Value.ToString().Contains("CMSSP6")) // CM-SSP6
                    {
                        // cal. status (group).
                        commandResult = this.SerialPort_WriteCommand("GET 490", 500, false); // cal. status > cond.
                        // Reached only when the model contains CMSSP6. Such a model also contains
                        // MP6, so it gets the ion block below as well.
                        if (commandResult != string.Empty)
                            this.Parameter("Cond_Cal_Status").Value = commandResult;

                        // cal. parameters (group).
                        commandResult = this.SerialPort_WriteCommand("GET 406", 500, false); // cal. mode > DO
                        if (commandResult != string.Empty)
                            this.Parameter("DO_Cal_Mode").Value = commandResult;
                        commandResult = this.SerialPort_WriteCommand("GET 796", 500, false); // cal. type > DO
                        if (commandResult != string.Empty)
                            this.Parameter("DO_Cal_Type").Value = commandResult;
                        commandResult = this.SerialPort_WriteCommand("GET 798", 500, false); // cal. ordinate > DO
                        if (commandResult != string.Empty)
                            this.Parameter("DO_Cal_Ordinate").Value = commandResult;
                    }

                    // cal. parameters (group).
                    if (clsShared.Device.Parameter("Model").Value.ToString().Contains("MP6")) // CMSSP6, CMMP6
                    {
                        // cal. parameters (group).
                        commandResult = this.SerialPort_WriteCommand("GET 405", 500, false); // cal. mode > ION
                        // The MP6 test matches both CMSSP6 and CMMP6 model strings. Each costs up
                        // to 500 ms per unanswered request, so a silent meter makes this block
                        // slow rather than failing it.
                        if (commandResult != string.Empty)
                            this.Parameter("Ion_Cal_Mode").Value = commandResult;
                        commandResult = this.SerialPort_WriteCommand("GET 360", 500, false); // cal. temperature
                        if (commandResult != string.Empty)
                            this.Parameter("Ion_Cal_Temperature").Value = commandResult;

                        // ion parameters (group).
                        commandResult = this.SerialPort_WriteCommand("GET 300", 500, false); // ion unit
                        if (commandResult != string.Empty)
                            this.Parameter("Ion_Unit").Value = commandResult;
                        commandResult = this.SerialPort_WriteCommand("GET 302", 500, false); // ion resolution
                        if (commandResult != string.Empty)
                            this.Parameter("Ion_Resolution").Value = commandResult;
                        commandResult = this.SerialPort_WriteCommand("GET 310", 500, false); // ion factor
                        if (commandResult != string.Empty)
                            this.Parameter("Ion_Factor").Value = commandResult;
                        commandResult = this.SerialPort_WriteCommand("GET 312", 500, false); // ion factor index
                        if (commandResult != string.Empty)
                            this.Parameter("Ion_Factor_Index").Value = commandResult;
                        commandResult = this.SerialPort_WriteCommand("GET 316", 500, false); // ion interference
                        if (commandResult != string.Empty)
                            this.Parameter("Ion_Interference").Value = commandResult;
                        commandResult = this.SerialPort_WriteCommand("GET 319", 500, false); // ion integration time
                        if (commandResult != string.Empty)
                            this.Parameter("Ion_Integration_Time").Value = commandResult;
                        commandResult = this.SerialPort_WriteCommand("GET 320", 500, false); // ion temperature correction
                        if (commandResult != string.Empty)
                            this.Parameter("Ion_Temperature_Correction").Value = commandResult;
                        commandResult = this.SerialPort_WriteCommand("GET 323", 500, false); // ion atc correction matrix
                        if (commandResult != string.Empty)
                            this.Parameter("Ion_ATC_Correction_Matrix").Value = commandResult;

                        // cal. parameters (group).
                        if (clsShared.Device.Parameter("Model").Value.ToString().Contains("CMSSP6")) // CM-SSP6
                        {
                            // cal. status (group).
                            commandResult = this.SerialPort_WriteCommand("GET 491", 500, false); // cal. status > ION
                            // The repeated CMSSP6 test means ion status, type and ordinate are
                            // read only for that model, not for other MP6 models.
                            if (commandResult != string.Empty)
                                this.Parameter("Ion_Cal_Status").Value = commandResult;

                            // cal. parameters (group).
                            commandResult = this.SerialPort_WriteCommand("GET 800", 500, false); // cal. type > ION
                            if (commandResult != string.Empty)
                                this.Parameter("Ion_Cal_Type").Value = commandResult;
                            commandResult = this.SerialPort_WriteCommand("GET 802", 500, false); // cal. ordinate > ION
                            if (commandResult != string.Empty)
                                this.Parameter("Ion_Cal_Ordinate").Value = commandResult;
                        }
                    }
                }
            }
            if (result)
            {
                // Sensor reads run only if all mandatory reads succeeded, and they branch on the
                // same Model substring as above.
                if (clsShared.Device.Parameter("Model").Value.ToString().Contains("CMCMP3"))
                {
                    // pH sensor info.
                    commandResult = this.SerialPort_WriteCommand("GET 140", 500, false); // Sensor_Id (CMCMP3-01)
                    // For CMCMP3, both GET 140 and GET 160 fill Cond_Sensor_Id, so a non-empty
                    // reply to GET 160 replaces the GET 140 value. The pH sensor id and reference
                    // type below follow the same rule with the later commands winning.
                    if (commandResult != string.Empty)
                        this.Parameter("Cond_Sensor_Id").Value = commandResult;
                    commandResult = this.SerialPort_WriteCommand("GET 160", 500, false); // Sensor_Id (CMCMP3-02)
                    if (commandResult != string.Empty)
                        this.Parameter("Cond_Sensor_Id").Value = commandResult;
                }
                else
                {
                    // pH sensor info.
                    commandResult = this.SerialPort_WriteCommand("GET 140", 500, false); // Sensor_Id (CMPHP6-01)
                    if (commandResult != string.Empty)
                        this.Parameter("pH_Sensor_Id").Value = commandResult;
                    commandResult = this.SerialPort_WriteCommand("GET 143", 500, false); // Sensor_Ref_Type (CMPHP6-01)
                    if (commandResult != string.Empty)
                        this.Parameter("pH_Sensor_Ref_Type").Value = commandResult;
                    commandResult = this.SerialPort_WriteCommand("GET 160", 500, false); // Sensor_Id (CMPHP6-02)
                    if (commandResult != string.Empty)
                        this.Parameter("pH_Sensor_Id").Value = commandResult;
                    commandResult = this.SerialPort_WriteCommand("GET 163", 500, false); // Sensor_Ref_Type (CMPHP6-02)
                    if (commandResult != string.Empty)
                        this.Parameter("pH_Sensor_Ref_Type").Value = commandResult;

                    // cond sensor info.
                    commandResult = this.SerialPort_WriteCommand("GET 180", 500, false); // Sensor_Id (CMCON6-01)
                    if (commandResult != string.Empty)
                        this.Parameter("Cond_Sensor_Id").Value = commandResult;

                    // ion sensor info.
                    commandResult = this.SerialPort_WriteCommand("GET 183", 500, false); // Sensor_Id (CMION6-06)
                    if (commandResult != string.Empty)
                        this.Parameter("Ion_Sensor_Id").Value = commandResult;
                }
            }
            // True only when all five mandatory replies were non-empty; failed optional reads
            // never change it.
            return result;
        }
        /********************************************/
        public string SerialPort_WriteCommand(string command, int timeOut, bool checkCrc)
        {
            // result stays empty unless a CR followed by more text arrives before the timeout, so
            // callers treat an empty return as failure. hexOut and hexIn collect a readable trace
            // of sent and received characters for the log.
            string result = string.Empty;
            string hexOut = string.Empty;
            string hexIn = string.Empty;
            // The port is taken from clsShared.Device, not from this instance.
            SerialPort serialPort = clsShared.Device.SerialPort;
            int i;
            int receiveTimeout;
            bool dataReceived;

            // recreate arguments.
            byte[] commandByteArray = new byte[command.Length];
            // Each char is cast to a byte, keeping only its low 8 bits, so commands such as "GET
            // 120" are expected to be plain ASCII.
            for (i = 0; i < command.Length; i++)
                commandByteArray[i] = (byte)command[i];

            // beginning of transmission (BOT).
            hexOut = "BOT: ";
            // Sent before the command characters. WriteLine appends the port's NewLine string
            // after this and after each character written below.
            serialPort.WriteLine("2016I");

            // transmission.
            while ((commandByteArray.Length > 0) && (hexOut.Length <= 80) && (hexIn.Length <= 80))
            {
                // The loop ends when every byte is sent or either trace passes 80 characters.
                // hexOut starts at 5 characters and grows by 2 per byte, so at most 38 bytes go
                // out: after 37 it holds 79 characters, and the 38th brings it to 81.
                if (commandByteArray.Length > 0)
                {
                    // Characters are paced at least 30 ms apart by comparing _EnqTimer with
                    // Environment.TickCount. Until the gap has passed, the loop falls through to
                    // drain input, so it spins rather than sleeps.
                    if (this._EnqTimer <= Environment.TickCount)
                    {
                        serialPort.WriteLine(Convert.ToChar(commandByteArray[0]).ToString());
                        this._EnqTimer = Environment.TickCount + 30;
                        hexOut = hexOut + Convert.ToChar(commandByteArray[0]) + " ";
                        // Shifting left by one and then shrinking drops the byte just sent, so
                        // commandByteArray holds only the unsent tail and its length controls the
                        // loop.
                        Array.Copy(commandByteArray, 1, commandByteArray, 0, commandByteArray.Length - 1);
                        Array.Resize(ref commandByteArray, commandByteArray.Length - 1);
                        // continue skips the input check on that pass, so sending takes priority
                        // whenever a character is due.
                        continue;
                    }
                }
                // Input arriving while sending goes only into hexIn, not into reply. It still
                // counts toward hexIn's 80-character limit and stays at the front of the logged
                // trace.
                if (serialPort.BytesToRead > 0)
                {
                    string input = serialPort.ReadExisting();
                    for (i = 0; i < input.Length; i++)
                        hexIn = hexIn + input[i] + " ";
                }
            }

            // end of command (EOC).
            hexOut = hexOut + "EOC";
            // A single CR (13) ends the command; because WriteLine is used, NewLine follows it as
            // well.
            commandByteArray = new byte[] { 13 }; // <CR>
            serialPort.WriteLine(Convert.ToChar(commandByteArray[0]).ToString());

            // reception.
            receiveTimeout = Environment.TickCount + timeOut;
            dataReceived = false;
            string reply = string.Empty;
            while (!dataReceived)
            {
                // response.
                if (serialPort.BytesToRead > 0)
                {
                    string input = serialPort.ReadExisting();
                    reply += input;
                    for (i = 0; i < input.Length; i++)
                        hexIn = hexIn + input[i] + " ";
                    // The reply is parsed only once the trace ends in ':' after trailing
                    // whitespace is trimmed. Text that never ends that way is collected until the
                    // deadline and the result stays empty.
                    if (hexIn.TrimEnd().EndsWith(":")) // "{0}{1} <name|value>\r:"
                    {
                        for (i = 0; i < reply.Length; i++)
                        {
                            // Each CR in the reply gathered so far sets the result to the rest of
                            // the reply minus its last character, trimmed, so the last CR wins.
                            // For example, "OK\r7.01:" gives "7.01", also when it came as "OK\r"
                            // and "7.01:". A CR that is the reply's final character ends the wait
                            // without changing the result.
                            if (reply[i] == '\r')
                            {
                                if (i < (reply.Length - 1))
                                    result = reply.Substring(i + 1, reply.Length - i - 2).Trim();
                                dataReceived = true;
                            }
                        }
                    }
                }
                // WaitOne(50) returns early when the event is signalled and otherwise after 50 ms,
                // so the port is polled at least every 50 ms. Reaching the deadline sets
                // dataReceived only to leave the loop, with result still empty.
                if (!dataReceived)
                {
                    if (receiveTimeout <= Environment.TickCount)
                        dataReceived = true;
                    else 
                        this.SerialPort_DataReceivedEvent.WaitOne(50);
                }
            }

            // end of transmission.
            hexIn = hexIn + "EOT";
            // Both traces are logged on every call, whether or not a reply arrived, the sent one
            // first.
            clsShared.Logger.Add(hexOut);
            clsShared.Logger.Add(hexIn);

            // return.
            return result;
        }
        /********************************************/
        public static bool ConvertToMeasureUnit(double value, string measureUnitIn, string measureUnitOut, out double result)
        {
            // Equal unit strings succeed with the value unchanged, whatever the units. Differing
            // units succeed only for ℃ to ℉ or ℉ to ℃, and any other pair returns false with
            // result left equal to value.
            bool success = true;

            result = value;
            if (measureUnitIn != measureUnitOut)
            {
                if (clsDevice.IsValueOfTemperatureInCelcius(measureUnitIn))
                {
                    // For example, 25 ℃ gives 25 * 9 / 5 + 32 = 77 ℉.
                    if (clsDevice.IsValueOfTemperatureInFahrenheit(measureUnitOut))
                        result = ((result * 9) / 5) + 32;
                    else
                        success = false;
                }
                else if (clsDevice.IsValueOfTemperatureInFahrenheit(measureUnitIn))
                {
                    // For example, 77 ℉ gives (77 - 32) * 5 / 9 = 25 ℃.
                    if (clsDevice.IsValueOfTemperatureInCelcius(measureUnitOut))
                        result = ((result - 32) * 5) / 9;
                    else
                        success = false;

                }
                else
                    success = false;
            }
            return success;
        }
        /********************************************/
        public static bool IsValueOfTemperatureInCelcius(string value)
        {
            // Exact comparison with the single character U+2103, so a two-character "°C" does not
            // count as Celsius.
            bool result = (value == "\x2103"); // ℃
            return result;
        }
        /********************************************/
        public static bool IsValueOfTemperatureInFahrenheit(string value)
        {
            // Exact comparison with the single character U+2109, so a two-character "°F" does not
            // count as Fahrenheit.
            bool result = (value == "\x2109"); // ℉
            return result;
        }
    }
}
