namespace MivoZa
{
    partial class TestSettingViewer_IEC_60601_2_47_201_12_4_4_112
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
            this.tabPage50mms = new System.Windows.Forms.TabPage();
            this.dataGridViewC2 = new System.Windows.Forms.DataGridView();
            this.tabPage25mms = new System.Windows.Forms.TabPage();
            this.dataGridViewC1 = new System.Windows.Forms.DataGridView();
            this.tabControlLead = new System.Windows.Forms.TabControl();
            this.tabPage50mms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewC2)).BeginInit();
            this.tabPage25mms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewC1)).BeginInit();
            this.tabControlLead.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage50mms
            // 
            this.tabPage50mms.Controls.Add(this.dataGridViewC2);
            this.tabPage50mms.Location = new System.Drawing.Point(4, 24);
            this.tabPage50mms.Name = "tabPage50mms";
            this.tabPage50mms.Size = new System.Drawing.Size(454, 205);
            this.tabPage50mms.TabIndex = 1;
            this.tabPage50mms.Text = "50 mm/s";
            this.tabPage50mms.UseVisualStyleBackColor = true;
            // 
            // dataGridViewC2
            // 
            this.dataGridViewC2.AllowUserToAddRows = false;
            this.dataGridViewC2.AllowUserToDeleteRows = false;
            this.dataGridViewC2.AllowUserToResizeRows = false;
            this.dataGridViewC2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewC2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewC2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewC2.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewC2.MultiSelect = false;
            this.dataGridViewC2.Name = "dataGridViewC2";
            this.dataGridViewC2.RowHeadersVisible = false;
            this.dataGridViewC2.RowHeadersWidth = 62;
            this.dataGridViewC2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewC2.RowTemplate.Height = 24;
            this.dataGridViewC2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewC2.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewC2.TabIndex = 1;
            // 
            // tabPage25mms
            // 
            this.tabPage25mms.Controls.Add(this.dataGridViewC1);
            this.tabPage25mms.Location = new System.Drawing.Point(4, 24);
            this.tabPage25mms.Name = "tabPage25mms";
            this.tabPage25mms.Size = new System.Drawing.Size(454, 205);
            this.tabPage25mms.TabIndex = 0;
            this.tabPage25mms.Text = "25 mm/s";
            this.tabPage25mms.UseVisualStyleBackColor = true;
            // 
            // dataGridViewC1
            // 
            this.dataGridViewC1.AllowUserToAddRows = false;
            this.dataGridViewC1.AllowUserToDeleteRows = false;
            this.dataGridViewC1.AllowUserToResizeRows = false;
            this.dataGridViewC1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewC1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewC1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewC1.MultiSelect = false;
            this.dataGridViewC1.Name = "dataGridViewC1";
            this.dataGridViewC1.RowHeadersVisible = false;
            this.dataGridViewC1.RowHeadersWidth = 62;
            this.dataGridViewC1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewC1.RowTemplate.Height = 24;
            this.dataGridViewC1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewC1.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewC1.TabIndex = 0;
            // 
            // tabControlLead
            // 
            this.tabControlLead.Controls.Add(this.tabPage25mms);
            this.tabControlLead.Controls.Add(this.tabPage50mms);
            this.tabControlLead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlLead.Location = new System.Drawing.Point(3, 0);
            this.tabControlLead.Name = "tabControlLead";
            this.tabControlLead.SelectedIndex = 0;
            this.tabControlLead.Size = new System.Drawing.Size(462, 233);
            this.tabControlLead.TabIndex = 9;
            // 
            // TestSettingViewer_IEC_60601_2_47_201_12_4_4_112
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLead);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_IEC_60601_2_47_201_12_4_4_112";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(475, 233);
            this.tabPage50mms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewC2)).EndInit();
            this.tabPage25mms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewC1)).EndInit();
            this.tabControlLead.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tabPage50mms;
        private System.Windows.Forms.DataGridView dataGridViewC2;
        private System.Windows.Forms.TabPage tabPage25mms;
        private System.Windows.Forms.DataGridView dataGridViewC1;
        private System.Windows.Forms.TabControl tabControlLead;

    }
}
