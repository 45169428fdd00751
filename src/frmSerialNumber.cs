using System;
using System.Windows.Forms;

namespace DataLink
{
    /// <summary>
    /// Writes a new serial number to the meter, with the main window's device tick paused; the
    /// text box and buttons are frmInputString's.
    /// </summary>
    public class frmSerialNumber : frmInputString
    {
        public frmSerialNumber()
        {
            Text = "Set Serial Number";
            Field = "Serial Number";
            FieldValue = clsShared.Device.SerialNumber;
        }

        protected override void btnSave_Click(object sender, EventArgs e)
        {
            if (!clsShared.MainForm.DeviceManagement_Pause()) return;
            bool saved = clsShared.Device.Command_SetSerialNumber(FieldValue);
            clsShared.MainForm.DeviceManagement_Restart();
            if (saved)
                Close();
            else
                MessageBox.Show("Serial Number NOT saved!", clsShared.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
