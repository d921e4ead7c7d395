namespace PROPHET2024
{
    partial class FrmLatLon
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.dataGridView1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            // 
            // FrmLatLon
            // 
            this.Name = "FrmLatLon";
            this.ResumeLayout(false);
        }
    }
}
