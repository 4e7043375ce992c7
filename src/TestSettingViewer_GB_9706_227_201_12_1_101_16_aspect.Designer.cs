namespace MivoZa
{
    partial class TestSettingViewer_GB_9706_227_201_12_1_101_16_aspect
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAmp = new System.Windows.Forms.Label();
            this.numAmplitude = new System.Windows.Forms.NumericUpDown();
            this.panelSignal = new System.Windows.Forms.Panel();
            this.radioBtnTriangle = new System.Windows.Forms.RadioButton();
            this.radioBtnSine = new System.Windows.Forms.RadioButton();
            this.labelAmpUnit = new System.Windows.Forms.Label();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colV1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colV2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colV3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colV4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colV5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colV6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.numAmplitude)).BeginInit();
            this.panelSignal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // labelAmp
            // 
            this.labelAmp.AutoSize = true;
            this.labelAmp.Location = new System.Drawing.Point(-2, 5);
            this.labelAmp.Name = "labelAmp";
            this.labelAmp.Size = new System.Drawing.Size(62, 15);
            this.labelAmp.TabIndex = 2;
            this.labelAmp.Text = "测试振幅:";
            // 
            // numAmplitude
            // 
            this.numAmplitude.DecimalPlaces = 2;
            this.numAmplitude.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numAmplitude.Location = new System.Drawing.Point(67, 1);
            this.numAmplitude.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numAmplitude.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.numAmplitude.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.numAmplitude.Name = "numAmplitude";
            this.numAmplitude.Size = new System.Drawing.Size(54, 23);
            this.numAmplitude.TabIndex = 3;
            this.numAmplitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAmplitude.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAmplitude.ValueChanged += new System.EventHandler(this.onAmpValueChanged);
            // 
            // panelSignal
            // 
            this.panelSignal.Controls.Add(this.radioBtnTriangle);
            this.panelSignal.Controls.Add(this.radioBtnSine);
            this.panelSignal.Controls.Add(this.labelAmpUnit);
            this.panelSignal.Controls.Add(this.numAmplitude);
            this.panelSignal.Controls.Add(this.labelAmp);
            this.panelSignal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSignal.Location = new System.Drawing.Point(3, 0);
            this.panelSignal.Name = "panelSignal";
            this.panelSignal.Size = new System.Drawing.Size(571, 55);
            this.panelSignal.TabIndex = 7;
            // 
            // radioBtnTriangle
            // 
            this.radioBtnTriangle.AutoSize = true;
            this.radioBtnTriangle.Checked = true;
            this.radioBtnTriangle.Location = new System.Drawing.Point(3, 30);
            this.radioBtnTriangle.Name = "radioBtnTriangle";
            this.radioBtnTriangle.Size = new System.Drawing.Size(64, 19);
            this.radioBtnTriangle.TabIndex = 12;
            this.radioBtnTriangle.TabStop = true;
            this.radioBtnTriangle.Tag = "三角波";
            this.radioBtnTriangle.Text = "三角波";
            this.radioBtnTriangle.UseVisualStyleBackColor = true;
            this.radioBtnTriangle.CheckedChanged += new System.EventHandler(this.onOutputFunctionCheckedChanged);
            // 
            // radioBtnSine
            // 
            this.radioBtnSine.AutoSize = true;
            this.radioBtnSine.Location = new System.Drawing.Point(67, 30);
            this.radioBtnSine.Name = "radioBtnSine";
            this.radioBtnSine.Size = new System.Drawing.Size(64, 19);
            this.radioBtnSine.TabIndex = 11;
            this.radioBtnSine.Tag = "正弦波";
            this.radioBtnSine.Text = "正弦波";
            this.radioBtnSine.UseVisualStyleBackColor = true;
            this.radioBtnSine.CheckedChanged += new System.EventHandler(this.onOutputFunctionCheckedChanged);
            // 
            // labelAmpUnit
            // 
            this.labelAmpUnit.AutoSize = true;
            this.labelAmpUnit.Location = new System.Drawing.Point(124, 5);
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
            this.colRA,
            this.colLA,
            this.colLL,
            this.colV1,
            this.colV2,
            this.colV3,
            this.colV4,
            this.colV5,
            this.colV6});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(3, 55);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.Size = new System.Drawing.Size(571, 135);
            this.dataGridView.TabIndex = 8;
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 300F;
            this.colHeader.HeaderText = "";
            this.colHeader.Name = "colHeader";
            this.colHeader.ReadOnly = true;
            this.colHeader.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colRA
            // 
            this.colRA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRA.HeaderText = "R(RA)";
            this.colRA.Name = "colRA";
            this.colRA.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colRA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLA
            // 
            this.colLA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLA.HeaderText = "L(LA)";
            this.colLA.Name = "colLA";
            this.colLA.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colLA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLL
            // 
            this.colLL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLL.HeaderText = "F(LL)";
            this.colLL.Name = "colLL";
            this.colLL.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colLL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colV1
            // 
            this.colV1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colV1.HeaderText = "C1(V1)";
            this.colV1.Name = "colV1";
            this.colV1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colV1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colV2
            // 
            this.colV2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colV2.HeaderText = "C2(V2)";
            this.colV2.Name = "colV2";
            this.colV2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colV2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colV3
            // 
            this.colV3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colV3.HeaderText = "C3(V3)";
            this.colV3.Name = "colV3";
            this.colV3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colV3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colV4
            // 
            this.colV4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colV4.HeaderText = "C4(V4)";
            this.colV4.Name = "colV4";
            this.colV4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colV4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colV5
            // 
            this.colV5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colV5.HeaderText = "C5(V5)";
            this.colV5.Name = "colV5";
            this.colV5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colV5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colV6
            // 
            this.colV6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colV6.HeaderText = "C6(V6)";
            this.colV6.Name = "colV6";
            this.colV6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colV6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_GB_9706_227_201_12_1_101_16_aspect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelSignal);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_227_201_12_1_101_16_aspect";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(584, 190);
            ((System.ComponentModel.ISupportInitialize)(this.numAmplitude)).EndInit();
            this.panelSignal.ResumeLayout(false);
            this.panelSignal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Label labelAmp;
        protected System.Windows.Forms.NumericUpDown numAmplitude;
        protected System.Windows.Forms.Panel panelSignal;
        protected System.Windows.Forms.Label labelAmpUnit;
        protected System.Windows.Forms.DataGridView dataGridView;
        protected System.Windows.Forms.RadioButton radioBtnTriangle;
        protected System.Windows.Forms.RadioButton radioBtnSine;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRA;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLA;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLL;
        private System.Windows.Forms.DataGridViewTextBoxColumn colV1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colV2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colV3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colV4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colV5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colV6;
    }
}
