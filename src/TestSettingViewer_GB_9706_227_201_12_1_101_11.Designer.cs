namespace MivoZa
{
    partial class TestSettingViewer_GB_9706_227_201_12_1_101_11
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
            this.labelAmp = new System.Windows.Forms.Label();
            this.numAmplitude = new System.Windows.Forms.NumericUpDown();
            this.panelSignal = new System.Windows.Forms.Panel();
            this.numWaitTime = new System.Windows.Forms.NumericUpDown();
            this.labelWaitTimeUnit = new System.Windows.Forms.Label();
            this.labelWaitTime = new System.Windows.Forms.Label();
            this.labelAmpUnit = new System.Windows.Forms.Label();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col50 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col60 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.numAmplitude)).BeginInit();
            this.panelSignal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWaitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // labelAmp
            // 
            this.labelAmp.AutoSize = true;
            this.labelAmp.Location = new System.Drawing.Point(2, 8);
            this.labelAmp.Name = "labelAmp";
            this.labelAmp.Size = new System.Drawing.Size(62, 15);
            this.labelAmp.TabIndex = 2;
            this.labelAmp.Text = "测试振幅:";
            // 
            // numAmplitude
            // 
            this.numAmplitude.DecimalPlaces = 2;
            this.numAmplitude.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numAmplitude.Location = new System.Drawing.Point(67, 4);
            this.numAmplitude.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numAmplitude.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.numAmplitude.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.numAmplitude.Name = "numAmplitude";
            this.numAmplitude.Size = new System.Drawing.Size(54, 23);
            this.numAmplitude.TabIndex = 3;
            this.numAmplitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAmplitude.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numAmplitude.ValueChanged += new System.EventHandler(this.onAmpValueChanged);
            // 
            // panelSignal
            // 
            this.panelSignal.Controls.Add(this.numWaitTime);
            this.panelSignal.Controls.Add(this.labelWaitTimeUnit);
            this.panelSignal.Controls.Add(this.labelWaitTime);
            this.panelSignal.Controls.Add(this.labelAmpUnit);
            this.panelSignal.Controls.Add(this.numAmplitude);
            this.panelSignal.Controls.Add(this.labelAmp);
            this.panelSignal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSignal.Location = new System.Drawing.Point(3, 0);
            this.panelSignal.Name = "panelSignal";
            this.panelSignal.Size = new System.Drawing.Size(571, 66);
            this.panelSignal.TabIndex = 7;
            // 
            // numWaitTime
            // 
            this.numWaitTime.Location = new System.Drawing.Point(145, 33);
            this.numWaitTime.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numWaitTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numWaitTime.Name = "numWaitTime";
            this.numWaitTime.Size = new System.Drawing.Size(54, 23);
            this.numWaitTime.TabIndex = 12;
            this.numWaitTime.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // labelWaitTimeUnit
            // 
            this.labelWaitTimeUnit.AutoSize = true;
            this.labelWaitTimeUnit.Location = new System.Drawing.Point(202, 37);
            this.labelWaitTimeUnit.Name = "labelWaitTimeUnit";
            this.labelWaitTimeUnit.Size = new System.Drawing.Size(12, 15);
            this.labelWaitTimeUnit.TabIndex = 9;
            this.labelWaitTimeUnit.Text = "s";
            // 
            // labelWaitTime
            // 
            this.labelWaitTime.AutoSize = true;
            this.labelWaitTime.Location = new System.Drawing.Point(3, 37);
            this.labelWaitTime.Name = "labelWaitTime";
            this.labelWaitTime.Size = new System.Drawing.Size(137, 15);
            this.labelWaitTime.TabIndex = 8;
            this.labelWaitTime.Text = "测试间期  (范围1到3秒)";
            // 
            // labelAmpUnit
            // 
            this.labelAmpUnit.AutoSize = true;
            this.labelAmpUnit.Location = new System.Drawing.Point(124, 8);
            this.labelAmpUnit.Name = "labelAmpUnit";
            this.labelAmpUnit.Size = new System.Drawing.Size(25, 15);
            this.labelAmpUnit.TabIndex = 6;
            this.labelAmpUnit.Text = "mV";
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colHeader,
            this.col50,
            this.col60});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(3, 66);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.Size = new System.Drawing.Size(571, 136);
            this.dataGridView.TabIndex = 8;
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 200F;
            this.colHeader.HeaderText = "恢复至正常运行状态";
            this.colHeader.Name = "colHeader";
            this.colHeader.ReadOnly = true;
            this.colHeader.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col50
            // 
            this.col50.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col50.HeaderText = "50Hz";
            this.col50.Name = "col50";
            this.col50.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col50.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col60
            // 
            this.col60.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col60.HeaderText = "60Hz";
            this.col60.Name = "col60";
            this.col60.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col60.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_GB_9706_227_201_12_1_101_11
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelSignal);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_227_201_12_1_101_11";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(584, 202);
            ((System.ComponentModel.ISupportInitialize)(this.numAmplitude)).EndInit();
            this.panelSignal.ResumeLayout(false);
            this.panelSignal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWaitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelAmp;
        private System.Windows.Forms.NumericUpDown numAmplitude;
        private System.Windows.Forms.Panel panelSignal;
        private System.Windows.Forms.Label labelAmpUnit;
        private System.Windows.Forms.Label labelWaitTimeUnit;
        private System.Windows.Forms.Label labelWaitTime;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.NumericUpDown numWaitTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn col50;
        private System.Windows.Forms.DataGridViewTextBoxColumn col60;
    }
}
