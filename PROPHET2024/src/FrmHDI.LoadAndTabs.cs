/*
 * Builds the input dialog's preview: Load reads the general options and the saved inputs from the
 * registry, fills the place list from the LatLon database and then picks the saved place.
 * bDateTime_ValueChanged turns labelLatLon's "lat|lon|tz" text and the birth inputs into HoroM,
 * hides every preview pane through SetFlagsDirty, and draws only the selected tab. Each pane's
 * Visible flag doubles as its drawn mark, so tabControl1_SelectedIndexChanged draws a tab only
 * when its pane is hidden. The draw methods share HoroM, Language, the two fonts and
 * DataConnString, and fetch their headings and texts with AppendSection and Texts.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using Astrology;
using Microsoft.Win32;

namespace PROPHET2024
{
    /// <summary>
    /// Horoscope, prasnam and panchangam input dialog: fields, constructor, Load and the preview
    /// tabs. Yes (PDF) and OK (Word) close it with the inputs in Tag.
    /// </summary>
    public partial class FrmHDI : Form
    {
        private string CDpath;
        /// <summary>
        /// Appended to database column names (AppendSection, Texts) to pick the texts of the chosen
        /// language.
        /// </summary>
        private string Language;
        private string DataConnString;
        private GenOptions GenOpts;
        /// <summary>
        /// Font1 is for body text and lists, Font2 for headings; both are set in Load, so nothing
        /// draws before it.
        /// </summary>
        private Font Font1;
        private Font Font2;
        private RasiCharStyle ChStyle;
        /// <summary>
        /// Null until bDateTime_ValueChanged finds a place with three coordinate parts; every Draw
        /// method reads it.
        /// </summary>
        private Horoscope HoroM;
        private Yogas ListOfYogas;
        private PapaExceptions papaExceptions;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// These image lists are created here rather than in InitializeComponent.
        /// </summary>
        private ImageList imageListChart = new ImageList(), imageListChartAstro = new ImageList(), imageListPapaChart = new ImageList(), imageListAstk = new ImageList();

        private Button btnGoogle, btnSearchStar, BtnSelect, btnUnselect, BtnHoroscope, BtnImport, btnSave, button2, btnMalDateCon, btnWordPanchangam, btnWordPrasnam, BtnWordHoroscope, buttonPrasnam, buttonPanchangam;
        private CheckBox cbRet, cbJupiterAspect, cbMowddyam, cbSwaShethram, cbUcham, cbMoolaTrikona, cbNeecham, cbGochara, cbBirthStar, CbPratyantar, CbAdasa, CbAntharPrediction, CbMahaPrediction, CbMdasa, cbYogas, cbPapaValueBhava, CbCover, CbPanchanga, CbBavaChart, CbPredictionsG, CbAmsakaCharts, CbLagna, CbVarga, CbAstak, CbFacePage, cbBhavaPosition, CbPosition, CbRasi;
        private ComboBox comboBoxPlace;
        private DateTimePicker bDateTime, dateTimePickerBirthFrom, dateTimePickerBirthTo, dateTimeToStar, dateTimeFromStar;
        // FrmMain2 reads the dasa range of the horoscope report from these two.
        internal DateTimePicker DTdasaTo, DTdasaFrom;
        private GroupBox groupBox2, groupBoxSex, GBoxPlace, groupBox5, groupBox1, groupBox6, groupBox4, groupBox3, GbPaperSize, groupBoxTime, groupBox8;
        private ImageList imageList1;
        private Label labelBhava0, labelBhava1, labelAstak, labelPapa3, labelPapa2, labelPapa1, LblName, labelLatLon, labelShadV, labelStar, label2, label1, label3, label4, label6, label5, lblFontSize;
        private ListBox lbxYoga;
        private ListView listViewFace, listViewPos, listViewBhava, listViewAstakV, listViewAstakIm, listViewPapaRasi, listViewPapaCharts, listViewChartAstro, listViewChart, listViewShadV, listViewPanchagam;
        private Panel panel4, panel3, panel8;
        private PictureBox pictureBox4, pictureBoxBhava, pictureBoxBigRasi;
        private RadioButton rbtnAll, rbtnBenefic, rbtnAllApp, rbBhavaBasedPapa, rbRasiBasedPapa, RbtnFemale, RbtnMale, radioButtonYearly, radioButtonMonthly, rbStarYearly, rbStarMonthly, rbBenfYogas, rbAllAppYogas, rbA5inA5, rbA5inA4, rbA4inA4;
        private RichTextBox richTextBoxDasaPrd, richTextBoxPred, richTextBoxGochara, richTextBoxDay;
        private SplitContainer splitContainerDasa, splitContainerYoga, splitContainerYoga2, splitContainerFace, splitContainerBhava, splitterAstk, splitContainerPapa, splitContainer1, splitContainerAstrologer, splitContainerA;
        private TabControl tabControl2, tabControlPreview;
        private TabPage tabPage0, tabPageFace, tabPageCharts, tabPageDasa, tabPageBhava, tabPageShadV, tabPageAstaka, tabPagePapa, tabPageYogas, tabPagePred, tabGochara, tabPageAstro, Panch, tabDay, tabBirthDays, tabPageBigRasi, tabPage1;
        private TextBox tbxYoga, textBoxAstro, TxbName, textBoxBirthDays;
        private ToolTip HoroTip;
        private TreeView DasaTree, DasaTreeAstro;

        /// <summary>
        /// Mode 0 horoscope, 1 prasnam, 3 panchangam: only that job's PDF and Word buttons show.
        /// </summary>
        public FrmHDI(string cdPath, int mode)
        {
            // Runs first so that the buttons set below exist.
            InitializeComponent();
            CDpath = cdPath;
            DataConnString = Miscellaneous.GetSQLiteProphetURI();
            // Each pair shows for one mode only, so any other mode, 2 included, hides all six job
            // buttons.
            BtnHoroscope.Visible = BtnWordHoroscope.Visible = mode == 0;
            buttonPrasnam.Visible = btnWordPrasnam.Visible = mode == 1;
            buttonPanchangam.Visible = btnWordPanchangam.Visible = mode == 3;
        }

        private void FrmHDI_Load(object sender, EventArgs e)
        {
            // First: every draw reads the options, fonts and chart style.
            GenOpts = Miscellaneous.GetRegistryGenOptions();
            // Read once per Load; a language changed in the options shows only after the dialog is
            // opened again.
            Language = GenOpts.ConLanguage;
            lblFontSize.Text = "Font : " + GenOpts.ConFontName + ", " + GenOpts.ConFontSize.ToString();
            Font1 = new Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular);
            // Headings use the same face one point larger and bold.
            Font2 = new Font(GenOpts.ConFontName, GenOpts.ConFontSize + 1, FontStyle.Bold);
            // South takes precedence when both flags are set, and East Indian is used when neither
            // is.
            ChStyle = GenOpts.RasiChartSouth ? RasiCharStyle.SouthIndian : GenOpts.RasiChartNorth ? RasiCharStyle.NorthIndian : RasiCharStyle.EastIndian;
            // No place until the saved one is chosen at the end, so the inputs set below draw nothing.
            labelLatLon.Text = "";
            // The values the Yes/OK handlers write (bool and DateTime as text); a missing one keeps
            // the designer's state, or takes "Name" and dates in 2024.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\SoldavoPROPHET2024\HoroOptions");
            // The default is stored as bool.ToString(), which bool.Parse reads back; text that is
            // neither "True" nor "False" throws FormatException and ends Load.
            bool Flag(string name, bool def) => bool.Parse(key.GetValue(name, def).ToString());
            // DateTime.Parse reads the text in the current culture, so a date written under
            // another culture may fail or read differently.
            DateTime Date(string name, DateTime def) => DateTime.Parse(key.GetValue(name, def).ToString());
            // With no saved name the box shows the literal "Name".
            TxbName.Text = key.GetValue("Name", "Name").ToString();
            (Flag("Sex", true) ? RbtnMale : RbtnFemale).Checked = true;
            // Without a saved value the birth time is 06:00 on 1 January 2024.
            bDateTime.Value = Date("DateTime", new DateTime(2024, 1, 1, 6, 0, 0));
            // Each pair is the registry value name and its box; a name that differs from the one
            // written falls back to the box's designer state without error.
            foreach (var (name, box) in new[] { ("CoverPage", CbCover), ("FacePage", CbFacePage), ("Rasi", CbRasi), ("Position", CbPosition),
                ("BhavaTable", cbBhavaPosition), ("BhavaChart", CbBavaChart), ("PapaValueBhava", cbPapaValueBhava), ("AmsakamCharts", CbAmsakaCharts),
                ("Varga", CbVarga), ("Astak", CbAstak), ("RasiPredictions", CbPredictionsG), ("MahaDasa", CbMdasa), ("AntharDasa", CbAdasa),
                ("PratyantarDasa", CbPratyantar), ("PredictionsMahaDasa", CbMahaPrediction), ("PredictionsAntharDasa", CbAntharPrediction),
                ("Panchanga", CbPanchanga), ("Lagna", CbLagna), ("Gochara", cbGochara), ("Yogas", cbYogas), ("StarOccarance", cbBirthStar),
                ("ExUcham", cbUcham), ("ExMoolaTrikona", cbMoolaTrikona), ("ExSwaShethram", cbSwaShethram), ("ExNeecham", cbNeecham),
                ("ExMowddyam", cbMowddyam), ("ExRet", cbRet), ("ExJupiterAspect", cbJupiterAspect) })
                box.Checked = Flag(name, box.Checked);
            // Clearing a radio button does not check its sibling, so the one to check is picked.
            (Flag("rbA4inA4", false) ? rbA4inA4 : Flag("rbA5inA5", false) ? rbA5inA5 : rbA5inA4).Checked = true;
            (Flag("AllAppYogas", true) ? rbAllAppYogas : rbBenfYogas).Checked = true;
            (Flag("MonthlyStar", true) ? rbStarMonthly : rbStarYearly).Checked = true;
            (Flag("RasiPapaOrBavaPapa", true) ? rbRasiBasedPapa : rbBhavaBasedPapa).Checked = true;
            // The birthday range and the star range share one saved value, so both pickers open on
            // the same date.
            dateTimePickerBirthFrom.Value = dateTimeFromStar.Value = Date("FromDateTimeStar", new DateTime(2024, 1, 1));
            dateTimePickerBirthTo.Value = dateTimeToStar.Value = Date("ToDateTimeStar", new DateTime(2024, 12, 31));

            // Places are gathered first and added in one AddRange, after the connection has been
            // closed by the using block.
            List<string> places = new List<string>();
            using (SQLiteConnection conn = new SQLiteConnection(Miscellaneous.GetSQLiteLatLonURI()))
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT PLACE FROM LatLon ORDER BY PLACE", conn))
            {
                // Opened explicitly because ExecuteReader needs an open connection.
                conn.Open();
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                        places.Add(reader.GetString(0));
            }
            comboBoxPlace.Items.AddRange(places.ToArray());
            // DrawPapaValue draws only while the preview shows.
            tabControlPreview.Visible = true;
            // Selecting the place fills labelLatLon, which computes and draws the first tab. A place
            // saved from the web lookup is not in the list; its saved coordinates serve.
            string district = key.GetValue("District", "TRIVANDRUM, KERALA").ToString();
            // Items are strings, so the match is by exact string equality; a name differing in
            // case or spacing goes to the branch below.
            comboBoxPlace.SelectedItem = district;
            if (comboBoxPlace.SelectedIndex < 0)
            {
                // Shows the saved name in the box although it is not one of the items.
                comboBoxPlace.Text = district;
                // With no saved coordinates the label stays empty and bDateTime_ValueChanged finds
                // fewer than three parts, so nothing is drawn.
                labelLatLon.Text = key.GetValue("LatLonTZ", "").ToString();
            }
            // Flag and Date capture this key, so they must not be called after it is closed.
            key.Close();
        }

        /// <summary>
        /// Birth time or place changed: rebuilds HoroM and draws the tab in view. The others are
        /// marked stale and drawn when shown.
        /// </summary>
        private void bDateTime_ValueChanged(object sender, EventArgs e)
        {
            // A text such as "a|b|c" gives three parts; the empty text gives one, so nothing is
            // computed until a place has coordinates.
            string[] latLonTZ = labelLatLon.Text.Split('|');
            if (latLonTZ.Length < 3)
                return;
            // The dasa range is reset to the birth time through 120 years later, overwriting any
            // range the user set.
            DTdasaFrom.Value = bDateTime.Value;
            DTdasaTo.Value = bDateTime.Value.AddYears(120);
            // Marks every pane stale before HoroM changes, so no tab keeps a drawing of the old
            // horoscope.
            SetFlagsDirty();
            // Rebuilt on each change so the new horoscope takes the exception options as they
            // stand now.
            papaExceptions = BuildPapaExceptionsFlags();
            HoroM = new Horoscope(TxbName.Text, RbtnMale.Checked, bDateTime.Value, new LatLonLoc(latLonTZ[0], latLonTZ[1], latLonTZ[2], "", comboBoxPlace.Text), Language, CDpath, papaExceptions);
            // Only the tab in view is drawn now; the rest wait until they are selected.
            tabControl1_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// A tab whose pane is hidden is stale (SetFlagsDirty) and is drawn now. The cases follow
        /// the page order in InitializeComponent.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Before the first place with coordinates is chosen there is nothing to draw.
            if (HoroM == null)
                return;
            switch (tabControlPreview.SelectedIndex)
            {
                // A drawn pane stays visible, so returning to a tab costs nothing until
                // SetFlagsDirty hides it again.
                case 0: if (!splitContainerFace.Visible) DrawFace(); break;
                case 1: if (!listViewChart.Visible) DrawRasiChars(); break;
                case 2: if (!splitContainerDasa.Visible) DrawDasa(); break;
                case 3: if (!splitContainerBhava.Visible) DrawBhava(); break;
                case 4: if (!listViewShadV.Visible) DrawShadVarga(); break;
                case 5: if (!splitterAstk.Visible) DrawAstakVarga(); break;
                case 6: if (!splitContainerPapa.Visible) DrawPapaValue(); break;
                case 7: if (!splitContainerYoga.Visible) DrawYoga(); break;
                case 8: if (!richTextBoxPred.Visible) DrawPredictions(); break;
                case 9: if (!richTextBoxGochara.Visible) DrawGochara(); break;
                case 10: if (!splitContainerAstrologer.Visible) DrawForAstrologr(); break;
                case 11: if (!listViewPanchagam.Visible) DrawPanchangam(); break;
                case 12: if (!richTextBoxDay.Visible) DrawDay(); break;
                // This tab has no drawn mark and recomputes its star label each time it is
                // selected.
                case 13:
                    PanchagaString ps = Horoscope.PanchangaStr(HoroM.Panchanga, Language);
                    labelStar.Text = ps.StarHD + " " + ps.Star;
                    break;
                case 14: if (!pictureBoxBigRasi.Visible) DrawBigRasiChart(); break;
            }
        }

        /// <summary>
        /// Hides every pane the tab switch tests; a new preview tab needs its pane both here and in
        /// that switch.
        /// </summary>
        private void SetFlagsDirty()
        {
            splitContainerFace.Visible = listViewChart.Visible = splitContainerDasa.Visible = splitContainerBhava.Visible = listViewShadV.Visible =
                splitterAstk.Visible = splitContainerPapa.Visible = splitContainerYoga.Visible = richTextBoxPred.Visible = richTextBoxGochara.Visible =
                splitContainerAstrologer.Visible = listViewPanchagam.Visible = richTextBoxDay.Visible = pictureBoxBigRasi.Visible = false;
        }

        /// <summary>
        /// The report's predictions (FormChildPDF PanchangaPredictions, LagnaPredictions and
        /// DrawRasiPredictions), from the male or female tables.
        /// </summary>
        private void DrawPredictions()
        {
            // Selects the male or female text tables, e.g. "GenPhalM" or "RasiPhalF".
            string g = RbtnMale.Checked ? "M" : "F";
            Panchaga p = HoroM.Panchanga;
            // The karanam key comes from the TITHI row "T"+Thithi, column "KarNo"+Karanam; for
            // Thithi 4 and Karanam 1 it reads row "T4", column "KarNo1".
            string karanam = SqlData.GetSqlDataLite(DataConnString, "TITHI", "KarNo" + p.Karanam, "IdStr", "T" + p.Thithi);
            richTextBoxPred.ResetText();
            // Star, thithi, yoga and weekday are stored zero-based and the keys one-based: Star 0
            // at pada 2 gives "Nak1" and "Nak1,2".
            AppendSection(richTextBoxPred, "PanPrdHD", Texts("GenPhal" + g, "Phal", "KeyID", "Nak" + (p.Star + 1), "Nak" + (p.Star + 1) + "," + p.StarPada,
                "TiTi" + (p.Thithi + 1), "Kar" + karanam, "Yog" + (p.NithayYoga + 1), "Day" + (HoroM.MalDate.Week + 1)));
            // SVargas[0, 0] is the lagna's rasi in division 0, so the key is "Leg" followed by
            // that rasi.
            AppendSection(richTextBoxPred, "LegPrdHD", Texts("GenPhal" + g, "Phal", "KeyID", "Leg" + HoroM.SVargas[0, 0]));
            // A heading with no text of its own, introducing the PRDI1 to PRDI9 sections below.
            AppendSection(richTextBoxPred, "PRDI0", "");
            // Keys "planet_division_place", the place counted from the lagna's rasi in that
            // division; PRDI4 (the lagna itself) takes its own rasi.
            string[] rows = { "1_0 1_2 1_3 1_4", "4_0", "2_0", "0_0", "7_0", "3_0", "12_0", "6_0", "5_0" };
            for (int i = 0; i < rows.Length; i++)
                AppendSection(richTextBoxPred, "PRDI" + (i + 1), Texts("RasiPhal" + g, "Detl", "Pl_Di_Bh", Array.ConvertAll(rows[i].Split(' '), k =>
                {
                    // Splits a key like "1_2" into planet 1 and division 2.
                    int pl = int.Parse(k.Split('_')[0]), d = int.Parse(k.Split('_')[1]);
                    // Counts places from the lagna, giving 1 to 12: planet rasi 3 and lagna rasi
                    // 10 give (3 - 10 + 12) % 12 + 1 = 6, key "1_0_6"; the +12 keeps the remainder
                    // non-negative.
                    return k + "_" + (pl == 0 ? HoroM.SVargas[0, 0] : (HoroM.SVargas[pl, d] - HoroM.SVargas[0, d] + 12) % 12 + 1);
                })));
            // Marks the pane drawn for the tab switch.
            richTextBoxPred.Visible = true;
        }

        /// <summary>
        /// Saturn's transits over the natal Moon, with the report's texts (FormChildPDF
        /// GocharaSaturnPeriods).
        /// </summary>
        private void DrawGochara()
        {
            // Unlike DrawPredictions, g here holds the whole table name.
            string g = "GenPhal" + (RbtnMale.Checked ? "M" : "F");
            richTextBoxGochara.ResetText();
            AppendSection(richTextBoxGochara, "GochHD", "");
            // Each section starts with HoroM's computed Saturn periods, followed by the general
            // text for that transit.
            AppendSection(richTextBoxGochara, "Sa7halfHD0", HoroM.SevenHalfSaturnPeriods() + Texts(g, "Phal", "KeyID", "SevenHalf"));
            AppendSection(richTextBoxGochara, "SaKanHed0", HoroM.KandakaSaturnPeriods() + Texts(g, "Phal", "KeyID", "Kandakan"));
            AppendSection(richTextBoxGochara, "Sa8AshHed0", HoroM.AshtamnSaturnPeriods() + Texts(g, "Phal", "KeyID", "Ashtama"));
            richTextBoxGochara.Visible = true;
        }

        /// <summary>
        /// The one-day ephemeris of the panchangam report: one row per "label?value", fields of
        /// several rows joined by '|' (as FrmMuhurtham lists it).
        /// </summary>
        private void DrawPanchangam()
        {
            // Computed from HoroM's time and location, so it follows the last rebuild rather than
            // the raw inputs.
            Ephemeris eph = new Ephemeris(HoroM.Time, HoroM.Location, Language);
            // ListView.Clear removes columns as well as items, so the two columns are added again
            // on every draw.
            listViewPanchagam.Clear();
            listViewPanchagam.Font = Font1;
            listViewPanchagam.Columns.Add(comboBoxPlace.Text, 250, HorizontalAlignment.Left);
            // The second column's header shows the chosen date and time; its 1000-pixel width
            // leaves room for long values.
            listViewPanchagam.Columns.Add(bDateTime.Value.ToLongDateString() + ", " + bDateTime.Value.ToShortTimeString(), 1000, HorizontalAlignment.Left);
            // A field holds rows separated by '|', each row split on '?' into label and value
            // cells; a row with no '?' fills only the first column, and " ? " makes a blank
            // separator row.
            foreach (string field in new[] { eph.Day, eph.Star, "     -?" + eph.Moon1, eph.Thithi, eph.Karanam, eph.nYoga, eph.MidNoonStr, eph.DayLengthStr,
                eph.AbhigithMuhoortam, eph.VishaTime, eph.AmruthaTime, eph.UshnaShikaTime, eph.TamilKarinalStr, eph.VaastuGodStr, eph.DethDefects,
                eph.KalaHora, eph.PlanetRiseTimes, eph.RahuKal, eph.Lagnam, eph.Sun0, eph.Sun1, eph.Moon, eph.Mars, eph.Mercury, eph.Jupitar,
                eph.Venus, eph.Saturn, eph.sRahu, eph.sKethu, eph.KalanSat, eph.PridhiSat, eph.MrithuSat, eph.ArdhaPraharaSat, eph.YamakandanSat,
                eph.YamaSukranSat, eph.GulikanSat, eph.Dhuma, eph.Vyathipataha, eph.Pariveksha, eph.Indhrachapa, eph.Upakethu, " ? ",
                eph.BhaghyatharaSpudam, eph.BheejaSpudam, eph.ShethraSpudam, eph.SanthanSpudam, eph.KunnaSpudam, " ? ", eph.MuhoorthaTime,
                eph.Agadithyan, eph.BhodhodhayaTime, eph.RithuKalodhyam, eph.Ekargalam })
                foreach (string row in field.Split('|'))
                    listViewPanchagam.Items.Add(new ListViewItem(row.Split('?')));
            // Marks the pane drawn for the tab switch.
            listViewPanchagam.Visible = true;
        }

        /// <summary>
        /// What the day's star, thithi, karanam, yoga and weekday are good for (the Muhoortham
        /// explorer's day text).
        /// </summary>
        private void DrawDay()
        {
            // Reached only through the tab switch once HoroM exists, which happened when this text
            // had three parts.
            string[] latLonTZ = labelLatLon.Text.Split('|');
            LatLonStr place = new LatLonStr { Latitude = latLonTZ[0], Longitude = latLonTZ[1], TimeZone = latLonTZ[2], State = "", Place = comboBoxPlace.Text };
            richTextBoxDay.Font = Font1;
            // Takes the picker's time directly rather than HoroM.Time.
            richTextBoxDay.Text = new Muhoortham(place, Language).GetPanchangaStrings(bDateTime.Value);
            richTextBoxDay.Visible = true;
        }

        // The HeadStrings heading in bold, then the text.
        private void AppendSection(RichTextBox box, string headId, string text)
        {
            // SelectionFont is set before each AppendText so the appended heading takes the bold
            // font and the text after it the regular one.
            box.SelectionFont = Font2;
            // The heading is the HeadStrings row whose IdStr is headId, read from column
            // "HED"+Language.
            box.AppendText(SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", headId) + "\r\n");
            box.SelectionFont = Font1;
            box.AppendText(text + "\r\n");
        }

        // The texts of the keys in Table's column Column + Language, a paragraph each.
        private string Texts(string table, string column, string keyColumn, params string[] keys)
        {
            // Empty keys give the empty string; each key's text is followed by a blank line so the
            // texts read as separate paragraphs.
            string text = "";
            foreach (string k in keys)
                text += SqlData.GetSqlDataLite(DataConnString, table, column + Language, keyColumn, k) + "\r\n\r\n";
            return text;
        }

        /// <summary>
        /// Also turns off the dasa range pickers and their labels while the dasa section is
        /// unchecked.
        /// </summary>
        private void CbMdasa_CheckedChanged(object sender, EventArgs e)
        {
            // The dasa section's other options count only with it.
            CbAdasa.Enabled = CbMahaPrediction.Enabled = DTdasaFrom.Enabled = DTdasaTo.Enabled = label5.Enabled = label6.Enabled = CbMdasa.Checked;
            // Called so that the pratyantar and sub-period prediction boxes follow when CbMdasa
            // changes.
            CbAdasa_CheckedChanged(sender, e);
        }

        private void CbAdasa_CheckedChanged(object sender, EventArgs e)
        {
            // Sub-sub periods and sub-period predictions need the sub periods.
            CbPratyantar.Enabled = CbAntharPrediction.Enabled = CbMdasa.Checked && CbAdasa.Checked;
        }

        /// <summary>
        /// Checks the seventeen report sections listed; the sub-period, prediction and exception
        /// boxes are left as they are.
        /// </summary>
        private void BtnSelect_Click(object sender, EventArgs e)
        {
            foreach (CheckBox box in new[] { CbCover, CbFacePage, CbRasi, CbPosition, cbBhavaPosition, CbBavaChart, cbPapaValueBhava, CbAmsakaCharts,
                CbVarga, CbAstak, CbPanchanga, CbPredictionsG, CbLagna, CbMdasa, cbGochara, cbYogas, cbBirthStar })
                box.Checked = true;
        }
    }
}
