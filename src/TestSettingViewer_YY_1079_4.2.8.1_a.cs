/*
 * Shows a grid for the DC offset test, with five fixed offset rows, a read-only label column and
 * one column per lead. The current cell drives OutputLead, MeasureLead, DCOffset and TestItem: the
 * column index maps into the two lead arrays and the row index into the offset labels. Row 0 holds
 * a reference reading for each column. Every other row in that column is judged against it within
 * ±10%, and the cell gets a colour and a Tag. Editing a reference re-judges its whole column, and
 * loading saved results re-judges every cell.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// <para>■YY 1079-2008 4.2.8.1 a)   直流偏压</para>
    /// </summary>
    public partial class TestSettingViewer_YY_1079_4_2_8_1_a : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// 允许误差
        /// </summary>
        private const double PASS_RATE = 0.1;

        /// <summary>
        /// DataGridView上的导联
        /// </summary>
        private readonly string[] outputLeads = new string[] { "", "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };

        /// <summary>
        /// 显示器上的导联
        /// </summary>
        private readonly string[] measureLeads = new string[] { "", "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };

        /// <summary>
        /// 行标题Header
        /// </summary>
        private readonly string[] rowHeaders = new string[] { "0 mV", "150 mV", "300 mV", "-150 mV", "-300 mV" };

        /// <summary>
        /// InitializeComponent must run first so that the grid and its columns exist before
        /// InitializeDataGridView adds rows and hooks the edit events.
        /// </summary>
        public TestSettingViewer_YY_1079_4_2_8_1_a()
        {
            InitializeComponent();
            InitializeDataGridView();
        }

        /// <summary>
        /// DataGridView上的当前信号源选择
        /// </summary>
        public string OutputLead
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                    return "";
                // The column index maps straight into outputLeads, so that array must stay in step
                // with the designer's column order. Column 0, the label column, yields the empty
                // string.
                return outputLeads[dataGridView.CurrentCell.ColumnIndex];
            }
        }

        /// <summary>
        /// DataGridView上的当前ECG测量导联
        /// </summary>
        public string MeasureLead
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                    return "";
                // Uses the same column mapping as OutputLead, but gives the lead shown on the
                // monitor: column 1 (RA) reads II and column 2 (LA) reads I.
                return measureLeads[dataGridView.CurrentCell.ColumnIndex];
            }
        }

        /// <summary>
        /// DataGridView上的当前直流偏压
        /// </summary>
        public int DCOffset
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                    return 0;
                // Takes the text before the first space of the row label. Row 3 "-150 mV" gives
                // -150, and row 0 gives 0, the same as having no current cell.
                return int.Parse(rowHeaders[dataGridView.CurrentCell.RowIndex].Split(' ')[0]);
            }
        }

        /// <summary>
        /// DataGridView上的当前项目
        /// </summary>
        public string TestItem
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                    return "";
                // Row 0 holds the reference reading, and all other rows hold peak-to-peak
                // readings.
                if (dataGridView.CurrentCell.RowIndex == 0)
                    return "Vref";
                else
                    return "Vpp";
            }
        }

        #region Viewer Operations

        public void RecalculateLayout()
        {
            // Sums the header height and every row height, plus 2, so the control's height grows
            // to fit all five rows.
            int dataGridViewHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
                dataGridViewHeight += row.Height;
            this.Height = dataGridViewHeight + 2;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Passes null because this test has no extra settings beside the table.
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // If loading fails, it returns at once and no cell is re-judged. Otherwise the verdict
            // colours and Tags are set here from the loaded values.
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
                return false;
            foreach (DataGridViewRow row in dataGridView.Rows)
                foreach (DataGridViewCell cell in row.Cells)
                    CalculateVerdict(cell);
            return true;
        }

        public void ClearAll()
        {
            TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
        }

        public void CheckLicense()
        {
        }
        #endregion

        #region DataGridView Operations
        private void InitializeDataGridView()
        {
            foreach (string rowHeader in rowHeaders)
                dataGridView.Rows.Add(rowHeader);

            dataGridView.CellEndEdit += new DataGridViewCellEventHandler(onDataGridViewCellEndEdit);
            dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(onDataGridViewCellValidating);
        }

        private void CalculateVerdict(DataGridViewCell cell)
        {
            // Skips the header column; empty cells lose any earlier verdict.
            if (cell.ColumnIndex == 0)
                return;
            if (cell.Value == null || cell.Value.ToString() == "")
            {
                cell.Style.ForeColor = Color.Empty;
                cell.Tag = null;
                return;
            }
            // Row 0 is the reference itself and gets no verdict.
            if (cell.RowIndex == 0)
                return;
            object refCellValue = dataGridView[cell.ColumnIndex, 0].Value;
            // With no reference in this column, the cell loses any earlier colour and Tag.
            if (refCellValue == null || refCellValue.ToString() == "")
            {
                cell.Style.ForeColor = Color.Empty;
                cell.Tag = null;
                return;
            }
            double refValue = double.Parse(refCellValue.ToString());
            double value = double.Parse(cell.Value.ToString());
            // A value passes within ±10% of its column's reference, with both ends included. A
            // reference of 150 accepts 135 through 165.
            bool pass = ((refValue * (1 - PASS_RATE) <= value) && (value <= refValue * (1 + PASS_RATE)));
            // Black with Tag 1 marks a pass, and red with Tag 0 marks a fail.
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;
        }
        #endregion

        #region DataGridView Event Handlers & Helpers
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            if (dataGridView.CurrentCell == null)
                return;
            // An edited reference in row 0 changes the bounds for its whole column, so rows 1
            // onward in that column are re-judged. Any other edit re-judges only that cell.
            if (dataGridView.CurrentCell.RowIndex == 0)
            {
                for (int row = 1; row < dataGridView.RowCount; row++)
                    CalculateVerdict(dataGridView[dataGridView.CurrentCell.ColumnIndex, row]);
            }
            else
                CalculateVerdict(dataGridView.CurrentCell);
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }
        #endregion
    }
}
