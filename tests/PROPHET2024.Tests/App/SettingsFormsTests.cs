/*
 * Drives the settings-related forms the way the app opens them. Each test builds a form, shows it,
 * finds controls by name, sets values and clicks buttons with PerformClick. It then checks the
 * form's DialogResult and Tag, the place table reloaded by a fresh form, or the GenOptions read
 * back from the registry. Tests that write current-user registry values save them first and put
 * them back in a finally block, so later tests and runs see the earlier settings. OptionsOK is the
 * shared path for opening Options, applying a change and saving with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Astrology;
using Microsoft.Win32;
using Xunit;

namespace PROPHET2024.Tests.App
{
    /// <summary>
    /// The place editor, the yearly panchanga dialog, the options dialog and the about box,
    /// driven as FrmMain2 opens them. Needs a display (Xvfb).
    /// </summary>
    public class SettingsFormsTests
    {
        /// <summary>
        /// Current-user registry key read by Miscellaneous.GetRegistryGenOptions; written here both
        /// by the Options dialog and directly by the seeding test.
        /// </summary>
        const string GenKey = @"Software\SoldavoPROPHET2024\GenOptions";

        public SettingsFormsTests()
        {
            // xUnit builds a new instance for each test, so the test data is set up again before
            // every test.
            TestData.Use();
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested containers too; a missing name throws at [0] and a wrong control
            // type fails the cast, so a renamed control fails the lookup, not a later assertion.
            return (T)form.Controls.Find(name, true)[0];
        }

        static DataTable Places(FrmLatLon form)
        {
            // The test adds rows straight into this table, so the grid must be bound to a
            // DataTable.
            return (DataTable)Find<DataGridView>(form, "dataGridView1").DataSource;
        }

        [Fact]
        public void PlaceEditsAreThereAfterReopening()
        {
            using (FrmLatLon form = new FrmLatLon(0))
            {
                // Showing the form creates its handles, so the grid builds rows from the bound
                // table before the test reads grid.Rows.
                form.Show();
                // Values are positional. The ID is left null so the save must assign it; the place
                // name is unique so it can be looked up after reopening.
                DataRow row = Places(form).Rows.Add(null, "TEST PLACE, NOWHERE", 10L, 5L, "S", 120L, 30L, "W", "-4", 30L, "Test Time");
                Find<Button>(form, "btnSave").PerformClick();
                // A long ID means the save wrote the row and brought the new key back into the
                // table.
                Assert.IsType<long>(row["ID"]);
                // The new row is edited again in the grid before the window closes.
                DataGridView grid = Find<DataGridView>(form, "dataGridView1");
                // Finds the grid row bound to that same DataRow, so the edit goes through the grid
                // binding as a user edit would.
                grid.Rows.Cast<DataGridViewRow>().First(r => r.DataBoundItem is DataRowView v && v.Row == row).Cells["TZName"].Value = "Edited Time";
                Find<Button>(form, "btnSave").PerformClick();
                // Unchanged shows the second save accepted the edit.
                Assert.Equal(DataRowState.Unchanged, row.RowState);
            }
            // A fresh form reloads from the database. Single also fails if the second save
            // inserted a duplicate row instead of updating.
            using (FrmLatLon form = new FrmLatLon(0))
                Assert.Equal("Edited Time", Places(form).Select("PLACE = 'TEST PLACE, NOWHERE'").Single()["TZName"]);
        }

        [Fact]
        public void YearlyPanchangaButtonsHandBackTheInputs()
        {
            using (frmYearlyPanchangam form = new frmYearlyPanchangam())
            {
                form.Show();
                Find<DateTimePicker>(form, "dateTimePickFrom").Value = new DateTime(2024, 1, 1);
                Find<DateTimePicker>(form, "dateTimePickTo").Value = new DateTime(2024, 12, 31);
                Find<ComboBox>(form, "DistCB").SelectedItem = "NEW YORK, USA";
                Find<CheckBox>(form, "checkBoxGulika").Checked = false;
                // Each button is paired with the DialogResult it must set. Tag is cleared before
                // each click so the checks read only what that click stored.
                foreach (var (button, result) in new[] { ("BtnPDF", DialogResult.Yes), ("BtnWord", DialogResult.OK) })
                {
                    form.Tag = null;
                    Find<Button>(form, button).PerformClick();
                    Assert.Equal(result, form.DialogResult);
                    PanchangaDataIn data = (PanchangaDataIn)form.Tag;
                    Assert.Equal((new DateTime(2024, 1, 1), new DateTime(2024, 12, 31)), (data.FromTime.Date, data.ToTime.Date));
                    // Latitude, longitude and time zone come from the place list entry chosen in
                    // DistCB, not from any control.
                    Assert.Equal(("NEW YORK, USA", "40:42 N", "74:0 W", "-5:0, Eastern Time"), (data.LatLonStr1.Place, data.LatLonStr1.Latitude, data.LatLonStr1.Longitude, data.LatLonStr1.TimeZone));
                    // The same conversion gives 13.0 for "+1:00" in DataScriptsTests, so "-5:0"
                    // must give 7.0.
                    Assert.Equal(7.0, new LatLonLoc(data.LatLonStr1).TimeZoneValue);
                    // The language is taken from the stored GenOptions, not from this form.
                    Assert.Equal(Miscellaneous.GetRegistryGenOptions().ConLanguage, data.Language);
                    // Flag order matches the array: only Gulika was unchecked.
                    Assert.Equal(new[] { true, false, true, true, true, true }, new[] { data.isRahuKal, data.isGulika, data.isStar, data.isThithi, data.isKarana, data.isNithyaYoga });
                }
                // Without a place there is nothing to hand back: the buttons are off.
                form.DialogResult = DialogResult.None;
                // DialogResult is reset because the Word click left it at OK.
                form.Tag = null;
                Find<ComboBox>(form, "DistCB").SelectedIndex = -1;
                // PerformClick raises no Click on a disabled button, so None and a null Tag show
                // the button was turned off when the place was cleared.
                Find<Button>(form, "BtnPDF").PerformClick();
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Null(form.Tag);
            }
        }

        [Fact]
        public void RasiTurnButtonsWaitForAPlace()
        {
            // The place last saved from a web look-up is not in the place list.
            const string HoroKey = @"Software\SoldavoPROPHET2024\HoroOptions";
            // The old value is kept, with the listed place as the default when none is stored, so
            // the finally block can write it back.
            object district;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(HoroKey))
            {
                district = key.GetValue("District", "TRIVANDRUM, KERALA");
                key.SetValue("District", "Adelaide SA, Australia");
            }
            try
            {
                using (FormPanchangaTurn form = new FormPanchangaTurn())
                {
                    form.Show();
                    // A stored place that is not in the list leaves the label empty and both
                    // buttons off.
                    Assert.Equal("", Find<Label>(form, "labelLatLon").Text);
                    Assert.False(Find<Button>(form, "BtnPDF").Enabled || Find<Button>(form, "BtnWord").Enabled);
                    Find<ComboBox>(form, "DistCB").SelectedItem = "TRIVANDRUM, KERALA";
                    Find<Button>(form, "BtnPDF").PerformClick();
                    Assert.Equal(DialogResult.Yes, form.DialogResult);
                    Assert.Equal(("TRIVANDRUM, KERALA", "8:31 N"), (((RasiTurnDataIn)form.Tag).LatLonStr1.Place, ((RasiTurnDataIn)form.Tag).LatLonStr1.Latitude));
                }
            }
            finally
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(HoroKey))
                    key.SetValue("District", district);
            }
        }

        // Runs test, then puts GenOptions back as they were.
        static void KeepingGenOptions(Action test)
        {
            // Null means the key did not exist before the test; the finally block then removes the
            // whole key.
            Dictionary<string, object> saved = null;
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(GenKey))
                if (key != null)
                    saved = key.GetValueNames().ToDictionary(n => n, n => key.GetValue(n));
            try
            {
                test();
            }
            finally
            {
                // Otherwise values the test added are deleted, then every saved value is written
                // back.
                if (saved == null)
                    Registry.CurrentUser.DeleteSubKeyTree(GenKey, false);
                else
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(GenKey))
                    {
                        foreach (string name in key.GetValueNames().Where(n => !saved.ContainsKey(n)))
                            key.DeleteValue(name);
                        foreach (var value in saved)
                            key.SetValue(value.Key, value.Value);
                    }
            }
        }

        /// <summary>
        /// The change runs after Show, so the values the form loads are already in place and the
        /// change overwrites them; clicking OK saves.
        /// </summary>
        static void OptionsOK(Action<Options> change)
        {
            using (Options form = new Options())
            {
                form.Show();
                change(form);
                Find<Button>(form, "btnOK").PerformClick();
            }
        }

        [Fact]
        public void OptionsSaveWhatTheReportsRead()
        {
            KeepingGenOptions(() =>
            {
                OptionsOK(form =>
                {
                    // The language name is stored as its short code, "TML", as the Languages table
                    // in DataScriptsTests maps it.
                    Find<ComboBox>(form, "comboLanguage").SelectedItem = "Tamil";
                    Find<ComboBox>(form, "comboFontName").Text = "DejaVu Sans";
                    Find<NumericUpDown>(form, "numericFontSize").Value = 12.5m;
                    Find<RadioButton>(form, "radioNorth").Checked = true;
                    Find<CheckBox>(form, "checkBoxBW").Checked = true;
                    Find<TextBox>(form, "textBoxRelSymbol").Text = "J";
                    Find<TextBox>(form, "textBoxOwnAddress").Text = "Soldavo\r\nTrivandrum";
                });
                GenOptions options = Miscellaneous.GetRegistryGenOptions();
                Assert.Equal(("TML", "DejaVu Sans", 12.5f, "J", "Soldavo\r\nTrivandrum"), (options.ConLanguage, options.ConFontName, options.ConFontSize, options.RelSymbol, options.OwnAddress));
                // Choosing North must store South as false and North as true.
                Assert.Equal((false, true, true), (options.RasiChartSouth, options.RasiChartNorth, options.RasiChartBW));
                // Reopened, the form shows the North chart; East is neither South nor North.
                OptionsOK(form =>
                {
                    Assert.True(Find<RadioButton>(form, "radioNorth").Checked);
                    // With East chosen, both South and North must be stored as false.
                    Find<RadioButton>(form, "radioEast").Checked = true;
                });
                options = Miscellaneous.GetRegistryGenOptions();
                Assert.Equal((false, false), (options.RasiChartSouth, options.RasiChartNorth));
            });
        }

        [Fact]
        public void OptionsKeepValuesTheyCannotShow()
        {
            KeepingGenOptions(() =>
            {
                // Values the form's combos cannot select; the blank font name must not replace
                // them either.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(GenKey))
                {
                    key.SetValue("ConLanguage", "XYZ");
                    key.SetValue("ConFontName", "Some Font");
                }
                OptionsOK(form => Find<ComboBox>(form, "comboFontName").Text = " ");
                GenOptions options = Miscellaneous.GetRegistryGenOptions();
                // OK must leave both stored strings as they were.
                Assert.Equal(("XYZ", "Some Font"), (options.ConLanguage, options.ConFontName));
            });
        }

        [Fact]
        public void AboutBoxShowsVersionAndEvaluationPeriod()
        {
            using (AboutBox form = new AboutBox())
            {
                // The label shows the assembly version, so this does not depend on a fixed number.
                Assert.Contains(typeof(AboutBox).Assembly.GetName().Version.ToString(), Find<Label>(form, "labelVersion").Text);
                Assert.Contains("01/01/2022 and 31/12/2026", Find<Label>(form, "labelEvaluation").Text);
            }
        }
    }
}
