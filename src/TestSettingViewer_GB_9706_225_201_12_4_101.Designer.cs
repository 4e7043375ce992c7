namespace MivoZa {
    partial class TestSettingViewer_GB_9706_225_201_12_4_101 {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.panelParameter = new System.Windows.Forms.Panel();
            this.labelNegDCOffsetEndMV = new System.Windows.Forms.Label();
            this.labelNegDCOffsetBeginMV = new System.Windows.Forms.Label();
            this.numNegDCOffsetEnd = new System.Windows.Forms.NumericUpDown();
            this.labelNegDCOffsetEnd = new System.Windows.Forms.Label();
            this.numNegDCOffsetBegin = new System.Windows.Forms.NumericUpDown();
            this.labelNegDCOffsetBegin = new System.Windows.Forms.Label();
            this.radioNegDC = new System.Windows.Forms.RadioButton();
            this.radioPosDC = new System.Windows.Forms.RadioButton();
            this.labelAmpUnit = new System.Windows.Forms.Label();
            this.numAmplitude = new System.Windows.Forms.NumericUpDown();
            this.labelAmplitude = new System.Windows.Forms.Label();
            this.labelDCDurationSec = new System.Windows.Forms.Label();
            this.numDCDuration = new System.Windows.Forms.NumericUpDown();
            this.labelDCDuration = new System.Windows.Forms.Label();
            this.labelDCOffsetMv = new System.Windows.Forms.Label();
            this.numDCOffsetStep = new System.Windows.Forms.NumericUpDown();
            this.labelDCOffsetStep = new System.Windows.Forms.Label();
            this.labelPosDCOffsetEndMV = new System.Windows.Forms.Label();
            this.labelPosDCOffsetBeginMV = new System.Windows.Forms.Label();
            this.numPosDCOffsetEnd = new System.Windows.Forms.NumericUpDown();
            this.labelPosDCOffsetEnd = new System.Windows.Forms.Label();
            this.numPosDCOffsetBegin = new System.Windows.Forms.NumericUpDown();
            this.labelPosDCOffsetBegin = new System.Windows.Forms.Label();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colTest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.col2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.panelParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNegDCOffsetEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNegDCOffsetBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAmplitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDCDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDCOffsetStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPosDCOffsetEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPosDCOffsetBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panelParameter
            // 
            this.panelParameter.Controls.Add(this.labelNegDCOffsetEndMV);
            this.panelParameter.Controls.Add(this.labelNegDCOffsetBeginMV);
            this.panelParameter.Controls.Add(this.numNegDCOffsetEnd);
            this.panelParameter.Controls.Add(this.labelNegDCOffsetEnd);
            this.panelParameter.Controls.Add(this.numNegDCOffsetBegin);
            this.panelParameter.Controls.Add(this.labelNegDCOffsetBegin);
            this.panelParameter.Controls.Add(this.radioNegDC);
            this.panelParameter.Controls.Add(this.radioPosDC);
            this.panelParameter.Controls.Add(this.labelAmpUnit);
            this.panelParameter.Controls.Add(this.numAmplitude);
            this.panelParameter.Controls.Add(this.labelAmplitude);
            this.panelParameter.Controls.Add(this.labelDCDurationSec);
            this.panelParameter.Controls.Add(this.numDCDuration);
            this.panelParameter.Controls.Add(this.labelDCDuration);
            this.panelParameter.Controls.Add(this.labelDCOffsetMv);
            this.panelParameter.Controls.Add(this.numDCOffsetStep);
            this.panelParameter.Controls.Add(this.labelDCOffsetStep);
            this.panelParameter.Controls.Add(this.labelPosDCOffsetEndMV);
            this.panelParameter.Controls.Add(this.labelPosDCOffsetBeginMV);
            this.panelParameter.Controls.Add(this.numPosDCOffsetEnd);
            this.panelParameter.Controls.Add(this.labelPosDCOffsetEnd);
            this.panelParameter.Controls.Add(this.numPosDCOffsetBegin);
            this.panelParameter.Controls.Add(this.labelPosDCOffsetBegin);
            this.panelParameter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelParameter.Location = new System.Drawing.Point(3, 0);
            this.panelParameter.Name = "panelParameter";
            this.panelParameter.Size = new System.Drawing.Size(765, 152);
            this.panelParameter.TabIndex = 0;
            // 
            // labelNegDCOffsetEndMV
            // 
            this.labelNegDCOffsetEndMV.AutoSize = true;
            this.labelNegDCOffsetEndMV.Location = new System.Drawing.Point(434, 62);
            this.labelNegDCOffsetEndMV.Name = "labelNegDCOffsetEndMV";
            this.labelNegDCOffsetEndMV.Size = new System.Drawing.Size(25, 15);
            this.labelNegDCOffsetEndMV.TabIndex = 22;
            this.labelNegDCOffsetEndMV.Text = "mV";
            this.labelNegDCOffsetEndMV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNegDCOffsetBeginMV
            // 
            this.labelNegDCOffsetBeginMV.AutoSize = true;
            this.labelNegDCOffsetBeginMV.Location = new System.Drawing.Point(434, 32);
            this.labelNegDCOffsetBeginMV.Name = "labelNegDCOffsetBeginMV";
            this.labelNegDCOffsetBeginMV.Size = new System.Drawing.Size(25, 15);
            this.labelNegDCOffsetBeginMV.TabIndex = 21;
            this.labelNegDCOffsetBeginMV.Text = "mV";
            this.labelNegDCOffsetBeginMV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numNegDCOffsetEnd
            // 
            this.numNegDCOffsetEnd.AccessibleName = "numDCOffsetEnd";
            this.numNegDCOffsetEnd.AutoSize = true;
            this.numNegDCOffsetEnd.Enabled = false;
            this.numNegDCOffsetEnd.Location = new System.Drawing.Point(376, 60);
            this.numNegDCOffsetEnd.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numNegDCOffsetEnd.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.numNegDCOffsetEnd.Name = "numNegDCOffsetEnd";
            this.numNegDCOffsetEnd.Size = new System.Drawing.Size(58, 23);
            this.numNegDCOffsetEnd.TabIndex = 20;
            this.numNegDCOffsetEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNegDCOffsetEnd.Value = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            // 
            // labelNegDCOffsetEnd
            // 
            this.labelNegDCOffsetEnd.AutoSize = true;
            this.labelNegDCOffsetEnd.Location = new System.Drawing.Point(259, 62);
            this.labelNegDCOffsetEnd.Name = "labelNegDCOffsetEnd";
            this.labelNegDCOffsetEnd.Size = new System.Drawing.Size(114, 15);
            this.labelNegDCOffsetEnd.TabIndex = 19;
            this.labelNegDCOffsetEnd.Text = "负直流偏移结束值:";
            this.labelNegDCOffsetEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numNegDCOffsetBegin
            // 
            this.numNegDCOffsetBegin.AccessibleName = "numDCOffsetBegin";
            this.numNegDCOffsetBegin.AutoSize = true;
            this.numNegDCOffsetBegin.Enabled = false;
            this.numNegDCOffsetBegin.Location = new System.Drawing.Point(376, 30);
            this.numNegDCOffsetBegin.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numNegDCOffsetBegin.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.numNegDCOffsetBegin.Name = "numNegDCOffsetBegin";
            this.numNegDCOffsetBegin.Size = new System.Drawing.Size(58, 23);
            this.numNegDCOffsetBegin.TabIndex = 18;
            this.numNegDCOffsetBegin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNegDCOffsetBegin.Value = new decimal(new int[] { 300, 0, 0, -2147483648 });
            // 
            // labelNegDCOffsetBegin
            // 
            this.labelNegDCOffsetBegin.AutoSize = true;
            this.labelNegDCOffsetBegin.Location = new System.Drawing.Point(259, 32);
            this.labelNegDCOffsetBegin.Name = "labelNegDCOffsetBegin";
            this.labelNegDCOffsetBegin.Size = new System.Drawing.Size(114, 15);
            this.labelNegDCOffsetBegin.TabIndex = 17;
            this.labelNegDCOffsetBegin.Text = "负直流偏移起始值:";
            this.labelNegDCOffsetBegin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioNegDC
            // 
            this.radioNegDC.AutoSize = true;
            this.radioNegDC.Location = new System.Drawing.Point(237, 36);
            this.radioNegDC.Name = "radioNegDC";
            this.radioNegDC.Size = new System.Drawing.Size(14, 13);
            this.radioNegDC.TabIndex = 16;
            this.radioNegDC.UseVisualStyleBackColor = true;
            this.radioNegDC.CheckedChanged += new System.EventHandler(this.onRadioDCSignCheckedChanged);
            // 
            // radioPosDC
            // 
            this.radioPosDC.AutoSize = true;
            this.radioPosDC.Checked = true;
            this.radioPosDC.Location = new System.Drawing.Point(3, 36);
            this.radioPosDC.Name = "radioPosDC";
            this.radioPosDC.Size = new System.Drawing.Size(14, 13);
            this.radioPosDC.TabIndex = 15;
            this.radioPosDC.TabStop = true;
            this.radioPosDC.UseVisualStyleBackColor = true;
            this.radioPosDC.CheckedChanged += new System.EventHandler(this.onRadioDCSignCheckedChanged);
            // 
            // labelAmpUnit
            // 
            this.labelAmpUnit.AutoSize = true;
            this.labelAmpUnit.Location = new System.Drawing.Point(129, 2);
            this.labelAmpUnit.Name = "labelAmpUnit";
            this.labelAmpUnit.Size = new System.Drawing.Size(25, 15);
            this.labelAmpUnit.TabIndex = 14;
            this.labelAmpUnit.Text = "mV";
            // 
            // numAmplitude
            // 
            this.numAmplitude.AutoSize = true;
            this.numAmplitude.DecimalPlaces = 2;
            this.numAmplitude.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numAmplitude.Location = new System.Drawing.Point(71, 0);
            this.numAmplitude.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.numAmplitude.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.numAmplitude.Name = "numAmplitude";
            this.numAmplitude.Size = new System.Drawing.Size(58, 23);
            this.numAmplitude.TabIndex = 13;
            this.numAmplitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAmplitude.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelAmplitude
            // 
            this.labelAmplitude.AutoSize = true;
            this.labelAmplitude.Location = new System.Drawing.Point(3, 4);
            this.labelAmplitude.Name = "labelAmplitude";
            this.labelAmplitude.Size = new System.Drawing.Size(62, 15);
            this.labelAmplitude.TabIndex = 12;
            this.labelAmplitude.Text = "测试振幅:";
            this.labelAmplitude.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDCDurationSec
            // 
            this.labelDCDurationSec.AutoSize = true;
            this.labelDCDurationSec.Location = new System.Drawing.Point(142, 123);
            this.labelDCDurationSec.Name = "labelDCDurationSec";
            this.labelDCDurationSec.Size = new System.Drawing.Size(24, 15);
            this.labelDCDurationSec.TabIndex = 11;
            this.labelDCDurationSec.Text = "sec";
            this.labelDCDurationSec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numDCDuration
            // 
            this.numDCDuration.AccessibleName = "numDuration";
            this.numDCDuration.AutoSize = true;
            this.numDCDuration.Location = new System.Drawing.Point(84, 121);
            this.numDCDuration.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.numDCDuration.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDCDuration.Name = "numDCDuration";
            this.numDCDuration.Size = new System.Drawing.Size(58, 23);
            this.numDCDuration.TabIndex = 10;
            this.numDCDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDCDuration.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // labelDCDuration
            // 
            this.labelDCDuration.AutoSize = true;
            this.labelDCDuration.Location = new System.Drawing.Point(3, 123);
            this.labelDCDuration.Name = "labelDCDuration";
            this.labelDCDuration.Size = new System.Drawing.Size(36, 15);
            this.labelDCDuration.TabIndex = 9;
            this.labelDCDuration.Text = "间隔:";
            this.labelDCDuration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDCOffsetMv
            // 
            this.labelDCOffsetMv.AutoSize = true;
            this.labelDCOffsetMv.Location = new System.Drawing.Point(142, 93);
            this.labelDCOffsetMv.Name = "labelDCOffsetMv";
            this.labelDCOffsetMv.Size = new System.Drawing.Size(25, 15);
            this.labelDCOffsetMv.TabIndex = 8;
            this.labelDCOffsetMv.Text = "mV";
            this.labelDCOffsetMv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numDCOffsetStep
            // 
            this.numDCOffsetStep.AccessibleName = "numDCOffsetStep";
            this.numDCOffsetStep.AutoSize = true;
            this.numDCOffsetStep.Location = new System.Drawing.Point(84, 91);
            this.numDCOffsetStep.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numDCOffsetStep.Name = "numDCOffsetStep";
            this.numDCOffsetStep.Size = new System.Drawing.Size(58, 23);
            this.numDCOffsetStep.TabIndex = 7;
            this.numDCOffsetStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDCOffsetStep.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // labelDCOffsetStep
            // 
            this.labelDCOffsetStep.AutoSize = true;
            this.labelDCOffsetStep.Location = new System.Drawing.Point(3, 93);
            this.labelDCOffsetStep.Name = "labelDCOffsetStep";
            this.labelDCOffsetStep.Size = new System.Drawing.Size(75, 15);
            this.labelDCOffsetStep.TabIndex = 6;
            this.labelDCOffsetStep.Text = "步进电压值:";
            this.labelDCOffsetStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPosDCOffsetEndMV
            // 
            this.labelPosDCOffsetEndMV.AutoSize = true;
            this.labelPosDCOffsetEndMV.Location = new System.Drawing.Point(197, 62);
            this.labelPosDCOffsetEndMV.Name = "labelPosDCOffsetEndMV";
            this.labelPosDCOffsetEndMV.Size = new System.Drawing.Size(25, 15);
            this.labelPosDCOffsetEndMV.TabIndex = 5;
            this.labelPosDCOffsetEndMV.Text = "mV";
            this.labelPosDCOffsetEndMV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPosDCOffsetBeginMV
            // 
            this.labelPosDCOffsetBeginMV.AutoSize = true;
            this.labelPosDCOffsetBeginMV.Location = new System.Drawing.Point(197, 32);
            this.labelPosDCOffsetBeginMV.Name = "labelPosDCOffsetBeginMV";
            this.labelPosDCOffsetBeginMV.Size = new System.Drawing.Size(34, 15);
            this.labelPosDCOffsetBeginMV.TabIndex = 4;
            this.labelPosDCOffsetBeginMV.Text = "mV   ";
            this.labelPosDCOffsetBeginMV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numPosDCOffsetEnd
            // 
            this.numPosDCOffsetEnd.AccessibleName = "numDCOffsetEnd";
            this.numPosDCOffsetEnd.AutoSize = true;
            this.numPosDCOffsetEnd.Location = new System.Drawing.Point(139, 60);
            this.numPosDCOffsetEnd.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numPosDCOffsetEnd.Name = "numPosDCOffsetEnd";
            this.numPosDCOffsetEnd.Size = new System.Drawing.Size(58, 23);
            this.numPosDCOffsetEnd.TabIndex = 3;
            this.numPosDCOffsetEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPosDCOffsetEnd.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // labelPosDCOffsetEnd
            // 
            this.labelPosDCOffsetEnd.AutoSize = true;
            this.labelPosDCOffsetEnd.Location = new System.Drawing.Point(22, 62);
            this.labelPosDCOffsetEnd.Name = "labelPosDCOffsetEnd";
            this.labelPosDCOffsetEnd.Size = new System.Drawing.Size(114, 15);
            this.labelPosDCOffsetEnd.TabIndex = 2;
            this.labelPosDCOffsetEnd.Text = "正直流偏移结束值:";
            this.labelPosDCOffsetEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numPosDCOffsetBegin
            // 
            this.numPosDCOffsetBegin.AccessibleName = "numDCOffsetBegin";
            this.numPosDCOffsetBegin.AutoSize = true;
            this.numPosDCOffsetBegin.Location = new System.Drawing.Point(139, 30);
            this.numPosDCOffsetBegin.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numPosDCOffsetBegin.Name = "numPosDCOffsetBegin";
            this.numPosDCOffsetBegin.Size = new System.Drawing.Size(58, 23);
            this.numPosDCOffsetBegin.TabIndex = 1;
            this.numPosDCOffsetBegin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPosDCOffsetBegin.Value = new decimal(new int[] { 300, 0, 0, 0 });
            // 
            // labelPosDCOffsetBegin
            // 
            this.labelPosDCOffsetBegin.AutoSize = true;
            this.labelPosDCOffsetBegin.Location = new System.Drawing.Point(22, 32);
            this.labelPosDCOffsetBegin.Name = "labelPosDCOffsetBegin";
            this.labelPosDCOffsetBegin.Size = new System.Drawing.Size(114, 15);
            this.labelPosDCOffsetBegin.TabIndex = 0;
            this.labelPosDCOffsetBegin.Text = "正直流偏移起始值:";
            this.labelPosDCOffsetBegin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTest,
            this.col1,
            this.col2});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(3, 152);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(765, 263);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            // 
            // colTest
            // 
            this.colTest.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colTest.DividerWidth = 1;
            this.colTest.HeaderText = "指示装置";
            this.colTest.Name = "colTest";
            this.colTest.ReadOnly = true;
            this.colTest.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colTest.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTest.Width = 140;
            // 
            // col1
            // 
            this.col1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col1.DividerWidth = 1;
            this.col1.FillWeight = 33F;
            this.col1.HeaderText = "正直流电压(mV)";
            this.col1.Items.AddRange(new object[] {
            "",
            "Pass",
            "Fail"});
            this.col1.Name = "col1";
            this.col1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // col2
            // 
            this.col2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col2.DividerWidth = 1;
            this.col2.FillWeight = 33F;
            this.col2.HeaderText = "负直流电压(mV)";
            this.col2.Items.AddRange(new object[] {
            "",
            "Pass",
            "Fail"});
            this.col2.Name = "col2";
            this.col2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // TestSettingViewer_GB_9706_225_201_12_4_101
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelParameter);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_225_201_12_4_101";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(778, 415);
            this.panelParameter.ResumeLayout(false);
            this.panelParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNegDCOffsetEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNegDCOffsetBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAmplitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDCDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDCOffsetStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPosDCOffsetEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPosDCOffsetBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelParameter;
        private System.Windows.Forms.Label labelDCDurationSec;
        private System.Windows.Forms.NumericUpDown numDCDuration;
        protected System.Windows.Forms.Label labelDCDuration;
        private System.Windows.Forms.Label labelDCOffsetMv;
        private System.Windows.Forms.NumericUpDown numDCOffsetStep;
        protected System.Windows.Forms.Label labelDCOffsetStep;
        private System.Windows.Forms.Label labelPosDCOffsetEndMV;
        private System.Windows.Forms.Label labelPosDCOffsetBeginMV;
        private System.Windows.Forms.NumericUpDown numPosDCOffsetEnd;
        protected System.Windows.Forms.Label labelPosDCOffsetEnd;
        private System.Windows.Forms.NumericUpDown numPosDCOffsetBegin;
        protected System.Windows.Forms.Label labelPosDCOffsetBegin;
        protected System.Windows.Forms.DataGridView dataGridView;
        protected System.Windows.Forms.Label labelAmpUnit;
        protected System.Windows.Forms.NumericUpDown numAmplitude;
        protected System.Windows.Forms.Label labelAmplitude;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTest;
        private System.Windows.Forms.DataGridViewComboBoxColumn col1;
        private System.Windows.Forms.DataGridViewComboBoxColumn col2;
        private System.Windows.Forms.RadioButton radioNegDC;
        private System.Windows.Forms.RadioButton radioPosDC;
        private System.Windows.Forms.Label labelNegDCOffsetEndMV;
        private System.Windows.Forms.Label labelNegDCOffsetBeginMV;
        private System.Windows.Forms.NumericUpDown numNegDCOffsetEnd;
        protected System.Windows.Forms.Label labelNegDCOffsetEnd;
        private System.Windows.Forms.NumericUpDown numNegDCOffsetBegin;
        protected System.Windows.Forms.Label labelNegDCOffsetBegin;
    }
}
