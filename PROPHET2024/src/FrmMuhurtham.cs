/*
 * Charts five panchanga strength values per day for a chosen place and event type, and shows the
 * details of one chosen moment beside the chart. The place is kept as text in labelLatLon, as
 * three '|'-separated fields (latitude, longitude, time zone), and every calculation splits it
 * back out. Picking a place in DistCB reads its row from the LatLon database and rewrites that
 * label. buttonGraph rebuilds the Muhoortham object and the stacked-column chart. Clicking a bar,
 * changing the start date or changing the panchanga date all reach UpdatePanchanga, which builds a
 * Horoscope for that moment and fills the text box, the rasi picture and the list view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Astrology;
using Microsoft.Win32;
using System.Data.SQLite;
using System.Collections.Generic;

namespace PROPHET2024
{
    public class FrmMuhurtham : Form
    {
        /// <summary>
        /// Language code from the general options; it picks the "HED" + Language column for
        /// headings and the Language column of MemoStrings for day notes.
        /// </summary>
        private string Language;
        /// <summary>
        /// SQLite connection string used by every SqlData lookup in this form; place lookups use a
        /// separate LatLon connection instead.
        /// </summary>
        private string DataConnString;
        private GenOptions GenOpts;
        /// <summary>
        /// Strength calculator for one place; buttonGraph_Click and the constructor recreate it
        /// before each DrawGraph, which reads this field rather than its own place parameter.
        /// </summary>
        private Muhoortham muhoortham;
        /// <summary>
        /// Base font from the options; the bold and regular fonts in the day text are derived from
        /// it.
        /// </summary>
        private System.Drawing.Font Font1;
        private RasiCharStyle ChStyle;

        private IContainer components;
        private DateTimePicker StartDateTime;
        private Button buttonGraph;
        private NumericUpDown numericUpDownDays;
        private SplitContainer splitContainer1;
        private Label label3;
        private Label label2;
        private Chart chart1;
        private GroupBox GBoxPlace;
        /// <summary>
        /// Place selector; its SelectedIndexChanged handler rewrites labelLatLon, so changing the
        /// selection changes the location every later calculation uses.
        /// </summary>
        private ComboBox DistCB;
        /// <summary>
        /// Holds the current location as "latitude|longitude|time zone"; the text must have at
        /// least three '|'-separated parts or the Split indexing elsewhere throws.
        /// </summary>
        private Label labelLatLon;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private Button button1;
        private Label label5;
        private ComboBox comboBoxEvent;
        private PictureBox pictureBoxRasi;
        private CheckBox checkBoxDrawRasi;
        private SplitContainer splitContainer4;
        private ListView listViewPanchagam;
        private CheckBox checkBoxFeatures;
        private GroupBox groupBox1;
        private DateTimePicker dateTimePickerPanchanga;
        private GroupBox groupBox2;
        private RichTextBox richTextBoxDay;

        /// <summary>
        /// Reads the connection string and options first, then draws an initial 30-day chart (the
        /// designer default) for the place whose coordinates labelLatLon holds from the resources.
        /// </summary>
        public FrmMuhurtham()
        {
            InitializeComponent();
            DataConnString = Miscellaneous.GetSQLiteProphetURI();
            GenOpts = Miscellaneous.GetRegistryGenOptions();
            Language = GenOpts.ConLanguage;
            Font1 = new System.Drawing.Font(GenOpts.ConFontName, GenOpts.ConFontSize, FontStyle.Regular);

            // RasiChartSouth true gives the South Indian chart layout; false gives North Indian.
            if (GenOpts.RasiChartSouth) ChStyle = RasiCharStyle.SouthIndian;
            else ChStyle = RasiCharStyle.NorthIndian;
            LatLonStr LatLonStr1 = default(LatLonStr);
            // At this point labelLatLon still shows its resource text, because Load has not yet
            // selected the registry place.
            LatLonStr1.Latitude = labelLatLon.Text.Split('|')[0];
            LatLonStr1.Longitude = labelLatLon.Text.Split('|')[1];
            LatLonStr1.TimeZone = labelLatLon.Text.Split('|')[2];
            LatLonStr1.State = "";
            LatLonStr1.Place = DistCB.Text;

            muhoortham = new Muhoortham(LatLonStr1, Language);
            // comboBoxEvent has no selection until Load sets index 0, so the event type is passed
            // here as a literal.
            this.DrawGraph(LatLonStr1, Language, StartDateTime.Value, numericUpDownDays.Value, "Multipurpose");
            // If this changes the value, it raises ValueChanged and so runs UpdatePanchanga, which
            // needs DataConnString, Language, Font1 and ChStyle to be set first. Mono reformats a rich
            // text box written before its window exists (and can throw then), so the window comes first.
            _ = richTextBoxDay.Handle;
            dateTimePickerPanchanga.Value = StartDateTime.Value;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Re-reads the place from labelLatLon and builds a new Muhoortham, so a place picked since
        /// the last draw takes effect, then redraws with the selected event type.
        /// </summary>
        private void buttonGraph_Click(object sender, EventArgs e)
        {
            LatLonStr LatLonStr1 = default(LatLonStr);
            LatLonStr1.Latitude = labelLatLon.Text.Split('|')[0];
            LatLonStr1.Longitude = labelLatLon.Text.Split('|')[1];
            LatLonStr1.TimeZone = labelLatLon.Text.Split('|')[2];
            LatLonStr1.State = "";
            LatLonStr1.Place = DistCB.Text;

            muhoortham = new Muhoortham(LatLonStr1, Language);
            DrawGraph(LatLonStr1, Language, StartDateTime.Value, numericUpDownDays.Value, comboBoxEvent.SelectedItem.ToString());
        }

        /// <summary>
        /// Sets ChartArea1 for zooming and scrolling along X with one label per day, replaces every
        /// series with five stacked columns, and adds one point per day to each. Because the
        /// columns stack, a bar's height is the sum of the five powers for that day. Legend texts
        /// are HeadStrings rows (MDay, Match9, PG110, PG111, PG112) in the current language.
        /// </summary>
        private void DrawGraph(LatLonStr LatLonStr1, string Language, DateTime date, decimal NoOfDays, string MuhoorthamType)
        {
            // ---------------------- Setup the Initial Graph -------------------
            chart1.ChartAreas["ChartArea1"].CursorX.IsUserEnabled = true;
            chart1.ChartAreas["ChartArea1"].CursorX.IsUserSelectionEnabled = true;
            chart1.ChartAreas["ChartArea1"].AxisX.ScaleView.Zoomable = true;
            chart1.ChartAreas["ChartArea1"].AxisX.ScrollBar.IsPositionedInside = true;
            chart1.ChartAreas["ChartArea1"].AxisX.LabelStyle.Format = "MMM-dd";
            chart1.ChartAreas["ChartArea1"].AxisX.ScrollBar.Enabled = true;
            chart1.ChartAreas["ChartArea1"].AxisX.ScaleView.SmallScrollSize = 10;
            chart1.ChartAreas["ChartArea1"].AxisX.Interval = 1;
            chart1.ChartAreas["ChartArea1"].AxisX.ScaleView.Zoomable = true;
            // Clear series from the previous data binding.
            chart1.Series.Clear();

            // Add a new data series.
            chart1.Series.Add("Week");
            chart1.Series["Week"].LegendText = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "MDay");
            chart1.Series["Week"].ChartType = SeriesChartType.StackedColumn;
            chart1.Series["Week"].XValueType = ChartValueType.DateTime;
            chart1.Series["Week"]["DrawingStyle"] = "Cylinder";

            chart1.Series.Add("Star");
            chart1.Series["Star"].LegendText = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Match9");
            chart1.Series["Star"].ChartType = SeriesChartType.StackedColumn;
            chart1.Series["Star"].XValueType = ChartValueType.DateTime;
            chart1.Series["Star"]["DrawingStyle"] = "Cylinder";

            chart1.Series.Add("Thithi");
            chart1.Series["Thithi"].LegendText = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "PG110");
            chart1.Series["Thithi"].ChartType = SeriesChartType.StackedColumn;
            chart1.Series["Thithi"].XValueType = ChartValueType.DateTime;
            chart1.Series["Thithi"]["DrawingStyle"] = "Cylinder";

            chart1.Series.Add("Karanam");
            chart1.Series["Karanam"].LegendText = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "PG111");
            chart1.Series["Karanam"].ChartType = SeriesChartType.StackedColumn;
            chart1.Series["Karanam"].XValueType = ChartValueType.DateTime;
            chart1.Series["Karanam"]["DrawingStyle"] = "Cylinder";

            chart1.Series.Add("NithayaYoga");
            chart1.Series["NithayaYoga"].LegendText = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "PG112");
            chart1.Series["NithayaYoga"].ChartType = SeriesChartType.StackedColumn;
            chart1.Series["NithayaYoga"].XValueType = ChartValueType.DateTime;
            chart1.Series["NithayaYoga"]["DrawingStyle"] = "Cylinder";

            // ------------------ Set DateTime Values to X axis & Int Values to Y axis ---------------------
            PanchangaPower PanchagaPower = new PanchangaPower();
            // NoOfDays comes from numericUpDownDays (0 to 365). Example: a start of 1 March with
            // 30 days gives points for 1 to 30 March; with 0 the series stay empty.
            for (int i = 0; i < NoOfDays; i++)
            {
                // Each day is scored at the same time of day as the start value, because only
                // whole days are added to date.
                PanchagaPower = muhoortham.GetPanchangaPower(date,MuhoorthamType);
                chart1.Series["Week"].Points.AddXY(date, PanchagaPower.DayPower);
                chart1.Series["Star"].Points.AddXY(date, PanchagaPower.StarPower);
                chart1.Series["Thithi"].Points.AddXY(date, PanchagaPower.ThithiPower);
                chart1.Series["Karanam"].Points.AddXY(date, PanchagaPower.KaranaPower);
                chart1.Series["NithayaYoga"].Points.AddXY(date, PanchagaPower.NithyaYogaPower);
                date = date.AddDays(1);
            }
        }

        /// <summary>
        /// Reacts only to clicks on a bar. The chart stores DateTime X values as OLE Automation
        /// dates, so FromOADate restores the day, and setting the picker refreshes the day panel
        /// through its ValueChanged handler. Clicking the day already shown changes nothing, so no
        /// refresh happens.
        /// </summary>
        private void chart1_MouseClick(object sender, MouseEventArgs e)
        {
            DataPoint dataPoint = null;
            var hitTestResult = chart1.HitTest(e.X, e.Y);
            if (hitTestResult.ChartElementType == ChartElementType.DataPoint)
            {
                dataPoint = (DataPoint)hitTestResult.Object;
                dateTimePickerPanchanga.Value = DateTime.FromOADate(dataPoint.XValue);
            }
        }

        /// <summary>
        /// Builds a location from labelLatLon and the place name and a Horoscope for the given
        /// moment; the horoscope is not kept after the method returns.
        /// </summary>
        private void ListDayFeatures(DateTime dateTimeX)
        {
            LatLonLoc Location = new LatLonLoc(labelLatLon.Text.Split('|')[0], labelLatLon.Text.Split('|')[1], labelLatLon.Text.Split('|')[2], "", DistCB.Text);
            Horoscope Horo1 = new Horoscope("xxx", true, dateTimeX, Location, Language, "NotEvel",Miscellaneous.GetRegistryHoroPapaExceptions());
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Looks up the chosen place by name in the LatLon table and rebuilds labelLatLon as "c2:c3
        /// c4|c5:c6 c7|c8:c9, c10" from columns 2 to 10 of the first matching row. Column 1
        /// replaces the combo text. The surrounding code reads the three '|'-separated parts as
        /// latitude, longitude and time zone, in that order.
        /// </summary>
        private void DistCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            SQLiteConnection sqlConn = new SQLiteConnection();
            sqlConn.ConnectionString = Miscellaneous.GetSQLiteLatLonURI();
            SQLiteCommand sqlComm = new SQLiteCommand();
            sqlComm.Connection = sqlConn;
            sqlComm.CommandText = "SELECT * FROM " + "LatLon" + " WHERE " + "(PLACE=@PLC)";
            sqlComm.Parameters.Add("@PLC", System.Data.DbType.String, 255, "PLACE").Value = DistCB.Text;
            sqlConn.Open();
            SQLiteDataReader myReader1;
            myReader1 = sqlComm.ExecuteReader();
            // The result of Read is not checked; when no row matches, the first GetString inside
            // the try throws and the message box is shown, leaving labelLatLon unchanged.
            myReader1.Read();
            try
            {
                DistCB.Text = myReader1.GetString(1);
                labelLatLon.Text = myReader1.GetValue(2).ToString() + ":" + myReader1.GetValue(3).ToString() + " " +
                            myReader1.GetString(4) + "|" + myReader1.GetValue(5).ToString() + ":" +
                            myReader1.GetValue(6).ToString() + " " + myReader1.GetString(7) + "|" + myReader1.GetString(8) + ":" +
                            myReader1.GetValue(9).ToString() + ", " + myReader1.GetString(10);
            }
            catch
            {
                MessageBox.Show("Error in Latitude Longitude of this place, Please select another place ");
            }
            finally
            {
                sqlComm.Dispose();
                sqlConn.Close();
                sqlConn.Dispose();
            }
        }

        /// <summary>
        /// Sets the event index first so buttonGraph_Click always has a selected item, then fills
        /// the place list in PLACE order and selects the place stored under "District". When that
        /// name is in the list, the selection raises DistCB_SelectedIndexChanged and updates
        /// labelLatLon before UpdatePanchanga runs. The chart drawn in the constructor is not
        /// redrawn here.
        /// </summary>
        private void FrmMuhurtham_Load(object sender, EventArgs e)
        {
            comboBoxEvent.SelectedIndex = 0;

            // Opened writable and created when missing, so the GetValue below always has a key to
            // read from.
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\SoldavoPROPHET2024\\HoroOptions", true);
            if (key == null) key = Registry.CurrentUser.CreateSubKey("Software\\SoldavoPROPHET2024\\HoroOptions");

            List<string> list = new List<string>();
            using (SQLiteConnection conn = new SQLiteConnection())
            {
                conn.ConnectionString = Miscellaneous.GetSQLiteLatLonURI();
                SQLiteCommand comm = new SQLiteCommand("SELECT PLACE FROM LatLon ORDER BY PLACE", conn);
                conn.Open();

                SQLiteDataReader r = comm.ExecuteReader();
                try
                {
                    while (r.Read())
                    {
                        list.Add(r.GetString(0));
                    }
                }
                finally
                {
                    r.Close();
                    conn.Close();
                }
            }
            DistCB.Items.AddRange(list.ToArray());
            // Setting SelectedItem to a name that is not in the list leaves labelLatLon at its
            // previous text.
            DistCB.SelectedItem = (string)key.GetValue("District", "TRIVANDRUM, KERALA");
            key.Close();
            GenOpts = Miscellaneous.GetRegistryGenOptions();
            Language = GenOpts.ConLanguage;
            this.UpdatePanchanga();
        }

        /// <summary>
        /// Opens a table view of the Muhoortham strength settings. The cast needs this form to be
        /// an MDI child: its Parent is then the MDI client, whose Parent is the container form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FormDatabase CheckTables = new FormDatabase("Stringth settings of Panchanga", "Select * From Muhoortham")
            {
                MdiParent = (Form)this.Parent.Parent,
                WindowState = FormWindowState.Normal
            };
            CheckTables.Show();
        }

        private void dateTimePickerPanchanga_ValueChanged(object sender, EventArgs e)
        {
            this.UpdatePanchanga();
        }

        /// <summary>
        /// Builds a Horoscope for the picker's moment at the current place, then rebuilds the day
        /// text, the rasi picture (if checkBoxDrawRasi is ticked) and the ephemeris list (if
        /// checkBoxFeatures is ticked). Each note is a MemoStrings row split on ':'; the part
        /// before the first colon is written bold as a heading, and only the part between the first
        /// and second colon follows it in regular text.
        /// </summary>
        private void UpdatePanchanga()
        {
            LatLonLoc Location = new LatLonLoc(labelLatLon.Text.Split('|')[0], labelLatLon.Text.Split('|')[1], labelLatLon.Text.Split('|')[2], "", DistCB.Text);
            Horoscope Horo1 = new Horoscope(DistCB.Text, true, dateTimePickerPanchanga.Value, Location, Language, "NotEvel", Miscellaneous.GetRegistryHoroPapaExceptions());
           
            this.richTextBoxDay.ResetText();
            this.richTextBoxDay.DeselectAll();
            // SelectionFont must be set before each AppendText, because the appended text takes
            // the font that is active at the insertion point.
            this.richTextBoxDay.SelectionFont = new System.Drawing.Font(this.Font1, FontStyle.Bold);
            this.richTextBoxDay.AppendText(dateTimePickerPanchanga.Value.ToLongDateString() + " " + dateTimePickerPanchanga.Value.ToShortTimeString() + "\r\n");
            this.richTextBoxDay.AppendText(SqlData.GetSqlDataLite(DataConnString, "MemoStrings", Language, "IdStr", "Title0") + "\r\n\r\n");
            // Star is zero-based here, so Star 0 reads row "Nak1".
            string[] memo = SqlData.GetSqlDataLite(this.DataConnString, "MemoStrings", this.Language, "IdStr", "Nak" + (Horo1.Panchanga.Star + 1)).Split(':');
            this.richTextBoxDay.SelectionFont = new Font(this.Font1, FontStyle.Bold);
            this.richTextBoxDay.AppendText(memo[0] + " : ");
            this.richTextBoxDay.SelectionFont = new Font(this.Font1, FontStyle.Regular);
            // A note without a colon writes only its heading and " : ", with no line breaks, so
            // the next heading continues on the same line.
            if (memo.Length > 1)
                this.richTextBoxDay.AppendText(memo[1] + "\r\n\r\n");
            // Maps the thithi number onto the note rows. Example: Thithi 17 gives 18 and then
            // "Tit3"; Thithi 29 gives 30, which is kept, so it reads "Tit30"; 15 is kept as
            // "Tit15".
            int thithi = Horo1.Panchanga.Thithi + 1;
            if (thithi > 15 && thithi < 30)
                thithi -= 15;
            memo = SqlData.GetSqlDataLite(this.DataConnString, "MemoStrings", this.Language, "IdStr", "Tit" + thithi).Split(':');
            this.richTextBoxDay.SelectionFont = new Font(this.Font1, FontStyle.Bold);
            this.richTextBoxDay.AppendText(memo[0] + " : ");
            this.richTextBoxDay.SelectionFont = new Font(this.Font1, FontStyle.Regular);
            if (memo.Length > 1)
                this.richTextBoxDay.AppendText(memo[1] + "\r\n\r\n");
            // The karanam note key is found indirectly: the TITHI table's "KarNo" + Karanam column
            // on row "T" + Thithi (the raw zero-based thithi) gives the suffix for "Kar". Example:
            // Karanam 1 and Thithi 4 read column KarNo1 on row T4.
            string karanam = SqlData.GetSqlDataLite(this.DataConnString, "TITHI", "KarNo" + Horo1.Panchanga.Karanam, "IdStr", "T" + Horo1.Panchanga.Thithi);
            memo = SqlData.GetSqlDataLite(this.DataConnString, "MemoStrings", this.Language, "IdStr", "Kar" + karanam).Split(':');
            this.richTextBoxDay.SelectionFont = new Font(this.Font1, FontStyle.Bold);
            this.richTextBoxDay.AppendText(memo[0] + " : ");
            this.richTextBoxDay.SelectionFont = new Font(this.Font1, FontStyle.Regular);
            if (memo.Length > 1)
                this.richTextBoxDay.AppendText(memo[1] + "\r\n\r\n");
            // Yoga is also shifted by one; the weekday below is used without a shift.
            memo = SqlData.GetSqlDataLite(this.DataConnString, "MemoStrings", this.Language, "IdStr", "Yog" + (Horo1.Panchanga.NithayYoga + 1)).Split(':');
            this.richTextBoxDay.SelectionFont = new Font(this.Font1, FontStyle.Bold);
            this.richTextBoxDay.AppendText(memo[0] + " : ");
            this.richTextBoxDay.SelectionFont = new Font(this.Font1, FontStyle.Regular);
            if (memo.Length > 1)
                this.richTextBoxDay.AppendText(memo[1] + "\r\n\r\n");
            memo = SqlData.GetSqlDataLite(this.DataConnString, "MemoStrings", this.Language, "IdStr", "Day" + Horo1.MalDate.Week).Split(':');
            this.richTextBoxDay.SelectionFont = new Font(this.Font1, FontStyle.Bold);
            this.richTextBoxDay.AppendText(memo[0] + " : ");
            this.richTextBoxDay.SelectionFont = new Font(this.Font1, FontStyle.Regular);
            if (memo.Length > 1)
                this.richTextBoxDay.AppendText(memo[1] + "\r\n\r\n");
            if (this.checkBoxDrawRasi.Checked)
            {
                // Disposes the previous chart image before replacing it, so each refresh does not
                // keep an old bitmap alive.
                this.pictureBoxRasi.Image?.Dispose();
                this.pictureBoxRasi.Image = Horo1.DrawRasiChartNew(Application.StartupPath, new Size(300, 300), 0, this.ChStyle, this.GenOpts.ConFontName, this.GenOpts.ConFontSize, this.GenOpts.RelSymbol);
            }
            // When the list is unticked, it is not refilled here; checkBoxFeatures_CheckedChanged
            // has already cleared it.
            if (!this.checkBoxFeatures.Checked)
                return;
            Ephemeris Eph1 = new Ephemeris(Horo1.Time, Horo1.Location, Horo1.Language);
            this.listViewPanchagam.Visible = true;
            this.listViewPanchagam.Font = Font1;
            // Clear removes columns as well as items, so both columns are added again with the
            // place and the date and time as their headers.
            this.listViewPanchagam.Clear();
            this.listViewPanchagam.Columns.Add(this.DistCB.Text, 250, HorizontalAlignment.Left);
            this.listViewPanchagam.Columns.Add(this.dateTimePickerPanchanga.Value.ToLongDateString() + ", " + this.dateTimePickerPanchanga.Value.ToShortTimeString(), 1000, HorizontalAlignment.Left);
            SqlData.GetSqlDataGroupLite(this.DataConnString, "HeadStrings", "HED" + this.Language, "IdStr", "Ephe", 11, 12);
            // Each Ephemeris text is one row with '?' between its cells; the first cell becomes
            // the item text and the rest become subitems. Fields handled in the foreach loops
            // below hold several rows separated by '|'.
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.Day.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.Star.Split('?')));
            // Continuation row for the moon, with a dash in the label column.
            this.listViewPanchagam.Items.Add(new ListViewItem(new string[2]
            {
        "     -",
        Eph1.Moon1
            }));
            foreach (string str in Eph1.Thithi.Split('|'))
                this.listViewPanchagam.Items.Add(new ListViewItem(str.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.Karanam.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.nYoga.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.MidNoonStr.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.DayLengthStr.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.AbhigithMuhoortam.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.VishaTime.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.AmruthaTime.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.UshnaShikaTime.Split('?')));
            foreach (string str in Eph1.KalaHora.Split('|'))
                this.listViewPanchagam.Items.Add(new ListViewItem(str.Split('?')));
            foreach (string str in Eph1.PlanetRiseTimes.Split('|'))
                this.listViewPanchagam.Items.Add(new ListViewItem(str.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.RahuKal.Split('?')));
            foreach (string str in Eph1.Lagnam.Split('|'))
                this.listViewPanchagam.Items.Add(new ListViewItem(str.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.Sun0.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.Sun1.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.Moon.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.Mars.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.Mercury.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.Jupitar.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.Venus.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.Saturn.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.sRahu.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.sKethu.Split('?')));
            foreach (string str in Eph1.KalanSat.Split('|'))
                this.listViewPanchagam.Items.Add(new ListViewItem(str.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.PridhiSat.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.MrithuSat.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.ArdhaPraharaSat.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.YamakandanSat.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.YamaSukranSat.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.GulikanSat.Split('?')));
            foreach (string str in Eph1.Dhuma.Split('|'))
                this.listViewPanchagam.Items.Add(new ListViewItem(str.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.Vyathipataha.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.Pariveksha.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.Indhrachapa.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.Upakethu.Split('?')));
            // Blank row used as a visual separator between groups.
            this.listViewPanchagam.Items.Add(new ListViewItem(new string[2] { " ", " " }));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.BhaghyatharaSpudam.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.BheejaSpudam.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.ShethraSpudam.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.SanthanSpudam.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.KunnaSpudam.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(new string[2] { " ", " " }));
            foreach (string str in Eph1.MuhoorthaTime.Split('|'))
                this.listViewPanchagam.Items.Add(new ListViewItem(str.Split('?')));
            this.listViewPanchagam.Items.Add(new ListViewItem(Eph1.Agadithyan.Split('?')));
            foreach (string str in Eph1.BhodhodhayaTime.Split('|'))
                this.listViewPanchagam.Items.Add(new ListViewItem(str.Split('?')));
            foreach (string str in Eph1.RithuKalodhyam.Split('|'))
                this.listViewPanchagam.Items.Add(new ListViewItem(str.Split('?')));
            foreach (string str in Eph1.Ekargalam.Split('|'))
                this.listViewPanchagam.Items.Add(new ListViewItem(str.Split('?')));
        }

        /// <summary>
        /// Ticking rebuilds the whole day panel, text and list included, just to get the picture;
        /// unticking only removes the image from the box.
        /// </summary>
        private void checkBoxDrawRasi_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxDrawRasi.Checked)
                this.UpdatePanchanga();
            else
                this.pictureBoxRasi.Image = null;
        }

        /// <summary>
        /// Ticking rebuilds the whole day panel; unticking clears the list, columns included.
        /// </summary>
        private void checkBoxFeatures_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxFeatures.Checked)
                this.UpdatePanchanga();
            else
                this.listViewPanchagam.Clear();
        }

        /// <summary>
        /// Only moves the day panel to the new start date; the chart is redrawn only by
        /// buttonGraph.
        /// </summary>
        private void StartDateTime_ValueChanged(object sender, EventArgs e)
        {
            this.dateTimePickerPanchanga.Value = this.StartDateTime.Value;
        }

        /// <summary>
        /// Disposes the designer components, then lets the base class release the form's controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. Defaults the rest of the form depends on:
        /// numericUpDownDays runs to 365 and starts at 30; both check boxes start ticked, so the
        /// first UpdatePanchanga draws the picture and fills the list; labelLatLon's resource text
        /// gives the constructor its place; and the chart area is named "ChartArea1", the name
        /// DrawGraph looks up.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMuhurtham));
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            Title title1 = new Title();
            Title title2 = new Title();
            this.splitContainer1 = new SplitContainer();
            this.groupBox2 = new GroupBox();
            this.dateTimePickerPanchanga = new DateTimePicker();
            this.checkBoxFeatures = new CheckBox();
            this.checkBoxDrawRasi = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.label2 = new Label();
            this.numericUpDownDays = new NumericUpDown();
            this.StartDateTime = new DateTimePicker();
            this.label3 = new Label();
            this.label5 = new Label();
            this.button1 = new Button();
            this.comboBoxEvent = new ComboBox();
            this.buttonGraph = new Button();
            this.GBoxPlace = new GroupBox();
            this.DistCB = new ComboBox();
            this.labelLatLon = new Label();
            this.splitContainer2 = new SplitContainer();
            this.splitContainer4 = new SplitContainer();
            this.chart1 = new Chart();
            this.listViewPanchagam = new ListView();
            this.splitContainer3 = new SplitContainer();
            this.richTextBoxDay = new RichTextBox();
            this.pictureBoxRasi = new PictureBox();
            ((ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.numericUpDownDays).BeginInit();
            this.GBoxPlace.SuspendLayout();
            ((ISupportInitialize)this.splitContainer2).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((ISupportInitialize)this.splitContainer4).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((ISupportInitialize)this.chart1).BeginInit();
            ((ISupportInitialize)this.splitContainer3).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((ISupportInitialize)this.pictureBoxRasi).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            this.splitContainer1.Panel1.Controls.Add(this.comboBoxEvent);
            this.splitContainer1.Panel1.Controls.Add(this.buttonGraph);
            this.splitContainer1.Panel1.Controls.Add(this.GBoxPlace);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dateTimePickerPanchanga);
            this.groupBox2.Controls.Add(this.checkBoxFeatures);
            this.groupBox2.Controls.Add(this.checkBoxDrawRasi);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // dateTimePickerPanchanga
            // 
            resources.ApplyResources(this.dateTimePickerPanchanga, "dateTimePickerPanchanga");
            this.dateTimePickerPanchanga.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerPanchanga.Name = "dateTimePickerPanchanga";
            this.dateTimePickerPanchanga.ValueChanged += new EventHandler(this.dateTimePickerPanchanga_ValueChanged);
            // 
            // checkBoxFeatures
            // 
            resources.ApplyResources(this.checkBoxFeatures, "checkBoxFeatures");
            this.checkBoxFeatures.Checked = true;
            this.checkBoxFeatures.CheckState = CheckState.Checked;
            this.checkBoxFeatures.Name = "checkBoxFeatures";
            this.checkBoxFeatures.UseVisualStyleBackColor = true;
            this.checkBoxFeatures.CheckedChanged += new EventHandler(this.checkBoxFeatures_CheckedChanged);
            // 
            // checkBoxDrawRasi
            // 
            resources.ApplyResources(this.checkBoxDrawRasi, "checkBoxDrawRasi");
            this.checkBoxDrawRasi.Checked = true;
            this.checkBoxDrawRasi.CheckState = CheckState.Checked;
            this.checkBoxDrawRasi.Name = "checkBoxDrawRasi";
            this.checkBoxDrawRasi.UseVisualStyleBackColor = true;
            this.checkBoxDrawRasi.CheckedChanged += new EventHandler(this.checkBoxDrawRasi_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.numericUpDownDays);
            this.groupBox1.Controls.Add(this.StartDateTime);
            this.groupBox1.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numericUpDownDays
            // 
            resources.ApplyResources(this.numericUpDownDays, "numericUpDownDays");
            this.numericUpDownDays.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            this.numericUpDownDays.Name = "numericUpDownDays";
            this.numericUpDownDays.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // StartDateTime
            // 
            resources.ApplyResources(this.StartDateTime, "StartDateTime");
            this.StartDateTime.Format = DateTimePickerFormat.Custom;
            this.StartDateTime.Name = "StartDateTime";
            this.StartDateTime.ValueChanged += new EventHandler(this.StartDateTime_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // comboBoxEvent
            // 
            this.comboBoxEvent.DisplayMember = "'''";
            this.comboBoxEvent.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxEvent.FormattingEnabled = true;
            this.comboBoxEvent.Items.AddRange(new object[] {
                resources.GetString("comboBoxEvent.Items"),
                resources.GetString("comboBoxEvent.Items1"),
                resources.GetString("comboBoxEvent.Items2"),
                resources.GetString("comboBoxEvent.Items3"),
                resources.GetString("comboBoxEvent.Items4"),
                resources.GetString("comboBoxEvent.Items5"),
                resources.GetString("comboBoxEvent.Items6"),
                resources.GetString("comboBoxEvent.Items7")});
            resources.ApplyResources(this.comboBoxEvent, "comboBoxEvent");
            this.comboBoxEvent.Name = "comboBoxEvent";
            this.comboBoxEvent.ValueMember = "Multipurpose";
            // 
            // buttonGraph
            // 
            this.buttonGraph.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.buttonGraph, "buttonGraph");
            this.buttonGraph.Name = "buttonGraph";
            this.buttonGraph.UseVisualStyleBackColor = true;
            this.buttonGraph.Click += new EventHandler(this.buttonGraph_Click);
            // 
            // GBoxPlace
            // 
            this.GBoxPlace.Controls.Add(this.DistCB);
            this.GBoxPlace.Controls.Add(this.labelLatLon);
            resources.ApplyResources(this.GBoxPlace, "GBoxPlace");
            this.GBoxPlace.Name = "GBoxPlace";
            this.GBoxPlace.TabStop = false;
            // 
            // DistCB
            // 
            this.DistCB.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.DistCB.AutoCompleteSource = AutoCompleteSource.ListItems;
            resources.ApplyResources(this.DistCB, "DistCB");
            this.DistCB.Name = "DistCB";
            this.DistCB.SelectedIndexChanged += new EventHandler(this.DistCB_SelectedIndexChanged);
            // 
            // labelLatLon
            // 
            resources.ApplyResources(this.labelLatLon, "labelLatLon");
            this.labelLatLon.Name = "labelLatLon";
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer4);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            // 
            // splitContainer4
            // 
            resources.ApplyResources(this.splitContainer4, "splitContainer4");
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Panel1.Controls.Add(this.chart1);
            this.splitContainer4.Panel2.Controls.Add(this.listViewPanchagam);
            // 
            // chart1
            // 
            this.chart1.BorderSkin.BorderColor = Color.RoyalBlue;
            this.chart1.BorderSkin.SkinStyle = BorderSkinStyle.FrameTitle6;
            chartArea1.AxisY.Title = " Panchanga Strength";
            chartArea1.BackSecondaryColor = Color.White;
            chartArea1.BorderDashStyle = ChartDashStyle.Dash;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            resources.ApplyResources(this.chart1, "chart1");
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            title1.ForeColor = Color.White;
            title1.Name = "Title1";
            title1.Text = "Muhoortham Explorer";
            title1.TextStyle = TextStyle.Emboss;
            title2.Alignment = ContentAlignment.TopLeft;
            title2.Name = "Title2";
            title2.Text = "Click on a bar to select a day";
            this.chart1.Titles.Add(title1);
            this.chart1.Titles.Add(title2);
            this.chart1.MouseClick += new MouseEventHandler(this.chart1_MouseClick);
            // 
            // listViewPanchagam
            // 
            resources.ApplyResources(this.listViewPanchagam, "listViewPanchagam");
            this.listViewPanchagam.HideSelection = false;
            this.listViewPanchagam.Name = "listViewPanchagam";
            this.listViewPanchagam.UseCompatibleStateImageBehavior = false;
            this.listViewPanchagam.View = View.Details;
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.richTextBoxDay);
            this.splitContainer3.Panel2.Controls.Add(this.pictureBoxRasi);
            // 
            // richTextBoxDay
            // 
            resources.ApplyResources(this.richTextBoxDay, "richTextBoxDay");
            this.richTextBoxDay.Name = "richTextBoxDay";
            // 
            // pictureBoxRasi
            // 
            resources.ApplyResources(this.pictureBoxRasi, "pictureBoxRasi");
            this.pictureBoxRasi.Name = "pictureBoxRasi";
            this.pictureBoxRasi.TabStop = false;
            // 
            // FrmMuhurtham
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitContainer1);
            this.Name = "FrmMuhurtham";
            this.ShowInTaskbar = false;
            this.Tag = "Graph";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.FrmMuhurtham_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.numericUpDownDays).EndInit();
            this.GBoxPlace.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer2).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer4).EndInit();
            this.splitContainer4.ResumeLayout(false);
            ((ISupportInitialize)this.chart1).EndInit();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer3).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBoxRasi).EndInit();
            this.ResumeLayout(false);
        }
    }
}
