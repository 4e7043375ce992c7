namespace MivoZa
{
    partial class TestSettingViewer_GB_9706_227_201_12_1_101_6_permanent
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
            this.panelParameter = new System.Windows.Forms.Panel();
            this.checkBox20 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox40 = new System.Windows.Forms.CheckBox();
            this.checkBox50 = new System.Windows.Forms.CheckBox();
            this.checkBox2_5 = new System.Windows.Forms.CheckBox();
            this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col2_5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLAV1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColV1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col40 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col50 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panelParameter.SuspendLayout();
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
            this.Col2_5,
            this.Col5,
            this.ColLAV1,
            this.ColV1,
            this.Col40,
            this.Col50});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(3, 30);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(574, 161);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataCellEndEdit);
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // panelParameter
            // 
            this.panelParameter.Controls.Add(this.checkBox20);
            this.panelParameter.Controls.Add(this.checkBox5);
            this.panelParameter.Controls.Add(this.checkBox10);
            this.panelParameter.Controls.Add(this.checkBox40);
            this.panelParameter.Controls.Add(this.checkBox50);
            this.panelParameter.Controls.Add(this.checkBox2_5);
            this.panelParameter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelParameter.Location = new System.Drawing.Point(3, 0);
            this.panelParameter.Name = "panelParameter";
            this.panelParameter.Size = new System.Drawing.Size(574, 30);
            this.panelParameter.TabIndex = 2;
            // 
            // checkBox20
            // 
            this.checkBox20.AutoSize = true;
            this.checkBox20.Location = new System.Drawing.Point(274, 6);
            this.checkBox20.Name = "checkBox20";
            this.checkBox20.Size = new System.Drawing.Size(86, 19);
            this.checkBox20.TabIndex = 17;
            this.checkBox20.Text = "20 mm/mV";
            this.checkBox20.UseVisualStyleBackColor = true;
            this.checkBox20.CheckedChanged += new System.EventHandler(this.onGainCheckedChanged);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(96, 6);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(80, 19);
            this.checkBox5.TabIndex = 16;
            this.checkBox5.Text = "5 mm/mV";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.onGainCheckedChanged);
            // 
            // checkBox10
            // 
            this.checkBox10.AutoCheck = false;
            this.checkBox10.AutoSize = true;
            this.checkBox10.Checked = true;
            this.checkBox10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox10.Enabled = false;
            this.checkBox10.Location = new System.Drawing.Point(182, 6);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(86, 19);
            this.checkBox10.TabIndex = 15;
            this.checkBox10.Text = "10 mm/mV";
            this.checkBox10.UseVisualStyleBackColor = true;
            this.checkBox10.CheckedChanged += new System.EventHandler(this.onGainCheckedChanged);
            // 
            // checkBox40
            // 
            this.checkBox40.AutoSize = true;
            this.checkBox40.Location = new System.Drawing.Point(366, 6);
            this.checkBox40.Name = "checkBox40";
            this.checkBox40.Size = new System.Drawing.Size(86, 19);
            this.checkBox40.TabIndex = 14;
            this.checkBox40.Text = "40 mm/mV";
            this.checkBox40.UseVisualStyleBackColor = true;
            this.checkBox40.CheckedChanged += new System.EventHandler(this.onGainCheckedChanged);
            // 
            // checkBox50
            // 
            this.checkBox50.AutoSize = true;
            this.checkBox50.Location = new System.Drawing.Point(457, 6);
            this.checkBox50.Name = "checkBox50";
            this.checkBox50.Size = new System.Drawing.Size(86, 19);
            this.checkBox50.TabIndex = 13;
            this.checkBox50.Text = "50 mm/mV";
            this.checkBox50.UseVisualStyleBackColor = true;
            this.checkBox50.CheckedChanged += new System.EventHandler(this.onGainCheckedChanged);
            // 
            // checkBox2_5
            // 
            this.checkBox2_5.AutoSize = true;
            this.checkBox2_5.Location = new System.Drawing.Point(4, 6);
            this.checkBox2_5.Name = "checkBox2_5";
            this.checkBox2_5.Size = new System.Drawing.Size(89, 19);
            this.checkBox2_5.TabIndex = 12;
            this.checkBox2_5.Text = "2.5 mm/mV";
            this.checkBox2_5.UseVisualStyleBackColor = true;
            this.checkBox2_5.CheckedChanged += new System.EventHandler(this.onGainCheckedChanged);
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 15F;
            this.colHeader.HeaderText = "";
            this.colHeader.MinimumWidth = 8;
            this.colHeader.Name = "colHeader";
            this.colHeader.ReadOnly = true;
            this.colHeader.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col2_5
            // 
            this.Col2_5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col2_5.FillWeight = 10F;
            this.Col2_5.HeaderText = "2.5 mm/mV";
            this.Col2_5.MinimumWidth = 8;
            this.Col2_5.Name = "Col2_5";
            this.Col2_5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col5
            // 
            this.Col5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col5.FillWeight = 10F;
            this.Col5.HeaderText = "5 mm/mV";
            this.Col5.MinimumWidth = 8;
            this.Col5.Name = "Col5";
            this.Col5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColLAV1
            // 
            this.ColLAV1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColLAV1.FillWeight = 10F;
            this.ColLAV1.HeaderText = "10 mm/mV        (应支持)";
            this.ColLAV1.MinimumWidth = 8;
            this.ColLAV1.Name = "ColLAV1";
            this.ColLAV1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV1
            // 
            this.ColV1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColV1.FillWeight = 10F;
            this.ColV1.HeaderText = "20 mm/mV";
            this.ColV1.MinimumWidth = 8;
            this.ColV1.Name = "ColV1";
            this.ColV1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col40
            // 
            this.Col40.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col40.FillWeight = 10F;
            this.Col40.HeaderText = "40 mm/mV";
            this.Col40.MinimumWidth = 8;
            this.Col40.Name = "Col40";
            this.Col40.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col50
            // 
            this.Col50.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col50.FillWeight = 10F;
            this.Col50.HeaderText = "50 mm/mV";
            this.Col50.MinimumWidth = 8;
            this.Col50.Name = "Col50";
            this.Col50.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_GB_9706_227_201_12_1_101_6_permanent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelParameter);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_227_201_12_1_101_6";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(587, 191);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelParameter.ResumeLayout(false);
            this.panelParameter.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        protected System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Panel panelParameter;
        private System.Windows.Forms.CheckBox checkBox20;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.CheckBox checkBox40;
        private System.Windows.Forms.CheckBox checkBox50;
        private System.Windows.Forms.CheckBox checkBox2_5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col2_5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColLAV1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColV1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col40;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col50;
    }
}
