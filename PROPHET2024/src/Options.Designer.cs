namespace PROPHET2024
{
    partial class Options
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxReport;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.ComboBox comboLanguage;
        private System.Windows.Forms.Label labelFont;
        private System.Windows.Forms.ComboBox comboFontName;
        private System.Windows.Forms.NumericUpDown numericFontSize;
        private System.Windows.Forms.GroupBox groupBoxChart;
        private System.Windows.Forms.RadioButton radioSouth;
        private System.Windows.Forms.RadioButton radioNorth;
        private System.Windows.Forms.RadioButton radioEast;
        private System.Windows.Forms.CheckBox checkBoxBW;
        private System.Windows.Forms.Label labelRelSymbol;
        private System.Windows.Forms.TextBox textBoxRelSymbol;
        private System.Windows.Forms.Label labelOwnAddress;
        private System.Windows.Forms.TextBox textBoxOwnAddress;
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
            this.groupBoxReport = new System.Windows.Forms.GroupBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboLanguage = new System.Windows.Forms.ComboBox();
            this.labelFont = new System.Windows.Forms.Label();
            this.comboFontName = new System.Windows.Forms.ComboBox();
            this.numericFontSize = new System.Windows.Forms.NumericUpDown();
            this.groupBoxChart = new System.Windows.Forms.GroupBox();
            this.radioSouth = new System.Windows.Forms.RadioButton();
            this.radioNorth = new System.Windows.Forms.RadioButton();
            this.radioEast = new System.Windows.Forms.RadioButton();
            this.checkBoxBW = new System.Windows.Forms.CheckBox();
            this.labelRelSymbol = new System.Windows.Forms.Label();
            this.textBoxRelSymbol = new System.Windows.Forms.TextBox();
            this.labelOwnAddress = new System.Windows.Forms.Label();
            this.textBoxOwnAddress = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericFontSize)).BeginInit();
            this.groupBoxChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxReport
            // 
            this.groupBoxReport.Controls.Add(this.labelLanguage);
            this.groupBoxReport.Controls.Add(this.comboLanguage);
            this.groupBoxReport.Controls.Add(this.labelFont);
            this.groupBoxReport.Controls.Add(this.comboFontName);
            this.groupBoxReport.Controls.Add(this.numericFontSize);
            this.groupBoxReport.Location = new System.Drawing.Point(12, 12);
            this.groupBoxReport.Name = "groupBoxReport";
            this.groupBoxReport.Size = new System.Drawing.Size(336, 80);
            this.groupBoxReport.TabIndex = 0;
            this.groupBoxReport.TabStop = false;
            this.groupBoxReport.Text = "Reports";
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new System.Drawing.Point(12, 24);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Text = "Language";
            // 
            // comboLanguage
            // 
            this.comboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLanguage.Items.AddRange(new object[] { "English", "Malayalam", "Hindi", "Telugu", "Kannada", "Tamil" });
            this.comboLanguage.Location = new System.Drawing.Point(90, 20);
            this.comboLanguage.Name = "comboLanguage";
            this.comboLanguage.Size = new System.Drawing.Size(150, 21);
            this.comboLanguage.TabIndex = 1;
            // 
            // labelFont
            // 
            this.labelFont.AutoSize = true;
            this.labelFont.Location = new System.Drawing.Point(12, 52);
            this.labelFont.Name = "labelFont";
            this.labelFont.Text = "Font";
            // 
            // comboFontName
            // 
            this.comboFontName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboFontName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboFontName.Location = new System.Drawing.Point(90, 48);
            this.comboFontName.Name = "comboFontName";
            this.comboFontName.Size = new System.Drawing.Size(150, 21);
            this.comboFontName.TabIndex = 3;
            // 
            // numericFontSize
            // 
            this.numericFontSize.DecimalPlaces = 1;
            this.numericFontSize.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numericFontSize.Location = new System.Drawing.Point(250, 48);
            this.numericFontSize.Maximum = new decimal(new int[] { 72, 0, 0, 0 });
            this.numericFontSize.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.numericFontSize.Name = "numericFontSize";
            this.numericFontSize.Size = new System.Drawing.Size(74, 20);
            this.numericFontSize.TabIndex = 4;
            this.numericFontSize.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // groupBoxChart
            // 
            this.groupBoxChart.Controls.Add(this.radioSouth);
            this.groupBoxChart.Controls.Add(this.radioNorth);
            this.groupBoxChart.Controls.Add(this.radioEast);
            this.groupBoxChart.Controls.Add(this.checkBoxBW);
            this.groupBoxChart.Location = new System.Drawing.Point(12, 98);
            this.groupBoxChart.Name = "groupBoxChart";
            this.groupBoxChart.Size = new System.Drawing.Size(336, 72);
            this.groupBoxChart.TabIndex = 1;
            this.groupBoxChart.TabStop = false;
            this.groupBoxChart.Text = "Rasi chart";
            // 
            // radioSouth
            // 
            this.radioSouth.AutoSize = true;
            this.radioSouth.Location = new System.Drawing.Point(12, 22);
            this.radioSouth.Name = "radioSouth";
            this.radioSouth.TabIndex = 0;
            this.radioSouth.Text = "South Indian";
            // 
            // radioNorth
            // 
            this.radioNorth.AutoSize = true;
            this.radioNorth.Location = new System.Drawing.Point(116, 22);
            this.radioNorth.Name = "radioNorth";
            this.radioNorth.TabIndex = 1;
            this.radioNorth.Text = "North Indian";
            // 
            // radioEast
            // 
            this.radioEast.AutoSize = true;
            this.radioEast.Location = new System.Drawing.Point(220, 22);
            this.radioEast.Name = "radioEast";
            this.radioEast.TabIndex = 2;
            this.radioEast.Text = "East Indian";
            // 
            // checkBoxBW
            // 
            this.checkBoxBW.AutoSize = true;
            this.checkBoxBW.Location = new System.Drawing.Point(12, 46);
            this.checkBoxBW.Name = "checkBoxBW";
            this.checkBoxBW.TabIndex = 3;
            this.checkBoxBW.Text = "Black and white";
            // 
            // labelRelSymbol
            // 
            this.labelRelSymbol.AutoSize = true;
            this.labelRelSymbol.Location = new System.Drawing.Point(12, 184);
            this.labelRelSymbol.Name = "labelRelSymbol";
            this.labelRelSymbol.Text = "Religious symbol";
            // 
            // textBoxRelSymbol
            // 
            // The cover page prints it in Wingdings.
            this.textBoxRelSymbol.Font = new System.Drawing.Font("Wingdings", 14F);
            this.textBoxRelSymbol.Location = new System.Drawing.Point(120, 178);
            this.textBoxRelSymbol.Name = "textBoxRelSymbol";
            this.textBoxRelSymbol.Size = new System.Drawing.Size(60, 29);
            this.textBoxRelSymbol.TabIndex = 2;
            // 
            // labelOwnAddress
            // 
            this.labelOwnAddress.AutoSize = true;
            this.labelOwnAddress.Location = new System.Drawing.Point(12, 216);
            this.labelOwnAddress.Name = "labelOwnAddress";
            this.labelOwnAddress.Text = "Own address";
            // 
            // textBoxOwnAddress
            // 
            this.textBoxOwnAddress.AcceptsReturn = true;
            this.textBoxOwnAddress.Location = new System.Drawing.Point(12, 234);
            this.textBoxOwnAddress.Multiline = true;
            this.textBoxOwnAddress.Name = "textBoxOwnAddress";
            this.textBoxOwnAddress.Size = new System.Drawing.Size(336, 76);
            this.textBoxOwnAddress.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(192, 320);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 26);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(273, 320);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // Options
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 358);
            this.Controls.Add(this.groupBoxReport);
            this.Controls.Add(this.groupBoxChart);
            this.Controls.Add(this.labelRelSymbol);
            this.Controls.Add(this.textBoxRelSymbol);
            this.Controls.Add(this.labelOwnAddress);
            this.Controls.Add(this.textBoxOwnAddress);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Options";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.groupBoxReport.ResumeLayout(false);
            this.groupBoxReport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericFontSize)).EndInit();
            this.groupBoxChart.ResumeLayout(false);
            this.groupBoxChart.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
