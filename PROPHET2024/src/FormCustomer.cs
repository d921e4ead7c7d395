using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using Astrology;

namespace PROPHET2024
{
    /// <summary>
    /// The customer register (modes 3-5, table Horoscope) or the marriage bureau (modes 0-2,
    /// table MarriageBureau); mode % 3 lists women (0), men (1) or everyone (2). As a picker it
    /// returns OK with the chosen record's HoroscopeInData in Tag; otherwise it edits the table.
    /// </summary>
    public partial class FormCustomer : FormDatabase
    {
        public FormCustomer(bool selectMode, int mode)
            : base(mode < 3 ? "Marriage Bureau" : "Customers", Select(mode))
        {
            InitializeComponent();
            btnOK.Visible = btnCancel.Visible = selectMode;
            btnSave.Visible = !selectMode;
            // An unchecked Sex box is a woman; a new record takes the RegNo the database gave it,
            // so it can be corrected before the window closes.
            ((DataTable)dataGridView1.DataSource).Columns["Sex"].DefaultValue = false;
            Adapter.RowUpdated += (sender, e) => { if (e.StatementType == StatementType.Insert && e.Status == UpdateStatus.Continue) e.Row["RegNo"] = ((SQLiteConnection)e.Command.Connection).LastInsertRowId; };
            if (selectMode)
            {
                dataGridView1.ReadOnly = true;
                dataGridView1.AllowUserToAddRows = dataGridView1.AllowUserToDeleteRows = false;
                dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dataGridView1.MultiSelect = false;
                dataGridView1.CellDoubleClick += (sender, e) => { if (e.RowIndex >= 0) btnOK_Click(sender, e); };
                AcceptButton = btnOK;
                CancelButton = btnCancel;
                StartPosition = FormStartPosition.CenterParent;
                ShowInTaskbar = false;
            }
        }

        private static SQLiteCommand Select(int mode)
        {
            SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM " + (mode < 3 ? "MarriageBureau" : "Horoscope") + (mode % 3 == 2 ? "" : " WHERE Sex = @Sex"),
                new SQLiteConnection(Miscellaneous.GetSQLiteCustomerURI()));
            cmd.Parameters.Add("@Sex", DbType.Boolean).Value = mode % 3 == 1;
            return cmd;
        }

        // No coordinates are stored: the caller finds them again from Place, a LatLon PLACE.
        internal static HoroscopeInData InData(DataRow row)
        {
            HoroscopeInData inData = new HoroscopeInData();
            inData.Name = row["Name"].ToString();
            inData.Sex = Convert.ToBoolean(row["Sex"]);
            inData.BirTime = Convert.ToDateTime(row["BTime"]);
            inData.Location.State = row["State"].ToString();
            inData.Location.Place = row["District"].ToString();
            return inData;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
                return;
            Tag = InData(((DataRowView)dataGridView1.CurrentRow.DataBoundItem).Row);
            DialogResult = DialogResult.OK;
        }
    }
}
