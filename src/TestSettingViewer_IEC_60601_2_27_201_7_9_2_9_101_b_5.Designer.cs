namespace MivoZa {
    partial class TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_5 {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColA1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColA2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelAmp = new System.Windows.Forms.Label();
            this.numAmp = new System.Windows.Forms.NumericUpDown();
            this.label80Higher = new System.Windows.Forms.Label();
            this.num80Higher = new System.Windows.Forms.NumericUpDown();
            this.labelAmpUnit = new System.Windows.Forms.Label();
            this.label80HigherUnit = new System.Windows.Forms.Label();
            this.label120HigherUnit = new System.Windows.Forms.Label();
            this.num120Higher = new System.Windows.Forms.NumericUpDown();
            this.label120Higher = new System.Windows.Forms.Label();
            this.panelParameters = new System.Windows.Forms.Panel();
            this.labelLower = new System.Windows.Forms.Label();
            this.labelHigher = new System.Windows.Forms.Label();
            this.label40LowerUnit = new System.Windows.Forms.Label();
            this.num40Lower = new System.Windows.Forms.NumericUpDown();
            this.label40Lower = new System.Windows.Forms.Label();
            this.label80LowerUnit = new System.Windows.Forms.Label();
            this.num80Lower = new System.Windows.Forms.NumericUpDown();
            this.label80Lower = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num80Higher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num120Higher)).BeginInit();
            this.panelParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num40Lower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num80Lower)).BeginInit();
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
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colHR,
            this.ColA1,
            this.ColA2});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(0, 97);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(614, 108);
            this.dataGridView.TabIndex = 2;
            // 
            // colHR
            // 
            this.colHR.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHR.DividerWidth = 1;
            this.colHR.FillWeight = 26F;
            this.colHR.HeaderText = "Response Time";
            this.colHR.MinimumWidth = 8;
            this.colHR.Name = "colHR";
            this.colHR.ReadOnly = true;
            this.colHR.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colHR.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColA1
            // 
            this.ColA1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColA1.DividerWidth = 1;
            this.ColA1.FillWeight = 38F;
            this.ColA1.HeaderText = "Increase from 80 BPM to 120 BPM";
            this.ColA1.MinimumWidth = 8;
            this.ColA1.Name = "ColA1";
            this.ColA1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColA1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColA2
            // 
            this.ColA2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColA2.DividerWidth = 1;
            this.ColA2.FillWeight = 38F;
            this.ColA2.HeaderText = "Decrease 80 BPM to 40 BPM";
            this.ColA2.MinimumWidth = 8;
            this.ColA2.Name = "ColA2";
            this.ColA2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColA2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(614, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(16, 205);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // labelAmp
            // 
            this.labelAmp.AutoSize = true;
            this.labelAmp.Location = new System.Drawing.Point(3, 8);
            this.labelAmp.Name = "labelAmp";
            this.labelAmp.Size = new System.Drawing.Size(63, 15);
            this.labelAmp.TabIndex = 4;
            this.labelAmp.Text = "Amplitude";
            this.labelAmp.Visible = false;
            // 
            // numAmp
            // 
            this.numAmp.DecimalPlaces = 2;
            this.numAmp.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numAmp.Location = new System.Drawing.Point(69, 5);
            this.numAmp.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.numAmp.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.numAmp.Name = "numAmp";
            this.numAmp.Size = new System.Drawing.Size(48, 23);
            this.numAmp.TabIndex = 5;
            this.numAmp.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAmp.Visible = false;
            this.numAmp.ValueChanged += new System.EventHandler(this.onAmpValueChanged);
            // 
            // label80Higher
            // 
            this.label80Higher.AutoSize = true;
            this.label80Higher.Location = new System.Drawing.Point(2, 38);
            this.label80Higher.Name = "label80Higher";
            this.label80Higher.Size = new System.Drawing.Size(159, 15);
            this.label80Higher.TabIndex = 6;
            this.label80Higher.Text = "80 bpm heart rate indication:";
            // 
            // num80Higher
            // 
            this.num80Higher.Location = new System.Drawing.Point(164, 35);
            this.num80Higher.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.num80Higher.Name = "num80Higher";
            this.num80Higher.Size = new System.Drawing.Size(48, 23);
            this.num80Higher.TabIndex = 7;
            this.num80Higher.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // labelAmpUnit
            // 
            this.labelAmpUnit.AutoSize = true;
            this.labelAmpUnit.Location = new System.Drawing.Point(120, 8);
            this.labelAmpUnit.Name = "labelAmpUnit";
            this.labelAmpUnit.Size = new System.Drawing.Size(25, 15);
            this.labelAmpUnit.TabIndex = 8;
            this.labelAmpUnit.Text = "mV";
            this.labelAmpUnit.Visible = false;
            // 
            // label80HigherUnit
            // 
            this.label80HigherUnit.AutoSize = true;
            this.label80HigherUnit.Location = new System.Drawing.Point(214, 38);
            this.label80HigherUnit.Name = "label80HigherUnit";
            this.label80HigherUnit.Size = new System.Drawing.Size(32, 15);
            this.label80HigherUnit.TabIndex = 9;
            this.label80HigherUnit.Text = "bpm";
            // 
            // label120HigherUnit
            // 
            this.label120HigherUnit.AutoSize = true;
            this.label120HigherUnit.Location = new System.Drawing.Point(480, 38);
            this.label120HigherUnit.Name = "label120HigherUnit";
            this.label120HigherUnit.Size = new System.Drawing.Size(32, 15);
            this.label120HigherUnit.TabIndex = 12;
            this.label120HigherUnit.Text = "bpm";
            // 
            // num120Higher
            // 
            this.num120Higher.Location = new System.Drawing.Point(429, 35);
            this.num120Higher.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.num120Higher.Name = "num120Higher";
            this.num120Higher.Size = new System.Drawing.Size(48, 23);
            this.num120Higher.TabIndex = 11;
            this.num120Higher.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            // 
            // label120Higher
            // 
            this.label120Higher.AutoSize = true;
            this.label120Higher.Location = new System.Drawing.Point(261, 38);
            this.label120Higher.Name = "label120Higher";
            this.label120Higher.Size = new System.Drawing.Size(165, 15);
            this.label120Higher.TabIndex = 10;
            this.label120Higher.Text = "120 bpm heart rate indication:";
            // 
            // panelParameters
            // 
            this.panelParameters.Controls.Add(this.labelLower);
            this.panelParameters.Controls.Add(this.labelHigher);
            this.panelParameters.Controls.Add(this.label40LowerUnit);
            this.panelParameters.Controls.Add(this.num40Lower);
            this.panelParameters.Controls.Add(this.label40Lower);
            this.panelParameters.Controls.Add(this.label80LowerUnit);
            this.panelParameters.Controls.Add(this.num80Lower);
            this.panelParameters.Controls.Add(this.label80Lower);
            this.panelParameters.Controls.Add(this.label120HigherUnit);
            this.panelParameters.Controls.Add(this.num120Higher);
            this.panelParameters.Controls.Add(this.label120Higher);
            this.panelParameters.Controls.Add(this.label80HigherUnit);
            this.panelParameters.Controls.Add(this.labelAmpUnit);
            this.panelParameters.Controls.Add(this.num80Higher);
            this.panelParameters.Controls.Add(this.label80Higher);
            this.panelParameters.Controls.Add(this.numAmp);
            this.panelParameters.Controls.Add(this.labelAmp);
            this.panelParameters.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelParameters.Location = new System.Drawing.Point(0, 0);
            this.panelParameters.Name = "panelParameters";
            this.panelParameters.Size = new System.Drawing.Size(614, 97);
            this.panelParameters.TabIndex = 13;
            // 
            // labelLower
            // 
            this.labelLower.AutoSize = true;
            this.labelLower.Location = new System.Drawing.Point(243, 67);
            this.labelLower.Name = "labelLower";
            this.labelLower.Size = new System.Drawing.Size(17, 15);
            this.labelLower.TabIndex = 20;
            this.labelLower.Text = "→";
            // 
            // labelHigher
            // 
            this.labelHigher.AutoSize = true;
            this.labelHigher.Location = new System.Drawing.Point(244, 38);
            this.labelHigher.Name = "labelHigher";
            this.labelHigher.Size = new System.Drawing.Size(17, 15);
            this.labelHigher.TabIndex = 19;
            this.labelHigher.Text = "→";
            // 
            // label40LowerUnit
            // 
            this.label40LowerUnit.AutoSize = true;
            this.label40LowerUnit.Location = new System.Drawing.Point(480, 67);
            this.label40LowerUnit.Name = "label40LowerUnit";
            this.label40LowerUnit.Size = new System.Drawing.Size(32, 15);
            this.label40LowerUnit.TabIndex = 18;
            this.label40LowerUnit.Text = "bpm";
            // 
            // num40Lower
            // 
            this.num40Lower.Location = new System.Drawing.Point(429, 64);
            this.num40Lower.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.num40Lower.Name = "num40Lower";
            this.num40Lower.Size = new System.Drawing.Size(48, 23);
            this.num40Lower.TabIndex = 17;
            this.num40Lower.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            // 
            // label40Lower
            // 
            this.label40Lower.AutoSize = true;
            this.label40Lower.Location = new System.Drawing.Point(261, 67);
            this.label40Lower.Name = "label40Lower";
            this.label40Lower.Size = new System.Drawing.Size(159, 15);
            this.label40Lower.TabIndex = 16;
            this.label40Lower.Text = "40 bpm heart rate indication:";
            // 
            // label80LowerUnit
            // 
            this.label80LowerUnit.AutoSize = true;
            this.label80LowerUnit.Location = new System.Drawing.Point(214, 67);
            this.label80LowerUnit.Name = "label80LowerUnit";
            this.label80LowerUnit.Size = new System.Drawing.Size(32, 15);
            this.label80LowerUnit.TabIndex = 15;
            this.label80LowerUnit.Text = "bpm";
            // 
            // num80Lower
            // 
            this.num80Lower.Location = new System.Drawing.Point(164, 64);
            this.num80Lower.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.num80Lower.Name = "num80Lower";
            this.num80Lower.Size = new System.Drawing.Size(48, 23);
            this.num80Lower.TabIndex = 14;
            this.num80Lower.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // label80Lower
            // 
            this.label80Lower.AutoSize = true;
            this.label80Lower.Location = new System.Drawing.Point(2, 67);
            this.label80Lower.Name = "label80Lower";
            this.label80Lower.Size = new System.Drawing.Size(159, 15);
            this.label80Lower.TabIndex = 13;
            this.label80Lower.Text = "80 bpm heart rate indication:";
            // 
            // TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelParameters);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_5";
            this.Size = new System.Drawing.Size(630, 205);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num80Higher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num120Higher)).EndInit();
            this.panelParameters.ResumeLayout(false);
            this.panelParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num40Lower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num80Lower)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label labelAmp;
        private System.Windows.Forms.NumericUpDown numAmp;
        private System.Windows.Forms.NumericUpDown num80Higher;
        private System.Windows.Forms.Label labelAmpUnit;
        private System.Windows.Forms.Label label80HigherUnit;
        private System.Windows.Forms.Label label120HigherUnit;
        private System.Windows.Forms.NumericUpDown num120Higher;
        private System.Windows.Forms.Label label120Higher;
        private System.Windows.Forms.Panel panelParameters;
        private System.Windows.Forms.Label labelLower;
        private System.Windows.Forms.Label labelHigher;
        private System.Windows.Forms.Label label40LowerUnit;
        private System.Windows.Forms.NumericUpDown num40Lower;
        private System.Windows.Forms.Label label40Lower;
        private System.Windows.Forms.Label label80LowerUnit;
        private System.Windows.Forms.NumericUpDown num80Lower;
        private System.Windows.Forms.Label label80Lower;
        private System.Windows.Forms.Label label80Higher;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColA1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColA2;
    }
}
