/*
 * Shows a one-row grid where the operator types a numeric reading in each test column, and marks
 * each reading as pass or fail. CalculateVerdict decides the verdict. It runs on every cell after
 * saved results are loaded, and on the current cell whenever an edit ends. Saving, loading and
 * clearing are handed to shared TestSettingViewerExtensions helpers.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;


namespace MivoZa
{
    public partial class TestSettingViewer_YY_1079_4_2_8_6_b : UserControl, ITestSettingViewer
    {
        private const double PASS_MIN = 9;
        private const double PASS_MAX = 11;

        /// <summary>
        /// One grid row is added for each entry, in this order, with the text placed in column 0.
        /// </summary>
        private readonly string[] rowHeaders = new string[] { "水平轴的峰-峰间距离" };


        public TestSettingViewer_YY_1079_4_2_8_6_b()
        {
            InitializeComponent();
            // The designer has already created the columns at this point, and the rows must exist
            // before any layout or loading.
            InitializeDataGridView();
        }


        public void RecalculateLayout()
        {
            // Sizes the control to fit its header plus every row, so the grid needs no vertical
            // scrolling.
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
                height += row.Height;
            this.Height = height + 2;           // 2 for border on both sides of group box
        }


        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // If the load fails, false is returned before any verdicts are recomputed.
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
                return false;

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                    CalculateVerdict(cell);
            }

            return true;
        }

        public void ClearAll()
        {
            TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
        }

        public void CheckLicense()
        {
            // Empty
        }


        private void InitializeDataGridView()
        {
            foreach (string rowHeader in rowHeaders)
                dataGridView.Rows.Add(rowHeader);

            dataGridView.CellEndEdit += onDataGridViewCellEndEdit;
        }

        /// <summary>
        /// Column 0 holds the row caption and empty cells have no reading, so both are left
        /// unstyled. A reading passes when it lies between 9 and PASS_MAX inclusive: 10.5 or 11
        /// gives black text and Tag 1, while 8.7 gives red text and Tag 0.
        /// </summary>
        private void CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
                return;

            double value = double.Parse(cell.Value.ToString());
            bool pass = 9 <= value && value <= PASS_MAX;

            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;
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
            DataGridView dgv = sender as DataGridView;
            if (dgv.CurrentCell == null) return;

            // Only the cell that has focus when editing ends is judged again; other cells keep
            // their last colour and Tag.
            CalculateVerdict(dgv.CurrentCell);
        }
    }
}
