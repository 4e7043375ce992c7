/*
 * A user control for entering per-channel readings at several test frequencies, each judged
 * against the row-0 reference reading in the same column. The rows come from rowHeaders, and the
 * last two rows can be edited only while their check boxes are ticked. The selected cell
 * determines OutputLead, MeasureLead, Frequency and TestItem. Finishing an edit re-judges the
 * affected cells, marking each pass or fail by text colour and Tag. Saving and loading store the
 * table and both check box states through the shared helpers, and all verdicts are recomputed
 * after a load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_47_201_12_4_4_108_b : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Bounds on the ratio of a reading to its column's row-0 reference; CalculateVerdict
        /// passes a cell when 0.7 × reference ≤ value ≤ 1.4 × reference.
        /// </summary>
        public const double PASS_MIN = 0.7;
        public const double PASS_MAX = 1.4;
        /// <summary>
        /// Positions of the two optional rows; they must match the order of rowHeaders, where index
        /// 7 is the 0.05 Hz row and index 8 is the 55 Hz row.
        /// </summary>
        private const int ST_EXTRA_ROW_INDEX = 7;
        private const int KG_EXTRA_ROW_INDEX = 8;

        /// <summary>
        /// Indexed by the current cell's column index, so each array needs one entry per grid
        /// column; column 0 is the read-only label column and maps to an empty string.
        /// </summary>
        private readonly string[] outputLeads = { "", "RA", "V1", "V3" };
        private readonly string[] measureLeads = { "", "Channel 1", "Channel 2", "Channel 3" };
        /// <summary>
        /// Each entry becomes one grid row, in this order; Frequency parses the text before the
        /// first space, so every entry must start with a number.
        /// </summary>
        private readonly string[] rowHeaders = {
            "5 Hz (Vref)",
            "0.67 Hz",
            "1 Hz",
            "2 Hz",
            "10 Hz",
            "20 Hz",
            "40 Hz",
            "0.05 Hz (ST SEGMENT measurement capability)",
            "55 Hz (infants weighing less than 10 kg)",
        };

        public TestSettingViewer_IEC_60601_2_47_201_12_4_4_108_b()
        {
            InitializeComponent();

            foreach (string item in rowHeaders)
            {
                this.dataGridView.Rows.Add(new object[] { item });
            }

            // This must run after the rows are added, because SetExtraRowUsable indexes rows 7 and
            // 8; both optional rows start greyed out if their check boxes start unticked.
            SetExtraRowUsable(ST_EXTRA_ROW_INDEX, checkBoxST.Checked);
            SetExtraRowUsable(KG_EXTRA_ROW_INDEX, checkBox10Kg.Checked);
        }

        public void RecalculateLayout()
        {
            // Adds the header height, every row height, the parameter panel and 2 pixels, so the
            // control's height fits all rows.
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

        public double Frequency
        {
            get
            {
                if (this.dataGridView.CurrentCell == null)
                {
                    return 0.0;
                }

                // Takes the first space-separated token of the current row's label: "0.05 Hz (ST
                // SEGMENT measurement capability)" gives 0.05 and "5 Hz (Vref)" gives 5; the
                // invariant culture makes "." the decimal separator in any locale.
                return double.Parse(this.rowHeaders[this.dataGridView.CurrentCell.RowIndex].Split(' ')[0], CultureInfo.InvariantCulture);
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
                // Row 0 holds the reference reading; every other row holds a peak-to-peak reading.
                return this.dataGridView.CurrentCell.RowIndex == 0 ? "vref" : "vpp";
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // bool.ToString writes "True" or "False", and bool.Parse in LoadTestResult reads these
            // back.
            Dictionary<string, string> extraSettings = new Dictionary<string, string> {
                { "checkST", this.checkBoxST.Checked.ToString() },
                { "check10kg", this.checkBox10Kg.Checked.ToString() }
            };
            return TestSettingViewerExtensions.SaveTestResultTable1(this, dataGridView, controller, xmlDoc, xmlRoot, extraSettings);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The check boxes are restored before the table, so their CheckedChanged handlers set
            // each optional row's editable state first; a missing setting leaves the box
            // unchanged, and the empty catch ignores a value that does not parse.
            string bCheckST = TestSettingViewerExtensions.LoadTestResultSetting(xmlRoot, "checkST");
            if (bCheckST != null)
            {
                try
                {
                    this.checkBoxST.Checked = bool.Parse(bCheckST);
                }
                catch (Exception)
                {
                }
            }

            string bCheck10kg = TestSettingViewerExtensions.LoadTestResultSetting(xmlRoot, "check10kg");
            if (bCheck10kg != null)
            {
                try
                {
                    this.checkBox10Kg.Checked = bool.Parse(bCheck10kg);
                }
                catch (Exception)
                {
                }
            }

            // On failure this returns false without recomputing verdicts; any check box changes
            // already made stay in place.
            if (!TestSettingViewerExtensions.LoadTestResultTable1(this, dataGridView, controller, xmlDoc, xmlRoot))
            {
                return false;
            }

            // Loaded values have no colour or Tag, so every cell is judged again; CalculateVerdict
            // skips column 0, row 0 and empty cells.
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
        }

        /// <summary>
        /// Records a data cell's verdict twice: in its ForeColor (black for pass, red for fail) and
        /// in its Tag (1 for pass, 0 for fail). The reference is the row-0 value in the same
        /// column.
        /// </summary>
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
            if (baseCell.Value == null || baseCell.Value.ToString() == "")
            {
                // If the column has no reference, a filled cell is shown as passing (black, Tag 1)
                // rather than left unjudged.
                cell.Style.ForeColor = Color.Black;
                cell.Tag = 1;
                return;
            }

            // Example: a reference of 10 gives a window of 7 to 14, so a reading of 7 passes,
            // while 15 turns red and gets Tag 0.
            double bv = double.Parse(baseCell.Value.ToString());

            // 计算误差，0.7 <= vpp / vref <= 1.4，判断结果
            bool pass = PASS_MIN * bv <= cv && cv <= PASS_MAX * bv;
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;
        }

        /// <summary>
        /// 设置记录ST或者10Kg额外行的可用状态。
        /// 可用时第1列为白色、其余列可编辑；不可用时整行灰掉，无法编辑。
        /// </summary>
        private void SetExtraRowUsable(int rowIndex, bool usable)
        {
            // In an unusable row, the selection colours match the normal colours, so selecting a
            // greyed cell shows no highlight; the label cell only needs recolouring because its
            // column is already read-only.
            DataGridViewCell baseCell = dataGridView.Rows[rowIndex].Cells[0];
            baseCell.Style.BackColor = usable ? Color.White : Color.LightGray;
            baseCell.Style.SelectionBackColor = usable ? SystemColors.Highlight : Color.LightGray;
            baseCell.Style.SelectionForeColor = usable ? SystemColors.HighlightText : baseCell.Style.ForeColor;

            for (int columnIndex = 1; columnIndex < dataGridView.ColumnCount; columnIndex++)
            {
                DataGridViewCell cell = dataGridView.Rows[rowIndex].Cells[columnIndex];
                if (!usable)
                {
                    // ReadOnly stops new input only; values and Tags already in the row are left
                    // as they are.
                    cell.ReadOnly = true;
                    cell.Style.BackColor = Color.LightGray;
                    cell.Style.SelectionBackColor = Color.LightGray;
                    cell.Style.SelectionForeColor = cell.Style.ForeColor;
                }
                else
                {
                    cell.ReadOnly = false;
                    cell.Style.BackColor = Color.White;
                    cell.Style.SelectionBackColor = SystemColors.Highlight;
                    cell.Style.SelectionForeColor = SystemColors.HighlightText;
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
            // The current cell, not e, decides which cells are re-judged.
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            // A new reference in row 0 changes the pass window for every row below it in that
            // column, so all of them are re-judged, including greyed-out optional rows; any other
            // edit re-judges only that cell.
            if (dataGridView.CurrentCell.RowIndex == 0)
            {
                int columnIndex = dataGridView.CurrentCell.ColumnIndex;
                // 从第2行重新计算
                for (int i = 1; i < this.rowHeaders.Length; i++)
                {
                    CalculateVerdict(dataGridView[columnIndex, i]);
                }
            }
            else
            {
                CalculateVerdict(dataGridView.CurrentCell);
            }
        }

        private void onSTCheckedChanged(object sender, EventArgs e)
        {
            // Toggling changes only whether the row can be edited; verdicts are not recalculated
            // here.
            SetExtraRowUsable(ST_EXTRA_ROW_INDEX, checkBoxST.Checked);
        }

        private void on10KgCheckedChanged(object sender, EventArgs e)
        {
            SetExtraRowUsable(KG_EXTRA_ROW_INDEX, checkBox10Kg.Checked);
        }
    }
}
