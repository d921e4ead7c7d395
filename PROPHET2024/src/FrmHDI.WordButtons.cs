/*
 * Saves the birth details entered on the form under the current user's HoroOptions registry key
 * and passes them back through the form's Tag. Each of the three Word button handlers writes the
 * name, sex, birth time, place and the pipe-separated location label to the key. Each then builds
 * a HoroscopeInData from the same controls and stores it in Tag. The horoscope handler also saves
 * every report-section checkbox, page-layout radio and exclusion option, and sets Refresh. Two
 * option handlers redraw the papa values, and Dispose releases the designer components.
 */
using System;
using System.Media;

using System.Windows.Forms;

using Astrology;
using Microsoft.Win32;
using System.Drawing.Drawing2D;
using Syncfusion.Licensing;
using System.Net.Http;
using Newtonsoft.Json;

namespace PROPHET2024
{
    /// <summary>
    /// Summary description for FrmHdI.
    /// </summary>
    public partial class FrmHDI : System.Windows.Forms.Form
    {
        #region Events

        /// <summary>
        /// Persists the full set of report options along with the birth details, so the stored
        /// settings mirror the form exactly when the horoscope is requested.
        /// </summary>
        private void BtnWordHoroscope_Click(object sender, System.EventArgs e)
        {
            // OpenSubKey returns null when the key does not exist, so it is created before any
            // value is written; it is opened writable because SetValue fails on a read-only key.
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\SoldavoPROPHET2024\\HoroOptions", true);
            if (key == null)  // Key doesn't exist; create it!
                key = Registry.CurrentUser.CreateSubKey("Software\\SoldavoPROPHET2024\\HoroOptions");
            key.SetValue("Name", TxbName.Text);
            key.SetValue("Sex", RbtnMale.Checked);
            // SetValue with a DateTime or bool stores the value's string form, so Sex is saved as
            // "True" or "False" rather than as a number.
            key.SetValue("DateTime", bDateTime.Value);
            key.SetValue("State", "");
            key.SetValue("District", comboBoxPlace.Text);
            key.SetValue("LatLonTZ", labelLatLon.Text);

            key.SetValue("CoverPage", CbCover.Checked);
            key.SetValue("FacePage", CbFacePage.Checked);
            key.SetValue("Rasi", CbRasi.Checked);
            key.SetValue("Position", CbPosition.Checked);
            key.SetValue("BhavaTable", cbBhavaPosition.Checked);
            key.SetValue("BhavaChart", CbBavaChart.Checked);
            key.SetValue("PapaValueBhava", cbPapaValueBhava.Checked);
            key.SetValue("AmsakamCharts", CbAmsakaCharts.Checked);
            key.SetValue("Varga", CbVarga.Checked);
            key.SetValue("Astak", CbAstak.Checked);
            key.SetValue("RasiPredictions", CbPredictionsG.Checked);
            key.SetValue("MahaDasa", CbMdasa.Checked);
            key.SetValue("AntharDasa", CbAdasa.Checked);
            key.SetValue("PratyantarDasa", CbPratyantar.Checked);
            key.SetValue("PredictionsMahaDasa", CbMahaPrediction.Checked);
            key.SetValue("PredictionsAntharDasa", CbAntharPrediction.Checked);
            key.SetValue("Panchanga", CbPanchanga.Checked);
            key.SetValue("Lagna", CbLagna.Checked);
            // Only this handler writes Refresh, and it is always set to true.
            key.SetValue("Refresh", true);
            key.SetValue("AllAppYogas", rbAllAppYogas.Checked);
            key.SetValue("Gochara", cbGochara.Checked);
            key.SetValue("Yogas", cbYogas.Checked);
            // The three page-layout radios are saved as three separate flags rather than as one
            // choice, and at most one of them reads True.
            key.SetValue("rbA4inA4", rbA4inA4.Checked);
            key.SetValue("rbA5inA4", rbA5inA4.Checked);
            key.SetValue("rbA5inA5", rbA5inA5.Checked);

            key.SetValue("StarOccarance", cbBirthStar.Checked);
            key.SetValue("FromDateTimeStar", dateTimeFromStar.Value);
            key.SetValue("ToDateTimeStar", dateTimeToStar.Value);
            key.SetValue("MonthlyStar", rbStarMonthly.Checked);

            key.SetValue("ExUcham", cbUcham.Checked);
            key.SetValue("ExMoolaTrikona", cbMoolaTrikona.Checked);
            key.SetValue("ExSwaShethram", cbSwaShethram.Checked);
            key.SetValue("ExNeecham", cbNeecham.Checked);
            key.SetValue("ExMowddyam", cbMowddyam.Checked);
            key.SetValue("ExRet", cbRet.Checked);
            key.SetValue("ExJupiterAspect", cbJupiterAspect.Checked);
            // This radio is stored as a single flag: True selects Rasi-based papa, and False
            // records that the other choice was made.
            key.SetValue("RasiPapaOrBavaPapa", rbRasiBasedPapa.Checked);
            // Close commits and releases the handle, so every SetValue has to come before it.
            key.Close();

            HoroscopeInData horoInData = new HoroscopeInData();

            horoInData.Name = TxbName.Text;
            horoInData.Sex = RbtnMale.Checked;
            horoInData.BirTime = bDateTime.Value;
            // The label must hold at least three '|'-separated parts; for example, "10.5|76.2|5.5"
            // gives Latitude "10.5", Longitude "76.2" and TimeZone "5.5". With fewer parts, the
            // indexing below throws IndexOutOfRangeException.
            string[] latLongTZ = labelLatLon.Text.Split('|');
            horoInData.Location.Latitude = latLongTZ[0];
            horoInData.Location.Longitude = latLongTZ[1];
            horoInData.Location.TimeZone = latLongTZ[2];
            horoInData.Location.State = "";

            horoInData.Location.Place = comboBoxPlace.Text;
            horoInData.Language = Language;

            // Tag is where the caller picks up the result; these handlers neither close the form
            // nor set DialogResult.
            Tag = horoInData;
        }

        /// <summary>
        /// Writes only the birth-detail values, so report options saved earlier by the horoscope
        /// handler stay as they were.
        /// </summary>
        private void btnWordPrasnam_Click(object sender, System.EventArgs e)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\SoldavoPROPHET2024\\HoroOptions", true);
            if (key == null)  // Key doesn't exist; create it!
                key = Registry.CurrentUser.CreateSubKey("Software\\SoldavoPROPHET2024\\HoroOptions");
            key.SetValue("Name", TxbName.Text);
            key.SetValue("Sex", RbtnMale.Checked);
            key.SetValue("DateTime", bDateTime.Value);
            key.SetValue("State", "");
            key.SetValue("District", comboBoxPlace.Text);
            key.SetValue("LatLonTZ", labelLatLon.Text);
            key.Close();

            HoroscopeInData horoInData = new HoroscopeInData();

            horoInData.Name = TxbName.Text;
            horoInData.Sex = RbtnMale.Checked;
            horoInData.BirTime = bDateTime.Value;
            string[] latLongTZ = labelLatLon.Text.Split('|');
            horoInData.Location.Latitude = latLongTZ[0];
            horoInData.Location.Longitude = latLongTZ[1];
            horoInData.Location.TimeZone = latLongTZ[2];
            horoInData.Location.State = "";

            horoInData.Location.Place = comboBoxPlace.Text;
            horoInData.Language = Language;

            Tag = horoInData;
        }

        /// <summary>
        /// Has the same body as the Prasnam handler, so the Tag value it leaves is built
        /// identically.
        /// </summary>
        private void btnWordPanchangam_Click(object sender, System.EventArgs e)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\SoldavoPROPHET2024\\HoroOptions", true);
            if (key == null)  // Key doesn't exist; create it!
                key = Registry.CurrentUser.CreateSubKey("Software\\SoldavoPROPHET2024\\HoroOptions");
            key.SetValue("Name", TxbName.Text);
            key.SetValue("Sex", RbtnMale.Checked);
            key.SetValue("DateTime", bDateTime.Value);
            key.SetValue("State", "");
            key.SetValue("District", comboBoxPlace.Text);
            key.SetValue("LatLonTZ", labelLatLon.Text);
            key.Close();

            HoroscopeInData horoInData = new HoroscopeInData();

            horoInData.Name = TxbName.Text;
            horoInData.Sex = RbtnMale.Checked;
            horoInData.BirTime = bDateTime.Value;
            string[] latLongTZ = labelLatLon.Text.Split('|');
            horoInData.Location.Latitude = latLongTZ[0];
            horoInData.Location.Longitude = latLongTZ[1];
            horoInData.Location.TimeZone = latLongTZ[2];
            horoInData.Location.State = "";

            horoInData.Location.Place = comboBoxPlace.Text;
            horoInData.Language = Language;

            Tag = horoInData;
        }

        /// <summary>
        /// Redraws straight away so the shown papa values follow this checkbox without waiting for
        /// a button press.
        /// </summary>
        private void cbRet_CheckedChanged(object sender, EventArgs e)
        {
            DrawPapaValue();
        }

        /// <summary>
        /// CheckedChanged fires when this radio becomes checked and again when it becomes
        /// unchecked, so each switch of the choice redraws from here.
        /// </summary>
        private void rbRasiBasedPapa_CheckedChanged(object sender, EventArgs e)
        {
            DrawPapaValue();
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; base.Dispose runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
