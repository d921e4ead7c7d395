using System;
using System.Data;
using System.Data.SQLite;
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

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited before the changed rows are collected.
            Validate();
            BindingContext[Table].EndCurrentEdit();
            try
            {
                Adapter.Update(Table);
            }
            catch (Exception ex) when (ex is SQLiteException || ex is DBConcurrencyException || ex is InvalidOperationException)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FormDatabase_FormClosing(object sender, FormClosingEventArgs e)
        {
            Validate();
            if (Table.GetChanges() != null && MessageBox.Show("Save the changes in " + Text + "?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                btnSave_Click(sender, e);
        }
    }
}
