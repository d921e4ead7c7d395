// Stand-in for the commercial Syncfusion PDF assembly (graphics, fonts, images, flowing text), built on PDFsharp.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PS = PdfSharp.Pdf;

namespace Syncfusion.Pdf.Graphics
{
    public enum PdfDashStyle { Solid, Dash }
    public enum PdfFontFamily { Helvetica, TimesRoman }
    /// <summary>
    /// Only Regular and Underline exist here, while Syncfusion's PdfFontStyle also has Bold, Italic
    /// and Strikeout; the value is cast straight to FontStyle, where Underline is also 4.
    /// </summary>
    [Flags] public enum PdfFontStyle { Regular = 0, Underline = 4 }
    public enum PdfTextAlignment { Left, Center, Right, Justify }
    public enum PdfVerticalAlignment { Top, Middle, Bottom }
    /// <summary>
    /// Word is the only member and WordWrap is never read: text always breaks at spaces in
    /// TextLayout.Wrap, whereas Syncfusion also offers None, WordOnly and Character wrapping.
    /// </summary>
    public enum PdfWordWrapType { Word }

    public class PdfPen
    {
        internal readonly Color Color;
        readonly float width;
        public PdfPen(Color color, float width = 1) { Color = color; this.width = width; }
        public PdfDashStyle DashStyle { get; set; }
        internal XPen X => new XPen(XColor.FromArgb(Color.ToArgb()), width) { DashStyle = DashStyle == PdfDashStyle.Dash ? XDashStyle.Dash : XDashStyle.Solid };
    }

    public abstract class PdfBrush
    {
        internal Color Color;
        internal XBrush X => new XSolidBrush(XColor.FromArgb(Color.ToArgb()));
    }

    public class PdfSolidBrush : PdfBrush
    {
        public PdfSolidBrush(Color color) { Color = color; }
    }

    public static class PdfBrushes
    {
        public static PdfBrush Black => new PdfSolidBrush(Color.Black);
    }

    public abstract class PdfFont
    {
        internal readonly XFont X;
        internal PdfFont(string family, float size, FontStyle style) =>
            X = new XFont(family, size, (XFontStyleEx)(int)style, new XPdfFontOptions(PS.PdfFontEncoding.Unicode));
        internal float Height => (float)X.GetHeight();

        static PdfFont()
        {
            if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new FontFiles();
        }
    }

    public class PdfTrueTypeFont : PdfFont
    {
        /// <summary>
        /// The unicode argument is ignored, and the base constructor gives every font Unicode
        /// encoding; Syncfusion uses this flag to choose between Unicode and ANSI encoding.
        /// </summary>
        public PdfTrueTypeFont(Font font, bool unicode) : base(font.FontFamily.Name, font.SizeInPoints, font.Style) { }
    }

    public class PdfStandardFont : PdfFont
    {
        /// <summary>
        /// Unlike Syncfusion, which draws with the PDF's built-in standard fonts and does not embed
        /// them, here the name Helvetica or Times goes through FontFiles, and the TrueType file
        /// that fc-match picks (or DejaVu Sans) is embedded.
        /// </summary>
        public PdfStandardFont(PdfFontFamily family, float size, PdfFontStyle style = PdfFontStyle.Regular)
            : base(family == PdfFontFamily.Helvetica ? "Helvetica" : "Times", size, (FontStyle)(int)style) { }
    }

    /// <summary>Finds TrueType files (PDFsharp embeds no other kind) with fontconfig; DejaVu Sans when that fails. Bold or italic is simulated when the file lacks it.</summary>
    class FontFiles : IFontResolver
    {
        readonly Dictionary<string, FontResolverInfo> found = new Dictionary<string, FontResolverInfo>();

        public FontResolverInfo ResolveTypeface(string family, bool bold, bool italic)
        {
            string key = family + bold + italic;
            lock (found)
            {
                if (!found.TryGetValue(key, out FontResolverInfo info))
                {
                    string[] f = { "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", "80", "0" };
                    try
                    {
                        string name = family.Replace("\\", "\\\\").Replace("-", "\\-").Replace(":", "\\:").Replace(",", "\\,");
                        var psi = new ProcessStartInfo("fc-match", $"-f \"%{{file}}|%{{weight}}|%{{slant}}\" \"{name}:fontformat=TrueType:weight={(bold ? 200 : 80)}:slant={(italic ? 100 : 0)}\"")
                        { UseShellExecute = false, RedirectStandardOutput = true };
                        using (Process p = Process.Start(psi))
                        {
                            string[] o = p.StandardOutput.ReadToEnd().Split('|');
                            p.WaitForExit();
                            if (o.Length == 3 && File.Exists(o[0])) f = o;
                        }
                    }
                    catch (System.ComponentModel.Win32Exception) { }
                    found[key] = info = new FontResolverInfo(f[0], bold && int.TryParse(f[1], out int weight) && weight < 200, italic && f[2] == "0");
                }
                return info;
            }
        }

        public byte[] GetFont(string faceName) => File.ReadAllBytes(faceName);
    }

    public class PdfStringFormat
    {
        public PdfTextAlignment Alignment { get; set; }
        public PdfVerticalAlignment LineAlignment { get; set; }
        public PdfWordWrapType WordWrap { get; set; }
        /// <summary>Accepted but not applied: PDFsharp does no complex-script shaping.</summary>
        public bool ComplexScript { get; set; }
        /// <summary>Extra points after each space.</summary>
        public float WordSpacing { get; set; }
    }

    /// <summary>The state of one page being written at Save: its number, the page count and the PDFsharp drawing surface.</summary>
    class Render
    {
        internal readonly XGraphics G;
        readonly PS.PdfPage page;
        internal readonly int Number, Count;
        internal Render(XGraphics g, PS.PdfPage page, int number, int count)
        {
            G = g; this.page = page; Number = number; Count = count;
        }

        internal void Replay(IEnumerable<Action<Render>> ops, double x, double y)
        {
            XGraphicsState s = G.Save();
            G.TranslateTransform(x, y);
            foreach (Action<Render> op in ops) op(this);
            G.Restore(s);
        }

        /// <summary>A link annotation over rect, given in the current drawing coordinates.</summary>
        internal void Link(XRect rect, string url)
        {
            XPoint[] c = { rect.TopLeft, rect.TopRight, rect.BottomLeft, rect.BottomRight };
            G.Transform.TransformPoints(c);
            double x0 = c.Min(p => p.X), x1 = c.Max(p => p.X), y0 = c.Min(p => p.Y), y1 = c.Max(p => p.Y);
            page.AddWebLink(new PS.PdfRectangle(new XRect(x0, page.Height.Point - y1, x1 - x0, y1 - y0)), url);
        }
    }

    /// <summary>Records drawing operations in client coordinates; the document replays them at Save.</summary>
    public class PdfGraphics
    {
        internal readonly List<Action<Render>> Ops = new List<Action<Render>>();
        readonly Func<SizeF> size;
        internal PdfGraphics(Func<SizeF> size) { this.size = size; }
        public SizeF ClientSize => size();
        internal void Add(Action<Render> op) => Ops.Add(op);

        public void DrawLine(PdfPen pen, float x1, float y1, float x2, float y2)
        {
            if (pen.Color.A > 0) Add(r => r.G.DrawLine(pen.X, x1, y1, x2, y2));
        }
        internal void DrawRectangle(PdfPen pen, float x, float y, float w, float h)
        {
            if (pen.Color.A > 0) Add(r => r.G.DrawRectangle(pen.X, x, y, w, h));
        }

        public void DrawImage(PdfImage image, PointF point) => DrawImage(image, point.X, point.Y);
        public void DrawImage(PdfImage image, float x, float y) => DrawImage(image, x, y, image.PointSize);
        internal void DrawImage(PdfImage image, float x, float y, SizeF s) =>
            Add(r => r.G.DrawImage(XImage.FromStream(new MemoryStream(image.Data)), x, y, s.Width, s.Height));

        public void DrawString(string s, PdfFont font, PdfBrush brush, RectangleF rect, PdfStringFormat format)
        {
            format = format ?? new PdfStringFormat();
            float h = TextLayout.Wrap(s, font, rect.Width, format.WordSpacing).Count * font.Height;
            float y = format.LineAlignment == PdfVerticalAlignment.Middle ? (rect.Height - h) / 2 : format.LineAlignment == PdfVerticalAlignment.Bottom ? rect.Height - h : 0;
            TextLayout.Block(this, s, font, brush, format, rect.X, rect.Y + y, rect.Width, null);
        }

        /// <summary>No wrapping; a Middle or Bottom line alignment puts the point at the text's centre or foot.</summary>
        public void DrawString(string s, PdfFont font, PdfBrush brush, PointF point, PdfStringFormat format)
        {
            format = format ?? new PdfStringFormat();
            float h = TextLayout.Wrap(s, font, 0, format.WordSpacing).Count * font.Height;
            float y = format.LineAlignment == PdfVerticalAlignment.Middle ? h / 2 : format.LineAlignment == PdfVerticalAlignment.Bottom ? h : 0;
            TextLayout.Block(this, s, font, brush, format, point.X, point.Y - y, 0, null);
        }

        public void TranslateTransform(float dx, float dy) => Add(r => r.G.TranslateTransform(dx, dy));
        public void RotateTransform(float angle) => Add(r => r.G.RotateTransform(angle));

        /// <summary>Draws a page's content unscaled at point, clipped to that page's size.</summary>
        public void DrawPdfTemplate(PdfTemplate template, PointF point) => Add(r =>
        {
            XGraphicsState s = r.G.Save();
            r.G.IntersectClip(new XRect(point.X, point.Y, template.Size.Width, template.Size.Height));
            r.Replay(template.Ops, point.X + template.Origin.X, point.Y + template.Origin.Y);
            r.G.Restore(s);
        });
    }

    public class PdfTemplate
    {
        internal readonly Action<Render>[] Ops;
        internal readonly PointF Origin;
        internal readonly SizeF Size;
        internal PdfTemplate(Action<Render>[] ops, PointF origin, SizeF size) { Ops = ops; Origin = origin; Size = size; }
    }

    /// <summary>Holds the picture as PNG; its drawn size is its physical size (pixels × 72 / DPI).</summary>
    public abstract class PdfImage
    {
        internal byte[] Data;
        float dpi;
        public int Width { get; private set; }
        public int Height { get; private set; }
        internal SizeF PointSize => new SizeF(Width * 72f / dpi, Height * 72f / dpi);

        internal void Load(Image image)
        {
            using (var ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                Data = ms.ToArray();
            }
            Width = image.Width;
            Height = image.Height;
            dpi = image.HorizontalResolution > 0 ? image.HorizontalResolution : 96;
        }
    }

    public class PdfBitmap : PdfImage
    {
        public PdfBitmap(Image image) => Load(image);
        public PdfBitmap(string path)
        {
            // Backslashes in the path become the platform's directory separator before loading;
            // Syncfusion passes the path on unchanged.
            using (Image image = Image.FromFile(path.Replace('\\', Path.DirectorySeparatorChar))) Load(image);
        }
        public PdfLayoutResult Draw(PdfPage page, float x, float y)
        {
            page.Graphics.DrawImage(this, x, y);
            return new PdfLayoutResult(page, new RectangleF(new PointF(x, y), PointSize));
        }
    }

    public class PdfLayoutResult
    {
        public PdfLayoutResult(PdfPage page, RectangleF bounds) { Page = page; Bounds = bounds; }
        public PdfPage Page { get; }
        public RectangleF Bounds { get; }
    }

    public class BeginPageLayoutEventArgs : EventArgs
    {
        internal BeginPageLayoutEventArgs(PdfPage page) { Page = page; }
        public PdfPage Page { get; }
    }

    /// <summary>Text that wraps in its width and flows onto the next pages of the section.</summary>
    public class PdfTextElement
    {
        public PdfTextElement() { }
        public PdfTextElement(string text) { Text = text; }
        public string Text { get; set; }
        public PdfFont Font { get; set; }
        public PdfStringFormat StringFormat { get; set; }

        public PdfLayoutResult Draw(PdfPage page, RectangleF rect) => Flow(page, rect.X, rect.Y, rect.Width, null);
        public PdfLayoutResult Draw(PdfPage page, PointF point) => Flow(page, point.X, point.Y, page.GetClientSize().Width - point.X, null);

        /// <summary>Lines that do not fit above the client bottom go on the next page at the top. Bounds cover the part on the last page.</summary>
        internal PdfLayoutResult Flow(PdfPage page, float x, float y, float width, string url)
        {
            PdfFont font = Font ?? TextLayout.DefaultFont;
            PdfStringFormat format = StringFormat ?? new PdfStringFormat();
            float top = y;
            foreach (KeyValuePair<string, bool> line in TextLayout.Wrap(Text, font, width, format.WordSpacing))
            {
                if (y + font.Height > page.GetClientSize().Height && y > 0)
                {
                    page = page.Next();
                    y = top = 0;
                }
                // Every line is drawn with a black brush; Syncfusion's PdfTextElement has Brush
                // and Pen properties for the text colour, which this stub lacks.
                TextLayout.Line(page.Graphics, line, font, PdfBrushes.Black, format, x, y, width, url);
                y += font.Height;
            }
            return new PdfLayoutResult(page, new RectangleF(x, top, width, y - top));
        }
    }

    /// <summary>Line breaking (words, explicit line breaks, word spacing) and aligned drawing, shared by strings, text elements and grid cells.</summary>
    static class TextLayout
    {
        internal static readonly PdfFont DefaultFont = new PdfStandardFont(PdfFontFamily.Helvetica, 8);
        static readonly XGraphics measure = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards);

        static float Width(string s, PdfFont font, float wordSpacing) =>
            s.Length == 0 ? 0 : (float)measure.MeasureString(s, font.X).Width + wordSpacing * s.Count(c => c == ' ');

        /// <summary>Lines with a flag for the last line of a paragraph. A width of 0 or less breaks only at line breaks.</summary>
        internal static List<KeyValuePair<string, bool>> Wrap(string text, PdfFont font, float width, float wordSpacing)
        {
            var lines = new List<KeyValuePair<string, bool>>();
            float space = Width(" ", font, wordSpacing);
            foreach (string para in (text ?? "").Replace("\r\n", "\n").Split('\n', '\r'))
            {
                if (width <= 0)
                {
                    lines.Add(new KeyValuePair<string, bool>(para, true));
                    continue;
                }
                string cur = null;
                float curW = 0;
                foreach (string word in para.Split(' '))
                {
                    float w = Width(word, font, wordSpacing);
                    if (cur != null && curW + space + w > width)
                    {
                        lines.Add(new KeyValuePair<string, bool>(cur, false));
                        cur = null;
                    }
                    bool first = cur == null;
                    cur = first ? word : cur + " " + word;
                    curW = first ? w : curW + space + w;
                    while (curW > width && cur.Length > 1)
                    {
                        int n = 1;
                        while (n < cur.Length - 1 && Width(cur.Substring(0, n + 1), font, wordSpacing) <= width) n++;
                        lines.Add(new KeyValuePair<string, bool>(cur.Substring(0, n), false));
                        cur = cur.Substring(n);
                        curW = Width(cur, font, wordSpacing);
                    }
                }
                lines.Add(new KeyValuePair<string, bool>(cur ?? "", true));
            }
            return lines;
        }

        /// <summary>One line in the box (x, width). Justified lines other than a paragraph's last, and word spacing, draw word by word.</summary>
        internal static void Line(PdfGraphics g, KeyValuePair<string, bool> line, PdfFont font, PdfBrush brush, PdfStringFormat format, float x, float y, float width, string url)
        {
            string text = line.Key;
            float w = Width(text, font, format.WordSpacing);
            string[] words = text.Split(' ');
            bool justify = format.Alignment == PdfTextAlignment.Justify && !line.Value && words.Length > 1 && width > 0;
            float lx = format.Alignment == PdfTextAlignment.Center ? x + (width - w) / 2 : format.Alignment == PdfTextAlignment.Right ? x + width - w : x;
            if (justify || format.WordSpacing > 0)
            {
                float gap = Width(" ", font, format.WordSpacing) + (justify ? (width - w) / (words.Length - 1) : 0), wx = lx;
                foreach (string word in words)
                {
                    float at = wx;
                    if (word.Length > 0) g.Add(r => r.G.DrawString(word, font.X, brush.X, at, y, XStringFormats.TopLeft));
                    wx += Width(word, font, 0) + gap;
                }
                if (justify) w = width;
            }
            else if (text.Length > 0)
                g.Add(r => r.G.DrawString(text, font.X, brush.X, lx, y, XStringFormats.TopLeft));
            if (url != null) g.Add(r => r.Link(new XRect(lx, y, w, font.Height), url));
        }

        /// <summary>Draws the wrapped text from y (or only measures it when g is null) and returns its height.</summary>
        internal static float Block(PdfGraphics g, string text, PdfFont font, PdfBrush brush, PdfStringFormat format, float x, float y, float width, string url)
        {
            List<KeyValuePair<string, bool>> lines = Wrap(text, font, width, format.WordSpacing);
            if (g != null)
                for (int i = 0; i < lines.Count; i++) Line(g, lines[i], font, brush, format, x, y + i * font.Height, width, url);
            return lines.Count * font.Height;
        }
    }
}
