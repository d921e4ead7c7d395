using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using Astrology;
using Xunit;

namespace PROPHET2024.Tests
{
    /// <summary>
    /// The register, import, Malayalam date and table editor screens, driven as their callers
    /// (FrmHDI, FrmMatch, FrmMain2) use them.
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

        static long Insert(string connStr, string sql, params object[] values)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connStr))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                cmd.ExecuteNonQuery();
                return conn.LastInsertRowId;
            }
        }

        // The record FrmHDI.btnSave_Click stores (AddRecord's INSERT).
        static long SaveCustomer(string name, bool male, DateTime birth)
        {
            return Insert(Miscellaneous.GetSQLiteCustomerURI(), "INSERT INTO Horoscope ([RegDate], [Name],[Sex], [BTime], [State], [District]) VALUES (@p0, @p1, @p2, @p3, '', @p4)",
                new DateTime(2024, 2, 1), name, male, birth, "TRIVANDRUM, KERALA");
        }

        static string[] Names(FormCustomer form)
        {
            return Find<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Name"].Value.ToString()).ToArray();
        }

        [Fact]
        public void SavedCustomerIsListedOnItsSideAndPickedBack()
        {
            DateTime birth = new DateTime(2023, 5, 6, 7, 8, 9);
            SaveCustomer("Picked Groom", true, birth);
            using (FormCustomer women = new FormCustomer(true, 3))
                Assert.DoesNotContain("Picked Groom", Names(women));
            using (FormCustomer men = new FormCustomer(true, 4))
            {
                men.Show();
                DataGridView grid = Find<DataGridView>(men, "dataGridView1");
                grid.CurrentCell = grid.Rows[Array.IndexOf(Names(men), "Picked Groom")].Cells[0];
                Find<Button>(men, "btnOK").PerformClick();

                Assert.Equal(DialogResult.OK, men.DialogResult);
                HoroscopeInData inData = (HoroscopeInData)men.Tag;
                Assert.Equal("Picked Groom", inData.Name);
                Assert.True(inData.Sex);
                Assert.Equal(birth, inData.BirTime);
                Assert.Equal("TRIVANDRUM, KERALA", inData.Location.Place);
            }
        }

        [Fact]
        public void RecordIsImportedByNumberFromEitherRegister()
        {
            long customer = SaveCustomer("Imported Bride", false, new DateTime(2022, 3, 4, 5, 6, 0));
            long bureau = Insert(Miscellaneous.GetSQLiteCustomerURI(), "INSERT INTO MarriageBureau (Name, Sex, BTime, State, District) VALUES (@p0, @p1, @p2, '', @p3)",
                "Bureau Groom", true, new DateTime(2025, 6, 7, 8, 9, 0), "TRIVANDRUM, KERALA");
            foreach (var (form, regNo, name) in new[] { (new FrmImportH(), customer, "Imported Bride"), (new FrmImportH(1), bureau, "Bureau Groom") })
            {
                form.Show();
                Find<TextBox>(form, "tbRegNo").Text = regNo.ToString();
                Find<Button>(form, "btnOK").PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(name, ((HoroscopeInData)form.Tag).Name);
                form.Dispose();
            }
        }

        [Theory]
        [InlineData("")]
        [InlineData("999999")]
        public void ImportWithoutAKnownNumberStaysOpenWithAMessage(string regNo)
        {
            using (FrmImportH form = new FrmImportH())
            {
                form.Show();
                Find<TextBox>(form, "tbRegNo").Text = regNo;
                Find<Button>(form, "btnOK").PerformClick();

                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Null(form.Tag);
                Assert.Contains(regNo == "" ? "enter" : regNo, Find<Label>(form, "lblMessage").Text);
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
                Find<NumericUpDown>(form, "nudDate").Value++;
                Find<Button>(form, "btnOK").PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                // As FrmHDI.btnMalDateCon_Click converts it back.
                DateTime back = new Planets(Trivandrum, Ayanamsa.LAHIRI).MalToEngDateTime((MalDateTime)form.Tag);
                Assert.InRange(back, birth.AddDays(1).AddMinutes(-1), birth.AddDays(1).AddMinutes(1));
            }
        }

        [Fact]
        public void MalayalamDateOutsideTheEvaluationYearsStaysOpenWithAMessage()
        {
            using (FrmMalayalam form = new FrmMalayalam(new DateTime(2022, 1, 20, 12, 0, 0), Trivandrum))
            {
                form.Show();
                Find<NumericUpDown>(form, "nudYear").Value = 1197;
                Find<ComboBox>(form, "cbMonth").SelectedIndex = 0;
                Find<Button>(form, "btnOK").PerformClick();

                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Null(form.Tag);
                Assert.Contains("2021", Find<Label>(form, "lblMessage").Text);
            }
        }

        // As FrmMain2.ProphetDataEditMenuItem_Click opens it; the row is the test's own.
        static DataGridViewCell OpenTestRow(out FormDatabase form)
        {
            form = new FormDatabase("Head strings", "Select * From HeadStrings");
            form.Show();
            return Find<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().First(r => "FormsTest".Equals(r.Cells["IdStr"].Value)).Cells["HEDENG"];
        }

        [Fact]
        public void TableEditIsSavedAndShownOnReopening()
        {
            Insert(Miscellaneous.GetSQLiteProphetURI(), "INSERT INTO HeadStrings (IdStr, HEDENG) VALUES ('FormsTest', 'before')");
            OpenTestRow(out FormDatabase form).Value = "after";
            Find<Button>(form, "btnSave").PerformClick();
            form.Dispose();

            Assert.Equal("after", OpenTestRow(out form).Value);
            form.Dispose();
        }
    }
}
