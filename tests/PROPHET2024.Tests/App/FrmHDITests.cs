/*
 * xUnit tests that construct FrmHDI the way FrmMain2 does, show it without a modal loop, and drive
 * it only through controls looked up by name. They check what loading fills in, what a date change
 * recomputes, what each preview tab shows, which report buttons appear for each mode, and what a
 * button leaves in DialogResult and Tag. Open and C are the shared helpers, and each test disposes
 * its form in a using block. Reopen_ShowsWhatTheHoroscopeButtonSaved depends on the first form's
 * click having stored its inputs before the second form opens.
 */
using System;
using System.Windows.Forms;
using Astrology;
using Xunit;

namespace PROPHET2024.Tests
{
    /// <summary>
    /// FrmHDI as FrmMain2 opens it (new FrmHDI(CDPath, mode)), shown without ShowDialog and
    /// driven through its controls.
    /// </summary>
    public class FrmHDITests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for every test, so TestData.Use runs once
        /// before each test.
        /// </summary>
        public FrmHDITests()
        {
            TestData.Use();
        }

        static FrmHDI Open(int mode)
        {
            // The mode argument selects which pair of report buttons shows; the theory below
            // covers modes 0, 1 and 3.
            FrmHDI form = new FrmHDI("Evl", mode);
            // Show rather than ShowDialog returns at once and raises Load on this first showing,
            // so the form has done its load-time filling before the test starts asserting.
            form.Show();
            return form;
        }

        static T C<T>(Form form, string name) where T : Control
        {
            // Passing true searches nested containers such as tab pages; a name that is not found
            // throws IndexOutOfRangeException, and a control of another type throws
            // InvalidCastException, not an assertion failure.
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void Load_FillsPlacesAndDrawsTheFaceTab()
        {
            using (FrmHDI form = Open(0))
            {
                Assert.NotEmpty(C<ComboBox>(form, "comboBoxPlace").Items);
                // labelLatLon must hold exactly three parts separated by '|'; the mode-button test
                // compares the third part with the saved time zone.
                Assert.Equal(3, C<Label>(form, "labelLatLon").Text.Split('|').Length);
                Assert.NotEmpty(C<ListView>(form, "listViewFace").Items);
                // The dasa range FrmMain2 hands to the report: birth to 120 years on.
                DateTime birth = C<DateTimePicker>(form, "bDateTime").Value;
                Assert.Equal(birth, C<DateTimePicker>(form, "DTdasaFrom").Value);
                Assert.Equal(birth.AddYears(120), C<DateTimePicker>(form, "DTdasaTo").Value);
            }
        }

        [Fact]
        public void DateChange_RecomputesTheShownTab()
        {
            using (FrmHDI form = Open(0))
            {
                ListView face = C<ListView>(form, "listViewFace");
                C<DateTimePicker>(form, "bDateTime").Value = new DateTime(2024, 3, 10, 9, 30, 0);
                // The header text of column 1 is taken for one date and compared after moving the
                // date a week; an unchanged header means the face tab was not recomputed.
                string star = face.Columns[1].Text;
                C<DateTimePicker>(form, "bDateTime").Value = new DateTime(2024, 3, 17, 9, 30, 0);
                Assert.NotEqual(star, face.Columns[1].Text);
                // The dasa start follows the birth date whenever the birth date changes.
                Assert.Equal(new DateTime(2024, 3, 17, 9, 30, 0), C<DateTimePicker>(form, "DTdasaFrom").Value);
            }
        }

        [Fact]
        public void EveryPreviewTab_IsFilledWhenSelected()
        {
            using (FrmHDI form = Open(0))
            {
                TabControl tabs = C<TabControl>(form, "tabControlPreview");
                // One check per tab in tab order, so adding, removing or reordering a preview tab
                // breaks either the count assertion or the check at that index.
                Func<bool>[] filled =
                {
                    () => C<ListView>(form, "listViewPos").Items.Count == 23,
                    () => C<ListView>(form, "listViewChart").Items.Count == 7,
                    () => C<TreeView>(form, "DasaTree").Nodes.Count == 9,
                    () => C<ListView>(form, "listViewBhava").Items.Count == 12,
                    () => C<ListView>(form, "listViewShadV").Items.Count == 20,
                    () => C<ListView>(form, "listViewAstakV").Items.Count == 8,
                    () => C<ListView>(form, "listViewPapaRasi").Items.Count == 3,
                    () => C<PictureBox>(form, "pictureBox4").Image != null,
                    () => C<RichTextBox>(form, "richTextBoxPred").Text.Trim().Length > 0,
                    () => C<RichTextBox>(form, "richTextBoxGochara").Text.Trim().Length > 0,
                    () => C<TreeView>(form, "DasaTreeAstro").Nodes.Count == 9,
                    () => C<ListView>(form, "listViewPanchagam").Items.Count > 20,
                    () => C<RichTextBox>(form, "richTextBoxDay").Text.Trim().Length > 0,
                    () => C<Label>(form, "labelStar").Text.Trim().Length > 0,
                    () => C<PictureBox>(form, "pictureBoxBigRasi").Image != null,
                };
                Assert.Equal(filled.Length, tabs.TabCount);
                for (int i = 0; i < tabs.TabCount; i++)
                {
                    // Selecting the tab must be enough to fill it; each check runs straight after
                    // its tab is selected.
                    tabs.SelectedIndex = i;
                    Assert.True(filled[i](), "tab " + i);
                }
            }
        }

        // FrmMain2 reads Tag as HoroscopeInData after Yes (PDF) or OK (Word).
        [Theory]
        [InlineData(0, "BtnHoroscope", DialogResult.Yes)]
        [InlineData(0, "BtnWordHoroscope", DialogResult.OK)]
        [InlineData(1, "buttonPrasnam", DialogResult.Yes)]
        [InlineData(1, "btnWordPrasnam", DialogResult.OK)]
        [InlineData(3, "buttonPanchangam", DialogResult.Yes)]
        [InlineData(3, "btnWordPanchangam", DialogResult.OK)]
        public void ModeButton_ClosesWithItsResultAndTheInputs(int mode, string button, DialogResult result)
        {
            using (FrmHDI form = Open(mode))
            {
                // Only the mode's own pair of buttons shows.
                string[] buttons = { "BtnHoroscope", "BtnWordHoroscope", "buttonPrasnam", "btnWordPrasnam", "buttonPanchangam", "btnWordPanchangam" };
                Assert.True(C<Button>(form, button).Visible);
                // Exactly two of the six buttons are visible: the clicked one and its partner for
                // the same mode.
                Assert.Equal(2, Array.FindAll(buttons, name => C<Button>(form, name).Visible).Length);
                C<TextBox>(form, "TxbName").Text = "Test";
                C<Button>(form, button).PerformClick();
                Assert.Equal(result, form.DialogResult);
                // The cast throws if the click leaves anything other than a HoroscopeInData in
                // Tag.
                HoroscopeInData data = (HoroscopeInData)form.Tag;
                Assert.Equal("Test", data.Name);
                Assert.Equal(C<DateTimePicker>(form, "bDateTime").Value, data.BirTime);
                Assert.Equal(C<ComboBox>(form, "comboBoxPlace").Text, data.Location.Place);
                // The saved time zone must equal the third '|' part of the latitude and longitude
                // label.
                Assert.Equal(C<Label>(form, "labelLatLon").Text.Split('|')[2], data.Location.TimeZone);
            }
        }

        [Fact]
        public void Reopen_ShowsWhatTheHoroscopeButtonSaved()
        {
            DateTime birth = new DateTime(2025, 6, 1, 10, 15, 0);
            using (FrmHDI form = Open(0))
            {
                C<TextBox>(form, "TxbName").Text = "Saved";
                C<RadioButton>(form, "RbtnFemale").Checked = true;
                C<DateTimePicker>(form, "bDateTime").Value = birth;
                C<CheckBox>(form, "CbVarga").Checked = false;
                C<RadioButton>(form, "rbA4inA4").Checked = true;
                // This click is what saves the inputs; the using block then disposes the form
                // before a new form is opened to read them back.
                C<Button>(form, "BtnHoroscope").PerformClick();
            }
            using (FrmHDI form = Open(0))
            {
                Assert.Equal("Saved", C<TextBox>(form, "TxbName").Text);
                Assert.True(C<RadioButton>(form, "RbtnFemale").Checked);
                Assert.Equal(birth, C<DateTimePicker>(form, "bDateTime").Value);
                Assert.False(C<CheckBox>(form, "CbVarga").Checked);
                Assert.True(C<RadioButton>(form, "rbA4inA4").Checked);
            }
        }

        [Fact]
        public void DasaOptions_FollowTheirSection_AndSelectTicksAll()
        {
            using (FrmHDI form = Open(0))
            {
                // The options page: its buttons click only while it shows.
                C<TabControl>(form, "tabControl2").SelectedIndex = 1;
                C<CheckBox>(form, "CbAdasa").Checked = false;
                // Clearing CbAdasa must disable CbPratyantar below it.
                Assert.False(C<CheckBox>(form, "CbPratyantar").Enabled);
                C<CheckBox>(form, "CbAdasa").Checked = true;
                // btnUnselect must leave both CbAdasa and CbPratyantar disabled, even though
                // CbAdasa was ticked just before.
                C<Button>(form, "btnUnselect").PerformClick();
                Assert.False(C<CheckBox>(form, "CbAdasa").Enabled);
                Assert.False(C<CheckBox>(form, "CbPratyantar").Enabled);
                // BtnSelect must tick the section boxes and enable every level again, including
                // the cover and birth-star options.
                C<Button>(form, "BtnSelect").PerformClick();
                Assert.True(C<CheckBox>(form, "CbMdasa").Checked && C<CheckBox>(form, "CbAdasa").Enabled && C<CheckBox>(form, "CbPratyantar").Enabled);
                Assert.True(C<CheckBox>(form, "CbCover").Checked && C<CheckBox>(form, "cbBirthStar").Checked);
            }
        }
    }
}
