namespace MivoZa
{
    partial class TestSettingViewer_YY_9706_247_12_4_4_101_analogy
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
            this.tabControlLead = new System.Windows.Forms.TabControl();
            this.tabPageCH1 = new System.Windows.Forms.TabPage();
            this.dataGridViewCH1 = new System.Windows.Forms.DataGridView();
            this.tabPageCH2 = new System.Windows.Forms.TabPage();
            this.dataGridViewCH2 = new System.Windows.Forms.DataGridView();
            this.tabPageCH3 = new System.Windows.Forms.TabPage();
            this.dataGridViewCH3 = new System.Windows.Forms.DataGridView();
            this.panelParameter = new System.Windows.Forms.Panel();
            this.labelDCOffsetUnit = new System.Windows.Forms.Label();
            this.numDCOffset = new System.Windows.Forms.NumericUpDown();
            this.labelDCOffset = new System.Windows.Forms.Label();
            this.labelAmpUnit = new System.Windows.Forms.Label();
            this.numAmp = new System.Windows.Forms.NumericUpDown();
            this.labelAmplitude = new System.Windows.Forms.Label();
            this.tabControlLead.SuspendLayout();
            this.tabPageCH1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCH1)).BeginInit();
            this.tabPageCH2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCH2)).BeginInit();
            this.tabPageCH3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCH3)).BeginInit();
            this.panelParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDCOffset)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlLead
            // 
            this.tabControlLead.Controls.Add(this.tabPageCH1);
            this.tabControlLead.Controls.Add(this.tabPageCH2);
            this.tabControlLead.Controls.Add(this.tabPageCH3);
            this.tabControlLead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlLead.Location = new System.Drawing.Point(3, 30);
            this.tabControlLead.Name = "tabControlLead";
            this.tabControlLead.SelectedIndex = 0;
            this.tabControlLead.Size = new System.Drawing.Size(571, 192);
            this.tabControlLead.TabIndex = 8;
            this.tabControlLead.SelectedIndexChanged += new System.EventHandler(this.onTabPageSelectedIndexChanged);
            // 
            // tabPageCH1
            // 
            this.tabPageCH1.Controls.Add(this.dataGridViewCH1);
            this.tabPageCH1.Location = new System.Drawing.Point(4, 24);
            this.tabPageCH1.Name = "tabPageCH1";
            this.tabPageCH1.Size = new System.Drawing.Size(563, 164);
            this.tabPageCH1.TabIndex = 0;
            this.tabPageCH1.Text = "导联:通道 1";
            this.tabPageCH1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewCH1
            // 
            this.dataGridViewCH1.AllowUserToAddRows = false;
            this.dataGridViewCH1.AllowUserToDeleteRows = false;
            this.dataGridViewCH1.AllowUserToResizeRows = false;
            this.dataGridViewCH1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCH1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCH1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewCH1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewCH1.MultiSelect = false;
            this.dataGridViewCH1.Name = "dataGridViewCH1";
            this.dataGridViewCH1.RowHeadersVisible = false;
            this.dataGridViewCH1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewCH1.RowTemplate.Height = 24;
            this.dataGridViewCH1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewCH1.Size = new System.Drawing.Size(563, 164);
            this.dataGridViewCH1.TabIndex = 0;
            // 
            // tabPageCH2
            // 
            this.tabPageCH2.Controls.Add(this.dataGridViewCH2);
            this.tabPageCH2.Location = new System.Drawing.Point(4, 24);
            this.tabPageCH2.Name = "tabPageCH2";
            this.tabPageCH2.Size = new System.Drawing.Size(563, 164);
            this.tabPageCH2.TabIndex = 1;
            this.tabPageCH2.Text = "通道 2";
            this.tabPageCH2.UseVisualStyleBackColor = true;
            // 
            // dataGridViewCH2
            // 
            this.dataGridViewCH2.AllowUserToAddRows = false;
            this.dataGridViewCH2.AllowUserToDeleteRows = false;
            this.dataGridViewCH2.AllowUserToResizeRows = false;
            this.dataGridViewCH2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCH2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCH2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewCH2.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewCH2.MultiSelect = false;
            this.dataGridViewCH2.Name = "dataGridViewCH2";
            this.dataGridViewCH2.RowHeadersVisible = false;
            this.dataGridViewCH2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewCH2.RowTemplate.Height = 24;
            this.dataGridViewCH2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewCH2.Size = new System.Drawing.Size(563, 164);
            this.dataGridViewCH2.TabIndex = 1;
            // 
            // tabPageCH3
            // 
            this.tabPageCH3.Controls.Add(this.dataGridViewCH3);
            this.tabPageCH3.Location = new System.Drawing.Point(4, 24);
            this.tabPageCH3.Name = "tabPageCH3";
            this.tabPageCH3.Size = new System.Drawing.Size(563, 164);
            this.tabPageCH3.TabIndex = 2;
            this.tabPageCH3.Text = "通道 3";
            this.tabPageCH3.UseVisualStyleBackColor = true;
            // 
            // dataGridViewCH3
            // 
            this.dataGridViewCH3.AllowUserToAddRows = false;
            this.dataGridViewCH3.AllowUserToDeleteRows = false;
            this.dataGridViewCH3.AllowUserToResizeRows = false;
            this.dataGridViewCH3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCH3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCH3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewCH3.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewCH3.MultiSelect = false;
            this.dataGridViewCH3.Name = "dataGridViewCH3";
            this.dataGridViewCH3.RowHeadersVisible = false;
            this.dataGridViewCH3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewCH3.RowTemplate.Height = 24;
            this.dataGridViewCH3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewCH3.Size = new System.Drawing.Size(563, 164);
            this.dataGridViewCH3.TabIndex = 0;
            // 
            // panelParameter
            // 
            this.panelParameter.Controls.Add(this.labelDCOffsetUnit);
            this.panelParameter.Controls.Add(this.numDCOffset);
            this.panelParameter.Controls.Add(this.labelDCOffset);
            this.panelParameter.Controls.Add(this.labelAmpUnit);
            this.panelParameter.Controls.Add(this.numAmp);
            this.panelParameter.Controls.Add(this.labelAmplitude);
            this.panelParameter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelParameter.Location = new System.Drawing.Point(3, 0);
            this.panelParameter.Name = "panelParameter";
            this.panelParameter.Size = new System.Drawing.Size(571, 30);
            this.panelParameter.TabIndex = 9;
            // 
            // labelDCOffsetUnit
            // 
            this.labelDCOffsetUnit.Location = new System.Drawing.Point(301, 6);
            this.labelDCOffsetUnit.Name = "labelDCOffsetUnit";
            this.labelDCOffsetUnit.Size = new System.Drawing.Size(27, 19);
            this.labelDCOffsetUnit.TabIndex = 13;
            this.labelDCOffsetUnit.Text = "mV";
            this.labelDCOffsetUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numDCOffset
            // 
            this.numDCOffset.AccessibleName = "numDCOffset";
            this.numDCOffset.Location = new System.Drawing.Point(240, 3);
            this.numDCOffset.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numDCOffset.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.numDCOffset.Name = "numDCOffset";
            this.numDCOffset.Size = new System.Drawing.Size(58, 23);
            this.numDCOffset.TabIndex = 12;
            this.numDCOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDCOffset.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numDCOffset.ValueChanged += new System.EventHandler(this.onDCOffsetValueChanged);
            // 
            // labelDCOffset
            // 
            this.labelDCOffset.AutoSize = true;
            this.labelDCOffset.Location = new System.Drawing.Point(177, 7);
            this.labelDCOffset.Name = "labelDCOffset";
            this.labelDCOffset.Size = new System.Drawing.Size(62, 15);
            this.labelDCOffset.TabIndex = 11;
            this.labelDCOffset.Text = "直流偏压:";
            // 
            // labelAmpUnit
            // 
            this.labelAmpUnit.AutoSize = true;
            this.labelAmpUnit.Location = new System.Drawing.Point(122, 6);
            this.labelAmpUnit.Name = "labelAmpUnit";
            this.labelAmpUnit.Size = new System.Drawing.Size(25, 15);
            this.labelAmpUnit.TabIndex = 7;
            this.labelAmpUnit.Text = "mV";
            // 
            // numAmp
            // 
            this.numAmp.DecimalPlaces = 2;
            this.numAmp.Location = new System.Drawing.Point(71, 3);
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
            5,
            0,
            0,
            0});
            this.numAmp.ValueChanged += new System.EventHandler(this.onAmpValueChanged);
            // 
            // labelAmplitude
            // 
            this.labelAmplitude.AutoSize = true;
            this.labelAmplitude.Location = new System.Drawing.Point(4, 7);
            this.labelAmplitude.Name = "labelAmplitude";
            this.labelAmplitude.Size = new System.Drawing.Size(62, 15);
            this.labelAmplitude.TabIndex = 4;
            this.labelAmplitude.Text = "测试振幅:";
            // 
            // TestSettingViewer_YY_9706_247_12_4_4_101_analogy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLead);
            this.Controls.Add(this.panelParameter);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_9706_247_12_4_4_101_analogy";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(584, 222);
            this.tabControlLead.ResumeLayout(false);
            this.tabPageCH1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCH1)).EndInit();
            this.tabPageCH2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCH2)).EndInit();
            this.tabPageCH3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCH3)).EndInit();
            this.panelParameter.ResumeLayout(false);
            this.panelParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDCOffset)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlLead;
        private System.Windows.Forms.TabPage tabPageCH1;
        private System.Windows.Forms.DataGridView dataGridViewCH1;
        private System.Windows.Forms.TabPage tabPageCH2;
        private System.Windows.Forms.TabPage tabPageCH3;
        private System.Windows.Forms.DataGridView dataGridViewCH3;
        private System.Windows.Forms.DataGridView dataGridViewCH2;
        private System.Windows.Forms.Panel panelParameter;
        private System.Windows.Forms.Label labelAmpUnit;
        private System.Windows.Forms.NumericUpDown numAmp;
        private System.Windows.Forms.Label labelAmplitude;
        private System.Windows.Forms.Label labelDCOffsetUnit;
        private System.Windows.Forms.NumericUpDown numDCOffset;
        private System.Windows.Forms.Label labelDCOffset;
    }
}
