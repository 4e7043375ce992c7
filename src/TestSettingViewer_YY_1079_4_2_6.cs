/*
 * Shows a table of heart-rate test points (rows) by output lead (columns RA, LA, LL), holds the
 * readings the operator types in, and marks each reading black for pass or red for fail. The pass
 * window for a row comes from that row's output rate and the two inputs X (minimum rate) and Y
 * (maximum rate). The test runner reads BPM, Frequency, OutputLead and PassMessage for the
 * selected cell. Editing a cell judges that cell again, and changing X or Y judges every cell
 * again. The exact rowHeaders text is the key that GetOutputBPM, GetPassMin and GetPassMax switch
 * on, so renaming a header changes how its row is computed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// YY 1079.4-2016
    /// YY/T 1079.4_2_6_心率准确度
    /// 要求在待测设备稳定后，记录显示的心率值，并判断是否符合通用覆盖范围内的心率准确度要求。
    /// </summary>
    public partial class TestSettingViewer_YY_1079_4_2_6 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Indexed by the selected column; column 0 is the read-only header column, so it maps to
        /// an empty lead.
        /// </summary>
        private readonly String[] outputLeads = { "", "RA", "LA", "LL" };

        /// <summary>
        /// 行标题（心率值/特殊模式）。[X] 和 [Y] 由「待测设备声称的最小/最大可测心率」参数替换。
        /// </summary>
        private readonly String[] rowHeaders = {
            "[X] BPM", "60 BPM", "100 BPM", "120 BPM", "180 BPM", "[Y] BPM",
            "3 BPM",
            "0.25 × [X] BPM", "0.5 × [X] BPM",
            "300 BPM",
            "(300 + [Y]) / 2 BPM",
            "350 BPM (新生儿/小儿)",
            "(350 + [Y]) / 2 BPM (新生儿/小儿)"
        };

        public TestSettingViewer_YY_1079_4_2_6()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the grid it fills is created there.
            InitializeDataGridView();
        }

        public String OutputLead
        {
            get { return dataGridView.CurrentCell == null ? "" : outputLeads[dataGridView.CurrentCell.ColumnIndex]; }
        }

        /// <summary>
        /// 当前选中行的判定说明文本
        /// </summary>
        public String PassMessage
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                    return "";
                double min = GetPassMin(dataGridView.CurrentCell.RowIndex);
                double max = GetPassMax(dataGridView.CurrentCell.RowIndex);
                // Rows 300, (300 + Y) / 2, 350 and (350 + Y) / 2 have no upper bound (NaN), so
                // only the lower bound is shown; for "60 BPM" the message reads 54 ~ 66.
                if (double.IsNaN(max))
                    return String.Format("心率计显示应 ≥ {0}", min);
                else
                    return String.Format("心率计显示应在 {0} BPM ~ {1} BPM 内", min, max);
            }
        }

        public void RecalculateLayout()
        {
            int contentHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                contentHeight += row.Height;
            }

            // Sizes the control so the header, all rows and the top panel fit without scrolling,
            // plus 2.
            Height = contentHeight + 2 + panelSignal.Height;
        }

        /// <summary>
        /// X and Y are locked during a run so the output rate and the pass bounds stay fixed until
        /// PostRun unlocks them.
        /// </summary>
        public void PreRun()
        {
            numMinBPM.Enabled = false;
            numMaxBPM.Enabled = false;
        }

        public void PostRun()
        {
            numMinBPM.Enabled = true;
            numMaxBPM.Enabled = true;
        }

        /// <summary>
        /// 当前选中行所需的输出心率
        /// </summary>
        public double BPM
        {
            // Falls back to 0 when no cell is selected.
            get { return dataGridView.CurrentCell == null ? 0 : GetOutputBPM(dataGridView.CurrentCell.RowIndex); }
        }

        public double Frequency
        {
            // Converts beats per minute to Hz, e.g. 120 BPM gives 2.
            get { return BPM / 60; }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // These keys must match the ones LoadTestResult reads back.
            var settings = new Dictionary<String, String>
            {
                { "numMinBPM", numMinBPM.Value.ToString() },
                { "numMaxBPM", numMaxBPM.Value.ToString() }
            };
            return TestSettingViewerExtensions.SaveTestResultTable1(this, dataGridView, controller, xmlDoc, xmlRoot, settings);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // X and Y are restored before the table so that CalculateVerdictAll below uses the
            // saved bounds; a value outside the 3–500 range of the NumericUpDown makes the
            // assignment throw.
            String numMinBPMStr = TestSettingViewerExtensions.LoadTestResultSetting(xmlRoot, "numMinBPM");
            if (numMinBPMStr != null)
            {
                numMinBPM.Value = decimal.Parse(numMinBPMStr);
            }
            String numMaxBPMStr = TestSettingViewerExtensions.LoadTestResultSetting(xmlRoot, "numMaxBPM");
            if (numMaxBPMStr != null)
            {
                numMaxBPM.Value = decimal.Parse(numMaxBPMStr);
            }

            // If the table fails to load, X and Y have already been changed and no verdicts are
            // recalculated.
            if (!TestSettingViewerExtensions.LoadTestResultTable1(this, dataGridView, controller, xmlDoc, xmlRoot))
            {
                return false;
            }

            CalculateVerdictAll();
            return true;
        }

        public void ClearAll()
        {
            TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
        }

        public void CheckLicense()
        {
        }

        ////////////////////////////////////////////////////////////////////////

        private void InitializeDataGridView()
        {
            // Rows are added in array order with the header text in column 0, so a row index is
            // also an index into rowHeaders.
            foreach (String rowHeader in rowHeaders)
            {
                dataGridView.Rows.Add(rowHeader);
            }
            dataGridView.CellEndEdit += onDataGridViewCellEndEdit;
            dataGridView.CellValidating += onDataGridViewCellValidating;
        }

        /// <summary>
        /// [X] 参数（最小可测心率）
        /// </summary>
        private double X
        {
            // Converts the decimal to double by way of its string form; the designer limits the
            // value to 3–500.
            get { return double.Parse(numMinBPM.Value.ToString()); }
        }

        /// <summary>
        /// [Y] 参数（最大可测心率）
        /// </summary>
        private double Y
        {
            get { return double.Parse(numMaxBPM.Value.ToString()); }
        }

        /// <summary>
        /// 指定行所需的输出心率值
        /// </summary>
        private double GetOutputBPM(int row)
        {
            // Rows whose rate depends on X or Y are computed here. Examples with X = 30 and Y =
            // 200: 0.25 × X gives 7.5, 0.5 × X gives 15, (300 + Y) / 2 gives 250 and (350 + Y) / 2
            // gives 275.
            switch (rowHeaders[row])
            {
                case "[X] BPM":
                    return X;
                case "[Y] BPM":
                    return Y;
                case "0.25 × [X] BPM":
                    return 0.25 * X;
                case "0.5 × [X] BPM":
                    return 0.5 * X;
                case "(300 + [Y]) / 2 BPM":
                    return (300.0 + Y) / 2;
                case "(350 + [Y]) / 2 BPM (新生儿/小儿)":
                    return (350.0 + Y) / 2;
                default:
                    // Fixed rows take the number before the first space, e.g. "350 BPM (新生儿/小儿)"
                    // gives 350.
                    return double.Parse(rowHeaders[row].Split(' ')[0]);
            }
        }

        /// <summary>
        /// 指定行的通过判定上限（实测值应小于等于此值）
        /// </summary>
        private double GetPassMax(int row)
        {
            double hr = GetOutputBPM(row);
            switch (rowHeaders[row])
            {
                case "[X] BPM":
                case "60 BPM":
                case "100 BPM":
                case "120 BPM":
                case "180 BPM":
                case "[Y] BPM":
                    // The tolerance is 10 % of the rate, but at least 5 BPM. For X = 30 it is 5,
                    // so the range is 25–35; for 180 it is 18, so the range is 162–198.
                    double x0 = Math.Max(hr * 0.1, 5);
                    return hr + x0;
                case "3 BPM":
                case "0.25 × [X] BPM":
                case "0.5 × [X] BPM":
                    // For the low-rate rows any reading from 0 up to X passes, e.g. 0–30 for the
                    // 7.5 BPM row when X = 30.
                    return X;
                case "300 BPM":
                case "(300 + [Y]) / 2 BPM":
                case "350 BPM (新生儿/小儿)":
                case "(350 + [Y]) / 2 BPM (新生儿/小儿)":
                    // The high-rate rows have no upper limit; GetPassMin requires the reading to
                    // be at least Y.
                    return double.NaN;
                default:
                    return double.NaN;
            }
        }

        /// <summary>
        /// 指定行的通过判定下限（实测值应大于等于此值）
        /// </summary>
        private double GetPassMin(int row)
        {
            double hr = GetOutputBPM(row);
            switch (rowHeaders[row])
            {
                case "[X] BPM":
                case "60 BPM":
                case "100 BPM":
                case "120 BPM":
                case "180 BPM":
                case "[Y] BPM":
                    double x0 = Math.Max(hr * 0.1, 5);
                    return hr - x0;
                case "3 BPM":
                case "0.25 × [X] BPM":
                case "0.5 × [X] BPM":
                    return 0;
                case "300 BPM":
                case "(300 + [Y]) / 2 BPM":
                case "350 BPM (新生儿/小儿)":
                case "(350 + [Y]) / 2 BPM (新生儿/小儿)":
                    return Y;
                default:
                    return double.NaN;
            }
        }

        private void CalculateVerdict(DataGridViewCell cell)
        {
            // The header column and empty cells are skipped, so they keep whatever colour and Tag
            // they already had.
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
                return;

            double value = double.Parse(cell.Value.ToString());
            bool pass = true;

            double passMin = GetPassMin(cell.RowIndex);
            // A NaN bound means that side is not checked; both comparisons include the bound
            // itself.
            if (!double.IsNaN(passMin) && !(passMin <= value))
                pass = false;

            double passMax = GetPassMax(cell.RowIndex);
            if (!double.IsNaN(passMax) && !(value <= passMax))
                pass = false;

            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            // Tag holds the verdict as 1 for pass and 0 for fail, next to the colour.
            cell.Tag = pass ? 1 : 0;
        }

        private void CalculateVerdictAll()
        {
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    CalculateVerdict(cell);
                }
            }
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var dataGridView = sender as DataGridView;
            if (dataGridView.CurrentCell == null)
                return;
            // After an edit ends, CurrentCell is the cell that was just edited.
            CalculateVerdict(dataGridView.CurrentCell);
        }

        private void onNumMinBPMValueChanged(object sender, EventArgs e)
        {
            // Changing X moves the output rate and the bounds of several rows, so every filled
            // cell is judged again.
            CalculateVerdictAll();
        }

        private void onNumMaxBPMValueChanged(object sender, EventArgs e)
        {
            CalculateVerdictAll();
        }
    }
}
