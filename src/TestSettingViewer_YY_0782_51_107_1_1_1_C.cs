using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// One row of lead I peak amplitudes: column A is the 10 Hz reference and column B the swept
    /// band, judged as a share of A. D and E reuse it with their own band and limits.
    /// </summary>
    public partial class TestSettingViewer_YY_0782_51_107_1_1_1_C : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// B passes from 70% to 110% of A, both inclusive.
        /// </summary>
        protected virtual double PassMinRatio => 0.7;
        protected virtual double PassMaxRatio => 1.1;

        public TestSettingViewer_YY_0782_51_107_1_1_1_C()
        {
            InitializeComponent();

            // Adds the only row: column 0 holds the read-only label, and columns 1 and 2 start
            // empty.
            dataGridView.Rows.Add(new object[] { "导联 I 峰值幅度" });
        }

        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height = height + row.Height;
            }
            // Header plus every row height, with 2 px to spare.
            this.Height = height + 2;
        }

        public void EnableUI(bool enable)
        {
            // Disables the whole grid, so neither column can be edited or selected during a run.
            dataGridView.Enabled = enable;
        }

        /// <summary>
        /// Picks the ProcedureItems group: column 2 runs B, any other column or no current cell A.
        /// </summary>
        public string SelectedTest
        {
            get
            {
                if (dataGridView.CurrentCell != null && dataGridView.CurrentCell.ColumnIndex == 2)
                    return "B";
                return "A";
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
                return false;

            // The verdict is ignored; if either loaded cell is empty, the colours and Tags are
            // left as loaded.
            CalculateVerdict(dataGridView.Rows[0].Cells[1]);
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
        /// Returns false without changing styles when A or B is empty; e.g. with A = 1.0, B = 0.65
        /// fails since it is below 0.7, while B = 0.7 or 1.1 passes because both bounds are
        /// inclusive.
        /// </summary>
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            DataGridViewCell cell1 = dataGridView.Rows[cell.RowIndex].Cells[1];
            DataGridViewCell cell2 = dataGridView.Rows[cell.RowIndex].Cells[2];
            if (cell1.Value == null || cell1.Value.ToString() == "")
                return false;
            if (cell2.Value == null || cell2.Value.ToString() == "")
                return false;

            double ref_val = double.Parse(cell1.Value.ToString());
            double val = double.Parse(cell2.Value.ToString());
            bool success = (ref_val * PassMinRatio <= val) && (val <= ref_val * PassMaxRatio);
            // A is never judged, so it is always reset to black with Tag 1.
            cell1.Style.ForeColor = Color.Black;
            cell1.Tag = 1;
            cell2.Style.ForeColor = success ? Color.Black : Color.Red;
            cell2.Tag = success ? 1 : 0;

            return success;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Nothing to judge when no cell is current.
            if (dataGridView.CurrentCell == null)
                return;
            CalculateVerdict(dataGridView.CurrentCell);
        }
    }
}
