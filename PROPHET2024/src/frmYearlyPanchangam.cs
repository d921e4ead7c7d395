using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using Astrology;
using Microsoft.Win32;

namespace PROPHET2024
{
    /// <summary>
    /// Dialog for the yearly panchanga: a date range, a place and the items to list, handed back
    /// in Tag as a PanchangaDataIn. The caller tells the output apart by DialogResult: Yes for
    /// PDF, OK for Word. The buttons are enabled only while the place has coordinates.
    /// </summary>
    public partial class frmYearlyPanchangam : Form
    {
        private string Language;

        public frmYearlyPanchangam()
        {
            InitializeComponent();
        }

        private void frmYearlyPanchangam_Load(object sender, EventArgs e)
        {
            // One year from today, kept inside the pickers' range.
            dateTimePickFrom.Value = new DateTime(Math.Min(Math.Max(DateTime.Today.Ticks, dateTimePickFrom.MinDate.Ticks), dateTimePickFrom.MaxDate.Ticks));
            dateTimePickTo.Value = new DateTime(Math.Min(dateTimePickFrom.Value.AddYears(1).AddDays(-1).Ticks, dateTimePickTo.MaxDate.Ticks));

            List<string> PlacesLst = new List<string>();
            using (SQLiteConnection connLat = new SQLiteConnection(Miscellaneous.GetSQLiteLatLonURI()))
            using (SQLiteCommand Sqcm1 = new SQLiteCommand("SELECT PLACE FROM LatLon ORDER BY PLACE", connLat))
            {
                connLat.Open();
                using (SQLiteDataReader reader = Sqcm1.ExecuteReader())
                    while (reader.Read())
                        PlacesLst.Add(reader.GetString(0));
            }
            DistCB.Items.AddRange(PlacesLst.ToArray());
            Language = Miscellaneous.GetRegistryGenOptions().ConLanguage;
            // The place last used in the horoscope dialog. Selecting it fills labelLatLon; one
            // that is not in the list selects nothing.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\SoldavoPROPHET2024\\HoroOptions"))
                DistCB.SelectedItem = key == null ? "TRIVANDRUM, KERALA" : (string)key.GetValue("District", "TRIVANDRUM, KERALA");
        }

        private void DistCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            labelLatLon.Text = "";
            if (DistCB.SelectedIndex >= 0)
            {
                using (SQLiteConnection conn = new SQLiteConnection(Miscellaneous.GetSQLiteLatLonURI()))
                using (SQLiteCommand sqlcommand = new SQLiteCommand("SELECT * FROM LatLon WHERE (PLACE = @PLC)", conn))
                {
                    sqlcommand.Parameters.Add("@PLC", System.Data.DbType.String, 255, "PLACE").Value = DistCB.Text;
                    conn.Open();
                    using (SQLiteDataReader reader = sqlcommand.ExecuteReader())
                    {
                        try
                        {
                            reader.Read();
                            // "lat|lon|zone", split again by the buttons into LatLonStr1.
                            labelLatLon.Text = reader.GetValue(2) + ":" + reader.GetValue(3) + " " + reader.GetString(4) + "|" + reader.GetValue(5) + ":" + reader.GetValue(6) + " " + reader.GetString(7) + "|" + reader.GetString(8) + ":" + reader.GetValue(9) + ", " + reader.GetString(10);
                        }
                        catch (Exception ex) when (ex is InvalidCastException || ex is InvalidOperationException)
                        {
                            MessageBox.Show("Error in Latitude Longitude of this place, Please select another place ");
                        }
                    }
                }
            }
            BtnPDF.Enabled = BtnWord.Enabled = labelLatLon.Text != "";
        }

        /// <summary>
        /// Both buttons. It runs before the form closes with the button's DialogResult, so Tag is
        /// set when ShowDialog returns.
        /// </summary>
        private void BtnOutput_Click(object sender, EventArgs e)
        {
            string[] str = labelLatLon.Text.Split('|');
            Tag = new PanchangaDataIn
            {
                FromTime = dateTimePickFrom.Value,
                ToTime = dateTimePickTo.Value,
                LatLonStr1 = new LatLonStr { Latitude = str[0], Longitude = str[1], TimeZone = str[2], State = "", Place = DistCB.Text },
                Language = Language,
                isRahuKal = checkBoxRahuKal.Checked,
                isGulika = checkBoxGulika.Checked,
                isStar = checkBoxStar.Checked,
                isThithi = checkBoxThithi.Checked,
                isKarana = checkBoxKarana.Checked,
                isNithyaYoga = checkBoxNithyaYoga.Checked
            };
        }
    }
}
