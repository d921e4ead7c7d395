namespace PROPHET2024
{
    partial class frmYearlyPanchangam
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePickFrom;
        private System.Windows.Forms.DateTimePicker dateTimePickTo;
        private System.Windows.Forms.GroupBox GBoxPlace;
        private System.Windows.Forms.ComboBox DistCB;
        private System.Windows.Forms.Label labelLatLon;
        private System.Windows.Forms.GroupBox groupBoxItems;
        private System.Windows.Forms.CheckBox checkBoxRahuKal;
        private System.Windows.Forms.CheckBox checkBoxGulika;
        private System.Windows.Forms.CheckBox checkBoxStar;
        private System.Windows.Forms.CheckBox checkBoxThithi;
        private System.Windows.Forms.CheckBox checkBoxKarana;
        private System.Windows.Forms.CheckBox checkBoxNithyaYoga;
        private System.Windows.Forms.Button BtnPDF;
        private System.Windows.Forms.Button BtnWord;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePickFrom = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickTo = new System.Windows.Forms.DateTimePicker();
            this.GBoxPlace = new System.Windows.Forms.GroupBox();
            this.DistCB = new System.Windows.Forms.ComboBox();
            this.labelLatLon = new System.Windows.Forms.Label();
            this.groupBoxItems = new System.Windows.Forms.GroupBox();
            this.checkBoxRahuKal = new System.Windows.Forms.CheckBox();
            this.checkBoxGulika = new System.Windows.Forms.CheckBox();
            this.checkBoxStar = new System.Windows.Forms.CheckBox();
            this.checkBoxThithi = new System.Windows.Forms.CheckBox();
            this.checkBoxKarana = new System.Windows.Forms.CheckBox();
            this.checkBoxNithyaYoga = new System.Windows.Forms.CheckBox();
            this.BtnPDF = new System.Windows.Forms.Button();
            this.BtnWord = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.GBoxPlace.SuspendLayout();
            this.groupBoxItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dateTimePickFrom);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dateTimePickTo);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(336, 80);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Period";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Text = "From";
            // 
            // dateTimePickFrom
            // 
            this.dateTimePickFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickFrom.Location = new System.Drawing.Point(60, 20);
            this.dateTimePickFrom.MaxDate = new System.DateTime(2026, 12, 31, 0, 0, 0, 0);
            this.dateTimePickFrom.MinDate = new System.DateTime(2022, 1, 1, 0, 0, 0, 0);
            this.dateTimePickFrom.Name = "dateTimePickFrom";
            this.dateTimePickFrom.Size = new System.Drawing.Size(150, 20);
            this.dateTimePickFrom.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 52);
            this.label2.Name = "label2";
            this.label2.Text = "To";
            // 
            // dateTimePickTo
            // 
            this.dateTimePickTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickTo.Location = new System.Drawing.Point(60, 48);
            this.dateTimePickTo.MaxDate = new System.DateTime(2026, 12, 31, 0, 0, 0, 0);
            this.dateTimePickTo.MinDate = new System.DateTime(2022, 1, 1, 0, 0, 0, 0);
            this.dateTimePickTo.Name = "dateTimePickTo";
            this.dateTimePickTo.Size = new System.Drawing.Size(150, 20);
            this.dateTimePickTo.TabIndex = 3;
            // 
            // GBoxPlace
            // 
            this.GBoxPlace.Controls.Add(this.DistCB);
            this.GBoxPlace.Controls.Add(this.labelLatLon);
            this.GBoxPlace.Location = new System.Drawing.Point(12, 98);
            this.GBoxPlace.Name = "GBoxPlace";
            this.GBoxPlace.Size = new System.Drawing.Size(336, 72);
            this.GBoxPlace.TabIndex = 1;
            this.GBoxPlace.TabStop = false;
            this.GBoxPlace.Text = "Place";
            // 
            // DistCB
            // 
            this.DistCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DistCB.Location = new System.Drawing.Point(12, 20);
            this.DistCB.Name = "DistCB";
            this.DistCB.Size = new System.Drawing.Size(312, 21);
            this.DistCB.TabIndex = 0;
            this.DistCB.SelectedIndexChanged += new System.EventHandler(this.DistCB_SelectedIndexChanged);
            // 
            // labelLatLon
            // 
            this.labelLatLon.Location = new System.Drawing.Point(12, 48);
            this.labelLatLon.Name = "labelLatLon";
            this.labelLatLon.Size = new System.Drawing.Size(312, 16);
            // 
            // groupBoxItems
            // 
            this.groupBoxItems.Controls.Add(this.checkBoxRahuKal);
            this.groupBoxItems.Controls.Add(this.checkBoxGulika);
            this.groupBoxItems.Controls.Add(this.checkBoxStar);
            this.groupBoxItems.Controls.Add(this.checkBoxThithi);
            this.groupBoxItems.Controls.Add(this.checkBoxKarana);
            this.groupBoxItems.Controls.Add(this.checkBoxNithyaYoga);
            this.groupBoxItems.Location = new System.Drawing.Point(12, 176);
            this.groupBoxItems.Name = "groupBoxItems";
            this.groupBoxItems.Size = new System.Drawing.Size(336, 96);
            this.groupBoxItems.TabIndex = 2;
            this.groupBoxItems.TabStop = false;
            this.groupBoxItems.Text = "Include";
            // 
            // checkBoxRahuKal
            // 
            this.checkBoxRahuKal.AutoSize = true;
            this.checkBoxRahuKal.Checked = true;
            this.checkBoxRahuKal.Location = new System.Drawing.Point(12, 20);
            this.checkBoxRahuKal.Name = "checkBoxRahuKal";
            this.checkBoxRahuKal.TabIndex = 0;
            this.checkBoxRahuKal.Text = "Rahu kalam";
            // 
            // checkBoxGulika
            // 
            this.checkBoxGulika.AutoSize = true;
            this.checkBoxGulika.Checked = true;
            this.checkBoxGulika.Location = new System.Drawing.Point(12, 44);
            this.checkBoxGulika.Name = "checkBoxGulika";
            this.checkBoxGulika.TabIndex = 1;
            this.checkBoxGulika.Text = "Gulika and planet hours";
            // 
            // checkBoxStar
            // 
            this.checkBoxStar.AutoSize = true;
            this.checkBoxStar.Checked = true;
            this.checkBoxStar.Location = new System.Drawing.Point(12, 68);
            this.checkBoxStar.Name = "checkBoxStar";
            this.checkBoxStar.TabIndex = 2;
            this.checkBoxStar.Text = "Star";
            // 
            // checkBoxThithi
            // 
            this.checkBoxThithi.AutoSize = true;
            this.checkBoxThithi.Checked = true;
            this.checkBoxThithi.Location = new System.Drawing.Point(170, 20);
            this.checkBoxThithi.Name = "checkBoxThithi";
            this.checkBoxThithi.TabIndex = 3;
            this.checkBoxThithi.Text = "Thithi";
            // 
            // checkBoxKarana
            // 
            this.checkBoxKarana.AutoSize = true;
            this.checkBoxKarana.Checked = true;
            this.checkBoxKarana.Location = new System.Drawing.Point(170, 44);
            this.checkBoxKarana.Name = "checkBoxKarana";
            this.checkBoxKarana.TabIndex = 4;
            this.checkBoxKarana.Text = "Karanam";
            // 
            // checkBoxNithyaYoga
            // 
            this.checkBoxNithyaYoga.AutoSize = true;
            this.checkBoxNithyaYoga.Checked = true;
            this.checkBoxNithyaYoga.Location = new System.Drawing.Point(170, 68);
            this.checkBoxNithyaYoga.Name = "checkBoxNithyaYoga";
            this.checkBoxNithyaYoga.TabIndex = 5;
            this.checkBoxNithyaYoga.Text = "Nithya yoga";
            // 
            // BtnPDF
            // 
            this.BtnPDF.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.BtnPDF.Enabled = false;
            this.BtnPDF.Location = new System.Drawing.Point(192, 282);
            this.BtnPDF.Name = "BtnPDF";
            this.BtnPDF.Size = new System.Drawing.Size(75, 30);
            this.BtnPDF.TabIndex = 3;
            this.BtnPDF.Text = "&PDF";
            this.BtnPDF.UseVisualStyleBackColor = true;
            this.BtnPDF.Click += new System.EventHandler(this.BtnOutput_Click);
            // 
            // BtnWord
            // 
            this.BtnWord.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnWord.Enabled = false;
            this.BtnWord.Image = PROPHET2024.Properties.Resources.word4;
            this.BtnWord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnWord.Location = new System.Drawing.Point(273, 282);
            this.BtnWord.Name = "BtnWord";
            this.BtnWord.Size = new System.Drawing.Size(75, 30);
            this.BtnWord.TabIndex = 4;
            this.BtnWord.Text = "&Word";
            this.BtnWord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnWord.UseVisualStyleBackColor = true;
            this.BtnWord.Click += new System.EventHandler(this.BtnOutput_Click);
            // 
            // frmYearlyPanchangam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 324);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GBoxPlace);
            this.Controls.Add(this.groupBoxItems);
            this.Controls.Add(this.BtnPDF);
            this.Controls.Add(this.BtnWord);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmYearlyPanchangam";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Yearly Panchanga";
            this.Load += new System.EventHandler(this.frmYearlyPanchangam_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.GBoxPlace.ResumeLayout(false);
            this.groupBoxItems.ResumeLayout(false);
            this.groupBoxItems.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
