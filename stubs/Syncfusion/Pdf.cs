// Stand-in for the commercial Syncfusion PDF assembly (documents, sections, pages, templates), built on PDFsharp.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using Syncfusion.Pdf.Graphics;
using PS = PdfSharp.Pdf;

namespace Syncfusion.Pdf
{
    /// <summary>
    /// Pages record their drawing (PdfGraphics); Save renders every page, then the section
    /// templates with the page number and count, into a fresh PDFsharp document.
    /// </summary>
    public class PdfDocument
    {
        public PdfDocument()
        {
            Sections = new PdfSectionCollection(this);
            Pages = new PdfDocumentPageCollection(this);
        }
        public PdfSectionCollection Sections { get; }
        public PdfDocumentPageCollection Pages { get; }
        public PdfPageSettings PageSettings { get; } = new PdfPageSettings();

        internal List<PdfPage> AllPages => Sections.List.SelectMany(s => s.Pages.List).ToList();

        public void Save(Stream stream)
        {
            List<PdfPage> pages = AllPages;
            var doc = new PS.PdfDocument();
            for (int i = 0; i < pages.Count; i++)
            {
                PdfSection s = pages[i].Section;
                PdfPageSettings ps = s.PageSettings;
                SizeF size = ps.PageSize;
                PS.PdfPage pp = doc.AddPage();
                pp.Width = XUnit.FromPoint(size.Width);
                pp.Height = XUnit.FromPoint(size.Height);
                using (XGraphics g = XGraphics.FromPdfPage(pp))
                {
                    var r = new Render(g, pp, i + 1, pages.Count);
                    PdfPageTemplateElement top = s.Template.Top, bottom = s.Template.Bottom;
                    r.Replay(pages[i].Graphics.Ops, ps.L, ps.T + (top?.Height ?? 0));
                    if (top != null) r.Replay(top.Graphics.Ops, ps.L, ps.T);
                    if (bottom != null) r.Replay(bottom.Graphics.Ops, ps.L, size.Height - ps.B - bottom.Height);
                }
            }
            doc.Save(stream, false);
        }

        /// <summary>
        /// Does nothing in this stub; Syncfusion's Close releases the document's resources.
        /// </summary>
        public void Close(bool completely) { }
    }

    public class PdfSectionCollection
    {
        readonly PdfDocument doc;
        internal readonly List<PdfSection> List = new List<PdfSection>();
        internal PdfSectionCollection(PdfDocument doc) { this.doc = doc; }
        public PdfSection Add()
        {
            var s = new PdfSection(doc.PageSettings.Clone());
            List.Add(s);
            return s;
        }
    }

    /// <summary>All pages of the document in section order; Add appends to the last section.</summary>
    public class PdfDocumentPageCollection
    {
        readonly PdfDocument doc;
        internal PdfDocumentPageCollection(PdfDocument doc) { this.doc = doc; }
        public PdfPage Add() => (doc.Sections.List.LastOrDefault() ?? doc.Sections.Add()).Pages.Add();
        public PdfPage this[int index] => doc.AllPages[index];
        public int Count => doc.AllPages.Count;
    }

    public class PdfSection
    {
        internal PdfSection(PdfPageSettings settings)
        {
            PageSettings = settings;
            Pages = new PdfSectionPageCollection(this);
        }
        public PdfPageSettings PageSettings { get; }
        public PdfSectionPageCollection Pages { get; }
        public PdfSectionTemplate Template { get; } = new PdfSectionTemplate();
    }

    public class PdfSectionPageCollection
    {
        readonly PdfSection section;
        internal readonly List<PdfPage> List = new List<PdfPage>();
        internal PdfSectionPageCollection(PdfSection section) { this.section = section; }
        public PdfPage Add()
        {
            var p = new PdfPage(section);
            List.Add(p);
            return p;
        }
        public PdfPage this[int index] => List[index];
    }

    public class PdfSectionTemplate
    {
        public PdfPageTemplateElement Top { get; set; }
        public PdfPageTemplateElement Bottom { get; set; }
    }

    /// <summary>Margins default to 40 points; the settings are read live, so later changes apply to existing pages.</summary>
    public class PdfPageSettings
    {
        internal float L = 40, T = 40, R = 40, B = 40;
        public SizeF Size { get; set; } = PdfPageSize.A4;
        public PdfPageOrientation Orientation { get; set; }
        public void SetMargins(float all) => SetMargins(all, all);
        public void SetMargins(float leftRight, float topBottom) => SetMargins(leftRight, topBottom, leftRight, topBottom);
        public void SetMargins(float left, float top, float right, float bottom)
        {
            L = left; T = top; R = right; B = bottom;
        }
        internal SizeF PageSize => Orientation == PdfPageOrientation.Landscape && Size.Width < Size.Height ? new SizeF(Size.Height, Size.Width) : Size;
        internal PdfPageSettings Clone() => (PdfPageSettings)MemberwiseClone();
    }

    public static class PdfPageSize
    {
        public static readonly SizeF A4 = new SizeF(595, 842);
        public static readonly SizeF A5 = new SizeF(421, 595);
    }

    public enum PdfPageOrientation { Portrait, Landscape }

    public class PdfPage
    {
        internal readonly PdfSection Section;
        internal PdfPage(PdfSection section)
        {
            Section = section;
            Graphics = new PdfGraphics(GetClientSize);
        }
        /// <summary>Client coordinates: inside the margins and below the Top template.</summary>
        public PdfGraphics Graphics { get; }

        public SizeF GetClientSize()
        {
            PdfPageSettings s = Section.PageSettings;
            SizeF p = s.PageSize;
            return new SizeF(p.Width - s.L - s.R, p.Height - s.T - s.B - (Section.Template.Top?.Height ?? 0) - (Section.Template.Bottom?.Height ?? 0));
        }

        /// <summary>The page content as drawn so far, without the section templates.</summary>
        public PdfTemplate CreateTemplate()
        {
            PdfPageSettings s = Section.PageSettings;
            return new PdfTemplate(Graphics.Ops.ToArray(), new PointF(s.L, s.T + (Section.Template.Top?.Height ?? 0)), s.PageSize);
        }

        /// <summary>The next page of the section, added when this is the last one.</summary>
        internal PdfPage Next()
        {
            List<PdfPage> l = Section.Pages.List;
            int i = l.IndexOf(this) + 1;
            return i < l.Count ? l[i] : Section.Pages.Add();
        }
    }

    public class PdfPageTemplateElement
    {
        public PdfPageTemplateElement(RectangleF bounds)
        {
            Bounds = bounds;
            Graphics = new PdfGraphics(() => Bounds.Size);
        }
        public RectangleF Bounds { get; }
        public float Width => Bounds.Width;
        public float Height => Bounds.Height;
        public PdfGraphics Graphics { get; }
    }

    public class PdfBorders
    {
        public PdfPen All { get; set; }
    }

    /// <summary>A value filled in per page when the document is saved.</summary>
    public abstract class PdfAutomaticField
    {
        internal abstract int Value(Render r);
    }

    public class PdfPageNumberField : PdfAutomaticField
    {
        public PdfPageNumberField(PdfFont font, PdfBrush brush) { }
        internal override int Value(Render r) => r.Number;
    }

    public class PdfPageCountField : PdfAutomaticField
    {
        public PdfPageCountField(PdfFont font, PdfBrush brush) { }
        internal override int Value(Render r) => r.Count;
    }

    public class PdfCompositeField
    {
        readonly PdfFont font;
        readonly PdfBrush brush;
        readonly string text;
        readonly PdfAutomaticField[] fields;
        public PdfCompositeField(PdfFont font, PdfBrush brush, string text, params PdfAutomaticField[] fields)
        {
            this.font = font; this.brush = brush; this.text = text; this.fields = fields;
        }
        public RectangleF Bounds { get; set; }

        /// <summary>One line, top-left at (x, y).</summary>
        public void Draw(PdfGraphics graphics, float x, float y) =>
            graphics.Add(r => r.G.DrawString(string.Format(text, fields.Select(f => (object)f.Value(r)).ToArray()), font.X, brush.X, x, y, XStringFormats.TopLeft));
    }
}
