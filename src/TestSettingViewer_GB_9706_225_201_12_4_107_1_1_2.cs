/*
 * Shows a two-row table of measured maximum offset and slope as a UserControl implementing
 * ITestSettingViewer, and judges each value against a fixed inclusive ceiling. The constructor
 * fixes the rows. After each edit, load or clear, CalculateVerdict checks that one cell and keeps
 * its verdict in the cell's colour and Tag (1 pass, 0 fail). SaveTestResult writes column headers,
 * values and those Tags as XML under a node from the controller, and LoadTestResult reads the
 * Results back by row position.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Collections.Generic;

namespace MivoZa
{
    public class TestSettingViewer_GB_9706_225_201_12_4_107_1_1_2 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Inclusive ceilings: row 0 passes at or below PASS_OFFSET, and any other row at or below
        /// PASS_SLOPE.
        /// </summary>
        const double PASS_OFFSET = 0.1;
        const double PASS_SLOPE = 0.3;

        /// <summary>
        /// Row positions follow the constructor's Rows.Add order; CalculateVerdict compares
        /// RowIndex with OFFSET_ROW_INDEX.
        /// </summary>
        const int OFFSET_ROW_INDEX = 0;
        const int SLOPE_ROW_INDEX = 1;

        private System.ComponentModel.IContainer components;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn colFrequency;
        private DataGridViewTextBoxColumn ColVpp;

        /// <summary>
        /// Adds the only two rows the grid has, since users cannot add or delete rows: row 0 is the
        /// offset and row 1 the slope, matching the row index constants.
        /// </summary>
        public TestSettingViewer_GB_9706_225_201_12_4_107_1_1_2()
        {
            InitializeComponent();

            dataGridView.Rows.Add("最大偏移 (mV)");
            dataGridView.Rows.Add("斜率 (mV/s)");
        }

        /// <summary>
        /// Height is the header height plus every row's height plus 2 pixels, with no parameter
        /// panel; e.g. a 25 px header and two 24 px rows give 75.
        /// </summary>
        public void RecalculateLayout()
        {
            //计算dataGridView的高度
            int dataGridViewHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                dataGridViewHeight += row.Height;
            }

            this.Height = dataGridViewHeight + 2;
        }

        public void EnableUI(bool enable)
        {
            dataGridView.Enabled = enable;
        }

        /// <summary>
        /// 发生验证事件时，做一些验证
        /// </summary>
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        /// <summary>
        /// Writes Test &gt; TestResult &gt; Columns then Results, with no Settings node. Each grid
        /// row becomes one Result named by its column-0 label, with indexN for each non-null cell
        /// and verdictN when its Tag is set. EndEdit commits a cell still being edited before
        /// values are read.
        /// </summary>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            //创建Test节点
            XmlElement xmlTest = controller.CreateTestResultNode(xmlDoc);

            //创建TestResult节点
            XmlElement xmlTestResult = xmlDoc.CreateElement("TestResult");
            xmlTest.AppendChild(xmlTestResult);

            //记录数据格式：列标题

            XmlElement xmlColumns = xmlDoc.CreateElement("Columns");

            for (int i = 0; i < dataGridView.ColumnCount; ++i)
            {
                XmlElement xmlColumn = xmlDoc.CreateElement("Column");

                xmlColumn.SetAttribute("name", dataGridView.Columns[i].HeaderText);

                xmlColumns.AppendChild(xmlColumn);
            }
            xmlTestResult.AppendChild(xmlColumns);


            //Results

            dataGridView.EndEdit();

            XmlElement xmlResults = xmlDoc.CreateElement("Results");

            for (int i = 0; i < dataGridView.RowCount; ++i)
            {
                XmlElement xmlResult = xmlDoc.CreateElement("Result");

                xmlResult.SetAttribute("name", dataGridView.Rows[i].Cells[0].Value.ToString());//Rows[].Cells[0].Value may've not been set

                for (int j = 1; j < dataGridView.ColumnCount; ++j)
                {
                    DataGridViewCell cell = dataGridView.Rows[i].Cells[j];

                    if (cell.Value != null)
                    {
                        xmlResult.SetAttribute("index" + j, cell.Value.ToString());
                        if (cell.Tag != null)
                        {
                            xmlResult.SetAttribute("verdict" + j, (int)cell.Tag == 1 ? "True" : "Fail");
                        }
                    }
                }

                xmlResults.AppendChild(xmlResult);
            }
            xmlTestResult.AppendChild(xmlResults);

            //最后将报告插入xmlRoot
            xmlRoot.AppendChild(xmlTest);


            return true;
        }
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlNodeList xmlResultList;
            int i;

            // Result elements are matched to rows by position, ignoring their name attribute. A
            // missing indexN reads as an empty string, which CalculateVerdict treats as no value.
            xmlResultList = xmlRoot.SelectNodes("./TestResult/Results/Result");

            if (xmlResultList == null)
            {
                return true;
            }

            i = 0;
            foreach (XmlElement xmlResult in xmlResultList)
            {
                for (int j = 1; j < dataGridView.ColumnCount; ++j)
                {
                    DataGridViewCell cell = dataGridView.Rows[i].Cells[j];
                    String s = xmlResult.GetAttribute("index" + j);

                    cell.Value = xmlResult.GetAttribute("index" + j);

                    // Each cell is judged on its own value alone, so the order of loading does not
                    // change any verdict.
                    this.CalculateVerdict(cell);    //calculate verdict

                }
                ++i;
            }

            return true;
        }

        /// <summary>
        /// Each emptied cell goes through CalculateVerdict, whose empty branch clears the Tag and
        /// colour, so clearing and judging share one reset path.
        /// </summary>
        public void ClearAll()
        {
            dataGridView.EndEdit();

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int i = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (i != 0)
                    {
                        cell.Value = "";
                        this.CalculateVerdict(cell);
                    }
                    ++i;
                }
            }
        }

        public void CheckLicense()
        {
        }
        /// <summary>
        /// Row 0 is compared with PASS_OFFSET and every other row with PASS_SLOPE, so the rows must
        /// stay in the order the constructor adds them. An empty cell returns false and clears its
        /// Tag and colour.
        /// </summary>
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.Value == null || cell.Value.ToString() == "")
            {
                // Color.Empty lets the cell fall back to the grid's default style colour instead
                // of forcing black.
                cell.Style.ForeColor = Color.Empty;
                cell.Tag = null;
                return false;
            }

            // Example: 0.08 in the offset row passes (black, Tag 1), while 0.35 in the slope row
            // exceeds 0.3 and fails (red, Tag 0). Exactly 0.1 or 0.3 still passes.
            double value = double.Parse(cell.Value.ToString());
            bool pass = false;
            if (cell.RowIndex == OFFSET_ROW_INDEX)
            {
                pass = value <= PASS_OFFSET;
            }
            else
            {
                pass = value <= PASS_SLOPE;
            }
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;  //record the verdict in cell.Tag.

            return pass;
        }
        /// <summary>
        /// Column 0 holds read-only labels, so focus moves to column 1 of the same row. The move is
        /// deferred with BeginInvoke because DataGridView does not allow the current cell to be
        /// changed inside its own CellEnter handler.
        /// </summary>
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
            {

                this.BeginInvoke(new Action(() =>
                {
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                }));
            }
        }


        /// <summary>
        /// Re-judges the cell just edited, so its colour updates as soon as the user leaves it.
        /// </summary>
        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }
            this.CalculateVerdict(dataGridView.CurrentCell);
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
        /// Designer layout: the grid fills the control and column 0 holds read-only labels. Sorting
        /// is off and users cannot add or delete rows, so the row indexes CalculateVerdict checks
        /// stay valid.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colFrequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColVpp = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.colFrequency,
            this.ColVpp});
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
            this.dataGridView.Size = new System.Drawing.Size(315, 166);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataCellEndEdit);
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // colFrequency
            // 
            this.colFrequency.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFrequency.DividerWidth = 1;
            this.colFrequency.FillWeight = 30F;
            this.colFrequency.HeaderText = "导联 II 输出";
            this.colFrequency.MinimumWidth = 8;
            this.colFrequency.Name = "colFrequency";
            this.colFrequency.ReadOnly = true;
            this.colFrequency.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colFrequency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColVpp
            // 
            this.ColVpp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColVpp.FillWeight = 70F;
            this.ColVpp.HeaderText = "3 mV, 1 Hz, 脉冲宽 100ms";
            this.ColVpp.MinimumWidth = 8;
            this.ColVpp.Name = "ColVpp";
            this.ColVpp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_GB_9706_225_201_12_4_107_1_1_2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_225_201_12_4_107_1_1_2";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(328, 166);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
