namespace MivoZa
{
    partial class TestSettingViewer_GB_9706_227_201_12_1_101_9_permanent2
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
            this.tabControlLead = new System.Windows.Forms.TabControl();
            this.tabPage2_5 = new System.Windows.Forms.TabPage();
            this.dataGridView2_5 = new System.Windows.Forms.DataGridView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dataGridView5 = new System.Windows.Forms.DataGridView();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.dataGridView10 = new System.Windows.Forms.DataGridView();
            this.tabPage20 = new System.Windows.Forms.TabPage();
            this.dataGridView20 = new System.Windows.Forms.DataGridView();
            this.tabPage40 = new System.Windows.Forms.TabPage();
            this.dataGridView40 = new System.Windows.Forms.DataGridView();
            this.tabPage50 = new System.Windows.Forms.TabPage();
            this.dataGridView50 = new System.Windows.Forms.DataGridView();
            this.panelParameter = new System.Windows.Forms.Panel();
            this.labelAmpUnit = new System.Windows.Forms.Label();
            this.numAmp = new System.Windows.Forms.NumericUpDown();
            this.labelAmplitude = new System.Windows.Forms.Label();
            this.tabControlLead.SuspendLayout();
            this.tabPage2_5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2_5)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).BeginInit();
            this.tabPage10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView10)).BeginInit();
            this.tabPage20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView20)).BeginInit();
            this.tabPage40.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView40)).BeginInit();
            this.tabPage50.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView50)).BeginInit();
            this.panelParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAmp)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlLead
            // 
            this.tabControlLead.Controls.Add(this.tabPage2_5);
            this.tabControlLead.Controls.Add(this.tabPage5);
            this.tabControlLead.Controls.Add(this.tabPage10);
            this.tabControlLead.Controls.Add(this.tabPage20);
            this.tabControlLead.Controls.Add(this.tabPage40);
            this.tabControlLead.Controls.Add(this.tabPage50);
            this.tabControlLead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlLead.Location = new System.Drawing.Point(3, 29);
            this.tabControlLead.Name = "tabControlLead";
            this.tabControlLead.SelectedIndex = 0;
            this.tabControlLead.Size = new System.Drawing.Size(604, 330);
            this.tabControlLead.TabIndex = 0;
            // 
            // tabPage2_5
            // 
            this.tabPage2_5.Controls.Add(this.dataGridView2_5);
            this.tabPage2_5.Location = new System.Drawing.Point(4, 24);
            this.tabPage2_5.Name = "tabPage2_5";
            this.tabPage2_5.Size = new System.Drawing.Size(596, 302);
            this.tabPage2_5.TabIndex = 0;
            this.tabPage2_5.Tag = "2.5";
            this.tabPage2_5.Text = "2.5 mm/mV";
            this.tabPage2_5.UseVisualStyleBackColor = true;
            // 
            // dataGridView2_5
            // 
            this.dataGridView2_5.AllowUserToAddRows = false;
            this.dataGridView2_5.AllowUserToDeleteRows = false;
            this.dataGridView2_5.AllowUserToResizeRows = false;
            this.dataGridView2_5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2_5.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView2_5.Location = new System.Drawing.Point(0, 0);
            this.dataGridView2_5.MultiSelect = false;
            this.dataGridView2_5.Name = "dataGridView2_5";
            this.dataGridView2_5.RowHeadersVisible = false;
            this.dataGridView2_5.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView2_5.RowTemplate.Height = 24;
            this.dataGridView2_5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView2_5.Size = new System.Drawing.Size(596, 302);
            this.dataGridView2_5.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.dataGridView5);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(596, 302);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Tag = "5";
            this.tabPage5.Text = "5 mm/mV";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // dataGridView5
            // 
            this.dataGridView5.AllowUserToAddRows = false;
            this.dataGridView5.AllowUserToDeleteRows = false;
            this.dataGridView5.AllowUserToResizeRows = false;
            this.dataGridView5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView5.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView5.Location = new System.Drawing.Point(0, 0);
            this.dataGridView5.MultiSelect = false;
            this.dataGridView5.Name = "dataGridView5";
            this.dataGridView5.RowHeadersVisible = false;
            this.dataGridView5.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView5.RowTemplate.Height = 24;
            this.dataGridView5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView5.Size = new System.Drawing.Size(596, 302);
            this.dataGridView5.TabIndex = 1;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.dataGridView10);
            this.tabPage10.Location = new System.Drawing.Point(4, 24);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(596, 302);
            this.tabPage10.TabIndex = 2;
            this.tabPage10.Tag = "10";
            this.tabPage10.Text = "10 mm/mV";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // dataGridView10
            // 
            this.dataGridView10.AllowUserToAddRows = false;
            this.dataGridView10.AllowUserToDeleteRows = false;
            this.dataGridView10.AllowUserToResizeRows = false;
            this.dataGridView10.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView10.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView10.Location = new System.Drawing.Point(0, 0);
            this.dataGridView10.MultiSelect = false;
            this.dataGridView10.Name = "dataGridView10";
            this.dataGridView10.RowHeadersVisible = false;
            this.dataGridView10.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView10.RowTemplate.Height = 24;
            this.dataGridView10.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView10.Size = new System.Drawing.Size(596, 302);
            this.dataGridView10.TabIndex = 0;
            // 
            // tabPage20
            // 
            this.tabPage20.Controls.Add(this.dataGridView20);
            this.tabPage20.Location = new System.Drawing.Point(4, 24);
            this.tabPage20.Name = "tabPage20";
            this.tabPage20.Size = new System.Drawing.Size(596, 302);
            this.tabPage20.TabIndex = 3;
            this.tabPage20.Tag = "20";
            this.tabPage20.Text = "20 mm/mV";
            this.tabPage20.UseVisualStyleBackColor = true;
            // 
            // dataGridView20
            // 
            this.dataGridView20.AllowUserToAddRows = false;
            this.dataGridView20.AllowUserToDeleteRows = false;
            this.dataGridView20.AllowUserToResizeRows = false;
            this.dataGridView20.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView20.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView20.Location = new System.Drawing.Point(0, 0);
            this.dataGridView20.MultiSelect = false;
            this.dataGridView20.Name = "dataGridView20";
            this.dataGridView20.RowHeadersVisible = false;
            this.dataGridView20.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView20.RowTemplate.Height = 24;
            this.dataGridView20.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView20.Size = new System.Drawing.Size(596, 302);
            this.dataGridView20.TabIndex = 0;
            // 
            // tabPage40
            // 
            this.tabPage40.Controls.Add(this.dataGridView40);
            this.tabPage40.Location = new System.Drawing.Point(4, 24);
            this.tabPage40.Name = "tabPage40";
            this.tabPage40.Size = new System.Drawing.Size(596, 302);
            this.tabPage40.TabIndex = 4;
            this.tabPage40.Tag = "40";
            this.tabPage40.Text = "40 mm/mV";
            this.tabPage40.UseVisualStyleBackColor = true;
            // 
            // dataGridView40
            // 
            this.dataGridView40.AllowUserToAddRows = false;
            this.dataGridView40.AllowUserToDeleteRows = false;
            this.dataGridView40.AllowUserToResizeRows = false;
            this.dataGridView40.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView40.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView40.Location = new System.Drawing.Point(0, 0);
            this.dataGridView40.MultiSelect = false;
            this.dataGridView40.Name = "dataGridView40";
            this.dataGridView40.RowHeadersVisible = false;
            this.dataGridView40.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView40.RowTemplate.Height = 24;
            this.dataGridView40.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView40.Size = new System.Drawing.Size(596, 302);
            this.dataGridView40.TabIndex = 0;
            // 
            // tabPage50
            // 
            this.tabPage50.Controls.Add(this.dataGridView50);
            this.tabPage50.Location = new System.Drawing.Point(4, 24);
            this.tabPage50.Name = "tabPage50";
            this.tabPage50.Size = new System.Drawing.Size(596, 302);
            this.tabPage50.TabIndex = 5;
            this.tabPage50.Tag = "50";
            this.tabPage50.Text = "50 mm/mV";
            this.tabPage50.UseVisualStyleBackColor = true;
            // 
            // dataGridView50
            // 
            this.dataGridView50.AllowUserToAddRows = false;
            this.dataGridView50.AllowUserToDeleteRows = false;
            this.dataGridView50.AllowUserToResizeRows = false;
            this.dataGridView50.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView50.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView50.Location = new System.Drawing.Point(0, 0);
            this.dataGridView50.MultiSelect = false;
            this.dataGridView50.Name = "dataGridView50";
            this.dataGridView50.RowHeadersVisible = false;
            this.dataGridView50.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView50.RowTemplate.Height = 24;
            this.dataGridView50.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView50.Size = new System.Drawing.Size(596, 302);
            this.dataGridView50.TabIndex = 0;
            // 
            // panelParameter
            // 
            this.panelParameter.Controls.Add(this.labelAmpUnit);
            this.panelParameter.Controls.Add(this.numAmp);
            this.panelParameter.Controls.Add(this.labelAmplitude);
            this.panelParameter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelParameter.Location = new System.Drawing.Point(3, 0);
            this.panelParameter.Name = "panelParameter";
            this.panelParameter.Size = new System.Drawing.Size(604, 29);
            this.panelParameter.TabIndex = 10;
            // 
            // labelAmpUnit
            // 
            this.labelAmpUnit.AutoSize = true;
            this.labelAmpUnit.Location = new System.Drawing.Point(121, 7);
            this.labelAmpUnit.Name = "labelAmpUnit";
            this.labelAmpUnit.Size = new System.Drawing.Size(25, 15);
            this.labelAmpUnit.TabIndex = 23;
            this.labelAmpUnit.Text = "mV";
            // 
            // numAmp
            // 
            this.numAmp.DecimalPlaces = 2;
            this.numAmp.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numAmp.Location = new System.Drawing.Point(70, 4);
            this.numAmp.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.numAmp.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.numAmp.Name = "numAmp";
            this.numAmp.Size = new System.Drawing.Size(48, 23);
            this.numAmp.TabIndex = 0;
            this.numAmp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAmp.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAmp.ValueChanged += new System.EventHandler(this.onAmpValueChanged);
            // 
            // labelAmplitude
            // 
            this.labelAmplitude.AutoSize = true;
            this.labelAmplitude.Location = new System.Drawing.Point(3, 8);
            this.labelAmplitude.Name = "labelAmplitude";
            this.labelAmplitude.Size = new System.Drawing.Size(62, 15);
            this.labelAmplitude.TabIndex = 0;
            this.labelAmplitude.Text = "测试振幅:";
            // 
            // TestSettingViewer_GB_9706_227_201_12_1_101_9_permanent2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLead);
            this.Controls.Add(this.panelParameter);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_227_201_12_1_101_9_permanent2";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(617, 359);
            this.tabControlLead.ResumeLayout(false);
            this.tabPage2_5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2_5)).EndInit();
            this.tabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).EndInit();
            this.tabPage10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView10)).EndInit();
            this.tabPage20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView20)).EndInit();
            this.tabPage40.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView40)).EndInit();
            this.tabPage50.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView50)).EndInit();
            this.panelParameter.ResumeLayout(false);
            this.panelParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAmp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.TabControl tabControlLead;
        protected System.Windows.Forms.DataGridView dataGridView2_5;
        protected System.Windows.Forms.DataGridView dataGridView5;
        protected System.Windows.Forms.DataGridView dataGridView10;
        protected System.Windows.Forms.DataGridView dataGridView20;
        protected System.Windows.Forms.DataGridView dataGridView40;
        protected System.Windows.Forms.DataGridView dataGridView50;
        protected System.Windows.Forms.TabPage tabPage2_5;
        protected System.Windows.Forms.TabPage tabPage5;
        protected System.Windows.Forms.TabPage tabPage10;
        protected System.Windows.Forms.TabPage tabPage20;
        protected System.Windows.Forms.TabPage tabPage40;
        protected System.Windows.Forms.TabPage tabPage50;
        protected System.Windows.Forms.NumericUpDown numAmp;
        protected System.Windows.Forms.Label labelAmpUnit;
        protected System.Windows.Forms.Label labelAmplitude;
        protected System.Windows.Forms.Panel panelParameter;
    }
}
