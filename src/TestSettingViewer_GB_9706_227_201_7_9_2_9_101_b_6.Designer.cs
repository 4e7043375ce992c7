namespace MivoZa
{
    partial class TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_6
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColB1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColB1_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColB1_half;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColB2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColB2_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColB2_half;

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
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColB1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColB1_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColB1_half = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColB2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColB2_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColB2_half = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.colTime,
            this.ColB1,
            this.ColB1_2,
            this.ColB1_half,
            this.ColB2,
            this.ColB2_2,
            this.ColB2_half});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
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
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(614, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(16, 108);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // colTime
            // 
            this.colTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTime.DividerWidth = 1;
            this.colTime.FillWeight = 2F;
            this.colTime.HeaderText = "启动报警时间";
            this.colTime.MinimumWidth = 8;
            this.colTime.Name = "colTime";
            this.colTime.ReadOnly = true;
            this.colTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColB1
            // 
            this.ColB1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColB1.DividerWidth = 1;
            this.ColB1.FillWeight = 2F;
            this.ColB1.HeaderText = "B1(振幅 1 mV, 頻率 206 bpm)";
            this.ColB1.MinimumWidth = 8;
            this.ColB1.Name = "ColB1";
            this.ColB1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColB1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColB1_2
            // 
            this.ColB1_2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColB1_2.DividerWidth = 1;
            this.ColB1_2.FillWeight = 1F;
            this.ColB1_2.HeaderText = "B1幅度两倍";
            this.ColB1_2.MinimumWidth = 8;
            this.ColB1_2.Name = "ColB1_2";
            this.ColB1_2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColB1_2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColB1_half
            // 
            this.ColB1_half.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColB1_half.FillWeight = 1F;
            this.ColB1_half.HeaderText = "B1幅度一半";
            this.ColB1_half.Name = "ColB1_half";
            this.ColB1_half.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColB1_half.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColB2
            // 
            this.ColB2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColB2.FillWeight = 2F;
            this.ColB2.HeaderText = "B2(振幅 2 mV, 頻率 195 bpm)";
            this.ColB2.Name = "ColB2";
            this.ColB2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColB2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColB2_2
            // 
            this.ColB2_2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColB2_2.FillWeight = 1F;
            this.ColB2_2.HeaderText = "B2幅度两倍";
            this.ColB2_2.Name = "ColB2_2";
            this.ColB2_2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColB2_2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColB2_half
            // 
            this.ColB2_half.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColB2_half.FillWeight = 1F;
            this.ColB2_half.HeaderText = "B2幅度一半";
            this.ColB2_half.Name = "ColB2_half";
            this.ColB2_half.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColB2_half.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_6";
            this.Size = new System.Drawing.Size(630, 108);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
