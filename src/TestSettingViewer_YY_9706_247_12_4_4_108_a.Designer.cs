namespace MivoZa
{
    partial class TestSettingViewer_YY_9706_247_12_4_4_108_a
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
            this.labelAmplitude = new System.Windows.Forms.Label();
            this.numAmp = new System.Windows.Forms.NumericUpDown();
            this.labelAmpUnit = new System.Windows.Forms.Label();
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
            this.tabControlLead.Size = new System.Drawing.Size(571, 192);
            this.tabControlLead.TabIndex = 8;
            // 
            // tabPageCH1, tabPageCH2, tabPageCH3 and their grids
            // 
            ChannelTabs247.SetupChannelPage(this.tabPageCH1, "tabPageCH1", "通道 1", 0, this.dataGridViewCH1, "dataGridViewCH1");
            ChannelTabs247.SetupChannelPage(this.tabPageCH2, "tabPageCH2", "通道 2", 1, this.dataGridViewCH2, "dataGridViewCH2");
            ChannelTabs247.SetupChannelPage(this.tabPageCH3, "tabPageCH3", "通道 3", 2, this.dataGridViewCH3, "dataGridViewCH3");
            // 
            // panelParameter, labelAmplitude, numAmp, labelAmpUnit
            // 
            ChannelTabs247.SetupAmplitudeBox(this.panelParameter, this.labelAmplitude, this.numAmp, this.labelAmpUnit, 3);
            // 
            // TestSettingViewer_YY_9706_247_12_4_4_108_a
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLead);
            this.Controls.Add(this.panelParameter);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_9706_247_12_4_4_108_a";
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
        private System.Windows.Forms.Label labelAmplitude;
        private System.Windows.Forms.NumericUpDown numAmp;
        private System.Windows.Forms.Label labelAmpUnit;
    }
}
