using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Astrology;
using Microsoft.Win32;

namespace PROPHET2024
{
    /// <summary>
    /// Edits the general options that Miscellaneous.GetRegistryGenOptions reads: report language,
    /// font, rasi chart style, religious symbol and own address. OK saves them.
    /// </summary>
    public partial class Options : Form
    {
        // Codes of the comboLanguage items, in the same order.
        static readonly string[] Languages = { "ENG", "MAL", "HIN", "TLG", "KAN", "TML" };

        public Options()
        {
            InitializeComponent();
            GenOptions GenOpts = Miscellaneous.GetRegistryGenOptions();
            comboFontName.Items.AddRange(Array.ConvertAll(FontFamily.Families, f => f.Name));
            comboLanguage.SelectedIndex = Array.IndexOf(Languages, GenOpts.ConLanguage);
            comboFontName.Text = GenOpts.ConFontName;
            numericFontSize.Value = Math.Min(Math.Max((decimal)GenOpts.ConFontSize, numericFontSize.Minimum), numericFontSize.Maximum);
            // Neither South nor North is the East chart.
            radioSouth.Checked = GenOpts.RasiChartSouth;
            radioNorth.Checked = !GenOpts.RasiChartSouth && GenOpts.RasiChartNorth;
            radioEast.Checked = !GenOpts.RasiChartSouth && !GenOpts.RasiChartNorth;
            checkBoxBW.Checked = GenOpts.RasiChartBW;
            textBoxRelSymbol.Text = GenOpts.RelSymbol;
            textBoxOwnAddress.Text = GenOpts.OwnAddress;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\SoldavoPROPHET2024\\GenOptions"))
            {
                // A stored language that is not in the list, or a blank font name, stays as it was.
                if (comboLanguage.SelectedIndex >= 0)
                    key.SetValue("ConLanguage", Languages[comboLanguage.SelectedIndex]);
                if (comboFontName.Text.Trim() != "")
                    key.SetValue("ConFontName", comboFontName.Text.Trim());
                key.SetValue("ConFontSize", ((float)numericFontSize.Value).ToString(CultureInfo.InvariantCulture));
                key.SetValue("RasiChartSouth", radioSouth.Checked.ToString());
                key.SetValue("RasiChartNorth", radioNorth.Checked.ToString());
                key.SetValue("RasiChartBW", checkBoxBW.Checked.ToString());
                key.SetValue("RelSymbol", textBoxRelSymbol.Text);
                key.SetValue("OwnAddress", textBoxOwnAddress.Text);
            }
        }
    }
}
