using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using Astrology;

namespace PROPHET2024
{
    /// <summary>
    /// Asks for a registration number in the customers or the marriage bureau register. OK
    /// returns that record's HoroscopeInData in Tag; Yes asks the caller to browse the register.
    /// </summary>
    public partial class FrmImportH : Form
    {
        public FrmImportH()
        {
            InitializeComponent();
        }

        // Register 1 starts on the marriage bureau, as the match screen wants.
        public FrmImportH(int register) : this()
        {
            rButtonMarri.Checked = register == 1;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The callers parse tbRegNo again after OK, so OK is given only for a number that finds a record.
            if (!int.TryParse(tbRegNo.Text, out int regNo))
            {
                lblMessage.Text = "Please enter a registration number.";
                return;
            }
            DataTable table = new DataTable();
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter("SELECT * FROM " + (rButtonMarri.Checked ? "MarriageBureau" : "Horoscope") + " WHERE RegNo = @RegNo",
                Miscellaneous.GetSQLiteCustomerURI()))
            {
                adapter.SelectCommand.Parameters.Add("@RegNo", DbType.Int32).Value = regNo;
                adapter.Fill(table);
            }
            if (table.Rows.Count == 0)
            {
                lblMessage.Text = "There is no Reg. No. " + regNo + " in the " + (rButtonMarri.Checked ? rButtonMarri.Text : rButtonCust.Text) + " register.";
                return;
            }
            Tag = FormCustomer.InData(table.Rows[0]);
            DialogResult = DialogResult.OK;
        }
    }
}
