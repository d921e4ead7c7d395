namespace PROPHET2024
{
    partial class FrmMalayalam
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelYear;
        private System.Windows.Forms.NumericUpDown nudYear;
        private System.Windows.Forms.Label labelMonth;
        private System.Windows.Forms.ComboBox cbMonth;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.NumericUpDown nudDate;
        private System.Windows.Forms.GroupBox groupBoxTime;
        private System.Windows.Forms.RadioButton rbDay;
        private System.Windows.Forms.RadioButton rbNight;
        private System.Windows.Forms.NumericUpDown nudNazika;
        private System.Windows.Forms.Label labelNazika;
        private System.Windows.Forms.NumericUpDown nudVinazika;
        private System.Windows.Forms.Label labelVinazika;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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
            this.labelYear = new System.Windows.Forms.Label();
            this.nudYear = new System.Windows.Forms.NumericUpDown();
            this.labelMonth = new System.Windows.Forms.Label();
            this.cbMonth = new System.Windows.Forms.ComboBox();
            this.labelDate = new System.Windows.Forms.Label();
            this.nudDate = new System.Windows.Forms.NumericUpDown();
            this.groupBoxTime = new System.Windows.Forms.GroupBox();
            this.rbDay = new System.Windows.Forms.RadioButton();
            this.rbNight = new System.Windows.Forms.RadioButton();
            this.nudNazika = new System.Windows.Forms.NumericUpDown();
            this.labelNazika = new System.Windows.Forms.Label();
            this.nudVinazika = new System.Windows.Forms.NumericUpDown();
            this.labelVinazika = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNazika)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVinazika)).BeginInit();
            this.groupBoxTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelYear
            // 
            this.labelYear.AutoSize = true;
            this.labelYear.Location = new System.Drawing.Point(12, 15);
            this.labelYear.Name = "labelYear";
            this.labelYear.Text = "Year (Kollam era)";
            // 
            // nudYear
            // 
            this.nudYear.Location = new System.Drawing.Point(130, 12);
            this.nudYear.Maximum = new decimal(new int[] { 1202, 0, 0, 0 });
            this.nudYear.Minimum = new decimal(new int[] { 1197, 0, 0, 0 });
            this.nudYear.Name = "nudYear";
            this.nudYear.Size = new System.Drawing.Size(70, 20);
            this.nudYear.TabIndex = 0;
            this.nudYear.Value = new decimal(new int[] { 1197, 0, 0, 0 });
            // 
            // labelMonth
            // 
            this.labelMonth.AutoSize = true;
            this.labelMonth.Location = new System.Drawing.Point(12, 42);
            this.labelMonth.Name = "labelMonth";
            this.labelMonth.Text = "Month";
            // 
            // cbMonth
            // 
            this.cbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMonth.Location = new System.Drawing.Point(130, 39);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new System.Drawing.Size(150, 21);
            this.cbMonth.TabIndex = 1;
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(12, 69);
            this.labelDate.Name = "labelDate";
            this.labelDate.Text = "Date";
            // 
            // nudDate
            // 
            this.nudDate.Location = new System.Drawing.Point(130, 66);
            this.nudDate.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.nudDate.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudDate.Name = "nudDate";
            this.nudDate.Size = new System.Drawing.Size(70, 20);
            this.nudDate.TabIndex = 2;
            this.nudDate.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // groupBoxTime
            // 
            this.groupBoxTime.Controls.Add(this.rbDay);
            this.groupBoxTime.Controls.Add(this.rbNight);
            this.groupBoxTime.Controls.Add(this.nudNazika);
            this.groupBoxTime.Controls.Add(this.labelNazika);
            this.groupBoxTime.Controls.Add(this.nudVinazika);
            this.groupBoxTime.Controls.Add(this.labelVinazika);
            this.groupBoxTime.Location = new System.Drawing.Point(12, 95);
            this.groupBoxTime.Name = "groupBoxTime";
            this.groupBoxTime.Size = new System.Drawing.Size(300, 75);
            this.groupBoxTime.TabIndex = 3;
            this.groupBoxTime.TabStop = false;
            this.groupBoxTime.Text = "Time";
            // 
            // rbDay
            // 
            this.rbDay.AutoSize = true;
            this.rbDay.Checked = true;
            this.rbDay.Location = new System.Drawing.Point(10, 19);
            this.rbDay.Name = "rbDay";
            this.rbDay.TabIndex = 0;
            this.rbDay.TabStop = true;
            this.rbDay.Text = "After sunrise";
            // 
            // rbNight
            // 
            this.rbNight.AutoSize = true;
            this.rbNight.Location = new System.Drawing.Point(150, 19);
            this.rbNight.Name = "rbNight";
            this.rbNight.TabIndex = 1;
            this.rbNight.Text = "After sunset";
            // 
            // nudNazika
            // 
            this.nudNazika.Location = new System.Drawing.Point(10, 45);
            this.nudNazika.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nudNazika.Name = "nudNazika";
            this.nudNazika.Size = new System.Drawing.Size(50, 20);
            this.nudNazika.TabIndex = 2;
            // 
            // labelNazika
            // 
            this.labelNazika.AutoSize = true;
            this.labelNazika.Location = new System.Drawing.Point(65, 48);
            this.labelNazika.Name = "labelNazika";
            this.labelNazika.Text = "Nazhika";
            // 
            // nudVinazika
            // 
            this.nudVinazika.Location = new System.Drawing.Point(150, 45);
            this.nudVinazika.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nudVinazika.Name = "nudVinazika";
            this.nudVinazika.Size = new System.Drawing.Size(50, 20);
            this.nudVinazika.TabIndex = 3;
            // 
            // labelVinazika
            // 
            this.labelVinazika.AutoSize = true;
            this.labelVinazika.Location = new System.Drawing.Point(205, 48);
            this.labelVinazika.Name = "labelVinazika";
            this.labelVinazika.Text = "Vinazhika";
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(12, 176);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(300, 30);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(156, 212);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 24);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 212);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmMalayalam
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 248);
            this.Controls.Add(this.labelYear);
            this.Controls.Add(this.nudYear);
            this.Controls.Add(this.labelMonth);
            this.Controls.Add(this.cbMonth);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.nudDate);
            this.Controls.Add(this.groupBoxTime);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMalayalam";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Malayalam date";
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNazika)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVinazika)).EndInit();
            this.groupBoxTime.ResumeLayout(false);
            this.groupBoxTime.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
