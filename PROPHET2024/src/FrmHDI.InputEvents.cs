/*
 * Event handlers for a birth-details input form: they save report options and the entered birth
 * details under a per-user registry key, look up a place's coordinates in a SQLite place table,
 * and add customers to a SQLite customers database after a duplicate check. They also fill the
 * dasa prediction pane and the yoga lists, and search for dates when the Moon is in a given star.
 * The shared state is labelLatLon.Text. The place combo handler writes it as three '|'-separated
 * parts, and most other handlers split it into latitude, longitude and time zone, so it must hold
 * a place before they run. The save, prasnam, one-page and panchangam buttons all run the same
 * sequence: store the inputs in the registry, build a HoroscopeInData, then either insert it
 * (after RecordExist) or leave it in the form's Tag.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Printing;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using Astrology;
using System.Drawing.Imaging;
using System.Data.SQLite;
using System.Net.Http;
using Newtonsoft.Json;

namespace PROPHET2024
{
    public partial class FrmHDI : Form
    {
        /// <summary>
        /// Saves the report section and exception checkboxes as named values under the options key.
        /// The key is opened writable and created if it does not exist yet. SetValue stores these
        /// booleans as their string form ("True"/"False"), so readers must parse text rather than
        /// expect a DWORD.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            RegistryKey optionsKey;
            if ((optionsKey = Registry.CurrentUser.OpenSubKey("Software\\SoldavoPROPHET2024\\HoroOptions", true)) == null)
                optionsKey = Registry.CurrentUser.CreateSubKey("Software\\SoldavoPROPHET2024\\HoroOptions");
			optionsKey.SetValue("Rasi", CbRasi.Checked);
			optionsKey.SetValue("Position", CbPosition.Checked);
			optionsKey.SetValue("BhavaTable", cbBhavaPosition.Checked);
			optionsKey.SetValue("BhavaChart", CbBavaChart.Checked);
			optionsKey.SetValue("AmsakamCharts", CbAmsakaCharts.Checked);
			optionsKey.SetValue("Varga", CbVarga.Checked);
			optionsKey.SetValue("Astak", CbAstak.Checked);
			optionsKey.SetValue("RasiPredictions", CbPredictionsG.Checked);
			optionsKey.SetValue("MahaDasa", CbMdasa.Checked);
			optionsKey.SetValue("AntharDasa", CbAdasa.Checked);
			optionsKey.SetValue("PratyantarDasa", CbPratyantar.Checked);
			optionsKey.SetValue("PredictionsMahaDasa", CbMahaPrediction.Checked);
			optionsKey.SetValue("PredictionsAntharDasa", CbAntharPrediction.Checked);
			optionsKey.SetValue("Panchanga", CbPanchanga.Checked);
			optionsKey.SetValue("Lagna", CbLagna.Checked);
			// Written unconditionally, so every Apply marks the options as needing a refresh
			// whatever boxes changed.
			optionsKey.SetValue("Refresh", true);
			optionsKey.SetValue("AllAppYogas", rbAllAppYogas.Checked);
			optionsKey.SetValue("Gochara", cbGochara.Checked);
			optionsKey.SetValue("Yogas", cbYogas.Checked);
			optionsKey.SetValue("ExUcham", cbUcham.Checked);
            optionsKey.SetValue("ExMoolaTrikona", cbMoolaTrikona.Checked);
            optionsKey.SetValue("ExSwaShethram", cbSwaShethram.Checked);
            optionsKey.SetValue("ExNeecham", cbNeecham.Checked);
            optionsKey.SetValue("ExMowddyam", cbMowddyam.Checked);
            optionsKey.SetValue("ExRet", cbRet.Checked);
            optionsKey.SetValue("ExJupiterAspect", cbJupiterAspect.Checked);
            optionsKey.Close();

        }

        /// <summary>
        /// Shows the Malayalam calendar dialog seeded with the current birth date and the selected
        /// place. On OK it converts the chosen Malayalam date back to a Gregorian DateTime with the
        /// Lahiri ayanamsa and puts it into the date picker.
        /// </summary>
        private void btnMalDateCon_Click(object sender, EventArgs e)
        {
            // Expects labelLatLon in the "lat|lon|tz" shape written by
            // comboBoxPlace_SelectedIndexChanged; with fewer than three parts the indexing below
            // throws.
            string[] latLonstring = labelLatLon.Text.Split('|');
            FrmMalayalam frmMalayalam = new FrmMalayalam(bDateTime.Value, new LatLonLoc(latLonstring[0], latLonstring[1], latLonstring[2], "", comboBoxPlace.Text));
            if (frmMalayalam.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                // The dialog returns its result through Tag, so the cast assumes it set a
                // MalDateTime before closing with OK.
                MalDateTime malD = (MalDateTime)frmMalayalam.Tag;
                Planets MalCel = new Planets(new LatLonLoc(latLonstring[0], latLonstring[1], latLonstring[2], "", comboBoxPlace.Text), Ayanamsa.Lahiri);
                bDateTime.Value = MalCel.MalToEngDateTime(malD);
            }
        }

        /// <summary>
        /// Fills the prediction box for the selected dasa node. The node's Tag decides the mode: a
        /// Tag shorter than six characters is a prediction key, and anything longer is shown as
        /// plain text together with the node's path.
        /// </summary>
        private void DasaTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            richTextBoxDasaPrd.DeselectAll();
            // ResetText clears the previous node's text so each selection starts from an empty
            // box.
            richTextBoxDasaPrd.ResetText();

            // Short tags are lookup keys. The first path level gets the text keyed by the tag's
            // first two characters plus "_0", for example "12" followed by any suffix gives
            // "12_0", and the second level, if present, gets the text for the full tag.
            if (e.Node.Tag.ToString().Length<6)
            {
                string[] nodePath = e.Node.FullPath.Split('\\');
                // Setting SelectionFont at the caret before AppendText makes the appended heading
                // bold; it is reset to Regular for the body text that follows.
                richTextBoxDasaPrd.SelectionFont = new Font(Font1, FontStyle.Bold);
                richTextBoxDasaPrd.AppendText(nodePath[0] + "\r\n");
                richTextBoxDasaPrd.SelectionFont = new Font(Font1, FontStyle.Regular);
                richTextBoxDasaPrd.AppendText(SqlData.GetSqlDataLite(DataConnString, "DhasaPhal20", "Phal" + Language, "DA_AP", e.Node.Tag.ToString().Substring(0, 2) + "_0") + "\r\n\r\n");
                // Top-level nodes have a one-part path, so only the main-period heading and its
                // text are written.
                if (nodePath.Length > 1)
                {
                    richTextBoxDasaPrd.SelectionFont = new Font(Font1, FontStyle.Bold);
                    richTextBoxDasaPrd.AppendText(nodePath[1] + "\r\n");
                    richTextBoxDasaPrd.SelectionFont = new Font(Font1, FontStyle.Regular);
                    richTextBoxDasaPrd.AppendText(SqlData.GetSqlDataLite(DataConnString, "DhasaPhal20", "Phal" + Language, "DA_AP", e.Node.Tag.ToString()));
                }
            }
            else
            {
                // Long tags are shown as they are, followed by the tree path with one level per
                // line.
                richTextBoxDasaPrd.AppendText(e.Node.Tag + "\r\n\r\n");
                richTextBoxDasaPrd.AppendText(e.Node.FullPath.Replace("\\", "\r\n"));
            }
        }

        /// <summary>
        /// Returns true when the insert should be skipped. That happens only if a Horoscope row has
        /// exactly this name and birth time and the user answers No. If no row matches, or the user
        /// chooses Yes to add a duplicate, it returns false.
        /// </summary>
        bool RecordExist(HoroscopeInData HoroData)
        {
            int RegNo = 0;
            SQLiteConnection conn = new SQLiteConnection(Miscellaneous.GetSQLiteCustomerURI());
            SQLiteCommand cmd = new SQLiteCommand
            {
                Connection = conn,
                CommandText = "SELECT RegNo FROM Horoscope WHERE Name = @Name AND BTime = @BTime"
            };
            cmd.Parameters.Add("@Name", System.Data.DbType.String).Value = HoroData.Name;
            cmd.Parameters.Add("@BTime", System.Data.DbType.DateTime).Value = HoroData.BirTime;
            conn.Open();
            // Only the first matching row is read, so with several duplicates the message reports
            // just one RegNo.
            SQLiteDataReader sqlData = cmd.ExecuteReader(CommandBehavior.SingleResult);
            sqlData.Read();
            if (sqlData.HasRows)
                RegNo = sqlData.GetInt32(0);
            else
                RegNo = 0;
            sqlData.Close();

            cmd.Dispose();
            conn.Close();
            conn.Dispose();

            // A RegNo of 0 is treated the same as no matching row.
            if (RegNo == 0)
                return false;
            else
            {
                // The birth time is shown in a 12-hour day/month/year format with AM/PM, for
                // example 05/03/1990  07:15:00 PM.
                if (MessageBox.Show("A record with Reg. No." + RegNo.ToString() + Environment.NewLine + "Name: " + HoroData.Name + Environment.NewLine + "Birth Time: " + HoroData.BirTime.ToString("dd'/'MM'/'yyyy  hh':'mm':'ss tt") + " is already exist" + Environment.NewLine + "Do you really want to add this record also in Customers database?", "Customer already exist in Customers database!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Inserts one Horoscope row stamped with the current time as RegDate. On success it
        /// reports the new RegNo, taken from the connection's last inserted row id right after the
        /// insert. SQLite errors are shown in a message box instead of being rethrown.
        /// </summary>
        void AddRecord(HoroscopeInData HoroData)
        {

            SQLiteConnection conn = new SQLiteConnection(Miscellaneous.GetSQLiteCustomerURI());
            SQLiteCommand SQLdataCmd = new SQLiteCommand("INSERT INTO Horoscope ([RegDate], [Name],[Sex], [BTime], [State], [District]) " +
            "VALUES (@RegDate, @Name, @Sex, @BTime, @State, @District)", conn);
            SQLdataCmd.Parameters.Add("@RegDate", DbType.DateTime).Value = DateTime.Now;
            SQLdataCmd.Parameters.Add("@Name", DbType.String).Value = HoroData.Name;
            SQLdataCmd.Parameters.Add("@Sex", DbType.Boolean).Value = HoroData.Sex;
            SQLdataCmd.Parameters.Add("@BTime", DbType.DateTime).Value = HoroData.BirTime;
            SQLdataCmd.Parameters.Add("@State", DbType.String).Value = HoroData.Location.State;
            SQLdataCmd.Parameters.Add("@District", DbType.String).Value = HoroData.Location.Place;
            SQLdataCmd.Parameters.Add("@LatLon", DbType.String).Value = HoroData.Location.Latitude + "|" + HoroData.Location.Longitude + "|" + HoroData.Location.TimeZone;
            try
            {
                conn.Open();
                // ExecuteNonQuery returns the affected row count, so 0 means nothing was inserted
                // and the error box is shown.
                if (SQLdataCmd.ExecuteNonQuery() > 0)
                {
                    // LastInsertRowId belongs to this connection, so it has to be read before the
                    // connection is closed below.
                    long RegNo = conn.LastInsertRowId;
                    MessageBox.Show("A record with Reg. No." + RegNo.ToString() + Environment.NewLine + "Name: " + HoroData.Name + Environment.NewLine + "Birth Time: " + HoroData.BirTime.ToString("dd'/'MM'/'yyyy  hh':'mm':'ss tt") + " has added to customers database", "New record added to customers database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show("Error in Record", "Record not added to customers database", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
            }

            SQLdataCmd.Dispose();
            conn.Close();
            conn.Dispose();

        }

        /// <summary>
        /// Stores the entered details under the options key, which becomes the last-used input,
        /// then builds a HoroscopeInData from the form. It inserts a customer record unless
        /// RecordExist reports a duplicate the user declined to add.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            RegistryKey optionsKey;
            if ((optionsKey = Registry.CurrentUser.OpenSubKey("Software\\SoldavoPROPHET2024\\HoroOptions", true)) == null)
                optionsKey = Registry.CurrentUser.CreateSubKey("Software\\SoldavoPROPHET2024\\HoroOptions");
			optionsKey.SetValue("Name", TxbName.Text);
			optionsKey.SetValue("Sex", RbtnMale.Checked);
			optionsKey.SetValue("DateTime", bDateTime.Value);
			// State is always stored and sent as empty; only the place name goes into District.
			optionsKey.SetValue("State", "");
			optionsKey.SetValue("District", comboBoxPlace.Text);
			optionsKey.SetValue("LatLonTZ", labelLatLon.Text);
            optionsKey.Close();
            HoroscopeInData HDData = new HoroscopeInData();
            HDData.Name = TxbName.Text;
            HDData.Sex = RbtnMale.Checked;
            // Latitude, longitude and time zone come from the three '|'-separated parts of
            // labelLatLon.
            string[] LatLon = labelLatLon.Text.Split('|');
            HDData.Location.Latitude = LatLon[0];
            HDData.Location.Longitude = LatLon[1];
            HDData.Location.TimeZone = LatLon[2];
            HDData.Location.State = "";
            HDData.Location.Place = comboBoxPlace.Text;
            HDData.BirTime = bDateTime.Value;
            HDData.Language = Language;
            if (!RecordExist(HDData)) AddRecord(HDData);
        }
        /// <summary>
        /// Imports birth details into the form from one of two sources, chosen by how FrmImportH
        /// closes. OK means the dialog itself supplies a HoroscopeInData in its Tag. Yes means the
        /// customer database form is opened instead, in mode 2 or 5 depending on rButtonMarri.
        /// </summary>
        private void BtnImport_Click(object sender, EventArgs e)
        {
            FrmImportH frmHorMBData = new FrmImportH();
            DialogResult dialogResult = frmHorMBData.ShowDialog(this);
            // The checks short-circuit, so tbRegNo is parsed only after OK. Negative numbers or a
            // null Tag leave the form unchanged, and int.Parse throws if the text is not an
            // integer.
            if (dialogResult == DialogResult.OK
                && int.Parse(frmHorMBData.tbRegNo.Text) >= 0 && frmHorMBData.Tag != null)
            {
                HoroscopeInData inData = (HoroscopeInData)frmHorMBData.Tag;

                TxbName.Text = inData.Name;
                // Sex is stored as a bool, with true meaning male, so exactly one of the two radio
                // buttons is set.
                if (inData.Sex) RbtnMale.Checked = true;
                else RbtnFemale.Checked = true;
                bDateTime.Value = inData.BirTime;
                comboBoxPlace.Text = inData.Location.Place;
            }
            if (dialogResult == DialogResult.Yes)
            {
                FormCustomer CustDB;
                if (frmHorMBData.rButtonMarri.Checked) CustDB = new FormCustomer(true, 2);
                else CustDB = new FormCustomer(true, 5);
                if (CustDB.ShowDialog(this) == DialogResult.OK)
                {
                    HoroscopeInData inData = (HoroscopeInData)CustDB.Tag;

                    TxbName.Text = inData.Name;
                    if (inData.Sex) RbtnMale.Checked = true;
                    else RbtnFemale.Checked = true;
                    bDateTime.Value = inData.BirTime;
                    comboBoxPlace.Text = inData.Location.Place;
                }
            }
        }
        /// <summary>
        /// Handles selection changes in lbxYoga: it fetches the selected yoga's details in the
        /// current language and shows name, condition and result on separate lines.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 occurs when the list is emptied, for example when DataSource is set to null
            // by the filter handlers, so there is nothing to look up.
            if (lbxYoga.SelectedIndex == -1)
                return;

            YogaIdName selectedYoga = (YogaIdName)(lbxYoga.SelectedItem);
            YogaData yogaData = SqlData.GetSqlDataYogaDetailesLite(DataConnString, selectedYoga.YogaID, Language);
            tbxYoga.Text = yogaData.Name + Environment.NewLine +
                yogaData.Condition + Environment.NewLine +
                yogaData.Result;
        }
        /// <summary>
        /// Rebinds lbxYoga to the list of all applicable yogas. It runs whenever this radio
        /// button's state changes, on both check and uncheck, so the benefic handler's list can be
        /// replaced when the other button takes over.
        /// </summary>
        private void rbtnAllApp_CheckedChanged(object sender, EventArgs e)
        {
            // DataSource must be cleared before Items.Clear, because WinForms does not allow Items
            // to be changed while a data source is bound.
            lbxYoga.DataSource = null;
            lbxYoga.Items.Clear();

            lbxYoga.SuspendLayout();
            if (ListOfYogas.AllApplicableYogaList.Count > 0)
            {
                lbxYoga.DataSource = ListOfYogas.AllApplicableYogaList;
                lbxYoga.DisplayMember = "YogaName";
                lbxYoga.ValueMember = "YogaID";
            }
            else
            {
                // The list box stays empty in this case, and the message in the detail box is the
                // only feedback.
                tbxYoga.Text = "No applicable yogas found";
            }
            lbxYoga.ResumeLayout();
        }

        /// <summary>
        /// Same rebinding as the all-applicable handler, using the beneficial subset. It also runs
        /// on both check and uncheck.
        /// </summary>
        private void rbtnBenefic_CheckedChanged(object sender, EventArgs e)
        {
            lbxYoga.DataSource = null;
            lbxYoga.Items.Clear();

            lbxYoga.SuspendLayout();
            if (ListOfYogas.AllApplicableBenificialYogaList.Count > 0)
            {
                lbxYoga.DataSource = ListOfYogas.AllApplicableBenificialYogaList;
                lbxYoga.DisplayMember = "YogaName";
                lbxYoga.ValueMember = "YogaID";
            }
            else
            {
                tbxYoga.Text = "No applicable benefic yogas found";
            }
            lbxYoga.ResumeLayout();
        }

        /// <summary>
        /// Unlike the two handlers above, this one acts only when rbtnAll becomes checked. An empty
        /// full list leaves the box blank with no message.
        /// </summary>
        private void rbtnAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnAll.Checked)
            {
                lbxYoga.DataSource = null;
                lbxYoga.Items.Clear();

                lbxYoga.SuspendLayout();
                if (ListOfYogas.AllYogaList.Count > 0)
                {
                    lbxYoga.DataSource = ListOfYogas.AllYogaList;
                    lbxYoga.DisplayMember = "YogaName";
                    lbxYoga.ValueMember = "YogaID";
                }
                lbxYoga.ResumeLayout();
            }
        }

        private void cbGochara_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The two yoga filter radio buttons can be used only while yogas are selected for the
        /// report.
        /// </summary>
        private void cbYogas_CheckedChanged(object sender, EventArgs e)
        {
            rbAllAppYogas.Enabled = cbYogas.Checked;
            rbBenfYogas.Enabled = cbYogas.Checked;
        }

        /// <summary>
        /// Clears the main report section boxes. The antar and pratyantar dasa, dasa prediction and
        /// papa exception checkboxes keep their current state.
        /// </summary>
        private void btnUnselect_Click(object sender, EventArgs e)
        {
            CbCover.Checked = false;
            CbFacePage.Checked = false;
            CbRasi.Checked = false;
            CbPosition.Checked = false;
            cbBhavaPosition.Checked = false;
            CbBavaChart.Checked = false;
            cbPapaValueBhava.Checked = false;
            CbAmsakaCharts.Checked = false;
            CbVarga.Checked = false;
            CbAstak.Checked = false;
            CbPanchanga.Checked = false;
            CbPredictionsG.Checked = false;
            CbLagna.Checked = false;
            CbMdasa.Checked = false;
            cbGochara.Checked = false;
            cbYogas.Checked = false;
            cbBirthStar.Checked = false;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            bDateTime.Value = DateTime.Now;
        }

        /// <summary>
        /// Saves the entered details to the registry and leaves a HoroscopeInData in the form's Tag
        /// for whatever reads it after this button. The one-page and panchangam buttons below do
        /// the same.
        /// </summary>
        private void buttonPrasnam_Click(object sender, EventArgs e)
        {
            RegistryKey optionsKey;
            if ((optionsKey = Registry.CurrentUser.OpenSubKey("Software\\SoldavoPROPHET2024\\HoroOptions", true)) == null)
                optionsKey = Registry.CurrentUser.CreateSubKey("Software\\SoldavoPROPHET2024\\HoroOptions");
			optionsKey.SetValue("Name", TxbName.Text);
			optionsKey.SetValue("Sex", RbtnMale.Checked);
			optionsKey.SetValue("DateTime", bDateTime.Value);
			optionsKey.SetValue("State", "");
			optionsKey.SetValue("District", comboBoxPlace.Text);
			optionsKey.SetValue("LatLonTZ", labelLatLon.Text);
            optionsKey.Close();
            HoroscopeInData HDData = new HoroscopeInData();
            HDData.Name = TxbName.Text;
            HDData.Sex = RbtnMale.Checked;
            HDData.BirTime = bDateTime.Value;
            string[] LatLon = labelLatLon.Text.Split('|');
            HDData.Location.Latitude = LatLon[0];
            HDData.Location.Longitude = LatLon[1];
            HDData.Location.TimeZone = LatLon[2];
            HDData.Location.State = "";
            HDData.Location.Place = comboBoxPlace.Text;
            HDData.Language = Language;
            // Tag is the only channel for the built data; nothing here closes the form or calls a
            // report.
            Tag = HDData;

        }

        private void buttonOnePageHoro_Click(object sender, EventArgs e)
        {
            RegistryKey optionsKey;
            if ((optionsKey = Registry.CurrentUser.OpenSubKey("Software\\SoldavoPROPHET2024\\HoroOptions", true)) == null)
                optionsKey = Registry.CurrentUser.CreateSubKey("Software\\SoldavoPROPHET2024\\HoroOptions");
			optionsKey.SetValue("Name", TxbName.Text);
			optionsKey.SetValue("Sex", RbtnMale.Checked);
			optionsKey.SetValue("DateTime", bDateTime.Value);
			optionsKey.SetValue("State", "");
			optionsKey.SetValue("District", comboBoxPlace.Text);
			optionsKey.SetValue("LatLonTZ", labelLatLon.Text);
            optionsKey.Close();
            HoroscopeInData HDData = new HoroscopeInData();
            HDData.Name = TxbName.Text;
            HDData.Sex = RbtnMale.Checked;
            HDData.BirTime = bDateTime.Value;
            string[] LatLon = labelLatLon.Text.Split('|');
            HDData.Location.Latitude = LatLon[0];
            HDData.Location.Longitude = LatLon[1];
            HDData.Location.TimeZone = LatLon[2];
            HDData.Location.State = "";
            HDData.Location.Place = comboBoxPlace.Text;
            HDData.Language = Language;
            Tag = HDData;

        }

        private void buttonPanchangam_Click(object sender, EventArgs e)
        {
            RegistryKey optionsKey;
            if ((optionsKey = Registry.CurrentUser.OpenSubKey("Software\\SoldavoPROPHET2024\\HoroOptions", true)) == null)
                optionsKey = Registry.CurrentUser.CreateSubKey("Software\\SoldavoPROPHET2024\\HoroOptions");
			optionsKey.SetValue("Name", TxbName.Text);
			optionsKey.SetValue("Sex", RbtnMale.Checked);
			optionsKey.SetValue("DateTime", bDateTime.Value);
			optionsKey.SetValue("State", "");
			optionsKey.SetValue("District", comboBoxPlace.Text);
			optionsKey.SetValue("LatLonTZ", labelLatLon.Text);
            optionsKey.Close();
            HoroscopeInData HDData = new HoroscopeInData();
            HDData.Name = TxbName.Text;
            HDData.Sex = RbtnMale.Checked;
            HDData.BirTime = bDateTime.Value;
            string[] LatLon = labelLatLon.Text.Split('|');
            HDData.Location.Latitude = LatLon[0];
            HDData.Location.Longitude = LatLon[1];
            HDData.Location.TimeZone = LatLon[2];
            HDData.Location.State = "";
            HDData.Location.Place = comboBoxPlace.Text;
            HDData.Language = Language;
            Tag = HDData;

        }
        /// <summary>
        /// Lists dates between the two birth-search pickers on which the Moon is in the horoscope's
        /// birth star. It passes the horoscope's Malayalam month for the yearly mode.
        /// </summary>
        private void btnSearchStar_Click(object sender, EventArgs e)
        {
            textBoxBirthDays.Text = GetStarList(HoroM.MalDate.Month, HoroM.Panchanga.Star, bDateTime.Value, dateTimePickerBirthFrom.Value, dateTimePickerBirthTo.Value, radioButtonMonthly.Checked);


        }
        /// <summary>
        /// Builds one text line per hit: Gregorian date, Malayalam year, month name and day, then
        /// star, thithi and nithya yoga. In monthly mode it scans the range in 12-hour steps. In
        /// yearly mode it scans only inside Malayalam months numbered MalMonth.
        /// </summary>
        string GetStarList(int MalMonth, int StarNo, DateTime bDateTime, DateTime dateFrom, DateTime dateTo, bool isMonthly)
        {
            string StarList = "";
            string[] latLonstring = labelLatLon.Text.Split('|');
            Planets MalCel = new Planets(new LatLonLoc(latLonstring[0], latLonstring[1], latLonstring[2], "", comboBoxPlace.Text), Ayanamsa.Lahiri);
            int i;
            double MoonLon;
            double RahuLon;
            double KethuLon;
            if (isMonthly)
            {
                while (dateFrom <= dateTo)
                {
                    MoonLon = MalCel.MoonRahuKethu(dateFrom, out RahuLon, out KethuLon);
                    // The Moon's longitude is multiplied by 3 and divided by 40, which means
                    // divided by 13°20', then truncated to give the segment number. For example,
                    // 100° gives 300/40 = 7.5, which becomes 7. A date matches when this equals
                    // StarNo.
                    if (((int)(MoonLon * 3 / 40)) == StarNo)
                    {
                        MalDateTime malD;
                        PanchagaString pS = Horoscope.PanchangaStr(MalCel.Panchanga(MalCel.Sun(dateFrom), MoonLon), Language);
                        malD = MalCel.EngDateToMalayalam(dateFrom);
                        StarList = StarList + dateFrom.ToString("yyyy MMM dd ddd") + ",  " + malD.Year.ToString() + " " + SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "M" + malD.Month.ToString()) + "  " + malD.Date + ",  " + pS.Star + ",  " + pS.Thithi + ",  " + pS.NithayYoga + "\r\n";
                        // After a hit the search jumps 27 days so the same Moon passage is not
                        // reported again on later half-day steps; a miss advances only 12 hours.
                        dateFrom = dateFrom.AddDays(27);
                        if (dateFrom > dateTo)
                            break;
                    }
                    else
                        dateFrom = dateFrom.AddHours(12);

                }
            }
            else
            {
                while (dateFrom <= dateTo)
                {
                    // Yearly mode probes dates 16 days apart until one falls in the target
                    // Malayalam month.
                    var malD = MalCel.EngDateToMalayalam(dateFrom);
                    if (malD.Month == MalMonth)
                    {
                        // Steps back by the Malayalam day number, for example 10 days from day 10,
                        // to land about the start of that month before scanning.
                        dateFrom = dateFrom.AddDays(malD.Date * -1);
                        // At most 65 half-day steps, about 32.5 days, so one month is covered;
                        // after a hit and a 27-day jump the scan stops if that lands in a
                        // different Malayalam month.
                        for (i = 0; i < 65; i++)
                        {
                            MoonLon = MalCel.MoonRahuKethu(dateFrom, out RahuLon, out KethuLon);
                            if (((int)(MoonLon * 3 / 40)) == StarNo)
                            {
                                MalDateTime malD1;
                                PanchagaString pS = Horoscope.PanchangaStr(MalCel.Panchanga(MalCel.Sun(dateFrom), MoonLon), Language);
                                malD = MalCel.EngDateToMalayalam(dateFrom);
                                StarList = StarList + dateFrom.ToString("yyyy MMM dd ddd") + ",  " + malD.Year.ToString() + " " + SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "M" + malD.Month.ToString()) + "  " + malD.Date + ",  " + pS.Star + ",  " + pS.Thithi + ",  " + pS.NithayYoga + "\r\n";
                                dateFrom = dateFrom.AddDays(27);
                                malD1 = MalCel.EngDateToMalayalam(dateFrom);
                                if (malD.Month != malD1.Month)
                                    break;

                            }
                            else
                                dateFrom = dateFrom.AddHours(12);

                        }
                    }
                    // Applied after every probe, including after a month scan, so the outer loop
                    // moves on toward the next year's occurrence of the month.
                    dateFrom = dateFrom.AddDays(16);
                }
            }
            return StarList;
        }
        /// <summary>
        /// Looks up the chosen place in the LatLon table and rewrites labelLatLon as three
        /// '|'-separated parts built from columns 2 to 10. Those are the parts the other handlers
        /// split into latitude, longitude and time zone.
        /// </summary>
        private void comboBoxPlace_SelectedIndexChanged(object sender, EventArgs e)
        {
            SQLiteConnection conn = new SQLiteConnection();
            conn.ConnectionString = Miscellaneous.GetSQLiteLatLonURI();
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = conn;
            cmd.CommandText = "SELECT * FROM LatLon WHERE (PLACE = @PLC)";
            cmd.Parameters.Add("@PLC", System.Data.DbType.String, 255, "PLACE").Value = comboBoxPlace.Text;
            conn.Open();
            SQLiteDataReader sqlData = cmd.ExecuteReader();
            // Only the first matching row is used. If no row matches, the column reads throw, the
            // catch shows the message, and labelLatLon keeps its previous value.
            sqlData.Read();
            try
            {
                // Replaces the typed text with the name stored in the table.
                comboBoxPlace.Text = sqlData.GetString(1);
                labelLatLon.Text = sqlData.GetValue(2) + ":" + sqlData.GetValue(3) + " " + sqlData.GetString(4)
                    + "|" + sqlData.GetValue(5) + ":" + sqlData.GetValue(6) + " " + sqlData.GetString(7)
                    + "|" + sqlData.GetString(8) + ":" + sqlData.GetValue(9) + ", " + sqlData.GetString(10);
            }
            catch
            {
                MessageBox.Show("Error in Latitude Longitude of this place, Please select another place ");
            }
            finally
            {
                sqlData.Close();
                cmd.Dispose();
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// One chained assignment enables or disables the star search controls together with the
        /// checkbox.
        /// </summary>
        private void cbBirthStar_CheckedChanged(object sender, EventArgs e)
        {
            rbStarMonthly.Enabled = rbStarYearly.Enabled = label4.Enabled = label3.Enabled = dateTimeFromStar.Enabled = dateTimeToStar.Enabled = cbBirthStar.Checked;
        }
        /// <summary>
        /// Copies the seven papa exception checkboxes into a new PapaExceptions value, so each call
        /// reflects the boxes as they are at that moment.
        /// </summary>
        private PapaExceptions BuildPapaExceptionsFlags()
        {
            PapaExceptions exceptions = new PapaExceptions();
            exceptions.SwaShethram = cbSwaShethram.Checked;
            exceptions.Ucham = cbUcham.Checked;
            exceptions.Neecham = cbNeecham.Checked;
            exceptions.MoolaTrikona = cbMoolaTrikona.Checked;
            exceptions.JupiterAspect = cbJupiterAspect.Checked;
            exceptions.Mowddyam = cbMowddyam.Checked;
            exceptions.Ret = cbRet.Checked;
            return exceptions;
        }

        /// <summary>
        /// Each exception checkbox redraws the papa values straight away when it changes; this
        /// handler and the five below share the same body.
        /// </summary>
        private void cbUcham_CheckedChanged(object sender, EventArgs e)
        {
            DrawPapaValue();
        }

        private void cbMoolaTrikona_CheckedChanged(object sender, EventArgs e)
        {
            DrawPapaValue();
        }

        private void cbSwaShethram_CheckedChanged(object sender, EventArgs e)
        {
            DrawPapaValue();
        }

        private void cbNeecham_CheckedChanged(object sender, EventArgs e)
        {
            DrawPapaValue();
        }

        private void cbJupiterAspect_CheckedChanged(object sender, EventArgs e)
        {
            DrawPapaValue();
        }

        private void cbMowddyam_CheckedChanged(object sender, EventArgs e)
        {
            DrawPapaValue();
        }


        /// <summary>
        /// The papa value option applies only to the bhava chart, so it is usable only while that
        /// chart is selected.
        /// </summary>
        private void CbBavaChart_CheckedChanged(object sender, EventArgs e)
        {
            cbPapaValueBhava.Enabled = CbBavaChart.Checked;
        }

        /// <summary>
        /// Delegates to GetLatLon.
        /// </summary>
        private void btnGoogle_Click(object sender, EventArgs e)
        {
            GetLatLon();
        }
    }
}
