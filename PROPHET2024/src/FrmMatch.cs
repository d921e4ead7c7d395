/*
 * A Windows Forms dialog that collects a female and a male birth record (name, birth time, and a
 * place with latitude, longitude and time zone). It builds an Astrology.Horoscope for each person
 * and an Astrology.Match for the pair, then shows the results on five lazily drawn tabs: face
 * sheet with charts, star match, papa comparison, dasa periods and a final summary. Place
 * coordinates come from a local SQLite LatLon table or from web geocoding and time-zone requests,
 * and are kept as a 'lat|lon|tz' string in labelLatLonF and labelLatLonM that every calculation
 * splits on '|'. Changing a birth time or a coordinate label, ticking a papa exception box or
 * switching rasi/bhava rebuilds HoroF, HoroM and MatchR, and SetFlagsDirty hides the result views
 * so each tab redraws only when it is next shown. Options and inputs persist as strings under a
 * per-user registry key, which FrmMatch_Load reads and the save and close buttons write; the close
 * buttons also leave a MatchInData in Tag for the caller.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.SQLite;
using Astrology;
using System.Resources;

using Microsoft.Win32;
using System.Net.Http;

using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace PROPHET2024
{
    /// <summary>
    /// Summary description for FrmMatch.
    /// </summary>
    public class FrmMatch : System.Windows.Forms.Form
    {

        /// <summary>
        /// Filled once by GetImagePath in FrmMatch_Load from the chart-style and black-and-white
        /// options in GenOpts.
        /// </summary>
        private string ImagePath;       // Chart image path in computer

        /// <summary>
        /// Chart layout passed to every DrawRasiChartNew call. FrmMatch_Load picks south first,
        /// then north, and falls back to east when neither option is set.
        /// </summary>
        private Astrology.RasiCharStyle ChStyle;
        /// <summary>
        /// Regular weight of the user's configured font, applied to the list views, labels and text
        /// boxes of the result tabs.
        /// </summary>
        private System.Drawing.Font Font1;
        /// <summary>
        /// The same family one point larger and bold, used for the final-result text and the chart
        /// captions. DrawFinalMatch derives bold and regular variants from it.
        /// </summary>
        private System.Drawing.Font Font2;
        /// <summary>
        /// HoroM, HoroF and MatchR are replaced together by FrmMatch_Load, InputValue_ValueChanged,
        /// DrawPapaMatch and cbPreviewF_CheckedChanged. Every Draw method reads them, so a match
        /// must have been built before any tab is drawn.
        /// </summary>
        private Astrology.Horoscope HoroM;
        private Astrology.Horoscope HoroF;
        private Astrology.Match MatchR;
        /// <summary>
        /// Base flag set returned by Match.GetNeededMatchFlags in FrmMatch_Load. The rebuild paths
        /// copy it into a local and switch on the parts they want before constructing a Match.
        /// </summary>
        private Astrology.MatchNeedFlags MatchNflags;
        /// <summary>
        /// General options read from the registry in FrmMatch_Load. The language, font and chart
        /// settings in it are used by almost every method, so those methods depend on the form
        /// having loaded first.
        /// </summary>
        private Astrology.GenOptions GenOpts;
        /// <summary>
        /// The constructor argument, passed unchanged to every Horoscope constructor in this form.
        /// </summary>
        private string CDpath;
        /// <summary>
        /// Built in the constructor from the user's documents folder and the last folder name of
        /// the startup path.
        /// </summary>
        private string DatabasePath;            // Each user will have a different database path
        /// <summary>
        /// Connection string for the HeadStrings lookups that supply every localized heading on the
        /// tabs.
        /// </summary>
        private string DataConnString;
        /// <summary>
        /// Exception switches last copied from the check boxes by BuildPapaExceptionsFlags.
        /// cbPreviewF_CheckedChanged and AddRecordMarriageBureau use this stored copy rather than
        /// reading the boxes again.
        /// </summary>
        private PapaExceptions papaExceptions;



        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.GroupBox gbFemale;
        private System.Windows.Forms.Button btnImportF;
        private System.Windows.Forms.GroupBox gbPlaceF;
        private System.Windows.Forms.GroupBox gbTimeF;
        private System.Windows.Forms.Button btnMalayalamDateF;
        private System.Windows.Forms.Label lblNameF;
        private System.Windows.Forms.GroupBox gbMale;
        private System.Windows.Forms.Button btnImportM;
        private System.Windows.Forms.GroupBox gbPlace;
        private System.Windows.Forms.GroupBox gbTimeM;
        private System.Windows.Forms.Button btnMalayalamDateM;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.DateTimePicker dtBirthTimeF;
        private System.Windows.Forms.DateTimePicker dtBirthTimeM;
        private System.Windows.Forms.TextBox tbNameM;
        private System.Windows.Forms.ComboBox cbDistrictF;
        private System.Windows.Forms.TextBox tbNameF;
        private System.Windows.Forms.ComboBox cbDistrictM;
        private System.Windows.Forms.CheckBox cbFacePage;
        private System.Windows.Forms.CheckBox cbStarMatch;
        private System.Windows.Forms.CheckBox cbPapaSamya;
        private System.Windows.Forms.RadioButton rbRasiBased;
        private System.Windows.Forms.RadioButton rbBhavaBased;
        private System.Windows.Forms.CheckBox cbDasaMatch;
        private System.Windows.Forms.GroupBox gbOutputF;
        private System.Windows.Forms.Label lblAge;
        private CheckBox cbFinalResult;
        private Button btnSaveF;
        private Button btnSaveM;
        private ToolTip ToolTipCompatibility;
        private Label labelLatLonF;
        private Label labelLatLonM;
        private ListView listViewFace;
        private TabControl tabControlPreview;
        private TabPage tabPageFace;
        private TabPage tabPageStar;
        private ListView listViewStarMatch;
        private SplitContainer splitContainerFace;
        private ListView listViewChart;
        private Label labelSarHd;
        private TabPage tabPagePapaM;
        private ListView listViewPapaFM;
        private TabPage tabPageDasaM;
        private TabPage tabPageFinal;
        private TextBox textBoxPapam;
        private ListView listViewPapaM;
        private SplitContainer splitContainerPapa;
        private SplitContainer splitContainerDasa;
        private ListView listViewDasa;
        private TextBox textBoxDasa;
        private SplitContainer splitContainerStarM;
        private SplitContainer splitContainer1;
        private Label labelM;
        private Label labelFM;
        private GroupBox groupBox1;
        private CheckBox cbUcham;
        private CheckBox cbNeecham;
        private CheckBox cbSwaShethram;
        private CheckBox cbMoolaTrikona;
        private CheckBox cbJupiterAspect;
        private CheckBox cbRet;
        private CheckBox cbMowddyam;
        private Panel panel3;
        private GroupBox groupBox2;
        private Button btnGoogleFM;
        private Button btnGoogleM;
        private Label lblFontSize;
        private RichTextBox richTextBoxFinal;
        private Button BtnMatchWord;
        /// <summary>
        /// Holds the four chart bitmaps drawn by DrawFace, and is cleared and refilled on every
        /// redraw of the face tab.
        /// </summary>
        private ImageList imageListChart = new System.Windows.Forms.ImageList();

        /// <summary>
        /// Path1 becomes CDpath for horoscope construction. The title announces the 2022 to 2026
        /// limit that both birth-time pickers enforce; any later assignment outside that range
        /// makes the picker throw ArgumentOutOfRangeException.
        /// </summary>
        public FrmMatch(string Path1)
        {
            InitializeComponent();

            this.Text = this.Text + " - Date is limited between 2022 and 2026";
            dtBirthTimeF.MaxDate = new DateTime(2026, 12, 31);
            dtBirthTimeF.MinDate = new DateTime(2022, 1, 1);
            dtBirthTimeM.MaxDate = new DateTime(2026, 12, 31);
            dtBirthTimeM.MinDate = new DateTime(2022, 1, 1);

            CDpath = Path1;
            string[] SubDir = System.Windows.Forms.Application.StartupPath.Split(Path.DirectorySeparatorChar);
            // Example: a startup path ending in \Prophet gives <Documents>\Prophet; the separator
            // between the two parts is always a backslash.
            DatabasePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + SubDir[SubDir.Length - 1];
            DataConnString = Miscellaneous.GetSQLiteProphetURI();
        }

        /// <summary>
        /// Looks up the selected place in the LatLon table and rewrites labelLatLonM from columns 2
        /// to 10. The designer wires the label's TextChanged to InputValue_ValueChanged, so a
        /// successful lookup also rebuilds both horoscopes and the match.
        /// </summary>
        private void cbDistrictM_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            SQLiteConnection conn = new SQLiteConnection();
            conn.ConnectionString = Miscellaneous.GetSQLiteLatLonURI();

            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = conn;
            cmd.CommandText = "SELECT * FROM LatLon WHERE (PLACE = @PLC)";
            cmd.Parameters.Add("@PLC", DbType.String, 255, "PLACE").Value = cbDistrictM.Text;
            conn.Open();

            // When no row matches, Read returns false and the first GetString inside the try
            // throws; the catch turns that into the place error message.
            SQLiteDataReader reader = cmd.ExecuteReader();
            reader.Read();

            try
            {
                cbDistrictM.Text = reader.GetString(1);
                // Example: a row holding 8, 31, N, 77, 0, E, +5, 30, Indian Time yields '8:31
                // N|77:0 E|+5:30, Indian Time'. This is the same shape that
                // SetMatchDefaultRegistryValues stores and that every '|' split in this form
                // expects.
                labelLatLonM.Text = reader.GetValue(2).ToString() + @":" + reader.GetValue(3).ToString() + @" " +
                    reader.GetString(4) + @"|" +
                    reader.GetValue(5).ToString() + @":" + reader.GetValue(6).ToString() + @" " +
                    reader.GetString(7) + @"|" +
                        reader.GetString(8) + @":" + reader.GetValue(9).ToString() + ", " + reader.GetString(10);
            }
            catch
            {
                MessageBox.Show("Error in Country/State or in District/Place !\r\n Select another place...",
                    "Place Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally releases the reader, command and connection whether or not the row
                // was found.
                reader.Close();
                cmd.Dispose();
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Female twin of cbDistrictM_SelectedIndexChanged: the same query and label format,
        /// writing cbDistrictF and labelLatLonF. Through the label's TextChanged it also triggers a
        /// recompute.
        /// </summary>
        private void cbDistrictF_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SQLiteConnection conn = new SQLiteConnection();
            conn.ConnectionString = Miscellaneous.GetSQLiteLatLonURI();

            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = conn;
            cmd.CommandText = "SELECT * FROM LatLon WHERE (PLACE = @PLC)";
            cmd.Parameters.Add("@PLC", DbType.String, 255, "PLACE").Value = cbDistrictF.Text;
            conn.Open();

            SQLiteDataReader reader = cmd.ExecuteReader();
            reader.Read();

            try
            {
                cbDistrictF.Text = reader.GetString(1);
                labelLatLonF.Text = reader.GetValue(2).ToString() + @":" + reader.GetValue(3).ToString() + @" " +
                    reader.GetString(4) + @"|" +
                    reader.GetValue(5).ToString() + @":" + reader.GetValue(6).ToString() + @" " +
                    reader.GetString(7) + @"|" +
                        reader.GetString(8) + @":" + reader.GetValue(9).ToString() + ", " + reader.GetString(10);
            }
            catch
            {
                MessageBox.Show("Error in Country/State or in District/Place !\r\n Select another place...",
                    "Place Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                reader.Close();
                cmd.Dispose();
                conn.Close();
                conn.Dispose();
            }
        }


        /// <summary>
        /// Runs before the dialog closes, because the designer gives btnOK DialogResult.OK. It
        /// saves every option and both persons' inputs to the registry, then packs both birth
        /// records into a MatchInData in Tag for the caller.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Opened writable and created when absent, so the SetValue calls below always have a
            // key to write to.
            RegistryKey regView = Registry.CurrentUser.OpenSubKey(@"Software\SoldavoPROPHET2024\MatchOptions", true);
            if (regView == null)
            {
                regView = Registry.CurrentUser.CreateSubKey(@"Software\SoldavoPROPHET2024\MatchOptions");
            }

            // SetValue stores a bool or DateTime through its string form, so these come back as
            // 'True', 'False' or culture-formatted date text. That is why FrmMatch_Load reads them
            // with bool.Parse and DateTime.Parse.
            regView.SetValue(@"FacePage", cbFacePage.Checked);
            regView.SetValue(@"StarMatch", cbStarMatch.Checked);
            regView.SetValue(@"PapaSamya", cbPapaSamya.Checked);
            regView.SetValue(@"RasiOrBava", rbRasiBased.Checked);
            regView.SetValue(@"DasaMatch", cbDasaMatch.Checked);
            regView.SetValue(@"FinalResult", cbFinalResult.Checked);

            regView.SetValue(@"NameF", tbNameF.Text);
            regView.SetValue(@"DateTimeF", dtBirthTimeF.Value);
            // State is stored empty; only the place text and the coordinate label identify the
            // location.
            regView.SetValue(@"StateF", "");
            regView.SetValue(@"DistrictF", cbDistrictF.Text);
            regView.SetValue(@"LatLonTZF", labelLatLonF.Text);

            regView.SetValue(@"NameM", tbNameM.Text);
            regView.SetValue(@"DateTimeM", dtBirthTimeM.Value);
            regView.SetValue(@"StateM", "");
            regView.SetValue(@"DistrictM", cbDistrictM.Text);
            regView.SetValue(@"LatLonTZM", labelLatLonM.Text);

            regView.SetValue(@"ExUcham", cbUcham.Checked);
            regView.SetValue(@"ExMoolaTrikona", cbMoolaTrikona.Checked);
            regView.SetValue(@"ExSwaShethram", cbSwaShethram.Checked);
            regView.SetValue(@"ExNeecham", cbNeecham.Checked);
            regView.SetValue(@"ExMowddyam", cbMowddyam.Checked);
            regView.SetValue(@"ExRet", cbRet.Checked);
            regView.SetValue(@"ExJupiterAspect", cbJupiterAspect.Checked);
            regView.Close();



            // default(...) gives an empty record whose nested Location fields are then set one by
            // one for each person.
            MatchInData matchData = default(MatchInData);
            matchData.FemaleHoroscopeInput.Name = tbNameF.Text;
            matchData.FemaleHoroscopeInput.Sex = false;
            matchData.FemaleHoroscopeInput.BirTime = dtBirthTimeF.Value;
            matchData.FemaleHoroscopeInput.Language = GenOpts.ConLanguage;
            matchData.FemaleHoroscopeInput.Location.State = "";
            matchData.FemaleHoroscopeInput.Location.Place = cbDistrictF.Text;

            // The label must contain at least two '|' separators. Parts 0, 1 and 2 are latitude,
            // longitude and time zone, and anything after a third '|', as in the trailing '|' of
            // the FrmMatch_Load default, is ignored.
            string[] LatLonTZ = labelLatLonF.Text.Split('|'); ;
            matchData.FemaleHoroscopeInput.Location.Latitude = LatLonTZ[0];
            matchData.FemaleHoroscopeInput.Location.Longitude = LatLonTZ[1];
            matchData.FemaleHoroscopeInput.Location.TimeZone = LatLonTZ[2];

            matchData.MaleHoroscopeInput.Name = tbNameM.Text;
            matchData.MaleHoroscopeInput.Sex = true;
            matchData.MaleHoroscopeInput.BirTime = dtBirthTimeM.Value;
            matchData.MaleHoroscopeInput.Language = GenOpts.ConLanguage;
            matchData.MaleHoroscopeInput.Location.State = "";
            matchData.MaleHoroscopeInput.Location.Place = cbDistrictM.Text;

            LatLonTZ = labelLatLonM.Text.Split('|');
            matchData.MaleHoroscopeInput.Location.Latitude = LatLonTZ[0];
            matchData.MaleHoroscopeInput.Location.Longitude = LatLonTZ[1];
            matchData.MaleHoroscopeInput.Location.TimeZone = LatLonTZ[2];
            this.Tag = matchData;
        }

        /// <summary>
        /// Restores the last session in order: general options, fonts and chart style first, then
        /// names, times, coordinate labels and check boxes from the registry, then the place list
        /// from SQLite. Finally it builds an initial horoscope pair and match when both coordinate
        /// labels look filled.
        /// </summary>
        private void FrmMatch_Load(object sender, System.EventArgs e)
        {
            GenOpts = Miscellaneous.GetRegistryGenOptions();
            lblFontSize.Text = "Font : " + GenOpts.ConFontName + ", " + GenOpts.ConFontSize.ToString();
            Font1 = new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular);
            Font2 = new Font(GenOpts.ConFontName, GenOpts.ConFontSize + 1, FontStyle.Bold);

            // South wins when both south and north are set; EastIndian is used only when neither
            // is.
            if (GenOpts.RasiChartSouth)
            {
                ChStyle = Astrology.RasiCharStyle.SouthIndian;
            }
            else if (GenOpts.RasiChartNorth)
            {
                ChStyle = Astrology.RasiCharStyle.NorthIndian;
            }
            else
            {
                ChStyle = Astrology.RasiCharStyle.EastIndian;
            }

            // GenOpts must already be loaded here, because GetImagePath reads its chart options.
            ImagePath = GetImagePath();
            RegistryKey regView = Registry.CurrentUser.OpenSubKey(@"Software\SoldavoPROPHET2024\MatchOptions", true);
            if (regView == null)
            {
                regView = Registry.CurrentUser.CreateSubKey(@"Software\SoldavoPROPHET2024\MatchOptions");
                // A new key gets sample values so the reads below find names, birth times and
                // coordinates. The exception switches are not written, so their reads fall back to
                // the 'True' defaults given to GetValue.
                SetMatchDefaultRegistryValues(regView);
            }

            // These assignments can fire designer-wired events. Picker and label changes call
            // InputValue_ValueChanged, and an exception box or rasi button that actually changes
            // state calls DrawPapaMatch, so a match may be computed several times while loading.
            try
            {
                tbNameF.Text = (string)regView.GetValue(@"NameF", "Female");
                // DateTime.Parse throws when the value is missing (GetValue returns null) or is
                // not a date in the current culture, and the picker throws outside 2022 to 2026.
                // In each case control jumps to the catch, and the remaining reads are skipped,
                // leaving the designer's checked defaults.
                dtBirthTimeF.Value = DateTime.Parse((string)regView.GetValue(@"DateTimeF"));
                labelLatLonF.Text = (string)regView.GetValue(@"LatLonTZF", "08:31 N|77:00 E|+5:30, IndianTime|");

                tbNameM.Text = (string)regView.GetValue(@"NameM", "Male");
                dtBirthTimeM.Value = DateTime.Parse((string)regView.GetValue(@"DateTimeM"));

                labelLatLonM.Text = (string)regView.GetValue(@"LatLonTZM", "08:31 N|77:00 E|+5:30, IndianTime|");

                // Booleans were stored as 'True' or 'False' strings, so bool.Parse reads them
                // back. A value stored as another registry type makes the string cast throw and
                // ends the try like a bad date.
                cbFacePage.Checked = bool.Parse((string)regView.GetValue(@"FacePage", "True"));
                cbStarMatch.Checked = bool.Parse((string)regView.GetValue(@"StarMatch", "True"));
                cbPapaSamya.Checked = bool.Parse((string)regView.GetValue(@"PapaSamya", "True"));
                rbRasiBased.Checked = bool.Parse((string)regView.GetValue(@"RasiOrBava", "True"));
                if (!rbRasiBased.Checked)
                {
                    rbBhavaBased.Checked = true;
                }

                cbDasaMatch.Checked = bool.Parse((string)regView.GetValue(@"DasaMatch", "True"));
                cbFinalResult.Checked = bool.Parse((string)regView.GetValue(@"FinalResult", "True"));
                cbUcham.Checked = bool.Parse((string)regView.GetValue(@"ExUcham", "True"));
                cbMoolaTrikona.Checked = bool.Parse((string)regView.GetValue(@"ExMoolaTrikona", "True"));
                cbSwaShethram.Checked = bool.Parse((string)regView.GetValue(@"ExSwaShethram", "True"));
                cbNeecham.Checked = bool.Parse((string)regView.GetValue(@"ExNeecham", "True"));
                cbMowddyam.Checked = bool.Parse((string)regView.GetValue(@"ExMowddyam", "True"));
                cbRet.Checked = bool.Parse((string)regView.GetValue(@"ExRet", "True"));
                cbJupiterAspect.Checked = bool.Parse((string)regView.GetValue(@"ExJupiterAspect", "True"));

                // Both radio buttons are set from the one stored flag, so exactly one of them ends
                // up checked.
                rbRasiBased.Checked = bool.Parse((string)regView.GetValue(@"RasiOrBava", "True"));
                rbBhavaBased.Checked = !rbRasiBased.Checked;
            }
            catch
            {
                // Fallback after a failed read: both pickers move to the current time. If that
                // time lies outside 2022 to 2026, the picker throws, and the inner catch keeps
                // whatever value the picker already holds.
                try
                {
                    dtBirthTimeF.Value = DateTime.Now;
                    dtBirthTimeM.Value = DateTime.Now;
                }
                catch
                {
                }
            }


            // All place names, sorted, fill both district boxes. This is the same LatLon table
            // that the district handlers query.
            List<string> stringPlaces = new List<string>();

            SQLiteConnection conn2 = new SQLiteConnection();
            conn2.ConnectionString = Miscellaneous.GetSQLiteLatLonURI();

            SQLiteCommand cmd = new SQLiteCommand("SELECT PLACE FROM LatLon ORDER BY PLACE", conn2);
            conn2.Open();
            SQLiteDataReader readPlace = cmd.ExecuteReader();

            try
            {
                while (readPlace.Read())
                {
                    stringPlaces.Add(readPlace.GetString(0));
                }
            }
            finally
            {
                // Always call Close when done reading.
                readPlace.Close();
                conn2.Close();
            }

            cbDistrictF.Items.AddRange(stringPlaces.ToArray());
            cbDistrictM.Items.AddRange(stringPlaces.ToArray());
            // Selecting a stored place that is in the list fires SelectedIndexChanged. That fills
            // the coordinate label from the database and, through the label, triggers a recompute.
            cbDistrictM.SelectedItem = (string)regView.GetValue(@"DistrictM", "TRIVANDRUM, KERALA");
            cbDistrictF.SelectedItem = (string)regView.GetValue(@"DistrictF", "TRIVANDRUM, KERALA");
            // The key is closed only here, after the district reads, so it stays usable whatever
            // happened in the try above.
            regView.Close();

            MatchNflags = Match.GetNeededMatchFlags();

            // On screens under 700 pixels tall, the form shrinks to 50 pixels less than the screen
            // in each direction and is centred. Example: a 1366×690 screen gives a 1316×640 form
            // at (25, 25).
            if (Screen.PrimaryScreen.Bounds.Height < 700)
            {
                int ScreenWd = Screen.PrimaryScreen.Bounds.Width - 50;
                int ScreenHt = Screen.PrimaryScreen.Bounds.Height - 50;
                this.Width = ScreenWd;
                this.Height = ScreenHt;
                int dx = Screen.PrimaryScreen.Bounds.Width - this.Width;
                int dy = Screen.PrimaryScreen.Bounds.Height - this.Height;
                this.Location = new Point(dx / 2, dy / 2);
            }

            //
            // This will calculate final matching if all parameterd available
            //
            if (labelLatLonM.Text.Length < 5 || labelLatLonF.Text.Length < 5)
            {
                // A label shorter than five characters is treated as holding no coordinates, and
                // nothing is computed until a place fills it.
                return;
            }

            MatchNeedFlags myFlags = MatchNflags;
            // Hides every result view so each tab redraws from the new match when selected. The
            // face list is then shown again, so selecting tab 0 does not draw it.
            SetFlagsDirty();
            listViewFace.Visible = true;

            // The exception switches are read before the horoscopes because both Horoscope
            // constructors take them.
            papaExceptions = BuildPapaExceptionsFlags();




            string[] LatLonTZ = labelLatLonM.Text.Split('|'); ;
            LatLonLoc latlon = new LatLonLoc(LatLonTZ[0], LatLonTZ[1], LatLonTZ[2], "", cbDistrictM.Text);
            HoroM = new Astrology.Horoscope(tbNameM.Text,
                                    true,
                                    dtBirthTimeM.Value,
                                    latlon,
                                    GenOpts.ConLanguage,
                                    CDpath,
                                    papaExceptions);

            LatLonTZ = labelLatLonF.Text.Split('|'); ;
            latlon = new LatLonLoc(LatLonTZ[0], LatLonTZ[1], LatLonTZ[2], "", cbDistrictF.Text);
            HoroF = new Astrology.Horoscope(tbNameF.Text,
                                    false,
                                    dtBirthTimeF.Value,
                                    latlon,
                                    GenOpts.ConLanguage,
                                    CDpath,
                                    papaExceptions);

            // Every result part is requested whatever the report check boxes say; those boxes are
            // only saved to and restored from the registry.
            myFlags.StarMatch = true;
            myFlags.RasiBased = rbRasiBased.Checked;  //
            myFlags.Papasamya = true;
            myFlags.DasaMatch = true;
            myFlags.FacePage = true;
            myFlags.FinalResult = true;

            // Female horoscope first, male second: the argument order of every Match construction
            // in this form.
            MatchR = new Match(HoroF, HoroM, myFlags);
        }

        /// <summary>
        /// Seeds a newly created MatchOptions key. Booleans land as their 'True' string form to
        /// match the bool.Parse reads in FrmMatch_Load, and the fixed birth-time text must parse
        /// with DateTime.Parse in the user's culture, otherwise loading takes its current-time
        /// fallback.
        /// </summary>
        private void SetMatchDefaultRegistryValues(RegistryKey MyKey)
        {
            MyKey.SetValue(@"FacePage", true);
            MyKey.SetValue(@"StarMatch", true);
            MyKey.SetValue(@"PapaSamya", true);
            MyKey.SetValue(@"RasiOrBava", true);
            MyKey.SetValue(@"PapaResult", true);
            MyKey.SetValue(@"DasaMatch", true);
            MyKey.SetValue(@"FinalResult", true);

            MyKey.SetValue(@"NameF", "Female name");
            MyKey.SetValue(@"DateTimeF", "01/01/2024 12:00:00 PM");
            MyKey.SetValue(@"StateF", "KERALA");
            MyKey.SetValue(@"DistrictF", "TRIVANDRUM");
            MyKey.SetValue(@"LatLonTZF", "8:31 N|77:0 E|+5:30, Indian Time");

            MyKey.SetValue(@"NameM", "Male name");
            MyKey.SetValue(@"DateTimeM", "01/01/2024 12:00:00 PM");
            MyKey.SetValue(@"StateM", "KERALA");
            MyKey.SetValue(@"DistrictM", "TRIVANDRUM");
            MyKey.SetValue(@"LatLonTZM", "8:31 N|77:0 E|+5:30, Indian Time");
        }

        /// <summary>
        /// Returns the blank chart image for the chosen style: Images\ChartSouth for south and
        /// Images\ChartNorth otherwise, so east-style charts also get the north image. The BW file
        /// is used when RasiChartBW is set and the CO file otherwise. Example: south with
        /// RasiChartBW false gives &lt;startup&gt;\Images\ChartSouth\sRasiCO.jpg.
        /// </summary>
        private string GetImagePath()
        {
            string imagePath;

            if (GenOpts.RasiChartSouth)
            {
                if (GenOpts.RasiChartBW)
                {
                    imagePath = System.Windows.Forms.Application.StartupPath + @"\Images\ChartSouth\" + @"sRasiBW.jpg";
                }
                else
                {
                    imagePath = System.Windows.Forms.Application.StartupPath + @"\Images\ChartSouth\" + @"sRasiCO.jpg";
                }
            }
            else
            {
                if (GenOpts.RasiChartBW)
                {
                    imagePath = System.Windows.Forms.Application.StartupPath + @"\Images\ChartNorth\" + @"nRasiBW.jpg";
                }
                else
                {
                    imagePath = System.Windows.Forms.Application.StartupPath + @"\Images\ChartNorth\" + @"nRasiCO.jpg";
                }

            }

            return imagePath;
        }


        /// <summary>
        /// Lets the female birth date be entered in the Malayalam calendar. FrmMalayalam starts
        /// from the current picker value and place; on OK its Tag holds a MalDateTime, which
        /// Planets converts back to a civil DateTime at the same place with the KpNew ayanamsa.
        /// </summary>
        private void btnMalayalamDateF_Click(object sender, System.EventArgs e)
        {
            string[] LatLonTZ = labelLatLonF.Text.Split('|'); ;
            FrmMalayalam frmMal = new FrmMalayalam(dtBirthTimeF.Value, new LatLonLoc(LatLonTZ[0], LatLonTZ[1], LatLonTZ[2], "", cbDistrictF.Text));

            if (frmMal.ShowDialog(this) == DialogResult.OK)
            {
                MalDateTime mDT = (MalDateTime)frmMal.Tag;
                Astrology.Planets MyPlanets = new Astrology.Planets(new LatLonLoc(LatLonTZ[0], LatLonTZ[1], LatLonTZ[2], "", cbDistrictF.Text),
                    Ayanamsa.KpNew);
                // The picker assignment fires ValueChanged and so recomputes the match. A
                // converted date outside 2022 to 2026 makes the picker throw.
                dtBirthTimeF.Value = MyPlanets.MalToEngDateTime(mDT);
            }
        }

        /// <summary>
        /// Male counterpart of btnMalayalamDateF_Click, using labelLatLonM, cbDistrictM and
        /// dtBirthTimeM.
        /// </summary>
        private void btnMalayalamDateM_Click(object sender, System.EventArgs e)
        {
            string[] LatLonTZ = labelLatLonM.Text.Split('|');
            FrmMalayalam frmMal = new FrmMalayalam(dtBirthTimeM.Value, new LatLonLoc(LatLonTZ[0], LatLonTZ[1], LatLonTZ[2], "", cbDistrictM.Text));
            if (frmMal.ShowDialog(this) == DialogResult.OK)
            {

                MalDateTime mDT = (MalDateTime)frmMal.Tag;
                Astrology.Planets MyPlanets = new Astrology.Planets(new LatLonLoc(LatLonTZ[0], LatLonTZ[1], LatLonTZ[2], "", cbDistrictM.Text),
                    Ayanamsa.KpNew);
                dtBirthTimeM.Value = MyPlanets.MalToEngDateTime(mDT);

            }
        }





        /// <summary>
        /// The visibility of each result view doubles as its 'up to date' flag. Hiding all five
        /// marks them stale, tabControlPreview_SelectedIndexChanged redraws only a hidden view, and
        /// each Draw method shows its view when done. Call this before replacing HoroF, HoroM or
        /// MatchR, or tabs keep showing the old results.
        /// </summary>
        private void SetFlagsDirty()
        {
            listViewFace.Visible = false;

            splitContainerStarM.Visible = false;

            splitContainerPapa.Visible = false;

            splitContainerDasa.Visible = false;

            richTextBoxFinal.Visible = false;
        }

        /// <summary>
        /// Shared handler for both birth-time pickers' ValueChanged and both coordinate labels'
        /// TextChanged. It rebuilds both horoscopes and the match from the current inputs, then
        /// calls the tab handler directly so the visible tab redraws at once. Name edits are not
        /// wired to it and show up only at the next recompute.
        /// </summary>
        private void InputValue_ValueChanged(object sender, System.EventArgs e)
        {
            // The same five-character guard as FrmMatch_Load: without both coordinate labels
            // nothing is computed and the old results stay in place.
            if (labelLatLonM.Text.Length < 5 || labelLatLonF.Text.Length < 5)
            {
                return;
            }

            MatchNeedFlags myFlags = MatchNflags;
            SetFlagsDirty();
            // Exceptions are re-read from the check boxes so the new horoscopes reflect their
            // current state.
            papaExceptions = BuildPapaExceptionsFlags();
            myFlags.StarMatch = true;
            myFlags.RasiBased = rbRasiBased.Checked;
            myFlags.Papasamya = true;
            myFlags.DasaMatch = true;
            myFlags.FacePage = true;
            myFlags.FinalResult = true;

            string[] LatLonTZ = labelLatLonM.Text.Split('|'); ;
            LatLonLoc latlon = new LatLonLoc(LatLonTZ[0], LatLonTZ[1], LatLonTZ[2], "", cbDistrictM.Text);
            HoroM = new Astrology.Horoscope(tbNameM.Text,
                                    true,
                                    dtBirthTimeM.Value,
                                    latlon,
                                    GenOpts.ConLanguage,
                                    CDpath, 
                                    papaExceptions);

            LatLonTZ = labelLatLonF.Text.Split('|'); ;
            latlon = new LatLonLoc(LatLonTZ[0], LatLonTZ[1], LatLonTZ[2], "", cbDistrictF.Text);
            HoroF = new Astrology.Horoscope(tbNameF.Text,
                                    false,
                                    dtBirthTimeF.Value,
                                    latlon,
                                    GenOpts.ConLanguage,
                                    CDpath, 
                                    papaExceptions);

            MatchR = new Match(HoroF, HoroM, myFlags);

            // The tab handler reads only SelectedIndex, so forwarding this event's sender and args
            // is enough to redraw the current tab.
            tabControlPreview_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Copies the seven exception check boxes into a PapaExceptions value. The local is never
        /// constructed, so C# accepts the return only because every field is assigned first; a
        /// field added to the type needs a line here.
        /// </summary>
        private PapaExceptions BuildPapaExceptionsFlags()
        {
            PapaExceptions papaExceptions;
            papaExceptions.SwaShethram = cbSwaShethram.Checked;
            papaExceptions.Ucham = cbUcham.Checked;
            papaExceptions.Neecham = cbNeecham.Checked;
            papaExceptions.MoolaTrikona = cbMoolaTrikona.Checked;
            papaExceptions.JupiterAspect = cbJupiterAspect.Checked;
            papaExceptions.Mowddyam = cbMowddyam.Checked;
            papaExceptions.Ret = cbRet.Checked;
            return papaExceptions;
        }

        /// <summary>
        /// The index order follows the designer's tab order: 0 face, 1 star match, 2 papa, 3 dasa,
        /// 4 final. A view is drawn only while hidden, so going back to an already drawn tab does
        /// no work.
        /// </summary>
        private void tabControlPreview_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControlPreview.SelectedIndex)
            {
                case 0:     // Face
                    if (!listViewFace.Visible)
                    {
                        DrawFace();
                    }
                    break;

                case 1:     // Star match
                    if (!splitContainerStarM.Visible)
                    {
                        DrawStarMatch();
                    }
                    break;

                case 2:     // Papa M
                    if (!splitContainerPapa.Visible)
                    {
                        DrawPapaMatch();
                    }
                    break;

                case 3:     // Dasa M
                    if (!splitContainerDasa.Visible)
                    {
                        DrawDasaMatch();
                    }
                    break;

                case 4:     // Final result
                    if (!richTextBoxFinal.Visible)
                    {
                        DrawFinalMatch();
                    }
                    break;

            }
        }

        /// <summary>
        /// Writes a bold localized heading, then each entry of MatchR.FinalResult.ResultList
        /// numbered from 1 in regular weight, then the bold overall verdict. SelectionFont is set
        /// before each AppendText because appended text takes the font at the insertion point.
        /// </summary>
        private void DrawFinalMatch()
        {
            // ResetText drops the previous runs, so repeated draws do not accumulate text.
            richTextBoxFinal.ResetText();
            richTextBoxFinal.DeselectAll();
            richTextBoxFinal.SelectionFont = new Font(Font2, FontStyle.Bold);
            richTextBoxFinal.AppendText(SqlData.GetSqlDataLite(DataConnString, "HeadStrings",
                "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa31") + "\r\n\r\n");

            int ResultArrayIndex = 1;
            foreach (var FinalR in MatchR.FinalResult.ResultList)
            {
                richTextBoxFinal.SelectionFont = new Font(Font2, FontStyle.Regular);
                // '{0,0}' has alignment 0, so it yields just the number. Three entries print as
                // '1. …', '2. …' and '3. …', each followed by a blank line.
                richTextBoxFinal.AppendText(string.Format("{0,0}", ResultArrayIndex) + ". " + FinalR.MatchResultString + "\r\n\r\n");
                ResultArrayIndex++;
            }
            richTextBoxFinal.SelectionFont = new Font(Font2, FontStyle.Bold);
            richTextBoxFinal.AppendText("\r\n" + MatchR.FinalResult.FinalResultStr);
            richTextBoxFinal.Visible = true;
        }

        /// <summary>
        /// Fills two columns, female then male, with the first nine dasa periods of each list, and
        /// both lists must have at least nine entries. The text box gets the equal-dasa and overlap
        /// summaries from MatchR.DasaMatch.
        /// </summary>
        private void DrawDasaMatch()
        {
            // ListView.Clear removes the columns as well as the items, so both columns are added
            // again on every draw.
            listViewDasa.Clear();
            listViewDasa.Font = Font1;
            listViewDasa.Columns.Add(SqlData.GetSqlDataLite(DataConnString, "HeadStrings",
                "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa2"), 230, HorizontalAlignment.Right);
            listViewDasa.Columns.Add(SqlData.GetSqlDataLite(DataConnString, "HeadStrings",
                "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa10"), 230, HorizontalAlignment.Right);

            for (int ix = 0; ix < 9; ix++)
            {

                // Each cell reads 'name dd-MM-yyyy...dd-MM-yyyy'; a period from 5 March 2024 to 4
                // March 2031 shows as '05-03-2024...04-03-2031' after its name.
                listViewDasa.Items.Add(new ListViewItem(new string[] {
                                                    MatchR.DasaMatch.FemaleDasaList[ix].DasaName + " " +
                                                    MatchR.DasaMatch.FemaleDasaList[ix].StartDT.ToString("dd-MM-yyyy") + @"..." +
                                                    MatchR.DasaMatch.FemaleDasaList[ix].EndDT.ToString("dd-MM-yyyy"),

                                                    MatchR.DasaMatch.MaleDasaList[ix].DasaName + " " +
                                                    MatchR.DasaMatch.MaleDasaList[ix].StartDT.ToString("dd-MM-yyyy") + @"..." +
                                                    MatchR.DasaMatch.MaleDasaList[ix].EndDT.ToString("dd-MM-yyyy")
                }));
            }

            textBoxDasa.Text = MatchR.DasaMatch.EqualDasaStr + "\r\n\r\n" + MatchR.DasaMatch.DasaOverlapStr;
            textBoxDasa.Font = Font1;
            splitContainerDasa.Visible = true;
        }

        /// <summary>
        /// Unlike the other Draw methods, this one recomputes before drawing. Its callers are the
        /// exception check boxes and the rasi button, whose changes alter the horoscopes
        /// themselves. It hides every view first, so the other tabs redraw from the new match when
        /// next selected.
        /// </summary>
        private void DrawPapaMatch()
        {
            if (labelLatLonM.Text.Length < 5 || labelLatLonF.Text.Length < 5)
            {
                return;
            }

            MatchNeedFlags myFlags = MatchNflags;
            SetFlagsDirty();
            papaExceptions = BuildPapaExceptionsFlags();

            string[] LatLonTZ = labelLatLonM.Text.Split('|'); ;
            LatLonLoc latlon = new LatLonLoc(LatLonTZ[0], LatLonTZ[1], LatLonTZ[2], "", cbDistrictM.Text);
            HoroM = new Astrology.Horoscope(tbNameM.Text,
                                    true,
                                    dtBirthTimeM.Value,
                                    latlon,
                                    GenOpts.ConLanguage,
                                    CDpath, 
                                    papaExceptions);

            LatLonTZ = labelLatLonF.Text.Split('|'); ;
            latlon = new LatLonLoc(LatLonTZ[0], LatLonTZ[1], LatLonTZ[2], "", cbDistrictF.Text);
            HoroF = new Astrology.Horoscope(tbNameF.Text,
                                    false,
                                    dtBirthTimeF.Value,
                                    latlon,
                                    GenOpts.ConLanguage,
                                    CDpath, 
                                    papaExceptions);

            myFlags.StarMatch = true;
            myFlags.RasiBased = rbRasiBased.Checked;
            myFlags.Papasamya = true;
            myFlags.DasaMatch = true;
            myFlags.FacePage = true;
            myFlags.FinalResult = true;

            MatchR = new Match(HoroF, HoroM, myFlags);

            // Headings come from HeadStrings. MatPapa2 and MatPapa10 head the female and male
            // tables here, just as they head the female and male columns in DrawDasaMatch.
            string FHed = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa2");
            string MHed = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa10");

            // Only the text before the first '?' of MatPapa3 is used, as the heading of the total
            // column.
            string PaHd3 = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa3").Split('?')[0];
            string TotalHd = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "Total");





            // Clear removes columns as well as rows, so both tables are rebuilt from scratch
            // below.
            listViewPapaFM.Clear();
            listViewPapaM.Clear();

            listViewPapaFM.Font = Font1;
            listViewPapaM.Font = Font1;
            labelM.Font = textBoxPapam.Font = labelFM.Font = Font1;




            // PapaStr[3] is a '?'-separated summary whose second part AddRecordMarriageBureau
            // stores as the papa value. Replacing '?' with ':' makes it readable above each table;
            // rasi or bhava values are chosen by the radio button.
            if (rbRasiBased.Checked)
            {
                textBoxPapam.Text = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa0") + "\r\n";
                labelFM.Text = HoroF.PapaValuesRasi.PapaStr[3].Replace('?', ':') + "\r\n";
                labelM.Text = HoroM.PapaValuesRasi.PapaStr[3].Replace('?', ':') + "\r\n";
            }
            else
            {
                textBoxPapam.Text = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "MatPapa1") + "\r\n";
                labelFM.Text = HoroF.PapaValuesBhava.PapaStr[3].Replace('?', ':') + "\r\n";
                labelM.Text = HoroM.PapaValuesBhava.PapaStr[3].Replace('?', ':') + "\r\n";
            }

            // The comparison text lists the Kuja result and difference, then the papa verdict from
            // MatchR.PapaSamya, then the active exceptions. These come from the same
            // papaExceptions used to build the horoscopes.
            textBoxPapam.Text += MatchR.PapaSamya.ResultKujaStr + ", " + MatchR.PapaSamya.DifferenceStr + "\r\n";
            textBoxPapam.Text += MatchR.PapaSamya.ResultPapaStr + "\r\n\r\n";

            textBoxPapam.Text += Miscellaneous.BuildExceptionsHeds(papaExceptions, 
                                    SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PapaException"));


            // Eight columns: a row heading, the six houses 1, 2, 4, 7, 8 and 12, and a total. Each
            // PapaStr row below is split on '?' into cells in that order.
            listViewPapaFM.Columns.Add(FHed, 100, HorizontalAlignment.Left);
            listViewPapaFM.Columns.Add("1", 70, HorizontalAlignment.Left);
            listViewPapaFM.Columns.Add("2", 70, HorizontalAlignment.Left);
            listViewPapaFM.Columns.Add("4", 70, HorizontalAlignment.Left);
            listViewPapaFM.Columns.Add("7", 70, HorizontalAlignment.Left);
            listViewPapaFM.Columns.Add("8", 70, HorizontalAlignment.Left);
            listViewPapaFM.Columns.Add("12", 70, HorizontalAlignment.Left);
            listViewPapaFM.Columns.Add(PaHd3, 70, HorizontalAlignment.Left);

            for (int i = 0; i < 3; i++)       // 0,1,2 PapaD,PapaN,PapaT
            {
                string[] TempStr;
                if (rbRasiBased.Checked)
                {
                    TempStr = HoroF.PapaValuesRasi.PapaStr[i].Split('?');
                }
                else
                {
                    TempStr = HoroF.PapaValuesBhava.PapaStr[i].Split('?');
                }

                listViewPapaFM.Items.Add(new ListViewItem(TempStr));
            }

            // The total row puts blank cells under the six house columns so that the total lands
            // in the last column.
            if (rbRasiBased.Checked)
            {
                listViewPapaFM.Items.Add(new ListViewItem(new string[] { TotalHd, " ", " ", " ", " ", " ", " ", 
                HoroF.PapaValuesRasi.Total.ToString() }));
            }
            else
            {
                listViewPapaFM.Items.Add(new ListViewItem(new string[] { TotalHd, " ", " ", " ", " ", " ", " ", 
                HoroF.PapaValuesBhava.Total.ToString() }));
            }

            // The male table repeats the female layout with HoroM's values.
            listViewPapaM.Columns.Add(MHed, 100, HorizontalAlignment.Left);
            listViewPapaM.Columns.Add("1", 70, HorizontalAlignment.Left);
            listViewPapaM.Columns.Add("2", 70, HorizontalAlignment.Left);
            listViewPapaM.Columns.Add("4", 70, HorizontalAlignment.Left);
            listViewPapaM.Columns.Add("7", 70, HorizontalAlignment.Left);
            listViewPapaM.Columns.Add("8", 70, HorizontalAlignment.Left);
            listViewPapaM.Columns.Add("12", 70, HorizontalAlignment.Left);
            listViewPapaM.Columns.Add(PaHd3, 50, HorizontalAlignment.Left);

            for (int i = 0; i < 3; i++)       // 0,1,2 PapaD,PapaN,PapaT
            {
                string[] TempStr;
                if (rbRasiBased.Checked)
                {
                    TempStr = HoroM.PapaValuesRasi.PapaStr[i].Split('?');
                }
                else
                {
                    TempStr = HoroM.PapaValuesBhava.PapaStr[i].Split('?');
                }

                listViewPapaM.Items.Add(new ListViewItem(TempStr));
            }

            if (rbRasiBased.Checked)
            {
                listViewPapaM.Items.Add(new ListViewItem(new string[] { TotalHd, " ", " ", " ", " ", " ", " ", 
                HoroM.PapaValuesRasi.Total.ToString() }));
            }
            else
            {
                listViewPapaM.Items.Add(new ListViewItem(new string[] { TotalHd, " ", " ", " ", " ", " ", " ", 
                HoroM.PapaValuesBhava.Total.ToString() }));
            }

            // Shown last, so the tab handler treats the papa tab as drawn only after both tables
            // and the text are complete.
            splitContainerPapa.Visible = true;
        }   // private void DrawPapaMatch()

        /// <summary>
        /// Shows the star-match total, to one decimal, and its verdict above ten rows of name,
        /// value text and points. StarMatchList must hold at least ten entries.
        /// </summary>
        private void DrawStarMatch()                      // Star match 
        {
            listViewStarMatch.Clear();

            labelSarHd.Font = Font1;
            listViewStarMatch.Font = Font1;

            labelSarHd.Text = MatchR.StarMatch.TotalHeading + " " + MatchR.StarMatch.Total.ToString("0.0") + "\r\n" +
                MatchR.StarMatch.ResultHeading + " " + MatchR.StarMatch.ResultString;

            listViewStarMatch.Columns.Add(SqlData.GetSqlDataLite(DataConnString, "HeadStrings",
                "HED" + GenOpts.ConLanguage, "IdStr", "SMatch0"), 200, HorizontalAlignment.Left);
            listViewStarMatch.Columns.Add("-", 100, HorizontalAlignment.Left);
            listViewStarMatch.Columns.Add("-", 70, HorizontalAlignment.Left);

            for (int ix = 0; ix < 10; ix++)
            {
                listViewStarMatch.Items.Add(new ListViewItem(new string[]
                {
                    MatchR.StarMatch.StarMatchList[ix].MatchName,
                    MatchR.StarMatch.StarMatchList[ix].MatchValueStr,
                    ((int)MatchR.StarMatch.StarMatchList[ix].MatchResult / 2.0).ToString("0.0"),
                }));
            }
            splitContainerStarM.Visible = true;
        }

        /// <summary>
        /// Builds the face sheet, a three-column table (item, female, male). It lists ages,
        /// panchanga items, balance dasa, Malayalam date and time, sunrise and sunset, and eleven
        /// planet positions, followed by four charts. Row headings come from the male side's
        /// heading fields and planet names.
        /// </summary>
        private void DrawFace()
        {
            listViewFace.Font = Font1;

            Astrology.PanchagaString PanchF = Astrology.Horoscope.PanchangaStr(HoroF.Panchanga, GenOpts.ConLanguage);
            Astrology.PanchagaString PanchM = Astrology.Horoscope.PanchangaStr(HoroM.Panchanga, GenOpts.ConLanguage);

            // Match2 must split on '?' into at least three parts. They are the three column
            // headings, and parts 1 and 2 also caption the female and male charts.
            string[] TempStrName = SqlData.GetSqlDataLite(DataConnString, "HeadStrings",
                    "HED" + GenOpts.ConLanguage, "IdStr", "Match2").Split('?');

            listViewFace.Clear();
            listViewFace.Columns.Add(TempStrName[0], 150, HorizontalAlignment.Left);
            listViewFace.Columns.Add(TempStrName[1], 150, HorizontalAlignment.Left);
            listViewFace.Columns.Add(TempStrName[2], 300, HorizontalAlignment.Left);
            string AgeYMD = SqlData.GetSqlDataLite(DataConnString, "HeadStrings",
                    "HED" + GenOpts.ConLanguage, "IdStr", "YYMMDD");
            // Female minus male birth time, so the span is positive when the female was born
            // later. Age formats it using the localized text fetched under key YYMMDD.
            lblAge.Text = "Age difference: " + new Age(dtBirthTimeF.Value - dtBirthTimeM.Value, AgeYMD).AgeStringLong;

            // Ages are measured up to DateTime.Now, so they change from one redraw to the next.
            listViewFace.Items.Add(new ListViewItem(new string[] { "Age",
                new Age(DateTime.Now - dtBirthTimeF.Value, AgeYMD).AgeStringLong,
                new Age(DateTime.Now - dtBirthTimeM.Value, AgeYMD).AgeStringLong}));
            listViewFace.Items.Add(new ListViewItem(new string[] { PanchM.StarHD, PanchF.Star + ", " + PanchF.StarPada,
                PanchM.Star + ", " + PanchM.StarPada }));
            listViewFace.Items.Add(new ListViewItem(new string[] { PanchM.ThithiHD, PanchF.Thithi, PanchM.Thithi }));
            listViewFace.Items.Add(new ListViewItem(new string[] { PanchM.KaranamHD, PanchF.Karanam, PanchM.Karanam }));
            listViewFace.Items.Add(new ListViewItem(new string[] { PanchM.NithayYogaHD, PanchF.NithayYoga, PanchM.NithayYoga }));
            listViewFace.Items.Add(new ListViewItem(new string[] { PanchM.StarMis1HD, PanchF.StarMis1, PanchM.StarMis1 }));
            listViewFace.Items.Add(new ListViewItem(new string[] { PanchM.StarMis2HD, PanchF.StarMis2, PanchM.StarMis2 }));

            listViewFace.Items.Add(new ListViewItem(new string[] { SqlData.GetSqlDataLite(DataConnString, "HeadStrings",
                "HED" + GenOpts.ConLanguage, "IdStr", "Match15"),
                Astrology.Horoscope.BalanceDasaStr(HoroF.BalanceDasa, GenOpts.ConLanguage),
                Astrology.Horoscope.BalanceDasaStr(HoroM.BalanceDasa, GenOpts.ConLanguage)
            }));

            Astrology.MalDateTimeString DTMF = Astrology.Horoscope.MalDateTimeStr(HoroF.MalDate, GenOpts.ConLanguage);
            Astrology.MalDateTimeString DTMM = Astrology.Horoscope.MalDateTimeStr(HoroM.MalDate, GenOpts.ConLanguage);

            listViewFace.Items.Add(new ListViewItem(new string[] { SqlData.GetSqlDataLite(DataConnString, "HeadStrings",
                "HED" + GenOpts.ConLanguage, "IdStr", "Match8"), DTMF.Date + ", " + DTMF.Week, DTMM.Date + ", " + DTMM.Week }));
            listViewFace.Items.Add(new ListViewItem(new string[] { "", DTMF.Time, DTMM.Time }));

            // "hh" is the 12-hour clock and "tt" its AM/PM marker, so 14:05:00 shows as "02:05:00 PM".
            listViewFace.Items.Add(new ListViewItem(new string[] {
                SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + GenOpts.ConLanguage, "IdStr", "PG15"),
                HoroF.SunRise.ToString("hh:mm:ss tt") + ", " + HoroF.SunSet.ToString("hh:mm:ss tt"),
                HoroM.SunRise.ToString("hh:mm:ss tt") + ", " + HoroM.SunSet.ToString("hh:mm:ss tt"),
            }));

            // Rows 0 to 10 of ThePlanet, taken from each horoscope; both arrays need at least
            // eleven entries.
            for (int ix = 0; ix < 11; ix++)
            {
                listViewFace.Items.Add(new ListViewItem(new string[] { HoroM.ThePlanet[ix].LongName,
                    HoroF.ThePlanet[ix].RasiName + ", " + HoroF.ThePlanet[ix].RasiDegree,
                    HoroM.ThePlanet[ix].RasiName + ", " + HoroM.ThePlanet[ix].RasiDegree }));
            }
            listViewFace.Visible = true;

            //
            // Draw Chart
            //
            string CS03 = "";
            // The chart list and its images are cleared together, so image indexes 0 to 3 line up
            // with the four items added below.
            listViewChart.Clear();
            listViewChart.Font = Font2;
            imageListChart.Images.Clear();

            // The third argument selects the chart: 0 and 4 are the same codes
            // AddRecordMarriageBureau passes to BuildPlanetRasiStr for its Rasi and Nava arrays.
            // The add order is female 0, male 0, female 4, male 4.
            imageListChart.Images.Add(HoroF.DrawRasiChartNew(System.Windows.Forms.Application.StartupPath,
                new Size(200, 200), 0, ChStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));

            // CS03 is empty, so each caption is the column heading followed by ' - '.
            listViewChart.Items.Add(new ListViewItem(TempStrName[1] + " - " + CS03));
            imageListChart.Images.Add(HoroM.DrawRasiChartNew(System.Windows.Forms.Application.StartupPath,
                new Size(200, 200), 0, ChStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));
            listViewChart.Items.Add(new ListViewItem(TempStrName[2] + " - " + CS03));
            imageListChart.Images.Add(HoroF.DrawRasiChartNew(System.Windows.Forms.Application.StartupPath,
                new Size(200, 200), 4, ChStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));
            listViewChart.Items.Add(new ListViewItem(TempStrName[1] + " - " + CS03));
            imageListChart.Images.Add(HoroM.DrawRasiChartNew(System.Windows.Forms.Application.StartupPath,
                new Size(200, 200), 4, ChStyle, GenOpts.ConFontName, GenOpts.ConFontSize, GenOpts.RelSymbol));
            listViewChart.Items.Add(new ListViewItem(TempStrName[2] + " - " + CS03));

            // Item ix shows image ix, which holds only because items and images were added in the
            // same order.
            for (int ix = 0; ix < 4; ix++)
            {
                listViewChart.Items[ix].ImageIndex = ix;
            }

            listViewChart.LargeImageList = imageListChart;
            // The charts were drawn at 200×200, and the list displays them at that size.
            listViewChart.LargeImageList.ImageSize = new Size(200, 200);
            listViewChart.Visible = true;
        }

        //
        // Draws when Female button clicked
        //
        private void cbPreviewF_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilds both horoscopes with the stored papaExceptions rather than re-reading the
            // check boxes, and sets RasiBased on MatchNflags itself. It then draws the face sheet
            // and shows the tab control on its first tab; since DrawFace leaves the face list
            // visible, selecting tab 0 does not draw it twice.
            string[] LatLonTZ = labelLatLonM.Text.Split('|'); ;
            LatLonLoc latlon = new LatLonLoc(LatLonTZ[0], LatLonTZ[1], LatLonTZ[2], "", cbDistrictM.Text);
            HoroM = new Astrology.Horoscope(tbNameM.Text, true, dtBirthTimeM.Value, latlon,
                                    GenOpts.ConLanguage, CDpath, papaExceptions);

            LatLonTZ = labelLatLonF.Text.Split('|'); ;
            latlon = new LatLonLoc(LatLonTZ[0], LatLonTZ[1], LatLonTZ[2], "", cbDistrictF.Text);
            HoroF = new Astrology.Horoscope(tbNameF.Text, false, dtBirthTimeF.Value, latlon,
                                    GenOpts.ConLanguage, CDpath, papaExceptions);

            MatchNflags.RasiBased = rbRasiBased.Checked;
            MatchR = new Match(HoroF, HoroM, MatchNflags);

            DrawFace();
            tabControlPreview.Visible = true;
            tabControlPreview.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the female inputs from another record. OK from FrmImportH requires tbRegNo to
        /// parse as an integer, because Convert.ToInt32 throws otherwise, and Tag to hold a
        /// HoroscopeInData. Yes opens FormCustomer instead, in mode 0 when rButtonMarri is checked
        /// and 3 otherwise, and its Tag supplies the record.
        /// </summary>
        private void btnImportF_Click(object sender, System.EventArgs e)
        {
            FrmImportH importH = new FrmImportH(1);
            DialogResult dlgResult = importH.ShowDialog(this);

            if (dlgResult == DialogResult.OK)
            {
                if (Convert.ToInt32(importH.tbRegNo.Text) >= 0)
                {
                    if (importH.Tag != null)
                    {
                        HoroscopeInData Hid = (HoroscopeInData)importH.Tag;
                        tbNameF.Text = Hid.Name;
                        // Setting the birth time fires ValueChanged, so the match is recomputed
                        // with the coordinate label as it stands at that moment.
                        dtBirthTimeF.Value = Hid.BirTime;
                        cbDistrictF.Text = Hid.Location.Place;
                    }
                }
            }
            else if (dlgResult == DialogResult.Yes)
            {
                FormCustomer frmCustomer;
                if (importH.rButtonMarri.Checked)
                {
                    frmCustomer = new FormCustomer(true, 0);
                }
                else
                {
                    frmCustomer = new FormCustomer(true, 3);
                }

                if (frmCustomer.ShowDialog(this) == DialogResult.OK)
                {
                    HoroscopeInData Hid = (HoroscopeInData)frmCustomer.Tag;
                    tbNameF.Text = Hid.Name;
                    dtBirthTimeF.Value = Hid.BirTime;
                    cbDistrictF.Text = Hid.Location.Place;
                }
            }
        }

        /// <summary>
        /// Male counterpart of btnImportF_Click; FormCustomer gets mode 1 or 4 instead of 0 or 3.
        /// </summary>
        private void btnImportM_Click(object sender, System.EventArgs e)
        {
            FrmImportH importH = new FrmImportH(1);
            DialogResult dlgResult = importH.ShowDialog(this);

            if (dlgResult == DialogResult.OK)
            {
                if (Convert.ToInt32(importH.tbRegNo.Text) >= 0)
                {
                    if (importH.Tag != null)
                    {
                        HoroscopeInData Hid = (HoroscopeInData)importH.Tag;
                        tbNameM.Text = Hid.Name;
                        dtBirthTimeM.Value = Hid.BirTime;
                        cbDistrictM.Text = Hid.Location.Place;
                    }
                }
            }
            else if (dlgResult == DialogResult.Yes)
            {
                FormCustomer frmCustomer;
                if (importH.rButtonMarri.Checked)
                {
                    frmCustomer = new FormCustomer(true, 1);
                }
                else
                {
                    frmCustomer = new FormCustomer(true, 4);
                }

                if (frmCustomer.ShowDialog(this) == DialogResult.OK)
                {
                    HoroscopeInData Hid = (HoroscopeInData)frmCustomer.Tag;
                    tbNameM.Text = Hid.Name;
                    dtBirthTimeM.Value = Hid.BirTime;
                    cbDistrictM.Text = Hid.Location.Place;
                }
            }
        }

        /// <summary>
        /// Writes only the female inputs to the registry, then offers them to the marriage-bureau
        /// table. RecordExist looks for the same name and birth time, and the insert runs unless
        /// the user declines a duplicate.
        /// </summary>
        private void btnSaveF_Click(object sender, EventArgs e)
        {
            RegistryKey regView = Registry.CurrentUser.OpenSubKey(@"Software\SoldavoPROPHET2024\MatchOptions", true);
            if (regView == null)
            {
                regView = Registry.CurrentUser.CreateSubKey(@"Software\SoldavoPROPHET2024\MatchOptions");
            }

            regView.SetValue(@"NameF", tbNameF.Text);
            regView.SetValue(@"DateTimeF", dtBirthTimeF.Value);
            regView.SetValue(@"StateF", "");
            regView.SetValue(@"DistrictF", cbDistrictF.Text);
            regView.SetValue(@"LatLonTZF", labelLatLonF.Text);
            regView.Close();

            HoroscopeInData Hid = default(HoroscopeInData);
            Hid.Name = tbNameF.Text;
            Hid.BirTime = dtBirthTimeF.Value;
            Hid.Sex = false;
            string[] LatLonTZ = labelLatLonF.Text.Split('|'); ;
            Hid.Location.Latitude = LatLonTZ[0];
            Hid.Location.Longitude = LatLonTZ[1];
            Hid.Location.TimeZone = LatLonTZ[2];
            Hid.Location.State = "";
            Hid.Location.Place = cbDistrictF.Text;
            Hid.Language = GenOpts.ConLanguage;

            if (!RecordExist(Hid))
            {
                AddRecordMarriageBureau(Hid);
            }
        }

        /// <summary>
        /// Male counterpart of btnSaveF_Click, with Sex set to true and the male label and place.
        /// </summary>
        private void btnSaveM_Click(object sender, System.EventArgs e)
        {
            RegistryKey regView = Registry.CurrentUser.OpenSubKey(@"Software\SoldavoPROPHET2024\MatchOptions", true);
            if (regView == null)
            {
                regView = Registry.CurrentUser.CreateSubKey(@"Software\SoldavoPROPHET2024\MatchOptions");
            }

            regView.SetValue(@"NameM", tbNameM.Text);
            regView.SetValue(@"DateTimeM", dtBirthTimeM.Value);
            regView.SetValue(@"StateM", "");
            regView.SetValue(@"DistrictM", cbDistrictM.Text);
            regView.SetValue(@"LatLonTZM", labelLatLonM.Text);
            regView.Close();

            HoroscopeInData Hid = default(HoroscopeInData);
            Hid.Name = tbNameM.Text;
            Hid.Sex = true;
            Hid.BirTime = dtBirthTimeM.Value;
            string[] LatLonTZ = labelLatLonM.Text.Split('|'); ;
            Hid.Location.Latitude = LatLonTZ[0];
            Hid.Location.Longitude = LatLonTZ[1];
            Hid.Location.TimeZone = LatLonTZ[2];
            Hid.Location.State = "";
            Hid.Location.Place = cbDistrictM.Text;
            Hid.Language = GenOpts.ConLanguage;

            if (!RecordExist(Hid))
            {
                AddRecordMarriageBureau(Hid);
            }
        }

        /// <summary>
        /// Returns true only when a matching row exists and the user answers No, which means 'do
        /// not insert'. No match, or a Yes answer, returns false. The match is exact on both Name
        /// and BTime.
        /// </summary>
        bool RecordExist(HoroscopeInData HoroData)
        {

            int RegNo = 0;

            SQLiteConnection conn = new SQLiteConnection(Miscellaneous.GetSQLiteCustomerURI());
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = conn;
            cmd.CommandText = "SELECT RegNo FROM MarriageBureau WHERE Name = @Name AND BTime = @BTime";
            cmd.Parameters.Add("@Name", DbType.String, 200).Value = HoroData.Name;
            cmd.Parameters.Add("@BTime", DbType.DateTime).Value = HoroData.BirTime;
            conn.Open();
            SQLiteDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleResult);

            reader.Read();
            // When the query returns no row, RegNo stays 0, and 0 is the value the check below
            // reads as 'no record'.
            if (reader.HasRows)
            {
                RegNo = reader.GetInt32(0);
            }
            else
            {
                RegNo = 0;
            }
            reader.Close();
            cmd.Dispose();
            conn.Close();
            conn.Dispose();

            // The question shows the birth time with quoted separators, so '/' and ':' appear
            // literally in every culture: 14:05 on 5 March 2024 prints as '05/03/2024  02:05:00
            // PM'.
            if (RegNo == 0)
            {
                return false;
            }
            else if (MessageBox.Show("A record with Reg. No." + RegNo + Environment.NewLine +
                    "Name: " + HoroData.Name + Environment.NewLine +
                    "Birth Time: " + HoroData.BirTime.ToString("dd'/'MM'/'yyyy  hh':'mm':'ss tt") +
                    " is already exist" + Environment.NewLine +
                    "Do you really want to add this record also in marriage bureau database?",
                    "Record already exists in Marriage bureau database!",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Inserts one MarriageBureau row for HoroData. A fresh Horoscope built with the stored
        /// papaExceptions supplies the star, balance dasa, papa summary and Mars position. On
        /// success it shows the new row id; an SQLiteException is shown as its message, and the
        /// connection is closed in every case.
        /// </summary>
        void AddRecordMarriageBureau(HoroscopeInData HoroData)
        {
            int LagnaRasi;
            Horoscope myHoro = new Horoscope(HoroData, CDpath, papaExceptions);
            Astrology.PanchagaString PanchStr = Astrology.Horoscope.PanchangaStr(myHoro.Panchanga, GenOpts.ConLanguage);

            // Both arrays are built in SouthIndian style, whatever chart style the user chose;
            // code 0 gives Rasi and code 4 gives Nava.
            string[] Rasi = myHoro.BuildPlanetRasiStr(0, out LagnaRasi, Astrology.RasiCharStyle.SouthIndian);
            string[] Nava = myHoro.BuildPlanetRasiStr(4, out LagnaRasi, Astrology.RasiCharStyle.SouthIndian);

            SQLiteConnection conn = new SQLiteConnection(Miscellaneous.GetSQLiteCustomerURI());
            SQLiteCommand cmd = new SQLiteCommand("INSERT INTO MarriageBureau " +
                    "([RegDate], [Name], [Sex], [BTime],[State],[District],[Star],[Dhasa],[Papam], [MarsAt], [AstroRem]," +
                    "[Rasi1],[Rasi2],[Rasi3],[Rasi4],[Rasi5],[Rasi6],[Rasi7],[Rasi8],[Rasi9],[Rasi10],[Rasi11],[Rasi12]," +
                    "[Navamsa1],[Navamsa2],[Navamsa3],[Navamsa4],[Navamsa5],[Navamsa6],[Navamsa7]," +
                    "[Navamsa8],[Navamsa9],[Navamsa10],[Navamsa11],[Navamsa12]" +
                    ") VALUES (" +
                    "@RegDate, @Name, @Sex, @BTime, @State, @District," +
                    " @Star, @Dhasa, @Papam, @MarsAt, @AstroRem," +
                    " @Rasi1,@Rasi2,@Rasi3,@Rasi4,@Rasi5,@Rasi6,@Rasi7,@Rasi8,@Rasi9,@Rasi10,@Rasi11,@Rasi12," +
                    "@Navamsa1, @Navamsa2,@Navamsa3,@Navamsa4,@Navamsa5,@Navamsa6,@Navamsa7," +
                    "@Navamsa8,@Navamsa9,@Navamsa10,@Navamsa11,@Navamsa12" +
                    ")", conn);

            // RegDate is the moment of insertion, not the birth time.
            cmd.Parameters.Add("@RegDate", DbType.DateTime).Value = DateTime.Now;
            cmd.Parameters.Add("@Name", DbType.String).Value = HoroData.Name;
            cmd.Parameters.Add("@Sex", DbType.Boolean).Value = HoroData.Sex;
            cmd.Parameters.Add("@BTime", DbType.DateTime).Value = HoroData.BirTime;
            cmd.Parameters.Add("@State", DbType.String).Value = HoroData.Location.State;
            cmd.Parameters.Add("@District", DbType.String).Value = HoroData.Location.Place;

            cmd.Parameters.Add("@Star", DbType.String).Value = PanchStr.Star + ", " + PanchStr.StarPada;
            cmd.Parameters.Add("@Dhasa", DbType.String).Value = Astrology.Horoscope.BalanceDasaStr(myHoro.BalanceDasa, GenOpts.ConLanguage);
            // PapaStr[3] split on '?' gives Papam from its second part, and AstroRem is the whole
            // string with '?' turned into '='. Example: 'A?B' stores 'B' and 'A=B'.
            string[] PpStr = myHoro.PapaValuesRasi.PapaStr[3].Split('?');
            cmd.Parameters.Add("@Papam", DbType.String).Value = PpStr[1];
            cmd.Parameters.Add("@MarsAt", DbType.Int16).Value = myHoro.PapaValuesRasi.KujaPosition;
            cmd.Parameters.Add("@AstroRem", DbType.String).Value = myHoro.PapaValuesRasi.PapaStr[3].Replace('?', '=');

            // Rasi entries 1 to 12 fill Rasi1 to Rasi12 by number, and the Nava entries fill the
            // Navamsa columns the same way.
            cmd.Parameters.Add("@Rasi1", DbType.String).Value = Rasi[1];
            cmd.Parameters.Add("@Rasi2", DbType.String).Value = Rasi[2];
            cmd.Parameters.Add("@Rasi3", DbType.String).Value = Rasi[3];
            cmd.Parameters.Add("@Rasi4", DbType.String).Value = Rasi[4];
            cmd.Parameters.Add("@Rasi5", DbType.String).Value = Rasi[5];
            cmd.Parameters.Add("@Rasi6", DbType.String).Value = Rasi[6];
            cmd.Parameters.Add("@Rasi7", DbType.String).Value = Rasi[7];
            cmd.Parameters.Add("@Rasi8", DbType.String).Value = Rasi[8];
            cmd.Parameters.Add("@Rasi9", DbType.String).Value = Rasi[9];
            cmd.Parameters.Add("@Rasi10", DbType.String).Value = Rasi[10];
            cmd.Parameters.Add("@Rasi11", DbType.String).Value = Rasi[11];
            cmd.Parameters.Add("@Rasi12", DbType.String).Value = Rasi[12];

            cmd.Parameters.Add("@Navamsa0", DbType.String).Value = Nava[0];
            cmd.Parameters.Add("@Navamsa1", DbType.String).Value = Nava[1];
            cmd.Parameters.Add("@Navamsa2", DbType.String).Value = Nava[2];
            cmd.Parameters.Add("@Navamsa3", DbType.String).Value = Nava[3];
            cmd.Parameters.Add("@Navamsa4", DbType.String).Value = Nava[4];
            cmd.Parameters.Add("@Navamsa5", DbType.String).Value = Nava[5];
            cmd.Parameters.Add("@Navamsa6", DbType.String).Value = Nava[6];
            cmd.Parameters.Add("@Navamsa7", DbType.String).Value = Nava[7];
            cmd.Parameters.Add("@Navamsa8", DbType.String).Value = Nava[8];
            cmd.Parameters.Add("@Navamsa9", DbType.String).Value = Nava[9];
            cmd.Parameters.Add("@Navamsa10", DbType.String).Value = Nava[10];
            cmd.Parameters.Add("@Navamsa11", DbType.String).Value = Nava[11];
            cmd.Parameters.Add("@Navamsa12", DbType.String).Value = Nava[12];


            try
            {
                conn.Open();
                // ExecuteNonQuery returns the number of affected rows; 0 means nothing was
                // inserted, and it gets the error message.
                if (cmd.ExecuteNonQuery() > 0)
                {
                    System.Int64 RegNo;
                    // LastInsertRowId is the rowid SQLite assigned to this insert on this
                    // connection, and it is shown as the registration number.
                    RegNo = conn.LastInsertRowId;

                    MessageBox.Show("A record with Reg. No." + RegNo + Environment.NewLine +
                        "Name: " + HoroData.Name + Environment.NewLine +
                        "Birth Time: " + HoroData.BirTime.ToString("dd'/'MM'/'yyyy  hh':'mm':'ss tt") +
                        " has been added to marriage bureau database",
                        "New record added to marriage bureau database", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Error in Record",
                        "Record not added to marriage bureau database", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        private void BtnNext_Click(object sender, System.EventArgs e)
        {
        }



        private void BtnBack_Click(object sender, System.EventArgs e)
        {

        }


        // Settings Option changes
        private void rbRasiBased_CheckedChanged(object sender, System.EventArgs e)
        {
            // A radio pair raises CheckedChanged on both buttons when the choice moves, so this
            // handler alone redraws the papa tab for a switch in either direction.
            DrawPapaMatch();
        }

        private void cbSwaShethram_CheckedChanged(object sender, EventArgs e)
        {
            // Each exception box calls DrawPapaMatch, which re-reads all seven boxes and
            // recomputes both horoscopes before redrawing.
            DrawPapaMatch();
        }

        private void cbUcham_CheckedChanged(object sender, EventArgs e)
        {
            DrawPapaMatch();
        }

        private void cbNeecham_CheckedChanged(object sender, EventArgs e)
        {
            DrawPapaMatch();
        }

        private void cbMoolaTrikona_CheckedChanged(object sender, EventArgs e)
        {
            DrawPapaMatch();
        }

        private void cbJupiterAspect_CheckedChanged(object sender, EventArgs e)
        {
            DrawPapaMatch();
        }

        private void cbMowddyam_CheckedChanged(object sender, EventArgs e)
        {
            DrawPapaMatch();
        }

        private void btnGoogleFM_Click(object sender, EventArgs e)
        {
            GetLatLonFM();
        }
        /// <summary>
        /// Resolves the typed female place through two web requests under Program.MapsUrl.
        /// Geocoding gives the first result's latitude and longitude, and the time-zone lookup at
        /// that point gives the raw UTC offset in seconds and a zone name. As async void it cannot
        /// be awaited by callers, so every exception is caught and shown here.
        /// </summary>
        public async void GetLatLonFM()
        {
            this.UseWaitCursor = true;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                using (HttpClient client = new HttpClient())
                {
                    // The place text is URI-escaped so that spaces and commas survive in the query
                    // string.
                    string uri1 = string.Format(
                    Program.MapsUrl + "/maps/api/geocode/json?address=" + Uri.EscapeDataString(cbDistrictF.Text) + "&key=YOUR_GOOGLE_API_KEY");

                    var result = await client.GetStringAsync(uri1);
                    dynamic rootObject1 = JObject.Parse(result);
                    // results[0] throws when the response has no result, which ends in the catch
                    // below.
                    double latitude = rootObject1.results[0].geometry.location.lat;
                    double logitude = rootObject1.results[0].geometry.location.lng;
                    // Coordinates are formatted with the invariant culture so the decimal
                    // separator is always '.', giving 8.52 rather than 8,52 in comma-decimal
                    // cultures.
                    dynamic jObject = JObject.Parse(await client.GetStringAsync(string.Format(
                    Program.MapsUrl + "/maps/api/timezone/json?location=" + latitude.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    + "," + logitude.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&timestamp=1458000000&key=YOUR_GOOGLE_API_KEY")));

                    int Secs = jObject.rawOffset;
                    string MinusPlus = "";
                    if (Secs >= 0)
                    {
                        MinusPlus = "+";
                    }
                    // Integer division truncates toward zero. 19800 s gives 5 and 30, printed
                    // '+5:30'; -12600 s gives -3 and -30, so no '+' is added and Math.Abs yields
                    // '-3:30'; 0 gives '+0:0'.
                    int Hours = Secs / 3600;
                    int Minutes = (Secs - (Hours * 3600)) / 60;
                    // Writing the label fires InputValue_ValueChanged, so the match is recomputed
                    // with the new coordinates in the usual three-part form.
                    labelLatLonF.Text = LatLonLoc.ParseLatitude(latitude) + "|" + LatLonLoc.ParseLongitude(logitude) + "|" + MinusPlus + Hours.ToString() + ":" +
                        Math.Abs(Minutes) + ", " + jObject.timeZoneName;
                    // The place text is replaced only after the label, so the recompute fired by
                    // the label still sees the place name as typed.
                    cbDistrictF.Text = rootObject1.results[0].formatted_address;
                    if (MessageBox.Show(cbDistrictF.Text + "\n" + labelLatLonF.Text + "\n\nDo you want to add this to your local database..?", "Place from Google data", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Added to the local data only on a Yes answer, with the same label text
                        // and place name shown in the question.
                        SqlData.AddLatLonTZ(labelLatLonF.Text, cbDistrictF.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error in Google", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The cursor is reset after both success and a caught error, since the catch does not
            // return.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            this.UseWaitCursor = false;
        }

        private void btnGoogleM_Click(object sender, EventArgs e)
        {
            GetLatLonM();
        }
        /// <summary>
        /// Male counterpart of GetLatLonFM, writing labelLatLonM and cbDistrictM.
        /// </summary>
        public async void GetLatLonM()
        {
            this.UseWaitCursor = true;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                using (HttpClient client = new HttpClient())
                {
                    string uri1 = string.Format(
                    Program.MapsUrl + "/maps/api/geocode/json?address=" + Uri.EscapeDataString(cbDistrictM.Text) + "&key=YOUR_GOOGLE_API_KEY");

                    var result = await client.GetStringAsync(uri1);
                    dynamic rootObject1 = JObject.Parse(result);
                    double latitude = rootObject1.results[0].geometry.location.lat;
                    double logitude = rootObject1.results[0].geometry.location.lng;
                    dynamic jObject = JObject.Parse(await client.GetStringAsync(string.Format(
                    Program.MapsUrl + "/maps/api/timezone/json?location=" + latitude.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    + "," + logitude.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&timestamp=1458000000&key=YOUR_GOOGLE_API_KEY")));

                    int Secs = jObject.rawOffset;
                    string MinusPlus = "";
                    if (Secs >= 0)
                    {
                        MinusPlus = "+";
                    }
                    int Hours = Secs / 3600;
                    int Minutes = (Secs - (Hours * 3600)) / 60;
                    labelLatLonM.Text = LatLonLoc.ParseLatitude(latitude) + "|" + LatLonLoc.ParseLongitude(logitude) + "|" + MinusPlus + Hours.ToString() + ":" +
                        Math.Abs(Minutes) + ", " + jObject.timeZoneName;
                    cbDistrictM.Text = rootObject1.results[0].formatted_address;
                    if (MessageBox.Show(cbDistrictM.Text + "\n" + labelLatLonM.Text + "\n\nDo you want to add this to your local database..?", "Place from Google data", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        SqlData.AddLatLonTZ(labelLatLonM.Text, cbDistrictM.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error in Google", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            this.UseWaitCursor = false;
        }

        /// <summary>
        /// Saves the same registry values and builds the same MatchInData in Tag as btnOK_Click.
        /// The designer gives this button DialogResult.Yes, so the caller can tell the two exits
        /// apart by the dialog result.
        /// </summary>
        private void BtnMatchWord_Click(object sender, EventArgs e)
        {
            RegistryKey regView = Registry.CurrentUser.OpenSubKey(@"Software\SoldavoPROPHET2024\MatchOptions", true);
            if (regView == null)
            {
                regView = Registry.CurrentUser.CreateSubKey(@"Software\SoldavoPROPHET2024\MatchOptions");
            }

            regView.SetValue(@"FacePage", cbFacePage.Checked);
            regView.SetValue(@"StarMatch", cbStarMatch.Checked);
            regView.SetValue(@"PapaSamya", cbPapaSamya.Checked);
            regView.SetValue(@"RasiOrBava", rbRasiBased.Checked);
            regView.SetValue(@"DasaMatch", cbDasaMatch.Checked);
            regView.SetValue(@"FinalResult", cbFinalResult.Checked);

            regView.SetValue(@"NameF", tbNameF.Text);
            regView.SetValue(@"DateTimeF", dtBirthTimeF.Value);
            regView.SetValue(@"StateF", "");
            regView.SetValue(@"DistrictF", cbDistrictF.Text);
            regView.SetValue(@"LatLonTZF", labelLatLonF.Text);

            regView.SetValue(@"NameM", tbNameM.Text);
            regView.SetValue(@"DateTimeM", dtBirthTimeM.Value);
            regView.SetValue(@"StateM", "");
            regView.SetValue(@"DistrictM", cbDistrictM.Text);
            regView.SetValue(@"LatLonTZM", labelLatLonM.Text);

            regView.SetValue(@"ExUcham", cbUcham.Checked);
            regView.SetValue(@"ExMoolaTrikona", cbMoolaTrikona.Checked);
            regView.SetValue(@"ExSwaShethram", cbSwaShethram.Checked);
            regView.SetValue(@"ExNeecham", cbNeecham.Checked);
            regView.SetValue(@"ExMowddyam", cbMowddyam.Checked);
            regView.SetValue(@"ExRet", cbRet.Checked);
            regView.SetValue(@"ExJupiterAspect", cbJupiterAspect.Checked);
            regView.Close();

            MatchInData matchData = default(MatchInData);
            matchData.FemaleHoroscopeInput.Name = tbNameF.Text;
            matchData.FemaleHoroscopeInput.Sex = false;
            matchData.FemaleHoroscopeInput.BirTime = dtBirthTimeF.Value;
            matchData.FemaleHoroscopeInput.Language = GenOpts.ConLanguage;
            matchData.FemaleHoroscopeInput.Location.State = "";
            matchData.FemaleHoroscopeInput.Location.Place = cbDistrictF.Text;

            string[] LatLonTZ = labelLatLonF.Text.Split('|'); ;
            matchData.FemaleHoroscopeInput.Location.Latitude = LatLonTZ[0];
            matchData.FemaleHoroscopeInput.Location.Longitude = LatLonTZ[1];
            matchData.FemaleHoroscopeInput.Location.TimeZone = LatLonTZ[2];

            matchData.MaleHoroscopeInput.Name = tbNameM.Text;
            matchData.MaleHoroscopeInput.Sex = true;
            matchData.MaleHoroscopeInput.BirTime = dtBirthTimeM.Value;
            matchData.MaleHoroscopeInput.Language = GenOpts.ConLanguage;
            matchData.MaleHoroscopeInput.Location.State = "";
            matchData.MaleHoroscopeInput.Location.Place = cbDistrictM.Text;

            LatLonTZ = labelLatLonM.Text.Split('|'); ;
            matchData.MaleHoroscopeInput.Location.Latitude = LatLonTZ[0];
            matchData.MaleHoroscopeInput.Location.Longitude = LatLonTZ[1];
            matchData.MaleHoroscopeInput.Location.TimeZone = LatLonTZ[2];

            this.Tag = matchData;
        }

        private void cbRet_CheckedChanged(object sender, EventArgs e)
        {
            // cbRet redraws like the other six exception boxes; DrawPapaMatch reads all seven at
            // once.
            DrawPapaMatch();
        }

        private void rbBhavaBased_CheckedChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// When disposing is true, this releases the designer container and what it holds, such as
        /// the tooltip, before the base class disposes the form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code"

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMatch));
            splitContainerFace = new SplitContainer();
            listViewFace = new ListView();
            listViewChart = new ListView();
            splitContainerStarM = new SplitContainer();
            listViewStarMatch = new ListView();
            labelSarHd = new Label();
            splitContainerPapa = new SplitContainer();
            labelM = new Label();
            listViewPapaM = new ListView();
            labelFM = new Label();
            listViewPapaFM = new ListView();
            groupBox1 = new GroupBox();
            cbRet = new CheckBox();
            cbMowddyam = new CheckBox();
            cbJupiterAspect = new CheckBox();
            cbNeecham = new CheckBox();
            cbSwaShethram = new CheckBox();
            cbMoolaTrikona = new CheckBox();
            cbUcham = new CheckBox();
            splitContainer1 = new SplitContainer();
            rbBhavaBased = new RadioButton();
            rbRasiBased = new RadioButton();
            textBoxPapam = new TextBox();
            splitContainerDasa = new SplitContainer();
            listViewDasa = new ListView();
            textBoxDasa = new TextBox();
            gbFemale = new GroupBox();
            btnSaveF = new Button();
            btnImportF = new Button();
            gbPlaceF = new GroupBox();
            btnGoogleFM = new Button();
            cbDistrictF = new ComboBox();
            labelLatLonF = new Label();
            gbTimeF = new GroupBox();
            btnMalayalamDateF = new Button();
            dtBirthTimeF = new DateTimePicker();
            tbNameF = new TextBox();
            lblNameF = new Label();
            gbOutputF = new GroupBox();
            tabControlPreview = new TabControl();
            tabPageFace = new TabPage();
            lblAge = new Label();
            tabPageStar = new TabPage();
            tabPagePapaM = new TabPage();
            tabPageDasaM = new TabPage();
            tabPageFinal = new TabPage();
            richTextBoxFinal = new RichTextBox();
            gbMale = new GroupBox();
            gbPlace = new GroupBox();
            btnGoogleM = new Button();
            cbDistrictM = new ComboBox();
            labelLatLonM = new Label();
            btnSaveM = new Button();
            btnImportM = new Button();
            gbTimeM = new GroupBox();
            btnMalayalamDateM = new Button();
            dtBirthTimeM = new DateTimePicker();
            tbNameM = new TextBox();
            lblName = new Label();
            btnOK = new Button();
            cbFinalResult = new CheckBox();
            cbDasaMatch = new CheckBox();
            cbPapaSamya = new CheckBox();
            cbFacePage = new CheckBox();
            cbStarMatch = new CheckBox();
            ToolTipCompatibility = new ToolTip(components);
            BtnMatchWord = new Button();
            panel3 = new Panel();
            groupBox2 = new GroupBox();
            lblFontSize = new Label();
            ((System.ComponentModel.ISupportInitialize)splitContainerFace).BeginInit();
            splitContainerFace.Panel1.SuspendLayout();
            splitContainerFace.Panel2.SuspendLayout();
            splitContainerFace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerStarM).BeginInit();
            splitContainerStarM.Panel1.SuspendLayout();
            splitContainerStarM.Panel2.SuspendLayout();
            splitContainerStarM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerPapa).BeginInit();
            splitContainerPapa.Panel1.SuspendLayout();
            splitContainerPapa.Panel2.SuspendLayout();
            splitContainerPapa.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerDasa).BeginInit();
            splitContainerDasa.Panel1.SuspendLayout();
            splitContainerDasa.Panel2.SuspendLayout();
            splitContainerDasa.SuspendLayout();
            gbFemale.SuspendLayout();
            gbPlaceF.SuspendLayout();
            gbTimeF.SuspendLayout();
            gbOutputF.SuspendLayout();
            tabControlPreview.SuspendLayout();
            tabPageFace.SuspendLayout();
            tabPageStar.SuspendLayout();
            tabPagePapaM.SuspendLayout();
            tabPageDasaM.SuspendLayout();
            tabPageFinal.SuspendLayout();
            gbMale.SuspendLayout();
            gbPlace.SuspendLayout();
            gbTimeM.SuspendLayout();
            panel3.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainerFace
            // 
            resources.ApplyResources(splitContainerFace, "splitContainerFace");
            splitContainerFace.Name = "splitContainerFace";
            // 
            // splitContainerFace.Panel1
            // 
            splitContainerFace.Panel1.Controls.Add(listViewFace);
            // 
            // splitContainerFace.Panel2
            // 
            splitContainerFace.Panel2.Controls.Add(listViewChart);
            // 
            // listViewFace
            // 
            resources.ApplyResources(listViewFace, "listViewFace");
            listViewFace.FullRowSelect = true;
            listViewFace.GridLines = true;
            listViewFace.HideSelection = false;
            listViewFace.Name = "listViewFace";
            listViewFace.UseCompatibleStateImageBehavior = false;
            listViewFace.View = View.Details;
            // 
            // listViewChart
            // 
            resources.ApplyResources(listViewChart, "listViewChart");
            listViewChart.HideSelection = false;
            listViewChart.Name = "listViewChart";
            listViewChart.UseCompatibleStateImageBehavior = false;
            // 
            // splitContainerStarM
            // 
            resources.ApplyResources(splitContainerStarM, "splitContainerStarM");
            splitContainerStarM.Name = "splitContainerStarM";
            // 
            // splitContainerStarM.Panel1
            // 
            splitContainerStarM.Panel1.Controls.Add(listViewStarMatch);
            // 
            // splitContainerStarM.Panel2
            // 
            splitContainerStarM.Panel2.Controls.Add(labelSarHd);
            // 
            // listViewStarMatch
            // 
            listViewStarMatch.AccessibleRole = AccessibleRole.None;
            resources.ApplyResources(listViewStarMatch, "listViewStarMatch");
            listViewStarMatch.FullRowSelect = true;
            listViewStarMatch.GridLines = true;
            listViewStarMatch.HideSelection = false;
            listViewStarMatch.Name = "listViewStarMatch";
            listViewStarMatch.UseCompatibleStateImageBehavior = false;
            listViewStarMatch.View = View.Details;
            // 
            // labelSarHd
            // 
            resources.ApplyResources(labelSarHd, "labelSarHd");
            labelSarHd.Name = "labelSarHd";
            // 
            // splitContainerPapa
            // 
            resources.ApplyResources(splitContainerPapa, "splitContainerPapa");
            splitContainerPapa.Name = "splitContainerPapa";
            // 
            // splitContainerPapa.Panel1
            // 
            splitContainerPapa.Panel1.Controls.Add(labelM);
            splitContainerPapa.Panel1.Controls.Add(listViewPapaM);
            splitContainerPapa.Panel1.Controls.Add(labelFM);
            splitContainerPapa.Panel1.Controls.Add(listViewPapaFM);
            splitContainerPapa.Panel1.Controls.Add(groupBox1);
            // 
            // splitContainerPapa.Panel2
            // 
            splitContainerPapa.Panel2.Controls.Add(splitContainer1);
            // 
            // labelM
            // 
            labelM.AutoEllipsis = true;
            resources.ApplyResources(labelM, "labelM");
            labelM.Name = "labelM";
            // 
            // listViewPapaM
            // 
            resources.ApplyResources(listViewPapaM, "listViewPapaM");
            listViewPapaM.FullRowSelect = true;
            listViewPapaM.GridLines = true;
            listViewPapaM.HideSelection = false;
            listViewPapaM.Name = "listViewPapaM";
            listViewPapaM.UseCompatibleStateImageBehavior = false;
            listViewPapaM.View = View.Details;
            // 
            // labelFM
            // 
            resources.ApplyResources(labelFM, "labelFM");
            labelFM.Name = "labelFM";
            // 
            // listViewPapaFM
            // 
            resources.ApplyResources(listViewPapaFM, "listViewPapaFM");
            listViewPapaFM.FullRowSelect = true;
            listViewPapaFM.GridLines = true;
            listViewPapaFM.HideSelection = false;
            listViewPapaFM.Name = "listViewPapaFM";
            listViewPapaFM.UseCompatibleStateImageBehavior = false;
            listViewPapaFM.View = View.Details;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(cbRet);
            groupBox1.Controls.Add(cbMowddyam);
            groupBox1.Controls.Add(cbJupiterAspect);
            groupBox1.Controls.Add(cbNeecham);
            groupBox1.Controls.Add(cbSwaShethram);
            groupBox1.Controls.Add(cbMoolaTrikona);
            groupBox1.Controls.Add(cbUcham);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // cbRet
            // 
            resources.ApplyResources(cbRet, "cbRet");
            cbRet.Checked = true;
            cbRet.CheckState = CheckState.Checked;
            cbRet.Name = "cbRet";
            cbRet.UseVisualStyleBackColor = true;
            cbRet.CheckedChanged += cbRet_CheckedChanged;
            // 
            // cbMowddyam
            // 
            resources.ApplyResources(cbMowddyam, "cbMowddyam");
            cbMowddyam.Checked = true;
            cbMowddyam.CheckState = CheckState.Checked;
            cbMowddyam.Name = "cbMowddyam";
            cbMowddyam.UseVisualStyleBackColor = true;
            cbMowddyam.CheckedChanged += cbMowddyam_CheckedChanged;
            // 
            // cbJupiterAspect
            // 
            resources.ApplyResources(cbJupiterAspect, "cbJupiterAspect");
            cbJupiterAspect.Checked = true;
            cbJupiterAspect.CheckState = CheckState.Checked;
            cbJupiterAspect.Name = "cbJupiterAspect";
            cbJupiterAspect.UseVisualStyleBackColor = true;
            cbJupiterAspect.CheckedChanged += cbJupiterAspect_CheckedChanged;
            // 
            // cbNeecham
            // 
            resources.ApplyResources(cbNeecham, "cbNeecham");
            cbNeecham.Checked = true;
            cbNeecham.CheckState = CheckState.Checked;
            cbNeecham.Name = "cbNeecham";
            cbNeecham.UseVisualStyleBackColor = true;
            cbNeecham.CheckedChanged += cbNeecham_CheckedChanged;
            // 
            // cbSwaShethram
            // 
            resources.ApplyResources(cbSwaShethram, "cbSwaShethram");
            cbSwaShethram.Checked = true;
            cbSwaShethram.CheckState = CheckState.Checked;
            cbSwaShethram.Name = "cbSwaShethram";
            cbSwaShethram.UseVisualStyleBackColor = true;
            cbSwaShethram.CheckedChanged += cbSwaShethram_CheckedChanged;
            // 
            // cbMoolaTrikona
            // 
            resources.ApplyResources(cbMoolaTrikona, "cbMoolaTrikona");
            cbMoolaTrikona.Checked = true;
            cbMoolaTrikona.CheckState = CheckState.Checked;
            cbMoolaTrikona.Name = "cbMoolaTrikona";
            cbMoolaTrikona.UseVisualStyleBackColor = true;
            cbMoolaTrikona.CheckedChanged += cbMoolaTrikona_CheckedChanged;
            // 
            // cbUcham
            // 
            resources.ApplyResources(cbUcham, "cbUcham");
            cbUcham.Checked = true;
            cbUcham.CheckState = CheckState.Checked;
            cbUcham.Name = "cbUcham";
            cbUcham.UseVisualStyleBackColor = true;
            cbUcham.CheckedChanged += cbUcham_CheckedChanged;
            // 
            // splitContainer1
            // 
            resources.ApplyResources(splitContainer1, "splitContainer1");
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(rbBhavaBased);
            splitContainer1.Panel1.Controls.Add(rbRasiBased);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(textBoxPapam);
            // 
            // rbBhavaBased
            // 
            resources.ApplyResources(rbBhavaBased, "rbBhavaBased");
            rbBhavaBased.Name = "rbBhavaBased";
            rbBhavaBased.UseVisualStyleBackColor = true;
            rbBhavaBased.CheckedChanged += rbBhavaBased_CheckedChanged;
            // 
            // rbRasiBased
            // 
            resources.ApplyResources(rbRasiBased, "rbRasiBased");
            rbRasiBased.Checked = true;
            rbRasiBased.Name = "rbRasiBased";
            rbRasiBased.TabStop = true;
            rbRasiBased.UseVisualStyleBackColor = true;
            rbRasiBased.CheckedChanged += rbRasiBased_CheckedChanged;
            // 
            // textBoxPapam
            // 
            resources.ApplyResources(textBoxPapam, "textBoxPapam");
            textBoxPapam.Name = "textBoxPapam";
            textBoxPapam.ReadOnly = true;
            // 
            // splitContainerDasa
            // 
            resources.ApplyResources(splitContainerDasa, "splitContainerDasa");
            splitContainerDasa.Name = "splitContainerDasa";
            // 
            // splitContainerDasa.Panel1
            // 
            splitContainerDasa.Panel1.Controls.Add(listViewDasa);
            // 
            // splitContainerDasa.Panel2
            // 
            splitContainerDasa.Panel2.Controls.Add(textBoxDasa);
            // 
            // listViewDasa
            // 
            resources.ApplyResources(listViewDasa, "listViewDasa");
            listViewDasa.FullRowSelect = true;
            listViewDasa.GridLines = true;
            listViewDasa.HideSelection = false;
            listViewDasa.Name = "listViewDasa";
            listViewDasa.UseCompatibleStateImageBehavior = false;
            listViewDasa.View = View.Details;
            // 
            // textBoxDasa
            // 
            resources.ApplyResources(textBoxDasa, "textBoxDasa");
            textBoxDasa.Name = "textBoxDasa";
            textBoxDasa.ReadOnly = true;
            // 
            // gbFemale
            // 
            gbFemale.Controls.Add(btnSaveF);
            gbFemale.Controls.Add(btnImportF);
            gbFemale.Controls.Add(gbPlaceF);
            gbFemale.Controls.Add(gbTimeF);
            gbFemale.Controls.Add(tbNameF);
            gbFemale.Controls.Add(lblNameF);
            resources.ApplyResources(gbFemale, "gbFemale");
            gbFemale.Name = "gbFemale";
            gbFemale.TabStop = false;
            // 
            // btnSaveF
            // 
            resources.ApplyResources(btnSaveF, "btnSaveF");
            btnSaveF.Name = "btnSaveF";
            ToolTipCompatibility.SetToolTip(btnSaveF, resources.GetString("btnSaveF.ToolTip"));
            btnSaveF.UseVisualStyleBackColor = true;
            btnSaveF.Click += btnSaveF_Click;
            // 
            // btnImportF
            // 
            resources.ApplyResources(btnImportF, "btnImportF");
            btnImportF.Name = "btnImportF";
            ToolTipCompatibility.SetToolTip(btnImportF, resources.GetString("btnImportF.ToolTip"));
            btnImportF.UseVisualStyleBackColor = true;
            btnImportF.Click += btnImportF_Click;
            // 
            // gbPlaceF
            // 
            gbPlaceF.Controls.Add(btnGoogleFM);
            gbPlaceF.Controls.Add(cbDistrictF);
            gbPlaceF.Controls.Add(labelLatLonF);
            resources.ApplyResources(gbPlaceF, "gbPlaceF");
            gbPlaceF.Name = "gbPlaceF";
            gbPlaceF.TabStop = false;
            // 
            // btnGoogleFM
            // 
            resources.ApplyResources(btnGoogleFM, "btnGoogleFM");
            btnGoogleFM.BackColor = System.Drawing.SystemColors.ControlLightLight;
            btnGoogleFM.Name = "btnGoogleFM";
            ToolTipCompatibility.SetToolTip(btnGoogleFM, resources.GetString("btnGoogleFM.ToolTip"));
            btnGoogleFM.UseVisualStyleBackColor = false;
            btnGoogleFM.Click += btnGoogleFM_Click;
            // 
            // cbDistrictF
            // 
            cbDistrictF.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbDistrictF.AutoCompleteSource = AutoCompleteSource.ListItems;
            resources.ApplyResources(cbDistrictF, "cbDistrictF");
            cbDistrictF.Name = "cbDistrictF";
            ToolTipCompatibility.SetToolTip(cbDistrictF, resources.GetString("cbDistrictF.ToolTip"));
            cbDistrictF.SelectedIndexChanged += cbDistrictF_SelectedIndexChanged;
            // 
            // labelLatLonF
            // 
            resources.ApplyResources(labelLatLonF, "labelLatLonF");
            labelLatLonF.Name = "labelLatLonF";
            labelLatLonF.TextChanged += InputValue_ValueChanged;
            // 
            // gbTimeF
            // 
            gbTimeF.Controls.Add(btnMalayalamDateF);
            gbTimeF.Controls.Add(dtBirthTimeF);
            resources.ApplyResources(gbTimeF, "gbTimeF");
            gbTimeF.Name = "gbTimeF";
            gbTimeF.TabStop = false;
            // 
            // btnMalayalamDateF
            // 
            resources.ApplyResources(btnMalayalamDateF, "btnMalayalamDateF");
            btnMalayalamDateF.Name = "btnMalayalamDateF";
            ToolTipCompatibility.SetToolTip(btnMalayalamDateF, resources.GetString("btnMalayalamDateF.ToolTip"));
            btnMalayalamDateF.UseVisualStyleBackColor = true;
            btnMalayalamDateF.Click += btnMalayalamDateF_Click;
            // 
            // dtBirthTimeF
            // 
            resources.ApplyResources(dtBirthTimeF, "dtBirthTimeF");
            dtBirthTimeF.Format = DateTimePickerFormat.Custom;
            dtBirthTimeF.MaxDate = new DateTime(2026, 12, 31, 0, 0, 0, 0);
            dtBirthTimeF.MinDate = new DateTime(2022, 1, 1, 0, 0, 0, 0);
            dtBirthTimeF.Name = "dtBirthTimeF";
            dtBirthTimeF.Value = new DateTime(2022, 1, 1, 0, 0, 0, 0);
            dtBirthTimeF.ValueChanged += InputValue_ValueChanged;
            // 
            // tbNameF
            // 
            resources.ApplyResources(tbNameF, "tbNameF");
            tbNameF.Name = "tbNameF";
            // 
            // lblNameF
            // 
            resources.ApplyResources(lblNameF, "lblNameF");
            lblNameF.Name = "lblNameF";
            // 
            // gbOutputF
            // 
            gbOutputF.Controls.Add(tabControlPreview);
            resources.ApplyResources(gbOutputF, "gbOutputF");
            gbOutputF.Name = "gbOutputF";
            gbOutputF.TabStop = false;
            // 
            // tabControlPreview
            // 
            tabControlPreview.Controls.Add(tabPageFace);
            tabControlPreview.Controls.Add(tabPageStar);
            tabControlPreview.Controls.Add(tabPagePapaM);
            tabControlPreview.Controls.Add(tabPageDasaM);
            tabControlPreview.Controls.Add(tabPageFinal);
            resources.ApplyResources(tabControlPreview, "tabControlPreview");
            tabControlPreview.Name = "tabControlPreview";
            tabControlPreview.SelectedIndex = 0;
            tabControlPreview.SelectedIndexChanged += tabControlPreview_SelectedIndexChanged;
            // 
            // tabPageFace
            // 
            tabPageFace.Controls.Add(splitContainerFace);
            tabPageFace.Controls.Add(lblAge);
            resources.ApplyResources(tabPageFace, "tabPageFace");
            tabPageFace.Name = "tabPageFace";
            tabPageFace.UseVisualStyleBackColor = true;
            // 
            // lblAge
            // 
            resources.ApplyResources(lblAge, "lblAge");
            lblAge.Name = "lblAge";
            // 
            // tabPageStar
            // 
            tabPageStar.Controls.Add(splitContainerStarM);
            resources.ApplyResources(tabPageStar, "tabPageStar");
            tabPageStar.Name = "tabPageStar";
            tabPageStar.UseVisualStyleBackColor = true;
            // 
            // tabPagePapaM
            // 
            tabPagePapaM.Controls.Add(splitContainerPapa);
            resources.ApplyResources(tabPagePapaM, "tabPagePapaM");
            tabPagePapaM.Name = "tabPagePapaM";
            tabPagePapaM.UseVisualStyleBackColor = true;
            // 
            // tabPageDasaM
            // 
            tabPageDasaM.Controls.Add(splitContainerDasa);
            resources.ApplyResources(tabPageDasaM, "tabPageDasaM");
            tabPageDasaM.Name = "tabPageDasaM";
            tabPageDasaM.UseVisualStyleBackColor = true;
            // 
            // tabPageFinal
            // 
            tabPageFinal.Controls.Add(richTextBoxFinal);
            resources.ApplyResources(tabPageFinal, "tabPageFinal");
            tabPageFinal.Name = "tabPageFinal";
            tabPageFinal.UseVisualStyleBackColor = true;
            // 
            // richTextBoxFinal
            // 
            resources.ApplyResources(richTextBoxFinal, "richTextBoxFinal");
            richTextBoxFinal.Name = "richTextBoxFinal";
            // 
            // gbMale
            // 
            gbMale.Controls.Add(gbPlace);
            gbMale.Controls.Add(btnSaveM);
            gbMale.Controls.Add(btnImportM);
            gbMale.Controls.Add(gbTimeM);
            gbMale.Controls.Add(tbNameM);
            gbMale.Controls.Add(lblName);
            resources.ApplyResources(gbMale, "gbMale");
            gbMale.Name = "gbMale";
            gbMale.TabStop = false;
            // 
            // gbPlace
            // 
            gbPlace.Controls.Add(btnGoogleM);
            gbPlace.Controls.Add(cbDistrictM);
            gbPlace.Controls.Add(labelLatLonM);
            resources.ApplyResources(gbPlace, "gbPlace");
            gbPlace.Name = "gbPlace";
            gbPlace.TabStop = false;
            // 
            // btnGoogleM
            // 
            resources.ApplyResources(btnGoogleM, "btnGoogleM");
            btnGoogleM.BackColor = System.Drawing.SystemColors.ControlLightLight;
            btnGoogleM.Name = "btnGoogleM";
            ToolTipCompatibility.SetToolTip(btnGoogleM, resources.GetString("btnGoogleM.ToolTip"));
            btnGoogleM.UseVisualStyleBackColor = false;
            btnGoogleM.Click += btnGoogleM_Click;
            // 
            // cbDistrictM
            // 
            cbDistrictM.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbDistrictM.AutoCompleteSource = AutoCompleteSource.ListItems;
            resources.ApplyResources(cbDistrictM, "cbDistrictM");
            cbDistrictM.Name = "cbDistrictM";
            ToolTipCompatibility.SetToolTip(cbDistrictM, resources.GetString("cbDistrictM.ToolTip"));
            cbDistrictM.SelectedIndexChanged += cbDistrictM_SelectedIndexChanged;
            // 
            // labelLatLonM
            // 
            resources.ApplyResources(labelLatLonM, "labelLatLonM");
            labelLatLonM.Name = "labelLatLonM";
            labelLatLonM.TextChanged += InputValue_ValueChanged;
            // 
            // btnSaveM
            // 
            resources.ApplyResources(btnSaveM, "btnSaveM");
            btnSaveM.Name = "btnSaveM";
            ToolTipCompatibility.SetToolTip(btnSaveM, resources.GetString("btnSaveM.ToolTip"));
            btnSaveM.UseVisualStyleBackColor = true;
            btnSaveM.Click += btnSaveM_Click;
            // 
            // btnImportM
            // 
            resources.ApplyResources(btnImportM, "btnImportM");
            btnImportM.Name = "btnImportM";
            ToolTipCompatibility.SetToolTip(btnImportM, resources.GetString("btnImportM.ToolTip"));
            btnImportM.UseVisualStyleBackColor = true;
            btnImportM.Click += btnImportM_Click;
            // 
            // gbTimeM
            // 
            gbTimeM.Controls.Add(btnMalayalamDateM);
            gbTimeM.Controls.Add(dtBirthTimeM);
            resources.ApplyResources(gbTimeM, "gbTimeM");
            gbTimeM.Name = "gbTimeM";
            gbTimeM.TabStop = false;
            // 
            // btnMalayalamDateM
            // 
            resources.ApplyResources(btnMalayalamDateM, "btnMalayalamDateM");
            btnMalayalamDateM.Name = "btnMalayalamDateM";
            ToolTipCompatibility.SetToolTip(btnMalayalamDateM, resources.GetString("btnMalayalamDateM.ToolTip"));
            btnMalayalamDateM.UseVisualStyleBackColor = true;
            btnMalayalamDateM.Click += btnMalayalamDateM_Click;
            // 
            // dtBirthTimeM
            // 
            resources.ApplyResources(dtBirthTimeM, "dtBirthTimeM");
            dtBirthTimeM.Format = DateTimePickerFormat.Custom;
            dtBirthTimeM.MaxDate = new DateTime(2026, 12, 31, 0, 0, 0, 0);
            dtBirthTimeM.MinDate = new DateTime(2022, 1, 1, 0, 0, 0, 0);
            dtBirthTimeM.Name = "dtBirthTimeM";
            dtBirthTimeM.Value = new DateTime(2022, 1, 1, 0, 0, 0, 0);
            dtBirthTimeM.ValueChanged += InputValue_ValueChanged;
            // 
            // tbNameM
            // 
            resources.ApplyResources(tbNameM, "tbNameM");
            tbNameM.Name = "tbNameM";
            // 
            // lblName
            // 
            resources.ApplyResources(lblName, "lblName");
            lblName.Name = "lblName";
            // 
            // btnOK
            // 
            btnOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.Name = "btnOK";
            btnOK.Tag = "";
            ToolTipCompatibility.SetToolTip(btnOK, resources.GetString("btnOK.ToolTip"));
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // cbFinalResult
            // 
            resources.ApplyResources(cbFinalResult, "cbFinalResult");
            cbFinalResult.Checked = true;
            cbFinalResult.CheckState = CheckState.Checked;
            cbFinalResult.Name = "cbFinalResult";
            cbFinalResult.UseVisualStyleBackColor = true;
            // 
            // cbDasaMatch
            // 
            resources.ApplyResources(cbDasaMatch, "cbDasaMatch");
            cbDasaMatch.Checked = true;
            cbDasaMatch.CheckState = CheckState.Checked;
            cbDasaMatch.Name = "cbDasaMatch";
            cbDasaMatch.UseVisualStyleBackColor = true;
            // 
            // cbPapaSamya
            // 
            resources.ApplyResources(cbPapaSamya, "cbPapaSamya");
            cbPapaSamya.Checked = true;
            cbPapaSamya.CheckState = CheckState.Checked;
            cbPapaSamya.Name = "cbPapaSamya";
            cbPapaSamya.UseVisualStyleBackColor = true;
            // 
            // cbFacePage
            // 
            resources.ApplyResources(cbFacePage, "cbFacePage");
            cbFacePage.Checked = true;
            cbFacePage.CheckState = CheckState.Checked;
            cbFacePage.Name = "cbFacePage";
            cbFacePage.UseVisualStyleBackColor = true;
            // 
            // cbStarMatch
            // 
            resources.ApplyResources(cbStarMatch, "cbStarMatch");
            cbStarMatch.Checked = true;
            cbStarMatch.CheckState = CheckState.Checked;
            cbStarMatch.Name = "cbStarMatch";
            cbStarMatch.UseVisualStyleBackColor = true;
            // 
            // BtnMatchWord
            // 
            resources.ApplyResources(BtnMatchWord, "BtnMatchWord");
            BtnMatchWord.DialogResult = DialogResult.Yes;
            BtnMatchWord.Image = PROPHET2024.Properties.Resources.word4;
            BtnMatchWord.Name = "BtnMatchWord";
            BtnMatchWord.Tag = "HDI";
            ToolTipCompatibility.SetToolTip(BtnMatchWord, resources.GetString("BtnMatchWord.ToolTip"));
            BtnMatchWord.UseVisualStyleBackColor = true;
            BtnMatchWord.Click += BtnMatchWord_Click;
            // 
            // panel3
            // 
            panel3.Controls.Add(groupBox2);
            panel3.Controls.Add(BtnMatchWord);
            panel3.Controls.Add(btnOK);
            panel3.Controls.Add(gbMale);
            panel3.Controls.Add(gbFemale);
            resources.ApplyResources(panel3, "panel3");
            panel3.Name = "panel3";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(cbDasaMatch);
            groupBox2.Controls.Add(cbFinalResult);
            groupBox2.Controls.Add(cbPapaSamya);
            groupBox2.Controls.Add(cbFacePage);
            groupBox2.Controls.Add(cbStarMatch);
            groupBox2.Controls.Add(lblFontSize);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // lblFontSize
            // 
            resources.ApplyResources(lblFontSize, "lblFontSize");
            lblFontSize.Name = "lblFontSize";
            // 
            // FrmMatch
            // 
            AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            Controls.Add(gbOutputF);
            Controls.Add(panel3);
            MinimizeBox = false;
            Name = "FrmMatch";
            ShowInTaskbar = false;
            Load += FrmMatch_Load;
            splitContainerFace.Panel1.ResumeLayout(false);
            splitContainerFace.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerFace).EndInit();
            splitContainerFace.ResumeLayout(false);
            splitContainerStarM.Panel1.ResumeLayout(false);
            splitContainerStarM.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerStarM).EndInit();
            splitContainerStarM.ResumeLayout(false);
            splitContainerPapa.Panel1.ResumeLayout(false);
            splitContainerPapa.Panel1.PerformLayout();
            splitContainerPapa.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerPapa).EndInit();
            splitContainerPapa.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainerDasa.Panel1.ResumeLayout(false);
            splitContainerDasa.Panel2.ResumeLayout(false);
            splitContainerDasa.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerDasa).EndInit();
            splitContainerDasa.ResumeLayout(false);
            gbFemale.ResumeLayout(false);
            gbFemale.PerformLayout();
            gbPlaceF.ResumeLayout(false);
            gbTimeF.ResumeLayout(false);
            gbOutputF.ResumeLayout(false);
            tabControlPreview.ResumeLayout(false);
            tabPageFace.ResumeLayout(false);
            tabPageStar.ResumeLayout(false);
            tabPagePapaM.ResumeLayout(false);
            tabPageDasaM.ResumeLayout(false);
            tabPageFinal.ResumeLayout(false);
            gbMale.ResumeLayout(false);
            gbMale.PerformLayout();
            gbPlace.ResumeLayout(false);
            gbTimeM.ResumeLayout(false);
            panel3.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }

}
