namespace MivoZa
{
partial class TestSettingViewer_YY_0885_51_5_9_a
{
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
        this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
        this.col1,
        this.col2,
        this.col3});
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
        this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataCellEndEdit);
        this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
        this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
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
        this.col1.HeaderText = "通道 1";
        this.col1.Name = "col1";
        this.col1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // col2
        // 
        this.col2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.col2.FillWeight = 1F;
        this.col2.HeaderText = "通道 2";
        this.col2.Name = "col2";
        this.col2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // col3
        // 
        this.col3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.col3.FillWeight = 1F;
        this.col3.HeaderText = "通道 3";
        this.col3.Name = "col3";
        this.col3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // TestSettingViewer_YY_0885_51_5_9_a
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.dataGridView);
        this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.Name = "TestSettingViewer_YY_0885_51_5_9_a";
        this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
        this.Size = new System.Drawing.Size(834, 177);
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
}
