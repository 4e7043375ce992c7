#pragma warning disable 1591

namespace MivoZa
{
    partial class TestSettingViewer_GB_9706_227_201_12_1_101_3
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelFull = new System.Windows.Forms.Label();
            this.numFullLen = new System.Windows.Forms.NumericUpDown();
            this.panelSignal = new System.Windows.Forms.Panel();
            this.numVol = new System.Windows.Forms.NumericUpDown();
            this.labelVolUnit = new System.Windows.Forms.Label();
            this.labelVolTest = new System.Windows.Forms.Label();
            this.btnTest = new System.Windows.Forms.Button();
            this.labelFullUnit = new System.Windows.Forms.Label();
            this.tabControlLead = new System.Windows.Forms.TabControl();
            ((System.ComponentModel.ISupportInitialize)(this.numFullLen)).BeginInit();
            this.panelSignal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVol)).BeginInit();
            this.SuspendLayout();
            // 
            // labelFull
            // 
            this.labelFull.AutoSize = true;
            this.labelFull.Location = new System.Drawing.Point(2, 8);
            this.labelFull.Name = "labelFull";
            this.labelFull.Size = new System.Drawing.Size(66, 15);
            this.labelFull.TabIndex = 2;
            this.labelFull.Text = "满量程 (F):";
            // 
            // numFullLen
            // 
            this.numFullLen.Location = new System.Drawing.Point(82, 4);
            this.numFullLen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numFullLen.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numFullLen.Name = "numFullLen";
            this.numFullLen.Size = new System.Drawing.Size(54, 23);
            this.numFullLen.TabIndex = 3;
            this.numFullLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numFullLen.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            // 
            // panelSignal
            // 
            this.panelSignal.Controls.Add(this.numVol);
            this.panelSignal.Controls.Add(this.labelVolUnit);
            this.panelSignal.Controls.Add(this.labelVolTest);
            this.panelSignal.Controls.Add(this.btnTest);
            this.panelSignal.Controls.Add(this.labelFullUnit);
            this.panelSignal.Controls.Add(this.numFullLen);
            this.panelSignal.Controls.Add(this.labelFull);
            this.panelSignal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSignal.Location = new System.Drawing.Point(3, 0);
            this.panelSignal.Name = "panelSignal";
            this.panelSignal.Size = new System.Drawing.Size(571, 66);
            this.panelSignal.TabIndex = 7;
            // 
            // numVol
            // 
            this.numVol.DecimalPlaces = 2;
            this.numVol.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numVol.Location = new System.Drawing.Point(357, 33);
            this.numVol.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.numVol.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.numVol.Name = "numVol";
            this.numVol.Size = new System.Drawing.Size(54, 23);
            this.numVol.TabIndex = 12;
            this.numVol.Value = new decimal(new int[] {
            32,
            0,
            0,
            65536});
            this.numVol.ValueChanged += new System.EventHandler(this.onVolValueChanged);
            // 
            // labelVolUnit
            // 
            this.labelVolUnit.AutoSize = true;
            this.labelVolUnit.Location = new System.Drawing.Point(414, 37);
            this.labelVolUnit.Name = "labelVolUnit";
            this.labelVolUnit.Size = new System.Drawing.Size(25, 15);
            this.labelVolUnit.TabIndex = 9;
            this.labelVolUnit.Text = "mV";
            // 
            // labelVolTest
            // 
            this.labelVolTest.AutoSize = true;
            this.labelVolTest.Location = new System.Drawing.Point(147, 37);
            this.labelVolTest.Name = "labelVolTest";
            this.labelVolTest.Size = new System.Drawing.Size(198, 15);
            this.labelVolTest.TabIndex = 8;
            this.labelVolTest.Text = "测量到80%满量程的峰谷幅度:";
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(5, 33);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(104, 23);
            this.btnTest.TabIndex = 7;
            this.btnTest.Text = "测量80%满量程";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.onTestClick);
            // 
            // labelFullUnit
            // 
            this.labelFullUnit.AutoSize = true;
            this.labelFullUnit.Location = new System.Drawing.Point(139, 8);
            this.labelFullUnit.Name = "labelFullUnit";
            this.labelFullUnit.Size = new System.Drawing.Size(29, 15);
            this.labelFullUnit.TabIndex = 6;
            this.labelFullUnit.Text = "mm";
            // 
            // tabControlLead
            // 
            this.tabControlLead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlLead.Location = new System.Drawing.Point(3, 66);
            this.tabControlLead.Name = "tabControlLead";
            this.tabControlLead.SelectedIndex = 0;
            this.tabControlLead.Size = new System.Drawing.Size(571, 136);
            this.tabControlLead.TabIndex = 0;
            // 
            // TestSettingViewer_GB_9706_227_201_12_1_101_3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLead);
            this.Controls.Add(this.panelSignal);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_227_201_12_1_101_3";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(584, 202);
            ((System.ComponentModel.ISupportInitialize)(this.numFullLen)).EndInit();
            this.panelSignal.ResumeLayout(false);
            this.panelSignal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVol)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Label labelFull;
        protected System.Windows.Forms.NumericUpDown numFullLen;
        private System.Windows.Forms.Panel panelSignal;
        protected System.Windows.Forms.Label labelFullUnit;
        protected System.Windows.Forms.Button btnTest;
        protected System.Windows.Forms.Label labelVolUnit;
        protected System.Windows.Forms.Label labelVolTest;
        protected System.Windows.Forms.NumericUpDown numVol;
        private System.Windows.Forms.TabControl tabControlLead;
    }
}

#pragma warning restore 1591
