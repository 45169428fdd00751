namespace DataLink
{
    partial class ctlTemp74MultiviewItem
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblChannel = new System.Windows.Forms.Label();
            this.lblTemperatureDifference = new System.Windows.Forms.Label();
            this.lblMeasureUnit = new System.Windows.Forms.Label();
            this.lblMeasureValue = new System.Windows.Forms.Label();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.linVLeft = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.linBottom = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lblMaxMeasureUnit = new System.Windows.Forms.Label();
            this.lblMinMeasureUnit = new System.Windows.Forms.Label();
            this.lblMinValue = new System.Windows.Forms.Label();
            this.pnlRanges = new System.Windows.Forms.Panel();
            this.lblMaxValue = new System.Windows.Forms.Label();
            this.pnlArrows = new System.Windows.Forms.Panel();
            this.pctReferenceDark = new System.Windows.Forms.Panel();
            this.pctStable = new System.Windows.Forms.PictureBox();
            this.pctReference = new System.Windows.Forms.Panel();
            this.pnlRanges.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctStable)).BeginInit();
            this.SuspendLayout();
            // 
            // lblChannel
            // 
            this.lblChannel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblChannel.BackColor = System.Drawing.Color.Transparent;
            this.lblChannel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChannel.ForeColor = System.Drawing.Color.Black;
            this.lblChannel.Location = new System.Drawing.Point(-1, 6);
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.Size = new System.Drawing.Size(47, 24);
            this.lblChannel.TabIndex = 1;
            this.lblChannel.Text = "CH#";
            this.lblChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTemperatureDifference
            // 
            this.lblTemperatureDifference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTemperatureDifference.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemperatureDifference.ForeColor = System.Drawing.Color.Black;
            this.lblTemperatureDifference.Location = new System.Drawing.Point(271, 8);
            this.lblTemperatureDifference.Name = "lblTemperatureDifference";
            this.lblTemperatureDifference.Size = new System.Drawing.Size(46, 18);
            this.lblTemperatureDifference.TabIndex = 2;
            this.lblTemperatureDifference.Text = "8888,88";
            this.lblTemperatureDifference.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMeasureUnit
            // 
            this.lblMeasureUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMeasureUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeasureUnit.ForeColor = System.Drawing.Color.Black;
            this.lblMeasureUnit.Location = new System.Drawing.Point(140, 11);
            this.lblMeasureUnit.Name = "lblMeasureUnit";
            this.lblMeasureUnit.Size = new System.Drawing.Size(22, 17);
            this.lblMeasureUnit.TabIndex = 4;
            this.lblMeasureUnit.Text = "°C";
            this.lblMeasureUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMeasureValue
            // 
            this.lblMeasureValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMeasureValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblMeasureValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeasureValue.ForeColor = System.Drawing.Color.Black;
            this.lblMeasureValue.Location = new System.Drawing.Point(43, 0);
            this.lblMeasureValue.Name = "lblMeasureValue";
            this.lblMeasureValue.Size = new System.Drawing.Size(104, 32);
            this.lblMeasureValue.TabIndex = 5;
            this.lblMeasureValue.Text = "8888,88";
            this.lblMeasureValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.linVLeft,
            this.linBottom});
            this.shapeContainer1.Size = new System.Drawing.Size(321, 34);
            this.shapeContainer1.TabIndex = 6;
            this.shapeContainer1.TabStop = false;
            // 
            // linVLeft
            // 
            this.linVLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linVLeft.Name = "linVLeft";
            this.linVLeft.X1 = 267;
            this.linVLeft.X2 = 267;
            this.linVLeft.Y1 = -1;
            this.linVLeft.Y2 = 35;
            // 
            // linBottom
            // 
            this.linBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linBottom.Name = "linBottom";
            this.linBottom.X1 = 0;
            this.linBottom.X2 = 321;
            this.linBottom.Y1 = 33;
            this.linBottom.Y2 = 33;
            // 
            // lblMaxMeasureUnit
            // 
            this.lblMaxMeasureUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaxMeasureUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxMeasureUnit.ForeColor = System.Drawing.Color.Black;
            this.lblMaxMeasureUnit.Location = new System.Drawing.Point(37, 3);
            this.lblMaxMeasureUnit.Name = "lblMaxMeasureUnit";
            this.lblMaxMeasureUnit.Size = new System.Drawing.Size(19, 13);
            this.lblMaxMeasureUnit.TabIndex = 8;
            this.lblMaxMeasureUnit.Text = "°C";
            this.lblMaxMeasureUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMinMeasureUnit
            // 
            this.lblMinMeasureUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMinMeasureUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinMeasureUnit.ForeColor = System.Drawing.Color.Black;
            this.lblMinMeasureUnit.Location = new System.Drawing.Point(37, 16);
            this.lblMinMeasureUnit.Name = "lblMinMeasureUnit";
            this.lblMinMeasureUnit.Size = new System.Drawing.Size(19, 13);
            this.lblMinMeasureUnit.TabIndex = 9;
            this.lblMinMeasureUnit.Text = "°C";
            this.lblMinMeasureUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMinValue
            // 
            this.lblMinValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMinValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinValue.ForeColor = System.Drawing.Color.Black;
            this.lblMinValue.Location = new System.Drawing.Point(-5, 16);
            this.lblMinValue.Name = "lblMinValue";
            this.lblMinValue.Size = new System.Drawing.Size(42, 13);
            this.lblMinValue.TabIndex = 11;
            this.lblMinValue.Text = "8888,88";
            this.lblMinValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlRanges
            // 
            this.pnlRanges.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlRanges.Controls.Add(this.lblMinValue);
            this.pnlRanges.Controls.Add(this.lblMaxMeasureUnit);
            this.pnlRanges.Controls.Add(this.lblMinMeasureUnit);
            this.pnlRanges.Controls.Add(this.lblMaxValue);
            this.pnlRanges.Location = new System.Drawing.Point(180, 0);
            this.pnlRanges.Name = "pnlRanges";
            this.pnlRanges.Size = new System.Drawing.Size(55, 32);
            this.pnlRanges.TabIndex = 12;
            this.pnlRanges.Visible = false;
            // 
            // lblMaxValue
            // 
            this.lblMaxValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaxValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxValue.ForeColor = System.Drawing.Color.Black;
            this.lblMaxValue.Location = new System.Drawing.Point(-5, 3);
            this.lblMaxValue.Name = "lblMaxValue";
            this.lblMaxValue.Size = new System.Drawing.Size(42, 13);
            this.lblMaxValue.TabIndex = 26;
            this.lblMaxValue.Text = "8888,88";
            this.lblMaxValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlArrows
            // 
            this.pnlArrows.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlArrows.BackgroundImage = global::DataLink.Properties.Resources.TempMaxMin;
            this.pnlArrows.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlArrows.Location = new System.Drawing.Point(162, 3);
            this.pnlArrows.Name = "pnlArrows";
            this.pnlArrows.Size = new System.Drawing.Size(16, 28);
            this.pnlArrows.TabIndex = 28;
            // 
            // pctReferenceDark
            // 
            this.pctReferenceDark.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pctReferenceDark.BackgroundImage = global::DataLink.Properties.Resources.PreferredDarkTheme;
            this.pctReferenceDark.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pctReferenceDark.Location = new System.Drawing.Point(283, 6);
            this.pctReferenceDark.MaximumSize = new System.Drawing.Size(18, 18);
            this.pctReferenceDark.Name = "pctReferenceDark";
            this.pctReferenceDark.Size = new System.Drawing.Size(18, 18);
            this.pctReferenceDark.TabIndex = 24;
            this.pctReferenceDark.Visible = false;
            // 
            // pctStable
            // 
            this.pctStable.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pctStable.BackgroundImage = global::DataLink.Properties.Resources.Smile_green;
            this.pctStable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pctStable.Location = new System.Drawing.Point(240, 4);
            this.pctStable.MaximumSize = new System.Drawing.Size(28, 28);
            this.pctStable.Name = "pctStable";
            this.pctStable.Size = new System.Drawing.Size(24, 24);
            this.pctStable.TabIndex = 23;
            this.pctStable.TabStop = false;
            // 
            // pctReference
            // 
            this.pctReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctReference.BackgroundImage = global::DataLink.Properties.Resources.Preferred;
            this.pctReference.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pctReference.Location = new System.Drawing.Point(283, 6);
            this.pctReference.Name = "pctReference";
            this.pctReference.Size = new System.Drawing.Size(18, 18);
            this.pctReference.TabIndex = 7;
            // 
            // ctlTemp74MultiviewItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlArrows);
            this.Controls.Add(this.pctReferenceDark);
            this.Controls.Add(this.pnlRanges);
            this.Controls.Add(this.lblMeasureUnit);
            this.Controls.Add(this.pctStable);
            this.Controls.Add(this.pctReference);
            this.Controls.Add(this.lblTemperatureDifference);
            this.Controls.Add(this.shapeContainer1);
            this.Controls.Add(this.lblChannel);
            this.Controls.Add(this.lblMeasureValue);
            this.Name = "ctlTemp74MultiviewItem";
            this.Size = new System.Drawing.Size(321, 34);
            this.pnlRanges.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctStable)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblChannel;
        private System.Windows.Forms.Label lblTemperatureDifference;
        private System.Windows.Forms.Label lblMeasureUnit;
        private System.Windows.Forms.Label lblMeasureValue;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private Microsoft.VisualBasic.PowerPacks.LineShape linBottom;
        private Microsoft.VisualBasic.PowerPacks.LineShape linVLeft;
        private System.Windows.Forms.Panel pctReference;
        private System.Windows.Forms.Label lblMaxMeasureUnit;
        private System.Windows.Forms.Label lblMinMeasureUnit;
        private System.Windows.Forms.Label lblMinValue;
        private System.Windows.Forms.Panel pnlRanges;
        private System.Windows.Forms.PictureBox pctStable;
        
        private System.Windows.Forms.Label lblMaxValue;
        private System.Windows.Forms.Panel pctReferenceDark;
        private System.Windows.Forms.Panel pnlArrows;
    }
}
