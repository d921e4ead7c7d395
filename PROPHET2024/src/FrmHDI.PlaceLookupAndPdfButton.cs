/*
 * Looks up a place typed into the form and saves the horoscope input the form collects. GetLatLon
 * geocodes comboBoxPlace's text, asks for that point's time zone, writes
 * "latitude|longitude|offset, zone name" into labelLatLon, replaces the place text with the
 * returned address, and can store the result in the local database. BtnYES_Click writes every
 * option to the current user's registry. It then splits that same label text on '|' to build a
 * HoroscopeInData, which it leaves in the form's Tag. The label must therefore hold at least two
 * '|' separators before the button is clicked.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Astrology;
using Microsoft.Win32;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Drawing.Text;

namespace PROPHET2024
{
    public partial class FrmHDI : Form
    {
        /// <summary>
        /// The wait cursor is set before the first await and cleared after the try/catch, so it is
        /// reset whether both requests succeed or either one fails.
        /// </summary>
        public async void GetLatLon()
        {
            this.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                using (var client = new HttpClient())
                {
                    var data = await client.GetStringAsync(string.Format(Program.MapsUrl + "/maps/api/geocode/json?address="
                        + Uri.EscapeDataString(comboBoxPlace.Text) + "&key=YOUR_GOOGLE_API_KEY"));
                    dynamic rootObject1 = JObject.Parse(data);

                    // Only the first geocode match is used. An empty results array throws, and the
                    // catch turns that into a message box.
                    double latitude = rootObject1.results[0].geometry.location.lat;
                    double logitude = rootObject1.results[0].geometry.location.lng;

                    // The coordinates are formatted with the invariant culture so that a comma
                    // decimal separator cannot break the "lat,lng" pair. The timestamp is fixed,
                    // so the answer is for that one instant.
                    var data2 = await client.GetStringAsync(string.Format(Program.MapsUrl + "/maps/api/timezone/json?location="
                        + latitude.ToString(CultureInfo.InvariantCulture) + "," + logitude.ToString(CultureInfo.InvariantCulture) +
                        "&timestamp=1458000000&key=YOUR_GOOGLE_API_KEY"));
                    dynamic rootObject2 = JObject.Parse(data2);
                    // rawOffset is the zone's standard offset from UTC in seconds, without
                    // daylight saving.
                    int rawOffsetInSec = rootObject2.rawOffset;
                    string sign = "";
                    // A sign is added only for zero or positive offsets, because a negative hours
                    // value already prints its own minus.
                    if (rawOffsetInSec >= 0)
                    {
                        sign = "+";
                    }
                    // Integer division truncates toward zero. For 19800 this gives hours 5 and
                    // minutes (19800-18000)/60 = 30, shown as "+5:30". For -12600 it gives hours
                    // -3 and minutes -30, which Math.Abs turns into "-3:30".
                    int hours = rawOffsetInSec / (3600);
                    int minutes = (rawOffsetInSec - (hours * 3600)) / 60;

                    // BtnYES_Click later splits this text on '|', so the third part carries both
                    // the offset and the zone name.
                    labelLatLon.Text = LatLonLoc.ParseLatitude(latitude) + "|" + LatLonLoc.ParseLongitude(logitude) + "|" + sign + hours.ToString() + ":" + Math.Abs(minutes) + ", " + rootObject2.timeZoneName;

                    comboBoxPlace.Text = rootObject1.results[0].formatted_address;

                    if (MessageBox.Show(comboBoxPlace.Text + "\n" + labelLatLon.Text + "\n\nDo you want to add this to your local database..?",
                        "Place from Google data", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        SqlData.AddLatLonTZ(labelLatLon.Text, comboBoxPlace.Text);
                    }

                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString());
            }

            Cursor.Current = Cursors.Default;
            this.UseWaitCursor = false;
        }
        private void BtnYES_Click(object sender, EventArgs e)
        {
            // The key is opened writable. If it does not exist yet, it is created.
            RegistryKey rkHoroOptions = Registry.CurrentUser.OpenSubKey(@"Software\SoldavoPROPHET2024\HoroOptions", true);
            if (rkHoroOptions == null)
            {
                rkHoroOptions = Registry.CurrentUser.CreateSubKey(@"Software\SoldavoPROPHET2024\HoroOptions");
            }

            // Booleans and DateTime values are stored through SetValue as their string form, not
            // as numbers.
            rkHoroOptions.SetValue("Name", TxbName.Text);
            rkHoroOptions.SetValue("Sex", RbtnMale.Checked);
            rkHoroOptions.SetValue("DateTime", bDateTime.Value);
            rkHoroOptions.SetValue("State", "");
            rkHoroOptions.SetValue("District", comboBoxPlace.Text);
            rkHoroOptions.SetValue("LatLonTZ", labelLatLon.Text);
            rkHoroOptions.SetValue("CoverPage", CbCover.Checked);
            rkHoroOptions.SetValue("FacePage", CbFacePage.Checked);
            rkHoroOptions.SetValue("Rasi", CbRasi.Checked);
            rkHoroOptions.SetValue("Position", CbPosition.Checked);
            rkHoroOptions.SetValue("BhavaTable", cbBhavaPosition.Checked);
            rkHoroOptions.SetValue("BhavaChart", CbBavaChart.Checked);
            rkHoroOptions.SetValue("PapaValueBhava", cbPapaValueBhava.Checked);
            rkHoroOptions.SetValue("AmsakamCharts", CbAmsakaCharts.Checked);
            rkHoroOptions.SetValue("Varga", CbVarga.Checked);
            rkHoroOptions.SetValue("Astak", CbAstak.Checked);
            rkHoroOptions.SetValue("RasiPredictions", CbPredictionsG.Checked);
            rkHoroOptions.SetValue("MahaDasa", CbMdasa.Checked);
            rkHoroOptions.SetValue("AntharDasa", CbAdasa.Checked);
            rkHoroOptions.SetValue("PratyantarDasa", CbPratyantar.Checked);
            rkHoroOptions.SetValue("PredictionsMahaDasa", CbMahaPrediction.Checked);
            rkHoroOptions.SetValue("PredictionsAntharDasa", CbAntharPrediction.Checked);
            rkHoroOptions.SetValue("Panchanga", CbPanchanga.Checked);
            rkHoroOptions.SetValue("Lagna", CbLagna.Checked);
            rkHoroOptions.SetValue("Refresh", true);
            rkHoroOptions.SetValue("AllAppYogas", rbAllAppYogas.Checked);
            rkHoroOptions.SetValue("Gochara", cbGochara.Checked);
            rkHoroOptions.SetValue("Yogas", cbYogas.Checked);

            rkHoroOptions.SetValue("rbA4inA4", rbA4inA4.Checked);
            rkHoroOptions.SetValue("rbA5inA4", rbA5inA4.Checked);
            rkHoroOptions.SetValue("rbA5inA5", rbA5inA5.Checked);
            rkHoroOptions.SetValue("StarOccarance", cbBirthStar.Checked);
            rkHoroOptions.SetValue("FromDateTimeStar", dateTimeFromStar.Value);
            rkHoroOptions.SetValue("ToDateTimeStar", dateTimeToStar.Value);
            rkHoroOptions.SetValue("MonthlyStar", rbStarMonthly.Checked);

            rkHoroOptions.SetValue("ExUcham", cbUcham.Checked);
            rkHoroOptions.SetValue("ExMoolaTrikona", cbMoolaTrikona.Checked);
            rkHoroOptions.SetValue("ExSwaShethram", cbSwaShethram.Checked);
            rkHoroOptions.SetValue("ExNeecham", cbNeecham.Checked);
            rkHoroOptions.SetValue("ExMowddyam", cbMowddyam.Checked);
            rkHoroOptions.SetValue("ExRet", cbRet.Checked);
            rkHoroOptions.SetValue("ExJupiterAspect", cbJupiterAspect.Checked);
            rkHoroOptions.SetValue("RasiPapaOrBavaPapa", rbRasiBasedPapa.Checked);
            rkHoroOptions.Close();

            HoroscopeInData Hdata = new HoroscopeInData();
            Hdata.Name = TxbName.Text;
            Hdata.Sex = RbtnMale.Checked;
            Hdata.BirTime = bDateTime.Value;
            // A label without two '|' separators makes Args[1] or Args[2] throw. TimeZone gets the
            // whole third part, for example "+5:30, India Standard Time".
            string[] Args = labelLatLon.Text.Split('|');
            Hdata.Location.Latitude = Args[0];
            Hdata.Location.Longitude = Args[1];
            Hdata.Location.TimeZone = Args[2];
            Hdata.Location.State = "";
            Hdata.Location.Place = comboBoxPlace.Text;
            Hdata.Language = Language;

            // The built input data is handed over through the form's Tag.
            this.Tag = Hdata;
        }
    }
}
