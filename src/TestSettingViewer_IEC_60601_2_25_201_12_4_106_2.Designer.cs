namespace MivoZa
{
    partial class TestSettingViewer_IEC_60601_2_25_201_12_4_106_2
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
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
            this.panelParameter = new System.Windows.Forms.Panel();
            this.labelFreqUnit = new System.Windows.Forms.Label();
            this.numFreq = new System.Windows.Forms.NumericUpDown();
            this.labelAmpUnit = new System.Windows.Forms.Label();
            this.numAmp = new System.Windows.Forms.NumericUpDown();
            this.labelAmplitude = new System.Windows.Forms.Label();
            this.labelTestFrequency = new System.Windows.Forms.Label();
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
            this.panelParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFreq)).BeginInit();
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
            this.panelParameter.Controls.Add(this.labelFreqUnit);
            this.panelParameter.Controls.Add(this.numFreq);
            this.panelParameter.Controls.Add(this.labelAmpUnit);
            this.panelParameter.Controls.Add(this.numAmp);
            this.panelParameter.Controls.Add(this.labelAmplitude);
            this.panelParameter.Controls.Add(this.labelTestFrequency);
            this.panelParameter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelParameter.Location = new System.Drawing.Point(3, 0);
            this.panelParameter.Name = "panelParameter";
            this.panelParameter.Size = new System.Drawing.Size(574, 30);
            this.panelParameter.TabIndex = 2;
            // 
            // labelFreqUnit
            // 
            this.labelFreqUnit.AutoSize = true;
            this.labelFreqUnit.Location = new System.Drawing.Point(122, 7);
            this.labelFreqUnit.Name = "labelFreqUnit";
            this.labelFreqUnit.Size = new System.Drawing.Size(21, 15);
            this.labelFreqUnit.TabIndex = 9;
            this.labelFreqUnit.Text = "Hz";
            this.labelFreqUnit.Visible = false;
            // 
            // numFreq
            // 
            this.numFreq.DecimalPlaces = 2;
            this.numFreq.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numFreq.Location = new System.Drawing.Point(63, 4);
            this.numFreq.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numFreq.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numFreq.Name = "numFreq";
            this.numFreq.Size = new System.Drawing.Size(56, 23);
            this.numFreq.TabIndex = 8;
            this.numFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numFreq.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numFreq.Visible = false;
            // 
            // labelAmpUnit
            // 
            this.labelAmpUnit.AutoSize = true;
            this.labelAmpUnit.Location = new System.Drawing.Point(282, 6);
            this.labelAmpUnit.Name = "labelAmpUnit";
            this.labelAmpUnit.Size = new System.Drawing.Size(25, 15);
            this.labelAmpUnit.TabIndex = 7;
            this.labelAmpUnit.Text = "mV";
            this.labelAmpUnit.Visible = false;
            // 
            // numAmp
            // 
            this.numAmp.DecimalPlaces = 2;
            this.numAmp.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numAmp.Location = new System.Drawing.Point(231, 3);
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
            this.numAmp.Size = new System.Drawing.Size(48, 23);
            this.numAmp.TabIndex = 5;
            this.numAmp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAmp.Value = new decimal(new int[] {
            25,
            0,
            0,
            65536});
            this.numAmp.Visible = false;
            this.numAmp.ValueChanged += new System.EventHandler(this.onAmpValueChanged);
            // 
            // labelAmplitude
            // 
            this.labelAmplitude.AutoSize = true;
            this.labelAmplitude.Location = new System.Drawing.Point(164, 7);
            this.labelAmplitude.Name = "labelAmplitude";
            this.labelAmplitude.Size = new System.Drawing.Size(63, 15);
            this.labelAmplitude.TabIndex = 4;
            this.labelAmplitude.Text = "Amplitude";
            this.labelAmplitude.Visible = false;
            // 
            // labelTestFrequency
            // 
            this.labelTestFrequency.Location = new System.Drawing.Point(0, 5);
            this.labelTestFrequency.Name = "labelTestFrequency";
            this.labelTestFrequency.Size = new System.Drawing.Size(70, 19);
            this.labelTestFrequency.TabIndex = 2;
            this.labelTestFrequency.Text = "Frequency";
            this.labelTestFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTestFrequency.Visible = false;
            // 
            // colFrequency
            // 
            this.colFrequency.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFrequency.FillWeight = 20F;
            this.colFrequency.HeaderText = "Lead(Vp-v)(mm)";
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
            this.ColLLV1.HeaderText = "LL+V1";
            this.ColLLV1.MinimumWidth = 8;
            this.ColLLV1.Name = "ColLLV1";
            this.ColLLV1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColRAV1
            // 
            this.ColRAV1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColRAV1.FillWeight = 10F;
            this.ColRAV1.HeaderText = "RA+V1";
            this.ColRAV1.MinimumWidth = 8;
            this.ColRAV1.Name = "ColRAV1";
            this.ColRAV1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColLAV1
            // 
            this.ColLAV1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColLAV1.FillWeight = 10F;
            this.ColLAV1.HeaderText = "LA+V1";
            this.ColLAV1.MinimumWidth = 8;
            this.ColLAV1.Name = "ColLAV1";
            this.ColLAV1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV1
            // 
            this.ColV1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColV1.FillWeight = 10F;
            this.ColV1.HeaderText = "V1";
            this.ColV1.MinimumWidth = 8;
            this.ColV1.Name = "ColV1";
            this.ColV1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV2
            // 
            this.ColV2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColV2.FillWeight = 10F;
            this.ColV2.HeaderText = "V2";
            this.ColV2.MinimumWidth = 8;
            this.ColV2.Name = "ColV2";
            this.ColV2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV3
            // 
            this.ColV3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColV3.FillWeight = 10F;
            this.ColV3.HeaderText = "V3";
            this.ColV3.MinimumWidth = 8;
            this.ColV3.Name = "ColV3";
            this.ColV3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV4
            // 
            this.ColV4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColV4.FillWeight = 10F;
            this.ColV4.HeaderText = "V4";
            this.ColV4.MinimumWidth = 8;
            this.ColV4.Name = "ColV4";
            this.ColV4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV5
            // 
            this.ColV5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColV5.FillWeight = 10F;
            this.ColV5.HeaderText = "V5";
            this.ColV5.MinimumWidth = 8;
            this.ColV5.Name = "ColV5";
            this.ColV5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV6
            // 
            this.ColV6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColV6.FillWeight = 10F;
            this.ColV6.HeaderText = "V6";
            this.ColV6.MinimumWidth = 8;
            this.ColV6.Name = "ColV6";
            this.ColV6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_IEC_60601_2_25_201_12_4_106_2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelParameter);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_IEC_60601_2_25_201_12_4_106_2";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(587, 191);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelParameter.ResumeLayout(false);
            this.panelParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAmp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Column order must match the outputLeads tags and the SetNotUseCell pattern.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Panel panelParameter;
        private System.Windows.Forms.Label labelTestFrequency;
        private System.Windows.Forms.Label labelAmpUnit;
        /// <summary>
        /// Range -40 to 40, step 0.1, default 2.5. Hidden, so the value changes only in code.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numAmp;
        private System.Windows.Forms.Label labelAmplitude;
        /// <summary>
        /// Range 0.05 to 500, step 0.1, default 30. Hidden; CheckLicense resets both controls to
        /// these defaults.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numFreq;
        private System.Windows.Forms.Label labelFreqUnit;
        /// <summary>
        /// Read-only column 0, holding each row's lead name.
        /// </summary>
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
