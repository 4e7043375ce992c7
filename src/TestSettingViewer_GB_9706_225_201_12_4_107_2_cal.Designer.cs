namespace MivoZa
{
    partial class TestSettingViewer_GB_9706_225_201_12_4_107_2_cal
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
            this.panelSignal = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.numNegDCOffset = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.labelPosDCOffsetBeginMV = new System.Windows.Forms.Label();
            this.numPosDCOffset = new System.Windows.Forms.NumericUpDown();
            this.labelPosDCOffsetBegin = new System.Windows.Forms.Label();
            this.radioBtnCAL50 = new System.Windows.Forms.RadioButton();
            this.radioBtnCAL20 = new System.Windows.Forms.RadioButton();
            this.radioBtnCAL5 = new System.Windows.Forms.RadioButton();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelSignal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNegDCOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPosDCOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panelSignal
            // 
            this.panelSignal.Controls.Add(this.label1);
            this.panelSignal.Controls.Add(this.numNegDCOffset);
            this.panelSignal.Controls.Add(this.label2);
            this.panelSignal.Controls.Add(this.labelPosDCOffsetBeginMV);
            this.panelSignal.Controls.Add(this.numPosDCOffset);
            this.panelSignal.Controls.Add(this.labelPosDCOffsetBegin);
            this.panelSignal.Controls.Add(this.radioBtnCAL50);
            this.panelSignal.Controls.Add(this.radioBtnCAL20);
            this.panelSignal.Controls.Add(this.radioBtnCAL5);
            this.panelSignal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSignal.Location = new System.Drawing.Point(3, 0);
            this.panelSignal.Name = "panelSignal";
            this.panelSignal.Size = new System.Drawing.Size(571, 79);
            this.panelSignal.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(163, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 15);
            this.label1.TabIndex = 29;
            this.label1.Text = "mV   ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numNegDCOffset
            // 
            this.numNegDCOffset.AccessibleName = "";
            this.numNegDCOffset.AutoSize = true;
            this.numNegDCOffset.Location = new System.Drawing.Point(105, 51);
            this.numNegDCOffset.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numNegDCOffset.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.numNegDCOffset.Name = "numNegDCOffset";
            this.numNegDCOffset.Size = new System.Drawing.Size(58, 23);
            this.numNegDCOffset.TabIndex = 28;
            this.numNegDCOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNegDCOffset.Value = new decimal(new int[] {
            300,
            0,
            0,
            -2147483648});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 15);
            this.label2.TabIndex = 27;
            this.label2.Text = "差模负直流偏压:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPosDCOffsetBeginMV
            // 
            this.labelPosDCOffsetBeginMV.AutoSize = true;
            this.labelPosDCOffsetBeginMV.Location = new System.Drawing.Point(163, 28);
            this.labelPosDCOffsetBeginMV.Name = "labelPosDCOffsetBeginMV";
            this.labelPosDCOffsetBeginMV.Size = new System.Drawing.Size(34, 15);
            this.labelPosDCOffsetBeginMV.TabIndex = 26;
            this.labelPosDCOffsetBeginMV.Text = "mV   ";
            this.labelPosDCOffsetBeginMV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numPosDCOffset
            // 
            this.numPosDCOffset.AccessibleName = "";
            this.numPosDCOffset.AutoSize = true;
            this.numPosDCOffset.Location = new System.Drawing.Point(105, 24);
            this.numPosDCOffset.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numPosDCOffset.Name = "numPosDCOffset";
            this.numPosDCOffset.Size = new System.Drawing.Size(58, 23);
            this.numPosDCOffset.TabIndex = 25;
            this.numPosDCOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPosDCOffset.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // labelPosDCOffsetBegin
            // 
            this.labelPosDCOffsetBegin.AutoSize = true;
            this.labelPosDCOffsetBegin.Location = new System.Drawing.Point(1, 28);
            this.labelPosDCOffsetBegin.Name = "labelPosDCOffsetBegin";
            this.labelPosDCOffsetBegin.Size = new System.Drawing.Size(101, 15);
            this.labelPosDCOffsetBegin.TabIndex = 24;
            this.labelPosDCOffsetBegin.Text = "差模正直流偏压:";
            this.labelPosDCOffsetBegin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioBtnCAL50
            // 
            this.radioBtnCAL50.AutoSize = true;
            this.radioBtnCAL50.Location = new System.Drawing.Point(169, 3);
            this.radioBtnCAL50.Name = "radioBtnCAL50";
            this.radioBtnCAL50.Size = new System.Drawing.Size(77, 19);
            this.radioBtnCAL50.TabIndex = 18;
            this.radioBtnCAL50.Tag = "20";
            this.radioBtnCAL50.Text = "CAL50000";
            this.radioBtnCAL50.UseVisualStyleBackColor = true;
            this.radioBtnCAL50.CheckedChanged += new System.EventHandler(this.onSignalCheckedChanged);
            // 
            // radioBtnCAL20
            // 
            this.radioBtnCAL20.AutoSize = true;
            this.radioBtnCAL20.Location = new System.Drawing.Point(86, 3);
            this.radioBtnCAL20.Name = "radioBtnCAL20";
            this.radioBtnCAL20.Size = new System.Drawing.Size(77, 19);
            this.radioBtnCAL20.TabIndex = 17;
            this.radioBtnCAL20.Tag = "10";
            this.radioBtnCAL20.Text = "CAL20000";
            this.radioBtnCAL20.UseVisualStyleBackColor = true;
            this.radioBtnCAL20.CheckedChanged += new System.EventHandler(this.onSignalCheckedChanged);
            // 
            // radioBtnCAL5
            // 
            this.radioBtnCAL5.AutoSize = true;
            this.radioBtnCAL5.Checked = true;
            this.radioBtnCAL5.Location = new System.Drawing.Point(3, 3);
            this.radioBtnCAL5.Name = "radioBtnCAL5";
            this.radioBtnCAL5.Size = new System.Drawing.Size(77, 19);
            this.radioBtnCAL5.TabIndex = 16;
            this.radioBtnCAL5.TabStop = true;
            this.radioBtnCAL5.Tag = "0";
            this.radioBtnCAL5.Text = "CAL05000";
            this.radioBtnCAL5.UseVisualStyleBackColor = true;
            this.radioBtnCAL5.CheckedChanged += new System.EventHandler(this.onSignalCheckedChanged);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colHeader,
            this.colDC,
            this.colCommon});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(3, 79);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(571, 184);
            this.dataGridView.TabIndex = 8;
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataCellEndEdit);
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 40F;
            this.colHeader.HeaderText = "直流偏压";
            this.colHeader.Name = "colHeader";
            this.colHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDC
            // 
            this.colDC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDC.HeaderText = "差模直流偏置电压";
            this.colDC.Name = "colDC";
            this.colDC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCommon
            // 
            this.colCommon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCommon.HeaderText = "共模至 RL/N (仅提供 0、±300 mV)";
            this.colCommon.Name = "colCommon";
            this.colCommon.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // TestSettingViewer_GB_9706_225_201_12_4_107_2_cal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelSignal);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_225_201_12_4_107_2_cal";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(584, 263);
            this.panelSignal.ResumeLayout(false);
            this.panelSignal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNegDCOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPosDCOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelSignal;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.RadioButton radioBtnCAL50;
        private System.Windows.Forms.RadioButton radioBtnCAL20;
        private System.Windows.Forms.RadioButton radioBtnCAL5;
        private System.Windows.Forms.Label labelPosDCOffsetBeginMV;
        private System.Windows.Forms.NumericUpDown numPosDCOffset;
        protected System.Windows.Forms.Label labelPosDCOffsetBegin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numNegDCOffset;
        protected System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommon;
    }
}
