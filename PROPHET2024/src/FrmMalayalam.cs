using System;
using System.Windows.Forms;
using Astrology;

namespace PROPHET2024
{
    /// <summary>
    /// Shows a moment as a Malayalam (Kollam era) date and time of the given place and lets the
    /// user change it. OK returns the MalDateTime in Tag; the caller converts it back.
    /// </summary>
    public partial class FrmMalayalam : Form
    {
        private Planets MalCal;
        private MalDateTime MalDate;

        public FrmMalayalam(DateTime current, LatLonLoc place)
        {
            InitializeComponent();
            // Month 1 is Chingam; the names are the HeadStrings M1..M12 of the display language.
            cbMonth.Items.AddRange(SqlData.GetSqlDataGroupLite(Miscellaneous.GetSQLiteProphetURI(), "HeadStrings", "HED" + Miscellaneous.GetRegistryGenOptions().ConLanguage, "IdStr", "M", 1, 12).ToArray());
            MalCal = new Planets(place, Ayanamsa.Lahiri);
            MalDate = MalCal.EngDateToMalayalam(current);
            nudYear.Value = MalDate.Year;
            cbMonth.SelectedIndex = MalDate.Month - 1;
            nudDate.Value = MalDate.Date;
            rbNight.Checked = MalDate.AfterSunSet;
            nudNazika.Value = MalDate.Nazika;
            nudVinazika.Value = MalDate.Vinazika;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            MalDate.Year = (int)nudYear.Value;
            MalDate.Month = cbMonth.SelectedIndex + 1;
            MalDate.Date = (int)nudDate.Value;
            MalDate.AfterSunSet = rbNight.Checked;
            MalDate.Nazika = (int)nudNazika.Value;
            MalDate.Vinazika = (int)nudVinazika.Value;
            // The callers' date pickers take only the evaluation range.
            DateTime english = MalCal.MalToEngDateTime(MalDate);
            if (english < new DateTime(2022, 1, 1) || english > new DateTime(2026, 12, 31))
            {
                lblMessage.Text = english.ToString("dd/MM/yyyy HH:mm") + " is outside this edition's dates, 01/01/2022 to 31/12/2026.";
                return;
            }
            Tag = MalDate;
            DialogResult = DialogResult.OK;
        }
    }
}
