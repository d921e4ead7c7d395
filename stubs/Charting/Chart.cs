// Stand-in for the chart control (Mono's System.Windows.Forms.DataVisualization is unfinished).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { StackedColumn }
    public enum ChartValueType { Auto, DateTime }
    public enum BorderSkinStyle { None, FrameTitle6 }
    public enum ChartDashStyle { NotSet, Dash }
    public enum TextStyle { Default, Emboss }
    public enum ChartElementType { Nothing, DataPoint }

    public class ChartNamedElement
    {
        public string Name { get; set; } = "";
    }

    /// <summary>Tells its chart when items come or go, so the chart repaints.</summary>
    public class ChartElementCollection<T> : Collection<T>
    {
        internal Action Changed = delegate { };

        protected override void InsertItem(int index, T item)
        {
            if (item is Series s) s.Points.Changed = () => Changed();
            base.InsertItem(index, item);
            Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed();
        }
    }

    public class ChartNamedElementCollection<T> : ChartElementCollection<T> where T : ChartNamedElement
    {
        /// <summary>
        /// A name that is not in the collection makes First throw InvalidOperationException in this
        /// stub, where the library's named collections throw ArgumentException.
        /// </summary>
        public T this[string name] => this.First(e => e.Name == name);
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        public Series Add(string name)
        {
            // This stub adds a series whose name is already in use without complaint, unlike the
            // library, which throws ArgumentException for a duplicate name.
            Series s = new Series { Name = name };
            Add(s);
            return s;
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        /// <summary>A DateTime x is kept as an OLE Automation date, as callers read it back.</summary>
        public int AddXY(object xValue, object yValue)
        {
            Add(new DataPoint { XValue = xValue is DateTime d ? d.ToOADate() : Convert.ToDouble(xValue), YValues = new[] { Convert.ToDouble(yValue) } });
            return Count - 1;
        }
    }

    public class Series : ChartNamedElement
    {
        readonly Dictionary<string, string> custom = new Dictionary<string, string>();
        /// <summary>
        /// ChartArea and Legend are only stored. The stub plots every series in the first chart
        /// area and lists them all in one legend, where the library places each series by these
        /// names.
        /// </summary>
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public string LegendText { get; set; } = "";
        /// <summary>
        /// ChartType is only stored. The stub paints every series as a stacked column, while the
        /// library draws each series in its own chart type.
        /// </summary>
        public SeriesChartType ChartType { get; set; }
        public ChartValueType XValueType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();

        /// <summary>Custom properties such as "DrawingStyle".</summary>
        public string this[string name]
        {
            get => custom.TryGetValue(name, out string v) ? v : null;
            set => custom[name] = value;
        }
    }

    public class Legend : ChartNamedElement { }

    public class Title : ChartNamedElement
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8F);
        public Color ForeColor { get; set; } = Color.Black;
        public TextStyle TextStyle { get; set; }
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
    }

    public class BorderSkin
    {
        public Color BorderColor { get; set; } = Color.Black;
        public BorderSkinStyle SkinStyle { get; set; }
    }

    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
    }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; }
        public double SmallScrollSize { get; set; }
    }

    public class AxisScrollBar
    {
        public bool Enabled { get; set; }
        public bool IsPositionedInside { get; set; }
    }

    public class LabelStyle
    {
        public string Format { get; set; } = "";
    }

    public class Axis
    {
        public string Title { get; set; } = "";
        public double Interval { get; set; }
        /// <summary>
        /// ScaleView and ScrollBar, like CursorX on ChartArea, only hold their values in this stub.
        /// The library uses them for zooming, scrolling and selecting with the mouse, which the
        /// stub does not offer.
        /// </summary>
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Cursor CursorX { get; } = new Cursor();
        public Color BackSecondaryColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public object Object { get; set; }
    }

    /// <summary>
    /// Draws the series of its first chart area as stacked columns (one column per point index),
    /// with the titles on top, the legend on the right and value and date labels on the axes.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        static readonly int[] Palette = { 0x418CF0, 0xFCB441, 0xE0400A, 0x056492, 0xBFBFBF, 0x1A3B69 };
        Rectangle plot;
        double min, max, step;
        int labelStep;
        bool rotate;

        public Chart()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            Series.Changed = Invalidate;
        }

        public BorderSkin BorderSkin { get; } = new BorderSkin();
        public ChartNamedElementCollection<ChartArea> ChartAreas { get; } = new ChartNamedElementCollection<ChartArea>();
        public ChartNamedElementCollection<Legend> Legends { get; } = new ChartNamedElementCollection<Legend>();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public ChartNamedElementCollection<Title> Titles { get; } = new ChartNamedElementCollection<Title>();

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The data point whose column segment holds (x, y), if any.</summary>
        public HitTestResult HitTest(int x, int y)
        {
            // The stub reports only a data point or Nothing. The library's HitTest also names
            // titles, legends, axes, gridlines and the plotting area under the mouse.
            Measure();
            DataPoint p = Bars().FirstOrDefault(b => b.r.Contains(x, y)).p;
            return new HitTestResult { ChartElementType = p == null ? ChartElementType.Nothing : ChartElementType.DataPoint, Object = p };
        }

        /// <summary>
        /// Only the first chart area is drawn, unlike the library, which draws every area in
        /// ChartAreas.
        /// </summary>
        ChartArea Area => ChartAreas.FirstOrDefault() ?? new ChartArea();
        int Days => Series.Select(s => s.Points.Count).DefaultIfEmpty(0).Max();
        bool Skinned => BorderSkin.SkinStyle != BorderSkinStyle.None;
        int Edge => Skinned ? 6 : 4;
        static Color Colour(int s) => Color.FromArgb(255, Color.FromArgb(Palette[s % Palette.Length]));
        static string LegendText(Series s) => s.LegendText != "" ? s.LegendText : s.Name;
        static int TextWidth(string text, Font font) => TextRenderer.MeasureText(text, font).Width;

        string XLabel(int i)
        {
            Series s = Series.First(x => x.Points.Count > i);
            double x = s.Points[i].XValue;
            string f = Area.AxisX.LabelStyle.Format;
            return s.XValueType == ChartValueType.DateTime ? DateTime.FromOADate(x).ToString(f) : x.ToString(f);
        }

        string YLabel(double v) => v.ToString("0.##");

        /// <summary>Works out the value range and the plot rectangle left by titles, legend and labels.</summary>
        void Measure()
        {
            int n = Days, fh = Font.Height, m = Edge;
            // Stacked columns: the range covers every running total.
            min = 0; max = 0;
            for (int i = 0; i < n; i++)
            {
                double sum = 0;
                foreach (Series s in Series.Where(s => i < s.Points.Count))
                {
                    sum += s.Points[i].YValues[0];
                    min = Math.Min(min, sum); max = Math.Max(max, sum);
                }
            }
            if (max <= min) max = min + 1;
            double mag = Math.Pow(10, Math.Floor(Math.Log10((max - min) / 5)));
            step = new[] { 1, 2, 5, 10 }.Select(k => k * mag).First(v => (max - min) / v <= 6);
            max = Math.Ceiling(max / step) * step; min = Math.Floor(min / step) * step;

            int titles = m + Titles.Sum(t => t.Font.Height + 4);
            int legend = Legends.Count > 0 && Series.Count > 0 ? Series.Max(s => TextWidth(LegendText(s), Font)) + 30 : 0;
            int yLabels = Math.Max(TextWidth(YLabel(min), Font), TextWidth(YLabel(max), Font)) + (Area.AxisY.Title != "" ? fh + 4 : 0) + 8;
            int xLabel = n == 0 ? 0 : Enumerable.Range(0, n).Max(i => TextWidth(XLabel(i), Font));
            int width = Math.Max(1, ClientSize.Width - 2 * m - yLabels - legend - 8);
            float slot = n == 0 ? width : width / (float)n;
            rotate = xLabel + 4 > slot;
            labelStep = Math.Max(Math.Max(1, (int)Area.AxisX.Interval), rotate ? (int)Math.Ceiling((fh + 2) / slot) : 1);
            int bottom = (rotate ? xLabel : fh) + 10;
            plot = new Rectangle(m + yLabels, titles + fh / 2, width, Math.Max(1, ClientSize.Height - titles - fh / 2 - m - bottom));
        }

        /// <summary>Draws text turned upright (reading upwards), centred on y.</summary>
        static void Upright(Graphics g, string text, Font font, float x, float y)
        {
            GraphicsState state = g.Save();
            g.TranslateTransform(x, y + TextWidth(text, font) / 2);
            g.RotateTransform(-90);
            g.DrawString(text, font, Brushes.Black, 0, 0);
            g.Restore(state);
        }

        float Y(double v) => plot.Bottom - (float)((v - min) / (max - min) * plot.Height);

        /// <summary>Each point's column segment, stacked on the series before it.</summary>
        IEnumerable<(int s, DataPoint p, RectangleF r)> Bars()
        {
            int n = Days;
            float slot = plot.Width / (float)Math.Max(1, n);
            double[] sums = new double[n];
            for (int s = 0; s < Series.Count; s++)
                for (int i = 0; i < Series[s].Points.Count; i++)
                {
                    DataPoint p = Series[s].Points[i];
                    float y0 = Y(sums[i]), y1 = Y(sums[i] += p.YValues[0]);
                    yield return (s, p, new RectangleF(plot.X + slot * (i + 0.1f), Math.Min(y0, y1), Math.Max(slot * 0.8f, 1), Math.Abs(y1 - y0)));
                }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            Measure();
            int fh = Font.Height;
            if (Skinned)
                using (Pen frame = new Pen(BorderSkin.BorderColor, 3))
                    g.DrawRectangle(frame, 1, 1, ClientSize.Width - 3, ClientSize.Height - 3);
            // Titles, one under the other; a framed chart shows the first one in a band of the frame colour.
            int m = Edge, top = m;
            foreach (Title t in Titles)
            {
                Rectangle band = new Rectangle(m, top, ClientSize.Width - 2 * m, t.Font.Height + 4);
                if (Skinned && t == Titles[0])
                    using (Brush b = new SolidBrush(BorderSkin.BorderColor)) g.FillRectangle(b, band);
                string a = t.Alignment.ToString();
                using (StringFormat f = new StringFormat { LineAlignment = StringAlignment.Center, Alignment = a.EndsWith("Left") ? StringAlignment.Near : a.EndsWith("Right") ? StringAlignment.Far : StringAlignment.Center })
                {
                    if (t.TextStyle == TextStyle.Emboss)
                        g.DrawString(t.Text, t.Font, Brushes.DimGray, new Rectangle(band.X + 1, band.Y + 1, band.Width, band.Height), f);
                    using (Brush b = new SolidBrush(t.ForeColor)) g.DrawString(t.Text, t.Font, b, band, f);
                }
                top += band.Height;
            }
            // Value axis: grid lines with labels, and its title turned upright.
            for (double v = min; v <= max + step / 2; v += step)
            {
                float y = Y(v);
                g.DrawLine(Pens.LightGray, plot.Left, y, plot.Right, y);
                g.DrawString(YLabel(v), Font, Brushes.Black, plot.Left - 4 - TextWidth(YLabel(v), Font), y - fh / 2);
            }
            Upright(g, Area.AxisY.Title, Font, m, plot.Top + plot.Height / 2);
            // Columns, shaded round when the series asks for cylinders.
            foreach (var (s, p, r) in Bars())
            {
                Color c = Colour(s);
                if (r.Width < 4 || r.Height < 1 || Series[s]["DrawingStyle"] != "Cylinder")
                    using (Brush b = new SolidBrush(c)) g.FillRectangle(b, r);
                else
                    using (LinearGradientBrush b = new LinearGradientBrush(new RectangleF(r.X - 1, r.Y, r.Width + 2, r.Height), ControlPaint.Dark(c), ControlPaint.LightLight(c), LinearGradientMode.Horizontal))
                    {
                        b.SetBlendTriangularShape(0.35f);
                        g.FillRectangle(b, r);
                    }
            }
            // Category axis: the point labels, turned upright when they do not fit side by side.
            float slot = plot.Width / (float)Math.Max(1, Days);
            for (int i = 0; i < Days; i += labelStep)
            {
                string text = XLabel(i);
                float x = plot.X + slot * (i + 0.5f);
                g.DrawLine(Pens.Black, x, plot.Bottom, x, plot.Bottom + 3);
                if (rotate)
                    Upright(g, text, Font, x - fh / 2, plot.Bottom + 4 + TextWidth(text, Font) / 2);
                else
                    g.DrawString(text, Font, Brushes.Black, x - TextWidth(text, Font) / 2, plot.Bottom + 4);
            }
            using (Pen border = new Pen(Color.Gray) { DashStyle = Area.BorderDashStyle == ChartDashStyle.Dash ? DashStyle.Dash : DashStyle.Solid })
                g.DrawRectangle(border, plot);
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            // Legend: a colour box and the caption of each series.
            if (Legends.Count > 0)
                for (int s = 0; s < Series.Count; s++)
                {
                    int y = plot.Top + s * (fh + 4);
                    using (Brush b = new SolidBrush(Colour(s))) g.FillRectangle(b, plot.Right + 12, y + 2, 14, fh - 4);
                    g.DrawString(LegendText(Series[s]), Font, Brushes.Black, plot.Right + 30, y);
                }
        }
    }
}
