namespace MivoZa
{
    partial class TestSettingViewer_YY_1079_4_2_8_4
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colFrequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLLV1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColRAV1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLAV1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColV1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColV2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColV3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColV4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColV5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColV6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.colFrequency,
            this.ColLLV1,
            this.ColRAV1,
            this.ColLAV1,
            this.ColV1,
            this.ColV2,
            this.ColV3,
            this.ColV4,
            this.ColV5,
            this.ColV6});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(3, 0);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(574, 191);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataCellEndEdit);
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // colFrequency
            // 
            this.colFrequency.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFrequency.FillWeight = 20F;
            this.colFrequency.HeaderText = "测量导联 (mm)";
            this.colFrequency.MinimumWidth = 8;
            this.colFrequency.Name = "colFrequency";
            this.colFrequency.ReadOnly = true;
            this.colFrequency.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colFrequency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColLLV1
            // 
            this.ColLLV1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColLLV1.FillWeight = 10F;
            this.ColLLV1.HeaderText = "LL(F)";
            this.ColLLV1.MinimumWidth = 8;
            this.ColLLV1.Name = "ColLLV1";
            this.ColLLV1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColRAV1
            // 
            this.ColRAV1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColRAV1.FillWeight = 10F;
            this.ColRAV1.HeaderText = "RA(R)";
            this.ColRAV1.MinimumWidth = 8;
            this.ColRAV1.Name = "ColRAV1";
            this.ColRAV1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColLAV1
            // 
            this.ColLAV1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColLAV1.FillWeight = 10F;
            this.ColLAV1.HeaderText = "LA(L)";
            this.ColLAV1.MinimumWidth = 8;
            this.ColLAV1.Name = "ColLAV1";
            this.ColLAV1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV1
            // 
            this.ColV1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColV1.FillWeight = 10F;
            this.ColV1.HeaderText = "C1";
            this.ColV1.MinimumWidth = 8;
            this.ColV1.Name = "ColV1";
            this.ColV1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV2
            // 
            this.ColV2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColV2.FillWeight = 10F;
            this.ColV2.HeaderText = "C2";
            this.ColV2.MinimumWidth = 8;
            this.ColV2.Name = "ColV2";
            this.ColV2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV3
            // 
            this.ColV3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColV3.FillWeight = 10F;
            this.ColV3.HeaderText = "C3";
            this.ColV3.MinimumWidth = 8;
            this.ColV3.Name = "ColV3";
            this.ColV3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV4
            // 
            this.ColV4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColV4.FillWeight = 10F;
            this.ColV4.HeaderText = "C4";
            this.ColV4.MinimumWidth = 8;
            this.ColV4.Name = "ColV4";
            this.ColV4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV5
            // 
            this.ColV5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColV5.FillWeight = 10F;
            this.ColV5.HeaderText = "C5";
            this.ColV5.MinimumWidth = 8;
            this.ColV5.Name = "ColV5";
            this.ColV5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV6
            // 
            this.ColV6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColV6.FillWeight = 10F;
            this.ColV6.HeaderText = "C6";
            this.ColV6.MinimumWidth = 8;
            this.ColV6.Name = "ColV6";
            this.ColV6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_YY_1079_4_2_8_4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1079_4_2_8_4";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(587, 191);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFrequency;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColLLV1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColRAV1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColLAV1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColV1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColV2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColV3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColV4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColV5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColV6;
    }
}
