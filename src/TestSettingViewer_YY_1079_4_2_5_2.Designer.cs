namespace MivoZa
{
    partial class TestSettingViewer_YY_1079_4_2_5_2
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRA;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLA;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLL;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colRA = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colLA = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colLL = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridView
			// 
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.AllowUserToResizeRows = false;
			this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colHeader,
            this.colRA,
            this.colLA,
            this.colLL});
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
			this.dataGridView.Size = new System.Drawing.Size(821, 177);
			this.dataGridView.TabIndex = 0;
			this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
			// 
			// colHeader
			// 
			this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colHeader.FillWeight = 1.5F;
			this.colHeader.HeaderText = "工频噪声振幅";
			this.colHeader.MinimumWidth = 8;
			this.colHeader.Name = "colHeader";
			this.colHeader.ReadOnly = true;
			this.colHeader.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colRA
			// 
			this.colRA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colRA.FillWeight = 1F;
			this.colRA.HeaderText = "R(RA)";
			this.colRA.Name = "colRA";
			this.colRA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colLA
			// 
			this.colLA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colLA.FillWeight = 1F;
			this.colLA.HeaderText = "L(LA)";
			this.colLA.Name = "colLA";
			this.colLA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colLL
			// 
			this.colLL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colLL.FillWeight = 1F;
			this.colLL.HeaderText = "F(LL)";
			this.colLL.Name = "colLL";
			this.colLL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// TestSettingViewer_YY_1079_4_2_5_2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dataGridView);
			this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "TestSettingViewer_YY_1079_4_2_5_2";
			this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
			this.Size = new System.Drawing.Size(834, 177);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion
    }
}
