/*
 * Drives the main MDI window through its menus and checks what each job produces. Each row of Jobs
 * pairs a menu item with a dialog answer, and the theory runs it once with the PDF button and once
 * with the Word button. A PDF job is checked by writing the preview's bytes to a file and reading
 * them back with pdfinfo and pdftotext. A Word job is checked by finding the new line in the
 * opener's log and reopening that .docx with OpenXml. The static constructor must set PATH and
 * OPENER_LOG before any job runs, and Dispose empties the tables the range jobs fill.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Win32;
using Syncfusion.Windows.Forms.PdfViewer;
using Xunit;

namespace PROPHET2024.Tests.App
{
    /// <summary>
    /// FrmMain2 driven as a user does it: a menu click, the modal dialog answered from a timer,
    /// then the PDF preview (read back with poppler) or the Word file (reopened with OpenXml).
    /// </summary>
    public class MainJobsTests : IDisposable
    {
        /// <summary>
        /// Each run of the opener script appends one line naming the file it was handed, so the
        /// Word test compares the line count before and after a job.
        /// </summary>
        static readonly string OpenerLog = Path.Combine(TestData.ConfigDir, "opener.log");
        /// <summary>
        /// Every job's dialog gets this birth, so expected texts such as "10-03-2024, 09:30:00 AM,
        /// Sunday" depend on it.
        /// </summary>
        static readonly DateTime Birth = new DateTime(2024, 3, 10, 9, 30, 0);
        /// <summary>
        /// SelectedItem only takes a value already in a combo's list, so this must match a place
        /// entry exactly.
        /// </summary>
        const string Place = "TRIVANDRUM, KERALA";

        // The Word job hands its file to xdg-open: the stand-in opener logs it.
        static MainJobsTests()
        {
            // Walks up from the test binaries until it reaches the folder holding PROPHET2024.sln,
            // which has the stubs folder beside it.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "PROPHET2024.sln")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            // Prepending the opener folder puts its xdg-open ahead of the system one; ':' is the
            // Linux PATH separator.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(dir, "stubs", "opener") + ":" + Environment.GetEnvironmentVariable("PATH"));
            // Child processes inherit this process's environment, so the opener started later sees
            // where to write.
            Environment.SetEnvironmentVariable("OPENER_LOG", OpenerLog);
        }

        public MainJobsTests()
        {
            // xUnit builds a new instance for each test case, so this runs before every test.
            TestData.Use();
        }

        // The yearly panchanga and rasi turn jobs leave their rows; other tests expect none.
        public void Dispose()
        {
            // xUnit calls Dispose after each test case, so these two tables are emptied even when
            // a job's asserts fail.
            foreach (string table in new[] { "Panchanga", "RasiTurn" })
                Astrology.SqlData.TruncateTableLite(Astrology.Miscellaneous.GetSQLiteCustomerURI(), table);
        }

        /// <summary>
        /// Searches the whole control tree (searchAllChildren true) and takes the first match; a
        /// name that is not found throws IndexOutOfRangeException.
        /// </summary>
        static T C<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        /// <summary>
        /// The menu items and bars are private fields of FrmMain2, so they are read by reflection;
        /// a misspelt name makes GetField return null and this throw NullReferenceException.
        /// </summary>
        static T Field<T>(FrmMain2 main, string name) =>
            (T)typeof(FrmMain2).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);

        // Clicks a menu item; see TestData.Answer.
        static List<string> Click(FrmMain2 main, string item, params Action<Form>[] answers) =>
            TestData.Answer(() => Field<ToolStripItem>(main, item).PerformClick(), answers);

        /// <summary>
        /// Answers the horoscope dialog that the horoscope, prasnam and one-page menu items share,
        /// then presses the given output button.
        /// </summary>
        static void Horoscope(Form f, string button)
        {
            C<TextBox>(f, "TxbName").Text = "Asha Test";
            C<RadioButton>(f, "RbtnFemale").Checked = true;
            C<DateTimePicker>(f, "bDateTime").Value = Birth;
            C<ComboBox>(f, "comboBoxPlace").SelectedItem = Place;
            // Every section on A4 and the bhava based papa table, whatever an earlier run saved;
            // the options page's buttons click only while it shows.
            C<TabControl>(f, "tabControl2").SelectedIndex = 1;
            // BtnSelect is pressed before the radio buttons are set, so an earlier run's saved
            // choices do not apply.
            C<Button>(f, "BtnSelect").PerformClick();
            C<RadioButton>(f, "rbA4inA4").Checked = true;
            C<RadioButton>(f, "rbBhavaBasedPapa").Checked = true;
            // The button name from the Jobs row decides between the PDF and the Word output.
            C<Button>(f, button).PerformClick();
        }

        /// <summary>
        /// Answers the match dialog for both partners and turns on every report section.
        /// </summary>
        static void Match(Form f, string button)
        {
            C<TextBox>(f, "tbNameF").Text = "Asha Test";
            C<TextBox>(f, "tbNameM").Text = "Ravi Test";
            C<DateTimePicker>(f, "dtBirthTimeF").Value = Birth;
            // The groom is born a year earlier and five hours later in the day, so his chart
            // differs from the bride's.
            C<DateTimePicker>(f, "dtBirthTimeM").Value = Birth.AddYears(-1).AddHours(5);
            C<ComboBox>(f, "cbDistrictF").SelectedItem = Place;
            C<ComboBox>(f, "cbDistrictM").SelectedItem = Place;
            // These five check boxes are turned on so that every expected text in the match row
            // has a section to appear in.
            foreach (string section in new[] { "cbFacePage", "cbStarMatch", "cbPapaSamya", "cbDasaMatch", "cbFinalResult" })
                C<CheckBox>(f, section).Checked = true;
            C<Button>(f, button).PerformClick();
        }

        /// <summary>
        /// Answers the date range dialog shared by the rasi turn and yearly panchanga jobs.
        /// </summary>
        static void Range(Form f, string button)
        {
            C<DateTimePicker>(f, "dateTimePickFrom").Value = Birth.Date;
            // Birth.Date drops the 09:30, so the range is 10 to 16 March, seven days counted
            // inclusively, which matches the seven days between the two Phalguna dates the yearly
            // row expects.
            C<DateTimePicker>(f, "dateTimePickTo").Value = Birth.Date.AddDays(6);
            C<ComboBox>(f, "DistCB").SelectedItem = Place;
            C<Button>(f, button).PerformClick();
        }

        // Menu item, dialog answer (PDF or Word button), preview title, least page count, Word
        // file name, and texts both outputs hold.
        static readonly Dictionary<string, (Action<Form, bool> Answer, string Title, int Pages, string File, string[] Texts)> Jobs = new Dictionary<string, (Action<Form, bool>, string, int, string, string[])>
        {
            // Each row holds the answer for the PDF (true) or Word (false) button, the MDI child's
            // caption, the fewest pages allowed, the .docx name without extension, and texts
            // checked after whitespace is flattened. The two range jobs name their file after the
            // place.
            ["HoroscopeMenu"] = ((f, pdf) => Horoscope(f, pdf ? "BtnHoroscope" : "BtnWordHoroscope"), "Horoscope: Asha Test", 10, "Asha Test",
                new[] { "Asha Test, Female", "10-03-2024, 09:30:00 AM, Sunday", Place, "Planet positions", "Aquarius;25°52'38\"", "Bhava (house) table", "Ashtakavarga", "Vimshottari dasa periods", "Dasa:Rahu - Bhukti:Mars", "Days of the birth star", "Papa points (bhava based)" }),
            ["toolStripMenuItemPrasanam"] = ((f, pdf) => Horoscope(f, pdf ? "buttonPrasnam" : "btnWordPrasnam"), "Prasnam: Asha Test", 1, "Asha Test",
                new[] { "Planets and sphutas", "Asha Test, 10-03-2024, 09:30:00 AM, Sunday, " + Place, "Trisphuta", "Mrityu sphuta", "Sphutas are sums" }),
            ["MenuItemPanchangam"] = ((f, pdf) => Horoscope(f, pdf ? "buttonPanchangam" : "btnWordPanchangam"), "One Page Horoscope: Asha Test", 4, "Asha Test",
                new[] { "Daily panchanga", "Asha Test, 10-03-2024", "Purva Bhadrapada, Pada 1", "Kala hora", "12)Saturn", "Planet positions", "Upagrahas", "Day muhurtams", "Bhutodaya (day)" }),
            ["marriageCompatibilityToolStripMenuItem"] = ((f, pdf) => Match(f, pdf ? "btnOK" : "BtnMatchWord"), "Marriage compatability: Asha Test & Ravi Test", 3, "Asha Test_Ravi Test",
                new[] { "Horoscope match", "Ravi Test", "Chitra Pada 2", "Stree deergha", "Total points: 6.0", "Kuja dosha", "Dasa match", "Match summary" }),
            ["toolStripMenuRasiTurn"] = ((f, pdf) => Range(f, pdf ? "BtnPDF" : "BtnWord"), "Soldavo Prophet Rasi Turn database", 2, Place,
                new[] { "Rasi Taurn : " + Place + ", 8:31 N, 77:0 E", "Lagna Scorpio Sagittarius", "Moon" }),
            ["toolStripMenuYearlyPanchanga"] = ((f, pdf) => Range(f, pdf ? "BtnPDF" : "BtnWord"), "Soldavo Prophet Yearly Panchanga database", 3, Place,
                new[] { "Ephemeris : " + Place, "1945 Phalguna 20", "1945 Phalguna 26", "Rahu kalam", "Purva Bhadrapada", "Amavasya" }),
        };

        /// <summary>
        /// Each key yields two cases, PDF and Word, so the six rows give twelve theory cases.
        /// </summary>
        public static IEnumerable<object[]> JobNames() =>
            Jobs.Keys.SelectMany(k => new[] { new object[] { k, true }, new object[] { k, false } });

        static string Run(string tool, string args)
        {
            // The shell is off so that standard output can be redirected.
            using (Process p = Process.Start(new ProcessStartInfo(tool, args) { RedirectStandardOutput = true, UseShellExecute = false }))
            {
                // Output is read to the end before WaitForExit, so a full pipe buffer cannot block
                // the tool while the test waits for it.
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }

        /// <summary>
        /// Runs of whitespace become one space, so line breaks from pdftotext and the "\n" joins of
        /// Word paragraphs match the single-spaced expected texts.
        /// </summary>
        static string Flat(string text) => Regex.Replace(text, @"\s+", " ");

        [Theory]
        [MemberData(nameof(JobNames))]
        public void JobGivesItsPdfPreviewOrWordFile(string item, bool pdf)
        {
            var job = Jobs[item];
            using (var main = new FrmMain2())
            {
                main.Show();
                // Log lines that exist before this job are skipped later, so output from earlier
                // runs is ignored.
                int logged = File.Exists(OpenerLog) ? File.ReadAllLines(OpenerLog).Length : 0;
                if (item == "marriageCompatibilityToolStripMenuItem")
                {
                    // Before the match options are first saved, every part of the report is on.
                    Registry.CurrentUser.DeleteSubKeyTree(@"Software\SoldavoPROPHET2024\MatchOptions", false);
                    // The key was just deleted, passing false so that a missing key is not an
                    // error; with no saved options the face page is on.
                    Assert.True(Astrology.Match.GetNeededMatchFlags().FacePage);
                }
                bool placesFree = false;
                // PlacesFree runs inside the answer, while the dialog is still open, so it sees
                // any lock that the place look-up has not released.
                Assert.Empty(Click(main, item, f => { job.Answer(f, pdf); placesFree = PlacesFree(); }));
                string text;
                if (pdf)
                {
                    // Single fails unless the PDF job opened exactly one MDI child.
                    Form child = main.MdiChildren.Single();
                    Assert.Equal(job.Title, child.Text);
                    string file = Path.Combine(TestData.ConfigDir, "report.pdf");
                    // The viewer's Data bytes are written out so the poppler tools can read them.
                    File.WriteAllBytes(file, child.Controls.OfType<PdfViewerControl>().Single().Data);
                    // Takes the number from pdfinfo's "Pages:" line; if the line is missing,
                    // int.Parse gets an empty string and throws.
                    int pages = int.Parse(Regex.Match(Run("pdfinfo", file), @"Pages:\s+(\d+)").Groups[1].Value);
                    // At least the row's page count and at most 30, so reports that grow a little
                    // still pass.
                    Assert.InRange(pages, job.Pages, 30);
                    // A "-" as the output file sends pdftotext's text to standard output, which
                    // Run captures.
                    text = Run("pdftotext", file + " -");
                    // Each page's footer counts the pages (the prasnam page has none).
                    Assert.True(pages == 1 || text.Contains("Page " + pages + " of " + pages));
                }
                else
                {
                    // A Word job opens no preview window inside the main window.
                    Assert.Empty(main.MdiChildren);
                    // The opener runs on its own, so its line may come a little later.
                    string[] lines;
                    // Polls up to 100 times at 50 ms, about five seconds, until the log has more
                    // lines than before the job.
                    for (int i = 0; (lines = File.Exists(OpenerLog) ? File.ReadAllLines(OpenerLog) : new string[0]).Length == logged && i < 100; i++)
                        Thread.Sleep(50);
                    // Single fails unless exactly one new file was handed to the opener.
                    string file = lines.Skip(logged).Single();
                    Assert.Equal(job.File + ".docx", Path.GetFileName(file));
                    // Opened read-only; header text comes first, then every paragraph of the body,
                    // one per line.
                    using (WordprocessingDocument doc = WordprocessingDocument.Open(file, false))
                        text = string.Join("\n", doc.MainDocumentPart.HeaderParts.Select(h => h.Header.InnerText)) + "\n" +
                            string.Join("\n", doc.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText));
                    // The using block has already closed the document, so the file can be deleted.
                    File.Delete(file);
                }
                text = Flat(text);
                foreach (string t in job.Texts)
                    Assert.Contains(Flat(t), text);
                // Once the job is done the status bar must be back to "Ready".
                Assert.Equal("Ready", Field<ToolStripStatusLabel>(main, "StatusLabel0").Text);
                Assert.True(placesFree, "the place look-up keeps the places locked");
            }
        }

        [Fact]
        public void BackupAndRestoreCopyADatabaseOutAndBack()
        {
            // The data source in the customer connection string is the live database file the
            // backup copies.
            string live = DataFile(Astrology.Miscellaneous.GetSQLiteCustomerURI());
            string dir = Path.Combine(TestData.ConfigDir, "backup");
            string copy = Path.Combine(dir, "Customers2010.db");
            Directory.CreateDirectory(dir);
            using (var main = new FrmMain2())
            {
                main.Show();
                // Click returns the two captions shown here; the path box and list pick the file
                // that buttonBackup copies.
                Assert.Equal(new[] { "Copy Prophet2024 database?", "Prophet2024 data file coping tool" }, Click(main, "toolStripMenuItemBackup", f =>
                {
                    C<TextBox>(f, "textBoxPath").Text = dir;
                    C<ListBox>(f, "listBoxFiles").SelectedItem = "Customers2010.db";
                    C<Button>(f, "buttonBackup").PerformClick();
                }));
                // Byte-for-byte equal means the backup copied the whole file.
                Assert.Equal(File.ReadAllBytes(live), File.ReadAllBytes(copy));
                // A mark put into the copy is in the live file after the restore.
                Version(copy, 7);
                Assert.Equal(new[] { "Restore Prophet2024 database?", "Prophet2024 database" }, Click(main, "toolStripMenuItemRestore", f =>
                {
                    f.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = copy;
                    f.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                }));
                // The 7 written into the copy is now in the live file, so the restore copied the
                // file back over it.
                Assert.Equal(7L, Version(live));
            }
        }

        // The dialog's place look-up lets go of the places at once: a lock left for the garbage
        // collector to free stops the place editor's save.
        static bool PlacesFree()
        {
            // Writes user_version 0 to the places file; with a one-second timeout, a lock still
            // held elsewhere throws SQLiteException instead of waiting.
            try
            {
                Version(DataFile(Astrology.Miscellaneous.GetSQLiteLatLonURI()), 0);
                return true;
            }
            catch (SQLiteException)
            {
                return false;
            }
        }

        /// <summary>
        /// Takes the data source out of a connection string, giving the database file's path.
        /// </summary>
        static string DataFile(string uri) => new SQLiteConnectionStringBuilder(uri).DataSource;

        // Sets (value given) or reads SQLite's user_version of a database file; a lock held
        // elsewhere fails it within a second.
        static long Version(string file, int value = -1)
        {
            // Pooling=False lets closing the connection release the file at once, and Default
            // Timeout=1 bounds the wait on a lock to about one second.
            using (var conn = new SQLiteConnection("Data Source=" + file + ";Pooling=False;Default Timeout=1"))
            using (var cmd = new SQLiteCommand(value < 0 ? "PRAGMA user_version" : "PRAGMA user_version = " + value, conn))
            {
                conn.Open();
                // The setting form returns no row, so ExecuteScalar gives null and 0 is returned;
                // the reading form returns the stored number.
                return Convert.ToInt64(cmd.ExecuteScalar() ?? 0L);
            }
        }

        [Fact]
        public void MenuItemsOpenTheirWindowsAndArrangeThem()
        {
            using (var main = new FrmMain2())
            {
                main.Show();
                var dialogs = new List<Form>();
                foreach (string item in new[] { "optionsToolStripMenuItem", "toolStripMenuItem1" })
                    Click(main, item, f => { dialogs.Add(f); f.DialogResult = DialogResult.Cancel; });
                Assert.IsType<Options>(dialogs[0]);
                Assert.IsType<AboutBox>(dialogs[1]);

                // Edit: the registers, the places and the 13 Prophet tables open inside the window.
                var tables = Field<ToolStripMenuItem>(main, "prophetToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().ToList();
                foreach (string item in new[] { "customerToolStripMenuItem", "toolStripMarriageBureau", "latitudeLongitudeToolStripMenuItem" })
                    Assert.Empty(Click(main, item));
                foreach (ToolStripItem table in tables)
                    table.PerformClick();
                // The Prophet submenu holds exactly 13 table items, each opening one table window.
                Assert.Equal(13, tables.Count);
                Form[] children = main.MdiChildren;
                // MdiChildren keeps the order the windows were opened in: two customer registers,
                // then the places, then the 13 tables.
                Assert.Equal(new[] { typeof(FormCustomer), typeof(FormCustomer), typeof(FrmLatLon) }.Concat(Enumerable.Repeat(typeof(FormDatabase), 13)), children.Select(f => f.GetType()));
                // Each table window is captioned with its menu item's text.
                Assert.Equal(tables.Select(t => t.Text), children.Skip(3).Select(f => f.Text));

                // View: the bars hide and show again.
                ToolStrip bar = Field<ToolStrip>(main, "toolStrip");
                StatusStrip status = Field<StatusStrip>(main, "statusStrip1");
                Click(main, "toolBarToolStripMenuItem");
                Click(main, "statusBarToolStripMenuItem");
                // Each of the first two clicks hides one bar; the second pair shows them again.
                Assert.False(bar.Visible || status.Visible);
                Click(main, "toolBarToolStripMenuItem");
                Click(main, "statusBarToolStripMenuItem");
                Assert.True(bar.Visible && status.Visible);

                // Window: cascade steps each child down and right; close all empties the window.
                var layouts = new[] { "cascadeToolStripMenuItem", "tileVerticalToolStripMenuItem", "tileHorizontalToolStripMenuItem" }
                    .Select(item => { Click(main, item); return children.Select(f => f.Bounds).ToArray(); }).ToArray();
                // Cascade puts the second child below and to the right of the first at the same
                // size.
                Assert.True(layouts[0][1].X > layouts[0][0].X && layouts[0][1].Y > layouts[0][0].Y && layouts[0][1].Size == layouts[0][0].Size);
                // Tiles side by side share top and height, tiles one above another left and width.
                Assert.Single(layouts[1].Select(b => (b.Y, b.Height)).Distinct());
                // Tile vertical gives every child its own left edge, so the count of distinct X
                // equals the number of children.
                Assert.Equal(children.Length, layouts[1].Select(b => b.X).Distinct().Count());
                Assert.Single(layouts[2].Select(b => (b.X, b.Width)).Distinct());
                Assert.Equal(children.Length, layouts[2].Select(b => b.Y).Distinct().Count());
                // Mono lines minimized children up by itself, so arrange icons only has to run.
                Assert.Empty(Click(main, "arrangeIconsToolStripMenuItem"));
                // Close all shows no message box and leaves no child open.
                Assert.Empty(Click(main, "closeAllToolStripMenuItem"));
                Assert.Empty(main.MdiChildren);
            }
        }
    }
}
