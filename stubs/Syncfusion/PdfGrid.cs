// Stand-in for the commercial Syncfusion PDF assembly (grids and web links), built on PDFsharp.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Interactive;

namespace Syncfusion.Pdf.Grid
{
    /// <summary>
    /// Header rows then body rows, drawn once each. A row that does not fit above the client
    /// bottom goes to the next page of the section; rows are never split. Columns without a
    /// width share what the explicit widths leave.
    /// </summary>
    public class PdfGrid
    {
        const float Pad = 2;
        static readonly PdfPen defaultPen = new PdfPen(Color.Black, 0.5f);

        public PdfGrid()
        {
            Rows = new PdfGridRowCollection(this);
            Headers = new PdfGridRowCollection(this);
        }
        public PdfGridColumnCollection Columns { get; } = new PdfGridColumnCollection();
        public PdfGridRowCollection Rows { get; }
        public PdfGridRowCollection Headers { get; }
        /// <summary>Raised before rows are drawn on each page, so a handler can transform that page's graphics.</summary>
        public event EventHandler<BeginPageLayoutEventArgs> BeginPageLayout;

        /// <summary>Binds the first table of a DataSet: one column per data column, a header row of column names, one row per record.</summary>
        public object DataSource
        {
            set
            {
                DataTable table = value as DataTable ?? ((DataSet)value).Tables[0];
                Columns.Add(table.Columns.Count);
                Headers.Add(1);
                for (int i = 0; i < table.Columns.Count; i++) Headers[0].Cells[i].Value = table.Columns[i].ColumnName;
                foreach (DataRow record in table.Rows)
                {
                    PdfGridRow row = Rows.Add();
                    for (int i = 0; i < table.Columns.Count; i++) row.Cells[i].Value = record[i];
                }
            }
        }

        public PdfLayoutResult Draw(PdfPage page, PointF point) => Draw(page, new RectangleF(point.X, point.Y, page.GetClientSize().Width - point.X, 0));

        public PdfLayoutResult Draw(PdfPage page, RectangleF rect)
        {
            float[] widths = Widths(rect.Width);
            float y = rect.Y, top = y;
            BeginPageLayout?.Invoke(this, new BeginPageLayoutEventArgs(page));
            foreach (PdfGridRow row in Headers.List.Concat(Rows.List))
            {
                float h = Cells(row, widths, rect.X).Max(c => Content(null, c.Item1, c.Item2, 0, c.Item3));
                if (y + h > page.GetClientSize().Height && y > 0)
                {
                    page = page.Next();
                    y = top = 0;
                    BeginPageLayout?.Invoke(this, new BeginPageLayoutEventArgs(page));
                }
                foreach (var c in Cells(row, widths, rect.X))
                {
                    page.Graphics.DrawRectangle(c.Item1.Style?.Borders.All ?? defaultPen, c.Item2, y, c.Item3, h);
                    Content(page.Graphics, c.Item1, c.Item2, y, c.Item3);
                }
                y += h;
            }
            return new PdfLayoutResult(page, new RectangleF(rect.X, top, widths.Sum(), y - top));
        }

        float[] Widths(float total)
        {
            List<PdfGridColumn> cols = Columns.List;
            int auto = cols.Count(c => c.Width <= 0);
            float share = auto > 0 ? Math.Max(0, total - cols.Sum(c => c.Width)) / auto : 0;
            return cols.Select(c => c.Width > 0 ? c.Width : share).ToArray();
        }

        /// <summary>The drawn cells of a row with their x and width; cells covered by a span are left out.</summary>
        static IEnumerable<Tuple<PdfGridCell, float, float>> Cells(PdfGridRow row, float[] widths, float x)
        {
            for (int i = 0; i < widths.Length && i < row.Cells.Count;)
            {
                int n = Math.Max(1, Math.Min(row.Cells[i].ColumnSpan, widths.Length - i));
                float w = widths.Skip(i).Take(n).Sum();
                yield return Tuple.Create(row.Cells[i], x, w);
                x += w;
                i += n;
            }
        }

        /// <summary>Draws the cell content (or only measures it when g is null) and returns the height the cell needs.</summary>
        static float Content(PdfGraphics g, PdfGridCell cell, float x, float y, float w)
        {
            PdfFont font = cell.Style?.Font ?? TextLayout.DefaultFont;
            PdfStringFormat format = cell.Style?.StringFormat ?? new PdfStringFormat();
            x += Pad; y += Pad; w -= 2 * Pad;
            switch (cell.Value)
            {
                case PdfImage image:
                    SizeF s = image.PointSize;
                    if (s.Width > w && w > 0) s = new SizeF(w, s.Height * w / s.Width);
                    g?.DrawImage(image, x, y, s);
                    return s.Height + 2 * Pad;
                case PdfTextWebLink link:
                    return TextLayout.Block(g, link.Text, link.Font ?? font, PdfBrushes.Black, link.StringFormat ?? format, x, y, w, link.Url) + 2 * Pad;
                default:
                    return TextLayout.Block(g, Convert.ToString(cell.Value), font, PdfBrushes.Black, format, x, y, w, null) + 2 * Pad;
            }
        }
    }

    public class PdfGridColumnCollection
    {
        internal readonly List<PdfGridColumn> List = new List<PdfGridColumn>();
        public void Add(int count)
        {
            for (int i = 0; i < count; i++) List.Add(new PdfGridColumn());
        }
        public PdfGridColumn this[int index] => List[index];
    }

    public class PdfGridColumn
    {
        public float Width { get; set; }
    }

    /// <summary>Body rows (Add()) and header rows (Add(count)); a new row has one cell per column.</summary>
    public class PdfGridRowCollection
    {
        readonly PdfGrid grid;
        internal readonly List<PdfGridRow> List = new List<PdfGridRow>();
        internal PdfGridRowCollection(PdfGrid grid) { this.grid = grid; }
        public PdfGridRow Add()
        {
            var row = new PdfGridRow(grid.Columns.List.Count);
            List.Add(row);
            return row;
        }
        public void Add(int count)
        {
            for (int i = 0; i < count; i++) Add();
        }
        public PdfGridRow this[int index] => List[index];
        public int Count => List.Count;
    }

    public class PdfGridRow
    {
        internal PdfGridRow(int cells) { Cells = Enumerable.Range(0, cells).Select(i => new PdfGridCell()).ToList(); }
        public IReadOnlyList<PdfGridCell> Cells { get; }
    }

    public class PdfGridCell
    {
        /// <summary>Text (any object, shown as its string), a PdfBitmap or a PdfTextWebLink.</summary>
        public object Value { get; set; }
        public int ColumnSpan { get; set; } = 1;
        public PdfGridCellStyle Style { get; set; }
    }

    public class PdfGridCellStyle
    {
        public PdfBorders Borders { get; } = new PdfBorders();
        public PdfFont Font { get; set; }
        public PdfStringFormat StringFormat { get; set; }
    }
}

namespace Syncfusion.Pdf.Interactive
{
    /// <summary>Text with a link annotation over it; drawn at a point, it is not wrapped.</summary>
    public class PdfTextWebLink : PdfTextElement
    {
        public string Url { get; set; }
        public PdfLayoutResult DrawTextWebLink(PdfPage page, PointF point) => Flow(page, point.X, point.Y, 0, Url);
        public void DrawTextWebLink(PdfGraphics graphics, PointF point) =>
            TextLayout.Block(graphics, Text, Font ?? TextLayout.DefaultFont, PdfBrushes.Black, StringFormat ?? new PdfStringFormat(), point.X, point.Y, 0, Url);
    }
}
