namespace DataLink
{
    using System;
    using System.Collections.Generic;

    /************************************************************************************/

    /// <summary>
    /// State shared by the main window, the child windows and the device class.
    /// </summary>
    public static class clsShared
    {
        public struct t_AnalysisChangeRequest
        {
            public string CurrentFieldParameterName;
            public string CurrentFieldName;
            public int CurrentFieldId;
            public string NewValue;
        }

        public struct t_TemplateChange
        {
            public int TemplateId;
            public string Name;
            public List<byte> NewFieldsBitMask;
        }

        /// <summary>
        /// Communication log: each entry is "time - text"; Added is raised after an entry is
        /// appended.
        /// </summary>
        public class clsLogger
        {
            public List<string> Items = new List<string>();
            public event EventHandler Added;

            public void Add(string text)
            {
                Items.Add(DateTime.Now.ToString("HH:mm:ss.fff") + " - " + text);
                Added?.Invoke(null, EventArgs.Empty);
            }

            public void Clear()
            {
                Items.Clear();
            }
        }

        public const string ApplicationName = "DataLink";
        public const string DateShortFormat = "dd/MM/yyyy";
        public const int MaximumLogLimit = 1000;

        // The support lock's credentials are not part of this source: these hold no value that
        // can be typed, so every entry is refused.
        public static readonly string AssistanceLockUsername = null;
        public static readonly string AssistanceLockPassword = null;
        public static readonly string AssistanceLockPasswordBootLoaderEnabled = null;

        public static clsDevice Device = new clsDevice();
        public static frmDataLink MainForm;
        public static clsLogger Logger = new clsLogger();

        /// <summary>
        /// True while a device tick of the main window runs.
        /// </summary>
        public static bool DeviceManagement = false;

        public static bool MainPollLowPriority = false;
        /// <summary>
        /// 1 asks the main poll to keep off the port, -1 gives it back; the poll answers with
        /// MainPollLowPriorityRequest_Ack.
        /// </summary>
        public static int MainPollLowPriorityRequest = 0;
        public static bool MainPollLowPriorityRequest_Ack = false;
        public static byte MainPollLowPriorityForceCommand = 0;

        public static Queue<t_AnalysisChangeRequest> AnalysisChangeRequests = new Queue<t_AnalysisChangeRequest>();
        public static Queue<t_TemplateChange> TemplatesChanges = new Queue<t_TemplateChange>();

        /// <summary>
        /// The profile with that id among those read from the device, or an UNKNOWN one.
        /// </summary>
        public static clsDevice.t_Profile GetProfileFromId(int profileId)
        {
            foreach (clsDevice.t_Profile profile in Device.Profiles)
            {
                if (profile.Id == profileId) return profile;
            }
            return new clsDevice.t_Profile { Id = profileId, ProfileType = clsDevice.enm_ProfileType.UNKNOWN, Name = "", NickName = "" };
        }
    }
}
