using System;
using System.Windows.Forms;

namespace DataLink
{
    /// <summary>
    /// One flag per language; the choice is saved as Language "0" to "5".
    /// </summary>
    public partial class frmLanguage : Form
    {
        public frmLanguage()
        {
            InitializeComponent();
        }

        private void Flag_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Language = (string)((Button)sender).Tag;
            Properties.Settings.Default.Save();
            Close();
        }
    }
}
