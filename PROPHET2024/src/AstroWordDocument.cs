/*
 * Turns astrology results into Word (.docx) files with the DocIO library, then opens each saved
 * file with the desktop's default handler. Each public constructor produces one report. It reads
 * the general options from the registry, registers named paragraph styles on a new WordDocument
 * and fills one or more sections, either directly or through a Build… method. It then saves the
 * file in the user's Personal folder under a name taken from the input and opens it. The private
 * Fill/Draw methods share instance state: HoroM, HoroF and MatchR hold the computed charts,
 * GenOpts the language and fonts, SQLiteDataPath1 the text database and CharStyle the chart style,
 * so these must be set before any builder runs. Much of the text arrives as a label and a value
 * joined by '?', with '|' between rows, and AddTableCell writes each piece into a table cell.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Microsoft.Win32;
using Astrology;
using System.Diagnostics;
using System.Drawing;
using BorderStyle = Syncfusion.DocIO.DLS.BorderStyle;
using HorizontalAlignment = Syncfusion.DocIO.DLS.HorizontalAlignment;

//================================================================
// Builds the Word documents with Syncfusion DocIO and saves them to My Documents
//================================================================

namespace PROPHET2024
{
    /// <summary>
    /// An instance exists only for the side effect of its constructor. Each constructor builds,
    /// saves and opens a single report, and the private builders read whichever fields that
    /// constructor path has set. The RasiTurn and Ephemeris constructors set only GenOpts and read
    /// the customer database. The other constructors also set SQLiteDataPath1 and read their text
    /// from it.
    /// </summary>
    class AstroWordDocument
    {
        /// <summary>
        /// Chart style passed to every DrawRasiChartNew and DrawAshtakChartNew call. Only
        /// BuildMatch and BuildHoroscopeWordDoc assign it, so the chart-drawing builders must run
        /// after one of those has chosen it.
        /// </summary>
        private RasiCharStyle CharStyle;
        /// <summary>
        /// Registry options loaded by every constructor. ConLanguage forms the 'HED'+language and
        /// 'Phal'/'Detl'+language column names used in every text lookup, and ConFontName and
        /// ConFontSize feed the paragraph styles and the chart drawings.
        /// </summary>
        private GenOptions GenOpts;
        /// <summary>
        /// Connection string for the text database that every SqlData call here reads. It is
        /// assigned in the Panchanga, Prasnam, match and horoscope paths before any lookup runs.
        /// </summary>
        private string SQLiteDataPath1;
        /// <summary>
        /// In a match report this is the male chart, with HoroF the female chart. In the horoscope
        /// and Prasnam reports it is the only chart, and almost every builder reads it.
        /// </summary>
        private Horoscope HoroM;                   // The one whos chart should be build
        /// <summary>
        /// Female chart, assigned only in BuildMatch and read only by the match builders.
        /// </summary>
        private Horoscope HoroF;
        /// <summary>
        /// Compatibility result computed in BuildMatch from HoroF and HoroM. FillStarMatch,
        /// FillPapasamyaMatch, FillDasaMatch and FillFinalResult each read one part of it.
        /// </summary>
        private Match MatchR;
        private MatchInData matchData;
        private RasiTurnDataIn rasiTurnDataIn;

        // Hands the saved file to the desktop. Mono cannot shell-open a document (its fall-back to
        // the desktop opener never runs), so there the opener is called directly.
        private static void OpenDocument(string file)
        {
            // The save path is built with '\\' separators, so on Unix those become '/' before the
            // call. The path is also wrapped in quotes so that a place or person name containing
            // spaces reaches xdg-open as one argument.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + file.Replace('\\', '/') + "\"");
            else
                Process.Start(file);
        }

        // This is the constructor creates a document for Rasiturn
        public AstroWordDocument(RasiTurnDataIn rasiTurnDataIn)
        {
            // Only the options are loaded here. The rows of this report come from the customer
            // database through GetSQLiteCustomerURI, and SQLiteDataPath1 is never set on this
            // path.
            GenOpts = Miscellaneous.GetRegistryGenOptions();

            // Create a new Word document firstly and then create the styles.
            WordDocument document = new WordDocument();
            // AddTableCell applies a style by name, so each name it will be given must be
            // registered on this document first. The two 'Indian' styles use the configured font,
            // the 'English' one uses Arial, and all three share the configured size.
            IWParagraphStyle style;
            //------
            // Style 1
            style = document.AddParagraphStyle("IndianHeaderStyle");
            style.CharacterFormat.Bold = true;
            style.CharacterFormat.FontName = GenOpts.ConFontName;
            style.CharacterFormat.FontSize = GenOpts.ConFontSize;
            // Style 2
            style = document.AddParagraphStyle("IndianBodyStyle");
            style.CharacterFormat.Bold = false;
            style.CharacterFormat.FontName = GenOpts.ConFontName;
            style.CharacterFormat.FontSize = GenOpts.ConFontSize;
            // Style 3
            style = document.AddParagraphStyle("EnglishBodyStyle");
            style.CharacterFormat.Bold = true;
            style.CharacterFormat.FontName = "Arial";
            style.CharacterFormat.FontSize = GenOpts.ConFontSize;

            // One A4 section with equal 40-point margins holds the whole report. The header,
            // table, link and footer all go into it.
            IWSection section1 = document.AddSection();
            // Set page size and margin for this section
            section1.PageSetup.PageSize = PageSize.A4;
            section1.PageSetup.Margins.All = 40;
            // Insert a table
            IWTable table1 = section1.AddTable();
            // Starts as one row of four columns. Every database record then calls AddRow and
            // writes its four cells at the row given by rowCount.
            table1.ResetCells(1, 4); // Completely reset rows and colls
            // Autofit the table
            table1.TableFormat.IsAutoResized = true;
            // Row index for the next record's cells. It is increased only after all four cells of
            // a record are written, so it equals the number of records handled so far.
            int rowCount = 0;


            //------------------------------------------------------------------
            AddHeadersFooters(section1, "Rasi Taurn : " + rasiTurnDataIn.LatLonStr1.Place + ", " + rasiTurnDataIn.LatLonStr1.Latitude + ", " + rasiTurnDataIn.LatLonStr1.Longitude + ", " + rasiTurnDataIn.LatLonStr1.TimeZone);
            //------------------- Writing the output from SQLite

            try
            {
                // The using blocks dispose the reader, command and connection in reverse order,
                // even when a read throws part way through the table.
                using (SQLiteConnection cnDB1 = new SQLiteConnection(Miscellaneous.GetSQLiteCustomerURI()))
                {
                    cnDB1.Open();
                    // SELECT * ties the code to the column order of RasiTurn. Columns 0–2 are read
                    // with GetString and column 3 with GetDateTime, so reordering the table's
                    // columns gives cast errors here.
                    using (SQLiteCommand cmdDB1 = new SQLiteCommand("SELECT * FROM RasiTurn", cnDB1))
                    {
                        using (SQLiteDataReader rdr1 = cmdDB1.ExecuteReader())
                        {
                            while (rdr1.Read())
                            {

                                // A row is appended before the cells are written, so the table
                                // grows with the number of records rather than having a fixed
                                // size.
                                table1.AddRow(true, true);

                                AddTableCell(table1[rowCount, 0], rdr1.GetString(0), Color.Gray, "IndianBodyStyle");
                                AddTableCell(table1[rowCount, 1], rdr1.GetString(1), Color.Gray, "IndianBodyStyle");
                                AddTableCell(table1[rowCount, 2], rdr1.GetString(2), Color.Gray, "IndianBodyStyle");
                                // Format dd-MMM-yyyy, hh:mm tt gives a two-digit day, an
                                // abbreviated month name, a four-digit year and a 12-hour clock
                                // with AM/PM. This column alone uses EnglishBodyStyle, which is
                                // bold Arial in this report.
                                AddTableCell(table1[rowCount, 3], rdr1.GetDateTime(3).ToString("dd-MMM-yyyy, hh:mm tt"), Color.Gray, "EnglishBodyStyle");
                                rowCount++;
                            }

                        }
                    }
                }
            }
            catch (SQLiteException ex) { MessageBox.Show(ex.Message, "SQLite Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

            // Write some Additional Empty Lines and the declaration linkon the end
            section1.AddParagraph().AppendText("\r\n");
            section1.AddParagraph().AppendHyperlink("https://soldavoweb.example", "© www.soldavoweb.example", HyperlinkType.WebLink);

            //---------------------------------------------
            string SaveFile = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + rasiTurnDataIn.LatLonStr1.Place + ".docx";
            // Reached only when the query succeeded. A SQLiteException shows a message box and
            // returns from the constructor before this point, so then nothing is saved or opened.
            // The name is the place plus .docx in the Personal folder.
            document.Save(SaveFile, FormatType.Docx);
            //---------------------------------------------
            OpenDocument(SaveFile);
        }

        // This is the constructor creates a document for the Ephemeris
        public AstroWordDocument(PanchangaDataIn panchangaDataIn)
        {
            // Same structure as the RasiTurn report: the same three styles, one four-column table,
            // the same error handling, save and open. The rows come from the Panchanga table
            // instead, with the DateTime in column 0.
            GenOpts = Miscellaneous.GetRegistryGenOptions();

            // Create a new Word document firstly and then create the styles.
            WordDocument document = new WordDocument();
            IWParagraphStyle style;
            //------
            // Style 1
            style = document.AddParagraphStyle("IndianHeaderStyle");
            style.CharacterFormat.Bold = true;
            style.CharacterFormat.FontName = GenOpts.ConFontName;
            style.CharacterFormat.FontSize = GenOpts.ConFontSize;
            // Style 2
            style = document.AddParagraphStyle("IndianBodyStyle");
            style.CharacterFormat.Bold = false;
            style.CharacterFormat.FontName = GenOpts.ConFontName;
            style.CharacterFormat.FontSize = GenOpts.ConFontSize;
            // Style 3
            style = document.AddParagraphStyle("EnglishBodyStyle");
            style.CharacterFormat.Bold = true;
            style.CharacterFormat.FontName = "Arial";
            style.CharacterFormat.FontSize = GenOpts.ConFontSize;

            IWSection section1 = document.AddSection();
            // Set page size and margin for this section
            section1.PageSetup.PageSize = PageSize.A4;
            section1.PageSetup.Margins.All = 40;
            // Insert a table
            IWTable table1 = section1.AddTable();
            table1.ResetCells(1, 4); // Completely reset rows and colls
            // Autofit the table
            table1.TableFormat.IsAutoResized = true;
            int rowCount = 0;


            //------------------------------------------------------------------
            AddHeadersFooters(section1, "Ephemeris : " + panchangaDataIn.LatLonStr1.Place + ", " + panchangaDataIn.LatLonStr1.Latitude + ", " + panchangaDataIn.LatLonStr1.Longitude + ", " + panchangaDataIn.LatLonStr1.TimeZone);
            //------------------- Writing the output from SQLite

            try
            {
                using (SQLiteConnection cnDB1 = new SQLiteConnection(Miscellaneous.GetSQLiteCustomerURI()))
                {
                    cnDB1.Open();
                    // Column 0 is read as a DateTime and columns 1–3 as text, so the Panchanga
                    // table's column order must match.
                    using (SQLiteCommand cmdDB1 = new SQLiteCommand("SELECT * FROM Panchanga", cnDB1))
                    {
                        using (SQLiteDataReader rdr1 = cmdDB1.ExecuteReader())
                        {
                            while (rdr1.Read())
                            {
                                table1.AddRow(true, true);

                                // The date and time go first here, in the same dd-MMM-yyyy, hh:mm
                                // tt form and bold Arial style the RasiTurn report uses for its
                                // last column.
                                AddTableCell(table1[rowCount, 0], rdr1.GetDateTime(0).ToString("dd-MMM-yyyy, hh:mm tt"), Color.Gray, "EnglishBodyStyle");
                                AddTableCell(table1[rowCount, 1], rdr1.GetString(1), Color.Gray, "IndianBodyStyle");
                                AddTableCell(table1[rowCount, 2], rdr1.GetString(2), Color.Gray, "IndianBodyStyle");
                                AddTableCell(table1[rowCount, 3], rdr1.GetString(3), Color.Gray, "IndianBodyStyle");
                                rowCount++;
                            }

                        }
                    }
                }
            }
            catch (SQLiteException ex) { MessageBox.Show(ex.Message, "SQLite Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

            // Write some Additional Empty Lines and the declaration linkon the end
            section1.AddParagraph().AppendText("\r\n");
            section1.AddParagraph().AppendHyperlink("https://soldavoweb.example", "© www.soldavoweb.example", HyperlinkType.WebLink);

            //---------------------------------------------
            string SaveFile = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + panchangaDataIn.LatLonStr1.Place + ".docx";
            // Named after the place, as the RasiTurn report is, so both reports use the same file
            // path for the same place.
            document.Save(SaveFile, FormatType.Docx);
            //---------------------------------------------
            OpenDocument(SaveFile);
        }

        /// <summary>
        /// One-day panchanga report for a birth time and place. It registers three styles, lets
        /// BuildPanchanga fill a section from an Ephemeris, then saves under the person's name and
        /// opens the file.
        /// </summary>
        public AstroWordDocument(HoroscopeInData horoData, StatusStrip statusStrip1)
        {
            SQLiteDataPath1 = Miscellaneous.GetSQLiteProphetURI();
            GenOpts = Miscellaneous.GetRegistryGenOptions();

            // Create a new Word document firstly and then create the styles.
            WordDocument document = new WordDocument();
            IWParagraphStyle style;
            //------
            // Style 1
            style = document.AddParagraphStyle("IndianHeaderStyle");
            style.CharacterFormat.Bold = true;
            style.CharacterFormat.FontName = GenOpts.ConFontName;
            style.CharacterFormat.FontSize = GenOpts.ConFontSize;
            // Style 2
            style = document.AddParagraphStyle("IndianBodyStyle");
            style.CharacterFormat.Bold = false;
            style.CharacterFormat.FontName = GenOpts.ConFontName;
            style.CharacterFormat.FontSize = GenOpts.ConFontSize;
            // Style 3
            style = document.AddParagraphStyle("EnglishBodyStyle");
            // In this and every later report EnglishBodyStyle is not bold, unlike the two database
            // table reports above.
            style.CharacterFormat.Bold = false;
            style.CharacterFormat.FontName = "Arial";
            style.CharacterFormat.FontSize = GenOpts.ConFontSize;
            // Every cell BuildPanchanga writes names one of the three styles registered just
            // above. None of its cells uses IndianBodyStyle2, which is not registered here.
            BuildPanchanga(horoData, statusStrip1, document);

            //---------------------------------------------
            string SaveFile = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + horoData.Name + ".docx";
            document.Save(SaveFile, FormatType.Docx);
            //---------------------------------------------

            OpenDocument(SaveFile);
            // The status text also becomes "Ready" at the end of BuildPanchanga. It is set again
            // here after the file has been handed to the desktop.
            statusStrip1.Items[0].Text = "Ready";
        }

        /// <summary>
        /// Lays out the day's panchanga as a series of bordered two-column tables, each reset to a
        /// fixed row count that matches the strings it expects. A value string holds label and
        /// value separated by '?', and a multi-row string separates rows with '|'. Split results
        /// are indexed directly, so a value without '?' or with fewer '|' parts than a table reads
        /// throws IndexOutOfRangeException, and no file is saved.
        /// </summary>
        private void BuildPanchanga(HoroscopeInData HoroInData, StatusStrip statusStrip, WordDocument document)
        {
            SQLiteDataPath1 = Miscellaneous.GetSQLiteProphetURI();
            GenOpts = Miscellaneous.GetRegistryGenOptions();
            string[] parts;

            IWSection section1 = document.AddSection();
            // Set page size and margin for this section
            section1.PageSetup.PageSize = PageSize.A4;
            section1.PageSetup.Margins.All = 40;
            // Insert a table
            IWTable table1 = section1.AddTable();
            // Seventeen rows: row 0 is the personal sub-header and rows 1–16 hold one value each
            // below. ApplyHorizontalMerge(0, 0, 1) joins cells 0 and 1 of row 0, so the sub-header
            // spans both columns.
            table1.ResetCells(17, 2); // Completely reset rows and colls
            table1.Rows[0].IsHeader = true; // Define first row is the Header
            table1.TableFormat.Borders.Color = Color.Gray;
            table1.TableFormat.Borders.LineWidth = (float)0.50;
            table1.TableFormat.Borders.BorderType = BorderStyle.Single;
            table1.ApplyHorizontalMerge(0, 0, 1);


            // All the astronomy for the birth time and place is done by this Ephemeris, in the
            // input's language. Every string placed in the tables below is one of its properties.
            Ephemeris eph1 = new Ephemeris(HoroInData.BirTime, new LatLonLoc(HoroInData.Location.Latitude, HoroInData.Location.Longitude, HoroInData.Location.TimeZone, HoroInData.Location.State, HoroInData.Location.Place), HoroInData.Language);

            // Comma-separated: name, date as dd-MM-yyyy with a 12-hour time and the weekday name,
            // then place, state, latitude, longitude and time zone as given in the input.
            string SubHeader = HoroInData.Name + ", " + HoroInData.BirTime.ToString("dd-MM-yyyy, hh:mm:ss tt, dddd") + ", " + HoroInData.Location.Place + ", " + HoroInData.Location.State + ", " + HoroInData.Location.Latitude + ", " + HoroInData.Location.Longitude + ", " + HoroInData.Location.TimeZone;
            // The page header carries the Ephemeris report heading, while the personal details go
            // into row 0 of the first table.
            AddHeadersFooters(section1, eph1.ReportHead);
            AddTableCell(table1[0, 0], SubHeader, Color.Gray, "IndianHeaderStyle");

            // Label goes to column 0 and value to column 1. The same two-cell pattern repeats for
            // each single-row value in this method.
            string[] words = eph1.Day.Split('?');
            AddTableCell(table1[1, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[1, 1], words[1], Color.Gray, "IndianBodyStyle");
            words = eph1.Star.Split('?');
            AddTableCell(table1[2, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[2, 1], words[1], Color.Gray, "IndianBodyStyle");
            // Row 3 has a blank label cell and shows Moon1 as a continuation value under the star
            // row.
            AddTableCell(table1[3, 0], " ", Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[3, 1], eph1.Moon1, Color.Gray, "IndianBodyStyle");

            // Each '|' part of Thithi becomes its own row starting at row 4. Karanam is written to
            // the fixed row 6, so the layout expects exactly two parts in rows 4 and 5. A third
            // part would land in row 6 before Karanam writes to the same cell.
            parts = eph1.Thithi.Split('|');
            int RowIndx;

            RowIndx = 4;
            foreach (string thithiLine in parts)
            {
                words = thithiLine.Split('?');
                AddTableCell(table1[RowIndx, 0], words[0], Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[RowIndx, 1], words[1], Color.Gray, "IndianBodyStyle");
                RowIndx++;
            }
            words = eph1.Karanam.Split('?');
            AddTableCell(table1[6, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[6, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.nYoga.Split('?');
            AddTableCell(table1[7, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[7, 1], words[1], Color.Gray, "IndianBodyStyle");

            // Rows 8–15 each take one '?' pair, in a fixed order: MidNoonStr, DayLengthStr,
            // AbhigithMuhoortam, VishaTime, AmruthaTime, UshnaShikaTime, TamilKarinalStr and
            // VaastuGodStr.
            words = eph1.MidNoonStr.Split('?');  // Split the Rethu as 2 lines
            AddTableCell(table1[8, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[8, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.DayLengthStr.Split('?');  // Split the Rethu as 2 lines
            AddTableCell(table1[9, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[9, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.AbhigithMuhoortam.Split('?');  // Split the Rethu as 2 lines
            AddTableCell(table1[10, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[10, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.VishaTime.Split('?');  // Split the Rethu as 2 lines
            AddTableCell(table1[11, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[11, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.AmruthaTime.Split('?');  // Split the Rethu as 2 lines
            AddTableCell(table1[12, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[12, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.UshnaShikaTime.Split('?');  // Split the Rethu as 2 lines
            AddTableCell(table1[13, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[13, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.TamilKarinalStr.Split('?');  // Split the Rethu as 2 lines
            AddTableCell(table1[14, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[14, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.VaastuGodStr.Split('?');  // Split the Rethu as 2 lines
            AddTableCell(table1[15, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[15, 1], words[1], Color.Gray, "IndianBodyStyle");



            // Only part 0 of KalaHora goes into this table, at row 16. Its later parts are read
            // again further down for the KalaHora tables.
            parts = eph1.KalaHora.Split('|');  // Split the Rethu as 2 lines
            words = parts[0].Split('?');  // Split the Rethu as 2 lines
            AddTableCell(table1[16, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[16, 1], words[1], Color.Gray, "IndianBodyStyle");

            section1.AddParagraph().AppendText("\r\n");

            // Each later table is created in the same section with the same grey, 0.5-point single
            // borders. The paragraph appended between two tables keeps them apart in the document.
            table1 = section1.AddTable();
            table1.ResetCells(6, 2); // Completely reset rows and colls
            table1.Rows[0].IsHeader = true; // Define first row is the Header
            table1.TableFormat.Borders.Color = Color.Gray;
            table1.TableFormat.Borders.LineWidth = (float)0.50;
            table1.TableFormat.Borders.BorderType = BorderStyle.Single;
            table1.ApplyHorizontalMerge(0, 0, 1);
            //DethDefects

            parts = eph1.DethDefects.Split('|');  // Split the DefS 
            // Part 0 of DethDefects is not shown. Part 1 is the merged heading and parts 2–6 fill
            // rows 1–5 (row = i − 1), so the string needs at least seven '|' parts.
            AddTableCell(table1[0, 0], parts[1], Color.Gray, "IndianHeaderStyle");

            for (int i = 2; i < 7; i++)
            {
                words = parts[i].Split('?');
                AddTableCell(table1[i - 1, 0], words[0], Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[i - 1, 1], words[1], Color.Gray, "IndianBodyStyle");
            }

            section1.AddParagraph().AppendText(" ");
            //--- Now Table 2

            table1 = section1.AddTable();
            // Thirteen rows: a merged heading and twelve value rows, filled from KalaHora below.
            table1.ResetCells(13, 2); // Completely reset rows and colls
            table1.Rows[0].IsHeader = true; // Define first row is the Header
            table1.TableFormat.Borders.Color = Color.Gray;
            table1.TableFormat.Borders.LineWidth = (float)0.50;
            table1.TableFormat.Borders.BorderType = BorderStyle.Single;
            table1.ApplyHorizontalMerge(0, 0, 1);

            // KalaHora part 2 is the heading and parts 3–14 fill rows 1–12 (row = i − 2). Example:
            // i = 3 writes row 1 and i = 14 writes row 12, so the string needs at least fifteen
            // '|' parts.
            parts = eph1.KalaHora.Split('|');  // Split the Rethu as 2 lines
            AddTableCell(table1[0, 0], parts[2], Color.Gray, "IndianHeaderStyle");

            for (int i = 3; i < 15; i++)
            {
                words = parts[i].Split('?');
                AddTableCell(table1[i - 2, 0], words[0], Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[i - 2, 1], words[1], Color.Gray, "IndianBodyStyle");
            }
            section1.AddParagraph().AppendText(" ");

            //--- Now Table 2

            table1 = section1.AddTable();
            table1.ResetCells(13, 2); // Completely reset rows and colls
            table1.Rows[0].IsHeader = true; // Define first row is the Header
            table1.TableFormat.Borders.Color = Color.Gray;
            table1.TableFormat.Borders.LineWidth = (float)0.50;
            table1.TableFormat.Borders.BorderType = BorderStyle.Single;
            table1.ApplyHorizontalMerge(0, 0, 1);

            parts = eph1.KalaHora.Split('|');  // Split the Rethu as 2 lines
            AddTableCell(table1[0, 0], parts[2], Color.Gray, "IndianHeaderStyle");

            for (int i = 3; i < 15; i++)
            {
                words = parts[i].Split('?');
                AddTableCell(table1[i - 2, 0], words[0], Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[i - 2, 1], words[1], Color.Gray, "IndianBodyStyle");
            }
            section1.AddParagraph().AppendText(" ");

            //---
            table1 = section1.AddTable();
            // Nine rows with no merged heading. PlanetRiseTimes parts 0–7 fill rows 0–7 at the
            // same index, and row 8 is left for RahuKal.
            table1.ResetCells(9, 2); // Completely reset rows and colls
            table1.TableFormat.Borders.Color = Color.Gray;
            table1.TableFormat.Borders.LineWidth = (float)0.50;
            table1.TableFormat.Borders.BorderType = BorderStyle.Single;

            // Needs at least eight '|' parts, each with a '?'.
            parts = eph1.PlanetRiseTimes.Split('|');  // Split the DefS 

            for (int i = 0; i < 8; i++)
            {
                words = parts[i].Split('?');
                AddTableCell(table1[i, 0], words[0], Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[i, 1], words[1], Color.Gray, "IndianBodyStyle");
            }
            //  Handle last 
            words = eph1.RahuKal.Split('?');

            // The last row is written in the bold header style, so the RahuKal pair stands out
            // from the rise times above it.
            AddTableCell(table1[8, 0], words[0], Color.Gray, "IndianHeaderStyle");
            AddTableCell(table1[8, 1], words[1], Color.Gray, "IndianHeaderStyle");



            section1.AddParagraph().AppendText("\r\n");
            //--- Now Table Rasi positions section1

            table1 = section1.AddTable();
            // Twelve rows: merged heading, one row from Lagnam, then ten single-pair planet
            // strings.
            table1.ResetCells(12, 2); // Completely reset rows and colls
            table1.TableFormat.Borders.Color = Color.Gray;
            table1.TableFormat.Borders.LineWidth = (float)0.50;
            table1.TableFormat.Borders.BorderType = BorderStyle.Single;

            // Lagnam supplies the heading (part 1) and row 1 (part 2). Rows 2–11 take the strings
            // Sun0, Sun1, Moon, Mars, Mercury, Jupitar, Venus, Saturn, sRahu and sKethu in that
            // order.
            parts = eph1.Lagnam.Split('|');  // Split the DefS 
            table1.ApplyHorizontalMerge(0, 0, 1);

            AddTableCell(table1[0, 0], parts[1], Color.Gray, "IndianHeaderStyle");
            words = parts[2].Split('?');
            AddTableCell(table1[1, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[1, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.Sun0.Split('?');
            AddTableCell(table1[2, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[2, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.Sun1.Split('?');
            AddTableCell(table1[3, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[3, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.Moon.Split('?');
            AddTableCell(table1[4, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[4, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.Mars.Split('?');
            AddTableCell(table1[5, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[5, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.Mercury.Split('?');
            AddTableCell(table1[6, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[6, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.Jupitar.Split('?');
            AddTableCell(table1[7, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[7, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.Venus.Split('?');
            AddTableCell(table1[8, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[8, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.Saturn.Split('?');
            AddTableCell(table1[9, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[9, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.sRahu.Split('?');
            AddTableCell(table1[10, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[10, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.sKethu.Split('?');
            AddTableCell(table1[11, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[11, 1], words[1], Color.Gray, "IndianBodyStyle");

            section1.AddParagraph().AppendText("\r\n");


            //--- Now Table KalaSatham section1

            table1 = section1.AddTable();
            // Eight rows, laid out like the Lagnam table: a merged heading, one row from KalanSat,
            // then six further single-pair strings.
            table1.ResetCells(8, 2); // Completely reset rows and colls
            table1.TableFormat.Borders.Color = Color.Gray;
            table1.TableFormat.Borders.LineWidth = (float)0.50;
            table1.TableFormat.Borders.BorderType = BorderStyle.Single;

            // Part 1 of KalanSat is the heading and part 2 is row 1. PridhiSat through GulikanSat
            // fill rows 2–7.
            parts = eph1.KalanSat.Split('|');  // Split the DefS 
            table1.ApplyHorizontalMerge(0, 0, 1);
            AddTableCell(table1[0, 0], parts[1], Color.Gray, "IndianHeaderStyle");
            words = parts[2].Split('?');
            AddTableCell(table1[1, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[1, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.PridhiSat.Split('?');
            AddTableCell(table1[2, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[2, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.MrithuSat.Split('?');
            AddTableCell(table1[3, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[3, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.ArdhaPraharaSat.Split('?');
            AddTableCell(table1[4, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[4, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.YamakandanSat.Split('?');
            AddTableCell(table1[5, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[5, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.YamaSukranSat.Split('?');
            AddTableCell(table1[6, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[6, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.GulikanSat.Split('?');
            AddTableCell(table1[7, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[7, 1], words[1], Color.Gray, "IndianBodyStyle");

            section1.AddParagraph().AppendText("\r\n");

            //--- Dhooma and other section1

            table1 = section1.AddTable();
            // Six rows: merged heading and row 1 from Dhuma, then Vyathipataha, Pariveksha,
            // Indhrachapa and Upakethu in rows 2–5.
            table1.ResetCells(6, 2); // Completely reset rows and colls
            table1.TableFormat.Borders.Color = Color.Gray;
            table1.TableFormat.Borders.LineWidth = (float)0.50;
            table1.TableFormat.Borders.BorderType = BorderStyle.Single;

            parts = eph1.Dhuma.Split('|');  // Split the DefS 
            table1.ApplyHorizontalMerge(0, 0, 1);
            AddTableCell(table1[0, 0], parts[1], Color.Gray, "IndianHeaderStyle");
            words = parts[2].Split('?');
            AddTableCell(table1[1, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[1, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.Vyathipataha.Split('?');
            AddTableCell(table1[2, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[2, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.Pariveksha.Split('?');
            AddTableCell(table1[3, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[3, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.Indhrachapa.Split('?');
            AddTableCell(table1[4, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[4, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.Upakethu.Split('?');
            AddTableCell(table1[5, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[5, 1], words[1], Color.Gray, "IndianBodyStyle");

            section1.AddParagraph().AppendText("\r\n");

            table1 = section1.AddTable();
            // Five rows with no heading: one row for each Spudam string, from BhaghyatharaSpudam
            // to KunnaSpudam.
            table1.ResetCells(5, 2); // Completely reset rows and colls
            table1.TableFormat.Borders.Color = Color.Gray;
            table1.TableFormat.Borders.LineWidth = (float)0.50;
            table1.TableFormat.Borders.BorderType = BorderStyle.Single;

            words = eph1.BhaghyatharaSpudam.Split('?');
            AddTableCell(table1[0, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[0, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.BheejaSpudam.Split('?');
            AddTableCell(table1[1, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[1, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.ShethraSpudam.Split('?');
            AddTableCell(table1[2, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[2, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.SanthanSpudam.Split('?');
            AddTableCell(table1[3, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[3, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = eph1.KunnaSpudam.Split('?');
            AddTableCell(table1[4, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[4, 1], words[1], Color.Gray, "IndianBodyStyle");

            section1.AddParagraph().AppendText("\r\n");


            //--- Muhoortha times

            table1 = section1.AddTable();
            // Sixteen rows for MuhoorthaTime: one merged heading and fifteen value rows.
            table1.ResetCells(16, 2); // Completely reset rows and colls
            table1.TableFormat.Borders.Color = Color.Gray;
            table1.TableFormat.Borders.LineWidth = (float)0.50;
            table1.TableFormat.Borders.BorderType = BorderStyle.Single;

            // Unlike the tables above, the heading here is part 0. Parts 1–15 then go to rows 1–15
            // at the same index, so the string needs sixteen '|' parts.
            parts = eph1.MuhoorthaTime.Split('|');  // Split the DefS 
            table1.ApplyHorizontalMerge(0, 0, 1);
            AddTableCell(table1[0, 0], parts[0], Color.Gray, "IndianHeaderStyle");
            for (int i = 1; i < 16; i++)
            {
                words = parts[i].Split('?');
                AddTableCell(table1[i, 0], words[0], Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[i, 1], words[1], Color.Gray, "IndianBodyStyle");
            }

            section1.AddParagraph().AppendText("\r\n");

            //---

            table1 = section1.AddTable();
            // Three rows and no merge: Agadithyan fills row 0 in the header style, and rows 1 and
            // 2 come from Ekargalam.
            table1.ResetCells(3, 2); // Completely reset rows and colls
            table1.TableFormat.Borders.Color = Color.Gray;
            table1.TableFormat.Borders.LineWidth = (float)0.50;
            table1.TableFormat.Borders.BorderType = BorderStyle.Single;

            // Both halves of Agadithyan are bold, because this pair acts as the heading of the
            // small table.
            words = eph1.Agadithyan.Split('?');  //
            AddTableCell(table1[0, 0], words[0], Color.Gray, "IndianHeaderStyle");
            AddTableCell(table1[0, 1], words[1], Color.Gray, "IndianHeaderStyle");
            parts = eph1.Ekargalam.Split('|');

            words = parts[0].Split('?');
            AddTableCell(table1[1, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[1, 1], words[1], Color.Gray, "IndianBodyStyle");

            words = parts[1].Split('?');
            AddTableCell(table1[2, 0], words[0], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[2, 1], words[1], Color.Gray, "IndianBodyStyle");
            section1.AddParagraph().AppendText("\r\n");


            //----

            table1 = section1.AddTable();
            // Seven rows: heading plus six values from RithuKalodhyam.
            table1.ResetCells(7, 2); // Completely reset rows and colls
            table1.TableFormat.Borders.Color = Color.Gray;
            table1.TableFormat.Borders.LineWidth = (float)0.50;
            table1.TableFormat.Borders.BorderType = BorderStyle.Single;

            // Part 0 is the heading and parts 1–6 go to rows 1–6 at the same index.
            parts = eph1.RithuKalodhyam.Split('|');  // Split the DefS 
            table1.ApplyHorizontalMerge(0, 0, 1);
            AddTableCell(table1[0, 0], parts[0], Color.Gray, "IndianHeaderStyle");

            for (int i = 1; i < 7; i++)
            {
                words = parts[i].Split('?');
                AddTableCell(table1[i, 0], words[0], Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[i, 1], words[1], Color.Gray, "IndianBodyStyle");
            }
            section1.AddParagraph().AppendText("\r\n");

            //----
            table1 = section1.AddTable();
            // Five rows for the later parts of Ekargalam, whose parts 0 and 1 went into the
            // Agadithyan table above.
            table1.ResetCells(5, 2); // Completely reset rows and colls
            table1.TableFormat.Borders.Color = Color.Gray;
            table1.TableFormat.Borders.LineWidth = (float)0.50;
            table1.TableFormat.Borders.BorderType = BorderStyle.Single;

            // Part 3 of Ekargalam is the heading and parts 4–7 fill rows 1–4 (row = i − 3). The
            // string must therefore hold at least eight '|' parts.
            parts = eph1.Ekargalam.Split('|');  // Split the DefS 
            table1.ApplyHorizontalMerge(0, 0, 1);
            AddTableCell(table1[0, 0], parts[3], Color.Gray, "IndianHeaderStyle");
            for (int i = 4; i < 8; i++)
            {
                words = parts[i].Split('?');
                AddTableCell(table1[i - 3, 0], words[0], Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[i - 3, 1], words[1], Color.Gray, "IndianBodyStyle");
            }

            //--- bhodhodhayam
            section1.AddParagraph().AppendText("\r\n");
            table1 = section1.AddTable();
            // Fifty rows are reset for BhodhodhayaTime, the longest table in the report.
            table1.ResetCells(50, 2); // Completely reset rows and colls
            table1.TableFormat.Borders.Color = Color.Gray;
            table1.TableFormat.Borders.LineWidth = (float)0.50;
            table1.TableFormat.Borders.BorderType = BorderStyle.Single;

            // Part 1 is the heading and parts 2–49 fill rows 1–48 (row = i − 1). For example, i =
            // 2 writes row 1, and the string needs at least fifty '|' parts.
            parts = eph1.BhodhodhayaTime.Split('|');  // Split the DefS 
            table1.ApplyHorizontalMerge(0, 0, 1);
            AddTableCell(table1[0, 0], parts[1], Color.Gray, "IndianHeaderStyle");
            for (int i = 2; i < 50; i++)
            {
                words = parts[i].Split('?');
                AddTableCell(table1[i - 1, 0], words[0], Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[i - 1, 1], words[1], Color.Gray, "IndianBodyStyle");
            }

            section1.AddParagraph().AppendText("\r\n");

            // Write the declaration link on the end
            section1.AddParagraph().AppendHyperlink("https://soldavoweb.example", "© www.soldavoweb.example", HyperlinkType.WebLink);
            //------------------------------------------------------------------
            statusStrip.Items[0].Text = "Ready";
        }
        //-------------------------------------------------  Prasnam


        public AstroWordDocument(HoroscopeInData horoData, StatusStrip statusStrip1, string cDPath)
        {
            // The chart is computed first, using the horoscope papa exceptions from the registry.
            // The database path and options that BuildPrasnam reads are loaded only after it.
            HoroM = new Horoscope(horoData, cDPath, Miscellaneous.GetRegistryHoroPapaExceptions());

            SQLiteDataPath1 = Miscellaneous.GetSQLiteProphetURI();
            GenOpts = Miscellaneous.GetRegistryGenOptions();

            // Create a new Word document firstly and then create the styles.
            WordDocument document = new WordDocument();
            IWParagraphStyle style;
            //------
            // Style 1
            style = document.AddParagraphStyle("IndianHeaderStyle");
            style.CharacterFormat.Bold = true;
            style.CharacterFormat.FontName = GenOpts.ConFontName;
            style.CharacterFormat.FontSize = GenOpts.ConFontSize;
            // Style 2
            style = document.AddParagraphStyle("IndianBodyStyle");
            style.CharacterFormat.Bold = false;
            style.CharacterFormat.FontName = GenOpts.ConFontName;
            style.CharacterFormat.FontSize = GenOpts.ConFontSize;
            // Style 3
            style = document.AddParagraphStyle("EnglishBodyStyle");
            style.CharacterFormat.Bold = false;
            style.CharacterFormat.FontName = "Arial";
            style.CharacterFormat.FontSize = GenOpts.ConFontSize;
            // BuildPrasnam uses only the header and body styles registered here, together with
            // HoroM, SQLiteDataPath1 and GenOpts, which are all set above.
            BuildPrasnam(document);

            //---------------------------------------------
            string SaveFile = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + horoData.Name + ".docx";
            // Named after the person, as the panchanga and full horoscope reports are.
            document.Save(SaveFile, FormatType.Docx);
            //---------------------------------------------
            OpenDocument(SaveFile);
            statusStrip1.Items[0].Text = "Ready";

        }

        /// <summary>
        /// One landscape A4 page holding a 24×13 table. Row 0 is the merged personal sub-header and
        /// row 1 the column headings. Rows 2–22 show the planets and row 23 a merged closing text
        /// from the database. A planet row gives its name, strength, rasi and degree, then nine
        /// divisional columns from SVargas.
        /// </summary>
        private void BuildPrasnam(WordDocument document)
        {
            // This heading is read once. It titles the page through AddHeadersFooters at the end
            // of the method.
            string prasnaHead = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "Prasna0");

            IWSection section1 = document.AddSection();
            // Set page size, margin and orientation for this section
            section1.PageSetup.PageSize = PageSize.A4;
            section1.PageSetup.Margins.All = 40;
            section1.PageSetup.Orientation = PageOrientation.Landscape;
            // Insert a table
            IWTable table1 = section1.AddTable();
            // ApplyHorizontalMerge(0, 0, 12) joins all thirteen cells of row 0, so the sub-header
            // spans the full landscape width.
            table1.ResetCells(24, 13); // Completely reset rows and colls
            table1.Rows[0].IsHeader = true; // Define first row is the Header
            table1.TableFormat.Borders.Color = Color.Gray;
            table1.TableFormat.Borders.LineWidth = (float)0.50;
            table1.TableFormat.Borders.BorderType = BorderStyle.Single;
            table1.ApplyHorizontalMerge(0, 0, 12);

            string SubHeader = HoroM.Name + ", " + HoroM.Time.ToString("dd-MM-yyyy, hh:mm:ss tt, dddd") + ", " + HoroM.Location.District + ", " + HoroM.Location.State + ", " + HoroM.Location.LatString + ", " + HoroM.Location.LonString + ", " + HoroM.Location.TimeZoneString;
            AddTableCell(table1[0, 0], SubHeader, Color.Gray, "IndianHeaderStyle");

            // The heading loop reads words[1]–words[13], so this group read must give exactly five
            // entries (0–4) for the nine appended labels to land at 5–13. After the reshuffle the
            // headings are: column 0 words[1], column 1 the PLNPOS11 text, column 2 words[3],
            // column 3 the text first read into words[2], and columns 4–12 the labels 1* to 30*.
            List<string> words = SqlData.GetSqlDataGroupLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PLNPOS", 0, 4);
            words[4] = words[2];
            words[2] = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PLNPOS11");
            words.Add("1*");
            words.Add("2*");
            words.Add("3*");
            words.Add("7*");
            words.Add("9*");
            words.Add("10*");
            words.Add("12*");
            words.Add("16*");
            words.Add("30*");
            words[0] = prasnaHead;

            int rowIndex;
            // Column i takes words[i + 1], so the thirteen headings skip words[0].
            for (int i = 0; i < 13; i++)
                AddTableCell(table1[1, i], words[i + 1], Color.Gray, "IndianHeaderStyle");

            rowIndex = 0;
            // j runs over planet indexes 0–22 and skips 11, 12 and 13. Planets 0–10 go to rows
            // 2–12 (row = j + 2), and planets 14–22 use their own index as the row (14–22). Row 13
            // is therefore never filled. For example, j = 10 lands in row 12 and j = 14 in row 14.
            for (int j = 0; j < 23; j++)
            {
                if (j == 11 || j == 12 || j == 13)
                    continue;

                // With 11 already skipped, this branch only sees j from 0 to 10, and the else
                // branch only j from 14 to 22.
                if (j < 12)
                    rowIndex = j + 2;
                else
                    rowIndex = j;

                AddTableCell(table1[rowIndex, 0], HoroM.ThePlanet[j].LongName, Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[rowIndex, 1], HoroM.ThePlanet[j].StrPosStreng, Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[rowIndex, 2], HoroM.ThePlanet[j].RasiName, Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[rowIndex, 3], HoroM.ThePlanet[j].RasiDegree, Color.Gray, "IndianBodyStyle");
                // Columns 4 and 6–11 print a divisional rasi number from SVargas and the short
                // name of that rasi's lord from GetKingPlanetofRasi. A value of 5 prints as '5-'
                // followed by the lord's short name.
                AddTableCell(table1[rowIndex, 4], HoroM.SVargas[j, 0].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[j, 0])].ShortName, Color.Gray, "IndianBodyStyle");
                // Columns 5 and 12 use SVargas[j, 1] and SVargas[j, 8] directly as indexes into
                // ThePlanet, so those two divisions hold planet numbers, not rasi numbers.
                AddTableCell(table1[rowIndex, 5], HoroM.ThePlanet[HoroM.SVargas[j, 1]].ShortName, Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[rowIndex, 6], HoroM.SVargas[j, 2].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[j, 2])].ShortName, Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[rowIndex, 7], HoroM.SVargas[j, 3].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[j, 3])].ShortName, Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[rowIndex, 8], HoroM.SVargas[j, 4].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[j, 4])].ShortName, Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[rowIndex, 9], HoroM.SVargas[j, 5].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[j, 5])].ShortName, Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[rowIndex, 10], HoroM.SVargas[j, 6].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[j, 6])].ShortName, Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[rowIndex, 11], HoroM.SVargas[j, 7].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[j, 7])].ShortName, Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[rowIndex, 12], HoroM.ThePlanet[HoroM.SVargas[j, 8]].ShortName, Color.Gray, "IndianBodyStyle");
            }

            // The last row is merged across all thirteen columns so the Prasna12 closing text gets
            // the full width.
            table1.ApplyHorizontalMerge(23, 0, 12);
            AddTableCell(table1[23, 0], SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "Prasna12"), Color.Gray, "IndianHeaderStyle");

            // Write some Additional Empty Lines and the declaration linkon the end
            section1.AddParagraph().AppendText("\r\n");
            section1.AddParagraph().AppendHyperlink("https://soldavoweb.example", "© www.soldavoweb.example", HyperlinkType.WebLink);
            // Headers and footers are separate from the body, so adding them after the table still
            // places the heading on every page of this section.
            AddHeadersFooters(section1, prasnaHead);
        }

        //void FillHoroscopePage1(IWSection section)
        private void AddHeadersFooters(IWSection section, string Name)
        {
            // -------------------------------------------------------------Add Headers & Footers latteron
            IWParagraph paragraph1 = ((WTextBody)section.HeadersFooters.Header).AddParagraph();
            // Header: left-aligned star picture from Images/General under the program folder, then
            // the title after two spaces. Image.FromFile throws when that file is missing, which
            // ends the report before anything is saved.
            paragraph1.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Left;
            paragraph1.AppendPicture(Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Images", "General", "StarSmall.jpg")));
            paragraph1.AppendText("  " + Name + "\r\n");
            // A line shape 530 wide and 0 high draws a green rule under the title. The footer
            // repeats the same rule above the page numbers.
            Shape paragraphShape2 = paragraph1.AppendShape(AutoShapeType.Line, 530, 0);
            paragraphShape2.LineFormat.Color = System.Drawing.Color.Green;
            paragraphShape2.LineFormat.Weight = 1f;

            // The footer gets two paragraphs: this rule first, then the right-aligned page
            // numbering.
            Shape paragraphShape13 = ((WTextBody)section.HeadersFooters.Footer).AddParagraph().AppendShape(AutoShapeType.Line, 530, 0);
            paragraphShape13.LineFormat.Color = System.Drawing.Color.Green;
            paragraphShape13.LineFormat.Weight = 1f;

            // Gives 'Page N of M' at the right. PAGE and NUMPAGES are Word fields, so Word fills
            // in the numbers when it lays out the pages.
            IWParagraph paragraph4 = ((WTextBody)section.HeadersFooters.Footer).AddParagraph();
            paragraph4.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Right;
            paragraph4.AppendText("Page ");
            paragraph4.AppendField("Page", FieldType.FieldPage);
            paragraph4.AppendText(" of ");
            paragraph4.AppendField("NumPages", FieldType.FieldNumPages);


        }

        /// <summary>
        /// Writes three Saturn transit blocks: seven-and-a-half, Kandaka and Ashtama. Each block is
        /// a bold heading, the periods HoroM computes, and a general prediction text. The body
        /// paragraphs use IndianBodyStyle2, which only the match and full horoscope constructors
        /// register; this method is reached from BuildHoroscopeWordDoc.
        /// </summary>
        private void GocharaSaturnPeriods(IWSection section)
        {
            //Sa 7half
            string file1 = (HoroM.Sex == "Male") ? "GenPhalM" : "GenPhalF";    // To read the perdictions of Lagna


            // Any Sex value other than exactly 'Male', including null, selects the GenPhalF texts
            // for the three predictions below.
            IWParagraph paragraph1 = section.AddParagraph();
            paragraph1.ApplyStyle("IndianHeaderStyle");

            // The first heading paragraph carries two lines: the Gochara heading, then the
            // seven-and-a-half heading.
            paragraph1.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "GochHD") + "\r\n");
            paragraph1.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "Sa7halfHD0"));
            IWParagraph paragraph2 = section.AddParagraph();
            paragraph2.ApplyStyle("IndianBodyStyle2");
            // The computed periods come first, then the stored prediction text. A blank line
            // separates this block from the next heading.
            paragraph2.AppendText( HoroM.SevenHalfSaturnPeriods() + "\r\n");
            paragraph2.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Phal" + GenOpts.ConLanguage, "KeyID", "SevenHalf") + "\r\n\r\n");

            paragraph1 = section.AddParagraph();
            paragraph1.ApplyStyle("IndianHeaderStyle");
            paragraph1.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "SaKanHed0") + "\r\n");
            paragraph2 = section.AddParagraph();
            paragraph2.ApplyStyle("IndianBodyStyle2");
            paragraph2.AppendText(HoroM.KandakaSaturnPeriods() + "\r\n");
            paragraph2.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Phal" + GenOpts.ConLanguage, "KeyID", "Kandakan") + "\r\n\r\n");

            paragraph1 = section.AddParagraph();
            paragraph1.ApplyStyle("IndianHeaderStyle");
            paragraph1.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "Sa8AshHed0") + "\r\n");
            paragraph2 = section.AddParagraph();
            paragraph2.ApplyStyle("IndianBodyStyle2");
            paragraph2.AppendText(HoroM.AshtamnSaturnPeriods() + "\r\n");
            paragraph2.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Phal" + GenOpts.ConLanguage, "KeyID", "Ashtama") + "\r\n\r\n");



        }

        /// <summary>
        /// Lists the Vimsothari maha dasas from the dasa running at birth onward, optionally with
        /// antar and pratyantar rows and their prediction texts, all appended to one paragraph. The
        /// birth dasa is always listed. Each later maha dasa is listed only if it starts on or
        /// after dasaStartTime. The loop ends at the first such dasa that ends after dasaEndTime,
        /// or after nine passes.
        /// </summary>
        private void VimsothariDasaPredictions(DateTime dasaStartTime, DateTime dasaEndTime, IWSection section)
        {
            // OpenSubKey returns null when the key does not exist, and the GetValue calls below
            // would then throw NullReferenceException. The HoroOptions key must therefore exist
            // before this report is run.
            RegistryKey key1 = Registry.CurrentUser.OpenSubKey("Software\\SoldavoPROPHET2024\\HoroOptions");
            // Index is a dasa lord number and the value its length in years. The nine lengths add
            // up to 120, the divisor in the antar length formula below.
            int[] DasaYears = new int[] { 7, 20, 6, 10, 7, 18, 16, 19, 17 };  // Vimsothari years

            // PlntStr is indexed by dasa lord number, so it needs nine entries (0–8).
            List<string> PlntStr = SqlData.GetSqlDataGroupLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "DP", 0, 8);
            // Age0Str[0] is the section heading, and indexes 1–3 label the maha, antar and
            // pratyantar lords in each line.
            List<string> Age0Str = SqlData.GetSqlDataGroupLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "DA", 0, 3);
            // Unit labels handed to Age to format each age as years, months and days.
            string YYMMDD = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "YYMMDD");

            // The option is read from HoroOptions as text and parsed with bool.Parse; a value not
            // yet written counts as "False".
            bool AntharDasaBool = bool.Parse((string)key1.GetValue("AntharDasa", "False"));
            bool PratyantarDasaBool = bool.Parse((string)key1.GetValue("PratyantarDasa", "False"));
            bool PredictionsMahaDasaBool = bool.Parse((string)key1.GetValue("PredictionsMahaDasa", "False"));
            bool PredictionsAntharDasaBool = bool.Parse((string)key1.GetValue("PredictionsAntharDasa", "False"));
            IWParagraph paragraph0 = section.AddParagraph();
            paragraph0.ApplyStyle("IndianHeaderStyle");
            paragraph0.AppendText(Age0Str[0]);
            paragraph0 = section.AddParagraph();
            paragraph0.ApplyStyle("IndianBodyStyle2");

            // Lord of the dasa running at the moment of birth, used as the starting point of the
            // cycle.
            int DasaNo = HoroM.BalanceDasa.DasaNo;
         
            // The balance (the days left of the birth dasa) added to the birth time gives that
            // dasa's end. Example: with 5 of a 7-year dasa left, NextDasaDate is birth + 5 years.
            DateTime NextDasaDate = HoroM.Time.AddDays(HoroM.BalanceDasa.TotalDays);//  BirthDateTime + BalanceDasa;
            // Stepping back the full length gives the dasa's notional start, which lies before
            // birth. In the example it is 2 years before birth. Antar lengths are counted from
            // this date.
            DateTime StartDasaDate = NextDasaDate.AddYears(DasaYears[DasaNo] * -1);

            // The birth dasa line starts at the birth date, not at StartDasaDate. The age shown is
            // the time from birth to the dasa's end.
            paragraph0.AppendText(new Age(NextDasaDate - HoroM.Time, YYMMDD).AgeStringLong + " ," + Age0Str[1] + ":" + PlntStr[DasaNo] + ", " + HoroM.Time.ToString("dd-MM-yyyy") + " to " + NextDasaDate.ToString("dd-MM-yyyy") + "\r\n");  // Age
            // Either the maha prediction text or, when only antar rows follow, a dashed separator;
            // a separator is never written together with a prediction.
            if (PredictionsMahaDasaBool == true)
                paragraph0.AppendText(ReadDasaPrediction(DasaNo.ToString() + "__0", NextDasaDate));
            else if (AntharDasaBool == true)
                paragraph0.AppendText("--------------------------------------\r\n");

            // Each pass first lists the antars of the current maha dasa, if enabled. It then moves
            // DasaNo on cyclically (8 wraps to 0) and lists the next maha dasa if it falls in the
            // requested range.
            for (int n = 0; n < 9; n++)
            {
                // Lets the form process paint and input messages during the long text build.
                System.Windows.Forms.Application.DoEvents();
                if (AntharDasaBool == true)
                {

                    // x accumulates days from StartDasaDate. Each antar lasts Maha × Antar ×
                    // 365.25 / 120 days, so a 20-year maha with a 20-year antar gives 1217.5 days.
                    // Over all nine antars the total is Maha × 365.25 days.
                    double x = 0;
                    // Starts equal to StartDasaDate, so the first antar's start date is the maha
                    // dasa's start.
                    DateTime AprNextDasaDate = NextDasaDate.AddYears(DasaYears[DasaNo] * -1);
                    DateTime PreviousDasaDate;   // Just to allow overlaps in years
                    // Antars run in the cyclic lord order, beginning with the maha lord itself.
                    int AntharDasa = DasaNo;
                    for (int i = 0; i < 9; i++)
                    {
                        PreviousDasaDate = AprNextDasaDate;

                        // Grows from the running total x rather than from the previous end date,
                        // so each end is StartDasaDate plus all antar lengths so far.
                        x += DasaYears[DasaNo] * DasaYears[AntharDasa] * 365.25 / 120;     // Days of each Anthar dasa
                        AprNextDasaDate = StartDasaDate.AddDays(x);
                        // An antar that ends before birth is not printed, but its lord still
                        // advances. The next antar is then both timed and named correctly.
                        if (AprNextDasaDate < HoroM.Time)   // Dasa in Past
                        {
                            AntharDasa++;
                            if (AntharDasa > 8)
                                AntharDasa = 0;
                            continue;
                        }
                        

                        // Each printed antar shows the age at its end, then the maha and antar
                        // lord names.
                        paragraph0.AppendText(new Age(AprNextDasaDate - HoroM.Time, YYMMDD).AgeStringLong + ", " + Age0Str[1] + ":" + PlntStr[DasaNo] + " - " + Age0Str[2] + ":" + PlntStr[AntharDasa] + ", ");
                        // An antar already running at birth is shown as starting on the birth
                        // date.
                        if (PreviousDasaDate < HoroM.Time)
                            paragraph0.AppendText(HoroM.Time.ToString("dd-MM-yyyy") + " to ");
                        else
                            paragraph0.AppendText(PreviousDasaDate.ToString("dd-MM-yyyy") + " to ");

                        // The ninth antar is printed as ending at NextDasaDate, the maha dasa's
                        // year-based end, rather than at its day-count total.
                        if (i == 8)
                            paragraph0.AppendText(NextDasaDate.ToString("dd-MM-yyyy") + "\r\n");
                        else
                            paragraph0.AppendText(AprNextDasaDate.ToString("dd-MM-yyyy") + "\r\n");

                        // The antar prediction key is 'maha_antar', for example '1_3'. Maha keys
                        // use '__0', for example '1__0'.
                        if (PredictionsAntharDasaBool == true)
                            paragraph0.AppendText(ReadDasaPrediction(DasaNo.ToString() + "_" + AntharDasa, AprNextDasaDate) + "\r\n");
                        else if (PratyantarDasaBool == true)
                            paragraph0.AppendText("--------------------------------------------------------------------------\r\n");

                        // Pratyantar Part started
                        if (PratyantarDasaBool == true)
                        {
                            // y accumulates pratyantar days counted from PreviousDasaDate, the
                            // antar's start. Each lasts Maha × Antar × Pratyantar / 40 days, so 20
                            // × 20 × 6 / 40 = 60 days. The nine lengths add up to 3 × Maha × Antar
                            // days.
                            double y = 0;
                            DateTime Prtyn; // Just to allow overlaps in years
                            // The antar end minus this antar's length gives its start, the same
                            // instant as PreviousDasaDate. It is used as the start of the first
                            // pratyantar row.
                            DateTime AprPrwnDasaDdate = AprNextDasaDate.AddDays(DasaYears[DasaNo] * DasaYears[AntharDasa] * 365.25 / -120);  // Start date Mahadasa - Antharadas First prtyantar
                            // Pratyantars begin with the antar lord and follow the same cyclic
                            // order.
                            int PratyantarDasa = AntharDasa;
                            for (int j = 0; j < 9; j++)
                            {
                                Prtyn = AprPrwnDasaDdate;
                                y += DasaYears[DasaNo] * DasaYears[AntharDasa] * DasaYears[PratyantarDasa] / 40.0;   // Days of each PratyantarDasa
                                AprPrwnDasaDdate = PreviousDasaDate.AddDays(y);
                                // As with antars, a pratyantar that ends before birth is skipped
                                // but still moves the lord on.
                                if (AprPrwnDasaDdate < HoroM.Time)
                                {
                                    PratyantarDasa++;
                                    if (PratyantarDasa > 8)
                                        PratyantarDasa = 0;
                                    continue;
                                }

                                paragraph0.AppendText(new Age(AprPrwnDasaDdate - HoroM.Time, YYMMDD).AgeStringLong + ", " + Age0Str[1] + ":" + PlntStr[DasaNo] + " - " + Age0Str[2] + ":" + PlntStr[AntharDasa] + " - " + Age0Str[3] + ":" + PlntStr[PratyantarDasa] + ", ");

                                // A pratyantar already running at birth is shown as starting on
                                // the birth date.
                                if (Prtyn < HoroM.Time)
                                    paragraph0.AppendText(HoroM.Time.ToString("dd-MM-yyyy") + " to ");
                                else
                                    paragraph0.AppendText(Prtyn.ToString("dd-MM-yyyy") + " to ");

                                // The ninth pratyantar is printed as ending at the antar's end,
                                // AprNextDasaDate.
                                if (j == 8)
                                    paragraph0.AppendText(AprNextDasaDate.ToString("dd-MM-yyyy") + "\r\n");
                                else
                                    paragraph0.AppendText(AprPrwnDasaDdate.ToString("dd-MM-yyyy") + "\r\n");

                                // Advances the lord after a printed row; skipped rows advance it
                                // inside the check above.
                                PratyantarDasa++;
                                if (PratyantarDasa > 8)
                                    PratyantarDasa = 0;

                            }
                         
                        }




                        // Advances the antar lord after a printed antar; past antars advance it in
                        // their own branch.
                        AntharDasa++;
                        if (AntharDasa > 8)
                            AntharDasa = 0;

                    }
                }


                // From here Next Maha Dasa

                DasaNo++;
                // The old maha end becomes the new start, and the new end adds this lord's full
                // years.
                if (DasaNo > 8)
                    DasaNo = 0;
                // Start of the maha dasa that the next pass lists antars for.
                StartDasaDate = NextDasaDate;       // Pickup the sthart date of the MahaDasa
                NextDasaDate = NextDasaDate.AddYears(DasaYears[DasaNo]);   // Pciup the Next End and Startof the Mahadas (Whole Hindu Dasa)

                // Only a maha dasa starting on or after dasaStartTime is listed. The antar rows at
                // the top of the next pass are not checked against either time.
                if (StartDasaDate >= dasaStartTime)  // Only the Dasas starting after the entered start time
                {
                    // The first listed maha dasa ending after dasaEndTime stops the whole listing,
                    // including its antars.
                    if (NextDasaDate > dasaEndTime)            // Stop after the entered end time
                        break;

                    // Each later maha dasa line shows its age at the end, its lord, and its start
                    // and end dates.
                    paragraph0.AppendText(new Age(NextDasaDate - HoroM.Time, YYMMDD).AgeStringLong + ", " + Age0Str[1] + ":" + PlntStr[DasaNo] + ", " + StartDasaDate.ToString("dd-MM-yyyy") + " to " + NextDasaDate.ToString("dd-MM-yyyy") + "\r\n");  // Age
                    if (PredictionsMahaDasaBool == true)
                        paragraph0.AppendText(ReadDasaPrediction(DasaNo.ToString() + "__0", NextDasaDate) + "\r\n");
                    else if (AntharDasaBool == true)
                        paragraph0.AppendText("--------------------------------------\r\n");

                }

            }


        }

        //

        private string ReadDasaPrediction(string PlntNoStr, DateTime EndDt)
        {
            // Picks the table from calendar years alone, ignoring months: an end 21 years after
            // the birth year reads DhasaPhal10, and 22 years or more reads DhasaPhal20.
            string File1;
            File1 = (EndDt.Year - HoroM.Time.Year < 22) ? "DhasaPhal10" : "DhasaPhal20";

            // The key, such as '3__0' or '3_5', is matched in the DA_AP column, and the text is
            // taken from the Phal column of the configured language.
            return SqlData.GetSqlDataLite(SQLiteDataPath1, File1, "Phal" + GenOpts.ConLanguage, "DA_AP", PlntNoStr);
        }
        /// <summary>
        /// Writes a numbered yoga list from the Yogas object: every applicable yoga when AllApp is
        /// true, otherwise only the beneficial ones. Each entry's name, condition and result are
        /// read from the database by yoga ID. An empty list leaves only the heading and an empty
        /// paragraph.
        /// </summary>
        void YogaPredictions(Yogas Yoga_dobj, bool AllApp, IWSection section)
        {
            # region "Yoga Predictions"
            ArrayList AppYogaList;

            if (AllApp == true)
            {
                AppYogaList = Yoga_dobj.AllApplicableYogaList;
            }
            else
            {
                AppYogaList = Yoga_dobj.AllApplicableBenificialYogaList;
            }
            IWParagraph paragraph1 = section.AddParagraph();
            paragraph1.ApplyStyle("IndianHeaderStyle");
            paragraph1.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "Yoga01"));

            IWParagraph paragraph2 = section.AddParagraph();
            paragraph2.ApplyStyle("IndianBodyStyle2");

            int cntr = 1;

            // Entries are numbered from 1 in list order. Each gives 'n. name: condition', the
            // result on the next line, and a blank line after.
            foreach (YogaIdName YogaIndexName in AppYogaList)
            {
                // One database read per yoga, using the language from GenOpts.
                YogaData YoDa = SqlData.GetSqlDataYogaDetailesLite(SQLiteDataPath1, YogaIndexName.YogaID, GenOpts.ConLanguage);
                paragraph2.AppendText(cntr.ToString() + ". " + YoDa.Name + ": " + YoDa.Condition + "\r\n" + YoDa.Result + "\r\n\r\n");
                cntr++;
            }
            # endregion
        }
        /// <summary>
        /// Rasi-based predictions: a heading for each topic and one text each. Texts come from
        /// RasiPhalM or RasiPhalF by sex, read from the 'Detl'+language column by a
        /// 'planet_varga_distance' key. GetFielValueString builds that key from the planet's place
        /// counted from row 0 in the given varga.
        /// </summary>
        void DrawRasiPredictions(IWSection section)
        {
            // Any Sex value other than exactly 'Male' selects the female table.
            string file1 = (HoroM.Sex == "Male") ? "RasiPhalM" : "RasiPhalF";    // To read the perdictions of Rasi


            // Two headings follow one after the other before the first group of texts.
            IWParagraph paragraph1 = section.AddParagraph();
            paragraph1.ApplyStyle("IndianHeaderStyle");
            paragraph1.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PRDI0"));
            IWParagraph paragraph2 = section.AddParagraph();
            paragraph2.ApplyStyle("IndianHeaderStyle");
            paragraph2.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PRDI1"));

            IWParagraph paragraph3 = section.AddParagraph();
            paragraph3.ApplyStyle("IndianBodyStyle2");
            // The first topic reads planet 1 in vargas 0, 2, 3 and 4, one paragraph each.
            paragraph3.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(1, 0)) + "\r\n");
            paragraph3 = section.AddParagraph();
            paragraph3.ApplyStyle("IndianBodyStyle2");
            paragraph3.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(1, 2)) + "\r\n");
            paragraph3 = section.AddParagraph();
            paragraph3.ApplyStyle("IndianBodyStyle2");
            paragraph3.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(1, 3)) + "\r\n");
            paragraph3 = section.AddParagraph();
            paragraph3.ApplyStyle("IndianBodyStyle2");
            paragraph3.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(1, 4)) + "\r\n");


            IWParagraph paragraph4 = section.AddParagraph();
            paragraph4.ApplyStyle("IndianHeaderStyle");
            paragraph4.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PRDI2"));
            paragraph3 = section.AddParagraph();
            paragraph3.ApplyStyle("IndianBodyStyle2");
            // The remaining topics each read one planet in varga 0 (planets 4, 2, 7, 3, 12, 6 and
            // 5, in the order written).
            paragraph3.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(4, 0)) + "\r\n");


            IWParagraph paragraph5 = section.AddParagraph();
            paragraph5.ApplyStyle("IndianHeaderStyle");
            paragraph5.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PRDI3"));
            paragraph3 = section.AddParagraph();
            paragraph3.ApplyStyle("IndianBodyStyle2");
            paragraph3.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(2, 0)) + "\r\n");

            IWParagraph paragraph6 = section.AddParagraph();
            paragraph6.ApplyStyle("IndianHeaderStyle");
            paragraph6.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PRDI4"));
            paragraph3 = section.AddParagraph();
            paragraph3.ApplyStyle("IndianBodyStyle2");
            // Uses the rasi number of row 0 itself ('0_0_' plus SVargas[0, 0]) rather than
            // GetFielValueString. That method would always end in '_1' for row 0, because the
            // place is counted from row 0 itself.
            paragraph3.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", "0_0_" + HoroM.SVargas[0, 0].ToString()) + "\r\n");


            IWParagraph paragraph7 = section.AddParagraph();
            paragraph7.ApplyStyle("IndianHeaderStyle");
            paragraph7.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PRDI5"));
            paragraph3 = section.AddParagraph();
            paragraph3.ApplyStyle("IndianBodyStyle2");
            paragraph3.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(7, 0)) + "\r\n");


            IWParagraph paragraph8 = section.AddParagraph();
            paragraph8.ApplyStyle("IndianHeaderStyle");
            paragraph8.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PRDI6"));
            paragraph3 = section.AddParagraph();
            paragraph3.ApplyStyle("IndianBodyStyle2");
            paragraph3.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(3, 0)) + "\r\n");

            IWParagraph paragraph9 = section.AddParagraph();
            paragraph9.ApplyStyle("IndianHeaderStyle");
            paragraph9.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PRDI7"));
            paragraph3 = section.AddParagraph();
            paragraph3.ApplyStyle("IndianBodyStyle2");
            paragraph3.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(12, 0)) + "\r\n");


            IWParagraph paragraph10 = section.AddParagraph();
            paragraph10.ApplyStyle("IndianHeaderStyle");
            paragraph10.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PRDI8"));
            paragraph3 = section.AddParagraph();
            paragraph3.ApplyStyle("IndianBodyStyle2");
            paragraph3.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(6, 0)) + "\r\n");


            IWParagraph paragraph11 = section.AddParagraph();
            paragraph11.ApplyStyle("IndianHeaderStyle");
            paragraph11.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PRDI9"));
            paragraph3 = section.AddParagraph();
            paragraph3.ApplyStyle("IndianBodyStyle2");
            paragraph3.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Detl" + GenOpts.ConLanguage, "Pl_Di_Bh", GetFielValueString(5, 0)) + "\r\n");
        }
        /// <summary>
        /// Writes one heading and one text. The text is keyed 'Leg' plus the rasi number in
        /// SVargas[0, 0], from GenPhalM or GenPhalF by sex. The heading here uses the body style,
        /// not the header style.
        /// </summary>
        private void LagnaPredictions(IWSection section)
        {
            string file1 = (HoroM.Sex == "Male") ? "GenPhalM" : "GenPhalF";    // To read the perdictions of Lagna


            IWParagraph paragraph1 = section.AddParagraph();
            paragraph1.ApplyStyle("IndianBodyStyle2");
            paragraph1.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "LegPrdHD"));
            IWParagraph paragraph2 = section.AddParagraph();
            paragraph2.ApplyStyle("IndianBodyStyle2");
            // For rasi number 7 the key is 'Leg7', with no offset added.
            paragraph2.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Phal" + GenOpts.ConLanguage, "KeyID", "Leg" + HoroM.SVargas[0, 0].ToString()) + "\r\n");
            

        }
        /// <summary>
        /// Keys are built from HoroM.Panchanga, with the zero-based numbers made one-based. For
        /// example, Star 0 reads 'Nak1', Star 0 with pada 2 reads 'Nak1,2' and Thithi 4 reads
        /// 'TiTi5'. The weekday uses 'Day' plus (Week + 1).
        /// </summary>
        private void PanchangaPredictions(IWSection section)
        {
            string file1 = (HoroM.Sex == "Male") ? "GenPhalM" : "GenPhalF";    // To read the perdictions of Lagna

            IWParagraph paragraph6 = section.AddParagraph();
            paragraph6.ApplyStyle("IndianHeaderStyle");
            paragraph6.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PanPrdHD"));
            IWParagraph paragraph1 = section.AddParagraph();
            paragraph1.ApplyStyle("IndianBodyStyle2");
            paragraph1.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Phal" + GenOpts.ConLanguage, "KeyID", "Nak" + (HoroM.Panchanga.Star + 1).ToString()) + "\r\n");
            IWParagraph paragraph2 = section.AddParagraph();
            paragraph2.ApplyStyle("IndianBodyStyle2");
            // StarPada is used as stored, without adding one.
            paragraph2.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Phal" + GenOpts.ConLanguage, "KeyID", "Nak" + (HoroM.Panchanga.Star + 1).ToString() + "," + HoroM.Panchanga.StarPada.ToString()) + "\r\n");
            IWParagraph paragraph3 = section.AddParagraph();
            paragraph3.ApplyStyle("IndianBodyStyle2");
            paragraph3.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Phal" + GenOpts.ConLanguage, "KeyID", "TiTi" + (HoroM.Panchanga.Thithi + 1).ToString()) + "\r\n");


            IWParagraph paragraph4 = section.AddParagraph();
            paragraph4.ApplyStyle("IndianBodyStyle2");
            // The karanam text takes two reads. First, row 'T' plus Thithi (not incremented) in
            // column 'KarNo' plus Karanam of the TITHI table gives a value. That value then
            // becomes the key 'Kar' plus the value in the prediction table.
            paragraph4.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Phal" + GenOpts.ConLanguage, "KeyID", "Kar" + SqlData.GetSqlDataLite(SQLiteDataPath1, "TITHI", "KarNo" + HoroM.Panchanga.Karanam.ToString(), "IdStr", "T" + HoroM.Panchanga.Thithi.ToString())) + "\r\n");

            IWParagraph paragraph5 = section.AddParagraph();
            paragraph5.ApplyStyle("IndianBodyStyle2");
            paragraph5.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Phal" + GenOpts.ConLanguage, "KeyID", "Yog" + (HoroM.Panchanga.NithayYoga + 1).ToString()) + "\r\n");

            IWParagraph paragraph9 = section.AddParagraph();
            paragraph9.ApplyStyle("IndianBodyStyle2");
            paragraph9.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Phal" + GenOpts.ConLanguage, "KeyID", "Yog" + (HoroM.Panchanga.NithayYoga + 1).ToString()) + "\r\n");


            IWParagraph paragraph7 = section.AddParagraph();
            paragraph7.ApplyStyle("IndianBodyStyle2");
            // Week is taken from the Malayalam date of the chart, not from the panchanga.
            paragraph7.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, file1, "Phal" + GenOpts.ConLanguage, "KeyID", "Day" + (HoroM.MalDate.Week + 1).ToString()) + "\r\n");
            

        }
        /// <summary>
        /// Writes the ashtakavarga as a 10×14 table built from BuildAshtavargaString. It then draws
        /// eight small charts from rows 1–8 of the same strings, four per borderless table row.
        /// Every row string must split into at least 14 '?' fields.
        /// </summary>
        private void DrawAshtaVargam(IWSection section)
        {
            // Display Ashtaka Varga

            string[] words;
            IWTable table1 = section.AddTable();
            // Autofit the table
            table1.TableFormat.IsAutoResized = true;
            // Ten rows: one merged heading and nine data rows, with fourteen columns each.
            table1.ResetCells(10, 14); // Completely reset rows and colls
            table1.ApplyHorizontalMerge(0, 0, 13);
            AddTableCell(table1[0, 0], SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "AHTAK1"), Color.Black, "IndianHeaderStyle");

            // Must return at least nine row strings: index 0 is the column row of the table and
            // indexes 1–8 are also drawn as charts.
            string[] AshVargarows = HoroM.BuildAshtavargaString(HoroM.AshVarga);
            words = AshVargarows[0].Split('?');

            // Rows 0 and 1, the heading and the column row, repeat at the top of each page the
            // table runs onto.
            WTableRow row = table1.Rows[0];
            row.IsHeader = true;
            row = table1.Rows[1];
            row.IsHeader = true;


            // Table rows 1–9 take AshVargarows[0–8] (row = j + 1).
            for (int j = 0; j < 9; j++)
            {
                words = AshVargarows[j].Split('?');
                for (int i = 0; i < 14; i++)
                {
                    AddTableCell(table1[j + 1, i], words[i], Color.Black, "IndianBodyStyle");
                }
            }

            section.AddParagraph().AppendText(" ");

            //--------

            table1 = section.AddTable();
            // Autofit the table
            table1.TableFormat.IsAutoResized = true;

            // A second table with no reset is built row by row. Each AddCell adds one chart cell
            // to the row.
            row = table1.AddRow();

            WTableCell cell = row.AddCell();
            cell.CellFormat.Borders.Color = Color.White;
            // Each chart is drawn from one '?'-split row at 100×100. White cell borders hide the
            // table lines around it.
            cell.AddParagraph().AppendPicture(HoroM.DrawAshtakChartNew(AshVargarows[1].Split('?'), new Size(100, 100), CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize));
            
            WTableCell cell1 = row.AddCell();
            cell1.CellFormat.Borders.Color = Color.White;
            cell1.AddParagraph().AppendPicture(HoroM.DrawAshtakChartNew(AshVargarows[2].Split('?'), new Size(100, 100), CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize));

            WTableCell cell2 = row.AddCell();
            cell2.CellFormat.Borders.Color = Color.White;
            cell2.AddParagraph().AppendPicture(HoroM.DrawAshtakChartNew(AshVargarows[3].Split('?'), new Size(100, 100), CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize));

            WTableCell cell3 = row.AddCell();
            cell3.CellFormat.Borders.Color = Color.White;
            cell3.AddParagraph().AppendPicture(HoroM.DrawAshtakChartNew(AshVargarows[4].Split('?'), new Size(100, 100), CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize));

            table1 = section.AddTable();

            row = table1.AddRow();

            WTableCell cell01 = row.AddCell();
            cell01.CellFormat.Borders.Color = Color.White;
            cell01.AddParagraph().AppendPicture(HoroM.DrawAshtakChartNew(AshVargarows[5].Split('?'), new Size(100, 100), CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize));



            WTableCell cell11 = row.AddCell();
            cell11.CellFormat.Borders.Color = Color.White;
            cell11.AddParagraph().AppendPicture(HoroM.DrawAshtakChartNew(AshVargarows[6].Split('?'), new Size(100, 100), CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize));

            WTableCell cell21 = row.AddCell();
            cell21.CellFormat.Borders.Color = Color.White;
            cell21.AddParagraph().AppendPicture(HoroM.DrawAshtakChartNew(AshVargarows[7].Split('?'), new Size(100, 100), CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize));


            
            WTableCell cell31 = row.AddCell();
            cell31.CellFormat.Borders.Color = Color.White;
            // The last chart, from row 8, is drawn larger at 150×150.
            cell31.AddParagraph().AppendPicture(HoroM.DrawAshtakChartNew(AshVargarows[8].Split('?'), new Size( 150, 150), CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize));

            section.AddParagraph().AppendText(" ");
        }
        /// <summary>
        /// Varga table: 14 rows by 10 columns. Row 0 is a merged heading and row 1 holds ten labels
        /// from SHAD2 split on '?'. Rows 2–12 show planets 0–10 and row 13 a merged note. Columns
        /// follow the Prasnam scheme of rasi number plus lord name.
        /// </summary>
        private void DrawShadVargam(IWSection section)
        {
            // Display VARGA 
            string[] words = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "SHAD2").Split('?');

            IWTable table1 = section.AddTable();
            // Autofit the table
            table1.TableFormat.IsAutoResized = true;

            // Rows 0 and 1 are marked as header rows, so they repeat on each page.
            table1.ResetCells(14, 10);
            table1.Rows[0].IsHeader = true;
            table1.Rows[1].IsHeader = true;
            table1.ApplyHorizontalMerge(0, 0, 9);
            AddTableCell(table1[0, 0], SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "SHAD1"), Color.Black, "IndianHeaderStyle");

            for (int i = 0; i < 10; i++)
            { AddTableCell(table1[1, i], words[i], Color.Black, "IndianHeaderStyle"); }

            // Planet j goes to row j + 2, so planet 10 lands in row 12.
            for (int j = 0; j < 11; j++)
            {
                AddTableCell(table1[j + 2, 0], HoroM.ThePlanet[j].LongName, Color.Black, "IndianBodyStyle");
                AddTableCell(table1[j + 2, 1], HoroM.SVargas[j, 0].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[j, 0])].ShortName, Color.Black, "IndianBodyStyle");
                // Columns 2 and 9 treat SVargas[j, 1] and SVargas[j, 8] as planet indexes and
                // print only a short name.
                AddTableCell(table1[j + 2, 2], HoroM.ThePlanet[HoroM.SVargas[j, 1]].ShortName, Color.Black, "IndianBodyStyle");
                AddTableCell(table1[j + 2, 3],  HoroM.SVargas[j, 2].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[j, 2])].ShortName, Color.Black, "IndianBodyStyle");
                AddTableCell(table1[j + 2, 4],  HoroM.SVargas[j, 3].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[j, 3])].ShortName, Color.Black, "IndianBodyStyle");
                AddTableCell(table1[j + 2, 5],  HoroM.SVargas[j, 4].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[j, 4])].ShortName, Color.Black, "IndianBodyStyle");
                AddTableCell(table1[j + 2, 6],  HoroM.SVargas[j, 5].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[j, 5])].ShortName, Color.Black, "IndianBodyStyle");
                AddTableCell(table1[j + 2, 7], HoroM.SVargas[j, 6].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[j, 6])].ShortName, Color.Black, "IndianBodyStyle");
                AddTableCell(table1[j + 2, 8],  HoroM.SVargas[j, 7].ToString() + "-" + HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.SVargas[j, 7])].ShortName, Color.Black, "IndianBodyStyle");
                AddTableCell(table1[j + 2, 9],  HoroM.ThePlanet[HoroM.SVargas[j, 8]].ShortName, Color.Black, "IndianBodyStyle");
            }

            table1.ApplyHorizontalMerge(13, 0, 9);
            AddTableCell(table1[13, 0], SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "SHAD3"), Color.Black, "IndianBodyStyle");
            section.AddParagraph().AppendText(" ");
        }

        /// <summary>
        /// Draws chart kinds 2, 3 and 5 in one row and kinds 6 and 7 in a second, each at 190×190
        /// in a white-bordered cell. A line break separates the two one-row tables.
        /// </summary>
        private void DrawAllAmsakaRasiChars(IWSection section)
        {
            IWTable table1 = section.AddTable();
            WTableRow row = table1.AddRow();


            WTableCell cell = row.AddCell();
            cell.CellFormat.Borders.Color = Color.White;
            // Each call renders a fresh image from HoroM, using the program folder for its
            // resources and the configured font and religious symbol.
            cell.AddParagraph().AppendPicture(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(190, 190), 2, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));
            WTableCell cell1 = row.AddCell();
            cell1.CellFormat.Borders.Color = Color.White;
            cell1.AddParagraph().AppendPicture(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(190, 190), 3, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));
            WTableCell cell2 = row.AddCell();
            cell2.CellFormat.Borders.Color = Color.White;
            cell2.AddParagraph().AppendPicture(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(190, 190), 5, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));

            // Also keeps the second one-row table from joining the first.
            section.AddParagraph().AppendBreak(BreakType.LineBreak);


            table1 = section.AddTable();
            row = table1.AddRow();

            WTableCell cell10 = row.AddCell();
            cell10.CellFormat.Borders.Color = Color.White;
            cell10.AddParagraph().AppendPicture(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(190, 190), 6, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));
            WTableCell cell11 = row.AddCell();
            cell11.CellFormat.Borders.Color = Color.White;
            cell11.AddParagraph().AppendPicture(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(190, 190), 7, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));
            section.AddParagraph().AppendBreak(BreakType.LineBreak);
        }
        /// <summary>
        /// Three 190×190 charts of kinds 9, 10 and 11 side by side in one autofit, white-bordered
        /// row.
        /// </summary>
        private void DrawBhavamChakram(IWSection section)
        {
            IWTable table1 = section.AddTable();
            // Autofit the table
            table1.TableFormat.IsAutoResized = true;

            WTableRow row = table1.AddRow();

            WTableCell cell = row.AddCell();
            cell.CellFormat.Borders.Color = Color.White;
            // Same call as the other charts; only the kind number changes.
            cell.AddParagraph().AppendPicture(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(190, 190), 9, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));
            WTableCell cell1 = row.AddCell();
            cell1.CellFormat.Borders.Color = Color.White;
            cell1.AddParagraph().AppendPicture(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(190, 190), 10, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));
            WTableCell cell2 = row.AddCell();
            cell2.CellFormat.Borders.Color = Color.White;
            cell2.AddParagraph().AppendPicture(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(190, 190), 11, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));
            section.AddParagraph().AppendText(" ");
        }
        /// <summary>
        /// Papa table, 6×8. Row 0 is a merged heading chosen by OnBhava and row 1 holds eight
        /// labels from Papa2. Rows 2–4 show PapaStr[0–2] of the bhava or rasi set, and row 5 a
        /// merged summary. Each PapaStr row must split into at least eight '?' fields.
        /// </summary>
        private void PapaValueOnBhavaAndRasi(bool OnBhava, IWSection section)
        {
            string cellText;

            // Papa1b heads the bhava values and Papa1a the rasi values.
            if (OnBhava == true)
                cellText = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "Papa1b");
            else
                cellText = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "Papa1a");
            // Eight labels separated by '?', one per column of row 1.
            string[] words = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "Papa2").Split('?');// An array for 8, there after rach one to 8 individual
            

            IWTable table1 = section.AddTable();
            // Autofit the table
            table1.TableFormat.IsAutoResized = true;
            
            table1.ResetCells(6, 8);
            
            table1.ApplyHorizontalMerge(0, 0, 7);
            AddTableCell(table1[0, 0], cellText, Color.Black, "IndianHeaderStyle");
            for (int i = 0; i < 8; i++)
                AddTableCell(table1[1, i], words[i], Color.Black, "IndianHeaderStyle");

            table1.Rows[0].IsHeader = true;
            table1.Rows[1].IsHeader = true;

            for (int j = 0; j < 3; j++)
            {

                // The same OnBhava choice that picked the heading picks the values, so heading and
                // data always match.
                if (OnBhava == true)
                    words = HoroM.PapaValuesBhava.PapaStr[j].Split('?');
                else
                    words = HoroM.PapaValuesRasi.PapaStr[j].Split('?');

                for (int i = 0; i < 8; i++)
                {
                    AddTableCell(table1[j + 2, i], words[i], Color.Black, "IndianBodyStyle");
                }
            }
            // The summary turns PapaStr[3] into one line: each '?' becomes ' = ' and each CRLF a
            // space, so 'A?5\r\nB?3' reads 'A = 5 B = 3'. The exception headings configured in the
            // registry follow after a period and a line break.
            if (OnBhava == true)
                cellText = HoroM.PapaValuesBhava.PapaStr[3].Replace("?", " = ").Replace("\r\n", " ") + ".\r\n" + Miscellaneous.BuildExceptionsHeds(Miscellaneous.GetRegistryHoroPapaExceptions(), SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PapaException"));
            else
                cellText = HoroM.PapaValuesRasi.PapaStr[3].Replace("?", " = ").Replace("\r\n", " ") + ".\r\n" + Miscellaneous.BuildExceptionsHeds(Miscellaneous.GetRegistryHoroPapaExceptions(), SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PapaException"));

            // Row 5 spans all eight columns for the summary.
            table1.ApplyHorizontalMerge(5, 0, 7);
            AddTableCell(table1[5, 0], cellText, Color.Black, "IndianHeaderStyle");
            section.AddParagraph().AppendText(" ");
        }
        /// <summary>
        /// Bhava table, 14×6. It has a merged heading and six column heads, then one row per bhava
        /// 1–12. Each bhava row shows its three Bhava degrees as text and two fields from
        /// BuildPlanetsBhavaRasiString(9).
        /// </summary>
        private void DrawBhavaTable(IWSection section)
        {
            // The code reads words[0]–words[6], so this read must give at least seven entries.
            List<string> words = SqlData.GetSqlDataGroupLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "BHAVA", 1, 8);
            // Must give twelve row strings, each with a '?' between the two text fields.
            string[] rows = HoroM.BuildPlanetsBhavaRasiString(9);

            IWTable table1 = section.AddTable();
            // Autofit the table
            table1.TableFormat.IsAutoResized = true;


            table1.ResetCells(14, 6);



            table1.ApplyHorizontalMerge(0, 0, 5);
            AddTableCell(table1[0, 0], words[0], Color.Black, "IndianHeaderStyle");
            for (int i = 0; i < 6; i++)
                AddTableCell(table1[1, i], words[i + 1], Color.Black, "IndianHeaderStyle");

            table1.Rows[0].IsHeader = true;
            table1.Rows[1].IsHeader = true;

            // Bhava j goes to row j + 2 and is numbered j + 1 in column 0.
            for (int j = 0; j < 12; j++)
            {
                int k = j + 2;
                AddTableCell(table1[k, 0], (j + 1).ToString(), Color.Black, "EnglishBodyStyle");

                // DegreeToString is called with false for all three columns.
                AddTableCell(table1[k, 1], Planets.DegreeToString(HoroM.Bhava[j, 0], false), Color.Black, "EnglishBodyStyle");
                AddTableCell(table1[k, 2], Planets.DegreeToString(HoroM.Bhava[j, 1], false), Color.Black, "EnglishBodyStyle");
                AddTableCell(table1[k, 3], Planets.DegreeToString(HoroM.Bhava[j, 2], false), Color.Black, "EnglishBodyStyle");

                string[] RowsWrd = rows[j].Split('?');
                // An empty second field is printed as '-' so the cell is not left blank.
                if (RowsWrd[1] == string.Empty)     // For Pando and Prabha Kuja
                    RowsWrd[1] = "-";

                AddTableCell(table1[k, 4], RowsWrd[0], Color.Black, "IndianBodyStyle");
                AddTableCell(table1[k, 5], RowsWrd[1], Color.Black, "IndianBodyStyle");
            }

            section.AddParagraph().AppendText("  ");
        }
        /// <summary>
        /// Planet positions table, 16×6: a merged heading with a legend, six column heads, then
        /// fourteen planets. The database headings are rearranged before use.
        /// </summary>
        private void FillHoroscopePage3PlanetPositions(IWSection section)
        {
            // The code reads words1[0]–words1[12], so this read must give at least thirteen
            // entries.
            List<string> words1 = SqlData.GetSqlDataGroupLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PLNPOS", 0, 12);
            // words1[0] gains a legend of words1[8], [9] and [10] after '>', '<' and '@'. After
            // the shuffle, headings 0–5 are: words1[1], words1[3];words1[2], words1[11],
            // words1[4], words1[12], and the old words1[5].
            words1[0] = words1[0] + " (> " + words1[8] + ", < " + words1[9] + ", @ " + words1[10] + ")";
            words1[2] = words1[3] + ";" + words1[2];
            words1[3] = words1[11];
            words1[6] = words1[5];
            words1[5] = words1[12];


            IWTable table1 = section.AddTable();
            // Autofit the table
            table1.TableFormat.IsAutoResized = true;


            table1.ResetCells(16, 6);
            table1.Rows[0].IsHeader = true;
            table1.Rows[1].IsHeader = true;
            table1.ApplyHorizontalMerge(0, 0, 5);
            AddTableCell(table1[0, 0], words1[0], Color.Black, "IndianHeaderStyle");

            for (int i = 0; i < 6; i++)
            { AddTableCell(table1[1, i], words1[i + 1], Color.Black, "IndianHeaderStyle"); }

            // Planets 0–13 fill rows 2–15 (row = j + 2).
            for (int j = 0; j < 14; j++)
            {
                int k = j + 2;
                AddTableCell(table1[k, 0], HoroM.ThePlanet[j].LongName, Color.Black, "IndianBodyStyle");
                AddTableCell(table1[k, 1], HoroM.ThePlanet[j].RasiName + ";" + HoroM.ThePlanet[j].RasiDegree, Color.Black, "IndianBodyStyle");
                AddTableCell(table1[k, 2], HoroM.ThePlanet[j].StrPosStreng, Color.Black, "IndianBodyStyle");
                // The rasi lord is found from RasiNumber and printed by its short name.
                AddTableCell(table1[k, 3], HoroM.ThePlanet[Planets.GetKingPlanetofRasi(HoroM.ThePlanet[j].RasiNumber)].ShortName, Color.Black, "IndianBodyStyle");
                AddTableCell(table1[k, 4], HoroM.ThePlanet[j].StrDhristi, Color.Black, "IndianBodyStyle");
                AddTableCell(table1[k, 5], HoroM.ThePlanet[j].RasiStar, Color.Black, "IndianBodyStyle");
            }
            section.AddParagraph().AppendText("  ");
        }
        /// <summary>
        /// Writes text into a cell as a new paragraph with the named style, and gives the cell a
        /// 0.5-point single border in the given colour. Each call adds a paragraph, so writing
        /// twice to one cell gives two lines. Callers pass Color.White where no grid should show.
        /// </summary>
        private void AddTableCell(WTableCell cell, string CellText, Color CellBorderColor, string ParagraphStyle)
        {
            // A null value prints as 'xx' rather than failing or leaving the cell empty.
            if (CellText == null)
                CellText = "xx";
            // A table cell is a text body, so the cast lets a paragraph be added to it.
            IWParagraph paragragh = ((WTextBody)cell).AddParagraph();
            paragragh.ApplyStyle(ParagraphStyle);
            paragragh.AppendText(CellText);
            // Border settings are made per cell, so they take precedence over the table-level
            // borders set by the callers.
            cell.CellFormat.Borders.Color = CellBorderColor;
            cell.CellFormat.Borders.LineWidth = 0.5f;
            cell.CellFormat.Borders.BorderType = BorderStyle.Single;
        }

        //===============================================
        private void DrawRasiNavamsaChart(IWSection section)
        {
            IWTable table1 = section.AddTable();
            table1.TableFormat.IsAutoResized = true;
            WTableRow row = table1.AddRow();

            WTableCell cell = row.AddCell();
            cell.CellFormat.Borders.Color = Color.White;
            // Two 280×280 charts of kinds 0 and 4 side by side in white-bordered cells. The same
            // pair appears on the match face page at 230×230.
            cell.AddParagraph().AppendPicture(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(280, 280), 0, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));
            WTableCell cell1 = row.AddCell();
            cell1.CellFormat.Borders.Color = Color.White;
            cell1.AddParagraph().AppendPicture(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(280, 280), 4, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));

            section.AddParagraph().AppendText("\r\n");
            section.AddParagraph().AppendHyperlink("https://soldavoweb.example", "© www.soldavoweb.example", HyperlinkType.WebLink);
            section.AddParagraph().AppendText("\r\n");
        }
        /// <summary>
        /// Face page: a 15×2 table of labels and values. Labels come from the PG1 group and values
        /// from HoroM. Some values are formatted in the configured language, others in English.
        /// </summary>
        private void FillHoroscopePage1(IWSection section)
        {
            // Section 1 - This is the first sectin which will give birth data and Painchanga

            IWTable table1 = section.AddTable();
            // Autofit the table
            table1.TableFormat.IsAutoResized = true;

            // Fifteen rows, one for each entry below from row 0 to row 14.
            table1.ResetCells(15, 2);
            // With no table border and white cell borders from AddTableCell, the table shows no
            // grid.
            table1.TableFormat.Borders.BorderType = BorderStyle.None;

            // The rows read words[0]–words[16], so seventeen entries are needed.
            List<string> words = SqlData.GetSqlDataGroupLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PG1", 1, 17);
            AddTableCell(table1[0, 0], words[0], Color.White, "IndianBodyStyle");
            AddTableCell(table1[0, 1], HoroM.Name + ", " + HoroM.Sex, Color.White, "EnglishBodyStyle");
            AddTableCell(table1[1, 0], words[1], Color.White, "IndianBodyStyle");
            AddTableCell(table1[1, 1], HoroM.Time.ToString("dd-MM-yyyy, hh:mm:ss tt, dddd"), Color.White, "EnglishBodyStyle");
            AddTableCell(table1[2, 0], words[2], Color.White, "IndianBodyStyle");
            AddTableCell(table1[2, 1], HoroM.Location.District + ", " + HoroM.Location.State, Color.White, "EnglishBodyStyle");
            AddTableCell(table1[3, 0], words[3], Color.White, "IndianBodyStyle");
            AddTableCell(table1[3, 1], HoroM.Location.LatString + "," + HoroM.Location.LonString, Color.White, "EnglishBodyStyle");
            AddTableCell(table1[4, 0], words[4], Color.White, "IndianBodyStyle");
            AddTableCell(table1[4, 1], HoroM.SunRise.ToString("hh:mm:ss tt") + ", " + HoroM.SunSet.ToString("hh:mm:ss tt"), Color.White, "EnglishBodyStyle");

            // Joins the saka date, ayanam, rethu, date, weekday, time and kalidhinam in one cell,
            // in the configured language.
            MalDateTimeString MalDTStr = Horoscope.MalDateTimeStr(HoroM.MalDate, GenOpts.ConLanguage);
            AddTableCell(table1[5, 0], words[5], Color.White, "IndianBodyStyle");
            AddTableCell(table1[5, 1], MalDTStr.SakaDate + ", " + MalDTStr.Ayanam + ", " + MalDTStr.Rethu + ", " + MalDTStr.Date + ", " + MalDTStr.Week + ", " + MalDTStr.Time + ", " + MalDTStr.Kalidhinam, Color.White, "IndianBodyStyle");


            // Star, thithi, karanam and nithya yoga strings with their nazika parts fill rows
            // 6–11.
            PanchagaString NakTitYoga = Horoscope.PanchangaStr(HoroM.Panchanga, GenOpts.ConLanguage);

            AddTableCell(table1[6, 0], words[6], Color.White, "IndianBodyStyle");
            AddTableCell(table1[6, 1], NakTitYoga.Star + ", " + NakTitYoga.StarPada + ", " + NakTitYoga.StarNazika, Color.White, "IndianBodyStyle");
            AddTableCell(table1[7, 0], words[7], Color.White, "IndianBodyStyle");
            AddTableCell(table1[7, 1], NakTitYoga.StarMis1, Color.White, "IndianBodyStyle");
            AddTableCell(table1[8, 0], words[8], Color.White, "IndianBodyStyle");
            AddTableCell(table1[8, 1], NakTitYoga.StarMis2, Color.White, "IndianBodyStyle");
            AddTableCell(table1[9, 0], words[9], Color.White, "IndianBodyStyle");
            AddTableCell(table1[9, 1], NakTitYoga.Thithi + "," + NakTitYoga.ThithiNazika, Color.White, "IndianBodyStyle");
            AddTableCell(table1[10, 0], words[10], Color.White, "IndianBodyStyle");
            AddTableCell(table1[10, 1], NakTitYoga.Karanam + ", " + NakTitYoga.KaranamNazika, Color.White, "IndianBodyStyle");
            AddTableCell(table1[11, 0], words[11], Color.White, "IndianBodyStyle");
            AddTableCell(table1[11, 1], NakTitYoga.NithayYoga + ", " + NakTitYoga.NithayYogaNazika, Color.White, "IndianBodyStyle");
            AddTableCell(table1[12, 0], words[12] + ", " + words[13], Color.White, "IndianBodyStyle");
            // Two rasis are named by number: 'RASI' plus SVargas[0, 0] and 'RASI' plus SVargas[2,
            // 0], each looked up in the heading strings.
            AddTableCell(table1[12, 1], SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "RASI" + HoroM.SVargas[0, 0].ToString()) + ", " + SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "RASI" + HoroM.SVargas[2, 0].ToString()), Color.White, "IndianBodyStyle");
            AddTableCell(table1[13, 0], words[14] + ", " + words[15], Color.White, "IndianBodyStyle");
            AddTableCell(table1[13, 1], HoroM.AyanaStr + ", " + HoroM.SidTimeStr, Color.White, "EnglishBodyStyle");
            AddTableCell(table1[14, 0], words[16], Color.White, "IndianBodyStyle");
            // The balance dasa text in the configured language closes the table.
            AddTableCell(table1[14, 1], Horoscope.BalanceDasaStr(HoroM.BalanceDasa, GenOpts.ConLanguage), Color.White, "IndianBodyStyle");
            section.AddParagraph().AppendText("  ");
        }

        /// <summary>
        /// Builds a 'planet_varga_distance' key, where the distance is the planet's place counted
        /// from row 0 of SVargas in the same varga, from 1 to 12.
        /// </summary>
        private string GetFielValueString(int pl, int vargam)
        {
            // Example: planet in rasi 3 and row 0 in rasi 10 gives 1 + 3 − 10 = −6.
            int PlanetLagnamRasiDiff = 1 + HoroM.SVargas[pl, vargam] - HoroM.SVargas[0, vargam];
            // Wraps to 1–12: the −6 above becomes 6, while planet 10 over row 0 in 3 gives 8
            // directly. The same rasi gives 1.
            if (PlanetLagnamRasiDiff <= 0)
                PlanetLagnamRasiDiff += 12;
            // For planet 1 in varga 2 with distance 6, the key is '1_2_6'.
            return pl.ToString() + "_" + vargam.ToString() + "_" + PlanetLagnamRasiDiff.ToString();
        }
        /// <summary>
        /// Lists dates in [dateFrom, dateTo] when the Moon is back in the birth star. Each line
        /// gives the Gregorian and Malayalam date, star, thithi and nithya yoga. isMonthly true
        /// lists every return; false lists only returns that fall in the Malayalam month of birth.
        /// </summary>
        private string GetStarList(LatLonStr latlonStr, DateTime bDateTime, DateTime dateFrom, DateTime dateTo, bool isMonthly)
        {
            // Lines are appended with CRLF; the method returns an empty string when no date in the
            // range matches.
            string StarList = "";
            // A single Planets object is set up with the Lahiri ayanamsa for the birth location,
            // and every date below is computed with it.
            Planets P = new Planets(new LatLonLoc(latlonStr), Ayanamsa.LahiriCT);
            // Malayalam month of birth, the only month the yearly mode accepts.
            int BMalMonth = P.EngDateToMalayalam(bDateTime).Month;
            double RahuLon, KethuLon;
            double MoonLon;
            // (int)(value × 3 / 40) splits a 0–360 range into 27 parts of 13⅓ each. A Moon value
            // of 100 gives 300 / 40 = 7.5, which truncates to star 7.
            int BMoonStar = (int)(P.MoonRahuKethu(bDateTime, out RahuLon, out KethuLon) * 3d / 40d);   // Star number of the birth Moon

            // Monthly mode steps through the range in 12-hour increments until the Moon is in the
            // birth star. It records that date, jumps ahead 27 days, and resumes stepping.
            if (isMonthly == true)
            {

                MalDateTime Mal;
                while (dateFrom <= dateTo)
                {
                    MoonLon = P.MoonRahuKethu(dateFrom, out RahuLon, out KethuLon);
                    // Compared with the same truncation as the birth star, so the two numbers
                    // match only inside one 13⅓ segment.
                    if ((int)(MoonLon * 3d / 40d) == BMoonStar)
                    {
                        PanchagaString NakTitYoga2 = Horoscope.PanchangaStr(P.Panchanga(P.Sun(dateFrom), MoonLon), GenOpts.ConLanguage);
                        Mal = P.EngDateToMalayalam(dateFrom);
                        // Line format: 'yyyy MMM dd ddd', the Malayalam year, month name ('M' plus
                        // month) and day, then star, thithi and nithya yoga.
                        StarList = StarList + dateFrom.ToString("yyyy MMM dd ddd") + ",  " + Mal.Year.ToString() + " " + SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "M" + Mal.Month.ToString()) + "  " + Mal.Date.ToString() + ",  " + NakTitYoga2.Star  + ",  " + NakTitYoga2.Thithi + ",  " + NakTitYoga2.NithayYoga + "\r\n";
                        dateFrom = dateFrom.AddDays(27);      // Nak time hops 27 days ahead
                        if (dateFrom > dateTo)
                            break;
                    }
                    else
                    {
                        // A 12-hour step is short enough not to step over a whole star, since the
                        // Moon spends about a day in each segment.
                        dateFrom = dateFrom.AddHours(12);
                    }
                }
            }
            else        // calculate for given month
            {
                // Yearly mode: dates outside the birth month are passed over 16 days at a time.
                // Inside it, the search moves back by the Malayalam day number, then scans for the
                // birth star.
                MalDateTime Mal2;
                MalDateTime DateYM;
                while (dateFrom <= dateTo)
                {
                    Mal2 = P.EngDateToMalayalam(dateFrom);
                    // Only the Malayalam month number is compared, so the month matches once in
                    // each year of the range.
                    if (Mal2.Month == BMalMonth)
                    {
                        dateFrom = dateFrom.AddDays(Mal2.Date * -1);    // first date of the month
                        // Up to 65 half-day steps, 32.5 days in all, so the scan can cover the
                        // whole month.
                        for (int i = 0; i < 65; i++)
                        {
                            MoonLon = P.MoonRahuKethu(dateFrom, out RahuLon, out KethuLon);
                            if ((int)(MoonLon * 3d / 40d) == BMoonStar)
                            {
                                PanchagaString NakTitYoga2 = Horoscope.PanchangaStr(P.Panchanga(P.Sun(dateFrom), MoonLon), GenOpts.ConLanguage);
                                Mal2 = P.EngDateToMalayalam(dateFrom);
                                StarList = StarList + dateFrom.ToString("yyyy MMM dd ddd") + ",  " + Mal2.Year.ToString() + " " + SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "M" + Mal2.Month.ToString()) + "  " + Mal2.Date.ToString() + ",  " + NakTitYoga2.Star  + ",  " + NakTitYoga2.Thithi + ",  " + NakTitYoga2.NithayYoga + "\r\n";
                                dateFrom = dateFrom.AddDays(27);            // Nak time hops 27 days ahead
                                DateYM = P.EngDateToMalayalam(dateFrom);
                                // Once the 27-day jump leaves the Malayalam month, the scan of
                                // this month ends.
                                if (Mal2.Month != DateYM.Month)
                                    break;
                            }
                            else
                            {
                                // Each miss moves the scan on by 12 hours.
                                dateFrom = dateFrom.AddHours(12);
                            }
                        }
                    }
                    // Applied on every pass, whether the month matched or not, so after a scanned
                    // month the search resumes 16 days later.
                    dateFrom = dateFrom.AddDays(16);
                }
            }
            return StarList;
        }
        //--------------------------------------------------

        public AstroWordDocument(MatchInData matchData, StatusStrip statusStrip1, string cDPath)
        {
            // Match report constructor. It sets the database path and options, registers four
            // styles, lets BuildMatch write the section, then saves and opens the file.
            SQLiteDataPath1 = Miscellaneous.GetSQLiteProphetURI();
            GenOpts = Miscellaneous.GetRegistryGenOptions();

            // Create a new Word document firstly and then create the styles.
            WordDocument document = new WordDocument();
            IWParagraphStyle style;
            //------
            // Style 1
            style = document.AddParagraphStyle("IndianHeaderStyle");
            style.CharacterFormat.Bold = true;
            style.CharacterFormat.FontName = GenOpts.ConFontName;
            style.CharacterFormat.FontSize = GenOpts.ConFontSize;
            // Style 2
            style = document.AddParagraphStyle("IndianBodyStyle");
            style.CharacterFormat.Bold = false;
            style.CharacterFormat.FontName = GenOpts.ConFontName;
            style.CharacterFormat.FontSize = GenOpts.ConFontSize;
            // Style 3
            style = document.AddParagraphStyle("EnglishBodyStyle");
            style.CharacterFormat.Bold = false;
            style.CharacterFormat.FontName = "Arial";
            style.CharacterFormat.FontSize = GenOpts.ConFontSize;

            // Style 4
            style = document.AddParagraphStyle("IndianBodyStyle2");
            // Fourth style, justified, used by the paragraph-based builders. Like the full
            // horoscope constructor, this one registers it.
            style.CharacterFormat.Bold = false;
            style.CharacterFormat.FontName = GenOpts.ConFontName;
            style.CharacterFormat.FontSize = GenOpts.ConFontSize;
            style.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Justify;

            // BuildMatch computes both charts and the match result itself, so the fields it sets
            // are ready only after this call.
            BuildMatch(document, matchData, statusStrip1, cDPath);

            //---------------------------------------------
            string SaveFile = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + matchData.FemaleHoroscopeInput.Name + "_" + matchData.MaleHoroscopeInput.Name + ".docx";
            // Named 'female_male.docx' from the two input names, in the Personal folder.
            document.Save(SaveFile, FormatType.Docx);
            //---------------------------------------------
            OpenDocument(SaveFile);
        }
        /// <summary>
        /// Builds both charts with the match papa exceptions and computes the Match with the flags
        /// from GetNeededMatchFlags. It then writes the selected parts in a fixed order: face page,
        /// star match, papa samya, dasa match, final result. All of them go into one section headed
        /// 'female &amp; male'.
        /// </summary>
        private void BuildMatch(WordDocument document, MatchInData MatchInData, StatusStrip statusStrip, string cDPath)
        {


            // Female first, then male; both use the match exception set, not the horoscope one.
            HoroF = new Horoscope(MatchInData.FemaleHoroscopeInput, cDPath, Miscellaneous.GetRegistryMatchPapaExceptions());
            HoroM = new Horoscope(MatchInData.MaleHoroscopeInput, cDPath, Miscellaneous.GetRegistryMatchPapaExceptions());

            // These flags decide both what Match computes and which parts are written below, so
            // the two stay in step.
            MatchNeedFlags neededFlags = Match.GetNeededMatchFlags();
            // Argument order is female, then male. The Fill methods read HoroF for the left column
            // and HoroM for the right.
            MatchR = new Match(HoroF, HoroM, neededFlags);

            RegistryKey key1 = Registry.CurrentUser.OpenSubKey("Software\\SoldavoPROPHET2024\\MatchOptions");
            // The first true option wins, South before North; when neither is set the style is
            // East Indian.
            CharStyle = RasiCharStyle.NOTSET;
            if (GenOpts.RasiChartSouth)
                CharStyle = RasiCharStyle.SouthIndian;
            else if (GenOpts.RasiChartNorth)
                CharStyle = RasiCharStyle.NorthIndian;
            else
                CharStyle = RasiCharStyle.EastIndian;



            // Create the First Section and Do the Page Setup
            IWSection section1 = document.AddSection();
            // Set page size and margin for this section
            section1.PageSetup.PageSize = PageSize.A4;
            // One A4 section with 40-point margins carries every match part.
            section1.PageSetup.Margins.All = 40;

            // Header title joins the two names with ' & ', female first.
            AddHeadersFooters(section1, HoroF.Name + " & " + HoroM.Name);

            // Each part has its own flag, and any combination may be switched off.
            if (neededFlags.FacePage == true)
            {
                // Refresh repaints the status text at once, before the long build that follows.
                statusStrip.Items[0].Text = "Writing Marriage Compatability Face... Please Wait...";
                statusStrip.Refresh();
                FillMatchPage1(section1);
            }

            if (neededFlags.StarMatch == true)
            {
                statusStrip.Items[0].Text = "Writing Star Compatability... Please Wait...";
                statusStrip.Refresh();
                FillStarMatch(section1);
            }

            if (neededFlags.Papasamya == true)
            {
                statusStrip.Items[0].Text = "Writing Papa Samya Compatability... Please Wait...";
                statusStrip.Refresh();
                FillPapasamyaMatch(section1);

            }

            if (neededFlags.DasaMatch == true)
            {
                statusStrip.Items[0].Text = "Writing Dasa Compatability... Please Wait...";
                statusStrip.Refresh();
                FillDasaMatch(section1);
            }

            if (neededFlags.FinalResult == true)
            {
                statusStrip.Items[0].Text = "Final Result... Please Wait...";
                statusStrip.Refresh();
                FillFinalResult(section1);
            }

            // Write some Additional Empty Lines and the declaration linkon the end
            section1.AddParagraph().AppendText("\r\n");
            section1.AddParagraph().AppendHyperlink("https://soldavoweb.example", "© www.soldavoweb.example", HyperlinkType.WebLink);
        }

        /// <summary>
        /// Final result table, 7×2: a merged heading, one numbered row per result, then a merged
        /// row with the overall verdict. With n results the verdict lands in row n + 1, so at most
        /// five results fit. Example: three results fill rows 1–3, the verdict row 4, and rows 5–6
        /// stay empty.
        /// </summary>
        void FillFinalResult(IWSection section)
        {
            IWTable table1 = section.AddTable();

            // Seven rows fixed in advance, whatever the number of results.
            table1.ResetCells(7, 2); // Completely reset rows and colls
            table1.Rows[0].IsHeader = true; // Define first row is the Header
            table1.TableFormat.Borders.Color = Color.Gray;
            table1.TableFormat.Borders.LineWidth = (float)0.50;
            table1.TableFormat.Borders.BorderType = BorderStyle.Single;
            table1.ApplyHorizontalMerge(0, 0, 1);
            AddTableCell(table1[0, 0], SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa31"), Color.Gray, "IndianHeaderStyle");
            // Row index and displayed number at once, starting at 1 under the heading.
            int i = 1;
            foreach(MatchArray Res1 in MatchR.FinalResult.ResultList)
            {
                // Each result row gets a narrow number column (30) and a wide text column (450).
                table1[i,0].Width = 30;
                table1[i, 1].Width = 450;
                AddTableCell(table1[i, 0], i.ToString(), Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[i, 1], Res1.MatchResultString, Color.Gray, "IndianBodyStyle");
                i++;

            }
            // After the loop, i is the first row after the results, and it is merged to hold the
            // final verdict.
            table1.ApplyHorizontalMerge(i, 0, 1);


            // The verdict text is written in the header style.
            AddTableCell(table1[i, 0], MatchR.FinalResult.FinalResultStr, Color.Gray, "IndianHeaderStyle");
            section.AddParagraph().AppendText("\r\n");
        }
        /// <summary>
        /// Dasa match table, 4×2: a merged heading, the two names, and one cell per person holding
        /// nine 'name start . . . end' lines. The last row is merged for the equal-dasa and overlap
        /// texts. Both dasa lists must hold at least nine entries.
        /// </summary>
        void FillDasaMatch(IWSection section)
        {
            IWTable table1 = section.AddTable();
            // Autofit the table
            table1.TableFormat.IsAutoResized = true;

            // Four rows; the nine dasas of each person share a single cell, one line each.
            table1.ResetCells(4, 2); // Completely reset rows and colls
            table1.TableFormat.Borders.Color = Color.Gray;
            table1.TableFormat.Borders.LineWidth = (float)0.50;
            table1.TableFormat.Borders.BorderType = BorderStyle.Single;
            table1.ApplyHorizontalMerge(0, 0, 1);
            AddTableCell(table1[0, 0], SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa25"), Color.Gray, "IndianHeaderStyle");   //Match

            AddTableCell(table1[1, 0], HoroF.Name, Color.Gray, "IndianHeaderStyle");
            AddTableCell(table1[1, 1], HoroM.Name, Color.Gray, "IndianHeaderStyle");


            string DasaLinesF = "";
            string DasaLinesM = "";

            // Dates are printed as dd-MM-yyyy, and each line ends with CRLF.
            for (int i = 0; i < 9; i++)
            {
                DasaLinesF = DasaLinesF + MatchR.DasaMatch.FemaleDasaList[i].DasaName + " " + MatchR.DasaMatch.FemaleDasaList[i].StartDT.ToString("dd-MM-yyyy") + " . . . " + MatchR.DasaMatch.FemaleDasaList[i].EndDT.ToString("dd-MM-yyyy") + "\r\n";
                DasaLinesM = DasaLinesM + MatchR.DasaMatch.MaleDasaList[i].DasaName + " " + MatchR.DasaMatch.MaleDasaList[i].StartDT.ToString("dd-MM-yyyy") + " . . . " + MatchR.DasaMatch.MaleDasaList[i].EndDT.ToString("dd-MM-yyyy") + "\r\n";

            }
            AddTableCell(table1[2, 0], DasaLinesF, Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[2, 1], DasaLinesM, Color.Gray, "IndianBodyStyle");

            // The two result strings share the merged last row, one per line.
            table1.ApplyHorizontalMerge(3, 0, 1);
            AddTableCell(table1[3, 0], MatchR.DasaMatch.EqualDasaStr + "\r\n" + MatchR.DasaMatch.DasaOverlapStr, Color.Gray, "IndianHeaderStyle");
            section.AddParagraph().AppendText("\r\n");
        }

        /// <summary>
        /// Papa samya table, 14×8. Rows 0–5 are the female block and rows 6–11 the male block, each
        /// with a heading, labels, three value rows and a summary. Row 12 holds the combined result
        /// and row 13 the exception headings.
        /// </summary>
        void FillPapasamyaMatch(IWSection section)
        {

            IWTable table1 = section.AddTable();
            // Autofit the table
            table1.TableFormat.IsAutoResized = true;

            // Fourteen rows by eight columns, the eight columns matching the '?' fields of each
            // papa row.
            table1.ResetCells(14, 8); // Completely reset rows and colls
            table1.TableFormat.Borders.Color = Color.Gray;
            table1.TableFormat.Borders.LineWidth = (float)0.50;
            table1.TableFormat.Borders.BorderType = BorderStyle.Single;

            // True selects rasi papa values and false bhava values, for both people and for the
            // heading text.
            bool rasiPapa = bool.Parse((string)Registry.CurrentUser.OpenSubKey("Software\\SoldavoPROPHET2024\\MatchOptions").GetValue("RasiOrBava", true));
            string BorB;
            if (rasiPapa == true)
                BorB = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa0");
            else
                BorB = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa1");

            table1.ApplyHorizontalMerge(0, 0, 7);
            AddTableCell(table1[0, 0] , SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa2") + ", " + BorB, Color.Gray, "IndianHeaderStyle");
            string[] words = SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa3").Split('?');
            for (int i = 0; i < 8; i++)
                AddTableCell(table1[1, i], words[i], Color.Gray, "IndianHeaderStyle");


            // Female rows go to 2–4 (row = j + 2). Each PapaStr row must split into at least eight
            // fields.
            for (int j = 0; j < 3; j++)
            {
                string[] values;
                if (rasiPapa == true)
                    values = HoroF.PapaValuesRasi.PapaStr[j].Split('?');
                else
                    values = HoroF.PapaValuesBhava.PapaStr[j].Split('?');
                for (int i = 0; i < 8; i++)
                    AddTableCell(table1[j + 2, i], values[i], Color.Gray, "IndianBodyStyle");
            }


            // Same one-line summary as PapaValueOnBhavaAndRasi: '?' becomes ' = ' and CRLF becomes
            // a space.
            if (rasiPapa == true)
                BorB = HoroF.PapaValuesRasi.PapaStr[3].Replace("?", " = ").Replace("\r\n", " ");
            else
                BorB = HoroF.PapaValuesBhava.PapaStr[3].Replace("?", " = ").Replace("\r\n", " ");

            table1.ApplyHorizontalMerge(5, 0, 7);
            AddTableCell(table1[5, 0], BorB, Color.Gray, "IndianBodyStyle");

            // The male block starts at row 6 with its own heading; its labels in row 7 reuse the
            // split MatPapa3 labels.
            table1.ApplyHorizontalMerge(6, 0, 7);
            AddTableCell(table1[6, 0], SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa10") + ", ", Color.Gray, "IndianHeaderStyle");
            for (int i = 0; i < 8; i++)
                AddTableCell(table1[7, i], words[i], Color.Gray, "IndianHeaderStyle");


            for (int j = 0; j < 3; j++)
            {
                string[] values;
                if (rasiPapa == true)
                    values = HoroM.PapaValuesRasi.PapaStr[j].Split('?');
                else
                    values = HoroM.PapaValuesBhava.PapaStr[j].Split('?');
                for (int i = 0; i < 8; i++)
                    AddTableCell(table1[j + 8, i], values[i], Color.Gray, "IndianBodyStyle");
            }

            if (rasiPapa == true)
                BorB = HoroM.PapaValuesRasi.PapaStr[3].Replace("?", " = ").Replace("\r\n", " ");
            else
                BorB = HoroM.PapaValuesBhava.PapaStr[3].Replace("?", " = ").Replace("\r\n", " ");

            table1.ApplyHorizontalMerge(11, 0, 7);
            AddTableCell(table1[11, 0], BorB, Color.Gray, "IndianBodyStyle");

            table1.ApplyHorizontalMerge(12, 0, 7);
            // Kuja result and the papa difference share one merged row.
            AddTableCell(table1[12, 0], MatchR.PapaSamya.ResultKujaStr + ", " + MatchR.PapaSamya.DifferenceStr, Color.Gray, "IndianHeaderStyle");

            table1.ApplyHorizontalMerge(13, 0, 7);
            // The match exception set is listed here, the same set used to build both charts.
            AddTableCell(table1[13, 0], Miscellaneous.BuildExceptionsHeds(Miscellaneous.GetRegistryMatchPapaExceptions(), SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PapaException")), Color.Gray, "IndianBodyStyle");

            section.AddParagraph().AppendText("\r\n");


        }

        /// <summary>
        /// Star match table, 12×4: a merged heading with the overall result, ten numbered match
        /// rows, and a merged total row. StarMatchList must hold at least ten entries.
        /// </summary>
        void FillStarMatch(IWSection section)
        {
            IWTable table1 = section.AddTable();
            // Autofit the table
            table1.TableFormat.IsAutoResized = true;

            // Twelve rows fixed: the heading, ten matches and the total.
            table1.ResetCells(12, 4); // Completely reset rows and colls


            table1.TableFormat.Borders.Color = Color.Gray;
            table1.TableFormat.Borders.LineWidth = (float)0.50;
            table1.TableFormat.Borders.BorderType = BorderStyle.Single;


            SqlData.GetSqlDataGroupLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "Result", 0, 4);

            table1.ApplyHorizontalMerge(0, 0, 3);
            // Heading and result string share the merged first row.
            AddTableCell(table1[0,0], MatchR.StarMatch.ResultHeading + " " + MatchR.StarMatch.ResultString, Color.Gray, "IndianHeaderStyle");
            for (int i= 0 ; i<10; i++)
            {
                
                AddTableCell(table1[i+1, 0], (i + 1).ToString(), Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[i+1, 1], MatchR.StarMatch.StarMatchList[i].MatchName, Color.Gray, "IndianBodyStyle");
                AddTableCell(table1[i+1, 2], MatchR.StarMatch.StarMatchList[i].MatchValueStr, Color.Gray, "IndianBodyStyle");
                // The result is cast to int and halved with one decimal, so 3 shows '1.5' and 4
                // shows '2.0'.
                AddTableCell(table1[i + 1, 3], ((int)MatchR.StarMatch.StarMatchList[i].MatchResult / 2.0).ToString("0.0"), Color.Gray, "IndianBodyStyle");
            }
            table1.ApplyHorizontalMerge(11, 0, 3);
            // The total is printed with one decimal, like the per-match scores.
            AddTableCell(table1[11,0], MatchR.StarMatch.TotalHeading + " " + MatchR.StarMatch.Total.ToString("0.0") + " ", Color.Gray, "IndianHeaderStyle");
            section.AddParagraph().AppendText("\r\n");
        }

        /// <summary>
        /// Match face page, 17×3: a merged title, three column heads, then label, female and male
        /// values for each birth detail. It ends with the rasi and navamsa chart pair for each
        /// person, then the link and the owner address.
        /// </summary>
        void FillMatchPage1(IWSection section)
        {
            IWTable table1 = section.AddTable();
            // Autofit the table
            table1.TableFormat.IsAutoResized = true;

            // Seventeen rows: fifteen text rows (0–14) and two chart rows (15–16).
            table1.ResetCells(17, 3); // Completely reset rows and colls
            table1.TableFormat.Borders.Color = Color.Gray;
            table1.TableFormat.Borders.LineWidth = (float)0.50;
            table1.TableFormat.Borders.BorderType = BorderStyle.Single;

            // The rows read words[0]–words[14], so fifteen entries are needed.
            List<string> words = SqlData.GetSqlDataGroupLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "Match", 1, 15);

            table1.ApplyHorizontalMerge(0, 0,2);
            AddTableCell(table1[0,0], words[0] , Color.Black, "IndianHeaderStyle");
            // The first row under the title holds three column heads separated by '?'.
            string[] RowSubjects = words[1].Split('?');
            AddTableCell(table1[1, 0], RowSubjects[0], Color.Gray, "IndianHeaderStyle");
            AddTableCell(table1[1, 1], RowSubjects[1], Color.Gray, "IndianHeaderStyle");
            AddTableCell(table1[1, 2], RowSubjects[2], Color.Gray, "IndianHeaderStyle");
            AddTableCell(table1[2, 0], words[2], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[2, 1], HoroF.Name, Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[2, 2], HoroM.Name, Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[3, 0], words[3], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[3, 1], HoroF.Time.ToString("dd-MM-yyyy, hh:mm:ss tt, dddd"), Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[3, 2], HoroM.Time.ToString("dd-MM-yyyy, hh:mm:ss tt, dddd"), Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[4, 0], words[4], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[4, 1], HoroF.Location.District + ", " + HoroF.Location.State, Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[4, 2], HoroM.Location.District + ", " + HoroM.Location.State, Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[5, 0], words[5], Color.Gray, "IndianBodyStyle");
            // Latitude and longitude, then 'GMT' and the time zone string, for each person.
            AddTableCell(table1[5, 1], HoroF.Location.LatString + "," + HoroF.Location.LonString + ". GMT " + HoroF.Location.TimeZoneString, Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[5, 2], HoroM.Location.LatString + "," + HoroM.Location.LonString + ". GMT " + HoroM.Location.TimeZoneString, Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[6, 0], words[6], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[6, 1], HoroF.SunRise.ToString("hh:mm:ss tt") + ", " + HoroF.SunSet.ToString("hh:mm:ss tt") , Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[6, 2], HoroM.SunRise.ToString("hh:mm:ss tt") + ", " + HoroM.SunSet.ToString("hh:mm:ss tt"), Color.Gray, "IndianBodyStyle");

            // Unlike the horoscope face page, the saka date and kalidhinam are left out here.
            MalDateTimeString MalDTStr1 = Horoscope.MalDateTimeStr(HoroF.MalDate, GenOpts.ConLanguage);
            MalDateTimeString MalDTStr2 = Horoscope.MalDateTimeStr(HoroM.MalDate, GenOpts.ConLanguage);
            AddTableCell(table1[7, 0], words[7], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[7, 1], MalDTStr1.Ayanam + ", " + MalDTStr1.Rethu + ", " + MalDTStr1.Date + ", " + MalDTStr1.Week + ", " + MalDTStr1.Time, Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[7, 2], MalDTStr2.Ayanam + ", " + MalDTStr2.Rethu + ", " + MalDTStr2.Date + ", " + MalDTStr2.Week + ", " + MalDTStr2.Time, Color.Gray, "IndianBodyStyle");


            // Panchanga strings for each person, used in rows 8–13.
            PanchagaString NakTitYoga1 = Horoscope.PanchangaStr(HoroF.Panchanga, GenOpts.ConLanguage); ;
            PanchagaString NakTitYoga2 = Horoscope.PanchangaStr(HoroM.Panchanga, GenOpts.ConLanguage); ;

            AddTableCell(table1[8, 0], words[8], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[8, 1], NakTitYoga1.Star + " " + NakTitYoga1.StarPada , Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[8, 2], NakTitYoga2.Star + " " + NakTitYoga2.StarPada, Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[9, 0], words[9], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[9, 1], NakTitYoga1.StarMis1, Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[9, 2], NakTitYoga2.StarMis1, Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[10, 0], words[10], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[10, 1], NakTitYoga1.StarMis2, Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[10, 2], NakTitYoga2.StarMis2, Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[11, 0], words[11], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[11, 1], NakTitYoga1.Thithi, Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[11, 2], NakTitYoga2.Thithi, Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[12, 0], words[12], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[12, 1], NakTitYoga1.Karanam, Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[12, 2], NakTitYoga2.Karanam, Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[13, 0], words[13], Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[13, 1], NakTitYoga1.NithayYoga, Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[13, 2], NakTitYoga2.NithayYoga, Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[14, 0], words[14], Color.Gray, "IndianBodyStyle");
            // Balance dasa for each person, in the configured language.
            AddTableCell(table1[14, 1], Horoscope.BalanceDasaStr(HoroF.BalanceDasa, GenOpts.ConLanguage), Color.Gray, "IndianBodyStyle");
            AddTableCell(table1[14, 2], Horoscope.BalanceDasaStr(HoroM.BalanceDasa, GenOpts.ConLanguage), Color.Gray, "IndianBodyStyle");


            ((WTextBody)table1[15, 0]).AddParagraph().AppendText(" ");
            ((WTextBody)table1[15, 1]).AddParagraph().AppendPicture(HoroF.DrawRasiChartNew(Application.StartupPath, new Size(230, 230), 0, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));
            ((WTextBody)table1[15, 2]).AddParagraph().AppendPicture(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(230, 230), 0, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));
            ((WTextBody)table1[16, 0]).AddParagraph().AppendText(" ");
            ((WTextBody)table1[16, 1]).AddParagraph().AppendPicture(HoroF.DrawRasiChartNew(Application.StartupPath, new Size(230, 230), 4, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));
            ((WTextBody)table1[16, 2]).AddParagraph().AppendPicture(HoroM.DrawRasiChartNew(Application.StartupPath, new Size(230, 230), 4, CharStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));

            // Rows 15 and 16 above hold each person's charts of kinds 0 and 4 at 230×230. The
            // label column of those rows has a single space.
            section.AddParagraph().AppendHyperlink("https://soldavoweb.example", "© www.soldavoweb.example", HyperlinkType.WebLink);
            // The owner address from the general options is printed below the link, between line
            // breaks.
            section.AddParagraph().AppendText("\r\n" + GenOpts.OwnAddress + "\r\n");

        }


        //==============================================================================
        public AstroWordDocument(HoroscopeInData HoroInData, DateTime DasaStartTime, DateTime DasaEndTime, StatusStrip statusStrip, string cDPath)
        {
            // The file path is fixed from the person's name before any building starts.
            string SaveFile = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + HoroInData.Name + ".docx";
            SQLiteDataPath1 = Miscellaneous.GetSQLiteProphetURI();
            GenOpts = Miscellaneous.GetRegistryGenOptions();

            // Create a new Word document firstly and then create the styles.
            WordDocument document = new WordDocument();
            IWParagraphStyle style;
            //------
            // Style 1
            style = document.AddParagraphStyle("IndianHeaderStyle");
            style.CharacterFormat.Bold = true;
            style.CharacterFormat.FontName = GenOpts.ConFontName;
            style.CharacterFormat.FontSize = GenOpts.ConFontSize;
            // Style 2
            style = document.AddParagraphStyle("IndianBodyStyle");
            style.CharacterFormat.Bold = false;
            style.CharacterFormat.FontName = GenOpts.ConFontName;
            style.CharacterFormat.FontSize = GenOpts.ConFontSize;
            // Style 3
            style = document.AddParagraphStyle("EnglishBodyStyle");
            style.CharacterFormat.Bold = false;
            style.CharacterFormat.FontName = "Arial";
            style.CharacterFormat.FontSize = GenOpts.ConFontSize;

            // Style 4
            style = document.AddParagraphStyle("IndianBodyStyle2");
            // IndianBodyStyle2 is registered here because the prediction builders apply it to
            // their paragraphs.
            style.CharacterFormat.Bold = false;
            style.CharacterFormat.FontName = GenOpts.ConFontName;
            style.CharacterFormat.FontSize = GenOpts.ConFontSize;
            // Justified alignment applies to every paragraph in this style.
            style.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Justify;

            // The parts written are chosen from the HoroOptions registry values inside this call.
            BuildHoroscopeWordDoc(document, HoroInData, DasaStartTime, DasaEndTime, statusStrip, cDPath);
            
            
            //---------------------------------------------
            document.Save(SaveFile, FormatType.Docx);
            //---------------------------------------------
            OpenDocument(SaveFile);
        }
        /// <summary>
        /// Builds the full horoscope. An optional cover page goes in its own section. The main
        /// section gets each part enabled in HoroOptions, in a fixed order: face page, charts and
        /// tables, a page break, then the predictions, dasas, Saturn transits and birth-star dates.
        /// </summary>
        private void BuildHoroscopeWordDoc(WordDocument document, HoroscopeInData horoInData, DateTime dasaStartTime, DateTime dasaEndTime, StatusStrip statusStrip, string cDpath)
        {
            RegistryKey key1;
            // Opened read-only and used for every option below. The key must exist, as a null key
            // makes the first GetValue throw.
            key1 = Registry.CurrentUser.OpenSubKey("Software\\SoldavoPROPHET2024\\HoroOptions");

            // HoroM must exist before any builder runs, since they all read it.
            HoroM = new Horoscope(horoInData, cDpath, Miscellaneous.GetRegistryHoroPapaExceptions());

            // The first true option wins, South before North; when neither is set the style is
            // East Indian.
            CharStyle = RasiCharStyle.NOTSET;
            if (GenOpts.RasiChartSouth)
                CharStyle = RasiCharStyle.SouthIndian;
            else if (GenOpts.RasiChartNorth)
                CharStyle = RasiCharStyle.NorthIndian;
            else
                CharStyle = RasiCharStyle.EastIndian;
            //------------------------------------------ Cover Page

            if (bool.Parse((string)key1.GetValue("CoverPage", false)) == true)
            {
                // The cover is its own section, so it keeps its own 72-point margins and footer.
                // AddHeadersFooters is applied only to the main section, so the cover gets no page
                // header.
                statusStrip.Items[0].Text = "Writing Horscope Cover... Please Wait...";
                statusStrip.Refresh();
                // ---------------------------------------- Create the First Section and Do the Page Setup
                IWSection section1 = document.AddSection();
                // Set page size and margin for this section
                section1.PageSetup.PageSize = PageSize.A4;
                // The cover uses 72-point margins, wider than the 40 points of the panchanga and
                // match reports.
                section1.PageSetup.Margins.All = 72;
                IWParagraph paragraph2 = section1.AddParagraph();
                paragraph2.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Left;
                // Logo from Images/General under the program folder; Image.FromFile throws when
                // that file is missing.
                paragraph2.AppendPicture(Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Images", "General", "SSlogo2.png")));
                paragraph2.AppendText("\r\n");
                Shape paragraphShape2 = paragraph2.AppendShape(AutoShapeType.Line, 470, 0);
                paragraphShape2.LineFormat.Color = Color.Green;
                paragraphShape2.LineFormat.Weight = 1f;


                IWParagraph paragraph5 = section1.AddParagraph();
                paragraph5.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Center;
                // The title and the person's name are set at 18-point bold in the configured font,
                // overriding the paragraph defaults.
                IWTextRange textRange1 = paragraph5.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PG10") + "\r\n" + horoInData.Name + "\r\n");
                textRange1.CharacterFormat.FontName = GenOpts.ConFontName;
                textRange1.CharacterFormat.FontSize = 18;
                textRange1.CharacterFormat.Bold = true;

                // Blank lines push the star picture down the page.
                paragraph5.AppendText("\r\n\r\n\r\n\r\n\r\n\r\n\r\n");

                // Star picture with the religious symbol from the options; the number 48 is passed
                // as given.
                paragraph5.AppendPicture(HoroM.DrawStarWithReliSymbal(System.IO.Path.Combine(Application.StartupPath, "Images", "General", "Star.jpg"), 48, GenOpts.RelSymbol));


                // The cover footer carries the link and a green rule, 470 wide to fit the 72-point
                // margins.
                IWParagraph paragraph10 = ((WTextBody)section1.HeadersFooters.Footer).AddParagraph();
                paragraph10.AppendHyperlink("https://soldavoweb.example", "© www.soldavoweb.example", HyperlinkType.WebLink);
                Shape paragraphShape10 = paragraph10.AppendShape(AutoShapeType.Line, 470, 0);
                paragraphShape10.LineFormat.Color = Color.Green;
                paragraphShape10.LineFormat.Weight = 1f;
            }
            //------------------------------------------ Main Page
            // ---------------------------------------- Create the First Section and Do the Page Setup
            IWSection section = document.AddSection();
            // Set page size and margin for this section
            section.PageSetup.PageSize = PageSize.A4;
            // Main section with the same 72-point margins as the cover.
            section.PageSetup.Margins.All = 72;

            // Each part is written only when its registry value is the text 'True'.
            if (bool.Parse((string)key1.GetValue("FacePage", false)) == true)
            {
                statusStrip.Items[0].Text = "Writing Horscope Face... Please Wait...";
                statusStrip.Refresh();
                // The builders are called in a fixed order, and each appends to the same section.
                FillHoroscopePage1(section);
            }

            if (bool.Parse((string)key1.GetValue("Rasi", false)) == true)
            {
                statusStrip.Items[0].Text = "Writing Rasi and Navamsa Chart... Please Wait...";
                statusStrip.Refresh();
                DrawRasiNavamsaChart(section);
            }

            if (bool.Parse((string)key1.GetValue("Position", false)) == true)
            {
                statusStrip.Items[0].Text = "Writing planatery Positions... Please Wait...";
                statusStrip.Refresh();
                FillHoroscopePage3PlanetPositions(section);
            }

            if (bool.Parse((string)key1.GetValue("BhavaTable", false)) == true)
            {
                statusStrip.Items[0].Text = "Writing Lagna Bhava Table... Please Wait...";
                statusStrip.Refresh();
                DrawBhavaTable(section);
            }

            if (bool.Parse((string)key1.GetValue("PapaValueBhava", false)) == true)
            {
                statusStrip.Items[0].Text = "Writing papa value table... Please Wait...";
                statusStrip.Refresh();
                // RasiPapaOrBavaPapa decides which papa table is drawn. true selects the rasi
                // values.
                PapaValueOnBhavaAndRasi(!bool.Parse((string)key1.GetValue("RasiPapaOrBavaPapa", true)), section);

                // Runs inside the same option as the papa table, so the bhava charts appear only
                // with it.
                statusStrip.Items[0].Text = "Writing Bhava Charts... Please Wait...";
                statusStrip.Refresh();
                DrawBhavamChakram(section);
            }

            if (bool.Parse((string)key1.GetValue("AmsakamCharts", false)) == true)
            {
                statusStrip.Items[0].Text = "Writing Amsaka Charts... Please Wait...";
                statusStrip.Refresh();
                DrawAllAmsakaRasiChars(section);
            }

            if (bool.Parse((string)key1.GetValue("Varga", false)) == true)
            {
                statusStrip.Items[0].Text = "Writing Varga Table... Please Wait...";
                statusStrip.Refresh();
                DrawShadVargam(section);
            }

            if (bool.Parse((string)key1.GetValue("Astak", false)) == true)
            {

                statusStrip.Items[0].Text = "Writing Ashtaka varga table... Please Wait...";
                statusStrip.Refresh();
                // The ashtakavarga comes last among the tables and charts.
                DrawAshtaVargam(section);
            }


            //---------Now Start Predictions - So Page Break Need
            section.AddParagraph().AppendBreak(BreakType.PageBreak); // Preictons Start on next Page

            // The page break just above is always inserted, even when no prediction part is
            // enabled.
            if (bool.Parse((string)key1.GetValue("Panchanga", false)) == true)
            {
                statusStrip.Items[0].Text = "Writing Panchanga predictions... Please Wait...";
                statusStrip.Refresh();
                PanchangaPredictions(section);
            }

            if (bool.Parse((string)key1.GetValue("Lagna", false)) == true)
            {
                statusStrip.Items[0].Text = "Writing Lagna predictions... Please Wait...";
                statusStrip.Refresh();

                LagnaPredictions(section);
            }

            if (bool.Parse((string)key1.GetValue("RasiPredictions", false)) == true)
            {
                statusStrip.Items[0].Text = "Writing rasi based predictions... Please Wait...";
                statusStrip.Refresh();
                DrawRasiPredictions(section);
            }

            if (bool.Parse((string)key1.GetValue("Yogas", false)) == true)
            {
                statusStrip.Items[0].Text = "Writing Yogas... Please Wait...";
                statusStrip.Refresh();
                // True lists all applicable yogas; false lists only the beneficial ones.
                bool AllApp = bool.Parse((string)key1.GetValue("AllAppYogas", true));

                // Yogas is computed from the input data directly, not from HoroM.
                YogaPredictions(new Yogas(horoInData), AllApp, section);
            }


            //===============



            if (bool.Parse((string)key1.GetValue("MahaDasa", false)) == true)
            {
                // The dasa range passed in by the caller limits which later maha dasas are listed.
                statusStrip.Items[0].Text = "Writing VimsothariDasa... Please Wait...";
                statusStrip.Refresh();
                // Uses the same HoroOptions values for antar, pratyantar and prediction switches.
                VimsothariDasaPredictions(dasaStartTime, dasaEndTime, section);
            }

            if (bool.Parse((string)key1.GetValue("Gochara", false)) == true)
            {
                statusStrip.Items[0].Text = "Writing Seven half, Kandaka and Ashtama Saturn (Gocharam) periods and predictions ... Please Wait...";
                statusStrip.Refresh();
                // Needs IndianBodyStyle2, registered by this report's constructor.
                GocharaSaturnPeriods(section);
            }

            //------------------------------------
            // Days when the birth star comes again
            if (bool.Parse((string)key1.GetValue("StarOccarance", false)) == true)
            {
                // The star dates are added as a bold heading, then one paragraph of lines in the
                // plain body style.
                statusStrip.Items[0].Text = "Writing Birth days based on birth star... Please Wait...";
                statusStrip.Refresh();
                IWParagraph paragraph1 = section.AddParagraph();
                paragraph1.ApplyStyle("IndianHeaderStyle");
                // The heading text is read from the database in the configured language.
                paragraph1.AppendText(SqlData.GetSqlDataLite(SQLiteDataPath1, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "BirthStarHD")  + "\r\n");

                IWParagraph paragraph2 = section.AddParagraph();
                paragraph2.ApplyStyle("IndianBodyStyle");
                // FromDateTimeStar and ToDateTimeStar must both be present: DateTime.Parse throws
                // on null or on text the current culture cannot read. MonthlyStar true lists every
                // return of the birth star, and false only the returns in the Malayalam birth
                // month.
                paragraph2.AppendText(GetStarList(horoInData.Location, horoInData.BirTime, DateTime.Parse((string)key1.GetValue("FromDateTimeStar")), DateTime.Parse((string)key1.GetValue("ToDateTimeStar")), bool.Parse((string)key1.GetValue("MonthlyStar", true))) + "\r\n");
                
            }


            //--------------------------

            AddHeadersFooters(section, horoInData.Name);


            // Write some Additional Empty Lines and the declaration linkon the end
            section.AddParagraph().AppendText("\r\n");
            // The header and footer are added only after the body is complete; the cover section
            // keeps its own footer.
            section.AddParagraph().AppendHyperlink("https://soldavoweb.example", "© www.soldavoweb.example", HyperlinkType.WebLink);
        }

    }
}
