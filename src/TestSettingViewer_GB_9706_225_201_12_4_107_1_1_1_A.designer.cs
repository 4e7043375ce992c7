namespace MivoZa
{
	partial class TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_A
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.panelParameter = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.numVrefFreq = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.labelAmpUnit = new System.Windows.Forms.Label();
			this.numAmp = new System.Windows.Forms.NumericUpDown();
			this.labelAmplitude = new System.Windows.Forms.Label();
			this.colFrequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			this.panelParameter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numVrefFreq)).BeginInit();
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
            this.ColMax,
            this.ColMin});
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
			this.dataGridView.Size = new System.Drawing.Size(534, 266);
			this.dataGridView.TabIndex = 0;
			this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataCellEndEdit);
			this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
			this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
			// 
			// panelParameter
			// 
			this.panelParameter.Controls.Add(this.label1);
			this.panelParameter.Controls.Add(this.numVrefFreq);
			this.panelParameter.Controls.Add(this.label2);
			this.panelParameter.Controls.Add(this.labelAmpUnit);
			this.panelParameter.Controls.Add(this.numAmp);
			this.panelParameter.Controls.Add(this.labelAmplitude);
			this.panelParameter.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelParameter.Location = new System.Drawing.Point(3, 0);
			this.panelParameter.Name = "panelParameter";
			this.panelParameter.Size = new System.Drawing.Size(534, 30);
			this.panelParameter.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(314, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(21, 15);
			this.label1.TabIndex = 16;
			this.label1.Text = "Hz";
			// 
			// numVrefFreq
			// 
			this.numVrefFreq.DecimalPlaces = 2;
			this.numVrefFreq.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numVrefFreq.Location = new System.Drawing.Point(263, 3);
			this.numVrefFreq.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.numVrefFreq.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
			this.numVrefFreq.Name = "numVrefFreq";
			this.numVrefFreq.Size = new System.Drawing.Size(48, 23);
			this.numVrefFreq.TabIndex = 15;
			this.numVrefFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numVrefFreq.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(196, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 15);
			this.label2.TabIndex = 14;
			this.label2.Text = "Vref 频率:";
			// 
			// labelAmpUnit
			// 
			this.labelAmpUnit.AutoSize = true;
			this.labelAmpUnit.Location = new System.Drawing.Point(121, 7);
			this.labelAmpUnit.Name = "labelAmpUnit";
			this.labelAmpUnit.Size = new System.Drawing.Size(25, 15);
			this.labelAmpUnit.TabIndex = 13;
			this.labelAmpUnit.Text = "mV";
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
			this.numAmp.Size = new System.Drawing.Size(48, 23);
			this.numAmp.TabIndex = 12;
			this.numAmp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numAmp.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			this.numAmp.ValueChanged += new System.EventHandler(this.onAmpValueChanged);
			// 
			// labelAmplitude
			// 
			this.labelAmplitude.AutoSize = true;
			this.labelAmplitude.Location = new System.Drawing.Point(3, 7);
			this.labelAmplitude.Name = "labelAmplitude";
			this.labelAmplitude.Size = new System.Drawing.Size(62, 15);
			this.labelAmplitude.TabIndex = 11;
			this.labelAmplitude.Text = "测试振幅:";
			// 
			// colFrequency
			// 
			this.colFrequency.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colFrequency.DividerWidth = 1;
			this.colFrequency.FillWeight = 50F;
			this.colFrequency.HeaderText = "频率";
			this.colFrequency.MinimumWidth = 8;
			this.colFrequency.Name = "colFrequency";
			this.colFrequency.ReadOnly = true;
			this.colFrequency.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colFrequency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ColMax
			// 
			this.ColMax.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColMax.FillWeight = 25F;
			this.ColMax.HeaderText = "最大值(mV)";
			this.ColMax.MinimumWidth = 8;
			this.ColMax.Name = "ColMax";
			this.ColMax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ColMin
			// 
			this.ColMin.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColMin.FillWeight = 25F;
			this.ColMin.HeaderText = "最小值(mV)";
			this.ColMin.MinimumWidth = 8;
			this.ColMin.Name = "ColMin";
			this.ColMin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_A
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dataGridView);
			this.Controls.Add(this.panelParameter);
			this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_A";
			this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
			this.Size = new System.Drawing.Size(547, 296);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			this.panelParameter.ResumeLayout(false);
			this.panelParameter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numVrefFreq)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numAmp)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.DataGridView dataGridView;
		private System.Windows.Forms.Panel panelParameter;
		private System.Windows.Forms.Label labelAmpUnit;
		private System.Windows.Forms.NumericUpDown numAmp;
		private System.Windows.Forms.Label labelAmplitude;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numVrefFreq;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DataGridViewTextBoxColumn colFrequency;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColMax;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColMin;
	}
}
