namespace MivoZa {
    partial class TestSettingViewer_YY_9706_247_12_4_4_105 {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            this.tabControlLead = new System.Windows.Forms.TabControl();
            this.tabPageCH1 = new System.Windows.Forms.TabPage();
            this.dataGridViewCH1 = new System.Windows.Forms.DataGridView();
            this.tabPageCH2 = new System.Windows.Forms.TabPage();
            this.dataGridViewCH2 = new System.Windows.Forms.DataGridView();
            this.tabPageCH3 = new System.Windows.Forms.TabPage();
            this.dataGridViewCH3 = new System.Windows.Forms.DataGridView();
            this.panelParameter = new System.Windows.Forms.Panel();
            this.labelAmpUnit = new System.Windows.Forms.Label();
            this.numAmp = new System.Windows.Forms.NumericUpDown();
            this.labelAmplitude = new System.Windows.Forms.Label();
            this.checkBox20 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.tabControlLead.SuspendLayout();
            this.tabPageCH1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCH1)).BeginInit();
            this.tabPageCH2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCH2)).BeginInit();
            this.tabPageCH3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCH3)).BeginInit();
            this.panelParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAmp)).BeginInit();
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
            this.tabControlLead.Size = new System.Drawing.Size(574, 161);
            this.tabControlLead.TabIndex = 8;
            // 
            // tabPageCH1
            // 
            this.tabPageCH1.Controls.Add(this.dataGridViewCH1);
            this.tabPageCH1.Location = new System.Drawing.Point(4, 24);
            this.tabPageCH1.Name = "tabPageCH1";
            this.tabPageCH1.Size = new System.Drawing.Size(566, 133);
            this.tabPageCH1.TabIndex = 0;
            this.tabPageCH1.Text = "通道 1";
            this.tabPageCH1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewCH1
            // 
            this.dataGridViewCH1.AllowUserToAddRows = false;
            this.dataGridViewCH1.AllowUserToDeleteRows = false;
            this.dataGridViewCH1.AllowUserToResizeRows = false;
            this.dataGridViewCH1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewCH1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCH1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCH1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewCH1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewCH1.MultiSelect = false;
            this.dataGridViewCH1.Name = "dataGridViewCH1";
            this.dataGridViewCH1.RowHeadersVisible = false;
            this.dataGridViewCH1.RowHeadersWidth = 62;
            this.dataGridViewCH1.RowTemplate.Height = 24;
            this.dataGridViewCH1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewCH1.Size = new System.Drawing.Size(566, 133);
            this.dataGridViewCH1.TabIndex = 0;
            // 
            // tabPageCH2
            // 
            this.tabPageCH2.Controls.Add(this.dataGridViewCH2);
            this.tabPageCH2.Location = new System.Drawing.Point(4, 24);
            this.tabPageCH2.Name = "tabPageCH2";
            this.tabPageCH2.Size = new System.Drawing.Size(566, 133);
            this.tabPageCH2.TabIndex = 1;
            this.tabPageCH2.Text = "通道 2";
            this.tabPageCH2.UseVisualStyleBackColor = true;
            // 
            // dataGridViewCH2
            // 
            this.dataGridViewCH2.AllowUserToAddRows = false;
            this.dataGridViewCH2.AllowUserToDeleteRows = false;
            this.dataGridViewCH2.AllowUserToResizeRows = false;
            this.dataGridViewCH2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewCH2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCH2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCH2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewCH2.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewCH2.MultiSelect = false;
            this.dataGridViewCH2.Name = "dataGridViewCH2";
            this.dataGridViewCH2.RowHeadersVisible = false;
            this.dataGridViewCH2.RowHeadersWidth = 62;
            this.dataGridViewCH2.RowTemplate.Height = 24;
            this.dataGridViewCH2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewCH2.Size = new System.Drawing.Size(566, 133);
            this.dataGridViewCH2.TabIndex = 1;
            // 
            // tabPageCH3
            // 
            this.tabPageCH3.Controls.Add(this.dataGridViewCH3);
            this.tabPageCH3.Location = new System.Drawing.Point(4, 24);
            this.tabPageCH3.Name = "tabPageCH3";
            this.tabPageCH3.Size = new System.Drawing.Size(566, 133);
            this.tabPageCH3.TabIndex = 2;
            this.tabPageCH3.Text = "通道 3";
            this.tabPageCH3.UseVisualStyleBackColor = true;
            // 
            // dataGridViewCH3
            // 
            this.dataGridViewCH3.AllowUserToAddRows = false;
            this.dataGridViewCH3.AllowUserToDeleteRows = false;
            this.dataGridViewCH3.AllowUserToResizeRows = false;
            this.dataGridViewCH3.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewCH3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCH3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCH3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewCH3.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewCH3.MultiSelect = false;
            this.dataGridViewCH3.Name = "dataGridViewCH3";
            this.dataGridViewCH3.RowHeadersVisible = false;
            this.dataGridViewCH3.RowHeadersWidth = 62;
            this.dataGridViewCH3.RowTemplate.Height = 24;
            this.dataGridViewCH3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewCH3.Size = new System.Drawing.Size(566, 133);
            this.dataGridViewCH3.TabIndex = 0;
            // 
            // panelParameter
            // 
            this.panelParameter.Controls.Add(this.labelAmpUnit);
            this.panelParameter.Controls.Add(this.numAmp);
            this.panelParameter.Controls.Add(this.labelAmplitude);
            this.panelParameter.Controls.Add(this.checkBox20);
            this.panelParameter.Controls.Add(this.checkBox5);
            this.panelParameter.Controls.Add(this.checkBox10);
            this.panelParameter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelParameter.Location = new System.Drawing.Point(3, 0);
            this.panelParameter.Name = "panelParameter";
            this.panelParameter.Size = new System.Drawing.Size(574, 30);
            this.panelParameter.TabIndex = 2;
            // 
            // labelAmpUnit
            // 
            this.labelAmpUnit.AutoSize = true;
            this.labelAmpUnit.Location = new System.Drawing.Point(119, 6);
            this.labelAmpUnit.Name = "labelAmpUnit";
            this.labelAmpUnit.Size = new System.Drawing.Size(25, 15);
            this.labelAmpUnit.TabIndex = 20;
            this.labelAmpUnit.Text = "mV";
            // 
            // numAmp
            // 
            this.numAmp.DecimalPlaces = 2;
            this.numAmp.Location = new System.Drawing.Point(68, 3);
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
            this.numAmp.TabIndex = 19;
            this.numAmp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAmp.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numAmp.ValueChanged += new System.EventHandler(this.onAmpValueChanged);
            // 
            // labelAmplitude
            // 
            this.labelAmplitude.AutoSize = true;
            this.labelAmplitude.Location = new System.Drawing.Point(1, 7);
            this.labelAmplitude.Name = "labelAmplitude";
            this.labelAmplitude.Size = new System.Drawing.Size(62, 15);
            this.labelAmplitude.TabIndex = 18;
            this.labelAmplitude.Text = "测试振幅:";
            // 
            // checkBox20
            // 
            this.checkBox20.AutoSize = true;
            this.checkBox20.Location = new System.Drawing.Point(353, 6);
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
            this.checkBox5.Location = new System.Drawing.Point(175, 6);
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
            this.checkBox10.Location = new System.Drawing.Point(261, 6);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(86, 19);
            this.checkBox10.TabIndex = 15;
            this.checkBox10.Text = "10 mm/mV";
            this.checkBox10.UseVisualStyleBackColor = true;
            this.checkBox10.CheckedChanged += new System.EventHandler(this.onGainCheckedChanged);
            // 
            // TestSettingViewer_YY_9706_247_12_4_4_105
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLead);
            this.Controls.Add(this.panelParameter);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_9706_247_12_4_4_105";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(587, 191);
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
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlLead;
        private System.Windows.Forms.TabPage tabPageCH1;
        private System.Windows.Forms.DataGridView dataGridViewCH1;
        private System.Windows.Forms.TabPage tabPageCH2;
        private System.Windows.Forms.DataGridView dataGridViewCH2;
        private System.Windows.Forms.TabPage tabPageCH3;
        private System.Windows.Forms.DataGridView dataGridViewCH3;
        private System.Windows.Forms.Panel panelParameter;
        private System.Windows.Forms.CheckBox checkBox20;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.Label labelAmpUnit;
        private System.Windows.Forms.NumericUpDown numAmp;
        private System.Windows.Forms.Label labelAmplitude;
    }
}
