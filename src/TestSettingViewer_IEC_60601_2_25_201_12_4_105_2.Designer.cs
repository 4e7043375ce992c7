using System.Collections.Generic;
using System.Windows.Forms;

namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_25_201_12_4_105_2
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.radioFrequency50 = new System.Windows.Forms.RadioButton();
            this.panelParameter = new System.Windows.Forms.Panel();
            this.radioFrequency60 = new System.Windows.Forms.RadioButton();
            this.labelTestFrequency = new System.Windows.Forms.Label();
            this.colFrequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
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
            this.colFrequency,
						this.col1});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(3, 23);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(294, 78);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEnter += new DataGridViewCellEventHandler(onDataGridViewCellEnter);
            // 
            // radioFrequency50
            // 
            this.radioFrequency50.AutoSize = true;
            this.radioFrequency50.Checked = true;
            this.radioFrequency50.Location = new System.Drawing.Point(74, 0);
            this.radioFrequency50.Name = "radioFrequency50";
            this.radioFrequency50.Size = new System.Drawing.Size(83, 29);
            this.radioFrequency50.TabIndex = 1;
            this.radioFrequency50.TabStop = true;
            this.radioFrequency50.Text = "50 Hz";
            this.radioFrequency50.UseVisualStyleBackColor = true;
            // 
            // panelParameter
            // 
            this.panelParameter.Controls.Add(this.radioFrequency60);
            this.panelParameter.Controls.Add(this.labelTestFrequency);
            this.panelParameter.Controls.Add(this.radioFrequency50);
            this.panelParameter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelParameter.Location = new System.Drawing.Point(3, 0);
            this.panelParameter.Name = "panelParameter";
            this.panelParameter.Size = new System.Drawing.Size(294, 23);
            this.panelParameter.TabIndex = 2;
            // 
            // radioFrequency60
            // 
            this.radioFrequency60.AutoSize = true;
            this.radioFrequency60.Location = new System.Drawing.Point(136, 0);
            this.radioFrequency60.Name = "radioFrequency60";
            this.radioFrequency60.Size = new System.Drawing.Size(83, 29);
            this.radioFrequency60.TabIndex = 3;
            this.radioFrequency60.Text = "60 Hz";
            this.radioFrequency60.UseVisualStyleBackColor = true;
            // 
            // labelTestFrequency
            // 
            this.labelTestFrequency.Location = new System.Drawing.Point(0, 0);
            this.labelTestFrequency.Name = "labelTestFrequency";
            this.labelTestFrequency.Size = new System.Drawing.Size(70, 19);
            this.labelTestFrequency.TabIndex = 2;
            this.labelTestFrequency.Text = "Frequency";
            this.labelTestFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // colFrequency
            // 
            this.colFrequency.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colFrequency.DividerWidth = 1;
            this.colFrequency.HeaderText = "Frequency";
            this.colFrequency.MinimumWidth = 8;
            this.colFrequency.Name = "colFrequency";
            this.colFrequency.ReadOnly = true;
            this.colFrequency.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colFrequency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col1
            // 
            this.col1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col1.DividerWidth = 1;
            this.col1.FillWeight = 33F;
            this.col1.HeaderText = "";
            this.col1.Items.AddRange(new object[] {
            "",
            "Pass",
            "Fail"});
            this.col1.MinimumWidth = 8;
            this.col1.Name = "col1";
            this.col1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // TestSettingViewer_IEC_60601_2_25_201_12_4_105_2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelParameter);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_IEC_60601_2_25_201_12_4_105_2";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(307, 101);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelParameter.ResumeLayout(false);
            this.panelParameter.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private DataGridView dataGridView;
        private RadioButton radioFrequency50;
        private Panel panelParameter;
        private RadioButton radioFrequency60;
        private Label labelTestFrequency;
        private DataGridViewTextBoxColumn colFrequency;
        private DataGridViewComboBoxColumn col1;
    }
}
