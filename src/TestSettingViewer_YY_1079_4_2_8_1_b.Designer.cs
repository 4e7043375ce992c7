namespace MivoZa
{
    partial class TestSettingViewer_YY_1079_4_2_8_1_b
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.panelSignal = new System.Windows.Forms.Panel();
            this.comboBoxTimeStep = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxDCStep = new System.Windows.Forms.ComboBox();
            this.comboBoxEndDC = new System.Windows.Forms.ComboBox();
            this.comboBoxInitDC = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelInitDC = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panelSignal.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(3, 63);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(821, 167);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            // 
            // panelSignal
            // 
            this.panelSignal.Controls.Add(this.comboBoxTimeStep);
            this.panelSignal.Controls.Add(this.label7);
            this.panelSignal.Controls.Add(this.comboBoxDCStep);
            this.panelSignal.Controls.Add(this.comboBoxEndDC);
            this.panelSignal.Controls.Add(this.comboBoxInitDC);
            this.panelSignal.Controls.Add(this.label5);
            this.panelSignal.Controls.Add(this.label3);
            this.panelSignal.Controls.Add(this.labelInitDC);
            this.panelSignal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSignal.Location = new System.Drawing.Point(3, 0);
            this.panelSignal.Name = "panelSignal";
            this.panelSignal.Size = new System.Drawing.Size(821, 63);
            this.panelSignal.TabIndex = 9;
            // 
            // comboBoxTimeStep
            // 
            this.comboBoxTimeStep.FormattingEnabled = true;
            this.comboBoxTimeStep.Items.AddRange(new object[] {
            "2 sec.",
            "5 sec.",
            "10 sec.",
            "15 sec.",
            "20 sec."});
            this.comboBoxTimeStep.Location = new System.Drawing.Point(324, 35);
            this.comboBoxTimeStep.Name = "comboBoxTimeStep";
            this.comboBoxTimeStep.Size = new System.Drawing.Size(73, 23);
            this.comboBoxTimeStep.TabIndex = 21;
            this.comboBoxTimeStep.Text = "2 sec.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(220, 38);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(98, 15);
            this.label7.TabIndex = 19;
            this.label7.Text = "请选择间隔时间";
            // 
            // comboBoxDCStep
            // 
            this.comboBoxDCStep.FormattingEnabled = true;
            this.comboBoxDCStep.Items.AddRange(new object[] {
            "2 mV",
            "5 mV",
            "10 mV",
            "15 mV",
            "20 mV"});
            this.comboBoxDCStep.Location = new System.Drawing.Point(107, 35);
            this.comboBoxDCStep.Name = "comboBoxDCStep";
            this.comboBoxDCStep.Size = new System.Drawing.Size(73, 23);
            this.comboBoxDCStep.TabIndex = 18;
            this.comboBoxDCStep.Text = "2 mV";
            // 
            // comboBoxEndDC
            // 
            this.comboBoxEndDC.FormattingEnabled = true;
            this.comboBoxEndDC.Items.AddRange(new object[] {
            "350 mV",
            "400 mV",
            "450 mV",
            "500 mV",
            "550 mV",
            "600 mV",
            "650 mV",
            "700 mV",
            "750 mV",
            "800 mV",
            "850 mV",
            "900 mV",
            "950 mV",
            "1000 mV"});
            this.comboBoxEndDC.Location = new System.Drawing.Point(324, 5);
            this.comboBoxEndDC.Name = "comboBoxEndDC";
            this.comboBoxEndDC.Size = new System.Drawing.Size(73, 23);
            this.comboBoxEndDC.TabIndex = 17;
            this.comboBoxEndDC.Text = "350 mV";
            // 
            // comboBoxInitDC
            // 
            this.comboBoxInitDC.FormattingEnabled = true;
            this.comboBoxInitDC.Items.AddRange(new object[] {
            "300 mV",
            "320 mV",
            "340 mV",
            "360 mV",
            "380 mV",
            "400 mV",
            "420 mV",
            "440 mV",
            "460 mV",
            "480 mV",
            "500 mV",
            "520 mV",
            "540 mV",
            "560 mV",
            "580 mV",
            "600 mV",
            "620 mV",
            "640 mV",
            "660 mV",
            "680 mV",
            "700 mV",
            "720 mV",
            "740 mV",
            "760 mV",
            "780 mV",
            "800 mV",
            "820 mV",
            "840 mV",
            "860 mV",
            "880 mV",
            "900 mV",
            "920 mV",
            "940 mV",
            "960 mV",
            "980 mV"});
            this.comboBoxInitDC.Location = new System.Drawing.Point(107, 5);
            this.comboBoxInitDC.Name = "comboBoxInitDC";
            this.comboBoxInitDC.Size = new System.Drawing.Size(73, 23);
            this.comboBoxInitDC.TabIndex = 16;
            this.comboBoxInitDC.Text = "300 mV";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 15);
            this.label5.TabIndex = 13;
            this.label5.Text = "请选择电压间隔";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(220, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 15);
            this.label3.TabIndex = 10;
            this.label3.Text = "请选择终止电压";
            // 
            // labelInitDC
            // 
            this.labelInitDC.AutoSize = true;
            this.labelInitDC.Location = new System.Drawing.Point(3, 8);
            this.labelInitDC.Name = "labelInitDC";
            this.labelInitDC.Size = new System.Drawing.Size(98, 15);
            this.labelInitDC.TabIndex = 7;
            this.labelInitDC.Text = "请选择起始电压";
            // 
            // TestSettingViewer_YY_1079_4_2_8_1_b
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelSignal);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1079_4_2_8_1_b";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(834, 230);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelSignal.ResumeLayout(false);
            this.panelSignal.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Panel panelSignal;
        private System.Windows.Forms.ComboBox comboBoxTimeStep;
        protected System.Windows.Forms.Label label7;
        protected System.Windows.Forms.ComboBox comboBoxDCStep;
        protected System.Windows.Forms.ComboBox comboBoxEndDC;
        protected System.Windows.Forms.ComboBox comboBoxInitDC;
        protected System.Windows.Forms.Label label5;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.Label labelInitDC;
    }
}
