namespace DataLink
{
    partial class frmLanguage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnENG = new System.Windows.Forms.Button();
            this.btnITA = new System.Windows.Forms.Button();
            this.btnSPA = new System.Windows.Forms.Button();
            this.btnFRA = new System.Windows.Forms.Button();
            this.btnDEU = new System.Windows.Forms.Button();
            this.btnPOR = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnENG
            // 
            this.btnENG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnENG.Image = global::DataLink.Properties.Resources.ENG;
            this.btnENG.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnENG.Location = new System.Drawing.Point(12, 12);
            this.btnENG.Name = "btnENG";
            this.btnENG.Size = new System.Drawing.Size(150, 50);
            this.btnENG.Tag = "0";
            this.btnENG.Text = "English";
            this.btnENG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnENG.Click += new System.EventHandler(this.Flag_Click);
            // 
            // btnITA
            // 
            this.btnITA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnITA.Image = global::DataLink.Properties.Resources.ITA;
            this.btnITA.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnITA.Location = new System.Drawing.Point(172, 12);
            this.btnITA.Name = "btnITA";
            this.btnITA.Size = new System.Drawing.Size(150, 50);
            this.btnITA.Tag = "1";
            this.btnITA.Text = "Italiano";
            this.btnITA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnITA.Click += new System.EventHandler(this.Flag_Click);
            // 
            // btnSPA
            // 
            this.btnSPA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSPA.Image = global::DataLink.Properties.Resources.SPA;
            this.btnSPA.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSPA.Location = new System.Drawing.Point(12, 68);
            this.btnSPA.Name = "btnSPA";
            this.btnSPA.Size = new System.Drawing.Size(150, 50);
            this.btnSPA.Tag = "2";
            this.btnSPA.Text = "Español";
            this.btnSPA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSPA.Click += new System.EventHandler(this.Flag_Click);
            // 
            // btnFRA
            // 
            this.btnFRA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFRA.Image = global::DataLink.Properties.Resources.FRA;
            this.btnFRA.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFRA.Location = new System.Drawing.Point(172, 68);
            this.btnFRA.Name = "btnFRA";
            this.btnFRA.Size = new System.Drawing.Size(150, 50);
            this.btnFRA.Tag = "3";
            this.btnFRA.Text = "Français";
            this.btnFRA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFRA.Click += new System.EventHandler(this.Flag_Click);
            // 
            // btnDEU
            // 
            this.btnDEU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDEU.Image = global::DataLink.Properties.Resources.DEU;
            this.btnDEU.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDEU.Location = new System.Drawing.Point(12, 124);
            this.btnDEU.Name = "btnDEU";
            this.btnDEU.Size = new System.Drawing.Size(150, 50);
            this.btnDEU.Tag = "4";
            this.btnDEU.Text = "Deutsch";
            this.btnDEU.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDEU.Click += new System.EventHandler(this.Flag_Click);
            // 
            // btnPOR
            // 
            this.btnPOR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPOR.Image = global::DataLink.Properties.Resources.POR;
            this.btnPOR.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPOR.Location = new System.Drawing.Point(172, 124);
            this.btnPOR.Name = "btnPOR";
            this.btnPOR.Size = new System.Drawing.Size(150, 50);
            this.btnPOR.Tag = "5";
            this.btnPOR.Text = "Português";
            this.btnPOR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPOR.Click += new System.EventHandler(this.Flag_Click);
            // 
            // frmLanguage
            // 
            this.ClientSize = new System.Drawing.Size(334, 180);
            this.Controls.Add(this.btnENG);
            this.Controls.Add(this.btnITA);
            this.Controls.Add(this.btnSPA);
            this.Controls.Add(this.btnFRA);
            this.Controls.Add(this.btnDEU);
            this.Controls.Add(this.btnPOR);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLanguage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Language";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnENG;
        private System.Windows.Forms.Button btnITA;
        private System.Windows.Forms.Button btnSPA;
        private System.Windows.Forms.Button btnFRA;
        private System.Windows.Forms.Button btnDEU;
        private System.Windows.Forms.Button btnPOR;
    }
}
