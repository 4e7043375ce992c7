namespace MivoZa
{
    partial class TestSettingViewer_IEC_60601_2_25_201_12_4_107_2_cal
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
            this.panelSignal = new System.Windows.Forms.Panel();
            this.radioBtnCAL50 = new System.Windows.Forms.RadioButton();
            this.radioBtnCAL20 = new System.Windows.Forms.RadioButton();
            this.radioBtnCAL5 = new System.Windows.Forms.RadioButton();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelSignal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panelSignal
            // 
            this.panelSignal.Controls.Add(this.radioBtnCAL50);
            this.panelSignal.Controls.Add(this.radioBtnCAL20);
            this.panelSignal.Controls.Add(this.radioBtnCAL5);
            this.panelSignal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSignal.Location = new System.Drawing.Point(3, 0);
            this.panelSignal.Name = "panelSignal";
            this.panelSignal.Size = new System.Drawing.Size(571, 29);
            this.panelSignal.TabIndex = 7;
            // 
            // radioBtnCAL50
            // 
            this.radioBtnCAL50.AutoSize = true;
            this.radioBtnCAL50.Location = new System.Drawing.Point(169, 3);
            this.radioBtnCAL50.Name = "radioBtnCAL50";
            this.radioBtnCAL50.Size = new System.Drawing.Size(77, 19);
            this.radioBtnCAL50.TabIndex = 18;
            this.radioBtnCAL50.Tag = "20";
            this.radioBtnCAL50.Text = "CAL50000";
            this.radioBtnCAL50.UseVisualStyleBackColor = true;
            this.radioBtnCAL50.CheckedChanged += new System.EventHandler(this.onSignalCheckedChanged);
            // 
            // radioBtnCAL20
            // 
            this.radioBtnCAL20.AutoSize = true;
            this.radioBtnCAL20.Location = new System.Drawing.Point(86, 3);
            this.radioBtnCAL20.Name = "radioBtnCAL20";
            this.radioBtnCAL20.Size = new System.Drawing.Size(77, 19);
            this.radioBtnCAL20.TabIndex = 17;
            this.radioBtnCAL20.Tag = "10";
            this.radioBtnCAL20.Text = "CAL20000";
            this.radioBtnCAL20.UseVisualStyleBackColor = true;
            this.radioBtnCAL20.CheckedChanged += new System.EventHandler(this.onSignalCheckedChanged);
            // 
            // radioBtnCAL5
            // 
            this.radioBtnCAL5.AutoSize = true;
            this.radioBtnCAL5.Checked = true;
            this.radioBtnCAL5.Location = new System.Drawing.Point(3, 3);
            this.radioBtnCAL5.Name = "radioBtnCAL5";
            this.radioBtnCAL5.Size = new System.Drawing.Size(77, 19);
            this.radioBtnCAL5.TabIndex = 16;
            this.radioBtnCAL5.TabStop = true;
            this.radioBtnCAL5.Tag = "0";
            this.radioBtnCAL5.Text = "CAL05000";
            this.radioBtnCAL5.UseVisualStyleBackColor = true;
            this.radioBtnCAL5.CheckedChanged += new System.EventHandler(this.onSignalCheckedChanged);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colHeader,
            this.colDC,
            this.colCommon});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(3, 29);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(571, 116);
            this.dataGridView.TabIndex = 8;
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataCellEndEdit);
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 40F;
            this.colHeader.HeaderText = "DC Offset";
            this.colHeader.MinimumWidth = 8;
            this.colHeader.Name = "colHeader";
            this.colHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDC
            // 
            this.colDC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDC.HeaderText = "Differential mode DC offset";
            this.colDC.MinimumWidth = 8;
            this.colDC.Name = "colDC";
            this.colDC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCommon
            // 
            this.colCommon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCommon.HeaderText = "Common mode to RL/N";
            this.colCommon.MinimumWidth = 8;
            this.colCommon.Name = "colCommon";
            this.colCommon.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // TestSettingViewer_IEC_60601_2_25_201_12_4_107_2_cal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelSignal);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_IEC_60601_2_25_201_12_4_107_2_cal";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(584, 145);
            this.panelSignal.ResumeLayout(false);
            this.panelSignal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelSignal;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.RadioButton radioBtnCAL50;
        private System.Windows.Forms.RadioButton radioBtnCAL20;
        private System.Windows.Forms.RadioButton radioBtnCAL5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommon;
    }
}
