/*
 * Shows one channel row: its reading, unit, difference value, min/max pair, stability and
 * reference icons, and colors the reading by alarm bounds, hold state and theme. The fields
 * _HandleAlarms, _IsHold, _DarkTheme and the two alarm bounds are shared state read by
 * UpdateMeasureColor. Only the MeasureValue, IsHold and HandleAlarms setters call it, so changing
 * a bound or the theme does not recolor a reading already on screen. The Resize handler keeps the
 * icons and side panels vertically centered whenever BigView or a parent changes the height.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DataLink
{
    public partial class ctlTemp74MultiviewItem : UserControl
    {
        public ctlTemp74MultiviewItem()
        {
            InitializeComponent();
            // Hooked after InitializeComponent so the designer's own sizing does not run the
            // handler before every child exists.
            this.Resize += new EventHandler(ctlTemp74MultiviewItem_Resize);
        }

        /// <summary>
        /// Centers each side element by integer halving of the spare height. With Height 34,
        /// pctStable (24 high) gets Top 5. In the compact 22 px row, pnlRanges (32 high) gets Top
        /// (22-32)/2 = -5, so it overhangs both edges equally.
        /// </summary>
        private void ctlTemp74MultiviewItem_Resize(object sender, EventArgs e)
        {
            pctReference.Top = (this.Height - pctReference.Height) / 2;
            pctReferenceDark.Top = (this.Height - pctReferenceDark.Height) / 2;
            pctStable.Top = (this.Height - pctStable.Height) / 2;
            pnlRanges.Top = (this.Height - pnlRanges.Height) / 2;
            pnlArrows.Top = (this.Height - pnlArrows.Height) / 2;
        }

        public string Channel
        {
            get { return lblChannel.Text; }
            set { lblChannel.Text = value; }
        }
        /// <summary>
        /// One unit string feeds the main label and both range labels; the getter reads only the
        /// main label.
        /// </summary>
        public string MeasureUnit
        {
            get { return lblMeasureUnit.Text; }
            set
            {
                lblMeasureUnit.Text = value;
                lblMaxMeasureUnit.Text = value;
                lblMinMeasureUnit.Text = value;
            }
        }
        /// <summary>
        /// The text is stored before recoloring, so with HandleAlarms on, a non-numeric value is
        /// already displayed when the parse throws and the color stays as it was.
        /// </summary>
        public string MeasureValue
        {
            get { return lblMeasureValue.Text; }
            set
            {
                lblMeasureValue.Text = value;
                UpdateMeasureColor();
            }
        }
        /// <summary>
        /// Read-only view of the color UpdateMeasureColor or DarkTheme last applied.
        /// </summary>
        public Color MeasureColor
        {
            get { return lblMeasureValue.ForeColor; }
        }
        public string TemperatureDifference
        {
            get { return lblTemperatureDifference.Text; }
            set { lblTemperatureDifference.Text = value; }
        }
        private bool _Stable = false;
        /// <summary>
        /// Only shows or hides the icon; nothing else in the control reads _Stable.
        /// </summary>
        public bool Stable
        {
            get { return _Stable; }
            set
            {
                _Stable = value;
                pctStable.Visible = _Stable;
            }
        }

        /// <summary>
        /// Picks the value label's color. When HandleAlarms is on, the text is parsed with
        /// float.Parse as the meter writes it (a dot for decimals), so empty or non-numeric text
        /// throws FormatException.
        /// Both checks are strict, so a reading equal to a bound is not an alarm. Max is tested
        /// first, and an alarm color overrides the hold grey.
        /// </summary>
        private void UpdateMeasureColor()
        {
            // The branches differ only in the two bound checks; the normal color is white or black
            // by theme, and dark grey while held. With both bounds left at 0, a reading of 1.5
            // turns red, -0.5 turns blue and 0 gets the normal color.
            if (this._HandleAlarms)
            {
                if (float.Parse(this.MeasureValue, CultureInfo.InvariantCulture) > this.AlarmRange_MaxValue)
                {
                    lblMeasureValue.ForeColor = Color.Red;
                    _Alarm = true;
                    return;
                }
                if (float.Parse(this.MeasureValue, CultureInfo.InvariantCulture) < this.AlarmRange_MinValue)
                {
                    lblMeasureValue.ForeColor = Color.Blue;
                    _Alarm = true;
                    return;
                }
                // Reached only when neither bound was crossed, so the hold grey never replaces an
                // alarm color.
                if (_DarkTheme)
                {
                    if (!_IsHold)
                    {
                        lblMeasureValue.ForeColor = Color.White;
                    }
                    else
                    {
                        lblMeasureValue.ForeColor = Color.DarkGray;
                    }
                }
                else if (!_IsHold)
                {
                    lblMeasureValue.ForeColor = Color.Black;
                }
                else
                {
                    lblMeasureValue.ForeColor = Color.DarkGray;
                }
                // Cleared on every non-alarm path so Alarm tracks the latest evaluated reading.
                _Alarm = false;
            }
            else
            {
                if (_DarkTheme)
                {
                    if (!_IsHold)
                    {
                        lblMeasureValue.ForeColor = Color.White;
                    }
                    else
                    {
                        lblMeasureValue.ForeColor = Color.DarkGray;
                    }
                }
                else if (!_IsHold)
                {
                    lblMeasureValue.ForeColor = Color.Black;
                }
                else
                {
                    lblMeasureValue.ForeColor = Color.DarkGray;
                }
                // With alarm handling off, Alarm is forced false even if the last reading was
                // outside the bounds.
                _Alarm = false;
            }
        }

        private bool _IsHold = false;
        public bool IsHold
        {
            get { return _IsHold; }
            set
            {
                _IsHold = value;
                UpdateMeasureColor();
            }
        }

        private bool _Alarm = false;
        /// <summary>
        /// Read-only; written only inside UpdateMeasureColor.
        /// </summary>
        public bool Alarm
        {
            get { return _Alarm; }
        }

        private bool _HandleAlarms = false;
        public bool HandleAlarms
        {
            get { return _HandleAlarms; }
            // Recolors at once from the current text, so turning this on re-checks the reading
            // already shown.
            set
            {
                _HandleAlarms = value;
                UpdateMeasureColor();
            }
        }

        private float _AlarmRange_MinValue = 0f;
        /// <summary>
        /// Changing a bound does not recolor; the new value is used at the next MeasureValue,
        /// IsHold or HandleAlarms set.
        /// </summary>
        public float AlarmRange_MinValue
        {
            get { return _AlarmRange_MinValue; }
            set { _AlarmRange_MinValue = value; }
        }
        private float _AlarmRange_MaxValue = 0f;
        public float AlarmRange_MaxValue
        {
            get { return _AlarmRange_MaxValue; }
            set { _AlarmRange_MaxValue = value; }
        }

        public string MaxValue
        {
            get { return lblMaxValue.Text; }
            set { lblMaxValue.Text = value; }
        }
        public string MinValue
        {
            get { return lblMinValue.Text; }
            set { lblMinValue.Text = value; }
        }
        /// <summary>
        /// True hides the bottom separator line, so the getter reports the inverse of that line's
        /// visibility.
        /// </summary>
        public bool IsLastOnScreen
        {
            get { return !linBottom.Visible; }
            set
            {
                linBottom.Visible = !value;
            }
        }

        private bool _BigView = false;
        public bool BigView
        {
            get { return _BigView; }
            // Each set builds a new bold font from the current family and resizes the row. Where
            // the height changes, Resize fires and recenters the icons and panels.
            set
            {
                _BigView = value;                
                if (!value)
                {
                    // Compact row: 22 high with an 18 px label, centered at Top (22-18)/2 = 2.
                    lblMeasureValue.Font = new Font(lblMeasureValue.Font.FontFamily, 12f, FontStyle.Bold);
                    this.Height = 22;
                    lblMeasureValue.Height = 18;
                    // Center vertically
                    lblMeasureValue.Top = (this.Height - lblMeasureValue.Height) / 2;                    
                }
                else
                {
                    // Large row: 44 high with a 34 px label at Top 8, leaving 2 px below it.
                    lblMeasureValue.Font = new Font(lblMeasureValue.Font.FontFamily, 24f, FontStyle.Bold);
                    this.Height = 44;
                    lblMeasureValue.Height = 34;
                    // Align at the bottom
                    lblMeasureValue.Top = 8;
                }
            }
        }

        private bool _IsReference = false;
        public bool IsReference
        {
            get { return _IsReference; }
            // The icon is picked with the theme in force at this call. DarkTheme does not revisit
            // it, so a later theme change leaves the earlier icon showing. The difference label is
            // hidden whenever the row is marked as reference.
            set
            {
                _IsReference = value;
                if (!_DarkTheme)
                {
                    pctReference.Visible = value;
                    pctReferenceDark.Visible = false;
                }
                else
                {
                    pctReferenceDark.Visible = value;
                    pctReference.Visible = false;
                }
                lblTemperatureDifference.Visible = !value;
            }
        }

        /// <summary>
        /// The getter reads only the ranges panel, while the setter shows or hides both the panel
        /// and the arrow image beside it.
        /// </summary>
        public bool RangesVisible
        {
            get { return pnlRanges.Visible; }
            set
            {
                pnlRanges.Visible = value;
                pnlArrows.Visible = value;
            }
        }

        private bool _DarkTheme = false;
        /// <summary>
        /// Set-only. An equal value does nothing, so setting false on a new control keeps the
        /// designer's colors.
        /// </summary>
        public bool DarkTheme
        {
            set
            {
                if (value != _DarkTheme)
                {
                    _DarkTheme = value;
                    if (_DarkTheme)
                    {
                        lblChannel.ForeColor = Color.Gray;
                        // The reading's color is set here directly, without UpdateMeasureColor, so
                        // an alarm or hold color is replaced until the next MeasureValue, IsHold
                        // or HandleAlarms set.
                        lblMeasureValue.ForeColor = Color.White;
                        lblMeasureUnit.ForeColor = Color.Gray;
                        lblMinMeasureUnit.ForeColor = Color.White;
                        lblMaxMeasureUnit.ForeColor = Color.White;
                        lblMinValue.ForeColor = Color.White;
                        lblMaxValue.ForeColor = Color.White;
                        lblTemperatureDifference.ForeColor = Color.White;
                        lblChannel.BackColor = Color.DimGray;
                        lblMeasureValue.BackColor = Color.DimGray;
                        lblMeasureUnit.BackColor = Color.DimGray;
                        lblMinMeasureUnit.BackColor = Color.DimGray;
                        lblMaxMeasureUnit.BackColor = Color.DimGray;
                        lblMinValue.BackColor = Color.DimGray;
                        lblMaxValue.BackColor = Color.DimGray;
                        lblTemperatureDifference.BackColor = Color.DimGray;                        
                        pnlRanges.BackColor = Color.DimGray;
                        this.BackColor = Color.DimGray;
                    }
                    else
                    {
                        lblChannel.ForeColor = Color.Black;
                        lblMeasureValue.ForeColor = Color.Black;
                        lblMeasureUnit.ForeColor = Color.Black;
                        lblMinMeasureUnit.ForeColor = Color.Black;
                        lblMaxMeasureUnit.ForeColor = Color.Black;
                        lblMinValue.ForeColor = Color.Black;
                        lblMaxValue.ForeColor = Color.Black;
                        lblTemperatureDifference.ForeColor = Color.Black;
                        lblChannel.BackColor = Color.WhiteSmoke;
                        lblMeasureValue.BackColor = Color.WhiteSmoke;
                        lblMeasureUnit.BackColor = Color.WhiteSmoke;
                        lblMinMeasureUnit.BackColor = Color.WhiteSmoke;
                        lblMaxMeasureUnit.BackColor = Color.WhiteSmoke;
                        lblMinValue.BackColor = Color.WhiteSmoke;
                        lblMaxValue.BackColor = Color.WhiteSmoke;
                        lblTemperatureDifference.BackColor = Color.WhiteSmoke;
                        pnlRanges.BackColor = Color.WhiteSmoke;
                        this.BackColor = Color.WhiteSmoke;
                    }
                }
            }
        }
    }
}
