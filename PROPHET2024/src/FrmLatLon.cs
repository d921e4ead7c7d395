using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Windows.Forms;
using Astrology;

namespace PROPHET2024
{
    /// <summary>
    /// Grid editor of the places (table LatLon) that the input dialogs list.
    /// </summary>
    public partial class FrmLatLon : FormDatabase
    {
        // Captions for the columns after ID, in table order.
        static readonly string[] Headers = { "Place", "Lat. deg", "Lat. min", "N/S", "Lon. deg", "Lon. min", "E/W", "Zone hours (+5)", "Zone min", "Zone name" };

        // mode: FrmMain2 passes 0, the only mode.
        public FrmLatLon(int mode)
            : base("Latitude Longitude", new SQLiteCommand("SELECT * FROM LatLon ORDER BY PLACE", new SQLiteConnection(Miscellaneous.GetSQLiteLatLonURI())))
        {
            InitializeComponent();
            Adapter.RowUpdated += Adapter_RowUpdated;
        }

        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dataGridView1.Columns[0].Visible = false;
            dataGridView1.Columns[1].Width = 200;
            for (int i = 1; i < dataGridView1.Columns.Count && i <= Headers.Length; i++)
                dataGridView1.Columns[i].HeaderText = Headers[i - 1];
        }

        // A new row takes the ID the database gave it, so it can be edited again before the
        // window closes.
        private void Adapter_RowUpdated(object sender, RowUpdatedEventArgs e)
        {
            if (e.StatementType == StatementType.Insert && e.Status == UpdateStatus.Continue)
                e.Row["ID"] = ((SQLiteConnection)e.Command.Connection).LastInsertRowId;
        }
    }
}
