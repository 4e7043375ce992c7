/*
 * A user control that records per-channel readings for a 200 ms reference pulse and a 40 ms pulse,
 * and judges the 40 ms reading against the reference in the same column. One check box chooses the
 * lower pass bound, and changing it re-judges every cell. The selected cell determines OutputLead,
 * MeasureLead and TestItem. Saving and loading store the table and the check box through the
 * shared helpers, and all verdicts are recomputed after a load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_47_201_12_4_4_108_c : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// The pass window is a ratio of a cell to its column's row-0 value: 0.8 to 1.1 when the
        /// check box is ticked, 0.7 to 1.1 when it is not.
        /// </summary>
        public const double PASS_MAX_BABY_SPRT = 1.1;
        public const double PASS_MIN_BABY_SPRT = 0.8;

        public const double PASS_MAX_BABY_NOT_SPRT = 1.1;
        public const double PASS_MIN_BABY_NOT_SPRT = 0.7;

        private readonly string[] outputLeads = { "", "RA", "V1", "V3" };
        private readonly string[] measureLeads = { "", "Channel 1", "Channel 2", "Channel 3" };
        /// <summary>
        /// Row 0 is the reference row; onDataCellEndEdit loops up to rowHeaders.Length, so this
        /// array must list every grid row.
        /// </summary>
        private readonly string[] rowHeaders = { "200 ms (Vref)", "40 ms", };

        public TestSettingViewer_IEC_60601_2_47_201_12_4_4_108_c()
        {
            InitializeComponent();

            foreach (string item in rowHeaders)
            {
                this.dataGridView.Rows.Add(new object[] { item });
            }
        }

        public void RecalculateLayout()
        {
            // Sums the header, every row and the parameter panel, plus 2 pixels, so the control's
            // height fits all rows.
            int dataGridHeight = this.dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                dataGridHeight += row.Height;
            }
            this.Height = this.panelParameter.Height + dataGridHeight + 2;
        }

        public string OutputLead
        {
            get
            {
                return this.dataGridView.CurrentCell == null ? "" : this.outputLeads[this.dataGridView.CurrentCell.ColumnIndex];
            }
        }

        public string MeasureLead
        {
            get
            {
                return this.dataGridView.CurrentCell == null ? "" : this.measureLeads[this.dataGridView.CurrentCell.ColumnIndex];
            }
        }

        public double Pass_Max
        {
            get
            {
                // Returns 1.1 whatever the check box state is.
                _ = this.checkSupportBaby.Checked;
                return PASS_MAX_BABY_SPRT;
            }
        }

        public double Pass_Min
        {
            get
            {
                // Example with a reference of 10: when ticked, 7.5 is below 8 and fails; when
                // unticked, it is above 7 and passes.
                if (this.checkSupportBaby.Checked)
                {
                    return PASS_MIN_BABY_SPRT;
                }

                return PASS_MIN_BABY_NOT_SPRT;
            }
        }

        public string TestItem
        {
            get
            {
                if (this.dataGridView.CurrentCell == null)
                {
                    return "";
                }
                // Row 0 holds the reference reading; the other row holds a peak-to-peak reading.
                return this.dataGridView.CurrentCell.RowIndex == 0 ? "vref" : "vpp";
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Written in lowercase to match the exact comparison with "true" in LoadTestResult.
            Dictionary<string, string> extraSettings = new Dictionary<string, string> {
                { "supportBaby", this.checkSupportBaby.Checked ? "true" : "false" }
            };
            return TestSettingViewerExtensions.SaveTestResultTable1(this, dataGridView, controller, xmlDoc, xmlRoot, extraSettings);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            string bSupportBaby = TestSettingViewerExtensions.LoadTestResultSetting(xmlRoot, "supportBaby");
            if (bSupportBaby != null)
            {
                // Any stored value other than exactly "true" unticks the box; a change here fires
                // onCheckedChanged, which re-judges the cells already in the grid before the table
                // is replaced.
                this.checkSupportBaby.Checked = (bSupportBaby == "true");
            }

            if (!TestSettingViewerExtensions.LoadTestResultTable1(this, dataGridView, controller, xmlDoc, xmlRoot))
            {
                return false;
            }

            // Loaded values have no colour or Tag, so every cell is judged again.
            CalculateVerdictAllCell();
            return true;
        }

        public void ClearAll()
        {
            TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
        }

        public void CheckLicense()
        {
        }

        private void CalculateVerdict(DataGridViewCell cell)
        {
            // 第一列无数据
            if (cell.ColumnIndex == 0)
            {
                return;
            }

            // 当前盒子没有值
            if (cell.Value == null || cell.Value.ToString() == "")
            {
                return;
            }

            // 因为第一行是默认值，所以没法计算
            if (cell.RowIndex == 0)
            {
                return;
            }

            double cv = double.Parse(cell.Value.ToString());

            // 默认值
            DataGridViewCell baseCell = dataGridView[cell.ColumnIndex, 0];
            // With no reference in the column, the cell keeps whatever colour and Tag it already
            // had.
            if (baseCell.Value == null || baseCell.Value.ToString() == "")
            {
                return;
            }

            double bv = double.Parse(baseCell.Value.ToString());

            // 计算误差，Pass_Min <= vpp / vref <= Pass_Max，判断结果
            bool pass = this.Pass_Min * bv <= cv && cv <= this.Pass_Max * bv;
            // Black with Tag 1 means pass; red with Tag 0 means fail.
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;
        }

        private void CalculateVerdictAllCell()
        {
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    CalculateVerdict(cell);
                }
            }
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            // A new reference in row 0 changes the window for the row below it, so every row after
            // row 0 in that column is re-judged; any other edit re-judges only that cell.
            if (dataGridView.CurrentCell.RowIndex == 0)
            {
                int columnIndex = dataGridView.CurrentCell.ColumnIndex;
                // 从第2行重新计算
                for (int i = 1; i < this.rowHeaders.Length; i++)
                {
                    this.CalculateVerdict(dataGridView[columnIndex, i]);
                }
            }
            else
            {
                this.CalculateVerdict(dataGridView.CurrentCell);
            }
        }

        private void onCheckedChanged(object sender, EventArgs e)
        {
            // Changing the lower bound can change any verdict, so all cells are re-evaluated.
            this.CalculateVerdictAllCell();
        }
    }
}
