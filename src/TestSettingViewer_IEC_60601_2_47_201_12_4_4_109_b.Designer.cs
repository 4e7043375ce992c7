namespace MivoZa
{
	partial class TestSettingViewer_IEC_60601_2_47_201_12_4_4_109_b
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.tabControlLead = new System.Windows.Forms.TabControl();
			this.tabPageChannel1 = new System.Windows.Forms.TabPage();
			this.dataGridViewC1 = new System.Windows.Forms.DataGridView();
			this.tabPageChannel2 = new System.Windows.Forms.TabPage();
			this.dataGridViewC2 = new System.Windows.Forms.DataGridView();
			this.tabPageChannel3 = new System.Windows.Forms.TabPage();
			this.dataGridViewC3 = new System.Windows.Forms.DataGridView();
			this.tabControlLead.SuspendLayout();
			this.tabPageChannel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewC1)).BeginInit();
			this.tabPageChannel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewC2)).BeginInit();
			this.tabPageChannel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewC3)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControlLead
			// 
			this.tabControlLead.Controls.Add(this.tabPageChannel1);
			this.tabControlLead.Controls.Add(this.tabPageChannel2);
			this.tabControlLead.Controls.Add(this.tabPageChannel3);
			this.tabControlLead.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlLead.Location = new System.Drawing.Point(3, 0);
			this.tabControlLead.Name = "tabControlLead";
			this.tabControlLead.SelectedIndex = 0;
			this.tabControlLead.Size = new System.Drawing.Size(462, 233);
			this.tabControlLead.TabIndex = 9;
			// 
			// tabPageChannel1
			// 
			this.tabPageChannel1.Controls.Add(this.dataGridViewC1);
			this.tabPageChannel1.Location = new System.Drawing.Point(4, 24);
			this.tabPageChannel1.Name = "tabPageChannel1";
			this.tabPageChannel1.Size = new System.Drawing.Size(454, 205);
			this.tabPageChannel1.TabIndex = 0;
			this.tabPageChannel1.Text = "Channel 1";
			this.tabPageChannel1.UseVisualStyleBackColor = true;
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
			// tabPageChannel2
			// 
			this.tabPageChannel2.Controls.Add(this.dataGridViewC2);
			this.tabPageChannel2.Location = new System.Drawing.Point(4, 24);
			this.tabPageChannel2.Name = "tabPageChannel2";
			this.tabPageChannel2.Size = new System.Drawing.Size(454, 205);
			this.tabPageChannel2.TabIndex = 1;
			this.tabPageChannel2.Text = "Channel 2";
			this.tabPageChannel2.UseVisualStyleBackColor = true;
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
			// tabPageChannel3
			// 
			this.tabPageChannel3.Controls.Add(this.dataGridViewC3);
			this.tabPageChannel3.Location = new System.Drawing.Point(4, 24);
			this.tabPageChannel3.Name = "tabPageChannel3";
			this.tabPageChannel3.Size = new System.Drawing.Size(454, 205);
			this.tabPageChannel3.TabIndex = 2;
			this.tabPageChannel3.Text = "Channel 3";
			this.tabPageChannel3.UseVisualStyleBackColor = true;
			// 
			// dataGridViewC3
			// 
			this.dataGridViewC3.AllowUserToAddRows = false;
			this.dataGridViewC3.AllowUserToDeleteRows = false;
			this.dataGridViewC3.AllowUserToResizeRows = false;
			this.dataGridViewC3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewC3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewC3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
			this.dataGridViewC3.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewC3.MultiSelect = false;
			this.dataGridViewC3.Name = "dataGridViewC3";
			this.dataGridViewC3.RowHeadersVisible = false;
			this.dataGridViewC3.RowHeadersWidth = 62;
			this.dataGridViewC3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewC3.RowTemplate.Height = 24;
			this.dataGridViewC3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridViewC3.Size = new System.Drawing.Size(454, 205);
			this.dataGridViewC3.TabIndex = 0;
			// 
			// TestSettingViewer_IEC_60601_2_47_201_12_4_4_109_b
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControlLead);
			this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "TestSettingViewer_IEC_60601_2_47_201_12_4_4_109_b";
			this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
			this.Size = new System.Drawing.Size(475, 233);
			this.tabControlLead.ResumeLayout(false);
			this.tabPageChannel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewC1)).EndInit();
			this.tabPageChannel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewC2)).EndInit();
			this.tabPageChannel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewC3)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TabControl tabControlLead;
		private System.Windows.Forms.TabPage tabPageChannel1;
		private System.Windows.Forms.DataGridView dataGridViewC1;
		private System.Windows.Forms.TabPage tabPageChannel2;
		private System.Windows.Forms.DataGridView dataGridViewC2;
		private System.Windows.Forms.TabPage tabPageChannel3;
		private System.Windows.Forms.DataGridView dataGridViewC3;
	}
}
