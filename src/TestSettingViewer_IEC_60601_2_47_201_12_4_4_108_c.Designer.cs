using System;

namespace MivoZa
{
    partial class TestSettingViewer_IEC_60601_2_47_201_12_4_4_108_c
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.panelParameter = new System.Windows.Forms.Panel();
            this.checkSupportBaby = new System.Windows.Forms.CheckBox();
            this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panelParameter.SuspendLayout();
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
            this.colHeader,
            this.col1,
            this.col2,
            this.col3});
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
            this.dataGridView.Size = new System.Drawing.Size(821, 147);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataCellEndEdit);
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // panelParameter
            // 
            this.panelParameter.Controls.Add(this.checkSupportBaby);
            this.panelParameter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelParameter.Location = new System.Drawing.Point(3, 0);
            this.panelParameter.Name = "panelParameter";
            this.panelParameter.Size = new System.Drawing.Size(821, 30);
            this.panelParameter.TabIndex = 4;
            // 
            // checkSupportBaby
            // 
            this.checkSupportBaby.AutoSize = true;
            this.checkSupportBaby.Location = new System.Drawing.Point(4, 6);
            this.checkSupportBaby.Name = "checkSupportBaby";
            this.checkSupportBaby.Size = new System.Drawing.Size(365, 19);
            this.checkSupportBaby.TabIndex = 12;
            this.checkSupportBaby.Text = "capable of recording ECGs from infants weighing less than 10 kg";
            this.checkSupportBaby.UseVisualStyleBackColor = true;
            this.checkSupportBaby.CheckedChanged += new System.EventHandler(this.onCheckedChanged);
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 1F;
            this.colHeader.HeaderText = "Pulse Width";
            this.colHeader.MinimumWidth = 8;
            this.colHeader.Name = "colHeader";
            this.colHeader.ReadOnly = true;
            this.colHeader.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col1
            // 
            this.col1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col1.FillWeight = 1F;
            this.col1.HeaderText = "Channel 1";
            this.col1.Name = "col1";
            this.col1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col2
            // 
            this.col2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col2.FillWeight = 1F;
            this.col2.HeaderText = "Channel 2";
            this.col2.Name = "col2";
            this.col2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col3
            // 
            this.col3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col3.FillWeight = 1F;
            this.col3.HeaderText = "Channel 3";
            this.col3.Name = "col3";
            this.col3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_IEC_60601_2_47_201_12_4_4_108_c
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelParameter);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_IEC_60601_2_47_201_12_4_4_108_c";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(834, 177);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelParameter.ResumeLayout(false);
            this.panelParameter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Panel panelParameter;
        private System.Windows.Forms.CheckBox checkSupportBaby;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col2;
        private System.Windows.Forms.DataGridViewTextBoxColumn col3;
    }
}
