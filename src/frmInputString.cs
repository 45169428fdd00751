using System;
using System.Windows.Forms;

namespace DataLink
{
    /// <summary>
    /// Edits one text: Field names it, FieldValue holds it; Saved tells that it was saved.
    /// RequestType, FieldParameterName and FieldId travel through for the caller.
    /// </summary>
    public partial class frmInputString : Form
    {
        public int RequestType;
        public string FieldParameterName;
        public int FieldId;
        public bool Saved;

        public frmInputString()
        {
            InitializeComponent();
        }

        public string Field
        {
            get { return lblField.Text; }
            set { lblField.Text = value; }
        }

        public string FieldValue
        {
            get { return txtValue.Text; }
            set { txtValue.Text = value; }
        }

        protected virtual void btnSave_Click(object sender, EventArgs e)
        {
            Saved = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
