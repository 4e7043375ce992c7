namespace MivoZa
{
    partial class TestSettingViewer_GB_9706_227_201_12_1_101_15_notCountHR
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col60 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col120 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col180 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col250 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colHeader,
            this.Col30,
            this.col60,
            this.col120,
            this.Col180,
            this.Col250});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(3, 0);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.Size = new System.Drawing.Size(571, 202);
            this.dataGridView.TabIndex = 8;
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 200F;
            this.colHeader.HeaderText = "QRS波宽度";
            this.colHeader.Name = "colHeader";
            this.colHeader.ReadOnly = true;
            this.colHeader.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col30
            // 
            this.Col30.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col30.HeaderText = "30 BPM";
            this.Col30.Name = "Col30";
            this.Col30.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col30.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col60
            // 
            this.col60.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col60.HeaderText = "60 BPM";
            this.col60.Name = "col60";
            this.col60.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col60.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col120
            // 
            this.col120.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col120.HeaderText = "120 BPM";
            this.col120.Name = "col120";
            this.col120.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col120.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col180
            // 
            this.Col180.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col180.HeaderText = "180 BPM";
            this.Col180.Name = "Col180";
            this.Col180.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col180.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col250
            // 
            this.Col250.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col250.HeaderText = "250 BPM";
            this.Col250.Name = "Col250";
            this.Col250.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col250.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_GB_9706_227_201_12_1_101_15_notCountHR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_227_201_12_1_101_15_notCountHR";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(584, 202);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView;

        private System.Windows.Forms.DataGridViewTextBoxColumn colHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col30;
        private System.Windows.Forms.DataGridViewTextBoxColumn col60;
        private System.Windows.Forms.DataGridViewTextBoxColumn col120;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col180;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col250;



    }
}
