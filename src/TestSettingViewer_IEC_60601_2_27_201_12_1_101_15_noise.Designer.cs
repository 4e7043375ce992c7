namespace MivoZa
{
    partial class TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_noise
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

        private void InitializeComponent()
        {
            this.panelSignal = new System.Windows.Forms.Panel();
            this.labelNoise = new System.Windows.Forms.Label();
            this.labelAmpUnit = new System.Windows.Forms.Label();
            this.numAmp = new System.Windows.Forms.NumericUpDown();
            this.labelAmplitude = new System.Windows.Forms.Label();
            this.radioBtn60 = new System.Windows.Forms.RadioButton();
            this.radioBtn50 = new System.Windows.Forms.RadioButton();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.ColHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col60 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col120 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col180 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col200 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col250 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelSignal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panelSignal
            // 
            this.panelSignal.Controls.Add(this.labelNoise);
            this.panelSignal.Controls.Add(this.labelAmpUnit);
            this.panelSignal.Controls.Add(this.numAmp);
            this.panelSignal.Controls.Add(this.labelAmplitude);
            this.panelSignal.Controls.Add(this.radioBtn60);
            this.panelSignal.Controls.Add(this.radioBtn50);
            this.panelSignal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSignal.Location = new System.Drawing.Point(3, 0);
            this.panelSignal.Name = "panelSignal";
            this.panelSignal.Size = new System.Drawing.Size(571, 29);
            this.panelSignal.TabIndex = 7;
            // 
            // labelNoise
            // 
            this.labelNoise.AutoSize = true;
            this.labelNoise.Location = new System.Drawing.Point(3, 6);
            this.labelNoise.Name = "labelNoise";
            this.labelNoise.Size = new System.Drawing.Size(95, 15);
            this.labelNoise.TabIndex = 21;
            this.labelNoise.Text = "Main Frequency:";
            // 
            // labelAmpUnit
            // 
            this.labelAmpUnit.AutoSize = true;
            this.labelAmpUnit.Location = new System.Drawing.Point(430, 6);
            this.labelAmpUnit.Name = "labelAmpUnit";
            this.labelAmpUnit.Size = new System.Drawing.Size(25, 15);
            this.labelAmpUnit.TabIndex = 20;
            this.labelAmpUnit.Text = "mV";
            this.labelAmpUnit.Visible = false;
            // 
            // numAmp
            // 
            this.numAmp.DecimalPlaces = 2;
            this.numAmp.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numAmp.Location = new System.Drawing.Point(379, 3);
            this.numAmp.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.numAmp.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.numAmp.Name = "numAmp";
            this.numAmp.Size = new System.Drawing.Size(48, 23);
            this.numAmp.TabIndex = 19;
            this.numAmp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAmp.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numAmp.Visible = false;
            this.numAmp.ValueChanged += new System.EventHandler(this.onAmpValueChanged);
            // 
            // labelAmplitude
            // 
            this.labelAmplitude.AutoSize = true;
            this.labelAmplitude.Location = new System.Drawing.Point(312, 7);
            this.labelAmplitude.Name = "labelAmplitude";
            this.labelAmplitude.Size = new System.Drawing.Size(66, 15);
            this.labelAmplitude.TabIndex = 18;
            this.labelAmplitude.Text = "Amplitude:";
            this.labelAmplitude.Visible = false;
            // 
            // radioBtn60
            // 
            this.radioBtn60.AutoSize = true;
            this.radioBtn60.Location = new System.Drawing.Point(165, 4);
            this.radioBtn60.Name = "radioBtn60";
            this.radioBtn60.Size = new System.Drawing.Size(54, 19);
            this.radioBtn60.TabIndex = 17;
            this.radioBtn60.Tag = "10";
            this.radioBtn60.Text = "60 Hz";
            this.radioBtn60.UseVisualStyleBackColor = true;
            this.radioBtn60.CheckedChanged += new System.EventHandler(this.onSignalCheckedChanged);
            // 
            // radioBtn50
            // 
            this.radioBtn50.AutoSize = true;
            this.radioBtn50.Checked = true;
            this.radioBtn50.Location = new System.Drawing.Point(103, 4);
            this.radioBtn50.Name = "radioBtn50";
            this.radioBtn50.Size = new System.Drawing.Size(54, 19);
            this.radioBtn50.TabIndex = 16;
            this.radioBtn50.TabStop = true;
            this.radioBtn50.Tag = "0";
            this.radioBtn50.Text = "50 Hz";
            this.radioBtn50.UseVisualStyleBackColor = true;
            this.radioBtn50.CheckedChanged += new System.EventHandler(this.onSignalCheckedChanged);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColHeader,
            this.Col30,
            this.Col60,
            this.Col120,
            this.Col180,
            this.Col200,
            this.Col250});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(3, 29);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(571, 116);
            this.dataGridView.TabIndex = 8;
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataCellEndEdit);
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // ColHeader
            // 
            this.ColHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColHeader.HeaderText = "";
            this.ColHeader.Name = "ColHeader";
            this.ColHeader.ReadOnly = true;
            this.ColHeader.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col30
            // 
            this.Col30.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col30.HeaderText = "30 BPM";
            this.Col30.Name = "Col30";
            this.Col30.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col30.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col60
            // 
            this.Col60.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col60.HeaderText = "60 BPM";
            this.Col60.Name = "Col60";
            this.Col60.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col60.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col120
            // 
            this.Col120.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col120.HeaderText = "120 BPM";
            this.Col120.Name = "Col120";
            this.Col120.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col120.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col180
            // 
            this.Col180.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col180.HeaderText = "180 BPM";
            this.Col180.Name = "Col180";
            this.Col180.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col180.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col200
            // 
            this.Col200.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col200.HeaderText = "200 BPM";
            this.Col200.Name = "Col200";
            this.Col200.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col200.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col250
            // 
            this.Col250.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col250.HeaderText = "250 BPM";
            this.Col250.Name = "Col250";
            this.Col250.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col250.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_noise
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelSignal);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_noise";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(584, 145);
            this.panelSignal.ResumeLayout(false);
            this.panelSignal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelSignal;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.RadioButton radioBtn60;
        private System.Windows.Forms.RadioButton radioBtn50;
        private System.Windows.Forms.Label labelAmpUnit;
        private System.Windows.Forms.NumericUpDown numAmp;
        private System.Windows.Forms.Label labelAmplitude;
        private System.Windows.Forms.Label labelNoise;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col30;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col60;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col120;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col180;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col200;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col250;
    }
}
