/*
 * Saves records through the customer and match dialogs, then brings them back through the import
 * dialog, either by typing a register number or by picking a row in the register's grid. The
 * answer builders ByNumber and Browse share instance fields with the tests. They fill messages,
 * listed and regNo while the modal dialog is open, and the tests read them after TestData.Answer
 * returns, so a Browse must run before a ByNumber that uses its regNo. The Malayalam date dialog
 * is checked by converting its result back through Planets, and the table editor by a save and a
 * reopen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using Astrology;
using Xunit;

namespace PROPHET2024.Tests
{
    /// <summary>
    /// Records saved from FrmHDI and FrmMatch and brought back by number or from the register's
    /// list, the Malayalam date dialog and the table editor, driven as their callers use them.
    /// </summary>
    public class RegisterFormsTests
    {
        public RegisterFormsTests()
        {
            TestData.Use();
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Runs one statement against the Prophet database on a connection opened and closed here.
        /// </summary>
        static void Insert(string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection(Miscellaneous.GetSQLiteProphetURI()))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        static void Click(Form form, string button) => Find<Button>(form, button).PerformClick();

        /// <summary>
        /// One entry per number typed, in the order ByNumber typed them.
        /// </summary>
        readonly List<string> messages = new List<string>();
        /// <summary>
        /// Names in the grid's row order, as the last Browse saw them.
        /// </summary>
        List<string> listed;
        /// <summary>
        /// Register number of the row the last Browse picked; a later ByNumber types it.
        /// </summary>
        string regNo;

        // Answers the import dialog: each number typed and imported in turn, its message kept.
        Action<Form> ByNumber(params string[] numbers) => f =>
        {
            // Numbers are typed in turn into the same open dialog, and after each OK the message
            // label is read, so a wrong number leaves its text for the test to check.
            foreach (string n in numbers)
            {
                Find<TextBox>(f, "tbRegNo").Text = n;
                Click(f, "btnOK");
                messages.Add(Find<Label>(f, "lblMessage").Text);
            }
        };

        // Answers the import dialog with Browse, then the register's list: keeps the names listed
        // and the RegNo of the name picked.
        Action<Form>[] Browse(string name) => new Action<Form>[]
        {
            f => Click(f, "btnBrowse"),
            f =>
            {
                DataGridView grid = Find<DataGridView>(f, "dataGridView1");
                listed = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Name"].Value.ToString()).ToList();
                // IndexOf gives -1 for a name that is not listed, and Rows[-1] then throws, so a
                // missing record fails here.
                grid.CurrentCell = grid.Rows[listed.IndexOf(name)].Cells[0];
                // Setting CurrentCell moves CurrentRow to the picked row, so its RegNo is the one
                // imported.
                regNo = grid.CurrentRow.Cells["RegNo"].Value.ToString();
                Click(f, "btnOK");
            }
        };

        static readonly DateTime Birth = new DateTime(2023, 5, 6, 7, 8, 9);
        /// <summary>
        /// Other differs from Saved in name, sex, date and place, so reading back Saved proves the
        /// import overwrote every field.
        /// </summary>
        static readonly object[] Saved = { "Picked Groom", true, Birth, "TRIVANDRUM, KERALA" }, Other = { "Other", false, Birth.AddDays(9), "KOCHI, KERALA" };

        // FrmHDI's name, sex, birth time and place, typed in (values given) and read back.
        static object[] Fields(FrmHDI f, object[] values = null)
        {
            // Sex is read back from RbtnMale only, so false stands for female.
            string[] names = { "TxbName", "RbtnMale", "bDateTime", "comboBoxPlace" };
            if (values != null)
            {
                Find<TextBox>(f, names[0]).Text = (string)values[0];
                Find<RadioButton>(f, (bool)values[1] ? "RbtnMale" : "RbtnFemale").Checked = true;
                Find<DateTimePicker>(f, names[2]).Value = (DateTime)values[2];
                Find<ComboBox>(f, names[3]).Text = (string)values[3];
            }
            return new object[] { Find<TextBox>(f, names[0]).Text, Find<RadioButton>(f, names[1]).Checked, Find<DateTimePicker>(f, names[2]).Value, Find<ComboBox>(f, names[3]).Text };
        }

        [Fact]
        public void CustomerSavedFromHDIIsPickedBackFromTheListAndByNumber()
        {
            using (FrmHDI form = new FrmHDI("Evl", 0))
            {
                form.Show();
                Fields(form, Saved);
                // The first save shows exactly one box, and its caption is the one expected.
                Assert.Equal(new[] { "New record added to customers database" }, TestData.Answer(() => Click(form, "btnSave")));
                // Saving again asks first; No adds nothing.
                Assert.Empty(TestData.Answer(() => Click(form, "btnSave"), f => f.DialogResult = DialogResult.No));

                Fields(form, Other);
                Assert.Empty(TestData.Answer(() => Click(form, "BtnImport"), Browse("Picked Groom")));
                // After the pick, every field holds the saved groom's values again.
                Assert.Equal(Saved, Fields(form));

                // Mistaken numbers keep the dialog open with a message; the right one imports.
                Fields(form, Other);
                // An empty number, then one not on the register, then the picked record's number;
                // the first two leave messages and the third imports.
                Assert.Empty(TestData.Answer(() => Click(form, "BtnImport"), ByNumber("", "999999", regNo)));
                Assert.Contains("enter", messages[0]);
                Assert.Contains("999999", messages[1]);
                Assert.Equal(Saved, Fields(form));

                // A woman typed in Edit > Customer with the Sex box left unchecked, then corrected
                // before the window closes, is imported by her number.
                using (FormCustomer register = new FormCustomer(false, 5))
                {
                    register.Show();
                    DataGridView grid = Find<DataGridView>(register, "dataGridView1");
                    // The grid's last row is the empty new-record row, which these cell values
                    // turn into a record.
                    DataGridViewCellCollection cells = grid.Rows[grid.Rows.Count - 1].Cells;
                    cells["Name"].Value = "Meera";
                    cells["BTime"].Value = Birth;
                    cells["District"].Value = "KOCHI, KERALA";
                    Assert.Empty(TestData.Answer(() => Click(register, "btnSave")));
                    cells["Name"].Value = "Meera Das";
                    // The second save follows a name change in the same row, and the import below
                    // must show the new name.
                    Assert.Empty(TestData.Answer(() => Click(register, "btnSave")));
                    // The RegNo cell is read after the saves, since the number is taken from the
                    // stored row.
                    Assert.Empty(TestData.Answer(() => Click(form, "BtnImport"), ByNumber(cells["RegNo"].Value.ToString())));
                }
                // The Sex cell was never checked, so the record comes back as a woman (false).
                Assert.Equal(new object[] { "Meera Das", false, Birth, "KOCHI, KERALA" }, Fields(form));
                // The empty last row was not stored.
                using (SQLiteConnection conn = new SQLiteConnection(Miscellaneous.GetSQLiteCustomerURI()))
                    Assert.Equal(0L, new SQLiteCommand("SELECT COUNT(*) FROM Horoscope WHERE Name IS NULL", conn.OpenAndReturn()).ExecuteScalar());
            }
        }

        [Fact]
        public void BureauRecordSavedFromMatchIsPickedBackFromTheListAndByNumber()
        {
            // Both partners are saved from this one form, the bride and the groom each with their
            // own button.
            using (FrmMatch form = new FrmMatch("Evl"))
            {
                form.Show();
                TextBox name = Find<TextBox>(form, "tbNameF");
                DateTimePicker birth = Find<DateTimePicker>(form, "dtBirthTimeF");
                name.Text = "Bureau Bride";
                birth.Value = Birth;
                Find<TextBox>(form, "tbNameM").Text = "Bureau Groom";
                // Each side's save shows one box naming the marriage bureau database.
                foreach (string side in new[] { "btnSaveF", "btnSaveM" })
                    Assert.Equal(new[] { "New record added to marriage bureau database" }, TestData.Answer(() => Click(form, side)));

                // The bride's side lists the bureau's women only.
                name.Text = "";
                Assert.Empty(TestData.Answer(() => Click(form, "btnImportF"), Browse("Bureau Bride")));
                // The groom saved from the other side must not be offered to the bride's side.
                Assert.DoesNotContain("Bureau Groom", listed);
                Assert.Equal("Bureau Bride", name.Text);

                name.Text = "";
                // The date is moved away first, so the check below shows that the import restored
                // it.
                birth.Value = Birth.AddDays(9);
                Assert.Empty(TestData.Answer(() => Click(form, "btnImportF"), ByNumber(regNo)));
                Assert.Equal("Bureau Bride", name.Text);
                Assert.Equal(Birth, birth.Value);
            }
        }

        // The place FrmHDI passes: labelLatLon split at '|', no state, the place combo's text.
        static readonly LatLonLoc Trivandrum = new LatLonLoc("8:31 N", "77:0 E", "+5:30, Indian Time", "", "TRIVANDRUM, KERALA");

        [Fact]
        public void ChangedMalayalamDateComesBackAsThatDay()
        {
            DateTime birth = new DateTime(2024, 3, 15, 10, 30, 0);
            using (FrmMalayalam form = new FrmMalayalam(birth, Trivandrum))
            {
                form.Show();
                // Raising the Malayalam day by one should give the next English day at the same
                // time of day.
                Find<NumericUpDown>(form, "nudDate").Value++;
                Find<Button>(form, "btnOK").PerformClick();

                // OK is set only once the date is accepted; the chosen date is left in Tag as a
                // MalDateTime.
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // As FrmHDI.btnMalDateCon_Click converts it back.
                DateTime back = new Planets(Trivandrum, Ayanamsa.Lahiri).MalToEngDateTime((MalDateTime)form.Tag);
                // A minute either way allows for rounding in the conversion back.
                Assert.InRange(back, birth.AddDays(1).AddMinutes(-1), birth.AddDays(1).AddMinutes(1));
            }
        }

        [Fact]
        public void MalayalamDateOutsideTheEvaluationYearsStaysOpenWithAMessage()
        {
            using (FrmMalayalam form = new FrmMalayalam(new DateTime(2022, 1, 20, 12, 0, 0), Trivandrum))
            {
                form.Show();
                // Year 1197 and the first month fall outside the years the evaluation copy covers.
                Find<NumericUpDown>(form, "nudYear").Value = 1197;
                Find<ComboBox>(form, "cbMonth").SelectedIndex = 0;
                Find<Button>(form, "btnOK").PerformClick();

                // DialogResult stays None, so the dialog stays open, and Tag stays null, so a
                // caller gets no date.
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Null(form.Tag);
                Assert.Contains("2021", Find<Label>(form, "lblMessage").Text);
            }
        }

        // As FrmMain2.ProphetDataEditMenuItem_Click opens it; the row is the test's own.
        static DataGridViewCell OpenTestRow(out FormDatabase form)
        {
            // Opens the HeadStrings table in the generic table editor.
            form = new FormDatabase("Head strings", "Select * From HeadStrings");
            form.Show();
            // Finds the row whose IdStr is "FormsTest" and returns its HEDENG cell; First throws
            // if no such row exists.
            return Find<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().First(r => "FormsTest".Equals(r.Cells["IdStr"].Value)).Cells["HEDENG"];
        }

        [Fact]
        public void TableEditIsSavedAndShownOnReopening()
        {
            // Adds the row this test edits, holding "before".
            Insert("INSERT INTO HeadStrings (IdStr, HEDENG) VALUES ('FormsTest', 'before')");
            OpenTestRow(out FormDatabase form).Value = "after";
            // The edited value reaches the database only when Save is pressed.
            Find<Button>(form, "btnSave").PerformClick();
            form.Dispose();

            // A fresh editor reads the table again, so "after" shows that the save was stored.
            Assert.Equal("after", OpenTestRow(out form).Value);
            form.Dispose();
        }
    }
}
