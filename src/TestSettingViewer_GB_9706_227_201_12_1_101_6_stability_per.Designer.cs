namespace MivoZa
{
    partial class TestSettingViewer_GB_9706_227_201_12_1_101_6_stability_per
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGain;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col30;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col60;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColEachMin;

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.colGain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col60 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColEachMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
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
            this.colGain,
            this.Col1,
            this.Col5,
            this.Col30,
            this.Col60,
            this.ColEachMin});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(614, 152);
            this.dataGridView.TabIndex = 2;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(614, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(16, 152);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // colGain
            // 
            this.colGain.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colGain.DividerWidth = 1;
            this.colGain.FillWeight = 1F;
            this.colGain.HeaderText = "增益(mm)";
            this.colGain.Name = "colGain";
            this.colGain.ReadOnly = true;
            this.colGain.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colGain.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col1
            // 
            this.Col1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col1.DividerWidth = 1;
            this.Col1.FillWeight = 1F;
            this.Col1.HeaderText = "1 min (A)";
            this.Col1.Name = "Col1";
            this.Col1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col5
            // 
            this.Col5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col5.DividerWidth = 1;
            this.Col5.FillWeight = 1F;
            this.Col5.HeaderText = "5 min (B)";
            this.Col5.Name = "Col5";
            this.Col5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col30
            // 
            this.Col30.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col30.FillWeight = 1F;
            this.Col30.HeaderText = "30 min (C)";
            this.Col30.Name = "Col30";
            this.Col30.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col30.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col60
            // 
            this.Col60.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col60.FillWeight = 1F;
            this.Col60.HeaderText = "60 min (D)";
            this.Col60.Name = "Col60";
            this.Col60.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col60.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColEachMin
            // 
            this.ColEachMin.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColEachMin.FillWeight = 1.2F;
            this.ColEachMin.HeaderText = "每分钟测量值变化率 (%)";
            this.ColEachMin.Name = "ColEachMin";
            this.ColEachMin.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColEachMin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_GB_9706_227_201_12_1_101_6_stability_per
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_227_201_12_1_101_6_stability_per";
            this.Size = new System.Drawing.Size(630, 152);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
