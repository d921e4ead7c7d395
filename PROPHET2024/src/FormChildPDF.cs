/*
 * Builds PDF reports in memory with Syncfusion and shows each one in a PdfViewerControl docked to
 * fill this form. Each constructor except the parameterless one picks one report: a full
 * horoscope, a marriage match, a prasna table, a panchanga day report, or a plain grid of the
 * Panchanga or RasiTurn table in the customer SQLite database. The builders get charts and figures
 * from Horoscope, Match and Ephemeris objects. They get localized headings and prediction text by
 * key from the program's SQLite database through SqlData, and layout choices from the current
 * user's registry. Section writers take a page and the last PdfLayoutResult and return a new one,
 * so each block can start under the one before it. The finished document is saved to a
 * MemoryStream, loaded into the viewer and then closed.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Astrology;
using Microsoft.Win32;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Grid;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Windows.Forms.PdfViewer;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;
using System.Drawing;


namespace PROPHET2024
{
    public partial class FormChildPDF : Form
    {
        /// <summary>
        /// Page size for the horoscope report, A4 unless BuildHoroscopePDF reads otherwise from the
        /// registry. A5inA4 asks for the A5 pages to be placed two per landscape A4 sheet at the
        /// end. The block drawers read both fields to choose their A4 or A5 positions, so they must
        /// be set before any block is drawn.
        /// </summary>
        private SizeF pageSize = PdfPageSize.A4; bool A5inA4 = false;
        /// <summary>
        /// HoroM holds the single chart for the horoscope and prasna reports and the male chart in
        /// a match. HoroF is set only by BuildMatch. Nearly every drawing helper reads these fields
        /// directly, so a constructor must build them before it calls a helper.
        /// </summary>
        private Horoscope HoroM;
        private Horoscope HoroF;
        /// <summary>
        /// Match result built in BuildMatch from both horoscopes. FillStarMatch,
        /// FillPapasamyaMatch, FillDasaMatch and FillFinalResult read their parts from it.
        /// </summary>
        private Match MatchR;
        /// <summary>
        /// Chart style passed to every DrawRasiChartNew and DrawAshtakChartNew call. BuildMatch and
        /// BuildHoroscopePDF set it from GenOpts: south first, then north, and east for anything
        /// else.
        /// </summary>
        RasiCharStyle CharStyle;
        /// <summary>
        /// Options loaded from the registry at the start of each report constructor. They give the
        /// language suffix used to pick the "HED"/"Phal"/"Detl" column, the font name and size for
        /// every table, the owner's address and the symbol drawn on charts. FormatTabel, AddHeader
        /// and the other helpers use GenOpts, so it has to be loaded before they run.
        /// </summary>
        GenOptions GenOpts;
        string CDpath;
        /// <summary>
        /// URI of the program database used by every SqlData lookup in this class. The Panchanga
        /// and RasiTurn table constructors never set it; they read the customer database through
        /// their own connection and make no heading lookups.
        /// </summary>
        string SQLiteDataPath1;
        private PdfDocument pdfDoc;
        private PdfStringFormat PdfStringFormat;
        private MatchInData matchData;
        private StatusStrip statusStrip1;
        private HoroscopeInData horoData;
        private RasiTurnDataIn rasiTurnDataIn;
        /// <summary>
        /// Runs the designer setup: an 800x450 client area that opens maximized, Tag "PDF", and the
        /// Load handler.
        /// </summary>
        public FormChildPDF()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Horoscope report. SQLiteDataPath1 and GenOpts are loaded first because BuildHoroscopePDF
        /// and every block it calls read them. CDpath is stored before the call because the
        /// Horoscope constructor inside receives it. The two dates bound which later mahadasa lines
        /// VimsothariDasaPredictions lists.
        /// </summary>
        public FormChildPDF(HoroscopeInData HoroInData, DateTime DasaStartTime, DateTime DasaEndTime, StatusStrip statusStrip, string cDPath)
        {
            SQLiteDataPath1 = Miscellaneous.GetSQLiteProphetURI();
            GenOpts = Miscellaneous.GetRegistryGenOptions();
            CDpath = cDPath;
            BuildHoroscopePDF(HoroInData, DasaStartTime, DasaEndTime, statusStrip, CDpath);
        }
        /// <summary>
        /// Match report. The input and status strip are kept in fields, and the data path and
        /// options are loaded before BuildMatch, which needs both for its headings and fonts.
        /// </summary>
        public FormChildPDF(MatchInData matchData, StatusStrip statusStrip1)
        {
            this.matchData = matchData;
            this.statusStrip1 = statusStrip1;
            SQLiteDataPath1 = Miscellaneous.GetSQLiteProphetURI();
            GenOpts = Miscellaneous.GetRegistryGenOptions();
            BuildMatch(matchData, statusStrip1);
        }
        /// <summary>
        /// Prasna report: one landscape A4 page holding a single large grid. HoroM is built here
        /// with the horoscope exceptions list from the registry, because BuildPrasnam reads it for
        /// every row.
        /// </summary>
        public FormChildPDF(HoroscopeInData horoData, StatusStrip statusStrip1)
        {
            HoroM = new Horoscope(horoData, CDpath, Miscellaneous.GetRegistryHoroPapaExceptions());
            SQLiteDataPath1 = Miscellaneous.GetSQLiteProphetURI();
            GenOpts = Miscellaneous.GetRegistryGenOptions();
            PdfDocument doc = new PdfDocument();
            PdfSection section1 = doc.Sections.Add();
            section1.PageSettings.Size = PdfPageSize.A4;
            section1.PageSettings.Orientation = PdfPageOrientation.Landscape;
            PdfPage pdfPage1 = section1.Pages.Add();
            // AddHeader measures section.Pages[0], so the page must be added before the header is
            // set. The title is a localized heading: table HeadStrings, column "HED" plus the
            // language code, key column IdStr, key "Prasna0". Every later SqlData.GetSqlDataLite
            // call follows this same shape.
            section1.Template.Top = AddHeader(section1, SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "Prasna0"));
            BuildPrasnam(pdfPage1); // D0 Prasnam
            // The document goes only to memory. The viewer loads it from the stream before
            // Close(true) releases the document, and no file is written.
            MemoryStream stream = new MemoryStream();
            doc.Save(stream);
            PdfViewerControl pdfViewerControl1 = new PdfViewerControl();
            pdfViewerControl1.Load(stream);
            pdfViewerControl1.Dock = DockStyle.Fill;
            this.Controls.Add(pdfViewerControl1);
            doc.Close(true);
            // Writes to the first item of the caller's status strip, so that strip must hold at
            // least one item.
            statusStrip1.Items[0].Text = "Ready";
        }
        public FormChildPDF(HoroscopeInData HoroInData, StatusStrip statusStrip, int _result) // Panchanga
        {
            SQLiteDataPath1 = Miscellaneous.GetSQLiteProphetURI();
            GenOpts = Miscellaneous.GetRegistryGenOptions();
            BuildPanchanga(HoroInData, statusStrip);
        }
        /// <summary>
        /// Dumps the whole Panchanga table of the customer database into one grid under a header
        /// that names the place and its coordinates. Only GenOpts is loaded, because AddHeader,
        /// AddFooter and FormatDataTabel need fonts but no heading lookups.
        /// </summary>
        public FormChildPDF(PanchangaDataIn panchangaDataIn)
        {
            GenOpts = Miscellaneous.GetRegistryGenOptions();
            using (SQLiteConnection conn = new SQLiteConnection(Miscellaneous.GetSQLiteCustomerURI()))
            {
                // SELECT * gives every column of the table, in table order, as a grid column. Only
                // column 0 gets a fixed width of 70 further down; the others share the rest of the
                // width.
                SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM Panchanga", conn) { CommandTimeout = 30 };
                SQLiteDataAdapter da = new SQLiteDataAdapter { SelectCommand = cmd };
                // The connection is opened just for the fill and closed straight after it. The
                // using block disposes it as well, even when the fill throws.
                conn.Open();
                DataSet ds = new DataSet();
                da.Fill(ds, "Panchanga");
                conn.Close();
                PdfGrid pdfGrid = new PdfGrid();
                // The grid takes its columns and rows from the filled DataSet. This is why
                // FormatDataTabel, which styles existing rows, can only run after this assignment.
                pdfGrid.DataSource = ds;
                PdfDocument pdfDocument = new PdfDocument();
                PdfSection pdfSection = pdfDocument.Sections.Add();
                pdfSection.PageSettings.Size = PdfPageSize.A4;
                pdfSection.PageSettings.SetMargins(50);
                PdfPage page = pdfSection.Pages.Add();
                // The header is built from the input's LatLonStr1 fields and is the only text that
                // sets this report apart from the RasiTurn one below.
                pdfSection.Template.Top = AddHeader(pdfSection, "Ephemeris : " + panchangaDataIn.LatLonStr1.Place + ", " + panchangaDataIn.LatLonStr1.Latitude + ", " + panchangaDataIn.LatLonStr1.Longitude + ", " + panchangaDataIn.LatLonStr1.TimeZone);
                pdfSection.Template.Bottom = AddFooter(pdfSection);
                // FormatDataTabel adds no header rows, unlike FormatTabel. It only gives every
                // body cell the regular font and light-gray borders.
                FormatDataTabel(pdfGrid);
                pdfGrid.Columns[0].Width = 70;
                // The grid is laid into the full client area of the first page, starting at its
                // top-left corner.
                pdfGrid.Draw(page, new RectangleF(0, 0, page.GetClientSize().Width, page.GetClientSize().Height));
                MemoryStream stream = new MemoryStream();
                pdfDocument.Save(stream);
                PdfViewerControl pdfViewerControl1 = new PdfViewerControl();
                pdfViewerControl1.Load(stream);
                pdfViewerControl1.Dock = DockStyle.Fill;
                this.Controls.Add(pdfViewerControl1);
                pdfDocument.Close(true);
            }
        }
        /// <summary>
        /// Same steps as the Panchanga constructor, over the RasiTurn table, with the two-value
        /// SetMargins(70, 50) form instead of a single margin of 50.
        /// </summary>
        public FormChildPDF(RasiTurnDataIn rasiTurnDataIn)
        {
            GenOpts = Miscellaneous.GetRegistryGenOptions();
            using (SQLiteConnection conn = new SQLiteConnection(Miscellaneous.GetSQLiteCustomerURI()))
            {
                SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM RasiTurn", conn) { CommandTimeout = 30 };
                SQLiteDataAdapter da = new SQLiteDataAdapter { SelectCommand = cmd };
                conn.Open();
                DataSet ds = new DataSet();
                da.Fill(ds, "RasiTurn");
                conn.Close();
                PdfGrid pdfGrid = new PdfGrid();
                pdfGrid.DataSource = ds;
                PdfDocument pdfDocument = new PdfDocument();
                PdfSection pdfSection = pdfDocument.Sections.Add();
                pdfSection.PageSettings.Size = PdfPageSize.A4;
                pdfSection.PageSettings.SetMargins(70, 50);
                PdfPage page = pdfSection.Pages.Add();
                pdfSection.Template.Top = AddHeader(pdfSection, "Rasi Taurn : " + rasiTurnDataIn.LatLonStr1.Place + ", " + rasiTurnDataIn.LatLonStr1.Latitude + ", " + rasiTurnDataIn.LatLonStr1.Longitude + ", " + rasiTurnDataIn.LatLonStr1.TimeZone);
                pdfSection.Template.Bottom = AddFooter(pdfSection);
                FormatDataTabel(pdfGrid);
                pdfGrid.Columns[0].Width = 70;
                pdfGrid.Draw(page, new RectangleF(0, 0, page.GetClientSize().Width, page.GetClientSize().Height));
                MemoryStream stream = new MemoryStream();
                pdfDocument.Save(stream);
                PdfViewerControl pdfViewerControl1 = new PdfViewerControl();
                pdfViewerControl1.Load(stream);
                pdfViewerControl1.Dock = DockStyle.Fill;
                this.Controls.Add(pdfViewerControl1);
                pdfDocument.Close(true);
            }
        }
        /// <summary>
        /// Builds a multi-page panchanga report for the date, time and place in HoroInData. Every
        /// figure comes from an Ephemeris property as a "label?value" string, or as a '|'-separated
        /// list of such pairs with title lines at fixed indexes. Each pair becomes one two-column
        /// row. The indexes read are fixed, so each list must hold at least as many entries as its
        /// loop reads. A pair with no '?' fails on parts[1] with an index error.
        /// </summary>
        private void BuildPanchanga(HoroscopeInData HoroInData, StatusStrip statusStrip) // Panchanga PDF
        {
            SQLiteDataPath1 = Miscellaneous.GetSQLiteProphetURI();
            GenOpts = Miscellaneous.GetRegistryGenOptions();
            PdfDocument doc = new PdfDocument();
            PdfSection section1 = doc.Sections.Add();
            section1.PageSettings.Size = PdfPageSize.A4;
            section1.PageSettings.SetMargins(50);
            PdfPage pdfPage1 = section1.Pages.Add();
            // The Ephemeris object does all the calculations from the birth time, a LatLonLoc
            // built from the input location, and the language. Its ReportHead becomes the page
            // header of the whole section.
            Ephemeris ephemeris = new Ephemeris(HoroInData.BirTime, new LatLonLoc(HoroInData.Location.Latitude, HoroInData.Location.Longitude, HoroInData.Location.TimeZone, HoroInData.Location.State, HoroInData.Location.Place), HoroInData.Language);
            section1.Template.Top = AddHeader(section1, ephemeris.ReportHead);
            section1.Template.Bottom = AddFooter(section1);
            // The first table's title line is the name and the time, formatted like "05-03-2024,
            // 07:30:00 AM, Tuesday", followed by place, state, latitude, longitude and time zone.
            // With one entry, FormatTabel adds one header row that spans both columns.
            List<string> heads = new List<string>();
            heads.Add(HoroInData.Name + ", " + HoroInData.BirTime.ToString("dd-MM-yyyy, hh:mm:ss tt, dddd") + ", " +
                HoroInData.Location.Place + ", "+
                HoroInData.Location.State + ", " +
                HoroInData.Location.Latitude + ", " +
                HoroInData.Location.Longitude + ", " +
                HoroInData.Location.TimeZone);
            PdfGrid pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(2);
            pdfGrid.Columns[0].Width = 150;
            PdfGridRow pdfGridRow = pdfGrid.Rows.Add();
            // Split('?') puts the label in parts[0] and the value in parts[1]. The same two
            // assignments repeat for each property below.
            var parts = ephemeris.Day.Split('?');
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            pdfGridRow = pdfGrid.Rows.Add();
            parts = ephemeris.Star.Split('?');
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            // This third row has an empty label and carries the Moon1 text under the star row.
            pdfGridRow = pdfGrid.Rows.Add();
            parts = ephemeris.Star.Split('?');
            pdfGridRow.Cells[0].Value = "";
            pdfGridRow.Cells[1].Value = ephemeris.Moon1;
            // Thithi may hold several pairs separated by '|'. Each pair becomes its own row, so
            // this loop copes with any count, including a single pair.
            string[] lines = ephemeris.Thithi.Split('|');
            foreach (string line in lines)
            {
                parts = line.Split('?');
                pdfGridRow = pdfGrid.Rows.Add();
                pdfGridRow.Cells[0].Value = parts[0];
                pdfGridRow.Cells[1].Value = parts[1];
            }
            pdfGridRow = pdfGrid.Rows.Add();
            parts = ephemeris.Karanam.Split('?');
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            pdfGridRow = pdfGrid.Rows.Add();
            parts = ephemeris.nYoga.Split('?');
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            pdfGridRow = pdfGrid.Rows.Add();
            parts = ephemeris.MidNoonStr.Split('?');
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            pdfGridRow = pdfGrid.Rows.Add();
            parts = ephemeris.DayLengthStr.Split('?');
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            pdfGridRow = pdfGrid.Rows.Add();
            parts = ephemeris.AbhigithMuhoortam.Split('?');
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            pdfGridRow = pdfGrid.Rows.Add();
            parts = ephemeris.VishaTime.Split('?');
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            pdfGridRow = pdfGrid.Rows.Add();
            parts = ephemeris.AmruthaTime.Split('?');
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            pdfGridRow = pdfGrid.Rows.Add();
            parts = ephemeris.UshnaShikaTime.Split('?');
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            pdfGridRow = pdfGrid.Rows.Add();
            parts = ephemeris.TamilKarinalStr.Split('?');
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            pdfGridRow = pdfGrid.Rows.Add();
            parts = ephemeris.VaastuGodStr.Split('?');
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            // Only entry 0 of KalaHora goes into this first table. Entries 2 to 14 become their
            // own table on the next page.
            lines = ephemeris.KalaHora.Split('|');
            pdfGridRow = pdfGrid.Rows.Add();
            parts = lines[0].Split('?');
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            // FormatTabel styles only rows that already exist, so it runs after the last row of
            // this table is added.
            FormatTabel(pdfGrid, heads);
            PdfLayoutResult layoutResult = pdfGrid.Draw(pdfPage1, new RectangleF(0, 0, pdfPage1.GetClientSize().Width, pdfPage1.GetClientSize().Height));

            // DethDefects: entry 1 is the title and entries 2 to 6 become five rows; entry 0 is
            // not shown. The string needs at least seven entries. This table starts a fresh page.
            lines = ephemeris.DethDefects.Split('|'); // Thipadhy Result
            heads.Clear(); heads.Add(lines[1]);
            pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(2);
            pdfGrid.Columns[0].Width = 150;
            for (int i = 2; i < 7; i++)
            {
                parts = lines[i].Split('?');
                pdfGridRow = pdfGrid.Rows.Add();
                pdfGridRow.Cells[0].Value = parts[0];
                pdfGridRow.Cells[1].Value = parts[1];
            }
            pdfPage1 = section1.Pages.Add();
            FormatTabel(pdfGrid, heads);
            layoutResult = pdfGrid.Draw(pdfPage1, new RectangleF(0, 0, pdfPage1.GetClientSize().Width, pdfPage1.GetClientSize().Height)); // -------------thipadhy Result

            // KalaHora: entry 2 is the title and entries 3 to 14 give twelve rows, so the string
            // needs fifteen entries. It is drawn 5 points under the previous table, on
            // layoutResult.Page, which is whatever page that table ended on.
            lines = ephemeris.KalaHora.Split('|'); // Kala Hora Result
            heads.Clear(); heads.Add(lines[2]);
            pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(2);
            pdfGrid.Columns[0].Width = 150;
            for (int i = 3; i < 15; i++)
            {
                parts = lines[i].Split('?');
                pdfGridRow = pdfGrid.Rows.Add();
                pdfGridRow.Cells[0].Value = parts[0];
                pdfGridRow.Cells[1].Value = parts[1];
            }
            FormatTabel(pdfGrid, heads);
            layoutResult = pdfGrid.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfPage1.GetClientSize().Width, pdfPage1.GetClientSize().Height));

            // The first eight PlanetRiseTimes entries become rows under an empty title.
            lines = ephemeris.PlanetRiseTimes.Split('|');  // PlanetRiseTimes
            heads.Clear(); heads.Add("");
            pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(2);
            pdfGrid.Columns[0].Width = 150;
            for (int i = 0; i < 8; i++)
            {
                parts = lines[i].Split('?');
                pdfGridRow = pdfGrid.Rows.Add();
                pdfGridRow.Cells[0].Value = parts[0];
                pdfGridRow.Cells[1].Value = parts[1];
            }
            // FormatTabel runs before the Rahu Kalam row is added. It overwrites the style of
            // every existing row, so the bold style set on that row afterwards survives only
            // because of this order.
            FormatTabel(pdfGrid, heads);
            parts = ephemeris.RahuKal.Split('?'); // Rahu Kalam
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            pdfGridRow.Cells[0].Style = BuildCellStyle(PdfTextAlignment.Left, FontStyle.Bold);
            pdfGridRow.Cells[1].Style = BuildCellStyle(PdfTextAlignment.Left, FontStyle.Bold);
            layoutResult = pdfGrid.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfPage1.GetClientSize().Width, pdfPage1.GetClientSize().Height));

            // Starts the planet positions page. Lagnam entry 1 is the title and entry 2 the first
            // row, followed by eleven single pairs; column 0 widens to 200.
            pdfPage1 = section1.Pages.Add(); // Planet postions
            lines = ephemeris.Lagnam.Split('|');
            heads.Clear(); heads.Add(lines[1]);
            pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(2);
            pdfGrid.Columns[0].Width = 200;
            parts = lines[2].Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.Sun0.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.Sun1.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.Moon.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.Mars.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.Mercury.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.Jupitar.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.Venus.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.Saturn.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.sRahu.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.sKethu.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            FormatTabel(pdfGrid, heads);
            layoutResult = pdfGrid.Draw(pdfPage1, new RectangleF(0, 0, pdfPage1.GetClientSize().Width, pdfPage1.GetClientSize().Height));

            // KalanSat uses the same pattern as Lagnam: entry 1 is the title and entry 2 the first
            // row, followed by six more pairs. It is drawn 4 points under the previous table on
            // the same page.
            lines = ephemeris.KalanSat.Split('|'); // planet kalanc
            heads.Clear(); heads.Add(lines[1]);
            pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(2);
            pdfGrid.Columns[0].Width = 200;
            parts = lines[2].Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.PridhiSat.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.MrithuSat.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.ArdhaPraharaSat.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.YamakandanSat.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.YamaSukranSat.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.GulikanSat.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            FormatTabel(pdfGrid, heads);
            layoutResult = pdfGrid.Draw(pdfPage1, new RectangleF(0, layoutResult.Bounds.Bottom + 4, pdfPage1.GetClientSize().Width, pdfPage1.GetClientSize().Height));

            // Dhuma uses the same pattern, followed by four more pairs and the same 4-point gap.
            lines = ephemeris.Dhuma.Split('|'); // Dhuma
            heads.Clear(); heads.Add(lines[1]);
            pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(2);
            pdfGrid.Columns[0].Width = 200;
            parts = lines[2].Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.Vyathipataha.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.Pariveksha.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.Indhrachapa.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.Upakethu.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            FormatTabel(pdfGrid, heads);
            layoutResult = pdfGrid.Draw(pdfPage1, new RectangleF(0, layoutResult.Bounds.Bottom + 4, pdfPage1.GetClientSize().Width, pdfPage1.GetClientSize().Height));

            // New page for five single-pair rows under an empty title.
            pdfPage1 = section1.Pages.Add(); // Miscellaneous
            heads.Clear(); heads.Add("");
            pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(2);
            pdfGrid.Columns[0].Width = 200;
            parts = ephemeris.BhaghyatharaSpudam.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.BheejaSpudam.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.ShethraSpudam.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.SanthanSpudam.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            parts = ephemeris.KunnaSpudam.Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            FormatTabel(pdfGrid, heads);
            layoutResult = pdfGrid.Draw(pdfPage1, new RectangleF(0, 0, pdfPage1.GetClientSize().Width, pdfPage1.GetClientSize().Height));

            // MuhoorthaTime: entry 0 is the title and entries 1 to 15 give rows, so the string
            // needs sixteen entries.
            lines = ephemeris.MuhoorthaTime.Split('|'); // MuhoorthaTime / ezhaon Time
            heads.Clear(); heads.Add(lines[0]);
            pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(2);
            pdfGrid.Columns[0].Width = 200;
            for (int i = 1; i < 16; i++)
            {
                parts = lines[i].Split('?');
                pdfGridRow = pdfGrid.Rows.Add();
                pdfGridRow.Cells[0].Value = parts[0];
                pdfGridRow.Cells[1].Value = parts[1];
            }
            // Three rows are added after FormatTabel with their own styles: the Agadithyan row in
            // bold, then Ekargalam entries 0 and 1 in regular. Adding them before FormatTabel
            // would let it overwrite the bold.
            FormatTabel(pdfGrid, heads);
            parts = ephemeris.Agadithyan.Split('?'); // Ekargalam
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            pdfGridRow.Cells[0].Style = BuildCellStyle(PdfTextAlignment.Left, FontStyle.Bold);
            pdfGridRow.Cells[1].Style = BuildCellStyle(PdfTextAlignment.Left, FontStyle.Bold);
            lines = ephemeris.Ekargalam.Split('|');
            parts = lines[0].Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            pdfGridRow.Cells[0].Style = BuildCellStyle(PdfTextAlignment.Left, FontStyle.Regular);
            pdfGridRow.Cells[1].Style = BuildCellStyle(PdfTextAlignment.Left, FontStyle.Regular);
            parts = lines[1].Split('?');
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = parts[0];
            pdfGridRow.Cells[1].Value = parts[1];
            pdfGridRow.Cells[0].Style = BuildCellStyle(PdfTextAlignment.Left, FontStyle.Regular);
            pdfGridRow.Cells[1].Style = BuildCellStyle(PdfTextAlignment.Left, FontStyle.Regular);
            layoutResult = pdfGrid.Draw(pdfPage1, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfPage1.GetClientSize().Width, pdfPage1.GetClientSize().Height));

            // RithuKalodhyam: entry 0 is the title and entries 1 to 6 give rows, drawn 5 points
            // under the previous table.
            lines = ephemeris.RithuKalodhyam.Split('|'); // Rithu Uthdhyaman
            heads.Clear(); heads.Add(lines[0]);
            pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(2);
            pdfGrid.Columns[0].Width = 200;
            for (int i = 1; i < 7; i++)
            {
                parts = lines[i].Split('?');
                pdfGridRow = pdfGrid.Rows.Add();
                pdfGridRow.Cells[0].Value = parts[0];
                pdfGridRow.Cells[1].Value = parts[1];
            }
            FormatTabel(pdfGrid, heads);
            layoutResult = pdfGrid.Draw(pdfPage1, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfPage1.GetClientSize().Width, pdfPage1.GetClientSize().Height));

            // New page. Ekargalam is split again: entry 3 is the title and entries 4 to 7 give
            // rows. Entries 0 and 1 were used on the previous page and entry 2 is not shown.
            pdfPage1 = section1.Pages.Add(); // Ekargalam + Bhodhodhayam
            lines = ephemeris.Ekargalam.Split('|');
            heads.Clear(); heads.Add(lines[3]);
            pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(2);
            pdfGrid.Columns[0].Width = 200;
            for (int i = 4; i < 8; i++)
            {
                parts = lines[i].Split('?');
                pdfGridRow = pdfGrid.Rows.Add();
                pdfGridRow.Cells[0].Value = parts[0];
                pdfGridRow.Cells[1].Value = parts[1];
            }
            FormatTabel(pdfGrid, heads);
            layoutResult = pdfGrid.Draw(pdfPage1, new RectangleF(0, 0, pdfPage1.GetClientSize().Width, pdfPage1.GetClientSize().Height));

            // BhodhodhayaTime: entry 1 is the title and entries 2 to 49 give 48 rows, so the
            // string needs at least fifty entries.
            lines = ephemeris.BhodhodhayaTime.Split('|'); // BhodhodhayaTime
            heads.Clear(); heads.Add(lines[1]);
            pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(2);
            pdfGrid.Columns[0].Width = 200;
            for (int i = 2; i < 50; i++)
            {
                parts = lines[i].Split('?');
                pdfGridRow = pdfGrid.Rows.Add();
                pdfGridRow.Cells[0].Value = parts[0];
                pdfGridRow.Cells[1].Value = parts[1];
            }
            FormatTabel(pdfGrid, heads);
            layoutResult = pdfGrid.Draw(pdfPage1, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfPage1.GetClientSize().Width, pdfPage1.GetClientSize().Height));

            MemoryStream stream = new MemoryStream();
            doc.Save(stream);
            PdfViewerControl pdfViewerControl1 = new PdfViewerControl();
            pdfViewerControl1.Load(stream);
            pdfViewerControl1.Dock = DockStyle.Fill;
            this.Controls.Add(pdfViewerControl1);
            doc.Close(true);
            // The status text is reset only after the viewer has the document, so it stays on the
            // calling screen's text while the report is built.
            statusStrip.Items[0].Text = "Ready";
        }
        /// <summary>
        /// Fills the prasna grid with 13 columns. The columns are planet name, strength, rasi name
        /// and degree, then nine columns read from HoroM.SVargas[i, 0..8]. Seven of those show
        /// "rasi-lord" and two show a planet's short name directly. Below the planet rows come two
        /// full-width rows (a note and the owner's address) and, under the grid, a web link.
        /// </summary>
        private void BuildPrasnam(PdfPage pdfPage)
        {
            // This title replaces heading entry 0 and so becomes the top header row spanning all
            // columns.
            string title = HoroM.Name + ", " + HoroM.Time.ToString("dd-MM-yyyy, hh:mm:ss tt, dddd") + ", " +
                HoroM.Location.District + ", " + HoroM.Location.State + ", " + HoroM.Location.LatString + ", " +
                HoroM.Location.LonString + ", " + HoroM.Location.TimeZoneString;
            List<string> tableHeads;
            // Reads the PLNPOS heading group; index 4 is used next, so the group must return at
            // least five entries. Entry 4 takes the old entry 2 before entry 2 is overwritten with
            // PLNPOS11. Swapping these two lines would put PLNPOS11 in both places.
            tableHeads = SqlData.GetSqlDataGroupLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PLNPOS", 0, 4);
            tableHeads[4] = tableHeads[2];
            tableHeads[2] = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PLNPOS11");
            // Nine more column labels bring the list to 5 + 9 = 14 entries: one title and thirteen
            // column headings. This matches FormatTabel, which fills header row 1 from entries 1
            // to 13.
            tableHeads.Add("1*"); tableHeads.Add("2*"); tableHeads.Add("3*"); tableHeads.Add("7*"); tableHeads.Add("9*"); tableHeads.Add("10*"); tableHeads.Add("12*"); 
            tableHeads.Add("16*"); tableHeads.Add("30*");
            tableHeads[0] = title;
            PdfGrid pdfGrid = new PdfGrid();
            RectangleF bounds; PdfGridRow pdfGridRow;
            // Column 0 gets 120 for planet names. Columns 5 and 12, which show only a short planet
            // name, get 25. The rest share the remaining width.
            pdfGrid.Columns.Add(13);
            pdfGrid.Columns[0].Width = 120;
            pdfGrid.Columns[5].Width = 25; pdfGrid.Columns[12].Width = 25;
            // Planet indices 0 to 22 are read except 11, 12 and 13, which gives twenty rows.
            for (int i = 0; i < 23; i++)
            {
                if (i != 11 && i != 12 && i != 13)
                {
                    pdfGridRow = pdfGrid.Rows.Add();
                    pdfGridRow.Cells[0].Value = HoroM.ThePlanet[i].LongName;
                    pdfGridRow.Cells[1].Value = HoroM.ThePlanet[i].StrPosStreng;
                    pdfGridRow.Cells[2].Value = HoroM.ThePlanet[i].RasiName;
                    pdfGridRow.Cells[3].Value = HoroM.ThePlanet[i].RasiDegree;
                    // For these columns the SVargas value is a rasi number. GetKingPlanetofRasi
                    // turns it into a planet index, so a value of 5 prints as "5-" followed by
                    // that planet's short name.
                    pdfGridRow.Cells[4].Value = HoroM.SVargas[i, 0].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[i, 0])].ShortName;
                    // Columns 5 and 12 (SVargas divisions 1 and 8) treat the stored value as a
                    // planet index and print that planet's short name alone.
                    pdfGridRow.Cells[5].Value = HoroM.ThePlanet[HoroM.SVargas[i, 1]].ShortName;
                    pdfGridRow.Cells[6].Value = HoroM.SVargas[i, 2].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[i, 2])].ShortName;
                    pdfGridRow.Cells[7].Value = HoroM.SVargas[i, 3].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[i, 3])].ShortName;
                    pdfGridRow.Cells[8].Value = HoroM.SVargas[i, 4].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[i, 4])].ShortName;
                    pdfGridRow.Cells[9].Value = HoroM.SVargas[i, 5].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[i, 5])].ShortName;
                    pdfGridRow.Cells[10].Value = HoroM.SVargas[i, 6].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[i, 6])].ShortName;
                    pdfGridRow.Cells[11].Value = HoroM.SVargas[i, 7].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[i, 7])].ShortName;
                    pdfGridRow.Cells[12].Value = HoroM.ThePlanet[HoroM.SVargas[i, 8]].ShortName;
                }
            }
            // The two full-width rows are added before FormatTabel, so they take its regular style
            // like the planet rows.
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].ColumnSpan = 13;
            pdfGridRow.Cells[0].Value = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "Prasna12");
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].ColumnSpan = 13;
            pdfGridRow.Cells[0].Value = GenOpts.OwnAddress;
            FormatTabel(pdfGrid, tableHeads);
            // The grid is drawn from the top-left corner. Its bounds place the link 150 points
            // left of the grid's right edge and 5 points below it.
            bounds = pdfGrid.Draw(pdfPage, new PointF(0, 0)).Bounds;
            PdfTextWebLink textWebLink = new PdfTextWebLink();
            textWebLink.Url = "https://www.astroreports.example";
            textWebLink.Text = "© www.astroreports.example";
            textWebLink.Font = new PdfStandardFont(PdfFontFamily.TimesRoman, 10, PdfFontStyle.Underline);
            textWebLink.DrawTextWebLink(pdfPage, new PointF(bounds.Right - 150, bounds.Bottom + 5));
        }
        /// <summary>
        /// Builds the match report for the female and male charts. A face page comes first if it is
        /// wanted; after that, star, papa, dasa and final sections are placed two to a page.
        /// Odd-numbered sections start a page and even-numbered ones go 50 points under the section
        /// before them. The status strip shows each stage while the work runs on the UI thread.
        /// </summary>
        private void BuildMatch(MatchInData MatchInData, StatusStrip statusStrip)
        {
            // Both charts are built with the match exceptions list from the registry, not the
            // horoscope list used elsewhere. The need flags are handed to Match and also decide
            // below which sections are written.
            HoroF = new Horoscope(MatchInData.FemaleHoroscopeInput, CDpath, Miscellaneous.GetRegistryMatchPapaExceptions());
            HoroM = new Horoscope(MatchInData.MaleHoroscopeInput, CDpath, Miscellaneous.GetRegistryMatchPapaExceptions());
            MatchNeedFlags matchNeedFlags = Match.GetNeededMatchFlags();
            MatchR = new Match(HoroF, HoroM, matchNeedFlags);
            if (GenOpts.RasiChartSouth)
                CharStyle = RasiCharStyle.SouthIndian;
            else if (GenOpts.RasiChartNorth)
                CharStyle = RasiCharStyle.NorthIndian;
            else
                CharStyle = RasiCharStyle.EastIndian;
            PdfDocument Pdfdoc = new PdfDocument();
            PdfSection section1 = Pdfdoc.Sections.Add();
            section1.PageSettings.Size = PdfPageSize.A4;
            // Four-value margins: left 50, top 25, right 35, bottom 25.
            section1.PageSettings.SetMargins(50, 25, 35, 25);
            PdfPage pdfPage1 = section1.Pages.Add();
            // This starting result covers the whole client area, so its Bottom equals the page
            // height. It is never used for vertical placement, because the first numbered section
            // is always odd and odd sections draw at the top.
            PdfLayoutResult pdfLayoutResult = new PdfLayoutResult(pdfPage1, new RectangleF(PointF.Empty, pdfPage1.GetClientSize()));
            section1.Template.Top = AddHeader(section1, HoroF.Name + " & " + HoroM.Name);
            section1.Template.Bottom = AddFooter(section1);
            // pageCount numbers the sections after the face page, and pageFirst stays true until
            // something is drawn. For example, with every flag set: face on page 1, star (1) on
            // page 2, papa (2) under it, dasa (3) on page 3, final (4) under it. With no face
            // page, star (1) uses page 1 instead of adding one.
            int pageCount = 0; bool pageOdd = true; bool pageFirst = true;
            if (matchNeedFlags.FacePage) // face Match 1
            {
                statusStrip.Items[0].Text = "Writing Marriage Compatability Face... Please Wait...";
                // Refresh repaints the strip at once, because no messages are processed while the
                // report is being built.
                statusStrip.Refresh();
                pdfLayoutResult = FillMatchPage1(pdfLayoutResult.Page);
                pageFirst = false;
            }
            if (matchNeedFlags.StarMatch)
            {
                pageCount++;
                if (pageCount % 2 > 0) pageOdd = true; else pageOdd = false;
                statusStrip.Items[0].Text = "Writing Star Compatability... Please Wait...";
                statusStrip.Refresh();
                if (pageOdd && !pageFirst)
                    pdfPage1 = section1.Pages.Add();
                // FillStarMatch always draws at the top of the page it is given; pageOdd is passed
                // along but does not move it.
                pdfLayoutResult = FillStarMatch(pdfPage1, pdfLayoutResult, pageOdd);
                pageFirst = false;
            }
            if (matchNeedFlags.Papasamya)
            {
                pageCount++;
                if (pageCount % 2 > 0) pageOdd = true; else pageOdd = false;
                statusStrip.Items[0].Text = "Writing Papa Samya Compatability... Please Wait...";
                statusStrip.Refresh();
                if (pageOdd && !pageFirst)
                    pdfPage1 = section1.Pages.Add();
                pdfLayoutResult = FillPapasamyaMatch(pdfPage1, pdfLayoutResult, pageOdd);
                pageFirst = false;
            }
            if (matchNeedFlags.DasaMatch)
            {
                pageCount++;
                if (pageCount % 2 > 0) pageOdd = true; else pageOdd = false;
                statusStrip.Items[0].Text = "Writing Dasa Compatability... Please Wait...";
                statusStrip.Refresh();
                if (pageOdd && !pageFirst)
                    pdfPage1 = section1.Pages.Add();
                pdfLayoutResult = FillDasaMatch(pdfPage1, pdfLayoutResult, pageOdd);
                pageFirst = false;
            }
            if (matchNeedFlags.FinalResult)
            {
                pageCount++;
                if (pageCount % 2 > 0) pageOdd = true; else pageOdd = false;
                statusStrip.Items[0].Text = "Final Result... Please Wait...";
                statusStrip.Refresh();
                if (pageOdd && !pageFirst)
                    pdfPage1 = section1.Pages.Add();
                pdfLayoutResult = FillFinalResult(pdfPage1, pdfLayoutResult, pageOdd);
            }
            PdfViewerControl pdfViewerControl1 = new PdfViewerControl();
            MemoryStream stream = new MemoryStream();
            Pdfdoc.Save(stream);
            pdfViewerControl1.Load(stream);
            pdfViewerControl1.Dock = DockStyle.Fill;
            this.Controls.Add(pdfViewerControl1);
            Pdfdoc.Close(true);
        }
        private void BuildHoroscopePDF(HoroscopeInData HoroInData, DateTime dasaStartTime, DateTime dasaEndTime, StatusStrip statusStrip, string cDpath)
        {
            // All horoscope layout options live under this key. Each flag is stored as the string
            // "True" or "False" and read with bool.Parse. The key stays open until every section
            // has read its flags near the end of the method.
            RegistryKey regKey1 = Registry.CurrentUser.OpenSubKey(@"Software\SoldavoPROPHET2024\HoroOptions");
            // isOnTop says whether the next chart or table block goes at the top of a page or
            // under the previous block. page1New stays true until the first block uses page1, so
            // that block does not add a page and leave page1 blank.
            bool isOnTop = true;
            HoroM = new Horoscope(HoroInData, CDpath, Miscellaneous.GetRegistryHoroPapaExceptions());
            if (GenOpts.RasiChartSouth)
                CharStyle = RasiCharStyle.SouthIndian;
            else if (GenOpts.RasiChartNorth)
                CharStyle = RasiCharStyle.NorthIndian;
            else
                CharStyle = RasiCharStyle.EastIndian;
            // rbA4inA4 picks A4, otherwise A5. rbA5inA4 is read on its own, and the two-up layout
            // at the end runs only when the size is A5 and this flag is set.
            if (bool.Parse((string)regKey1.GetValue("rbA4inA4", true)))
                pageSize = PdfPageSize.A4;
            else
                pageSize = PdfPageSize.A5;
            if (bool.Parse((string)regKey1.GetValue("rbA5inA4", true)))
                A5inA4 = true;
            else
                A5inA4 = false;
            PdfDocument Pdfdoc = new PdfDocument();
            // The cover goes in its own section. The header and footer templates are set only on
            // the content section further down, so the cover has neither.
            if (bool.Parse((string)regKey1.GetValue("CoverPage", false))) // First Page
            {
                statusStrip.Items[0].Text = "Writing Horscope Cover... Please Wait...";
                statusStrip.Refresh();
                PdfStringFormat format = new PdfStringFormat();
                format.ComplexScript = true;
                format.Alignment = PdfTextAlignment.Center;
                PdfSection section1 = Pdfdoc.Sections.Add();
                section1.PageSettings.Size = pageSize;
                PdfPage pdfPage1 = section1.Pages.Add();
                PdfGraphics g1 = pdfPage1.Graphics;
                // The two thin green rules near the top and bottom are drawn only on A4, or when
                // the rbA5inA5 option is set.
                if(pageSize == PdfPageSize.A4 || bool.Parse((string)regKey1.GetValue("rbA5inA5", false)))
                {
                    g1.DrawLine(new PdfPen(Color.Green, 0.1f), 5, 35 , pdfPage1.GetClientSize().Width - 20, 35);
                    g1.DrawLine(new PdfPen(Color.Green, 0.1f), 5, pdfPage1.GetClientSize().Height - 50, pdfPage1.GetClientSize().Width - 20, pdfPage1.GetClientSize().Height - 50);
                }
                section1.PageSettings.SetMargins(50,50,50,50);
                // Both images are loaded from the Images\General folder under the program's
                // start-up path; Image.FromFile throws if a file is missing.
                PdfBitmap pdfBitmap1 = new PdfBitmap(Image.FromFile(Path.Combine(Application.StartupPath, "Images", "General", "SSlogo2.png")));
                pdfBitmap1.Draw(pdfPage1, 10, 0);
                PdfBitmap bitmap2 = new PdfBitmap(Image.FromFile(Path.Combine(Application.StartupPath, "Images", "General", "Star.jpg")));
                // The star image is placed around the page centre: x is half the client width
                // minus a third of the bitmap width, and y is worked out the same way from the
                // heights.
                bitmap2.Draw(pdfPage1, pdfPage1.GetClientSize().Width / 2 - bitmap2.Width / 3, pdfPage1.GetClientSize().Height / 2 - bitmap2.Height / 3);
                // The cover heading is the localized PG10 text with the person's name on the next
                // line. It is drawn 60 points from the top in a bold font ten sizes above the
                // configured size.
                string HeadStr = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PG10") + "\r\n" +
                    HoroM.Name; 
                PdfFont Font1 = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize + 10, FontStyle.Bold), true);
                format.LineAlignment = PdfVerticalAlignment.Top;
                g1.DrawString(HeadStr, Font1, PdfBrushes.Black, new RectangleF(0, 60, pdfPage1.GetClientSize().Width, pdfPage1.GetClientSize().Height), format);
                format.LineAlignment = PdfVerticalAlignment.Middle;
                // GenOpts.RelSymbol is drawn in Wingdings at 48 points, centred in a box 15 points
                // larger than the client area.
                g1.DrawString(GenOpts.RelSymbol, new PdfTrueTypeFont(new Font("Wingdings", 48, FontStyle.Bold), true), PdfBrushes.Black, new RectangleF(0, 0, pdfPage1.GetClientSize().Width + 15, pdfPage1.GetClientSize().Height + 15), format);
                // The address is bottom-aligned and justified. Its box stops 50 points above the
                // bottom on A4 and 30 points on A5.
                format.LineAlignment = PdfVerticalAlignment.Bottom;format.Alignment = PdfTextAlignment.Justify;
                if(pageSize == PdfPageSize.A4)
                    g1.DrawString(GenOpts.OwnAddress, new PdfTrueTypeFont(new Font("Arial", 10, FontStyle.Regular), true), PdfBrushes.Black, new RectangleF(10, 0, pdfPage1.GetClientSize().Width, pdfPage1.GetClientSize().Height - 50), format);
                else
                    g1.DrawString(GenOpts.OwnAddress, new PdfTrueTypeFont(new Font("Arial", 10, FontStyle.Regular), true), PdfBrushes.Black, new RectangleF(10, 0, pdfPage1.GetClientSize().Width, pdfPage1.GetClientSize().Height - 30), format);
                PdfTextWebLink textWebLink = new PdfTextWebLink();
                textWebLink.Url = "https://www.astroreports.example";
                textWebLink.Text = "© www.astroreports.example";
                textWebLink.Font = new PdfStandardFont(PdfFontFamily.TimesRoman, 10, PdfFontStyle.Underline);
                // The link is left off the cover when A5 pages will be paired onto A4, because
                // AddHeaderAndFooter already draws one on the first sheets.
                if (!A5inA4)
                    textWebLink.DrawTextWebLink(pdfPage1, new PointF(10, pdfPage1.GetClientSize().Height-30));
                isOnTop = true;
            }
            // Content section. A4 uses margins 80, 50, 50, 50; A5 uses 50, 30, 40, 30.
            PdfSection section = Pdfdoc.Sections.Add();
            section.PageSettings.Size = pageSize;//.A4;
            if (pageSize == PdfPageSize.A4)
                section.PageSettings.SetMargins(80, 50, 50, 50);
            else
                section.PageSettings.SetMargins(50, 30, 40, 30);
            PdfPage page1 = section.Pages.Add();
            bool page1New = true; 
            // The starting result spans the whole page, so its Bottom is the page height. It is
            // only read when isOnTop is false, and isOnTop starts true, so the first block always
            // lands at the top.
            PdfLayoutResult layoutResult = new PdfLayoutResult(page1, new RectangleF(PointF.Empty, page1.GetClientSize()));
            section.Template.Top = AddHeader(section, HoroM.Name);
            section.Template.Bottom = AddFooter(section);
            // The face page checks only isOnTop. It is the first block, so with page1New still
            // true it never adds a page.
            if (bool.Parse((string)regKey1.GetValue("FacePage", false)))
            {// Horoscope Face Page
                if (isOnTop && !page1New)
                    page1 = section.Pages.Add();
                page1New = false;
                statusStrip.Items[0].Text = "Writing Horscope Face... Please Wait...";
                statusStrip.Refresh();
                // On A4 blocks alternate. For example, face at the top of page 1, rasi charts
                // under it, positions at the top of a new page 2, bhava table under it, and so on,
                // with isOnTop flipping after each block.
                layoutResult = FillHoroscopePage1(page1);
                isOnTop = !isOnTop;
            }
            if (bool.Parse((string)regKey1.GetValue("Rasi", false)))
            { // 2 Rasi and Nava Charts for PDF
                // An A5 page holds one block, so A5 starts a new page once page1 is used. On A4 a
                // new page is taken only when the block goes on top of a used page.
                if ((pageSize == PdfPageSize.A5 || isOnTop) && !page1New)
                    page1 = section.Pages.Add();
                page1New = false;
                statusStrip.Items[0].Text = "Writing Rasi and Navamsa Chart... Please Wait...";
                statusStrip.Refresh();
                layoutResult = DrawRasiNavamsaChart(page1, isOnTop, layoutResult);
                isOnTop = !isOnTop;
            }
            if (bool.Parse((string)regKey1.GetValue("Position", false))) // 3 Page 2 Positions
            {
                if ((pageSize == PdfPageSize.A5 || isOnTop) && !page1New)
                    page1 = section.Pages.Add();
                page1New = false;
                statusStrip.Items[0].Text = "Writing planatery Positions... Please Wait...";
                statusStrip.Refresh();
                layoutResult = FillHoroscopePage3PlanetPositions(page1, isOnTop, layoutResult);
                isOnTop = !isOnTop;
            }
            if (bool.Parse((string)regKey1.GetValue("BhavaTable", false)))
            {
                if ((pageSize == PdfPageSize.A5 || isOnTop) && !page1New)
                    page1 = section.Pages.Add();
                page1New = false; 
                statusStrip.Items[0].Text = "Writing Lagna Bhava Table... Please Wait...";
                statusStrip.Refresh();
                layoutResult = DrawBhavaTable(page1, isOnTop, layoutResult);
                isOnTop = !isOnTop;
            }
            // This check ignores the page size, unlike the blocks around it. The papa table and
            // the three bhava charts drawn under it count as one block.
            if (bool.Parse((string)regKey1.GetValue("PapaValueBhava", false)))
            {// Parasaram virutham  
                if (isOnTop && !page1New) 
                    page1 = section.Pages.Add();
                page1New = false;
                statusStrip.Items[0].Text = "Writing papa value table... Please Wait...";
                statusStrip.Refresh();
                // The registry value is negated into the OnBhava argument: "RasiPapaOrBavaPapa" =
                // True gives the rasi-based table, and False gives the bhava one.
                layoutResult = PapaValueOnBhavaAndRasi(!bool.Parse((string)regKey1.GetValue("RasiPapaOrBavaPapa", true)), page1, isOnTop, layoutResult);
                statusStrip.Items[0].Text = "Writing Bhava Charts... Please Wait...";
                statusStrip.Refresh();
                layoutResult = DrawBhavamChakram(page1, layoutResult);
                isOnTop = !isOnTop;
            }
            if (bool.Parse((string)regKey1.GetValue("AmsakamCharts", false)))
            {
                if ((pageSize == PdfPageSize.A5 || isOnTop) && !page1New)
                    page1 = section.Pages.Add();
                page1New = false;
                statusStrip.Items[0].Text = "Writing Amsaka Charts... Please Wait...";
                statusStrip.Refresh();
                layoutResult = DrawAllAmsakaRasiChars(page1, isOnTop, layoutResult);
                isOnTop = !isOnTop;
            }
            if (bool.Parse((string)regKey1.GetValue("Varga", false)))
            { // Vargams
                if ((pageSize == PdfPageSize.A5 || isOnTop) && !page1New)
                    page1 = section.Pages.Add();
                page1New = false;
                statusStrip.Items[0].Text = "Writing Varga Table... Please Wait...";
                statusStrip.Refresh();
                layoutResult = DrawShadVargam(page1, isOnTop, layoutResult);
                isOnTop = !isOnTop;
            }
            if (bool.Parse((string)regKey1.GetValue("Astak", false))) // Ashtakvargam
            {
                if ((pageSize == PdfPageSize.A5 || isOnTop) && !page1New)
                    page1 = section.Pages.Add();
                page1New = false;
                statusStrip.Items[0].Text = "Writing Ashtaka varga table... Please Wait..."; 
                statusStrip.Refresh();
                layoutResult = DrawAshtaVargam(page1, isOnTop, layoutResult);
                isOnTop = !isOnTop;
            }
            // Panchanga predictions always start a fresh page. The text sections after it (lagna,
            // rasi, yogas, dasa, gochara, star list) each flow on from layoutResult.Page. If this
            // section is off, they start under the last chart block instead.
            if (bool.Parse((string)regKey1.GetValue("Panchanga", false))) // Panchanga 
            {
                statusStrip.Items[0].Text = "Writing Panchanga predictions... Please Wait...";
                statusStrip.Refresh(); 
                page1 = section.Pages.Add();
                layoutResult = PanchangaPredictions(page1, layoutResult);
            }
            if (bool.Parse((string)regKey1.GetValue("Lagna", false))) // Lagna
            {
                statusStrip.Items[0].Text = "Writing Lagna predictions... Please Wait...";
                statusStrip.Refresh(); 
                layoutResult = LagnaPredictions(page1, layoutResult);
            }
            if (bool.Parse((string)regKey1.GetValue("RasiPredictions", false))) // Rasi predictions
            {
                statusStrip.Items[0].Text = "Writing rasi based predictions... Please Wait...";
                statusStrip.Refresh(); 
                layoutResult = DrawRasiPredictions(page1, layoutResult);
            }
            if (bool.Parse((string)regKey1.GetValue("Yogas", false))) // Yogas
            {
                statusStrip.Items[0].Text = "Writing Yogas... Please Wait..."; 
                statusStrip.Refresh();
                // AllAppYogas = True lists every applicable yoga; False lists only the beneficial
                // ones.
                bool allAppYogas = bool.Parse((string)regKey1.GetValue("AllAppYogas", true));
                Yogas ListOfYogas = new Yogas(HoroInData);
                layoutResult = YogaPredictions(ListOfYogas, allAppYogas, page1, layoutResult);
            }
            if (bool.Parse((string)regKey1.GetValue("MahaDasa", false))) // vimsothari DASA
            {
                statusStrip.Items[0].Text = "Writing VimsothariDasa... Please Wait..."; 
                statusStrip.Refresh();
                layoutResult = VimsothariDasaPredictions(dasaStartTime, dasaEndTime, page1, layoutResult);
            }
            if (bool.Parse((string)regKey1.GetValue("Gochara", false))) // 7.5 house and Kandaka saturns
            {
                statusStrip.Items[0].Text = "Writing Seven half, Kandaka and Ashtama Saturn (Gocharam) periods and predictions ... Please Wait...";
                statusStrip.Refresh();
                layoutResult = GocharaSaturnPeriods(page1, layoutResult);
            }
            // Lists dates inside a registry-set range on which the birth star recurs. The heading
            // is drawn 50 points under the previous section and the list 10 points under the
            // heading.
            if (bool.Parse((string)regKey1.GetValue("StarOccarance", false))) // Birth star occurrences
            {
                statusStrip.Items[0].Text = "Writing Birth days based on birth star... Please Wait..."; 
                statusStrip.Refresh(); 
                PdfStringFormat format = new PdfStringFormat();
                format.ComplexScript = true; format.WordWrap = PdfWordWrapType.Word; format.Alignment = PdfTextAlignment.Justify; format.WordSpacing = 5;
                PdfTextElement starOccElement1 = new PdfTextElement();
                starOccElement1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize + 2, FontStyle.Bold), true);
                starOccElement1.StringFormat = format;
                starOccElement1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "BirthStarHD");
                layoutResult = starOccElement1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 50, page1.GetClientSize().Width, page1.GetClientSize().Height));
                starOccElement1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
                starOccElement1.StringFormat = format;
                DateTime fromDateTime = DateTime.Now; 
                DateTime ToDateTime = DateTime.Now;
                // The range comes from registry strings parsed with DateTime.Parse, replacing the
                // Now values above. MonthlyStar picks the scanning mode used by GetStarList.
                fromDateTime= DateTime.Parse((string)regKey1.GetValue("FromDateTimeStar"));
                ToDateTime= DateTime.Parse((string)regKey1.GetValue("ToDateTimeStar"));
                bool monthlyOrDaily = bool.Parse((string)regKey1.GetValue("MonthlyStar", true));
                starOccElement1.Text = GetStarList(HoroInData.Location, HoroInData.BirTime, fromDateTime, ToDateTime, monthlyOrDaily);
                starOccElement1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
                layoutResult = starOccElement1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 10, page1.GetClientSize().Width, page1.GetClientSize().Height));
            }
            // The key is closed only after the last registry read above.
            regKey1.Close();
            MemoryStream stream = new MemoryStream();
            // Each finished A5 page is copied onto half of a landscape A4 sheet with zero margins.
            // Pages 0 and 1 share sheet 1 and pages 2 and 3 share sheet 2. With five pages there
            // are three sheets and the last right half stays empty.
            if (pageSize == PdfPageSize.A5 && A5inA4)
            {
                PdfDocument newPdfdoc = new PdfDocument();
                newPdfdoc.PageSettings.Size = PdfPageSize.A4;
                newPdfdoc.PageSettings.SetMargins(0, 0);
                newPdfdoc.PageSettings.Orientation = PdfPageOrientation.Landscape;
                PdfPage newView = null;
                PointF point = PointF.Empty;
                PdfPen pen = new PdfPen(Color.DimGray);
                pen.DashStyle = PdfDashStyle.Dash;
                for (int i = 0; i < Pdfdoc.Pages.Count; i++)
                {
                    // An even index starts a new sheet with a dashed centre line and its own
                    // headers. An odd index goes at x = half the sheet width, on the same sheet.
                    if ((i) % 2 == 0)
                    {
                        newView = newPdfdoc.Pages.Add();
                        point = PointF.Empty;
                        PdfGraphics graphics = newView.Graphics;
                        graphics.DrawLine(pen, graphics.ClientSize.Width / 2, 0, graphics.ClientSize.Width / 2, graphics.ClientSize.Height);
                        // AddHeaderAndFooter receives the left page's index i, and prints i + 1
                        // and, where that page exists, i + 2 as the two page numbers.
                        AddHeaderAndFooter(graphics, i, Pdfdoc.Pages.Count, HoroM.Name);
                    }
                    else
                    {
                        point = new PointF(newView.Graphics.ClientSize.Width / 2, 0);
                    }
                    PdfGraphics g = newView.Graphics;
                    // CreateTemplate captures the finished page, header and footer included, and
                    // it is drawn at its own size, so two portrait A5 pages fit side by side.
                    PdfTemplate template = Pdfdoc.Pages[i].CreateTemplate();
                    g.DrawPdfTemplate(template, point);
                }
                // The paired document is what gets saved and shown. The A5 document is still
                // closed further down, after the viewer has loaded the stream.
                newPdfdoc.Save(stream); newPdfdoc.Close(true);
            }
            else
                Pdfdoc.Save(stream);
            PdfViewerControl pdfViewerControl1 = new PdfViewerControl();
            pdfViewerControl1.Load(stream); pdfViewerControl1.Dock = DockStyle.Fill; this.Controls.Add(pdfViewerControl1);
            Pdfdoc.Close(true);
        }
        /// <summary>
        /// Writes the final match result as numbered rows, one for each entry in
        /// FinalResult.ResultList, followed by a full-width summary row. The number column is 30
        /// wide.
        /// </summary>
        private PdfLayoutResult FillFinalResult(PdfPage pdfpage, PdfLayoutResult layoutResult, bool pageOdd)
        {
            // Odd sections start at the top of their page. Even ones go 50 points under the
            // previous section: a section that ended at 400 puts this one at 450.
            float YMargin = 0; if (!pageOdd) YMargin = layoutResult.Bounds.Bottom + 50;
            List<string> heads = new List<string>();
            heads.Add(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa31"));
            int i = 1;
            PdfGrid pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(2);
            pdfGrid.Columns[0].Width = 30;
            PdfGridRow pdfGridRow;
            foreach (MatchArray matchArray in MatchR.FinalResult.ResultList)
            {
                pdfGridRow = pdfGrid.Rows.Add();
                pdfGridRow.Cells[0].Value = i.ToString();
                pdfGridRow.Cells[1].Value = matchArray.MatchResultString;
                i++;
            }
            pdfGridRow = pdfGrid.Rows.Add(); 
            pdfGridRow.Cells[0].ColumnSpan = 2;
            pdfGridRow.Cells[0].Value = MatchR.FinalResult.FinalResultStr;
            FormatTabel(pdfGrid, heads);
            return pdfGrid.Draw(pdfpage, new PointF(0, YMargin));
        }
        /// <summary>
        /// Lists the nine dasa periods of each chart side by side, each period on one line such as
        /// "name 01-02-2003 . . . 04-05-2010". A full-width row with the equal-dasa and overlap
        /// texts follows. Both lists must hold at least nine entries.
        /// </summary>
        private PdfLayoutResult FillDasaMatch(PdfPage pdfpage, PdfLayoutResult layoutResult, bool pageOdd)
        {
            float YMargin = 0; if (!pageOdd) YMargin = layoutResult.Bounds.Bottom + 50;
            List<string> heads = new List<string>();
            // Three headings for two columns: the title, then the female and the male name as
            // column headings.
            heads.Add(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa25"));
            heads.Add(HoroF.Name); heads.Add(HoroM.Name);
            string dasaLinesF = ""; string dasaLinesM = "";
            for (int i = 0; i < 9; i++)
            {
                dasaLinesF = dasaLinesF + MatchR.DasaMatch.FemaleDasaList[i].DasaName + " " +
                    MatchR.DasaMatch.FemaleDasaList[i].StartDT.ToString("dd-MM-yyyy") + " . . . " +
                    MatchR.DasaMatch.FemaleDasaList[i].EndDT.ToString("dd-MM-yyyy") + "\r\n";
                dasaLinesM = dasaLinesM + MatchR.DasaMatch.MaleDasaList[i].DasaName + " " +
                    MatchR.DasaMatch.MaleDasaList[i].StartDT.ToString("dd-MM-yyyy") + " . . . " +
                    MatchR.DasaMatch.MaleDasaList[i].EndDT.ToString("dd-MM-yyyy") + "\r\n";
            }
            PdfGrid pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(2);
            PdfGridRow pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = dasaLinesF;
            pdfGridRow.Cells[1].Value = dasaLinesM;
            pdfGridRow = pdfGrid.Rows.Add(); pdfGridRow.Cells[0].ColumnSpan = 2;
            pdfGridRow.Cells[0].Value = MatchR.DasaMatch.EqualDasaStr + "\r\n" + MatchR.DasaMatch.DasaOverlapStr;
            FormatTabel(pdfGrid, heads);
            return pdfGrid.Draw(pdfpage, new PointF(0, YMargin));
        }
        /// <summary>
        /// Draws the papa table for the female chart and then for the male chart. Each table has
        /// eight columns with three value rows and a summary row. Under the male table come the
        /// papa comparison line and the list of exceptions. The second table is placed directly at
        /// the bottom of the first, with no gap.
        /// </summary>
        private PdfLayoutResult FillPapasamyaMatch(PdfPage pdfpage, PdfLayoutResult layoutResult, bool pageOdd)
        {
            float YMargin = 0; if (!pageOdd) YMargin = layoutResult.Bounds.Bottom + 50;
            List<string> heads = new List<string>(); string[] heds;
            bool rasiPapa;
            // The MatchOptions value RasiOrBava = True picks the rasi-based values with the
            // MatPapa0 label. False picks the bhava-based values with MatPapa1.
            RegistryKey regKey1 = Registry.CurrentUser.OpenSubKey(@"Software\SoldavoPROPHET2024\MatchOptions");
            rasiPapa = bool.Parse((string)regKey1.GetValue("RasiOrBava", true));
            regKey1.Close();
            string papaStr;
            if (rasiPapa) papaStr = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa0");
            else papaStr = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa1");
            // Column headings come from MatPapa3 split on '?'. FormatTabel reads entries 1 to 8
            // after the title is inserted at 0, so the split must give at least eight parts.
            heds = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa3").Split('?');
            heads = StringToList(heds);
            heads.Insert(0, SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa2") + ", " + papaStr);
            PdfGrid pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(8);
            // PapaStr[0] to PapaStr[2] each split into at least eight '?' fields, one per column.
            for (int i = 0; i < 3; i++)
            {
                if(rasiPapa)
                    heds = HoroF.PapaValuesRasi.PapaStr[i].Split('?');
                else
                    heds = HoroF.PapaValuesBhava.PapaStr[i].Split('?');
                PdfGridRow pdfGridRow = pdfGrid.Rows.Add();
                for (int j = 0; j < 8; j++)
                {
                    pdfGridRow.Cells[j].Value = heds[j];
                }
            }
            PdfGridRow pdfGridRow1 = pdfGrid.Rows.Add(); pdfGridRow1.Cells[0].ColumnSpan = 8;
            // PapaStr[3] becomes one full-width line, with "?" turned into " = " and line breaks
            // into spaces: "Total?12" prints as "Total = 12".
            if (rasiPapa)
                pdfGridRow1.Cells[0].Value = HoroF.PapaValuesRasi.PapaStr[3].Replace("?", " = ").Replace("\r\n", " ");
            else
                pdfGridRow1.Cells[0].Value = HoroF.PapaValuesBhava.PapaStr[3].Replace("?", " = ").Replace("\r\n", " ");
            FormatTabel(pdfGrid, heads);
            layoutResult = pdfGrid.Draw(pdfpage, new PointF(0, YMargin));
            // The heading list is reused for the male table; only the title entry is swapped for
            // MatPapa10.
            heads.RemoveAt(0);
            heads.Insert(0, SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa10") + ", " + papaStr);
            PdfGrid pdfGrid1 = new PdfGrid();
            pdfGrid1.Columns.Add(8); 

            for (int i = 0; i < 3; i++)
            {
                if (rasiPapa)
                    heds = HoroM.PapaValuesRasi.PapaStr[i].Split('?');
                else
                    heds = HoroM.PapaValuesBhava.PapaStr[i].Split('?');
                PdfGridRow pdfGridRow = pdfGrid1.Rows.Add();
                for (int j = 0; j < 8; j++)
                {
                    pdfGridRow.Cells[j].Value = heds[j];
                }
            }
            PdfGridRow pdfGridRow2 = pdfGrid1.Rows.Add(); pdfGridRow2.Cells[0].ColumnSpan = 8;
            if (rasiPapa)
                pdfGridRow2.Cells[0].Value = HoroM.PapaValuesRasi.PapaStr[3].Replace("?", " = ").Replace("\r\n", " ");
            else
                pdfGridRow2.Cells[0].Value = HoroM.PapaValuesBhava.PapaStr[3].Replace("?", " = ").Replace("\r\n", " ");
            // FormatTabel runs before the comparison and exceptions rows are added, so those two
            // rows keep the right-aligned bold and left-aligned regular styles set on them.
            FormatTabel(pdfGrid1, heads);
            pdfGridRow2 = pdfGrid1.Rows.Add(); pdfGridRow2.Cells[0].ColumnSpan = 8;
            pdfGridRow2.Cells[0].Value = MatchR.PapaSamya.ResultKujaStr + ", " + MatchR.PapaSamya.DifferenceStr;
            pdfGridRow2.Cells[0].Style = BuildCellStyle(PdfTextAlignment.Right, FontStyle.Bold);
            pdfGridRow2 = pdfGrid1.Rows.Add(); pdfGridRow2.Cells[0].ColumnSpan = 8;
            pdfGridRow2.Cells[0].Value = Miscellaneous.BuildExceptionsHeds(Miscellaneous.GetRegistryMatchPapaExceptions(), SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PapaException"));
            pdfGridRow2.Cells[0].Style = BuildCellStyle(PdfTextAlignment.Left, FontStyle.Regular);
            // The male table starts at the bottom of the female table on the same page passed in.
            layoutResult = pdfGrid1.Draw(pdfpage, new PointF(0, layoutResult.Bounds.Bottom));
            return layoutResult;
        }

        /// <summary>
        /// Returns a new style on each call: a light-gray hairline border, the configured font one
        /// size larger in the given style, and the given alignment. Rows that take it must be added
        /// after FormatTabel, or FormatTabel replaces it.
        /// </summary>
        private PdfGridCellStyle BuildCellStyle(PdfTextAlignment textAlignment, FontStyle fontStyle)
        {
            PdfStringFormat starFormat = new PdfStringFormat();
            starFormat.ComplexScript = true;
            starFormat.Alignment = textAlignment;
            PdfGridCellStyle starCellStyle = new PdfGridCellStyle();
            starCellStyle.Borders.All = new PdfPen(Color.LightGray, 0.01f);
            starCellStyle.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize + 1, fontStyle), true);
            starCellStyle.StringFormat = starFormat;
            return starCellStyle;
        }
        /// <summary>
        /// Star match table with ten numbered factor rows (number, name, value text, score) and a
        /// right-aligned bold total row. StarMatchList must hold at least ten entries.
        /// </summary>
        private PdfLayoutResult FillStarMatch(PdfPage pdfpage, PdfLayoutResult layoutResult, bool pageOdd)
        {
            PdfGrid pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(4);
            List<string> heads = new List<string>();
            heads.Add(MatchR.StarMatch.ResultHeading + (" ") + MatchR.StarMatch.ResultString);
            pdfGrid.Columns[0].Width = 75; pdfGrid.Columns[3].Width = 75;
            for (int j = 0; j < 10; j++)
            {
                PdfGridRow pdfGridRow = pdfGrid.Rows.Add();
                pdfGridRow.Cells[0].Value = (j + 1).ToString();
                pdfGridRow.Cells[1].Value = MatchR.StarMatch.StarMatchList[j].MatchName;
                pdfGridRow.Cells[2].Value = MatchR.StarMatch.StarMatchList[j].MatchValueStr;
                // The factor result is cast to int and halved, so 3 prints as "1.5" and 4 as
                // "2.0".
                pdfGridRow.Cells[3].Value = ((int)(MatchR.StarMatch.StarMatchList[j].MatchResult) / 2.0).ToString("0.0");
            }
            PdfGridRow pdfGridRow1 = pdfGrid.Rows.Add();
            pdfGridRow1.Cells[0].ColumnSpan = 4;
            pdfGridRow1.Cells[0].Value = MatchR.StarMatch.TotalHeading + " " + MatchR.StarMatch.Total.ToString("0.0") + " ";
            FormatTabel(pdfGrid, heads);
            PdfStringFormat starFormat = new PdfStringFormat();
            starFormat.ComplexScript = true; starFormat.Alignment = PdfTextAlignment.Right;
            PdfGridCellStyle starCellStyle = new PdfGridCellStyle();
            starCellStyle.Borders.All = new PdfPen(Color.LightGray, 0.01f);
            starCellStyle.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Bold), true);
            starCellStyle.StringFormat = starFormat;
            // The total row's style is set after FormatTabel, so the bold right alignment is kept.
            pdfGridRow1.Cells[0].Style = starCellStyle;
            return pdfGrid.Draw(pdfpage, new PointF(0, 0));
        }
        /// <summary>
        /// Face page of the match. A three-column grid puts each heading beside the female and male
        /// values for birth data, calendar and star details, dasa balance, and two charts each. A
        /// borderless address row and a right-aligned web link row close it.
        /// </summary>
        private PdfLayoutResult FillMatchPage1(PdfPage pdfpage)
        {
            List<string> heds;
            // Reads the Match heading group 1 to 15; entries 0 to 14 are used. Entry 0 is the
            // table title, and entry 1 holds three '?'-separated column titles.
            heds = SqlData.GetSqlDataGroupLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "Match", 1, 15);
            PdfGrid pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(3); pdfGrid.Columns[0].Width = 120;
            PdfGridRow pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = heds[2];
            pdfGridRow.Cells[1].Value = HoroF.Name;
            pdfGridRow.Cells[2].Value = HoroM.Name;
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = heds[3];
            pdfGridRow.Cells[1].Value = HoroF.Time.ToString("dd-MM-yyyy, hh:mm:ss tt, dddd");
            pdfGridRow.Cells[2].Value = HoroM.Time.ToString("dd-MM-yyyy, hh:mm:ss tt, dddd");
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = heds[4];
            pdfGridRow.Cells[1].Value = HoroF.Location.District + ", " + HoroF.Location.State;
            pdfGridRow.Cells[2].Value = HoroM.Location.District + ", " + HoroM.Location.State;
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = heds[5];
            pdfGridRow.Cells[1].Value = HoroF.Location.LatString + "," + HoroF.Location.LonString + ". GMT " + HoroF.Location.TimeZoneString;
            pdfGridRow.Cells[2].Value = HoroM.Location.LatString + "," + HoroM.Location.LonString + ". GMT " + HoroM.Location.TimeZoneString;
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = heds[6];
            pdfGridRow.Cells[1].Value = HoroF.SunRise.ToString("hh:mm:ss tt") + ", " + HoroF.SunSet.ToString("hh:mm:ss tt");
            pdfGridRow.Cells[2].Value = HoroM.SunRise.ToString("hh:mm:ss tt") + ", " + HoroM.SunSet.ToString("hh:mm:ss tt");
            MalDateTimeString malDateF = Horoscope.MalDateTimeStr(HoroF.MalDate, GenOpts.ConLanguage);
            MalDateTimeString malDateM = Horoscope.MalDateTimeStr(HoroM.MalDate, GenOpts.ConLanguage);
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = heds[7];
            pdfGridRow.Cells[1].Value = malDateF.Ayanam + ", " + malDateF.Rethu + ", " + malDateF.Date + ", " + malDateF.Week + ", " + malDateF.Time;
            pdfGridRow.Cells[2].Value = malDateM.Ayanam + ", " + malDateM.Rethu + ", " + malDateM.Date + ", " + malDateM.Week + ", " + malDateM.Time;
            PanchagaString panchagaStringF = Horoscope.PanchangaStr(HoroF.Panchanga, GenOpts.ConLanguage);
            PanchagaString panchagaStringM = Horoscope.PanchangaStr(HoroM.Panchanga, GenOpts.ConLanguage);
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = heds[8];
            pdfGridRow.Cells[1].Value = panchagaStringF.Star + " " + panchagaStringF.StarPada;
            pdfGridRow.Cells[2].Value = panchagaStringM.Star + " " + panchagaStringM.StarPada;
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = heds[9];
            pdfGridRow.Cells[1].Value = panchagaStringF.StarMis1;
            pdfGridRow.Cells[2].Value = panchagaStringM.StarMis1;
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = heds[10];
            pdfGridRow.Cells[1].Value = panchagaStringF.StarMis2;
            pdfGridRow.Cells[2].Value = panchagaStringM.StarMis2;
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = heds[11];
            pdfGridRow.Cells[1].Value = panchagaStringF.Thithi;
            pdfGridRow.Cells[2].Value = panchagaStringM.Thithi;
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = heds[12];
            pdfGridRow.Cells[1].Value = panchagaStringF.Karanam;
            pdfGridRow.Cells[2].Value = panchagaStringM.Karanam;
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = heds[13];
            pdfGridRow.Cells[1].Value = panchagaStringF.NithayYoga;
            pdfGridRow.Cells[2].Value = panchagaStringM.NithayYoga;
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = heds[14];
            pdfGridRow.Cells[1].Value = Horoscope.BalanceDasaStr(HoroF.BalanceDasa, GenOpts.ConLanguage);
            pdfGridRow.Cells[2].Value = Horoscope.BalanceDasaStr(HoroM.BalanceDasa, GenOpts.ConLanguage);
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = "";
            // Chart kind 0 is drawn on this row and kind 4 on the next, both as 230 by 230 bitmaps
            // placed in grid cells.
            pdfGridRow.Cells[1].Value = new PdfBitmap(HoroF.DrawRasiChartNew(Application.StartupPath, new Size(230, 230), 0, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));
            pdfGridRow.Cells[2].Value = new PdfBitmap(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(230, 230), 0, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = "";
            pdfGridRow.Cells[1].Value = new PdfBitmap(HoroF.DrawRasiChartNew(Application.StartupPath, new Size(230, 230), 4, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));
            pdfGridRow.Cells[2].Value = new PdfBitmap(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(230, 230), 4, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));
            List<string> tableHeads = new List<string>();
            tableHeads.Add(heds[0]);
            string[] head = heds[1].Split('?');
            tableHeads.Add(head[0]); tableHeads.Add(head[1]); tableHeads.Add(head[2]);
            // The address and link rows are added after FormatTabel, so they keep the
            // transparent-border style and do not look like table rows.
            FormatTabel(pdfGrid, tableHeads);
            PdfGridCellStyle starCellStyle = new PdfGridCellStyle();
            starCellStyle.Borders.All = new PdfPen(Color.Transparent);
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].ColumnSpan = 3;
            pdfGridRow.Cells[0].Value = GenOpts.OwnAddress;
            pdfGridRow.Cells[0].Style = starCellStyle;
            PdfTextWebLink textWebLink = new PdfTextWebLink();
            textWebLink.Url = "https://www.astroreports.example";
            textWebLink.Text = "© www.astroreports.example";
            textWebLink.Font = new PdfStandardFont(PdfFontFamily.TimesRoman, 10, PdfFontStyle.Underline);
            PdfStringFormat starFormat = new PdfStringFormat();
            starFormat.Alignment = PdfTextAlignment.Right;
            textWebLink.StringFormat = starFormat;
            pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].ColumnSpan = 3;
            pdfGridRow.Cells[0].Value = textWebLink;
            pdfGridRow.Cells[0].Style = starCellStyle;
            return pdfGrid.Draw(pdfpage, PointF.Empty);
        }
        /// <summary>
        /// Writes three Saturn transit sections in order: seven-and-a-half, kandaka, ashtama. Each
        /// has a bold heading one size larger, then the period list from HoroM followed by a stored
        /// prediction text. Each piece is drawn 10 points under the previous one, on the page where
        /// that one ended.
        /// </summary>
        private PdfLayoutResult GocharaSaturnPeriods(PdfPage pdfpage, PdfLayoutResult layoutResult)
        {
            // Only the exact string "Male" picks the male prediction table. Any other value, null
            // included, gets GenPhalF.
            string gp = (HoroM.Sex == "Male") ? "GenPhalM" : "GenPhalF";
            PdfStringFormat format = new PdfStringFormat();
            format.ComplexScript = true; format.WordWrap = PdfWordWrapType.Word; format.Alignment = PdfTextAlignment.Justify; format.WordSpacing = 5;
            PdfTextElement element1 = new PdfTextElement();
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize + 1, FontStyle.Bold), true); element1.StringFormat = format;
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "GochHD") + "\r\n";
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 10, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "Sa7halfHD0") + "\r\n";
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 10, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            element1.Text = HoroM.SevenHalfSaturnPeriods();
            element1.Text = element1.Text + SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Phal" + GenOpts.ConLanguage, "KeyID", "SevenHalf") + "\r\n\r\n";
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 10, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize + 1, FontStyle.Bold), true);
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "SaKanHed0") + "\r\n";
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 10, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));//8
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            element1.Text = HoroM.KandakaSaturnPeriods();
            element1.Text = element1.Text + SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Phal" + GenOpts.ConLanguage, "KeyID", "Kandakan") + "\r\n\r\n";
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 10, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize + 1, FontStyle.Bold), true);
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "Sa8AshHed0") + "\r\n";
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 10, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            element1.Text = HoroM.AshtamnSaturnPeriods();
            element1.Text = element1.Text + SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Phal" + GenOpts.ConLanguage, "KeyID", "Ashtama") + "\r\n";
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 10, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            return layoutResult;
        }
        /// <summary>
        /// Returns a place number from 1 to 12 for ToPos counted from FromPos, both in degrees.
        /// Rasi-based: ToPos gains 360 when it is smaller, then the difference of the two positions
        /// divided by 30 is truncated and 1 is added. From 350 to 10 gives 370/30 - 350/30 = 0.67,
        /// so 1. The other mode starts the count 15 degrees before FromPos: from 100 to 120 gives
        /// (120 - 85)/30 = 1.17, so 2.
        /// </summary>
        private int GetBhavaPlace(double FromPos, double ToPos, bool RasiBased)
        {
            int returnBavaPlan;
            if (RasiBased)
            {
                if (ToPos < FromPos)
                    ToPos = ToPos + 360;
                returnBavaPlan = (int)(ToPos / 30 - FromPos / 30) + 1;
            }
            else
            {
                FromPos = FromPos - 15;
                if (FromPos < 0)
                    FromPos = FromPos + 360;
                if (ToPos < FromPos)
                    ToPos = ToPos + 360;
                returnBavaPlan = ((int)((ToPos - FromPos) / 30)) + 1;
            }
            // The wrap at the end keeps the result inside 1 to 12 if the arithmetic steps outside
            // it.
            if (returnBavaPlan < 1)
                returnBavaPlan = returnBavaPlan + 12;
            if (returnBavaPlan > 12)
                returnBavaPlan = returnBavaPlan - 12;
            return returnBavaPlan;
        }
        /// <summary>
        /// Builds one text block of dasa periods from birth. It starts with the running period and
        /// then lists the following mahadasas inside the requested range, each optionally followed
        /// by its sub-periods, third-level periods and prediction texts, depending on registry
        /// flags. All lines go into one PdfTextElement, which is drawn once at the end.
        /// </summary>
        private PdfLayoutResult VimsothariDasaPredictions(DateTime dasaStartTime, DateTime dasaEndTime, PdfPage pdfpage, PdfLayoutResult layoutResult)
        {
            PdfStringFormat format = new PdfStringFormat();
            format.ComplexScript = true; format.WordWrap = PdfWordWrapType.Word; format.Alignment = PdfTextAlignment.Justify; format.WordSpacing = 5;
            // AntharDasa adds sub-periods, PratyantarDasa a third level inside them, and
            // PredictionsMahaDasa or PredictionsAntharDasa add stored texts. Missing values
            // default to "False".
            RegistryKey regKey1 = Registry.CurrentUser.OpenSubKey(@"Software\SoldavoPROPHET2024\HoroOptions");
            // Period length in years for each lord, indexed by dasaNo from 0 to 8; the nine values
            // add up to 120. Every lord counter below wraps from 8 back to 0.
            int[] dasaYears = { 7, 20, 6, 10, 7, 18, 16, 19, 17 };
            // The nine lord names (DP0 to DP8), the title and three level labels (DA0 to DA3), and
            // the format string that Age uses for its "years months days" text.
            List<string> dasaPlanetNames = SqlData.GetSqlDataGroupLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "DP", 0, 8);
            List<string> tableHeads = SqlData.GetSqlDataGroupLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "DA", 0, 3);
            string mdY = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "YYMMDD");
            bool predictADAP = bool.Parse((string)regKey1.GetValue("AntharDasa", "False"));
            bool predictPD = bool.Parse((string)regKey1.GetValue("PratyantarDasa", "False"));
            bool predictMDP = bool.Parse((string)regKey1.GetValue("PredictionsMahaDasa", "False"));
            bool predictADP = bool.Parse((string)regKey1.GetValue("PredictionsAntharDasa", "False"));
            PdfTextElement dasaElement1 = new PdfTextElement(tableHeads[0]);
            dasaElement1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize + 2, FontStyle.Bold), true);
            dasaElement1.StringFormat = format;
            layoutResult = dasaElement1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 50, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            dasaElement1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            // The running period ends at birth plus the remaining days. Its start is pushed back
            // by the full length so sub-periods can be counted from the true start. Born 1 Jan
            // 2000 with lord 2 (6 years) and 1000 days left: ends 27-09-2002 and starts
            // 27-09-1996.
            int dasaNo = HoroM.BalanceDasa.DasaNo;
            DateTime endDasa = HoroM.Time.AddDays(HoroM.BalanceDasa.TotalDays);
            DateTime startDasa = endDasa.AddYears(dasaYears[dasaNo] * -1);
            dasaElement1.Text = new Age(endDasa - HoroM.Time, mdY).AgeStringLong + " ," +
                tableHeads[1] + ":" + dasaPlanetNames[dasaNo] + ", " + HoroM.Time.ToString("dd-MM-yyyy") + " to " + endDasa.ToString("dd-MM-yyyy") + "\r\n";
            if (predictMDP)
                dasaElement1.Text = dasaElement1.Text + ReadDasaPrediction(dasaNo.ToString() + "__0", endDasa);
            else if (predictADAP)
                dasaElement1.Text = dasaElement1.Text + "--------------------------------------\r\n";
            // Each pass first lists sub-periods for the current lord, if asked, then moves to the
            // next lord and prints its mahadasa line if it falls in range. Sub-periods on a pass
            // therefore belong to the line printed just before them.
            for (int i = 0; i < 9; i++)  // MahaDasa
            {
                System.Windows.Forms.Application.DoEvents();
                if (predictADAP)
                {
                    double addedDays = 0;
                    // Sub-periods start at the mahadasa's start and with the mahadasa's own lord.
                    DateTime adap0 = endDasa.AddYears((dasaYears[dasaNo] * -1));// to begin first antha dasa
                    int ADAPdasaNo = dasaNo;
                    for (int j = 0; j < 9; j++)
                    {
                        DateTime lastADAP = adap0;
                        // Each sub-period lasts the product of the two lords' years times 3.04375
                        // days; addedDays is the running sum, so adap0 is the end of sub-period j.
                        // Lords 2 and 2 give 6 * 6 * 3.04375 = 109.575 days.
                        addedDays = addedDays + dasaYears[dasaNo] * dasaYears[ADAPdasaNo] * 3.04375;
                        adap0 = (startDasa.AddDays(addedDays));
                        // A sub-period that ends before birth is not printed, but its lord still
                        // advances so the next one follows in order.
                        if (adap0 < HoroM.Time) // condition for first ADAP
                        {
                            ADAPdasaNo = ADAPdasaNo + 1; if (ADAPdasaNo > 8) ADAPdasaNo = 0;
                        }
                        else
                        {
                            dasaElement1.Text = dasaElement1.Text + new Age(adap0 - HoroM.Time, mdY).AgeStringLong + ", " + tableHeads[1] + ":" + dasaPlanetNames[dasaNo] + " - " + tableHeads[2] + ":" + dasaPlanetNames[ADAPdasaNo] + ", ";
                            // The first printed sub-period shows birth as its start when its true
                            // start was before birth.
                            if (lastADAP < HoroM.Time)
                                dasaElement1.Text = dasaElement1.Text + HoroM.Time.ToString("dd-MM-yyyy") + " to ";
                            else
                                dasaElement1.Text = dasaElement1.Text + lastADAP.ToString("dd-MM-yyyy") + " to ";
                            // The ninth sub-period ends at the mahadasa end itself rather than at
                            // the summed days.
                            if (j == 8)
                                dasaElement1.Text = dasaElement1.Text + endDasa.ToString("dd-MM-yyyy") + "\r\n";
                            else
                                dasaElement1.Text = dasaElement1.Text + adap0.ToString("dd-MM-yyyy") + "\r\n";
                            if (predictADP)
                                dasaElement1.Text = dasaElement1.Text + ReadDasaPrediction(dasaNo.ToString() + "_" + ADAPdasaNo.ToString(), adap0) + "\r\n";
                            else if (predictPD)
                                dasaElement1.Text = dasaElement1.Text + "--------------------------------------------------------------------------\r\n";


                            if (predictPD) // PD
                            {
                                double addedDaysPD = 0;
                                // adap3 starts at the sub-period's own start. Each third-level
                                // period lasts the product of the three lords' years divided by 40
                                // days, summed from lastADAP. Lords 2, 2 and 2 give 6 * 6 * 6 / 40
                                // = 5.4 days. The first lord is the sub-period's lord.
                                DateTime adap3 = adap0.AddDays((dasaYears[dasaNo] * dasaYears[ADAPdasaNo] * 3.04375) * -1);
                                int PDdasaNo = ADAPdasaNo;
                                for (int k = 0; k < 9; k++) // PD dasas
                                {
                                    DateTime adap4 = adap3;
                                    addedDaysPD = addedDaysPD + dasaYears[dasaNo] * dasaYears[ADAPdasaNo] * dasaYears[PDdasaNo] / 40.0;
                                    adap3 = (lastADAP.AddDays(addedDaysPD));
                                    if (adap3 < HoroM.Time)
                                    {
                                        PDdasaNo = PDdasaNo + 1; if (PDdasaNo > 8) PDdasaNo = 0;
                                    }
                                    else
                                    {
                                        dasaElement1.Text = dasaElement1.Text + new Age(adap3 - HoroM.Time, mdY).AgeStringLong + ", " + tableHeads[1] + ":" + dasaPlanetNames[dasaNo] + " - " + tableHeads[2] + ":" + dasaPlanetNames[ADAPdasaNo] + " - " + tableHeads[3] + ":" + dasaPlanetNames[PDdasaNo] + ", ";
                                        if (adap4 < HoroM.Time)
                                            dasaElement1.Text = dasaElement1.Text + HoroM.Time.ToString("dd-MM-yyyy") + " to ";
                                        else
                                            dasaElement1.Text = dasaElement1.Text + adap4.ToString("dd-MM-yyyy") + " to ";
                                        // The ninth third-level period ends at the sub-period end
                                        // adap0.
                                        if (k == 8)
                                            dasaElement1.Text = dasaElement1.Text + adap0.ToString("dd-MM-yyyy") + "\r\n";
                                        else
                                            dasaElement1.Text = dasaElement1.Text + adap3.ToString("dd-MM-yyyy") + "\r\n";
                                        PDdasaNo = PDdasaNo + 1; if (PDdasaNo > 8) PDdasaNo = 0;
                                    }
                                }
                            } //Pratyantar dasa end ---------------
                            ADAPdasaNo = ADAPdasaNo + 1; if (ADAPdasaNo > 8) ADAPdasaNo = 0;
                        }
                    }
                }
                dasaNo = dasaNo + 1; if (dasaNo > 8) dasaNo = 0;

                startDasa = endDasa;
                endDasa = endDasa.AddYears(dasaYears[dasaNo]);
                // A mahadasa starting before dasaStartTime is passed over but still advances the
                // dates. The loop stops at the first period ending after dasaEndTime, which also
                // ends all further sub-period listing.
                if (dasaStartTime <= startDasa)
                {
                    if (endDasa > dasaEndTime)
                        break;
                    dasaElement1.Text = dasaElement1.Text + new Age(endDasa - HoroM.Time, mdY).AgeStringLong + ", " + tableHeads[1] + ":" + dasaPlanetNames[dasaNo] + ", " + startDasa.ToString("dd-MM-yyyy") + " to " + endDasa.ToString("dd-MM-yyyy") + "\r\n";
                    if (predictMDP)
                        dasaElement1.Text = dasaElement1.Text + ReadDasaPrediction(dasaNo.ToString() + "__0", endDasa) + "\r\n";
                    else if (predictADAP)
                        dasaElement1.Text = dasaElement1.Text + "--------------------------------------\r\n";
                }
            }
            // The whole accumulated text is drawn 10 points under the heading.
            layoutResult = dasaElement1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 10, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            return layoutResult;
        }
        /// <summary>
        /// Picks the prediction table by how many calendar years separate the period's end from
        /// birth: born 2000 and ending 2021 uses DhasaPhal10, ending 2022 uses DhasaPhal20. Keys
        /// are "lord__0" for a mahadasa, as in "3__0", and "lord_sublord", as in "3_5".
        /// </summary>
        private string ReadDasaPrediction(string PlntNoStr, DateTime EndDt)
        {
            string gp;
            if ((EndDt.Year - HoroM.Time.Year) < 22)
                gp = "DhasaPhal10";
            else
                gp = "DhasaPhal20";
            return SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Phal" + GenOpts.ConLanguage, "DA_AP", PlntNoStr);
        }
        /// <summary>
        /// Lists the yogas from the chosen list as numbered entries "1. name: condition", each
        /// followed by its result text and a blank line. The details come from the yoga id in the
        /// chosen language. An empty list draws only the heading and empty text.
        /// </summary>
        private PdfLayoutResult YogaPredictions(Yogas ListOfYogas, bool AllAppYogas, PdfPage pdfpage, PdfLayoutResult layoutResult)
        {
            PdfStringFormat format = new PdfStringFormat();
            format.ComplexScript = true; format.WordWrap = PdfWordWrapType.Word; format.Alignment = PdfTextAlignment.Justify; format.WordSpacing = 5;
            ArrayList AppYogaList;
            if (AllAppYogas)
                AppYogaList = ListOfYogas.AllApplicableYogaList;
            else
                AppYogaList = ListOfYogas.AllApplicableBenificialYogaList;
            PdfTextElement element1 = new PdfTextElement(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "Yoga01"));
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize + 2, FontStyle.Bold), true);
            element1.StringFormat = format;
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 50, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            element1.StringFormat = format;
            int l = 1; element1.Text = string.Empty;
            foreach (YogaIdName yogaIdName in AppYogaList)
            {
                YogaData yogaData = SqlData.GetSqlDataYogaDetailesLite(SQLiteDataPath1, yogaIdName.YogaID, GenOpts.ConLanguage);
                element1.Text = element1.Text + l.ToString() + ". " + yogaData.Name + ": " + yogaData.Condition + "\r\n" + yogaData.Result + "\r\n\r\n";
                l++;
            }
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 10, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            return layoutResult;
        }
        /// <summary>
        /// Writes the birth panchanga predictions: star, star with pada, thithi, karanam, nithya
        /// yoga and weekday texts, each drawn 5 points under the last. The zero-based values become
        /// one-based keys: Star 0 looks up "Nak1", and Star 0 with pada 2 looks up "Nak1,2".
        /// </summary>
        private PdfLayoutResult PanchangaPredictions(PdfPage pdfpage, PdfLayoutResult layoutResult) // Panchanga 
        {
            string gp = (HoroM.Sex == "Male") ? "GenPhalM" : "GenPhalF";
            PdfStringFormat format = new PdfStringFormat();
            format.ComplexScript = true; format.WordWrap = PdfWordWrapType.Word; format.Alignment = PdfTextAlignment.Justify; format.WordSpacing = 5;
            PdfTextElement element1 = new PdfTextElement(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PanPrdHD"));
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize + 2, FontStyle.Bold), true); element1.StringFormat = format;
            // The heading goes at the top of the page passed in, because the caller always adds a
            // fresh page before this section.
            layoutResult = element1.Draw(pdfpage, new RectangleF(0, 0, layoutResult.Page.GetClientSize().Width, layoutResult.Page.GetClientSize().Height));
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Phal" + GenOpts.ConLanguage, "KeyID", "Nak" + (HoroM.Panchanga.Star+1).ToString());
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Phal" + GenOpts.ConLanguage, "KeyID", "Nak" + (HoroM.Panchanga.Star + 1).ToString()+","+ HoroM.Panchanga.StarPada.ToString());
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Phal" + GenOpts.ConLanguage, "KeyID", "TiTi" + (HoroM.Panchanga.Thithi+1).ToString());
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            // Karanam takes two lookups. The TITHI table, column "KarNo" + Karanam, row "T" +
            // Thithi, gives a value, and that value is appended to "Kar" to find the text. Karanam
            // 1 with Thithi 4 reads column "KarNo1", row "T4".
            string karanam = SqlData.GetSqlDataLite(SQLiteDataPath1, "TITHI", "KarNo" + HoroM.Panchanga.Karanam.ToString(), "IdStr", "T" + HoroM.Panchanga.Thithi.ToString());
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Phal" + GenOpts.ConLanguage, "KeyID", "Kar" + karanam);
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Phal" + GenOpts.ConLanguage, "KeyID", "Yog" + (HoroM.Panchanga.NithayYoga + 1).ToString());
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Phal" + GenOpts.ConLanguage, "KeyID", "Day" + (HoroM.MalDate.Week + 1).ToString());
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            return layoutResult;
        }
        /// <summary>
        /// Draws the lagna heading 50 points under the previous section and then one text keyed
        /// "Leg" plus the lagna rasi number SVargas[0, 0]: a value of 5 reads "Leg5".
        /// </summary>
        private PdfLayoutResult LagnaPredictions(PdfPage pdfpage, PdfLayoutResult layoutResult) // Lagna 
        {
            string gp = (HoroM.Sex == "Male") ? "GenPhalM" : "GenPhalF";
            PdfStringFormat format = new PdfStringFormat();
            format.ComplexScript = true; format.WordWrap = PdfWordWrapType.Word; format.Alignment = PdfTextAlignment.Justify; format.WordSpacing = 5;
            PdfTextElement element1 = new PdfTextElement(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "LegPrdHD"));
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize + 2, FontStyle.Bold), true); element1.StringFormat = format;
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 50, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Phal" + GenOpts.ConLanguage, "KeyID", "Leg" + HoroM.SVargas[0, 0].ToString());
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);element1.StringFormat = format;
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            return layoutResult;
        }
        /// <summary>
        /// Writes rasi-based predictions from RasiPhalM or RasiPhalF, column "Detl" plus language,
        /// key column Pl_Di_Bh. Bold PRDI headings alternate with texts whose keys come from
        /// GetFielValueString(planet, division): planet 1 in divisions 0, 2, 3 and 4, then planets
        /// 4, 2, 7, 12, 6 and 5 in division 0.
        /// </summary>
        private PdfLayoutResult DrawRasiPredictions(PdfPage pdfpage, PdfLayoutResult layoutResult) // Rasi based predictions
        {
            string gp = (HoroM.Sex == "Male") ? "RasiPhalM" : "RasiPhalF";
            PdfStringFormat format = new PdfStringFormat();
            format.ComplexScript = true; format.WordWrap = PdfWordWrapType.Word; format.Alignment = PdfTextAlignment.Justify; format.WordSpacing = 5;
            PdfTextElement element1 = new PdfTextElement(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PRDI0"));
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize + 2, FontStyle.Bold), true); element1.StringFormat = format;
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 50, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PRDI1");
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Bold), true);
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, layoutResult.Page.GetClientSize().Width, layoutResult.Page.GetClientSize().Height));
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(1, 0));
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(1, 2));
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(1, 3));
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(1, 4));
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PRDI2");
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Bold), true);
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(4, 0));
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PRDI3");
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Bold), true);
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(2, 0));
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PRDI4");
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Bold), true);
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            // This key uses the lagna rasi number itself. GetFielValueString(0, 0) would always
            // give place 1, because it counts index 0 against itself.
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", "0_0_" + HoroM.SVargas[0, 0].ToString());
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PRDI5");
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Bold), true);
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(7, 0));
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PRDI6");
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Bold), true);
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(3, 0));
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PRDI7");
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Bold), true);
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(12, 0));
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PRDI8");
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Bold), true);
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(6, 0));
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PRDI9");
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Bold), true);
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            element1.Font = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            element1.Text = SqlData.GetSqlDataLite(SQLiteDataPath1, gp, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(5, 0));
            layoutResult = element1.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            return layoutResult;
        }
        /// <summary>
        /// Draws the fourteen-column ashtakavarga table and the eight ashtaka charts under it.
        /// AShtaStrings[0] holds the column headings and entries 1 to 8 hold the rows, each with at
        /// least fourteen '?' fields.
        /// </summary>
        private PdfLayoutResult DrawAshtaVargam(PdfPage pdfpage, bool isOnTop, PdfLayoutResult layoutResult)
        {
            float YMargin = 0;
            if (!isOnTop) YMargin = layoutResult.Bounds.Bottom + 20;
            // A5 blocks always start on their own page, so they always draw at the top.
            if (pageSize == PdfPageSize.A5) YMargin = 0;
            string[] words; List<string> heads = new List<string>();
            string[] AShtaStrings = HoroM.BuildAshtavargaString(HoroM.AshVarga);
            PdfGrid pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(14);
            pdfGrid.Columns[0].Width = 50;
            for (int j = 1; j < 9; j++)
            {
                words = AShtaStrings[j].Split('?');
                PdfGridRow pdfGridRow = pdfGrid.Rows.Add();
                for (int i = 0; i < 14; i++)
                {
                    pdfGridRow.Cells[i].Value = words[i];
                }
            }
            words = AShtaStrings[0].Split('?');
            heads = StringToList(words);
            heads.Insert(0, SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "AHTAK1"));
            // On A5 the column headings use a fixed 9-point font so they fit the narrower page.
            if (pageSize == PdfPageSize.A5)
                FormatTabelSmallHed(pdfGrid, heads);
            else
                FormatTabel(pdfGrid, heads);
            layoutResult = pdfGrid.Draw(pdfpage, new PointF(0, YMargin));
            PdfGraphics g1 = pdfpage.Graphics;
            float gridBottom = layoutResult.Bounds.Bottom;
            // Rows 1 to 4 become charts across the first line at x 10, 90, 170 and 250. Rows 5 to
            // 7 go 80 points lower at x 50, 130 and 210. Row 8 is drawn larger, to the right on A4
            // or below on A5. The returned result comes from the row 7 chart.
            g1.DrawImage(new PdfBitmap(HoroM.DrawAshtakChartNew(AShtaStrings[1].Split('?'), new Size(100, 100), CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize)), 10, gridBottom + 5);
            g1.DrawImage(new PdfBitmap(HoroM.DrawAshtakChartNew(AShtaStrings[2].Split('?'), new Size(100, 100), CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize)), 90, gridBottom + 5);
            g1.DrawImage(new PdfBitmap(HoroM.DrawAshtakChartNew(AShtaStrings[3].Split('?'), new Size(100, 100), CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize)), 170, gridBottom + 5);
            g1.DrawImage(new PdfBitmap(HoroM.DrawAshtakChartNew(AShtaStrings[4].Split('?'), new Size(100, 100), CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize)), 250, gridBottom + 5);
            g1.DrawImage(new PdfBitmap(HoroM.DrawAshtakChartNew(AShtaStrings[5].Split('?'), new Size(100, 100), CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize)), 50, gridBottom + 85);
            g1.DrawImage(new PdfBitmap(HoroM.DrawAshtakChartNew(AShtaStrings[6].Split('?'), new Size(100, 100), CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize)), 130, gridBottom + 85);
            layoutResult = new PdfBitmap(HoroM.DrawAshtakChartNew(AShtaStrings[7].Split('?'), new Size(100, 100), CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize)).Draw(pdfpage, 210, gridBottom + 85);
            if (pageSize == PdfPageSize.A4)
                g1.DrawImage(new PdfBitmap(HoroM.DrawAshtakChartNew(AShtaStrings[8].Split('?'), new Size(150, 150), CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize)), 340, gridBottom + 10);
            else
                g1.DrawImage(new PdfBitmap(HoroM.DrawAshtakChartNew(AShtaStrings[8].Split('?'), new Size(150, 150), CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize)), 115, gridBottom + 165);
            return layoutResult;
        }
        /// <summary>
        /// Draws the varga table: eleven planet rows (indices 0 to 10) and a full-width SHAD3 note
        /// row. SHAD2 split on '?' supplies the ten column headings and SHAD1 the title.
        /// </summary>
        private PdfLayoutResult DrawShadVargam(PdfPage pdfpage, bool isOnTop, PdfLayoutResult layoutResult)
        {
            float YMargin = 0;
            if (!isOnTop) YMargin = layoutResult.Bounds.Bottom + 20;
            if (pageSize == PdfPageSize.A5) YMargin = 0;
            string heds = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "SHAD2");
            string[] words = heds.Split('?');
            List<string> heads = StringToList(words);
            heads.Insert(0, SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "SHAD1"));
            PdfGrid pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(10);
            PdfGridRow pdfGridRow;
            for (int j = 0; j < 12; j++)
            {
                pdfGridRow = pdfGrid.Rows.Add();
                if (j < 11)
                {
                    pdfGridRow.Cells[0].Value = HoroM.ThePlanet[j].LongName;
                    pdfGridRow.Cells[1].Value = HoroM.SVargas[j, 0].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[j, 0])].ShortName;
                    // Columns 2 and 9 (divisions 1 and 8) hold a planet index, printed as that
                    // planet's short name. The other varga columns print the rasi number with its
                    // lord.
                    pdfGridRow.Cells[2].Value = HoroM.ThePlanet[HoroM.SVargas[j, 1]].ShortName;
                    pdfGridRow.Cells[3].Value = HoroM.SVargas[j, 2].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[j, 2])].ShortName;
                    pdfGridRow.Cells[4].Value = HoroM.SVargas[j, 3].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[j, 3])].ShortName;
                    pdfGridRow.Cells[5].Value = HoroM.SVargas[j, 4].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[j, 4])].ShortName;
                    pdfGridRow.Cells[6].Value = HoroM.SVargas[j, 5].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[j, 5])].ShortName;
                    pdfGridRow.Cells[7].Value = HoroM.SVargas[j, 6].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[j, 6])].ShortName;
                    pdfGridRow.Cells[8].Value = HoroM.SVargas[j, 7].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[j, 7])].ShortName;
                    pdfGridRow.Cells[9].Value = HoroM.ThePlanet[HoroM.SVargas[j, 8]].ShortName;
                }
                else
                {
                    pdfGridRow.Cells[0].ColumnSpan = 10;
                    pdfGridRow.Cells[0].Value = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "SHAD3");
                }
            }
            FormatTabel(pdfGrid, heads);
            return pdfGrid.Draw(pdfpage, new PointF(0, YMargin));
        }
        private PdfLayoutResult DrawAllAmsakaRasiChars(PdfPage pdfpage, bool isOnTop, PdfLayoutResult layoutResult)
        {
            float YMargin = 0;
            if (!isOnTop) YMargin = layoutResult.Bounds.Bottom + 20;
            if (pageSize == PdfPageSize.A4)
            {
                layoutResult = new PdfBitmap(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 2, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol)).Draw(pdfpage, 0, YMargin);
                layoutResult = new PdfBitmap(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 3, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol)).Draw(pdfpage, 155, YMargin);
                layoutResult = new PdfBitmap(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 5, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol)).Draw(pdfpage, 310, YMargin);
                layoutResult = new PdfBitmap(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 6, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol)).Draw(pdfpage, 75, YMargin + 155);
                layoutResult = new PdfBitmap(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 7, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol)).Draw(pdfpage, 235, YMargin + 155);
            }
            else
            {
                YMargin = 0;
                new PdfBitmap(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 2, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol)).Draw(pdfpage, 20, YMargin);
                layoutResult = new PdfBitmap(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 3, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol)).Draw(pdfpage, 175, YMargin);
                new PdfBitmap(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 5, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol)).Draw(pdfpage, 20, layoutResult.Bounds.Bottom + 5);
                layoutResult = new PdfBitmap(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 6, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol)).Draw(pdfpage, 175, layoutResult.Bounds.Bottom + 5);
                layoutResult = new PdfBitmap(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(200, 200), 7, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol)).Draw(pdfpage, 100, layoutResult.Bounds.Bottom + 5);
            }
            return layoutResult;
        }
        /// <summary>
        /// Papa value table with three eight-column rows and a full-width summary row that ends
        /// with the exceptions list, using either the bhava-based or rasi-based values. OnBhava
        /// picks both the values and the Papa1b or Papa1a title.
        /// </summary>
        private PdfLayoutResult PapaValueOnBhavaAndRasi(bool OnBhava, PdfPage pdfpage, bool isOnTop, PdfLayoutResult layoutResult)
        { // paapa sathy --------------------papa
            float YMargin = 0;
            if (!isOnTop) YMargin = layoutResult.Bounds.Bottom + 20;
            string heds;
            if (OnBhava)
                heds = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "Papa1b");
            else
                heds = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "Papa1a");
            string[] words = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "Papa2").Split('?');
            List<string> heads = StringToList(words);
            heads.Insert(0, heds);
            PdfGrid pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(8);
            for (int j = 0; j < 3; j++)
            {
                if (OnBhava)
                    words = HoroM.PapaValuesBhava.PapaStr[j].Split('?');
                else
                    words = HoroM.PapaValuesRasi.PapaStr[j].Split('?');
                PdfGridRow pdfGridRow = pdfGrid.Rows.Add();
                for (int i = 0; i < 8; i++)
                {

                    pdfGridRow.Cells[i].Value = words[i];
                }
            }
            PdfGridRow pdfGridRow1 = pdfGrid.Rows.Add(); pdfGridRow1.Cells[0].ColumnSpan = 8;
            if (OnBhava)
                pdfGridRow1.Cells[0].Value = HoroM.PapaValuesBhava.PapaStr[3].Replace("?", " = ").Replace("\r\n", " ") + Miscellaneous.BuildExceptionsHeds(Miscellaneous.GetRegistryHoroPapaExceptions(), SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PapaException"));
            else
                pdfGridRow1.Cells[0].Value = HoroM.PapaValuesRasi.PapaStr[3].Replace("?", " = ").Replace("\r\n", " ") + Miscellaneous.BuildExceptionsHeds(Miscellaneous.GetRegistryHoroPapaExceptions(), SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PapaException"));
            FormatTabel(pdfGrid, heads);
            layoutResult = pdfGrid.Draw(pdfpage, new PointF(0, YMargin));
            return layoutResult;
        }
        /// <summary>
        /// Draws the three bhava charts, kinds 9, 10 and 11, 5 points under the papa table. On A4
        /// the three sit on one line at x 20, 165 and 310; on A5 the third goes under the first
        /// two, centred.
        /// </summary>
        private PdfLayoutResult DrawBhavamChakram(PdfPage pdfpage, PdfLayoutResult layoutResult)
        {
            float YMargin = layoutResult.Bounds.Bottom + 5;
            layoutResult = new PdfBitmap(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(190, 190), 9, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol)).Draw(pdfpage, 20, YMargin);
            layoutResult = new PdfBitmap(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(190, 190), 10, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol)).Draw(pdfpage, 165, YMargin);
            if (pageSize == PdfPageSize.A5)
                layoutResult = new PdfBitmap(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(190, 190), 11, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol)).Draw(pdfpage, 100, layoutResult.Bounds.Bottom + 5);
            else
                layoutResult = new PdfBitmap(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(190, 190), 11, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol)).Draw(pdfpage, 310, YMargin);
            return layoutResult;
        }
        /// <summary>
        /// Bhava table with twelve rows: the house number, three degree values from HoroM.Bhava and
        /// two fields from BuildPlanetsBhavaRasiString(9). An empty second field prints as "-".
        /// </summary>
        private PdfLayoutResult DrawBhavaTable(PdfPage pdfpage, bool isOnTop, PdfLayoutResult layoutResult)
        { // Bhava table
            float YMargin = 0;
            if (!isOnTop) YMargin = layoutResult.Bounds.Bottom + 20;
            List<string> heads = SqlData.GetSqlDataGroupLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "BHAVA", 1, 8);
            string[] houseRows = HoroM.BuildPlanetsBhavaRasiString(9);
            PdfGrid pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(6);
            pdfGrid.Columns[0].Width = 35; pdfGrid.Columns[1].Width = 68; pdfGrid.Columns[2].Width = 68; pdfGrid.Columns[3].Width = 68; pdfGrid.Columns[4].Width = 80; pdfGrid.Columns[5].Width = 90;
            for (int i = 0; i < 12; i++)
            {
                PdfGridRow pdfGridRow = pdfGrid.Rows.Add();
                pdfGridRow.Cells[0].Value = (i + 1).ToString();
                pdfGridRow.Cells[1].Value = Planets.DegreeToString(HoroM.Bhava[i, 0], false);
                pdfGridRow.Cells[2].Value = Planets.DegreeToString(HoroM.Bhava[i, 1], false);
                pdfGridRow.Cells[3].Value = Planets.DegreeToString(HoroM.Bhava[i, 2], false);
                string[] temp = houseRows[i].Split('?');
                pdfGridRow.Cells[4].Value = temp[0];
                if (temp[1] == string.Empty) temp[1] = "-"; pdfGridRow.Cells[5].Value = temp[1];
            }
            FormatTabel(pdfGrid, heads);
            // On A5 the table is drawn 30 points down and turned sideways by
            // PdfGrid_BeginPageLayout, which only runs once attached here.
            if (pageSize == PdfPageSize.A5)
            {
                YMargin = 30;
                pdfGrid.BeginPageLayout += PdfGrid_BeginPageLayout;
            }
            return pdfGrid.Draw(pdfpage, new PointF(0, YMargin));
        }
        /// <summary>
        /// Planet positions table with fourteen rows, each giving name, rasi with degree, strength,
        /// rasi lord, aspects and star.
        /// </summary>
        private PdfLayoutResult FillHoroscopePage3PlanetPositions(PdfPage pdfpage, bool isOnTop, PdfLayoutResult layoutResult)
        { // Planet positions table
            float YMargin = 0;
            if (!isOnTop) YMargin = layoutResult.Bounds.Bottom + 20;
            // Reads PLNPOS0 to PLNPOS12; entry 12 is read, so the group must return at least
            // thirteen entries. Entries 8 to 10 become a legend in the title, such as "Title (> a,
            // < b, @ c)".
            List<string> heads = SqlData.GetSqlDataGroupLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PLNPOS", 0, 12);
            heads[0] = heads[0] + " (> " + heads[8] + ", < " + heads[9] + ", @ " + heads[10] + ")";
            // The order matters. Entry 6 copies entry 5 before entry 5 is replaced with entry 12,
            // so the headings for columns 0 to 5 end up as entries 1, 3;2, 11, 4, 12 and the old
            // 5.
            heads[2] = heads[3] + ";" + heads[2]; heads[3] = heads[11]; heads[6] = heads[5]; heads[5] = heads[12];
            PdfGrid pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(6);
            pdfGrid.Columns[0].Width = 65; pdfGrid.Columns[1].Width = 120; pdfGrid.Columns[2].Width = 70; pdfGrid.Columns[3].Width = 30; pdfGrid.Columns[4].Width = 60; pdfGrid.Columns[5].Width = 90;
            for (int i = 0; i < 14; i++)
            {// 12 planets, ascendant and mandi
                PdfGridRow pdfGridRow = pdfGrid.Rows.Add();
                pdfGridRow.Cells[0].Value = HoroM.ThePlanet[i].LongName;
                pdfGridRow.Cells[1].Value = HoroM.ThePlanet[i].RasiName + ";" + HoroM.ThePlanet[i].RasiDegree;
                pdfGridRow.Cells[2].Value = HoroM.ThePlanet[i].StrPosStreng;
                pdfGridRow.Cells[3].Value = HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.ThePlanet[i].RasiNumber)].ShortName;
                pdfGridRow.Cells[4].Value = HoroM.ThePlanet[i].StrDhristi;
                pdfGridRow.Cells[5].Value = HoroM.ThePlanet[i].RasiStar;
            }
            FormatTabel(pdfGrid, heads);
            if (pageSize == PdfPageSize.A5)
            {
                YMargin = 20;
                pdfGrid.BeginPageLayout += PdfGrid_BeginPageLayout;
            }
            return pdfGrid.Draw(pdfpage, new PointF(0, YMargin));
        }
        /// <summary>
        /// Runs at the start of each page the grid lays out on. It moves the origin to the right
        /// edge of the client area and turns the drawing a quarter turn, so the wide table is
        /// printed sideways on the portrait A5 page.
        /// </summary>
        private void PdfGrid_BeginPageLayout(object sender, BeginPageLayoutEventArgs e)
        {
            PdfPage page = e.Page;
            PdfGraphics graphics = e.Page.Graphics;
            graphics.TranslateTransform(page.GetClientSize().Width, 0);
            graphics.RotateTransform(90);
        }
        /// <summary>
        /// Draws the rasi chart (kind 0) and the navamsa chart (kind 4) at 280 by 280, with the
        /// address and web link. On A5 the charts are stacked, with the link (unless A5inA4) and
        /// the address under them. On A4 they sit side by side at YPos, and the address and link
        /// are pinned 50 and 20 points above the page bottom.
        /// </summary>
        private PdfLayoutResult DrawRasiNavamsaChart(PdfPage pdfpage, bool isOnTop, PdfLayoutResult layoutResult)
        { // Rasi chart and Navamsa chart
            PdfTextWebLink textWebLink = new PdfTextWebLink();
            textWebLink.Url = "https://www.astroreports.example";
            textWebLink.Text = "© www.astroreports.example";
            textWebLink.Font = new PdfStandardFont(PdfFontFamily.TimesRoman, 10, PdfFontStyle.Underline);
            // YPos is 0 at the top of a page, or 10 points under the previous block.
            int YPos = isOnTop ? 0: (int)layoutResult.Bounds.Bottom+10;
            if (pageSize == PdfPageSize.A5) {  YPos = 0;
                layoutResult = new PdfBitmap(HoroM.DrawRasiChartNew(Application.StartupPath,new Size(280, 280), 0, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol)).Draw(pdfpage, 20, YPos);
                layoutResult = new PdfBitmap(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(280, 280), 4, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol)).Draw(pdfpage, 20, layoutResult.Bounds.Bottom+5);
                if (!A5inA4)
                    layoutResult = textWebLink.DrawTextWebLink(layoutResult.Page, new PointF(0, layoutResult.Bounds.Bottom + 5));
                return new PdfTextElement(GenOpts.OwnAddress) { Font = new PdfStandardFont(PdfFontFamily.Helvetica, 9) }.Draw(layoutResult.Page, new RectangleF(0, layoutResult.Bounds.Bottom + 5, pdfpage.GetClientSize().Width, pdfpage.GetClientSize().Height));
            }
            new PdfBitmap(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(280, 280), 0, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol)).Draw(pdfpage, 5, YPos);
            layoutResult = new PdfBitmap(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(280, 280), 4, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol)).Draw(pdfpage, 230, YPos);
            layoutResult = new PdfTextElement(GenOpts.OwnAddress) { Font = new PdfStandardFont(PdfFontFamily.Helvetica, 9) }.Draw(layoutResult.Page, new PointF(0, pdfpage.GetClientSize().Height - 50));
            return textWebLink.DrawTextWebLink(layoutResult.Page, new PointF(0, layoutResult.Page.GetClientSize().Height - 20));
        }
        /// <summary>
        /// Personal details page: seventeen headings (PG1 group 1 to 17) beside name and sex, birth
        /// time, place, coordinates, sunrise and sunset, the MalDate calendar, star, thithi,
        /// karanam, nithya yoga, two rasi names, ayana and sidereal time, and dasa balance. Every
        /// cell gets transparent borders, so it prints as plain two-column text.
        /// </summary>
        private PdfLayoutResult FillHoroscopePage1(PdfPage pdfpage)
        { // Page 1  personal detailes
            List<string> heds = SqlData.GetSqlDataGroupLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PG1", 1, 17);
            PdfGrid pdfGrid = new PdfGrid();
            pdfGrid.Columns.Add(2);
            PdfGridRow pdfGridRow = pdfGrid.Rows.Add();
            pdfGridRow.Cells[0].Value = heds[0];
            pdfGridRow.Cells[1].Value = HoroM.Name + ", " + HoroM.Sex;
            PdfGridRow pdfGridRow1 = pdfGrid.Rows.Add();
            pdfGridRow1.Cells[0].Value = heds[1];
            pdfGridRow1.Cells[1].Value = HoroM.Time.ToString("dd-MM-yyyy, hh:mm:ss tt, dddd");
            PdfGridRow pdfGridRow2 = pdfGrid.Rows.Add();
            pdfGridRow2.Cells[0].Value = heds[2];
            pdfGridRow2.Cells[1].Value = HoroM.Location.District + ", " + HoroM.Location.State;
            PdfGridRow pdfGridRow3 = pdfGrid.Rows.Add();
            pdfGridRow3.Cells[0].Value = heds[3];
            pdfGridRow3.Cells[1].Value = HoroM.Location.LatString + "," + HoroM.Location.LonString + ". GMT " + HoroM.Location.TimeZoneString;
            PdfGridRow pdfGridRow4 = pdfGrid.Rows.Add();
            pdfGridRow4.Cells[0].Value = heds[4];
            pdfGridRow4.Cells[1].Value = HoroM.SunRise.ToString("hh:mm:ss tt") + ", " + HoroM.SunSet.ToString("hh:mm:ss tt");
            MalDateTimeString malDateFH = Horoscope.MalDateTimeStr(HoroM.MalDate, GenOpts.ConLanguage);
            PdfGridRow pdfGridRow5 = pdfGrid.Rows.Add();
            pdfGridRow5.Cells[0].Value = heds[5];
            pdfGridRow5.Cells[1].Value = malDateFH.SakaDate + ", " + malDateFH.Ayanam + ", " + malDateFH.Rethu + ", " + malDateFH.Date + ", " + malDateFH.Week + ", " + malDateFH.Time + ", " + malDateFH.Kalidhinam;
            PanchagaString panchagaString = Horoscope.PanchangaStr(HoroM.Panchanga, GenOpts.ConLanguage);
            PdfGridRow pdfGridRow6 = pdfGrid.Rows.Add();
            pdfGridRow6.Cells[0].Value = heds[6];
            pdfGridRow6.Cells[1].Value = panchagaString.Star + ", " + panchagaString.StarPada + ", " + panchagaString.StarNazika;
            PdfGridRow pdfGridRow7 = pdfGrid.Rows.Add();
            pdfGridRow7.Cells[0].Value = heds[7];
            pdfGridRow7.Cells[1].Value = panchagaString.StarMis1;
            PdfGridRow pdfGridRow8 = pdfGrid.Rows.Add();
            pdfGridRow8.Cells[0].Value = heds[8];
            pdfGridRow8.Cells[1].Value = panchagaString.StarMis2;
            PdfGridRow pdfGridRow9 = pdfGrid.Rows.Add();
            pdfGridRow9.Cells[0].Value = heds[9];
            pdfGridRow9.Cells[1].Value = panchagaString.Thithi + "," + panchagaString.ThithiNazika;
            PdfGridRow pdfGridRow10 = pdfGrid.Rows.Add();
            pdfGridRow10.Cells[0].Value = heds[10];
            pdfGridRow10.Cells[1].Value = panchagaString.Karanam + ", " + panchagaString.KaranamNazika;
            PdfGridRow pdfGridRow11 = pdfGrid.Rows.Add();
            pdfGridRow11.Cells[0].Value = heds[11];
            pdfGridRow11.Cells[1].Value = panchagaString.NithayYoga + ", " + panchagaString.NithayYogaNazika;
            PdfGridRow pdfGridRow12 = pdfGrid.Rows.Add();
            pdfGridRow12.Cells[0].Value = heds[12] + ", " + heds[13];
            // The two rasi names are looked up as "RASI" plus SVargas[0, 0] and "RASI" plus
            // SVargas[2, 0].
            pdfGridRow12.Cells[1].Value = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "RASI" + HoroM.SVargas[0, 0].ToString()) + ", " + SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "RASI" + HoroM.SVargas[2, 0].ToString());
            PdfGridRow pdfGridRow13 = pdfGrid.Rows.Add();
            pdfGridRow13.Cells[0].Value = heds[14] + ", " + heds[15];
            pdfGridRow13.Cells[1].Value = HoroM.AyanaStr + ", " + HoroM.SidTimeStr;
            PdfGridRow pdfGridRow14 = pdfGrid.Rows.Add();
            pdfGridRow14.Cells[0].Value = heds[16];
            pdfGridRow14.Cells[1].Value = Horoscope.BalanceDasaStr(HoroM.BalanceDasa, GenOpts.ConLanguage);
            PdfGridCellStyle cellStyle = new PdfGridCellStyle();
            cellStyle.Borders.All = new PdfPen(Color.Transparent);
            PdfFont font3 = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            cellStyle.Font = font3;
            PdfStringFormat textformat3 = new PdfStringFormat();
            textformat3.ComplexScript = true;
            cellStyle.StringFormat = textformat3;
            for (int i = 0; i < pdfGrid.Rows.Count; i++)
            {
                PdfGridRow row = pdfGrid.Rows[i];
                for (int j = 0; j < row.Cells.Count; j++)
                {
                    row.Cells[j].Style = cellStyle;
                }
            }
            return pdfGrid.Draw(pdfpage, PointF.Empty);
        }
        /// <summary>
        /// Builds the path of the blank rasi chart image. South charts come from ChartSouth and
        /// every other style from ChartNorth, in the black-and-white or colour file as RasiChartBW
        /// says.
        /// </summary>
        private string GetImagePath()
        {
            string imgPath;
            if (GenOpts.RasiChartSouth)
            {
                if (GenOpts.RasiChartBW)
                    imgPath = Application.StartupPath + @"\Images\ChartSouth\sRasiBW.jpg";
                else
                    imgPath = Application.StartupPath + @"\Images\ChartSouth\sRasiCO.jpg";
            }
            else
            {
                if (GenOpts.RasiChartBW)
                    imgPath = Application.StartupPath + @"\Images\ChartNorth\nRasiBW.jpg";
                else
                    imgPath = Application.StartupPath + @"\Images\ChartNorth\nRasiCO.jpg";
            }
            return imgPath;
        }
        /// <summary>
        /// Gives every existing row of a data-bound grid the configured regular font and light-gray
        /// hairline borders, and adds no heading rows.
        /// </summary>
        private void FormatDataTabel(PdfGrid pdfGrid)
        {
            PdfStringFormat format1 = new PdfStringFormat();
            format1.ComplexScript = true;
            PdfGridCellStyle cellStyle1 = new PdfGridCellStyle();
            cellStyle1.Borders.All = new PdfPen(Color.LightGray, 0.01f);
            PdfFont font1 = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            cellStyle1.Font = font1;
            cellStyle1.StringFormat = format1;
            for (int i = 0; i < pdfGrid.Rows.Count; i++)
            {
                PdfGridRow row = pdfGrid.Rows[i];
                for (int j = 0; j < row.Cells.Count; j++)
                {
                    row.Cells[j].Style = cellStyle1;
                }
            }
        }
        /// <summary>
        /// Same as FormatTabel except that it always adds two header rows and sets the column
        /// headings in a fixed 9-point font. headStrings needs one entry more than the number of
        /// columns.
        /// </summary>
        private void FormatTabelSmallHed(PdfGrid pdfGrid, List<string> headStrings)
        {
            PdfStringFormat starFormat = new PdfStringFormat();
            starFormat.ComplexScript = true;
            PdfGridCellStyle headCellStyle = new PdfGridCellStyle();
            headCellStyle.Borders.All = new PdfPen(Color.LightGray, 0.01f);
            PdfFont headCellFont = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Bold), true);
            headCellStyle.Font = headCellFont;
            headCellStyle.StringFormat = starFormat;
            pdfGrid.Headers.Add(2);
            pdfGrid.Headers[0].Cells[0].ColumnSpan = pdfGrid.Headers[0].Cells.Count;
            pdfGrid.Headers[0].Cells[0].Value = headStrings[0];
            pdfGrid.Headers[0].Cells[0].Style = headCellStyle;
            PdfGridCellStyle headCellStyle1 = new PdfGridCellStyle();
            headCellStyle1.Borders.All = new PdfPen(Color.LightGray, 0.01f);
            PdfFont headCellFont1 = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, 9, FontStyle.Regular), true);
            headCellStyle1.Font = headCellFont1;
            headCellStyle1.StringFormat = starFormat;
            if (pdfGrid.Headers.Count > 1)
            {
                for (int i = 0; i < pdfGrid.Headers[1].Cells.Count; i++)
                {
                    pdfGrid.Headers[1].Cells[i].Value = headStrings[i + 1];
                    pdfGrid.Headers[1].Cells[i].Style = headCellStyle1;
                }
            }
            PdfGridCellStyle cellStyle1 = new PdfGridCellStyle();
            cellStyle1.Borders.All = new PdfPen(Color.LightGray, 0.01f);
            PdfFont font1 = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            cellStyle1.Font = font1;
            cellStyle1.StringFormat = starFormat;
            for (int i = 0; i < pdfGrid.Rows.Count; i++)
            {
                PdfGridRow row = pdfGrid.Rows[i];
                for (int j = 0; j < row.Cells.Count; j++)
                {
                    row.Cells[j].Style = cellStyle1;
                }
            }
        }
        /// <summary>
        /// Adds one spanning header row when headStrings has a single entry, otherwise a title row
        /// plus a column-heading row filled from entries 1 onward. It then gives every body row the
        /// regular style. Rows added afterwards keep the grid default or their own style. Any row
        /// that needs a special style has to be added after this call, because it replaces every
        /// existing row's style.
        /// </summary>
        private void FormatTabel(PdfGrid pdfGrid, List<string> headStrings)
        {
            PdfStringFormat starFormat = new PdfStringFormat();
            starFormat.ComplexScript = true;
            PdfGridCellStyle headCellStyle = new PdfGridCellStyle();
            headCellStyle.Borders.All = new PdfPen(Color.LightGray, 0.01f);
            PdfFont headCellFont = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Bold), true);
            headCellStyle.Font = headCellFont;
            headCellStyle.StringFormat = starFormat;
            if (headStrings.Count == 1)
                pdfGrid.Headers.Add(1);
            else
                pdfGrid.Headers.Add(2);
            // The first header cell spans every column, so entry 0 reads as a title across the
            // table.
            pdfGrid.Headers[0].Cells[0].ColumnSpan = pdfGrid.Headers[0].Cells.Count;
            pdfGrid.Headers[0].Cells[0].Value = headStrings[0];
            pdfGrid.Headers[0].Cells[0].Style = headCellStyle;
            if (pdfGrid.Headers.Count > 1)
            {
                for (int i = 0; i < pdfGrid.Headers[1].Cells.Count; i++)
                {
                    pdfGrid.Headers[1].Cells[i].Value = headStrings[i + 1];
                    pdfGrid.Headers[1].Cells[i].Style = headCellStyle;
                }
            }
            PdfGridCellStyle cellStyle1 = new PdfGridCellStyle();
            cellStyle1.Borders.All = new PdfPen(Color.LightGray, 0.01f);
            PdfFont font1 = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular), true);
            cellStyle1.Font = font1;
            cellStyle1.StringFormat = starFormat;
            for (int i = 0; i < pdfGrid.Rows.Count; i++)
            {
                PdfGridRow row = pdfGrid.Rows[i];
                for (int j = 0; j < row.Cells.Count; j++)
                {
                    row.Cells[j].Style = cellStyle1;
                }
            }
        }
        /// <summary>
        /// Copies the array into a new list in the same order, so headings can be inserted at index
        /// 0.
        /// </summary>
        private List<string> StringToList(string[] heds)
        {
            List<string> strStsList = new List<string>();
            foreach (var heding in heds)
                strStsList.Add(heding);
            return strStsList;
        }
        /// <summary>
        /// Builds a "planet_division_place" key, where place counts the planet's sign from the
        /// lagna sign in that division. Sign 3 against lagna 10 gives 3 - 10 + 1 = -6, wrapped to
        /// 6, so the key for planet 1, division 0 is "1_0_6". If both values are 1 to 12, the place
        /// stays in 1 to 12.
        /// </summary>
        private string GetFielValueString(int PlanetNo, int Division)
        {
            int RasiNo = HoroM.SVargas[PlanetNo, Division] - HoroM.SVargas[0, Division] + 1;
            if (RasiNo < 1)
                RasiNo += 12;
            return PlanetNo.ToString() + "_" + Division.ToString() + "_" + RasiNo.ToString();
        }
        /// <summary>
        /// Returns one text line for each date in the range on which the moon returns to its birth
        /// bucket. Each line gives the date, the MalDate year, month name and day, the star, the
        /// thithi and the yoga. Monthly mode scans the whole range. The other mode searches only
        /// inside months whose MalDate month equals the birth month.
        /// </summary>
        private string GetStarList(LatLonStr latlonStr, DateTime bDateTime, DateTime dateFrom, DateTime dateTo, bool isMonthly)
        {
            string retStars = "";
            Planets planet1 = new Planets(new LatLonLoc(latlonStr), Ayanamsa.Lahiri);
            MalDateTime malDate = planet1.EngDateToMalayalam(bDateTime);
            int birMonth = malDate.Month;
            // Values are compared in buckets 40/3 wide after truncation. A birth value of 100
            // gives 7.5, truncated to 7, so any later value from 93.33 up to 106.67 matches.
            double birRashi = planet1.MoonRahuKethu(bDateTime, out _, out _) * 3 / 40;
            if (isMonthly)
            {
                while(true)
                {
                    if (dateFrom > dateTo) break;
                    double oocRashi = planet1.MoonRahuKethu(dateFrom, out _, out _);
                    if ((int)(oocRashi * 3 / 40) == (int)birRashi)
                    {
                        PanchagaString panchagaString = Horoscope.PanchangaStr(planet1.Panchanga(planet1.Sun(dateFrom), oocRashi), GenOpts.ConLanguage);
                        malDate = planet1.EngDateToMalayalam(dateFrom);
                        retStars = retStars + dateFrom.ToString("yyyy MMM dd ddd") + ",  " +
                            malDate.Year.ToString() + " " + SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "M" + malDate.Month.ToString()) + "  " +
                            malDate.Date.ToString() + ",  " +
                            panchagaString.Star + ",  " +
                            panchagaString.Thithi + ",  " +
                            panchagaString.NithayYoga + "\r\n";
                        // After a hit the scan jumps 27 days ahead; otherwise it steps 12 hours at
                        // a time.
                        dateFrom = dateFrom.AddDays(27);
                        if (dateFrom > dateTo) break;
                    }
                    else
                        dateFrom = dateFrom.AddHours(12);
                }
            }
            else
            {
                while (true)
                {
                    if (dateFrom > dateTo) break;
                    malDate = planet1.EngDateToMalayalam(dateFrom);
                    if (malDate.Month == birMonth)
                    {
                        // Steps back by the MalDate day number to near the month's start, then
                        // checks at most 65 half-day steps, about 32.5 days.
                        dateFrom = dateFrom.AddDays(malDate.Date * -1);
                        for (int i = 0; i < 65; i++)
                        {
                            double oocRashi = planet1.MoonRahuKethu(dateFrom, out _, out _);
                            if ((int)(oocRashi * 3 / 40) == (int)birRashi)
                            {
                                PanchagaString panchagaString = Horoscope.PanchangaStr(planet1.Panchanga(planet1.Sun(dateFrom), oocRashi), GenOpts.ConLanguage);
                                malDate = planet1.EngDateToMalayalam(dateFrom);
                                retStars = retStars + dateFrom.ToString("yyyy MMM dd ddd") + ",  " +
                                malDate.Year.ToString() + " " + SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "M" + malDate.Month.ToString()) + "  " +
                                malDate.Date.ToString() + ",  " +
                                panchagaString.Star + ",  " +
                                panchagaString.Thithi + ",  " +
                                panchagaString.NithayYoga + "\r\n";
                                // After a hit it jumps 27 days and keeps scanning if still in the
                                // same month. Otherwise it leaves the inner loop.
                                dateFrom = dateFrom.AddDays(27);
                                MalDateTime malDateTime = planet1.EngDateToMalayalam(dateFrom);
                                if (malDate.Month == malDateTime.Month)
                                    continue;
                                else
                                    break;
                            }
                            else
                                dateFrom = dateFrom.AddHours(12);
                        }
                    }
                    // Every pass of the outer loop moves 16 days on, so months that do not match
                    // are crossed in 16-day steps.
                    dateFrom = dateFrom.AddDays(16);
                }
            }
            return retStars;
        }
        /// <summary>
        /// Draws both halves' headers and footers on one landscape sheet of the two-up layout: star
        /// icons, the name twice, green rules 55 points from the top and 40 from the bottom, and
        /// two "Page n of count" labels at fixed x 340 and 740. The first sheet skips the left
        /// icon.
        /// </summary>
        private void AddHeaderAndFooter(PdfGraphics g1, int pageNumber, int count, string name)
        { // Pdf view of horoscope each page two A5
            PdfStringFormat starFormat = new PdfStringFormat();
            PdfFont HeadFont = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize + 2, FontStyle.Regular), true);
            PdfFont pFont1 = new PdfStandardFont(PdfFontFamily.Helvetica, 7);
            PdfImage imagep = new PdfBitmap(Application.StartupPath + @"\Images\General\StarSmall.jpg");
            if (pageNumber > 0)
                g1.DrawImage(imagep, new PointF(50, 25));
            g1.DrawImage(imagep, new PointF(g1.ClientSize.Width / 2 + 50, 25));
            starFormat.Alignment = PdfTextAlignment.Left; starFormat.LineAlignment = PdfVerticalAlignment.Middle; starFormat.ComplexScript = true;
            PdfBrush headBrush = new PdfSolidBrush(Color.Black);
            g1.DrawString(name, HeadFont, headBrush, new PointF(80, 45), starFormat);
            g1.DrawString(name, HeadFont, headBrush, new PointF(g1.ClientSize.Width / 2 + 80, 45), starFormat);
            g1.DrawLine(new PdfPen(Color.Green, 0.7f), 0, 55, g1.ClientSize.Width, 55);
            g1.DrawLine(new PdfPen(Color.Green, 0.7f), 0, g1.ClientSize.Height - 40, g1.ClientSize.Width, g1.ClientSize.Height - 40);
            g1.DrawString("Page " + (pageNumber + 1).ToString() + " of " + count.ToString(), pFont1, headBrush, new PointF(340, g1.ClientSize.Height - 30), starFormat);
            // The right half of the last sheet is empty when the page count is odd.
            if (pageNumber + 2 <= count)
                g1.DrawString("Page " + (pageNumber + 2).ToString() + " of " + count.ToString(), pFont1, headBrush, new PointF(740, g1.ClientSize.Height - 30), starFormat);
            // pageNumber is always even here, so this test draws the link on the first two sheets
            // only.
            if (pageNumber < 3)
            {
                PdfTextWebLink textWebLink = new PdfTextWebLink();
                textWebLink.Url = "https://www.astroreports.example";
                textWebLink.Text = "© www.astroreports.example";
                textWebLink.Font = new PdfStandardFont(PdfFontFamily.TimesRoman, 10, PdfFontStyle.Underline);
                textWebLink.DrawTextWebLink(g1, new PointF(50, g1.ClientSize.Height - 52));
            }
        }
        /// <summary>
        /// Returns a 40-point header template with the small star image, the title 40 points in and
        /// vertically centred, and a green rule at 30. It reads section.Pages[0], so the section
        /// needs a page first.
        /// </summary>
        private PdfPageTemplateElement AddHeader(PdfSection section, string title)
        { // Page header
            PdfPageTemplateElement template = new PdfPageTemplateElement(new RectangleF(0, 0, section.Pages[0].GetClientSize().Width, 40));
            //Pdf header with title
            PdfStringFormat starFormat = new PdfStringFormat();
            PdfFont HeadFont = new PdfTrueTypeFont(new Font(GenOpts.ConFontName, GenOpts.ConFontSize + 2, FontStyle.Regular), true);
            PdfImage imagep = new PdfBitmap(Application.StartupPath + @"\Images\General\StarSmall.jpg");
            template.Graphics.DrawImage(imagep, PointF.Empty);
            starFormat.Alignment = PdfTextAlignment.Left; starFormat.LineAlignment = PdfVerticalAlignment.Middle; starFormat.ComplexScript = true;
            template.Graphics.DrawString(title, HeadFont, new PdfSolidBrush(Color.Black), new RectangleF(40, 0, template.Width, template.Height), starFormat);
            template.Graphics.DrawLine(new PdfPen(Color.Green, 0.7f), 0, 30, template.Width, 30);
            return template;
        }
        /// <summary>
        /// Returns a 25-point footer template with a green rule along its top and a "Page {0} of
        /// {1}" field 50 points from the right edge. The number and count are filled in as each
        /// page is drawn. Like AddHeader, it needs the section to have a page already.
        /// </summary>
        private static PdfPageTemplateElement AddFooter(PdfSection section)
        { // Pdf auto footer with page number
            PdfPageTemplateElement template = new PdfPageTemplateElement(new RectangleF(0, 0, section.Pages[0].GetClientSize().Width, 25));
            PdfStandardFont Afont = new PdfStandardFont(PdfFontFamily.Helvetica, 7);
            PdfBrush brush = new PdfSolidBrush(Color.Black);
            PdfPageNumberField pageNumber = new PdfPageNumberField(Afont, brush);
            PdfPageCountField count = new PdfPageCountField(Afont, brush);
            PdfCompositeField pCompField = new PdfCompositeField(Afont, brush, "Page {0} of {1}", pageNumber, count);
            pCompField.Bounds = template.Bounds;
            PdfPen pen3 = new PdfPen(Color.Green, 0.7f);
            template.Graphics.DrawLine(pen3, 0, 0, template.Width, 0);
            pCompField.Draw(template.Graphics, template.Width - 50, 2);
            return template;
        }

        private void FormChildPDF_Load(object sender, EventArgs e)
        {

        }
    }
}
