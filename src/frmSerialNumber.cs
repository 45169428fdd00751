using System;
using System.Windows.Forms;

namespace DataLink
{
    /// <summary>
    /// Writes a new serial number to the meter, with the main window's device tick paused.
    /// </summary>
    public partial class frmSerialNumber : Form
    {
        public frmSerialNumber()
        {
            InitializeComponent();
            txtSerialNumber.Text = clsShared.Device.SerialNumber;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!clsShared.MainForm.DeviceManagement_Pause()) return;
            bool saved = clsShared.Device.Command_SetSerialNumber(txtSerialNumber.Text);
            clsShared.MainForm.DeviceManagement_Restart();
            if (saved)
                Close();
            else
                MessageBox.Show("Serial Number NOT saved!", clsShared.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
