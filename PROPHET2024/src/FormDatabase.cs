using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using Astrology;

namespace PROPHET2024
{
    /// <summary>
    /// Grid editor for the rows of one SELECT. Save writes the changes back through a command
    /// builder, which needs the table's primary key among the selected columns.
    /// </summary>
    public partial class FormDatabase : Form
    {
        protected SQLiteDataAdapter Adapter;
        private DataTable Table = new DataTable();

        // selectSql reads one table of the Prophet database (the menu item's Tag).
        public FormDatabase(string title, string selectSql)
            : this(title, new SQLiteCommand(selectSql, new SQLiteConnection(Miscellaneous.GetSQLiteProphetURI())))
        {
        }

        protected FormDatabase(string title, SQLiteCommand select)
        {
            InitializeComponent();
            Text = title;
            Adapter = new SQLiteDataAdapter(select);
            new SQLiteCommandBuilder(Adapter);
            Adapter.Fill(Table);
            dataGridView1.DataSource = Table;
        }

        // Mono's DataGridView ends the program when its new-row line (*) is used on a bound table,
        // so an editable grid gets an empty last row of the table instead; new rows left empty
        // are not saved.
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!dataGridView1.AllowUserToAddRows)
                return;
            dataGridView1.AllowUserToAddRows = false;
            DataRowChangeEventHandler keepEmptyRow = (sender, args) => { if (!Table.Rows.Cast<DataRow>().Any(IsEmpty)) Table.Rows.Add(); };
            Table.RowChanged += keepEmptyRow;
            Table.RowDeleted += keepEmptyRow;
            keepEmptyRow(this, null);
        }

        // A new row whose cells were left empty or at their column's default: the grid writes ""
        // for an empty text cell and DateTime.MinValue for an empty date cell.
        private static bool IsEmpty(DataRow row)
        {
            return row.RowState == DataRowState.Added && row.Table.Columns.Cast<DataColumn>().All(column => Convert.ToString(row[column]) == "" || DateTime.MinValue.Equals(row[column]) || row[column].Equals(column.DefaultValue));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited before the changed rows are collected.
            Validate();
            BindingContext[Table].EndCurrentEdit();
            try
            {
                Adapter.Update(Table.Rows.Cast<DataRow>().Where(row => !IsEmpty(row)).ToArray());
            }
            catch (Exception ex) when (ex is SQLiteException || ex is DBConcurrencyException || ex is InvalidOperationException)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FormDatabase_FormClosing(object sender, FormClosingEventArgs e)
        {
            Validate();
            if (Table.Rows.Cast<DataRow>().Any(row => row.RowState != DataRowState.Unchanged && !IsEmpty(row)) && MessageBox.Show("Save the changes in " + Text + "?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                btnSave_Click(sender, e);
        }
    }
}
