using MivoZa; 
namespace MivoZa
{
    partial class TestSettingViewer_YY_0782_51_104_3
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControlCommonMode;
        private System.Windows.Forms.TabPage tabPageCommonMode;
        private System.Windows.Forms.TabPage tabPageDifferentialMode;
        private System.Windows.Forms.DataGridView dataGridViewDifferential;
        private System.Windows.Forms.DataGridView dataGridViewCommon;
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
            this.tabControlCommonMode = new System.Windows.Forms.TabControl();
            this.tabPageCommonMode = new System.Windows.Forms.TabPage();
            this.dataGridViewCommon = new System.Windows.Forms.DataGridView();
            this.tabPageDifferentialMode = new System.Windows.Forms.TabPage();
            this.dataGridViewDifferential = new System.Windows.Forms.DataGridView();
            this.tabControlCommonMode.SuspendLayout();
            this.tabPageCommonMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCommon)).BeginInit();
            this.tabPageDifferentialMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDifferential)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlCommonMode
            // 
            this.tabControlCommonMode.Controls.Add(this.tabPageCommonMode);
            this.tabControlCommonMode.Controls.Add(this.tabPageDifferentialMode);
            this.tabControlCommonMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlCommonMode.Location = new System.Drawing.Point(3, 0);
            this.tabControlCommonMode.Name = "tabControlCommonMode";
            this.tabControlCommonMode.SelectedIndex = 0;
            this.tabControlCommonMode.Size = new System.Drawing.Size(571, 202);
            this.tabControlCommonMode.TabIndex = 8;
            this.tabControlCommonMode.SelectedIndexChanged += new System.EventHandler(this.onTabPageSelectedIndexChanged);
            // 
            // tabPageCommonMode
            // 
            this.tabPageCommonMode.Controls.Add(this.dataGridViewCommon);
            this.tabPageCommonMode.Location = new System.Drawing.Point(4, 24);
            this.tabPageCommonMode.Name = "tabPageCommonMode";
            this.tabPageCommonMode.Size = new System.Drawing.Size(563, 174);
            this.tabPageCommonMode.TabIndex = 1;
            this.tabPageCommonMode.Text = "共模直流偏压";
            this.tabPageCommonMode.UseVisualStyleBackColor = true;
            // 
            // dataGridViewCommon
            // 
            this.dataGridViewCommon.AllowUserToAddRows = false;
            this.dataGridViewCommon.AllowUserToDeleteRows = false;
            this.dataGridViewCommon.AllowUserToResizeRows = false;
            this.dataGridViewCommon.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCommon.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewCommon.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewCommon.MultiSelect = false;
            this.dataGridViewCommon.Name = "dataGridViewCommon";
            this.dataGridViewCommon.RowHeadersVisible = false;
            this.dataGridViewCommon.RowHeadersWidth = 62;
            this.dataGridViewCommon.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewCommon.RowTemplate.Height = 24;
            this.dataGridViewCommon.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewCommon.Size = new System.Drawing.Size(563, 174);
            this.dataGridViewCommon.TabIndex = 1;
            // 
            // tabPageDifferentialMode
            // 
            this.tabPageDifferentialMode.Controls.Add(this.dataGridViewDifferential);
            this.tabPageDifferentialMode.Location = new System.Drawing.Point(4, 24);
            this.tabPageDifferentialMode.Name = "tabPageDifferentialMode";
            this.tabPageDifferentialMode.Size = new System.Drawing.Size(563, 174);
            this.tabPageDifferentialMode.TabIndex = 2;
            this.tabPageDifferentialMode.Text = "差模直流偏压";
            this.tabPageDifferentialMode.UseVisualStyleBackColor = true;
            // 
            // dataGridViewDifferential
            // 
            this.dataGridViewDifferential.AllowUserToAddRows = false;
            this.dataGridViewDifferential.AllowUserToDeleteRows = false;
            this.dataGridViewDifferential.AllowUserToResizeRows = false;
            this.dataGridViewDifferential.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDifferential.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDifferential.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewDifferential.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDifferential.MultiSelect = false;
            this.dataGridViewDifferential.Name = "dataGridViewDifferential";
            this.dataGridViewDifferential.RowHeadersVisible = false;
            this.dataGridViewDifferential.RowHeadersWidth = 62;
            this.dataGridViewDifferential.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewDifferential.RowTemplate.Height = 24;
            this.dataGridViewDifferential.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDifferential.Size = new System.Drawing.Size(563, 174);
            this.dataGridViewDifferential.TabIndex = 0;
            // 
            // TestSettingViewer_YY_0782_51_104_3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlCommonMode);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_0782_51_104_3";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(584, 202);
            this.tabControlCommonMode.ResumeLayout(false);
            this.tabPageCommonMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCommon)).EndInit();
            this.tabPageDifferentialMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDifferential)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
