// Stand-in for System.Windows.Forms.DataVisualization.Charting, whose Mono build is not
// implemented. Only the members that DataLink calls are here; the chart draws its areas, axes,
// titles, series (line, spline, step line, points, columns), value labels and the secondary
// axis with System.Drawing, and SaveImage writes what it draws.
namespace System.Windows.Forms.DataVisualization.Charting
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Linq;

    public enum SeriesChartType { Point, Line, Spline, StepLine, Column }
    public enum AxisType { Primary, Secondary }
    public enum AxisEnabled { Auto, True, False }
    public enum ChartImageFormat { Png, Bmp, Jpeg }
    public enum ChartColorPalette { None, Bright, Grayscale, Excel, Light, Pastel, EarthTones, SemiTransparent, Berry, Chocolate, Fire, SeaGreen, BrightPastel }

    public class Title
    {
        public string Text;
        public Font Font = new Font(FontFamily.GenericSansSerif, 12f);
        public Title(string text) { Text = text; }
    }

    public class Axis
    {
        public string Title = string.Empty;
        public AxisEnabled Enabled = AxisEnabled.Auto;
    }

    public class ChartArea
    {
        public string Name;
        public bool Visible = true;
        public Axis AxisX = new Axis(), AxisY = new Axis(), AxisX2 = new Axis(), AxisY2 = new Axis();
        public Axis[] Axes { get { return new[] { AxisX, AxisY, AxisX2, AxisY2 }; } }
        public ChartArea() { }
        public ChartArea(string name) { Name = name; }
    }

    public class DataPoint
    {
        public object XValue;
        public double YValue;
    }

    /// <summary>
    /// A collection that tells its chart to repaint when it changes.
    /// </summary>
    public class ChartCollection<T> : Collection<T>
    {
        internal Action Changed;
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class DataPointCollection : ChartCollection<DataPoint>
    {
        public void AddXY(object x, double y) { Add(new DataPoint { XValue = x, YValue = y }); }
        public void InsertXY(int index, object x, double y) { Insert(index, new DataPoint { XValue = x, YValue = y }); }
    }

    public class Series
    {
        public string Name;
        public string ChartArea = string.Empty;
        /// <summary>
        /// In this stub a new series defaults to a line chart; the library's own Series defaults to
        /// SeriesChartType.Column, so code that never sets ChartType draws lines here but columns
        /// there.
        /// </summary>
        public SeriesChartType ChartType = SeriesChartType.Line;
        public AxisType YAxisType = AxisType.Primary;
        public int BorderWidth = 1;
        public bool IsValueShownAsLabel;
        public DataPointCollection Points = new DataPointCollection();
        public Series(string name) { Name = name; }
    }

    public class NamedCollection<T> : ChartCollection<T>
    {
        private readonly Func<T, string> _name;
        internal NamedCollection(Func<T, string> name) { _name = name; }
        public T this[string name] { get { return this.First(item => _name(item) == name); } }
    }

    public class SeriesCollection : NamedCollection<Series>
    {
        public SeriesCollection() : base(s => s.Name) { }
        public Series Add(string name) { Series s = new Series(name); s.Points.Changed = Changed; Add(s); return s; }
    }

    public class ChartAreaCollection : NamedCollection<ChartArea>
    {
        public ChartAreaCollection() : base(a => a.Name) { }
    }

    public class TitleCollection : ChartCollection<Title>
    {
        public Title Add(string text) { Title t = new Title(text); Add(t); return t; }
    }

    public class PrintingManager
    {
        private readonly Chart _Chart;
        public PrintDocument PrintDocument = new PrintDocument();
        internal PrintingManager(Chart chart)
        {
            _Chart = chart;
            PrintDocument.DefaultPageSettings.Landscape = true;
            PrintDocument.PrintPage += (s, e) =>
            {
                using (Bitmap bitmap = _Chart.ToBitmap())
                {
                    float scale = Math.Min((float)e.MarginBounds.Width / bitmap.Width, (float)e.MarginBounds.Height / bitmap.Height);
                    e.Graphics.DrawImage(bitmap, e.MarginBounds.Left, e.MarginBounds.Top, bitmap.Width * scale, bitmap.Height * scale);
                }
            };
        }
        public void Print(bool showPrintDialog)
        {
            if (showPrintDialog)
            {
                using (PrintDialog dialog = new PrintDialog { Document = PrintDocument })
                    if (dialog.ShowDialog() != DialogResult.OK) return;
            }
            PrintDocument.Print();
        }
    }

    public class Chart : Control
    {
        public SeriesCollection Series { get; } = new SeriesCollection();
        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public TitleCollection Titles { get; } = new TitleCollection();
        public ChartColorPalette Palette { get; set; } = ChartColorPalette.BrightPastel;
        public PrintingManager Printing { get; }

        public Chart()
        {
            Printing = new PrintingManager(this);
            Series.Changed = ChartAreas.Changed = Titles.Changed = Invalidate;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public void SaveImage(string fileName, ChartImageFormat format)
        {
            // GDI+ does not map Windows folder separators the way Mono's file calls do.
            fileName = fileName.Replace('\\', System.IO.Path.DirectorySeparatorChar);
            using (Bitmap bitmap = ToBitmap())
                bitmap.Save(fileName, format == ChartImageFormat.Bmp ? ImageFormat.Bmp : format == ChartImageFormat.Jpeg ? ImageFormat.Jpeg : ImageFormat.Png);
        }

        internal Bitmap ToBitmap()
        {
            // The image is at least 600 by 400 pixels, even if the control is smaller or never
            // shown. The library's SaveImage uses the chart's own Width and Height instead.
            Bitmap bitmap = new Bitmap(Math.Max(Width, 600), Math.Max(Height, 400));
            using (Graphics g = Graphics.FromImage(bitmap))
                Draw(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            return bitmap;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        /// <summary>
        /// Only these six palettes have colours. Draw gives every other palette, Grayscale and
        /// Pastel among them, the BrightPastel colours. The library has its own colours for each
        /// palette.
        /// </summary>
        private static readonly Dictionary<ChartColorPalette, Color[]> Palettes = new Dictionary<ChartColorPalette, Color[]>
        {
            { ChartColorPalette.BrightPastel, new[] { Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10), Color.FromArgb(5, 100, 146) } },
            { ChartColorPalette.Bright, new[] { Color.Green, Color.Blue, Color.Purple, Color.Lime } },
            { ChartColorPalette.Berry, new[] { Color.BlueViolet, Color.MediumOrchid, Color.RoyalBlue, Color.MediumVioletRed } },
            { ChartColorPalette.Excel, new[] { Color.FromArgb(153, 153, 255), Color.FromArgb(153, 51, 102), Color.FromArgb(255, 255, 204), Color.FromArgb(204, 255, 255) } },
            { ChartColorPalette.Fire, new[] { Color.Gold, Color.Red, Color.DeepPink, Color.Crimson } },
            { ChartColorPalette.SemiTransparent, new[] { Color.FromArgb(150, 255, 0, 0), Color.FromArgb(150, 0, 255, 0), Color.FromArgb(150, 0, 0, 255), Color.FromArgb(150, 255, 255, 0) } },
        };

        internal void Draw(Graphics g, Rectangle bounds)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillRectangle(new SolidBrush(BackColor.A == 0 ? Color.White : BackColor), bounds);
            int top = bounds.Top + 5;
            foreach (Title title in Titles)
            {
                SizeF size = g.MeasureString(title.Text, title.Font);
                g.DrawString(title.Text, title.Font, Brushes.Black, bounds.Left + (bounds.Width - size.Width) / 2, top);
                top += (int)size.Height + 5;
            }
            List<ChartArea> areas = ChartAreas.Where(a => a.Visible).ToList();
            Color[] colors = Palettes.ContainsKey(Palette) ? Palettes[Palette] : Palettes[ChartColorPalette.BrightPastel];
            int seriesIndex = 0;
            for (int i = 0; i < areas.Count; i++)
            {
                int height = (bounds.Bottom - top) / areas.Count;
                Rectangle areaBounds = new Rectangle(bounds.Left, top + i * height, bounds.Width, height);
                List<Series> series = Series.Where(s => s.ChartArea == areas[i].Name).ToList();
                DrawArea(g, areas[i], areaBounds, series, colors, ref seriesIndex);
            }
        }

        private void DrawArea(Graphics g, ChartArea area, Rectangle bounds, List<Series> series, Color[] colors, ref int seriesIndex)
        {
            Font font = new Font(FontFamily.GenericSansSerif, 8f);
            Rectangle plot = Rectangle.FromLTRB(bounds.Left + 70, bounds.Top + 10, bounds.Right - 70, bounds.Bottom - 60);
            if (plot.Width <= 0 || plot.Height <= 0) return;
            g.DrawRectangle(Pens.Gray, plot);
            g.DrawString(area.AxisX.Title, font, Brushes.Black, plot.Left + plot.Width / 2 - 30, bounds.Bottom - 20);
            g.DrawString(area.AxisY.Title, font, Brushes.Black, bounds.Left + 2, plot.Top);
            if (area.AxisY2.Enabled == AxisEnabled.True)
                g.DrawString(area.AxisY2.Title, font, Brushes.Black, plot.Right + 4, plot.Top);
            foreach (AxisType axis in new[] { AxisType.Primary, AxisType.Secondary })
            {
                List<Series> onAxis = series.Where(s => s.YAxisType == axis && s.Points.Count > 0).ToList();
                if (onAxis.Count == 0) continue;
                double min = onAxis.Min(s => s.Points.Min(p => p.YValue)), max = onAxis.Max(s => s.Points.Max(p => p.YValue));
                if (max - min < 1e-9) { min -= 1; max += 1; }
                float labelX = axis == AxisType.Primary ? plot.Left - 45 : plot.Right + 4;
                // Each axis gets only two labels, the data maximum and minimum, with no gridlines
                // or ticks between them. For example, values 3 and 7 label the axis 7 and 3. The
                // library picks rounded intervals and draws gridlines and tick labels along the
                // axis.
                g.DrawString(max.ToString("0.##"), font, Brushes.Black, labelX, plot.Top + 30);
                g.DrawString(min.ToString("0.##"), font, Brushes.Black, labelX, plot.Bottom - 12);
                foreach (Series s in onAxis)
                {
                    DrawSeries(g, s, plot, min, max, colors[seriesIndex++ % colors.Length], font);
                }
            }
        }

        private static void DrawSeries(Graphics g, Series s, Rectangle plot, double min, double max, Color color, Font font)
        {
            int n = s.Points.Count;
            float step = (float)plot.Width / n;
            PointF[] points = new PointF[n];
            for (int i = 0; i < n; i++)
                points[i] = new PointF(plot.Left + step * (i + 0.5f), (float)(plot.Bottom - (s.Points[i].YValue - min) / (max - min) * (plot.Height - 40)));
            using (Pen pen = new Pen(color, Math.Max(1, s.BorderWidth)))
            using (Brush brush = new SolidBrush(color))
            {
                switch (s.ChartType)
                {
                    case SeriesChartType.Column:
                        foreach (PointF p in points) g.FillRectangle(brush, p.X - step / 4, p.Y, step / 2, plot.Bottom - p.Y);
                        break;
                    case SeriesChartType.Point:
                        foreach (PointF p in points) g.FillEllipse(brush, p.X - 4, p.Y - 4, 8, 8);
                        break;
                    case SeriesChartType.Spline:
                        if (n > 1) g.DrawCurve(pen, points); else g.FillEllipse(brush, points[0].X - 4, points[0].Y - 4, 8, 8);
                        break;
                    case SeriesChartType.StepLine:
                        for (int i = 1; i < n; i++) g.DrawLines(pen, new[] { points[i - 1], new PointF(points[i].X, points[i - 1].Y), points[i] });
                        if (n == 1) g.FillEllipse(brush, points[0].X - 4, points[0].Y - 4, 8, 8);
                        break;
                    default:
                        if (n > 1) g.DrawLines(pen, points); else g.FillEllipse(brush, points[0].X - 4, points[0].Y - 4, 8, 8);
                        break;
                }
                for (int i = 0; i < n; i++)
                {
                    if (s.IsValueShownAsLabel) g.DrawString(s.Points[i].YValue.ToString("0.##"), font, Brushes.Black, points[i].X - 10, points[i].Y - 16);
                    if (i % Math.Max(1, n / 6) == 0) g.DrawString(Convert.ToString(s.Points[i].XValue), font, Brushes.Black, points[i].X - 40, plot.Bottom + 4 + (i / Math.Max(1, n / 6)) % 2 * 12);
                }
            }
        }
    }
}
