namespace MivoZa
{
    partial class TestSettingViewer_IEC_60601_2_25_201_12_4_109_A
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColRA = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colLA = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colLL = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colV1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colV2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colV3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colV4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colV5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colV6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panelSetting = new System.Windows.Forms.Panel();
			this.labelAmpUnit = new System.Windows.Forms.Label();
			this.labelAmp = new System.Windows.Forms.Label();
			this.numAmp = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			this.panelSetting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numAmp)).BeginInit();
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
            this.ColRA,
            this.colLA,
            this.colLL,
            this.colV1,
            this.colV2,
            this.colV3,
            this.colV4,
            this.colV5,
            this.colV6});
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
			this.dataGridView.Size = new System.Drawing.Size(410, 87);
			this.dataGridView.TabIndex = 0;
			this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataCellEndEdit);
			this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
			this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
			// 
			// colHeader
			// 
			this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colHeader.FillWeight = 70F;
			this.colHeader.HeaderText = "Check item";
			this.colHeader.MinimumWidth = 8;
			this.colHeader.Name = "colHeader";
			this.colHeader.ReadOnly = true;
			this.colHeader.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ColRA
			// 
			this.ColRA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColRA.FillWeight = 10F;
			this.ColRA.HeaderText = "R(RA)";
			this.ColRA.Name = "ColRA";
			this.ColRA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colLA
			// 
			this.colLA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colLA.FillWeight = 10F;
			this.colLA.HeaderText = "L(LA)";
			this.colLA.Name = "colLA";
			this.colLA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colLL
			// 
			this.colLL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colLL.FillWeight = 10F;
			this.colLL.HeaderText = "F(LL)";
			this.colLL.Name = "colLL";
			this.colLL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colV1
			// 
			this.colV1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colV1.FillWeight = 10F;
			this.colV1.HeaderText = "C1(V1)";
			this.colV1.Name = "colV1";
			this.colV1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colV2
			// 
			this.colV2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colV2.FillWeight = 10F;
			this.colV2.HeaderText = "C2(V2)";
			this.colV2.Name = "colV2";
			this.colV2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colV3
			// 
			this.colV3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colV3.FillWeight = 10F;
			this.colV3.HeaderText = "C3(V3)";
			this.colV3.Name = "colV3";
			this.colV3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colV4
			// 
			this.colV4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colV4.FillWeight = 10F;
			this.colV4.HeaderText = "C4(V4)";
			this.colV4.Name = "colV4";
			this.colV4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colV5
			// 
			this.colV5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colV5.FillWeight = 10F;
			this.colV5.HeaderText = "C5(V5)";
			this.colV5.Name = "colV5";
			this.colV5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colV6
			// 
			this.colV6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colV6.FillWeight = 10F;
			this.colV6.HeaderText = "C6(V6)";
			this.colV6.Name = "colV6";
			this.colV6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// panelSetting
			// 
			this.panelSetting.Controls.Add(this.labelAmpUnit);
			this.panelSetting.Controls.Add(this.labelAmp);
			this.panelSetting.Controls.Add(this.numAmp);
			this.panelSetting.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSetting.Location = new System.Drawing.Point(3, 0);
			this.panelSetting.Name = "panelSetting";
			this.panelSetting.Size = new System.Drawing.Size(410, 34);
			this.panelSetting.TabIndex = 1;
			// 
			// labelAmpUnit
			// 
			this.labelAmpUnit.AutoSize = true;
			this.labelAmpUnit.Location = new System.Drawing.Point(129, 5);
			this.labelAmpUnit.Name = "labelAmpUnit";
			this.labelAmpUnit.Size = new System.Drawing.Size(25, 15);
			this.labelAmpUnit.TabIndex = 2;
			this.labelAmpUnit.Text = "mV";
			this.labelAmpUnit.Visible = false;
			// 
			// labelAmp
			// 
			this.labelAmp.AutoSize = true;
			this.labelAmp.Location = new System.Drawing.Point(3, 6);
			this.labelAmp.Name = "labelAmp";
			this.labelAmp.Size = new System.Drawing.Size(63, 15);
			this.labelAmp.TabIndex = 1;
			this.labelAmp.Text = "Amplitude";
			this.labelAmp.Visible = false;
			// 
			// numAmp
			// 
			this.numAmp.DecimalPlaces = 2;
			this.numAmp.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numAmp.Location = new System.Drawing.Point(70, 3);
			this.numAmp.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
			this.numAmp.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
			this.numAmp.Name = "numAmp";
			this.numAmp.Size = new System.Drawing.Size(53, 23);
			this.numAmp.TabIndex = 0;
			this.numAmp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numAmp.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numAmp.Visible = false;
			// 
			// TestSettingViewer_IEC_60601_2_25_201_12_4_109_A
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dataGridView);
			this.Controls.Add(this.panelSetting);
			this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "TestSettingViewer_IEC_60601_2_25_201_12_4_109_A";
			this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
			this.Size = new System.Drawing.Size(423, 121);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			this.panelSetting.ResumeLayout(false);
			this.panelSetting.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numAmp)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView;
		private System.Windows.Forms.Panel panelSetting;
		private System.Windows.Forms.Label labelAmpUnit;
		private System.Windows.Forms.Label labelAmp;
		private System.Windows.Forms.NumericUpDown numAmp;
		private System.Windows.Forms.DataGridViewTextBoxColumn colHeader;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColRA;
		private System.Windows.Forms.DataGridViewTextBoxColumn colLA;
		private System.Windows.Forms.DataGridViewTextBoxColumn colLL;
		private System.Windows.Forms.DataGridViewTextBoxColumn colV1;
		private System.Windows.Forms.DataGridViewTextBoxColumn colV2;
		private System.Windows.Forms.DataGridViewTextBoxColumn colV3;
		private System.Windows.Forms.DataGridViewTextBoxColumn colV4;
		private System.Windows.Forms.DataGridViewTextBoxColumn colV5;
		private System.Windows.Forms.DataGridViewTextBoxColumn colV6;
    }
}
