namespace MivoZa
{
    partial class TestSettingViewer_GB_9706_227_201_12_1_101_15_HRAccuracy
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
            this.panelSignal = new System.Windows.Forms.Panel();
            this.btnCancelAll = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.checkBoxQRSDuration120 = new System.Windows.Forms.CheckBox();
            this.checkBoxQRSDuration40 = new System.Windows.Forms.CheckBox();
            this.checkBoxQRSDuration100 = new System.Windows.Forms.CheckBox();
            this.checkBoxQRSDuration70 = new System.Windows.Forms.CheckBox();
            this.checkBoxQRSDuration80 = new System.Windows.Forms.CheckBox();
            this.checkBoxQRSAmp0_5 = new System.Windows.Forms.CheckBox();
            this.checkBoxQRSAmp1_0 = new System.Windows.Forms.CheckBox();
            this.checkBoxQRSAmp2_0 = new System.Windows.Forms.CheckBox();
            this.checkBoxQRSAmp5_0 = new System.Windows.Forms.CheckBox();
            this.checkBoxHR120 = new System.Windows.Forms.CheckBox();
            this.checkBoxHR250 = new System.Windows.Forms.CheckBox();
            this.checkBoxHR180 = new System.Windows.Forms.CheckBox();
            this.checkBoxHR60 = new System.Windows.Forms.CheckBox();
            this.labelOverShootTime = new System.Windows.Forms.Label();
            this.labelPulseDuration = new System.Windows.Forms.Label();
            this.labelPulseAmp = new System.Windows.Forms.Label();
            this.checkBoxHR200 = new System.Windows.Forms.CheckBox();
            this.checkBoxHR30 = new System.Windows.Forms.CheckBox();
            this.numIntervalTime = new System.Windows.Forms.NumericUpDown();
            this.labelIntervalUnit = new System.Windows.Forms.Label();
            this.labelWaitTime = new System.Windows.Forms.Label();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.panelSignal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIntervalTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panelSignal
            // 
            this.panelSignal.Controls.Add(this.btnCancelAll);
            this.panelSignal.Controls.Add(this.btnSelectAll);
            this.panelSignal.Controls.Add(this.checkBoxQRSDuration120);
            this.panelSignal.Controls.Add(this.checkBoxQRSDuration40);
            this.panelSignal.Controls.Add(this.checkBoxQRSDuration100);
            this.panelSignal.Controls.Add(this.checkBoxQRSDuration70);
            this.panelSignal.Controls.Add(this.checkBoxQRSDuration80);
            this.panelSignal.Controls.Add(this.checkBoxQRSAmp0_5);
            this.panelSignal.Controls.Add(this.checkBoxQRSAmp1_0);
            this.panelSignal.Controls.Add(this.checkBoxQRSAmp2_0);
            this.panelSignal.Controls.Add(this.checkBoxQRSAmp5_0);
            this.panelSignal.Controls.Add(this.checkBoxHR120);
            this.panelSignal.Controls.Add(this.checkBoxHR250);
            this.panelSignal.Controls.Add(this.checkBoxHR180);
            this.panelSignal.Controls.Add(this.checkBoxHR60);
            this.panelSignal.Controls.Add(this.labelOverShootTime);
            this.panelSignal.Controls.Add(this.labelPulseDuration);
            this.panelSignal.Controls.Add(this.labelPulseAmp);
            this.panelSignal.Controls.Add(this.checkBoxHR200);
            this.panelSignal.Controls.Add(this.checkBoxHR30);
            this.panelSignal.Controls.Add(this.numIntervalTime);
            this.panelSignal.Controls.Add(this.labelIntervalUnit);
            this.panelSignal.Controls.Add(this.labelWaitTime);
            this.panelSignal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSignal.Location = new System.Drawing.Point(3, 0);
            this.panelSignal.Name = "panelSignal";
            this.panelSignal.Size = new System.Drawing.Size(948, 171);
            this.panelSignal.TabIndex = 7;
            // 
            // btnCancelAll
            // 
            this.btnCancelAll.Location = new System.Drawing.Point(112, 0);
            this.btnCancelAll.Name = "btnCancelAll";
            this.btnCancelAll.Size = new System.Drawing.Size(78, 24);
            this.btnCancelAll.TabIndex = 47;
            this.btnCancelAll.Text = "全部取消";
            this.btnCancelAll.UseVisualStyleBackColor = true;
            this.btnCancelAll.Click += new System.EventHandler(this.onCancelAllClick);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(0, 0);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(77, 24);
            this.btnSelectAll.TabIndex = 46;
            this.btnSelectAll.Text = "全部选择";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.onSelectAllClick);
            // 
            // checkBoxQRSDuration120
            // 
            this.checkBoxQRSDuration120.AutoSize = true;
            this.checkBoxQRSDuration120.Checked = true;
            this.checkBoxQRSDuration120.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxQRSDuration120.Location = new System.Drawing.Point(349, 98);
            this.checkBoxQRSDuration120.Name = "checkBoxQRSDuration120";
            this.checkBoxQRSDuration120.Size = new System.Drawing.Size(44, 19);
            this.checkBoxQRSDuration120.TabIndex = 45;
            this.checkBoxQRSDuration120.Tag = "";
            this.checkBoxQRSDuration120.Text = "120";
            this.checkBoxQRSDuration120.UseVisualStyleBackColor = true;
            // 
            // checkBoxQRSDuration40
            // 
            this.checkBoxQRSDuration40.AutoSize = true;
            this.checkBoxQRSDuration40.Checked = true;
            this.checkBoxQRSDuration40.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxQRSDuration40.Location = new System.Drawing.Point(138, 98);
            this.checkBoxQRSDuration40.Name = "checkBoxQRSDuration40";
            this.checkBoxQRSDuration40.Size = new System.Drawing.Size(38, 19);
            this.checkBoxQRSDuration40.TabIndex = 41;
            this.checkBoxQRSDuration40.Tag = "";
            this.checkBoxQRSDuration40.Text = "40";
            this.checkBoxQRSDuration40.UseVisualStyleBackColor = true;
            // 
            // checkBoxQRSDuration100
            // 
            this.checkBoxQRSDuration100.AutoSize = true;
            this.checkBoxQRSDuration100.Checked = true;
            this.checkBoxQRSDuration100.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxQRSDuration100.Location = new System.Drawing.Point(292, 98);
            this.checkBoxQRSDuration100.Name = "checkBoxQRSDuration100";
            this.checkBoxQRSDuration100.Size = new System.Drawing.Size(44, 19);
            this.checkBoxQRSDuration100.TabIndex = 40;
            this.checkBoxQRSDuration100.Tag = "";
            this.checkBoxQRSDuration100.Text = "100";
            this.checkBoxQRSDuration100.UseVisualStyleBackColor = true;
            // 
            // checkBoxQRSDuration70
            // 
            this.checkBoxQRSDuration70.AutoSize = true;
            this.checkBoxQRSDuration70.Checked = true;
            this.checkBoxQRSDuration70.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxQRSDuration70.Location = new System.Drawing.Point(188, 98);
            this.checkBoxQRSDuration70.Name = "checkBoxQRSDuration70";
            this.checkBoxQRSDuration70.Size = new System.Drawing.Size(38, 19);
            this.checkBoxQRSDuration70.TabIndex = 38;
            this.checkBoxQRSDuration70.Tag = "";
            this.checkBoxQRSDuration70.Text = "70";
            this.checkBoxQRSDuration70.UseVisualStyleBackColor = true;
            // 
            // checkBoxQRSDuration80
            // 
            this.checkBoxQRSDuration80.AutoSize = true;
            this.checkBoxQRSDuration80.Checked = true;
            this.checkBoxQRSDuration80.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxQRSDuration80.Location = new System.Drawing.Point(238, 98);
            this.checkBoxQRSDuration80.Name = "checkBoxQRSDuration80";
            this.checkBoxQRSDuration80.Size = new System.Drawing.Size(38, 19);
            this.checkBoxQRSDuration80.TabIndex = 37;
            this.checkBoxQRSDuration80.Tag = "";
            this.checkBoxQRSDuration80.Text = "80";
            this.checkBoxQRSDuration80.UseVisualStyleBackColor = true;
            // 
            // checkBoxQRSAmp0_5
            // 
            this.checkBoxQRSAmp0_5.AutoSize = true;
            this.checkBoxQRSAmp0_5.Checked = true;
            this.checkBoxQRSAmp0_5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxQRSAmp0_5.Location = new System.Drawing.Point(138, 66);
            this.checkBoxQRSAmp0_5.Name = "checkBoxQRSAmp0_5";
            this.checkBoxQRSAmp0_5.Size = new System.Drawing.Size(41, 19);
            this.checkBoxQRSAmp0_5.TabIndex = 33;
            this.checkBoxQRSAmp0_5.Tag = "";
            this.checkBoxQRSAmp0_5.Text = "0.5";
            this.checkBoxQRSAmp0_5.UseVisualStyleBackColor = true;
            // 
            // checkBoxQRSAmp1_0
            // 
            this.checkBoxQRSAmp1_0.AutoSize = true;
            this.checkBoxQRSAmp1_0.Checked = true;
            this.checkBoxQRSAmp1_0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxQRSAmp1_0.Location = new System.Drawing.Point(188, 66);
            this.checkBoxQRSAmp1_0.Name = "checkBoxQRSAmp1_0";
            this.checkBoxQRSAmp1_0.Size = new System.Drawing.Size(41, 19);
            this.checkBoxQRSAmp1_0.TabIndex = 32;
            this.checkBoxQRSAmp1_0.Tag = "";
            this.checkBoxQRSAmp1_0.Text = "1.0";
            this.checkBoxQRSAmp1_0.UseVisualStyleBackColor = true;
            // 
            // checkBoxQRSAmp2_0
            // 
            this.checkBoxQRSAmp2_0.AutoSize = true;
            this.checkBoxQRSAmp2_0.Checked = true;
            this.checkBoxQRSAmp2_0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxQRSAmp2_0.Location = new System.Drawing.Point(238, 66);
            this.checkBoxQRSAmp2_0.Name = "checkBoxQRSAmp2_0";
            this.checkBoxQRSAmp2_0.Size = new System.Drawing.Size(41, 19);
            this.checkBoxQRSAmp2_0.TabIndex = 31;
            this.checkBoxQRSAmp2_0.Tag = "";
            this.checkBoxQRSAmp2_0.Text = "2.0";
            this.checkBoxQRSAmp2_0.UseVisualStyleBackColor = true;
            // 
            // checkBoxQRSAmp5_0
            // 
            this.checkBoxQRSAmp5_0.AutoSize = true;
            this.checkBoxQRSAmp5_0.Checked = true;
            this.checkBoxQRSAmp5_0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxQRSAmp5_0.Location = new System.Drawing.Point(292, 66);
            this.checkBoxQRSAmp5_0.Name = "checkBoxQRSAmp5_0";
            this.checkBoxQRSAmp5_0.Size = new System.Drawing.Size(41, 19);
            this.checkBoxQRSAmp5_0.TabIndex = 30;
            this.checkBoxQRSAmp5_0.Tag = "";
            this.checkBoxQRSAmp5_0.Text = "5.0";
            this.checkBoxQRSAmp5_0.UseVisualStyleBackColor = true;
            // 
            // checkBoxHR120
            // 
            this.checkBoxHR120.AutoSize = true;
            this.checkBoxHR120.Checked = true;
            this.checkBoxHR120.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHR120.Location = new System.Drawing.Point(238, 34);
            this.checkBoxHR120.Name = "checkBoxHR120";
            this.checkBoxHR120.Size = new System.Drawing.Size(44, 19);
            this.checkBoxHR120.TabIndex = 25;
            this.checkBoxHR120.Tag = "";
            this.checkBoxHR120.Text = "120";
            this.checkBoxHR120.UseVisualStyleBackColor = true;
            // 
            // checkBoxHR250
            // 
            this.checkBoxHR250.AutoSize = true;
            this.checkBoxHR250.Checked = true;
            this.checkBoxHR250.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHR250.Location = new System.Drawing.Point(403, 34);
            this.checkBoxHR250.Name = "checkBoxHR250";
            this.checkBoxHR250.Size = new System.Drawing.Size(44, 19);
            this.checkBoxHR250.TabIndex = 24;
            this.checkBoxHR250.Tag = "";
            this.checkBoxHR250.Text = "250";
            this.checkBoxHR250.UseVisualStyleBackColor = true;
            // 
            // checkBoxHR180
            // 
            this.checkBoxHR180.AutoSize = true;
            this.checkBoxHR180.Checked = true;
            this.checkBoxHR180.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHR180.Location = new System.Drawing.Point(292, 34);
            this.checkBoxHR180.Name = "checkBoxHR180";
            this.checkBoxHR180.Size = new System.Drawing.Size(44, 19);
            this.checkBoxHR180.TabIndex = 23;
            this.checkBoxHR180.Tag = "";
            this.checkBoxHR180.Text = "180";
            this.checkBoxHR180.UseVisualStyleBackColor = true;
            // 
            // checkBoxHR60
            // 
            this.checkBoxHR60.AutoSize = true;
            this.checkBoxHR60.Checked = true;
            this.checkBoxHR60.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHR60.Location = new System.Drawing.Point(188, 34);
            this.checkBoxHR60.Name = "checkBoxHR60";
            this.checkBoxHR60.Size = new System.Drawing.Size(38, 19);
            this.checkBoxHR60.TabIndex = 22;
            this.checkBoxHR60.Tag = "";
            this.checkBoxHR60.Text = "60";
            this.checkBoxHR60.UseVisualStyleBackColor = true;
            // 
            // labelOverShootTime
            // 
            this.labelOverShootTime.AutoSize = true;
            this.labelOverShootTime.Location = new System.Drawing.Point(0, 102);
            this.labelOverShootTime.Name = "labelOverShootTime";
            this.labelOverShootTime.Size = new System.Drawing.Size(95, 15);
            this.labelOverShootTime.TabIndex = 20;
            this.labelOverShootTime.Text = "QRS波宽度 (ms)";
            // 
            // labelPulseDuration
            // 
            this.labelPulseDuration.AutoSize = true;
            this.labelPulseDuration.Location = new System.Drawing.Point(0, 68);
            this.labelPulseDuration.Name = "labelPulseDuration";
            this.labelPulseDuration.Size = new System.Drawing.Size(97, 15);
            this.labelPulseDuration.TabIndex = 17;
            this.labelPulseDuration.Text = "QRS波振幅 (mV)";
            // 
            // labelPulseAmp
            // 
            this.labelPulseAmp.AutoSize = true;
            this.labelPulseAmp.Location = new System.Drawing.Point(0, 36);
            this.labelPulseAmp.Name = "labelPulseAmp";
            this.labelPulseAmp.Size = new System.Drawing.Size(82, 15);
            this.labelPulseAmp.TabIndex = 16;
            this.labelPulseAmp.Text = "心率值 (BPM)";
            // 
            // checkBoxHR200
            // 
            this.checkBoxHR200.AutoSize = true;
            this.checkBoxHR200.Checked = true;
            this.checkBoxHR200.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHR200.Location = new System.Drawing.Point(349, 34);
            this.checkBoxHR200.Name = "checkBoxHR200";
            this.checkBoxHR200.Size = new System.Drawing.Size(44, 19);
            this.checkBoxHR200.TabIndex = 14;
            this.checkBoxHR200.Tag = "";
            this.checkBoxHR200.Text = "200";
            this.checkBoxHR200.UseVisualStyleBackColor = true;
            // 
            // checkBoxHR30
            // 
            this.checkBoxHR30.AutoSize = true;
            this.checkBoxHR30.Checked = true;
            this.checkBoxHR30.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHR30.Location = new System.Drawing.Point(138, 34);
            this.checkBoxHR30.Name = "checkBoxHR30";
            this.checkBoxHR30.Size = new System.Drawing.Size(38, 19);
            this.checkBoxHR30.TabIndex = 13;
            this.checkBoxHR30.Tag = "";
            this.checkBoxHR30.Text = "30";
            this.checkBoxHR30.UseVisualStyleBackColor = true;
            // 
            // numIntervalTime
            // 
            this.numIntervalTime.Location = new System.Drawing.Point(140, 135);
            this.numIntervalTime.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numIntervalTime.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numIntervalTime.Name = "numIntervalTime";
            this.numIntervalTime.Size = new System.Drawing.Size(54, 23);
            this.numIntervalTime.TabIndex = 12;
            this.numIntervalTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numIntervalTime.ValueChanged += new System.EventHandler(this.onIntervalValuehanged);
            // 
            // labelIntervalUnit
            // 
            this.labelIntervalUnit.AutoSize = true;
            this.labelIntervalUnit.Location = new System.Drawing.Point(196, 138);
            this.labelIntervalUnit.Name = "labelIntervalUnit";
            this.labelIntervalUnit.Size = new System.Drawing.Size(12, 15);
            this.labelIntervalUnit.TabIndex = 9;
            this.labelIntervalUnit.Text = "s";
            // 
            // labelWaitTime
            // 
            this.labelWaitTime.AutoSize = true;
            this.labelWaitTime.Location = new System.Drawing.Point(0, 140);
            this.labelWaitTime.Name = "labelWaitTime";
            this.labelWaitTime.Size = new System.Drawing.Size(85, 15);
            this.labelWaitTime.TabIndex = 8;
            this.labelWaitTime.Text = "改变间格时间";
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(3, 171);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(948, 258);
            this.dataGridView.TabIndex = 8;
            // 
            // TestSettingViewer_GB_9706_227_201_12_1_101_15_HRAccuracy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelSignal);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_227_201_12_1_101_15_HRAccuracy";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(961, 429);
            this.panelSignal.ResumeLayout(false);
            this.panelSignal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIntervalTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panelSignal;
        private System.Windows.Forms.Label labelIntervalUnit;
        private System.Windows.Forms.Label labelWaitTime;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.NumericUpDown numIntervalTime;
        private System.Windows.Forms.CheckBox checkBoxQRSDuration120;
        private System.Windows.Forms.CheckBox checkBoxQRSDuration40;
        private System.Windows.Forms.CheckBox checkBoxQRSDuration100;
        private System.Windows.Forms.CheckBox checkBoxQRSDuration70;
        private System.Windows.Forms.CheckBox checkBoxQRSDuration80;
        private System.Windows.Forms.CheckBox checkBoxQRSAmp0_5;
        private System.Windows.Forms.CheckBox checkBoxQRSAmp1_0;
        private System.Windows.Forms.CheckBox checkBoxQRSAmp2_0;
        private System.Windows.Forms.CheckBox checkBoxQRSAmp5_0;
        private System.Windows.Forms.CheckBox checkBoxHR120;
        private System.Windows.Forms.CheckBox checkBoxHR250;
        private System.Windows.Forms.CheckBox checkBoxHR180;
        private System.Windows.Forms.CheckBox checkBoxHR60;
        private System.Windows.Forms.Label labelOverShootTime;
        private System.Windows.Forms.Label labelPulseDuration;
        private System.Windows.Forms.Label labelPulseAmp;
        private System.Windows.Forms.CheckBox checkBoxHR200;
        private System.Windows.Forms.CheckBox checkBoxHR30;
        private System.Windows.Forms.Button btnCancelAll;
        private System.Windows.Forms.Button btnSelectAll;
    }
}
