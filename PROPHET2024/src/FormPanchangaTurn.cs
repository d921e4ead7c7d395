/*
 * Collects a date range, a place and a set of chart points, and returns them to the caller as one
 * RasiTurnDataIn object in the form's Tag. On load, the place names come from the LatLon table of
 * a SQLite database, and the last place is restored from the registry. Each change of place looks
 * that place up again and writes its latitude, longitude and time zone into labelLatLon as one
 * pipe-separated string. The PDF and Word buttons are enabled only while that label holds text,
 * and their DialogResult values, Yes and OK, tell the caller which output was chosen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SQLite;
using Astrology;
using Microsoft.Win32;
using PROPHET2024.Properties;

namespace PROPHET2024
{
    public class FormPanchangaTurn : Form
    {
        private string Language;
        private string DataConnString;
        /// <summary>
        /// Read from the registry on load; only its language setting is kept.
        /// </summary>
        private GenOptions GenOpts;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private DateTimePicker dateTimePickTo;
        private DateTimePicker dateTimePickFrom;
        private GroupBox GBoxPlace;
        private ComboBox DistCB;
        private Label labelLatLon;
        private Label label2;
        private Label label1;
        private CheckBox checkBoxSun;
        private GroupBox groupBoxPlanets;
        private CheckBox checkBoxMoon;
        private CheckBox checkBoxJupiter;
        private CheckBox checkBoxMars;
        private CheckBox checkBoxSaturn;
        private CheckBox checkBoxVenus;
        private CheckBox checkBoxKethu;
        private CheckBox checkBoxRahu;
        private CheckBox checkBoxMercury;
        private CheckBox checkBoxLagna;
        private Button BtnPDF;
        private Button BtnWord;
       
        public FormPanchangaTurn()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            DataConnString = Miscellaneous.GetSQLiteProphetURI();
        }

        private void FormPanchangaTurn_Load(object sender, EventArgs e)
        {
            // The key is opened writable and created when absent, so the District lookup below
            // always has a key to query.
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\SoldavoPROPHET2024\\HoroOptions", true);
            if (key == null)
                key = Registry.CurrentUser.CreateSubKey("Software\\SoldavoPROPHET2024\\HoroOptions"); 

            // AddYears keeps the month and day, so the end of the range falls on the same calendar
            // day two years later.
            dateTimePickFrom.Value = DateTime.Now;
            dateTimePickTo.Value = dateTimePickFrom.Value.AddYears(2);
            
            List<string> PlacesLst = new List<string>();
            SQLiteConnection connLat = new SQLiteConnection
            {
                ConnectionString = Miscellaneous.GetSQLiteLatLonURI()
            };
            // Only names are loaded here; coordinates are fetched one place at a time when a place
            // is selected.
            SQLiteCommand Sqcm1 = new SQLiteCommand("SELECT PLACE FROM LatLon ORDER BY PLACE", connLat);
            connLat.Open();
            SQLiteDataReader reader = Sqcm1.ExecuteReader();
            // The reader and connection are closed in finally, so they are released even when a
            // read throws.
            try
            {
                while (reader.Read())
                {
                    PlacesLst.Add(reader.GetString(0));
                }
            }
            finally
            {
                reader.Close();
                connLat.Close();
            }

            DistCB.Items.AddRange(PlacesLst.ToArray());
            // Setting SelectedItem raises SelectedIndexChanged, which fills labelLatLon. If the
            // stored place is not in the list, nothing is selected, the label stays empty and the
            // buttons stay off until a place is chosen.
            DistCB.SelectedItem = (string)key.GetValue("District", "TRIVANDRUM, KERALA");
            key.Close();
            // Checked here as well, because the selection handler does not run when the stored
            // place is not in the list.
            BtnPDF.Enabled = BtnWord.Enabled = labelLatLon.Text != "";

            GenOpts = Miscellaneous.GetRegistryGenOptions();

            // Copied into every RasiTurnDataIn built by the button handlers.
            Language = GenOpts.ConLanguage;
        }

        /// <summary>
        /// Runs on every selection change, including the one made during load, and opens its own
        /// short-lived connection to the LatLon database.
        /// </summary>
        private void DistCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            SQLiteConnection conn = new SQLiteConnection
            {
                ConnectionString = Miscellaneous.GetSQLiteLatLonURI()
            };
            SQLiteCommand sqlcommand = new SQLiteCommand
            {
                Connection = conn,
                CommandText = "SELECT * FROM LatLon WHERE (PLACE = @PLC)"
            };
            // The place is matched by the combo's current text, passed as a parameter rather than
            // written into the SQL.
            sqlcommand.Parameters.Add("@PLC", System.Data.DbType.String, 255, "PLACE").Value = DistCB.Text;
            conn.Open();
            SQLiteDataReader reader = sqlcommand.ExecuteReader();
            // The result of Read is not checked. When no row matches, the first Get call below
            // throws, and the catch path clears the label and shows the message.
            reader.Read();
            try
            {
                // The combo text is replaced with column 1 of the matched row.
                DistCB.Text = reader.GetString(1);
                // The label takes the form "c2:c3 c4|c5:c6 c7|c8:c9, c10", where cN is column N of
                // the row. The button handlers split it on its two '|' marks into latitude,
                // longitude and time zone. A NULL or non-text value in a GetString column throws,
                // and control moves to the catch.
                labelLatLon.Text = reader.GetValue(2) + ":" + reader.GetValue(3) + " " + reader.GetString(4) + "|" + reader.GetValue(5) + ":" + reader.GetValue(6) + " " + reader.GetString(7)+ "|"+ reader.GetString(8) + ":" + reader.GetValue(9) + ", " + reader.GetString(10);
            }
            catch
            {
                labelLatLon.Text = "";
                MessageBox.Show("Error in Latitude Longitude of this place, Please select another place ");
            }
            finally
            {
                reader.Close();
                sqlcommand.Dispose();
                conn.Close();
                conn.Dispose();
            }
            // The buttons follow the label, so a failed lookup disables output until a valid place
            // is chosen.
            BtnPDF.Enabled = BtnWord.Enabled = labelLatLon.Text != "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            RasiTurnDataIn rasiTurnDataIn = new RasiTurnDataIn
            {
                FromTime = dateTimePickFrom.Value,
                ToTime = dateTimePickTo.Value
            };
            string[] str = labelLatLon.Text.Split('|');
            rasiTurnDataIn.LatLonStr1.Latitude = str[0];
            rasiTurnDataIn.LatLonStr1.Longitude = str[1]; 
            rasiTurnDataIn.LatLonStr1.TimeZone = str[2]; 
            rasiTurnDataIn.LatLonStr1.State = "";
            rasiTurnDataIn.LatLonStr1.Place = DistCB.Text;
            rasiTurnDataIn.Language = Language;
            rasiTurnDataIn.isLagnam = checkBoxLagna.Checked;
            rasiTurnDataIn.isSun = checkBoxSun.Checked;
            rasiTurnDataIn.isMoon = checkBoxMoon.Checked;
            rasiTurnDataIn.isMars = checkBoxMars.Checked;
            rasiTurnDataIn.isMercury = checkBoxMercury.Checked;
            rasiTurnDataIn.isJupiter = checkBoxJupiter.Checked;
            rasiTurnDataIn.isVenus = checkBoxVenus.Checked;
            rasiTurnDataIn.isSaturn = checkBoxSaturn.Checked;
            rasiTurnDataIn.isRahu = checkBoxRahu.Checked;
            rasiTurnDataIn.isKethu = checkBoxKethu.Checked;
            Tag = rasiTurnDataIn;
        }
 
        private void BtnPDF_Click(object sender, EventArgs e)
        {
            RasiTurnDataIn rasiTurnDataIn = new RasiTurnDataIn
            {
                FromTime = dateTimePickFrom.Value,
                ToTime = dateTimePickTo.Value
            };
            // The three parts become latitude, longitude and time zone, in that order. The button
            // can only be clicked while the label is non-empty, which is what keeps str[2] in
            // range.
            string[] str = labelLatLon.Text.Split('|');
            rasiTurnDataIn.LatLonStr1.Latitude = str[0];
            rasiTurnDataIn.LatLonStr1.Longitude = str[1];
            rasiTurnDataIn.LatLonStr1.TimeZone = str[2];
            rasiTurnDataIn.LatLonStr1.State = "";
            // The place comes from the combo text, which the lookup has set from the database row.
            rasiTurnDataIn.LatLonStr1.Place = DistCB.Text;
            rasiTurnDataIn.Language = Language;
            rasiTurnDataIn.isLagnam = checkBoxLagna.Checked;
            rasiTurnDataIn.isSun = checkBoxSun.Checked;
            rasiTurnDataIn.isMoon = checkBoxMoon.Checked;
            rasiTurnDataIn.isMars = checkBoxMars.Checked;
            rasiTurnDataIn.isMercury = checkBoxMercury.Checked;
            rasiTurnDataIn.isJupiter = checkBoxJupiter.Checked;
            rasiTurnDataIn.isVenus = checkBoxVenus.Checked;
            rasiTurnDataIn.isSaturn = checkBoxSaturn.Checked;
            rasiTurnDataIn.isRahu = checkBoxRahu.Checked;
            rasiTurnDataIn.isKethu = checkBoxKethu.Checked;
            // The button's DialogResult of Yes ends the modal dialog, and Tag is already set by
            // then, so the caller reads a complete object once ShowDialog returns.
            Tag = rasiTurnDataIn;
        }

        private void BtnWord_Click(object sender, EventArgs e)
        {
            RasiTurnDataIn rasiTurnDataIn = new RasiTurnDataIn
            {
                FromTime = dateTimePickFrom.Value,
                ToTime = dateTimePickTo.Value
            };
            string[] str = labelLatLon.Text.Split('|');
            rasiTurnDataIn.LatLonStr1.Latitude = str[0];
            rasiTurnDataIn.LatLonStr1.Longitude = str[1];
            rasiTurnDataIn.LatLonStr1.TimeZone = str[2];
            rasiTurnDataIn.LatLonStr1.State = "";
            rasiTurnDataIn.LatLonStr1.Place = DistCB.Text;
            rasiTurnDataIn.Language = Language;
            rasiTurnDataIn.isLagnam = checkBoxLagna.Checked;
            rasiTurnDataIn.isSun = checkBoxSun.Checked;
            rasiTurnDataIn.isMoon = checkBoxMoon.Checked;
            rasiTurnDataIn.isMars = checkBoxMars.Checked;
            rasiTurnDataIn.isMercury = checkBoxMercury.Checked;
            rasiTurnDataIn.isJupiter = checkBoxJupiter.Checked;
            rasiTurnDataIn.isVenus = checkBoxVenus.Checked;
            rasiTurnDataIn.isSaturn = checkBoxSaturn.Checked;
            rasiTurnDataIn.isRahu = checkBoxRahu.Checked;
            rasiTurnDataIn.isKethu = checkBoxKethu.Checked;
            // Same as the PDF handler, but the button's OK result marks Word as the chosen output.
            Tag = rasiTurnDataIn;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every point checkbox starts checked, and both output buttons get their DialogResult
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPanchangaTurn));
            this.groupBox1 = new GroupBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.dateTimePickTo = new DateTimePicker();
            this.dateTimePickFrom = new DateTimePicker();
            this.GBoxPlace = new GroupBox();
            this.DistCB = new ComboBox();
            this.labelLatLon = new Label();
            this.groupBoxPlanets = new GroupBox();
            this.BtnWord = new Button();
            this.BtnPDF = new Button();
            this.checkBoxMercury = new CheckBox();
            this.checkBoxMars = new CheckBox();
            this.checkBoxMoon = new CheckBox();
            this.checkBoxSun = new CheckBox();
            this.checkBoxLagna = new CheckBox();
            this.checkBoxKethu = new CheckBox();
            this.checkBoxRahu = new CheckBox();
            this.checkBoxSaturn = new CheckBox();
            this.checkBoxVenus = new CheckBox();
            this.checkBoxJupiter = new CheckBox();
            this.groupBox1.SuspendLayout();
            this.GBoxPlace.SuspendLayout();
            this.groupBoxPlanets.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dateTimePickTo);
            this.groupBox1.Controls.Add(this.dateTimePickFrom);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // dateTimePickTo
            // 
            resources.ApplyResources(this.dateTimePickTo, "dateTimePickTo");
            this.dateTimePickTo.Format = DateTimePickerFormat.Custom;
            this.dateTimePickTo.Name = "dateTimePickTo";
            // 
            // dateTimePickFrom
            // 
            resources.ApplyResources(this.dateTimePickFrom, "dateTimePickFrom");
            this.dateTimePickFrom.Format = DateTimePickerFormat.Custom;
            this.dateTimePickFrom.Name = "dateTimePickFrom";
            // 
            // GBoxPlace
            // 
            resources.ApplyResources(this.GBoxPlace, "GBoxPlace");
            this.GBoxPlace.Controls.Add(this.DistCB);
            this.GBoxPlace.Controls.Add(this.labelLatLon);
            this.GBoxPlace.Name = "GBoxPlace";
            this.GBoxPlace.TabStop = false;
            // 
            // DistCB
            // 
            resources.ApplyResources(this.DistCB, "DistCB");
            this.DistCB.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.DistCB.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.DistCB.Name = "DistCB";
            this.DistCB.SelectedIndexChanged += new EventHandler(this.DistCB_SelectedIndexChanged);
            // 
            // labelLatLon
            // 
            resources.ApplyResources(this.labelLatLon, "labelLatLon");
            this.labelLatLon.Name = "labelLatLon";
            // 
            // groupBoxPlanets
            // 
            resources.ApplyResources(this.groupBoxPlanets, "groupBoxPlanets");
            this.groupBoxPlanets.Controls.Add(this.BtnWord);
            this.groupBoxPlanets.Controls.Add(this.BtnPDF);
            this.groupBoxPlanets.Controls.Add(this.checkBoxMercury);
            this.groupBoxPlanets.Controls.Add(this.checkBoxMars);
            this.groupBoxPlanets.Controls.Add(this.checkBoxMoon);
            this.groupBoxPlanets.Controls.Add(this.checkBoxSun);
            this.groupBoxPlanets.Controls.Add(this.checkBoxLagna);
            this.groupBoxPlanets.Controls.Add(this.checkBoxKethu);
            this.groupBoxPlanets.Controls.Add(this.checkBoxRahu);
            this.groupBoxPlanets.Controls.Add(this.checkBoxSaturn);
            this.groupBoxPlanets.Controls.Add(this.checkBoxVenus);
            this.groupBoxPlanets.Controls.Add(this.checkBoxJupiter);
            this.groupBoxPlanets.Name = "groupBoxPlanets";
            this.groupBoxPlanets.TabStop = false;
            // 
            // BtnWord
            // 
            resources.ApplyResources(this.BtnWord, "BtnWord");
            this.BtnWord.DialogResult = DialogResult.OK;
            this.BtnWord.Image = Resources.word4;
            this.BtnWord.Name = "BtnWord";
            this.BtnWord.Tag = "HDI";
            this.BtnWord.UseVisualStyleBackColor = true;
            this.BtnWord.Click += new EventHandler(this.BtnWord_Click);
            // 
            // BtnPDF
            // 
            resources.ApplyResources(this.BtnPDF, "BtnPDF");
            this.BtnPDF.DialogResult = DialogResult.Yes;
            this.BtnPDF.Name = "BtnPDF";
            this.BtnPDF.Tag = "HDI";
            this.BtnPDF.UseVisualStyleBackColor = true;
            this.BtnPDF.Click += new EventHandler(this.BtnPDF_Click);
            // 
            // checkBoxMercury
            // 
            resources.ApplyResources(this.checkBoxMercury, "checkBoxMercury");
            this.checkBoxMercury.Checked = true;
            this.checkBoxMercury.CheckState = CheckState.Checked;
            this.checkBoxMercury.Name = "checkBoxMercury";
            this.checkBoxMercury.UseVisualStyleBackColor = true;
            // 
            // checkBoxMars
            // 
            resources.ApplyResources(this.checkBoxMars, "checkBoxMars");
            this.checkBoxMars.Checked = true;
            this.checkBoxMars.CheckState = CheckState.Checked;
            this.checkBoxMars.Name = "checkBoxMars";
            this.checkBoxMars.UseVisualStyleBackColor = true;
            // 
            // checkBoxMoon
            // 
            resources.ApplyResources(this.checkBoxMoon, "checkBoxMoon");
            this.checkBoxMoon.Checked = true;
            this.checkBoxMoon.CheckState = CheckState.Checked;
            this.checkBoxMoon.Name = "checkBoxMoon";
            this.checkBoxMoon.UseVisualStyleBackColor = true;
            // 
            // checkBoxSun
            // 
            resources.ApplyResources(this.checkBoxSun, "checkBoxSun");
            this.checkBoxSun.Checked = true;
            this.checkBoxSun.CheckState = CheckState.Checked;
            this.checkBoxSun.Name = "checkBoxSun";
            this.checkBoxSun.UseVisualStyleBackColor = true;
            // 
            // checkBoxLagna
            // 
            resources.ApplyResources(this.checkBoxLagna, "checkBoxLagna");
            this.checkBoxLagna.Checked = true;
            this.checkBoxLagna.CheckState = CheckState.Checked;
            this.checkBoxLagna.Name = "checkBoxLagna";
            this.checkBoxLagna.UseVisualStyleBackColor = true;
            // 
            // checkBoxKethu
            // 
            resources.ApplyResources(this.checkBoxKethu, "checkBoxKethu");
            this.checkBoxKethu.Checked = true;
            this.checkBoxKethu.CheckState = CheckState.Checked;
            this.checkBoxKethu.Name = "checkBoxKethu";
            this.checkBoxKethu.UseVisualStyleBackColor = true;
            // 
            // checkBoxRahu
            // 
            resources.ApplyResources(this.checkBoxRahu, "checkBoxRahu");
            this.checkBoxRahu.Checked = true;
            this.checkBoxRahu.CheckState = CheckState.Checked;
            this.checkBoxRahu.Name = "checkBoxRahu";
            this.checkBoxRahu.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaturn
            // 
            resources.ApplyResources(this.checkBoxSaturn, "checkBoxSaturn");
            this.checkBoxSaturn.Checked = true;
            this.checkBoxSaturn.CheckState = CheckState.Checked;
            this.checkBoxSaturn.Name = "checkBoxSaturn";
            this.checkBoxSaturn.UseVisualStyleBackColor = true;
            // 
            // checkBoxVenus
            // 
            resources.ApplyResources(this.checkBoxVenus, "checkBoxVenus");
            this.checkBoxVenus.Checked = true;
            this.checkBoxVenus.CheckState = CheckState.Checked;
            this.checkBoxVenus.Name = "checkBoxVenus";
            this.checkBoxVenus.UseVisualStyleBackColor = true;
            // 
            // checkBoxJupiter
            // 
            resources.ApplyResources(this.checkBoxJupiter, "checkBoxJupiter");
            this.checkBoxJupiter.Checked = true;
            this.checkBoxJupiter.CheckState = CheckState.Checked;
            this.checkBoxJupiter.Name = "checkBoxJupiter";
            this.checkBoxJupiter.UseVisualStyleBackColor = true;
            // 
            // FormPanchangaTurn
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxPlanets);
            this.Controls.Add(this.GBoxPlace);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormPanchangaTurn";
            this.Load += new EventHandler(this.FormPanchangaTurn_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.GBoxPlace.ResumeLayout(false);
            this.groupBoxPlanets.ResumeLayout(false);
            this.groupBoxPlanets.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
