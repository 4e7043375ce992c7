using System.ComponentModel;

namespace MivoZa
{
    partial class TestSettingViewer_YY_1079_4_2_7_3_LowerBound60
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
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col2;
        private System.Windows.Forms.DataGridViewTextBoxColumn col3;
        private System.Windows.Forms.Label labelbpm;
        protected System.Windows.Forms.NumericUpDown numInitialBPM;
        protected System.Windows.Forms.Label labelInitialBPM;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelSignal = new System.Windows.Forms.Panel();
            this.labelbpm = new System.Windows.Forms.Label();
            this.numInitialBPM = new System.Windows.Forms.NumericUpDown();
            this.labelInitialBPM = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panelSignal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInitialBPM)).BeginInit();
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
            this.dataGridView.Location = new System.Drawing.Point(3, 34);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(821, 143);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 1F;
            this.colHeader.HeaderText = "";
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
            // 
            // panelSignal
            // 
            this.panelSignal.Controls.Add(this.labelbpm);
            this.panelSignal.Controls.Add(this.numInitialBPM);
            this.panelSignal.Controls.Add(this.labelInitialBPM);
            this.panelSignal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSignal.Location = new System.Drawing.Point(3, 0);
            this.panelSignal.Name = "panelSignal";
            this.panelSignal.Size = new System.Drawing.Size(821, 34);
            this.panelSignal.TabIndex = 8;
            // 
            // labelbpm
            // 
            this.labelbpm.AutoSize = true;
            this.labelbpm.Location = new System.Drawing.Point(388, 8);
            this.labelbpm.Name = "labelbpm";
            this.labelbpm.Size = new System.Drawing.Size(32, 15);
            this.labelbpm.TabIndex = 9;
            this.labelbpm.Text = "bpm";
            // 
            // numInitialBPM
            // 
            this.numInitialBPM.Location = new System.Drawing.Point(328, 6);
            this.numInitialBPM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numInitialBPM.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numInitialBPM.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numInitialBPM.Name = "numInitialBPM";
            this.numInitialBPM.Size = new System.Drawing.Size(54, 23);
            this.numInitialBPM.TabIndex = 8;
            this.numInitialBPM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numInitialBPM.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
            // 
            // labelInitialBPM
            // 
            this.labelInitialBPM.AutoSize = true;
            this.labelInitialBPM.Location = new System.Drawing.Point(3, 8);
            this.labelInitialBPM.Name = "labelInitialBPM";
            this.labelInitialBPM.Size = new System.Drawing.Size(319, 15);
            this.labelInitialBPM.TabIndex = 7;
            this.labelInitialBPM.Text = "设定足够高的初始输出心率，不会引发待测设备报警：";
            // 
            // TestSettingViewer_YY_1079_4_2_7_3_LowerBound60
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelSignal);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1079_4_2_7_3_LowerBound60";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(834, 177);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelSignal.ResumeLayout(false);
            this.panelSignal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInitialBPM)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
