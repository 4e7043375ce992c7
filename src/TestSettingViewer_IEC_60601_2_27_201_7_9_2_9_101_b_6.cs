/*
 * Records alarm times in a one-row grid that has a read-only label column and six value columns.
 * The caller picks a run column with UpdateColIndex, then writes into it with SetTime and
 * ClearTime. EnableUI locks every value column except the run column. SaveTestResult writes the
 * column headers and the non-null cells as XML attributes "index1" through "index6".
 * LoadTestResult reads those attributes back into the rows in document order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace MivoZa
{
    public class TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_6 : UserControl, ITestSettingViewer
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView;
        private FlowLayoutPanel flowLayoutPanel1;
        private DataGridViewTextBoxColumn colTime;
        private DataGridViewTextBoxColumn ColB1;
        private DataGridViewTextBoxColumn ColB1_2;
        private DataGridViewTextBoxColumn ColB1_half;
        private DataGridViewTextBoxColumn ColB2;
        private DataGridViewTextBoxColumn ColB2_2;
        private DataGridViewTextBoxColumn ColB2_half;

        /// <summary>
        /// Column that SetTime and ClearTime write to and that EnableUI keeps editable; it starts
        /// at 1, the first value column.
        /// </summary>
        private int runColIndex = 1;

        public TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_6()
        {
            InitializeComponent();

            // This is the only row, since users cannot add rows; ClearAll relies on it being row
            // 0.
            dataGridView.Rows.Add(new object[] { "Alarm Time" });

            dataGridView.CellEnter += onDataGridViewCellEnter;
            dataGridView.CellValidating += onDataGridViewCellValidating;
        }
        
        public void RecalculateLayout()
        {
            // The control's height fits the header plus every row, plus 2 pixels; with a 24-pixel
            // row it is the header height plus 26.
            int totalHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                totalHeight += row.Height;
            }
            Height = totalHeight + 2;
        }

        public int HRType
        {
            get
            {
                // Gives 1 to 6 for a value column; entering column 0 is redirected to column 1 by
                // onDataGridViewCellEnter.
                return dataGridView.CurrentCell.ColumnIndex;
            }
        }

        public void EnableUI(bool enable)
        {
            // Column 0 is skipped because it is always read-only. For example, with runColIndex 3
            // and enable false, columns 1, 2, 4, 5 and 6 are locked and column 3 stays editable.
            for (int i = 0; i < dataGridView.RowCount; ++i)
                for (int j = 1; j < dataGridView.ColumnCount; ++j)
                    EnableCell(dataGridView[j, i], enable || j == runColIndex);
        }

        private void EnableCell(DataGridViewCell cell, bool enable)
        {
            if (enable)
            {
                cell.ReadOnly = false;
                cell.Style.BackColor = Color.White;
                cell.Style.SelectionBackColor = SystemColors.Highlight;
                cell.Style.SelectionForeColor = SystemColors.HighlightText;
            }
            else
            {
                cell.ReadOnly = true;
                cell.Style.BackColor = Color.LightGray;
                // Selection colours match the normal colours, so a locked cell does not look
                // selected.
                cell.Style.SelectionBackColor = Color.LightGray;
                cell.Style.SelectionForeColor = cell.Style.ForeColor;
            }
        }

        public void UpdateColIndex()
        {
            if (dataGridView.CurrentCell == null)
                return;
            runColIndex = dataGridView.CurrentCell.ColumnIndex;
        }

        public void ClearTime()
        {
            if (dataGridView.CurrentCell == null)
                return;
            // The row comes from the current cell but the column comes from runColIndex, so this
            // can differ from the highlighted cell.
            dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[runColIndex].Value = "";
        }

        public void SetTime(double time)
        {
            if (dataGridView.CurrentCell == null)
                return;
            dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[runColIndex].Value = time;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement testResult = controller.CreateTestResultNode(xmlDoc);

            XmlElement xmlTestResult = xmlDoc.CreateElement("TestResult");
            testResult.AppendChild(xmlTestResult);

            //列名
            XmlElement xmlHeader = xmlDoc.CreateElement("Columns");
            for (int j = 0; j < dataGridView.ColumnCount; ++j)
            {
                XmlElement xmlCol = xmlDoc.CreateElement("Column");
                xmlCol.SetAttribute("name", dataGridView.Columns[j].HeaderText);
                xmlHeader.AppendChild(xmlCol);
            }
            xmlTestResult.AppendChild(xmlHeader);

            // Commits any edit in progress so that a half-typed value is included in the saved
            // results.
            dataGridView.EndEdit();

            //生成结果
            XmlElement results = xmlDoc.CreateElement("Results");
            for (int i = 0; i < dataGridView.RowCount; ++i)
            {
                XmlElement result = xmlDoc.CreateElement("Result");
                // The result's name is the label in column 0.
                result.SetAttribute("name", dataGridView.Rows[i].Cells[0].Value.ToString());

                for (int j = 1; j < dataGridView.ColumnCount; ++j)
                {
                    DataGridViewCell cell = dataGridView.Rows[i].Cells[j];
                    // Null cells write no attribute, but cleared cells hold "" and are saved as
                    // empty attributes.
                    if (cell.Value != null)
                    {
                        result.SetAttribute("index" + j.ToString(), cell.Value.ToString());
                        if (cell.Tag != null)
                            result.SetAttribute("verdict" + j.ToString(), (int)cell.Tag == (int)Verdict.True ? "True" : "Fail");
                    }
                }
                results.AppendChild(result);
            }
            xmlTestResult.AppendChild(results);

            xmlRoot.AppendChild(testResult);
            
            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The XPath is relative, so xmlRoot must be the node that directly contains
            // TestResult. Results are matched to rows by order, not by name. A missing attribute
            // loads as "", and verdicts are not restored.
            XmlNodeList results = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (results == null)
                return true;
            int i = 0;
            foreach (XmlElement xmlResult in results)
            {
                for (int j = 1; j < dataGridView.ColumnCount; ++j)
                {
                    DataGridViewCell cell = dataGridView.Rows[i].Cells[j];
                    cell.Value = xmlResult.GetAttribute("index" + j.ToString());                    
                }
                ++i;
            }
            return true;
        }

        public void ClearAll()
        {            
            // Cells are cleared by column name, so only the single row is cleared and the label
            // column is left alone.
            dataGridView.Rows[0].Cells["ColB1"].Value = "";
            dataGridView.Rows[0].Cells["ColB1_2"].Value = "";
            dataGridView.Rows[0].Cells["ColB1_half"].Value = "";
            dataGridView.Rows[0].Cells["ColB2"].Value = "";
            dataGridView.Rows[0].Cells["ColB2_2"].Value = "";
            dataGridView.Rows[0].Cells["ColB2_half"].Value = "";
        }

        public void CheckLicense() { }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // DataGridView does not allow CurrentCell to be changed while CellEnter is being
            // handled, so BeginInvoke moves the selection to column 1 after the event finishes.
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
                this.BeginInvoke(new Action(() => 
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1]));
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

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
            this.dataGridView = new DataGridView();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.colTime = new DataGridViewTextBoxColumn();
            this.ColB1 = new DataGridViewTextBoxColumn();
            this.ColB1_2 = new DataGridViewTextBoxColumn();
            this.ColB1_half = new DataGridViewTextBoxColumn();
            this.ColB2 = new DataGridViewTextBoxColumn();
            this.ColB2_2 = new DataGridViewTextBoxColumn();
            this.ColB2_half = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.colTime,
            this.ColB1,
            this.ColB1_2,
            this.ColB1_half,
            this.ColB2,
            this.ColB2_2,
            this.ColB2_half});
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new Point(0, 0);
            this.dataGridView.Margin = new Padding(0);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new Size(614, 108);
            this.dataGridView.TabIndex = 2;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Dock = DockStyle.Right;
            this.flowLayoutPanel1.Location = new Point(614, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(16, 108);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // colTime
            // 
            this.colTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colTime.DividerWidth = 1;
            this.colTime.FillWeight = 2F;
            this.colTime.HeaderText = "Alarm Time";
            this.colTime.MinimumWidth = 8;
            this.colTime.Name = "colTime";
            this.colTime.ReadOnly = true;
            this.colTime.Resizable = DataGridViewTriState.False;
            this.colTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColB1
            // 
            this.ColB1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColB1.DividerWidth = 1;
            this.ColB1.FillWeight = 2F;
            this.ColB1.HeaderText = "B1(Amplitude 1 mV, Heart Rate 206 bpm)";
            this.ColB1.MinimumWidth = 8;
            this.ColB1.Name = "ColB1";
            this.ColB1.Resizable = DataGridViewTriState.False;
            this.ColB1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColB1_2
            // 
            this.ColB1_2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColB1_2.DividerWidth = 1;
            this.ColB1_2.FillWeight = 1F;
            this.ColB1_2.HeaderText = "B1×2";
            this.ColB1_2.MinimumWidth = 8;
            this.ColB1_2.Name = "ColB1_2";
            this.ColB1_2.Resizable = DataGridViewTriState.False;
            this.ColB1_2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColB1_half
            // 
            this.ColB1_half.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColB1_half.FillWeight = 1F;
            this.ColB1_half.HeaderText = "B1×0.5";
            this.ColB1_half.Name = "ColB1_half";
            this.ColB1_half.Resizable = DataGridViewTriState.False;
            this.ColB1_half.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColB2
            // 
            this.ColB2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColB2.FillWeight = 2F;
            this.ColB2.HeaderText = "B2(Amplitude 2 mV, Heart Rate 195 bpm)";
            this.ColB2.Name = "ColB2";
            this.ColB2.Resizable = DataGridViewTriState.False;
            this.ColB2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColB2_2
            // 
            this.ColB2_2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColB2_2.FillWeight = 1F;
            this.ColB2_2.HeaderText = "B2×2";
            this.ColB2_2.Name = "ColB2_2";
            this.ColB2_2.Resizable = DataGridViewTriState.False;
            this.ColB2_2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColB2_half
            // 
            this.ColB2_half.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColB2_half.FillWeight = 1F;
            this.ColB2_half.HeaderText = "B2×0.5";
            this.ColB2_half.Name = "ColB2_half";
            this.ColB2_half.Resizable = DataGridViewTriState.False;
            this.ColB2_half.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_6
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_6";
            this.Size = new Size(630, 108);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
