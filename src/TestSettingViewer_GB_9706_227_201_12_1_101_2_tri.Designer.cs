#pragma warning disable 1591

namespace MivoZa
{
    partial class TestSettingViewer_GB_9706_227_201_12_1_101_2_tri
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelFull = new System.Windows.Forms.Label();
            this.numFullLen = new System.Windows.Forms.NumericUpDown();
            this.panelSignal = new System.Windows.Forms.Panel();
            this.numFullVol = new System.Windows.Forms.NumericUpDown();
            this.labelFullTestUnit = new System.Windows.Forms.Label();
            this.labelFullTest = new System.Windows.Forms.Label();
            this.btnTest = new System.Windows.Forms.Button();
            this.labelFullUnit = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.numFullLen)).BeginInit();
            this.panelSignal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFullVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // labelFull
            // 
            this.labelFull.AutoSize = true;
            this.labelFull.Location = new System.Drawing.Point(2, 8);
            this.labelFull.Name = "labelFull";
            this.labelFull.Size = new System.Drawing.Size(66, 15);
            this.labelFull.TabIndex = 2;
            this.labelFull.Text = "满量程 (F):";
            // 
            // numFullLen
            // 
            this.numFullLen.Location = new System.Drawing.Point(82, 4);
            this.numFullLen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numFullLen.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numFullLen.Name = "numFullLen";
            this.numFullLen.Size = new System.Drawing.Size(54, 23);
            this.numFullLen.TabIndex = 3;
            this.numFullLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numFullLen.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            // 
            // panelSignal
            // 
            this.panelSignal.Controls.Add(this.numFullVol);
            this.panelSignal.Controls.Add(this.labelFullTestUnit);
            this.panelSignal.Controls.Add(this.labelFullTest);
            this.panelSignal.Controls.Add(this.btnTest);
            this.panelSignal.Controls.Add(this.labelFullUnit);
            this.panelSignal.Controls.Add(this.numFullLen);
            this.panelSignal.Controls.Add(this.labelFull);
            this.panelSignal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSignal.Location = new System.Drawing.Point(3, 0);
            this.panelSignal.Name = "panelSignal";
            this.panelSignal.Size = new System.Drawing.Size(571, 66);
            this.panelSignal.TabIndex = 7;
            // 
            // numFullVol
            // 
            this.numFullVol.DecimalPlaces = 2;
            this.numFullVol.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numFullVol.Location = new System.Drawing.Point(357, 33);
            this.numFullVol.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.numFullVol.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.numFullVol.Name = "numFullVol";
            this.numFullVol.Size = new System.Drawing.Size(54, 23);
            this.numFullVol.TabIndex = 12;
            this.numFullVol.Value = new decimal(new int[] {
            32,
            0,
            0,
            65536});
            // 
            // labelFullTestUnit
            // 
            this.labelFullTestUnit.AutoSize = true;
            this.labelFullTestUnit.Location = new System.Drawing.Point(414, 37);
            this.labelFullTestUnit.Name = "labelFullTestUnit";
            this.labelFullTestUnit.Size = new System.Drawing.Size(25, 15);
            this.labelFullTestUnit.TabIndex = 9;
            this.labelFullTestUnit.Text = "mV";
            // 
            // labelFullTest
            // 
            this.labelFullTest.AutoSize = true;
            this.labelFullTest.Location = new System.Drawing.Point(147, 37);
            this.labelFullTest.Name = "labelFullTest";
            this.labelFullTest.Size = new System.Drawing.Size(198, 15);
            this.labelFullTest.TabIndex = 8;
            this.labelFullTest.Text = "测量到80%滿量程的输出电压为 R:";
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(5, 33);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(104, 23);
            this.btnTest.TabIndex = 7;
            this.btnTest.Text = "测量80%满量程";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.onTestClick);
            // 
            // labelFullUnit
            // 
            this.labelFullUnit.AutoSize = true;
            this.labelFullUnit.Location = new System.Drawing.Point(139, 8);
            this.labelFullUnit.Name = "labelFullUnit";
            this.labelFullUnit.Size = new System.Drawing.Size(29, 15);
            this.labelFullUnit.TabIndex = 6;
            this.labelFullUnit.Text = "mm";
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
            this.dataGridView.Location = new System.Drawing.Point(3, 66);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.Size = new System.Drawing.Size(571, 136);
            this.dataGridView.TabIndex = 0;
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 200F;
            this.colHeader.HeaderText = "直流偏置电压 (mV)";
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
            // TestSettingViewer_GB_9706_227_201_12_1_101_2_tri
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelSignal);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_227_201_12_1_101_2_tri";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(584, 202);
            ((System.ComponentModel.ISupportInitialize)(this.numFullLen)).EndInit();
            this.panelSignal.ResumeLayout(false);
            this.panelSignal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFullVol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Label labelFull;
        protected System.Windows.Forms.NumericUpDown numFullLen;
        private System.Windows.Forms.Panel panelSignal;
        protected System.Windows.Forms.Label labelFullUnit;
        protected System.Windows.Forms.Button btnTest;
        protected System.Windows.Forms.Label labelFullTestUnit;
        protected System.Windows.Forms.Label labelFullTest;
        protected System.Windows.Forms.DataGridView dataGridView;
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
        protected System.Windows.Forms.NumericUpDown numFullVol;
    }
}
