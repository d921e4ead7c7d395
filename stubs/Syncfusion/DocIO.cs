// Stand-in for the commercial Syncfusion DocIO assembly, built on DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Syncfusion.DocIO
{
    public enum FormatType { Docx }
    public enum FieldType { FieldPage, FieldNumPages }
}

namespace Syncfusion.DocIO.DLS
{
    public enum AutoShapeType { Line }
    public enum BorderStyle { None, Single }
    public enum BreakType { LineBreak, PageBreak }
    public enum HorizontalAlignment { Left, Center, Right, Justify }
    public enum HyperlinkType { WebLink }
    public enum PageOrientation { Portrait, Landscape }

    public static class PageSize
    {
        public static readonly SizeF A4 = new SizeF(595.3f, 841.9f);
    }

    /// <summary>The model is kept in memory and written as OpenXML by Save.</summary>
    public class WordDocument
    {
        readonly List<WStyle> styles = new List<WStyle>();
        readonly List<WSection> sections = new List<WSection>();

        public IWParagraphStyle AddParagraphStyle(string name)
        {
            var s = new WStyle(name);
            styles.Add(s);
            return s;
        }

        public IWSection AddSection()
        {
            var s = new WSection();
            sections.Add(s);
            return s;
        }

        /// <summary>Each section but the last ends with an empty paragraph that carries its section properties.</summary>
        public void Save(string fileName, FormatType formatType)
        {
            // The formatType argument is ignored and a DOCX package is always written;
            // Syncfusion's Save also writes the other FormatType formats, such as Doc and Rtf.
            using (WordprocessingDocument doc = WordprocessingDocument.Create(fileName, WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = doc.AddMainDocumentPart();
                main.AddNewPart<StyleDefinitionsPart>().Styles = new W.Styles(styles.Select(s => s.Xml()));
                var w = new Writer();
                var body = new W.Body();
                foreach (WSection s in sections)
                {
                    WPageSetup ps = s.PageSetup;
                    SizeF size = ps.Orientation == PageOrientation.Landscape ? new SizeF(ps.PageSize.Height, ps.PageSize.Width) : ps.PageSize;
                    int margin = (int)(ps.Margins.All * 20);
                    w.Width = (int)(size.Width * 20) - 2 * margin;
                    var sect = new W.SectionProperties();
                    if (s.HeadersFooters.Header.Items.Count > 0)
                    {
                        HeaderPart part = main.AddNewPart<HeaderPart>();
                        w.Part = part;
                        part.Header = new W.Header(s.HeadersFooters.Header.Xml(w));
                        sect.Append(new W.HeaderReference { Type = W.HeaderFooterValues.Default, Id = main.GetIdOfPart(part) });
                    }
                    if (s.HeadersFooters.Footer.Items.Count > 0)
                    {
                        FooterPart part = main.AddNewPart<FooterPart>();
                        w.Part = part;
                        part.Footer = new W.Footer(s.HeadersFooters.Footer.Xml(w));
                        sect.Append(new W.FooterReference { Type = W.HeaderFooterValues.Default, Id = main.GetIdOfPart(part) });
                    }
                    sect.Append(new W.PageSize { Width = (uint)(size.Width * 20), Height = (uint)(size.Height * 20), Orient = ps.Orientation == PageOrientation.Landscape ? W.PageOrientationValues.Landscape : W.PageOrientationValues.Portrait },
                        new W.PageMargin { Top = margin, Bottom = margin, Left = (uint)margin, Right = (uint)margin, Header = (uint)margin / 2, Footer = (uint)margin / 2, Gutter = 0 });
                    w.Part = main;
                    body.Append(s.Xml(w));
                    body.Append(s == sections.Last() ? (OpenXmlElement)sect : new W.Paragraph(new W.ParagraphProperties(sect)));
                }
                main.Document = new W.Document(body);
            }
        }
    }

    /// <summary>The part being written (relationships of links and pictures belong to it), the next drawing id and the text width in twips.</summary>
    class Writer
    {
        internal OpenXmlPart Part;
        internal uint Id;
        internal int Width;

        internal OpenXmlElement Picture(byte[] png, long cx, long cy)
        {
            ImagePart image = Part.AddNewPart<ImagePart>("image/png", null);
            image.FeedData(new MemoryStream(png));
            uint id = ++Id;
            return new W.Run(new W.Drawing(string.Format(
                "<w:drawing xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><wp:inline xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\"><wp:extent cx=\"{0}\" cy=\"{1}\"/><wp:docPr id=\"{2}\" name=\"Picture {2}\"/>" +
                "<a:graphic xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\"><a:graphicData uri=\"http://schemas.openxmlformats.org/drawingml/2006/picture\"><pic:pic xmlns:pic=\"http://schemas.openxmlformats.org/drawingml/2006/picture\">" +
                "<pic:nvPicPr><pic:cNvPr id=\"{2}\" name=\"Picture {2}\"/><pic:cNvPicPr/></pic:nvPicPr><pic:blipFill><a:blip r:embed=\"{3}\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"/><a:stretch><a:fillRect/></a:stretch></pic:blipFill>" +
                "<pic:spPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"{0}\" cy=\"{1}\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></pic:spPr></pic:pic></a:graphicData></a:graphic></wp:inline></w:drawing>",
                cx, cy, id, Part.GetIdOfPart(image))));
        }

        internal static string Hex(Color c) => $"{c.R:X2}{c.G:X2}{c.B:X2}";

        /// <summary>Four edges (and the inside ones for a table) from a border setting; unset parts are single, black, 0.5 point.</summary>
        internal static T Edges<T>(T e, Borders b, bool inside) where T : OpenXmlCompositeElement
        {
            W.BorderType[] edges = inside
                ? new W.BorderType[] { new W.TopBorder(), new W.LeftBorder(), new W.BottomBorder(), new W.RightBorder(), new W.InsideHorizontalBorder(), new W.InsideVerticalBorder() }
                : new W.BorderType[] { new W.TopBorder(), new W.LeftBorder(), new W.BottomBorder(), new W.RightBorder() };
            foreach (W.BorderType edge in edges)
            {
                edge.Val = b.BorderType == BorderStyle.None ? W.BorderValues.None : W.BorderValues.Single;
                edge.Size = (uint)Math.Max(2, (b.LineWidth ?? 0.5f) * 8);
                edge.Color = Hex(b.Color ?? Color.Black);
            }
            e.Append(edges);
            return e;
        }

        /// <summary>Appends the children that are not null.</summary>
        internal static T With<T>(T e, params OpenXmlElement[] children) where T : OpenXmlCompositeElement
        {
            e.Append(children.Where(c => c != null));
            return e;
        }
    }

    public class WCharacterFormat
    {
        public bool? Bold { get; set; }
        public string FontName { get; set; }
        public float? FontSize { get; set; }

        /// <summary>Run properties, with the complex-script variants that Indic text uses.</summary>
        internal OpenXmlElement[] Xml()
        {
            string size = FontSize == null ? null : ((int)(FontSize * 2)).ToString();
            return new OpenXmlElement[]
            {
                FontName == null ? null : new W.RunFonts { Ascii = FontName, HighAnsi = FontName, ComplexScript = FontName },
                Bold == null ? null : new W.Bold { Val = Bold.Value }, Bold == null ? null : new W.BoldComplexScript { Val = Bold.Value },
                size == null ? null : new W.FontSize { Val = size }, size == null ? null : new W.FontSizeComplexScript { Val = size }
            }.Where(e => e != null).ToArray();
        }
    }

    public class WParagraphFormat
    {
        public HorizontalAlignment? HorizontalAlignment { get; set; }
        internal W.Justification Xml() => HorizontalAlignment == null ? null : new W.Justification
        {
            Val = new[] { W.JustificationValues.Left, W.JustificationValues.Center, W.JustificationValues.Right, W.JustificationValues.Both }[(int)HorizontalAlignment.Value]
        };
    }

    public interface IWParagraphStyle
    {
        WCharacterFormat CharacterFormat { get; }
        WParagraphFormat ParagraphFormat { get; }
    }

    class WStyle : IWParagraphStyle
    {
        readonly string name;
        internal WStyle(string name) { this.name = name; }
        public WCharacterFormat CharacterFormat { get; } = new WCharacterFormat();
        public WParagraphFormat ParagraphFormat { get; } = new WParagraphFormat();
        internal W.Style Xml() => Writer.With(new W.Style { Type = W.StyleValues.Paragraph, StyleId = name, CustomStyle = true },
            new W.StyleName { Val = name },
            ParagraphFormat.HorizontalAlignment == null ? null : new W.StyleParagraphProperties(ParagraphFormat.Xml()),
            new W.StyleRunProperties(CharacterFormat.Xml()));
    }

    public interface IWTextRange
    {
        WCharacterFormat CharacterFormat { get; }
    }

    class WTextRange : IWTextRange
    {
        public WCharacterFormat CharacterFormat { get; } = new WCharacterFormat();
    }

    public class LineFormat
    {
        public Color Color { get; set; }
        public float Weight { get; set; }
    }

    /// <summary>A line shape, written as a bottom border of its paragraph.</summary>
    public class Shape
    {
        internal Shape() { }
        public LineFormat LineFormat { get; } = new LineFormat();
    }

    public interface IWParagraph
    {
        WParagraphFormat ParagraphFormat { get; }
        IWTextRange AppendText(string text);
        void AppendHyperlink(string link, string text, HyperlinkType type);
        void AppendPicture(Image image);
        Shape AppendShape(AutoShapeType type, float width, float height);
        void AppendField(string fieldName, FieldType fieldType);
        void AppendBreak(BreakType breakType);
        void ApplyStyle(string styleName);
    }

    /// <summary>Inline items are kept as writers, run at Save for the part that holds the paragraph.</summary>
    class WParagraph : IWParagraph
    {
        readonly List<Func<Writer, OpenXmlElement>> items = new List<Func<Writer, OpenXmlElement>>();
        string style;
        Shape line;
        public WParagraphFormat ParagraphFormat { get; } = new WParagraphFormat();

        /// <summary>Line breaks in the text (\r\n, \n or \r) become line breaks in the run.</summary>
        public IWTextRange AppendText(string text)
        {
            var range = new WTextRange();
            items.Add(w =>
            {
                var run = new W.Run(new W.RunProperties(range.CharacterFormat.Xml()));
                string[] lines = (text ?? "").Replace("\r\n", "\n").Split('\n', '\r');
                for (int i = 0; i < lines.Length; i++)
                {
                    if (i > 0) run.Append(new W.Break());
                    run.Append(new W.Text(lines[i]) { Space = SpaceProcessingModeValues.Preserve });
                }
                return run;
            });
            return range;
        }

        /// <summary>
        /// The HyperlinkType argument is ignored and every link becomes an external web link on a
        /// blue underlined run; Syncfusion also takes other link types, such as bookmark and file
        /// links.
        /// </summary>
        public void AppendHyperlink(string link, string text, HyperlinkType type) => items.Add(w =>
            new W.Hyperlink(new W.Run(new W.RunProperties(new W.Color { Val = "0563C1" }, new W.Underline { Val = W.UnderlineValues.Single }), new W.Text(text)))
            { Id = w.Part.AddHyperlinkRelationship(new Uri(link), true).Id, History = true });

        /// <summary>Stored as PNG at its physical size (pixels × 914400 / DPI in EMU).</summary>
        public void AppendPicture(Image image)
        {
            byte[] png;
            using (var ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                png = ms.ToArray();
            }
            float dpi = image.HorizontalResolution > 0 ? image.HorizontalResolution : 96;
            long cx = (long)(image.Width * 914400L / dpi), cy = (long)(image.Height * 914400L / dpi);
            items.Add(w => w.Picture(png, cx, cy));
        }

        /// <summary>
        /// The type, width and height are ignored and no drawing is made: the shape only becomes a
        /// bottom border across the whole paragraph, and a second call replaces the first;
        /// Syncfusion inserts a shape of the given type and size.
        /// </summary>
        public Shape AppendShape(AutoShapeType type, float width, float height) => line = new Shape();

        public void AppendField(string fieldName, FieldType fieldType) =>
            items.Add(w => new W.SimpleField(new W.Run(new W.Text("1"))) { Instruction = fieldType == FieldType.FieldPage ? " PAGE " : " NUMPAGES " });

        public void AppendBreak(BreakType breakType) =>
            items.Add(w => new W.Run(breakType == BreakType.PageBreak ? new W.Break { Type = W.BreakValues.Page } : new W.Break()));

        public void ApplyStyle(string styleName) => style = styleName;

        internal W.Paragraph Xml(Writer w) => Writer.With(new W.Paragraph(Writer.With(new W.ParagraphProperties(),
                style == null ? null : new W.ParagraphStyleId { Val = style },
                line == null ? null : new W.ParagraphBorders(new W.BottomBorder { Val = W.BorderValues.Single, Size = (uint)Math.Max(2, line.LineFormat.Weight * 8), Color = Writer.Hex(line.LineFormat.Color) }),
                ParagraphFormat.Xml())),
            items.Select(i => i(w)).ToArray());
    }

    /// <summary>Paragraphs and tables in order.</summary>
    public class WTextBody
    {
        internal readonly List<object> Items = new List<object>();
        internal WTextBody() { }
        public IWParagraph AddParagraph()
        {
            var p = new WParagraph();
            Items.Add(p);
            return p;
        }
        internal IEnumerable<OpenXmlElement> Xml(Writer w) => Items.Select(i => i is WParagraph p ? (OpenXmlElement)p.Xml(w) : ((WTable)i).Xml(w)).ToList();
    }

    public class MarginsF
    {
        public float All { get; set; } = 72;
    }

    public class WPageSetup
    {
        public SizeF PageSize { get; set; } = DLS.PageSize.A4;
        public MarginsF Margins { get; } = new MarginsF();
        public PageOrientation Orientation { get; set; }
    }

    public class WHeadersFooters
    {
        public WTextBody Header { get; } = new WTextBody();
        public WTextBody Footer { get; } = new WTextBody();
    }

    public interface IWSection
    {
        IWParagraph AddParagraph();
        IWTable AddTable();
        WHeadersFooters HeadersFooters { get; }
        WPageSetup PageSetup { get; }
    }

    class WSection : WTextBody, IWSection
    {
        public IWTable AddTable()
        {
            var t = new WTable();
            Items.Add(t);
            return t;
        }
        public WHeadersFooters HeadersFooters { get; } = new WHeadersFooters();
        public WPageSetup PageSetup { get; } = new WPageSetup();
    }

    public class Borders
    {
        public BorderStyle? BorderType { get; set; }
        public Color? Color { get; set; }
        public float? LineWidth { get; set; }
        internal bool IsSet => BorderType != null || Color != null || LineWidth != null;
    }

    public class RowFormat
    {
        public Borders Borders { get; } = new Borders();
        public bool IsAutoResized { get; set; }
    }

    public class CellFormat
    {
        public Borders Borders { get; } = new Borders();
    }

    public class WTableCell : WTextBody
    {
        internal int Span = 1;
        internal bool Merged;
        internal WTableCell() { }
        public CellFormat CellFormat { get; } = new CellFormat();
        public float Width { get; set; }
    }

    public class WTableRow
    {
        internal readonly List<WTableCell> Cells = new List<WTableCell>();
        internal WTableRow(int cells)
        {
            for (int i = 0; i < cells; i++) AddCell();
        }
        public bool IsHeader { get; set; }
        public WTableCell AddCell()
        {
            var c = new WTableCell();
            Cells.Add(c);
            return c;
        }
    }

    public interface IWTable
    {
        RowFormat TableFormat { get; }
        IReadOnlyList<WTableRow> Rows { get; }
        WTableCell this[int row, int column] { get; }
        void ResetCells(int rows, int columns);
        WTableRow AddRow();
        WTableRow AddRow(bool isCopyFormat, bool autoIncrementCells);
        void ApplyHorizontalMerge(int row, int startCell, int endCell);
    }

    /// <summary>Columns share the text width equally unless a cell has a width; merged cells keep their indexes.</summary>
    class WTable : IWTable
    {
        readonly List<WTableRow> rows = new List<WTableRow>();
        public RowFormat TableFormat { get; } = new RowFormat();
        public IReadOnlyList<WTableRow> Rows => rows;
        public WTableCell this[int row, int column] => rows[row].Cells[column];

        public void ResetCells(int rows, int columns)
        {
            this.rows.Clear();
            for (int i = 0; i < rows; i++) this.rows.Add(new WTableRow(columns));
        }

        public WTableRow AddRow() => AddRow(0);
        /// <summary>The new row has as many cells as the last one.</summary>
        public WTableRow AddRow(bool isCopyFormat, bool autoIncrementCells) => AddRow(rows.LastOrDefault()?.Cells.Count ?? 0);
        /// <summary>
        /// The two-flag AddRow above passes only the last row's cell count and ignores isCopyFormat
        /// and autoIncrementCells, so no formatting is copied; Syncfusion copies the row format
        /// when isCopyFormat is true.
        /// </summary>
        WTableRow AddRow(int cells)
        {
            var r = new WTableRow(cells);
            rows.Add(r);
            return r;
        }

        public void ApplyHorizontalMerge(int row, int startCell, int endCell)
        {
            List<WTableCell> cells = rows[row].Cells;
            cells[startCell].Span = endCell - startCell + 1;
            for (int i = startCell + 1; i <= endCell; i++) cells[i].Merged = true;
        }

        internal W.Table Xml(Writer w)
        {
            int columns = Math.Max(1, rows.Select(r => r.Cells.Count).DefaultIfEmpty(0).Max()), width = w.Width / columns;
            bool auto = TableFormat.IsAutoResized;
            var table = new W.Table(new W.TableProperties(
                    auto ? new W.TableWidth { Type = W.TableWidthUnitValues.Auto, Width = "0" } : new W.TableWidth { Type = W.TableWidthUnitValues.Pct, Width = "5000" },
                    Writer.Edges(new W.TableBorders(), TableFormat.Borders, true),
                    new W.TableLayout { Type = auto ? W.TableLayoutValues.Autofit : W.TableLayoutValues.Fixed }),
                new W.TableGrid(Enumerable.Range(0, columns).Select(i => new W.GridColumn { Width = width.ToString() })));
            foreach (WTableRow row in rows)
            {
                var tr = new W.TableRow();
                if (row.IsHeader) tr.Append(new W.TableRowProperties(new W.TableHeader()));
                foreach (WTableCell cell in row.Cells.Where(c => !c.Merged))
                {
                    var tc = new W.TableCell(Writer.With(new W.TableCellProperties(),
                        new W.TableCellWidth { Type = W.TableWidthUnitValues.Dxa, Width = (cell.Width > 0 ? (int)(cell.Width * 20) : width * cell.Span).ToString() },
                        cell.Span > 1 ? new W.GridSpan { Val = cell.Span } : null,
                        cell.CellFormat.Borders.IsSet ? Writer.Edges(new W.TableCellBorders(), cell.CellFormat.Borders, false) : null));
                    tc.Append(cell.Items.Count > 0 ? cell.Xml(w) : new[] { new W.Paragraph() });
                    tr.Append(tc);
                }
                table.Append(tr);
            }
            return table;
        }
    }
}
