using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MivoZa {
  partial class TestSettingViewer_YY_1079_4_2_8_8_c {

    IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && components != null)
        components.Dispose();

      base.Dispose(disposing);
    }

    void InitializeComponent() {
      tabControlLead = new TabControl();
      tabPageRA = new TabPage();
      dataGridViewRA = new DataGridView();
      tabPageLA = new TabPage();
      dataGridViewLA = new DataGridView();
      tabPageLL = new TabPage();
      dataGridViewLL = new DataGridView();
      tabPageV1 = new TabPage();
      dataGridViewV1 = new DataGridView();
      tabPageV2 = new TabPage();
      dataGridViewV2 = new DataGridView();
      tabPageV3 = new TabPage();
      dataGridViewV3 = new DataGridView();
      tabPageV4 = new TabPage();
      dataGridViewV4 = new DataGridView();
      tabPageV5 = new TabPage();
      dataGridViewV5 = new DataGridView();
      tabPageV6 = new TabPage();
      dataGridViewV6 = new DataGridView();
      tabControlLead.SuspendLayout();
      tabPageRA.SuspendLayout();
      ((ISupportInitialize)dataGridViewRA).BeginInit();
      tabPageLA.SuspendLayout();
      ((ISupportInitialize)dataGridViewLA).BeginInit();
      tabPageLL.SuspendLayout();
      ((ISupportInitialize)dataGridViewLL).BeginInit();
      tabPageV1.SuspendLayout();
      ((ISupportInitialize)dataGridViewV1).BeginInit();
      tabPageV2.SuspendLayout();
      ((ISupportInitialize)dataGridViewV2).BeginInit();
      tabPageV3.SuspendLayout();
      ((ISupportInitialize)dataGridViewV3).BeginInit();
      tabPageV4.SuspendLayout();
      ((ISupportInitialize)dataGridViewV4).BeginInit();
      tabPageV5.SuspendLayout();
      ((ISupportInitialize)dataGridViewV5).BeginInit();
      tabPageV6.SuspendLayout();
      ((ISupportInitialize)dataGridViewV6).BeginInit();
      SuspendLayout();
      // 
      // tabControlLead
      // 
      tabControlLead.Controls.Add(tabPageRA);
      tabControlLead.Controls.Add(tabPageLA);
      tabControlLead.Controls.Add(tabPageLL);
      tabControlLead.Controls.Add(tabPageV1);
      tabControlLead.Controls.Add(tabPageV2);
      tabControlLead.Controls.Add(tabPageV3);
      tabControlLead.Controls.Add(tabPageV4);
      tabControlLead.Controls.Add(tabPageV5);
      tabControlLead.Controls.Add(tabPageV6);
      tabControlLead.Dock = DockStyle.Fill;
      tabControlLead.Location = new Point(3, 0);
      tabControlLead.Name = "tabControlLead";
      tabControlLead.SelectedIndex = 0;
      tabControlLead.Size = new Size(462, 233);
      tabControlLead.TabIndex = 9;
      // 
      // tabPageRA
      // 
      tabPageRA.Controls.Add(dataGridViewRA);
      tabPageRA.Location = new Point(4, 24);
      tabPageRA.Name = "tabPageRA";
      tabPageRA.Size = new Size(454, 205);
      tabPageRA.TabIndex = 0;
      tabPageRA.Text = "RA(R)";
      tabPageRA.UseVisualStyleBackColor = true;
      // 
      // dataGridViewRA
      // 
      dataGridViewRA.AllowUserToAddRows = false;
      dataGridViewRA.AllowUserToDeleteRows = false;
      dataGridViewRA.AllowUserToResizeRows = false;
      dataGridViewRA.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridViewRA.Dock = DockStyle.Fill;
      dataGridViewRA.EditMode = DataGridViewEditMode.EditOnKeystroke;
      dataGridViewRA.Location = new Point(0, 0);
      dataGridViewRA.MultiSelect = false;
      dataGridViewRA.Name = "dataGridViewRA";
      dataGridViewRA.RowHeadersVisible = false;
      dataGridViewRA.RowHeadersWidth = 62;
      dataGridViewRA.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      dataGridViewRA.RowTemplate.Height = 24;
      dataGridViewRA.SelectionMode = DataGridViewSelectionMode.CellSelect;
      dataGridViewRA.Size = new Size(454, 205);
      dataGridViewRA.TabIndex = 0;
      // 
      // tabPageLA
      // 
      tabPageLA.Controls.Add(dataGridViewLA);
      tabPageLA.Location = new Point(4, 24);
      tabPageLA.Name = "tabPageLA";
      tabPageLA.Size = new Size(454, 205);
      tabPageLA.TabIndex = 1;
      tabPageLA.Text = "LA(L)";
      tabPageLA.UseVisualStyleBackColor = true;
      // 
      // dataGridViewLA
      // 
      dataGridViewLA.AllowUserToAddRows = false;
      dataGridViewLA.AllowUserToDeleteRows = false;
      dataGridViewLA.AllowUserToResizeRows = false;
      dataGridViewLA.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridViewLA.Dock = DockStyle.Fill;
      dataGridViewLA.EditMode = DataGridViewEditMode.EditOnKeystroke;
      dataGridViewLA.Location = new Point(0, 0);
      dataGridViewLA.MultiSelect = false;
      dataGridViewLA.Name = "dataGridViewLA";
      dataGridViewLA.RowHeadersVisible = false;
      dataGridViewLA.RowHeadersWidth = 62;
      dataGridViewLA.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      dataGridViewLA.RowTemplate.Height = 24;
      dataGridViewLA.SelectionMode = DataGridViewSelectionMode.CellSelect;
      dataGridViewLA.Size = new Size(454, 205);
      dataGridViewLA.TabIndex = 1;
      // 
      // tabPageLL
      // 
      tabPageLL.Controls.Add(dataGridViewLL);
      tabPageLL.Location = new Point(4, 24);
      tabPageLL.Name = "tabPageLL";
      tabPageLL.Size = new Size(454, 205);
      tabPageLL.TabIndex = 2;
      tabPageLL.Text = "LL(F)";
      tabPageLL.UseVisualStyleBackColor = true;
      // 
      // dataGridViewLL
      // 
      dataGridViewLL.AllowUserToAddRows = false;
      dataGridViewLL.AllowUserToDeleteRows = false;
      dataGridViewLL.AllowUserToResizeRows = false;
      dataGridViewLL.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridViewLL.Dock = DockStyle.Fill;
      dataGridViewLL.EditMode = DataGridViewEditMode.EditOnKeystroke;
      dataGridViewLL.Location = new Point(0, 0);
      dataGridViewLL.MultiSelect = false;
      dataGridViewLL.Name = "dataGridViewLL";
      dataGridViewLL.RowHeadersVisible = false;
      dataGridViewLL.RowHeadersWidth = 62;
      dataGridViewLL.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      dataGridViewLL.RowTemplate.Height = 24;
      dataGridViewLL.SelectionMode = DataGridViewSelectionMode.CellSelect;
      dataGridViewLL.Size = new Size(454, 205);
      dataGridViewLL.TabIndex = 0;
      // 
      // tabPageV1
      // 
      tabPageV1.Controls.Add(dataGridViewV1);
      tabPageV1.Location = new Point(4, 24);
      tabPageV1.Name = "tabPageV1";
      tabPageV1.Size = new Size(454, 205);
      tabPageV1.TabIndex = 3;
      tabPageV1.Text = "C1";
      tabPageV1.UseVisualStyleBackColor = true;
      // 
      // dataGridViewV1
      // 
      dataGridViewV1.AllowUserToAddRows = false;
      dataGridViewV1.AllowUserToDeleteRows = false;
      dataGridViewV1.AllowUserToResizeRows = false;
      dataGridViewV1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridViewV1.Dock = DockStyle.Fill;
      dataGridViewV1.EditMode = DataGridViewEditMode.EditOnKeystroke;
      dataGridViewV1.Location = new Point(0, 0);
      dataGridViewV1.MultiSelect = false;
      dataGridViewV1.Name = "dataGridViewV1";
      dataGridViewV1.RowHeadersVisible = false;
      dataGridViewV1.RowHeadersWidth = 62;
      dataGridViewV1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      dataGridViewV1.RowTemplate.Height = 24;
      dataGridViewV1.SelectionMode = DataGridViewSelectionMode.CellSelect;
      dataGridViewV1.Size = new Size(454, 205);
      dataGridViewV1.TabIndex = 0;
      // 
      // tabPageV2
      // 
      tabPageV2.Controls.Add(dataGridViewV2);
      tabPageV2.Location = new Point(4, 24);
      tabPageV2.Name = "tabPageV2";
      tabPageV2.Size = new Size(454, 205);
      tabPageV2.TabIndex = 4;
      tabPageV2.Text = "C2";
      tabPageV2.UseVisualStyleBackColor = true;
      // 
      // dataGridViewV2
      // 
      dataGridViewV2.AllowUserToAddRows = false;
      dataGridViewV2.AllowUserToDeleteRows = false;
      dataGridViewV2.AllowUserToResizeRows = false;
      dataGridViewV2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridViewV2.Dock = DockStyle.Fill;
      dataGridViewV2.EditMode = DataGridViewEditMode.EditOnKeystroke;
      dataGridViewV2.Location = new Point(0, 0);
      dataGridViewV2.MultiSelect = false;
      dataGridViewV2.Name = "dataGridViewV2";
      dataGridViewV2.RowHeadersVisible = false;
      dataGridViewV2.RowHeadersWidth = 62;
      dataGridViewV2.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      dataGridViewV2.RowTemplate.Height = 24;
      dataGridViewV2.SelectionMode = DataGridViewSelectionMode.CellSelect;
      dataGridViewV2.Size = new Size(454, 205);
      dataGridViewV2.TabIndex = 0;
      // 
      // tabPageV3
      // 
      tabPageV3.Controls.Add(dataGridViewV3);
      tabPageV3.Location = new Point(4, 24);
      tabPageV3.Name = "tabPageV3";
      tabPageV3.Size = new Size(454, 205);
      tabPageV3.TabIndex = 5;
      tabPageV3.Text = "C3";
      tabPageV3.UseVisualStyleBackColor = true;
      // 
      // dataGridViewV3
      // 
      dataGridViewV3.AllowUserToAddRows = false;
      dataGridViewV3.AllowUserToDeleteRows = false;
      dataGridViewV3.AllowUserToResizeRows = false;
      dataGridViewV3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridViewV3.Dock = DockStyle.Fill;
      dataGridViewV3.EditMode = DataGridViewEditMode.EditOnKeystroke;
      dataGridViewV3.Location = new Point(0, 0);
      dataGridViewV3.MultiSelect = false;
      dataGridViewV3.Name = "dataGridViewV3";
      dataGridViewV3.RowHeadersVisible = false;
      dataGridViewV3.RowHeadersWidth = 62;
      dataGridViewV3.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      dataGridViewV3.RowTemplate.Height = 24;
      dataGridViewV3.SelectionMode = DataGridViewSelectionMode.CellSelect;
      dataGridViewV3.Size = new Size(454, 205);
      dataGridViewV3.TabIndex = 0;
      // 
      // tabPageV4
      // 
      tabPageV4.Controls.Add(dataGridViewV4);
      tabPageV4.Location = new Point(4, 24);
      tabPageV4.Name = "tabPageV4";
      tabPageV4.Size = new Size(454, 205);
      tabPageV4.TabIndex = 6;
      tabPageV4.Text = "C4";
      tabPageV4.UseVisualStyleBackColor = true;
      // 
      // dataGridViewV4
      // 
      dataGridViewV4.AllowUserToAddRows = false;
      dataGridViewV4.AllowUserToDeleteRows = false;
      dataGridViewV4.AllowUserToResizeRows = false;
      dataGridViewV4.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridViewV4.Dock = DockStyle.Fill;
      dataGridViewV4.EditMode = DataGridViewEditMode.EditOnKeystroke;
      dataGridViewV4.Location = new Point(0, 0);
      dataGridViewV4.MultiSelect = false;
      dataGridViewV4.Name = "dataGridViewV4";
      dataGridViewV4.RowHeadersVisible = false;
      dataGridViewV4.RowHeadersWidth = 62;
      dataGridViewV4.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      dataGridViewV4.RowTemplate.Height = 24;
      dataGridViewV4.SelectionMode = DataGridViewSelectionMode.CellSelect;
      dataGridViewV4.Size = new Size(454, 205);
      dataGridViewV4.TabIndex = 0;
      // 
      // tabPageV5
      // 
      tabPageV5.Controls.Add(dataGridViewV5);
      tabPageV5.Location = new Point(4, 24);
      tabPageV5.Name = "tabPageV5";
      tabPageV5.Size = new Size(454, 205);
      tabPageV5.TabIndex = 7;
      tabPageV5.Text = "C5";
      tabPageV5.UseVisualStyleBackColor = true;
      // 
      // dataGridViewV5
      // 
      dataGridViewV5.AllowUserToAddRows = false;
      dataGridViewV5.AllowUserToDeleteRows = false;
      dataGridViewV5.AllowUserToResizeRows = false;
      dataGridViewV5.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridViewV5.Dock = DockStyle.Fill;
      dataGridViewV5.EditMode = DataGridViewEditMode.EditOnKeystroke;
      dataGridViewV5.Location = new Point(0, 0);
      dataGridViewV5.MultiSelect = false;
      dataGridViewV5.Name = "dataGridViewV5";
      dataGridViewV5.RowHeadersVisible = false;
      dataGridViewV5.RowHeadersWidth = 62;
      dataGridViewV5.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      dataGridViewV5.RowTemplate.Height = 24;
      dataGridViewV5.SelectionMode = DataGridViewSelectionMode.CellSelect;
      dataGridViewV5.Size = new Size(454, 205);
      dataGridViewV5.TabIndex = 0;
      // 
      // tabPageV6
      // 
      tabPageV6.Controls.Add(dataGridViewV6);
      tabPageV6.Location = new Point(4, 24);
      tabPageV6.Name = "tabPageV6";
      tabPageV6.Size = new Size(454, 205);
      tabPageV6.TabIndex = 8;
      tabPageV6.Text = "C6";
      tabPageV6.UseVisualStyleBackColor = true;
      // 
      // dataGridViewV6
      // 
      dataGridViewV6.AllowUserToAddRows = false;
      dataGridViewV6.AllowUserToDeleteRows = false;
      dataGridViewV6.AllowUserToResizeRows = false;
      dataGridViewV6.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridViewV6.Dock = DockStyle.Fill;
      dataGridViewV6.EditMode = DataGridViewEditMode.EditOnKeystroke;
      dataGridViewV6.Location = new Point(0, 0);
      dataGridViewV6.MultiSelect = false;
      dataGridViewV6.Name = "dataGridViewV6";
      dataGridViewV6.RowHeadersVisible = false;
      dataGridViewV6.RowHeadersWidth = 62;
      dataGridViewV6.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      dataGridViewV6.RowTemplate.Height = 24;
      dataGridViewV6.SelectionMode = DataGridViewSelectionMode.CellSelect;
      dataGridViewV6.Size = new Size(454, 205);
      dataGridViewV6.TabIndex = 0;
      // 
      // TestSettingViewer_YY_1079_4_2_8_8_c
      // 
      AutoScaleDimensions = new SizeF(7F, 15F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(tabControlLead);
      Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      Margin = new Padding(3, 4, 3, 4);
      Name = "TestSettingViewer_YY_1079_4_2_8_8_c";
      Padding = new Padding(3, 0, 10, 0);
      Size = new Size(475, 233);
      tabControlLead.ResumeLayout(false);
      tabPageRA.ResumeLayout(false);
      ((ISupportInitialize)dataGridViewRA).EndInit();
      tabPageLA.ResumeLayout(false);
      ((ISupportInitialize)dataGridViewLA).EndInit();
      tabPageLL.ResumeLayout(false);
      ((ISupportInitialize)dataGridViewLL).EndInit();
      tabPageV1.ResumeLayout(false);
      ((ISupportInitialize)dataGridViewV1).EndInit();
      tabPageV2.ResumeLayout(false);
      ((ISupportInitialize)dataGridViewV2).EndInit();
      tabPageV3.ResumeLayout(false);
      ((ISupportInitialize)dataGridViewV3).EndInit();
      tabPageV4.ResumeLayout(false);
      ((ISupportInitialize)dataGridViewV4).EndInit();
      tabPageV5.ResumeLayout(false);
      ((ISupportInitialize)dataGridViewV5).EndInit();
      tabPageV6.ResumeLayout(false);
      ((ISupportInitialize)dataGridViewV6).EndInit();
      ResumeLayout(false);
    }

    TabControl tabControlLead;
    TabPage tabPageRA;
    DataGridView dataGridViewRA;
    TabPage tabPageLA;
    DataGridView dataGridViewLA;
    TabPage tabPageLL;
    DataGridView dataGridViewLL;
    TabPage tabPageV1;
    DataGridView dataGridViewV1;
    TabPage tabPageV2;
    DataGridView dataGridViewV2;
    TabPage tabPageV3;
    DataGridView dataGridViewV3;
    TabPage tabPageV4;
    DataGridView dataGridViewV4;
    TabPage tabPageV5;
    DataGridView dataGridViewV5;
    TabPage tabPageV6;
    DataGridView dataGridViewV6;
  }
}
