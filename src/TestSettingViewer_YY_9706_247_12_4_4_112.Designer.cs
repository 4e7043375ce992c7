namespace MivoZa
{
	partial class TestSettingViewer_YY_9706_247_12_4_4_112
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
			this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColCH1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColCH2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColCH3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
			this.colHeader,
			this.ColCH1,
			this.ColCH2,
			this.ColCH3});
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
			// colHeader
			// 
			this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colHeader.FillWeight = 10F;
			this.colHeader.HeaderText = "歪斜 (ms)";
			this.colHeader.MinimumWidth = 8;
			this.colHeader.Name = "colHeader";
			this.colHeader.ReadOnly = true;
			this.colHeader.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ColCH1
			// 
			this.ColCH1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColCH1.FillWeight = 10F;
			this.ColCH1.HeaderText = "通道 1和2间";
			this.ColCH1.MinimumWidth = 8;
			this.ColCH1.Name = "ColCH1";
			this.ColCH1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ColCH1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ColCH2
			// 
			this.ColCH2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColCH2.FillWeight = 10F;
			this.ColCH2.HeaderText = "通道 2和3间";
			this.ColCH2.MinimumWidth = 8;
			this.ColCH2.Name = "ColCH2";
			this.ColCH2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ColCH2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ColCH3
			// 
			this.ColCH3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColCH3.FillWeight = 10F;
			this.ColCH3.HeaderText = "通道 1和3间";
			this.ColCH3.MinimumWidth = 8;
			this.ColCH3.Name = "ColCH3";
			this.ColCH3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ColCH3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// TestSettingViewer_YY_9706_247_12_4_4_112
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dataGridView);
			this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "TestSettingViewer_YY_9706_247_12_4_4_112";
			this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
			this.Size = new System.Drawing.Size(587, 191);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.DataGridView dataGridView;
		private System.Windows.Forms.DataGridViewTextBoxColumn colHeader;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColCH1;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColCH2;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColCH3;
	}
}
