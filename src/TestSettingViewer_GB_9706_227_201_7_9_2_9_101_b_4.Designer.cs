namespace MivoZa
{
    partial class TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_4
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
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.colHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColA1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColA2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColA3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColA4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.colHR,
            this.ColA1,
            this.ColA2,
            this.ColA3,
            this.ColA4});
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
            // colHR
            // 
            this.colHR.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHR.DividerWidth = 1;
            this.colHR.FillWeight = 20F;
            this.colHR.HeaderText = "心率";
            this.colHR.Name = "colHR";
            this.colHR.ReadOnly = true;
            this.colHR.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colHR.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColA1
            // 
            this.ColA1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColA1.DividerWidth = 1;
            this.ColA1.FillWeight = 20F;
            this.ColA1.HeaderText = "A1(室性二联律)";
            this.ColA1.Name = "ColA1";
            this.ColA1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColA1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColA2
            // 
            this.ColA2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColA2.DividerWidth = 1;
            this.ColA2.FillWeight = 22F;
            this.ColA2.HeaderText = "A2(室性缓变二联律)";
            this.ColA2.Name = "ColA2";
            this.ColA2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColA2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColA3
            // 
            this.ColA3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColA3.FillWeight = 22F;
            this.ColA3.HeaderText = "A3(室性快变二联律)";
            this.ColA3.Name = "ColA3";
            this.ColA3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColA3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColA4
            // 
            this.ColA4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColA4.FillWeight = 20F;
            this.ColA4.HeaderText = "A4(双向收缩)";
            this.ColA4.Name = "ColA4";
            this.ColA4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColA4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_4";
            this.Size = new System.Drawing.Size(630, 152);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColA1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColA2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColA3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColA4;
    }
}
