/*
 * Shows one fixed test row with a read-only label and two combo result columns, for tests a) and
 * c), each taking an empty, Pass or Fail value. SelectedTest reports which of the two tests the
 * current cell belongs to. Saving, loading and clearing pass this grid to the shared table
 * helpers, and cell-enter events go to the shared column-0 helper. RecalculateLayout sets the
 * control's height to the header plus the rows plus 2.
 */
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;

namespace MivoZa
{
    public class TestSettingViewer_YY_0782_51_109_1 : UserControl, ITestSettingViewer
    {
        private IContainer components;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn colMatchReq;
        private DataGridViewComboBoxColumn colA;
        private DataGridViewComboBoxColumn colC;

        /// <summary>
        /// The row is added after InitializeComponent so that all three columns exist. Only the
        /// label is given, so both result cells start out null.
        /// </summary>
        public TestSettingViewer_YY_0782_51_109_1()
        {
            InitializeComponent();
            dataGridView.Rows.Add(new object[] { "是否符合要求" });
        }

        public void RecalculateLayout()
        {
            int nHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                nHeight = nHeight + row.Height;
            }

            this.Height = nHeight + 2;  // 2 for boarder
        }

        /// <summary>
        /// Maps the current cell's column to a test: column 0 (the label) and column 1 (colA) give
        /// "A", and column 2 (colC) gives "C". With no current cell, it falls back to "A". For
        /// example, a cell in colC yields "C".
        /// </summary>
        public string SelectedTest
        {
            get 
            {
                if (dataGridView.CurrentCell == null)
                {
                    return "A";
                }

                return (dataGridView.CurrentCell.ColumnIndex <= 1) ? "A" : "C";
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot);
        }

        public void ClearAll()
        {
            TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
        }

        public void CheckLicense()
        {

        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column order matters here: SelectedTest relies on colA being at index 1 and colC at
        /// index 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new DataGridView();
            this.colMatchReq = new DataGridViewTextBoxColumn();
            this.colA = new DataGridViewComboBoxColumn();
            this.colC = new DataGridViewComboBoxColumn();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] { this.colMatchReq, this.colA, this.colC });
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new Point(3, 0);
            this.dataGridView.Margin = new Padding(3, 3, 10, 3);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new Size(294, 101);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEnter += new DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            // 
            // colMatchReq
            // 
            this.colMatchReq.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colMatchReq.DividerWidth = 1;
            this.colMatchReq.HeaderText = "";
            this.colMatchReq.Name = "colMatchReq";
            this.colMatchReq.ReadOnly = true;
            this.colMatchReq.Resizable = DataGridViewTriState.False;
            this.colMatchReq.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colMatchReq.Width = 140;
            // 
            // colA
            // 
            this.colA.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colA.DividerWidth = 1;
            this.colA.FillWeight = 33F;
            this.colA.HeaderText = "测试 a)";
            this.colA.Items.AddRange(new object[] { "", "Pass", "Fail" });
            this.colA.Name = "colA";
            this.colA.Resizable = DataGridViewTriState.True;
            // 
            // colC
            // 
            this.colC.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colC.DividerWidth = 1;
            this.colC.FillWeight = 33F;
            this.colC.HeaderText = "测试 c)";
            this.colC.Items.AddRange(new object[] { "", "Pass", "Fail" });
            this.colC.Name = "colC";
            // 
            // TestSettingViewer_YY_0782_51_109_1
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_0782_51_109_1";
            this.Padding = new Padding(3, 0, 10, 0);
            this.Size = new Size(307, 101);
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
