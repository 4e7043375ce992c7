using System.ComponentModel;

namespace MivoZa
{
    partial class TestSettingViewer_YY_1079_4_2_6
    {
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Panel panelSignal;
        private System.Windows.Forms.Label labelbpm1;
        private System.Windows.Forms.NumericUpDown numMinBPM;
        private System.Windows.Forms.Label labelMinBPM;
        private System.Windows.Forms.Label labelbpm2;
        private System.Windows.Forms.NumericUpDown numMaxBPM;
        private System.Windows.Forms.Label labelMaxBPM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col2;
        private System.Windows.Forms.DataGridViewTextBoxColumn col3;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.panelSignal = new System.Windows.Forms.Panel();
            this.labelbpm2 = new System.Windows.Forms.Label();
            this.numMaxBPM = new System.Windows.Forms.NumericUpDown();
            this.labelMaxBPM = new System.Windows.Forms.Label();
            this.labelbpm1 = new System.Windows.Forms.Label();
            this.numMinBPM = new System.Windows.Forms.NumericUpDown();
            this.labelMinBPM = new System.Windows.Forms.Label();
            this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panelSignal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxBPM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinBPM)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colHeader,
            this.col1,
            this.col2,
            this.col3});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(3, 66);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(821, 111);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            // 
            // panelSignal
            // 
            this.panelSignal.Controls.Add(this.labelbpm2);
            this.panelSignal.Controls.Add(this.numMaxBPM);
            this.panelSignal.Controls.Add(this.labelMaxBPM);
            this.panelSignal.Controls.Add(this.labelbpm1);
            this.panelSignal.Controls.Add(this.numMinBPM);
            this.panelSignal.Controls.Add(this.labelMinBPM);
            this.panelSignal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSignal.Location = new System.Drawing.Point(3, 0);
            this.panelSignal.Name = "panelSignal";
            this.panelSignal.Size = new System.Drawing.Size(821, 66);
            this.panelSignal.TabIndex = 8;
            // 
            // labelbpm2
            // 
            this.labelbpm2.AutoSize = true;
            this.labelbpm2.Location = new System.Drawing.Point(275, 37);
            this.labelbpm2.Name = "labelbpm2";
            this.labelbpm2.Size = new System.Drawing.Size(32, 15);
            this.labelbpm2.TabIndex = 9;
            this.labelbpm2.Text = "bpm";
            // 
            // numMaxBPM
            // 
            this.numMaxBPM.Location = new System.Drawing.Point(215, 35);
            this.numMaxBPM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numMaxBPM.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numMaxBPM.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numMaxBPM.Name = "numMaxBPM";
            this.numMaxBPM.Size = new System.Drawing.Size(54, 23);
            this.numMaxBPM.TabIndex = 8;
            this.numMaxBPM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numMaxBPM.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numMaxBPM.ValueChanged += new System.EventHandler(this.onNumMaxBPMValueChanged);
            // 
            // labelMaxBPM
            // 
            this.labelMaxBPM.AutoSize = true;
            this.labelMaxBPM.Location = new System.Drawing.Point(2, 37);
            this.labelMaxBPM.Name = "labelMaxBPM";
            this.labelMaxBPM.Size = new System.Drawing.Size(207, 15);
            this.labelMaxBPM.TabIndex = 7;
            this.labelMaxBPM.Text = "待测设备声称的最大可测心率 [Y]：";
            // 
            // labelbpm1
            // 
            this.labelbpm1.AutoSize = true;
            this.labelbpm1.Location = new System.Drawing.Point(275, 8);
            this.labelbpm1.Name = "labelbpm1";
            this.labelbpm1.Size = new System.Drawing.Size(32, 15);
            this.labelbpm1.TabIndex = 6;
            this.labelbpm1.Text = "bpm";
            // 
            // numMinBPM
            // 
            this.numMinBPM.Location = new System.Drawing.Point(215, 6);
            this.numMinBPM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numMinBPM.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numMinBPM.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numMinBPM.Name = "numMinBPM";
            this.numMinBPM.Size = new System.Drawing.Size(54, 23);
            this.numMinBPM.TabIndex = 3;
            this.numMinBPM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numMinBPM.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numMinBPM.ValueChanged += new System.EventHandler(this.onNumMinBPMValueChanged);
            // 
            // labelMinBPM
            // 
            this.labelMinBPM.AutoSize = true;
            this.labelMinBPM.Location = new System.Drawing.Point(2, 8);
            this.labelMinBPM.Name = "labelMinBPM";
            this.labelMinBPM.Size = new System.Drawing.Size(207, 15);
            this.labelMinBPM.TabIndex = 2;
            this.labelMinBPM.Text = "待测设备声称的最小可测心率 [X]：";
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 1.5F;
            this.colHeader.HeaderText = "测试心率";
            this.colHeader.MinimumWidth = 8;
            this.colHeader.Name = "colHeader";
            this.colHeader.ReadOnly = true;
            this.colHeader.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col1
            // 
            this.col1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col1.FillWeight = 1F;
            this.col1.HeaderText = "R(RA)";
            this.col1.Name = "col1";
            this.col1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col2
            // 
            this.col2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col2.FillWeight = 1F;
            this.col2.HeaderText = "L(LA)";
            this.col2.Name = "col2";
            this.col2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col3
            // 
            this.col3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col3.FillWeight = 1F;
            this.col3.HeaderText = "F(LL)";
            this.col3.Name = "col3";
            this.col3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_YY_1079_4_2_6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelSignal);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1079_4_2_6";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(834, 177);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelSignal.ResumeLayout(false);
            this.panelSignal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxBPM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinBPM)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
