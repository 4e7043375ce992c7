/*
 * Shows a one-row grid where each of three measurement channels is marked Pass or Fail, and
 * reports the output and measure lead that belong to the selected cell. The designer builds a
 * read-only header column plus three combo-box columns offering "", "Pass" and "Fail", and the
 * constructor then adds one row per entry of rowHeaders. Both user edits and loaded results go
 * through CalculateVerdict, which colours a cell black or red and stores 1 or 0 in its Tag.
 * Saving, loading and clearing are handed to the shared table helpers, passing this grid.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_0885_51_5_10 : UserControl, ITestSettingViewer
    {
        // Component designer variables
        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView;
        /// <summary>
        /// Indexed by grid column, so entry 0 pairs with the header column; a selected cell in
        /// column 2 gives "V1".
        /// </summary>
        private readonly string[] outputLeads = { "", "RA", "V1", "V3" };
        /// <summary>
        /// Indexed the same way as outputLeads; each non-empty entry matches the header text of its
        /// column.
        /// </summary>
        private readonly string[] measureLeads = { "", "通道 1", "通道 2", "通道 3" };
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewComboBoxColumn col1;
        private DataGridViewComboBoxColumn col2;
        private DataGridViewComboBoxColumn col3;
        /// <summary>
        /// One grid row is created per entry, so this array alone sets the row count, which is one
        /// here.
        /// </summary>
        private readonly string[] rowHeaders = { "明显可见的记录偏转" };

        public TestSettingViewer_YY_0885_51_5_10()
        {
            InitializeComponent();

            // DataGridView layout set here
            foreach (string rowHeader in rowHeaders)
            {
                // Only column 0 gets a value; the three channel cells start as null and stay
                // unjudged until a verdict is chosen or loaded.
                this.dataGridView.Rows.Add(new object[] { rowHeader });
            }
        }

        /// <summary>
        /// Sizes the control to the grid's header plus every row; for example a 25-pixel header and
        /// one 24-pixel row give a height of 25 + 24 + 2 = 51.
        /// </summary>
        public void RecalculateLayout()
        {
            int height = this.dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                height += row.Height;
            }
            this.Height = height + 2;
        }

        #region ITestSettingViewer implement

        public string OutputLead
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return "";
                }

                // Uses only the column of the current cell, since every row shares the same leads.
                return outputLeads[dataGridView.CurrentCell.ColumnIndex];
            }
        }

        public string MeasureLead
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return "";
                }

                return measureLeads[dataGridView.CurrentCell.ColumnIndex];
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        /// <summary>
        /// If the table cannot be loaded, returns false at once and leaves cell colours as they
        /// were; otherwise every loaded cell is judged so that its colour and Tag match the stored
        /// value.
        /// </summary>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
            {
                return false;
            }

            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    CalculateVerdict(cell);
                }
            }

            return true;
        }

        public void ClearAll()
        {
            TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
        }

        public void CheckLicense()
        {
            // No license check
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Header-column cells and empty cells are skipped and keep whatever colour and Tag they
        /// had. Any other text fails unless it is exactly "Pass", so "Fail" gives red text and Tag
        /// 0.
        /// </summary>
        private void CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0)
            {
                return;
            }

            if (cell.Value == null || cell.Value.ToString() == "")
            {
                return;
            }

            bool pass = cell.Value.ToString() == "Pass";

            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;
        }

        #endregion

        #region DataGridView event handlers

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        /// <summary>
        /// Re-judges only the cell that was just edited, and does nothing when no cell is current.
        /// </summary>
        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            CalculateVerdict(dataGridView.CurrentCell);
        }

        #endregion

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new DataGridView();
            this.colHeader = new DataGridViewTextBoxColumn();
            this.col1 = new DataGridViewComboBoxColumn();
            this.col2 = new DataGridViewComboBoxColumn();
            this.col3 = new DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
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
            this.dataGridView.Location = new System.Drawing.Point(3, 0);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(821, 177);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataCellEndEdit);
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 1F;
            this.colHeader.HeaderText = "";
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
            this.col1.HeaderText = "通道 1";
            this.col1.Items.AddRange(new object[] {
            "",
            "Pass",
            "Fail"});
            this.col1.Name = "col1";
            this.col1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // col2
            // 
            this.col2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col2.FillWeight = 1F;
            this.col2.HeaderText = "通道 2";
            this.col2.Items.AddRange(new object[] {
            "",
            "Pass",
            "Fail"});
            this.col2.Name = "col2";
            this.col2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // col3
            // 
            this.col3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col3.FillWeight = 1F;
            this.col3.HeaderText = "通道 3";
            this.col3.Items.AddRange(new object[] {
            "",
            "Pass",
            "Fail"});
            this.col3.Name = "col3";
            this.col3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // TestSettingViewer_YY_0885_51_5_10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_0885_51_5_10";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(834, 177);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
