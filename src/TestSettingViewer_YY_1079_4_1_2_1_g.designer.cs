namespace MivoZa
{
    partial class TestSettingViewer_YY_1079_4_1_2_1_g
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
            this.tabControlLead = new System.Windows.Forms.TabControl();
            this.tabPageRA = new System.Windows.Forms.TabPage();
            this.dataGridViewRA = new System.Windows.Forms.DataGridView();
            this.tabPageLA = new System.Windows.Forms.TabPage();
            this.dataGridViewLA = new System.Windows.Forms.DataGridView();
            this.tabPageLL = new System.Windows.Forms.TabPage();
            this.dataGridViewLL = new System.Windows.Forms.DataGridView();
            this.tabControlLead.SuspendLayout();
            this.tabPageRA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRA)).BeginInit();
            this.tabPageLA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLA)).BeginInit();
            this.tabPageLL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLL)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlLead
            // 
            this.tabControlLead.Controls.Add(this.tabPageRA);
            this.tabControlLead.Controls.Add(this.tabPageLA);
            this.tabControlLead.Controls.Add(this.tabPageLL);
            this.tabControlLead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlLead.Location = new System.Drawing.Point(3, 0);
            this.tabControlLead.Name = "tabControlLead";
            this.tabControlLead.SelectedIndex = 0;
            this.tabControlLead.Size = new System.Drawing.Size(462, 233);
            this.tabControlLead.TabIndex = 9;
            // 
            // tabPageRA
            // 
            this.tabPageRA.Controls.Add(this.dataGridViewRA);
            this.tabPageRA.Location = new System.Drawing.Point(4, 24);
            this.tabPageRA.Name = "tabPageRA";
            this.tabPageRA.Size = new System.Drawing.Size(454, 205);
            this.tabPageRA.TabIndex = 0;
            this.tabPageRA.Text = "R(RA)";
            this.tabPageRA.UseVisualStyleBackColor = true;
            // 
            // dataGridViewRA
            // 
            this.dataGridViewRA.AllowUserToAddRows = false;
            this.dataGridViewRA.AllowUserToDeleteRows = false;
            this.dataGridViewRA.AllowUserToResizeRows = false;
            this.dataGridViewRA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewRA.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewRA.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewRA.MultiSelect = false;
            this.dataGridViewRA.Name = "dataGridViewRA";
            this.dataGridViewRA.RowHeadersVisible = false;
            this.dataGridViewRA.RowHeadersWidth = 62;
            this.dataGridViewRA.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewRA.RowTemplate.Height = 24;
            this.dataGridViewRA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewRA.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewRA.TabIndex = 0;
            // 
            // tabPageLA
            // 
            this.tabPageLA.Controls.Add(this.dataGridViewLA);
            this.tabPageLA.Location = new System.Drawing.Point(4, 24);
            this.tabPageLA.Name = "tabPageLA";
            this.tabPageLA.Size = new System.Drawing.Size(454, 205);
            this.tabPageLA.TabIndex = 1;
            this.tabPageLA.Text = "L(LA)";
            this.tabPageLA.UseVisualStyleBackColor = true;
            // 
            // dataGridViewLA
            // 
            this.dataGridViewLA.AllowUserToAddRows = false;
            this.dataGridViewLA.AllowUserToDeleteRows = false;
            this.dataGridViewLA.AllowUserToResizeRows = false;
            this.dataGridViewLA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewLA.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewLA.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewLA.MultiSelect = false;
            this.dataGridViewLA.Name = "dataGridViewLA";
            this.dataGridViewLA.RowHeadersVisible = false;
            this.dataGridViewLA.RowHeadersWidth = 62;
            this.dataGridViewLA.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewLA.RowTemplate.Height = 24;
            this.dataGridViewLA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewLA.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewLA.TabIndex = 1;
            // 
            // tabPageLL
            // 
            this.tabPageLL.Controls.Add(this.dataGridViewLL);
            this.tabPageLL.Location = new System.Drawing.Point(4, 24);
            this.tabPageLL.Name = "tabPageLL";
            this.tabPageLL.Size = new System.Drawing.Size(454, 205);
            this.tabPageLL.TabIndex = 2;
            this.tabPageLL.Text = "F(LL)";
            this.tabPageLL.UseVisualStyleBackColor = true;
            // 
            // dataGridViewLL
            // 
            this.dataGridViewLL.AllowUserToAddRows = false;
            this.dataGridViewLL.AllowUserToDeleteRows = false;
            this.dataGridViewLL.AllowUserToResizeRows = false;
            this.dataGridViewLL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewLL.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewLL.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewLL.MultiSelect = false;
            this.dataGridViewLL.Name = "dataGridViewLL";
            this.dataGridViewLL.RowHeadersVisible = false;
            this.dataGridViewLL.RowHeadersWidth = 62;
            this.dataGridViewLL.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewLL.RowTemplate.Height = 24;
            this.dataGridViewLL.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewLL.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewLL.TabIndex = 0;
            // 
            // TestSettingViewer_YY_1079_4_1_2_1_g
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLead);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1079_4_1_2_1_g";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(475, 233);
            this.tabControlLead.ResumeLayout(false);
            this.tabPageRA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRA)).EndInit();
            this.tabPageLA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLA)).EndInit();
            this.tabPageLL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLL)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabControl tabControlLead;
        private System.Windows.Forms.TabPage tabPageLA;
        private System.Windows.Forms.DataGridView dataGridViewLA;
        private System.Windows.Forms.TabPage tabPageLL;
        private System.Windows.Forms.DataGridView dataGridViewLL;
        private System.Windows.Forms.TabPage tabPageRA;
        private System.Windows.Forms.DataGridView dataGridViewRA;
    }
}
