/*
 * Shows a grid of three test rows by three channel columns after a read-only label column, and
 * each row is scored against its own limit. The host reads OutputLead and MeasureLead from the
 * current column and TestItem from the current row. It saves and loads the table through the
 * shared helpers. After an edit or a load, CalculateVerdict colors each filled cell and stores 1
 * for pass or 0 for fail in its Tag.
 */
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace MivoZa
{
    public partial class TestSettingViewer_YY_0885_51_5_9_a : UserControl, ITestSettingViewer
    {
        private System.ComponentModel.IContainer components = null;

        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewTextBoxColumn col1;
        private DataGridViewTextBoxColumn col2;
        private DataGridViewTextBoxColumn col3;

        private readonly string[] outputLeads = { "", "RA", "V1", "V3" };
        /// <summary>
        /// Indexed by column like outputLeads, so both lead names follow the current column, and
        /// column 0 gives empty strings for both.
        /// </summary>
        private readonly string[] measureLeads = { "", "通道 1", "通道 2", "通道 3" };
        /// <summary>
        /// Row order fixes which limit CalculateVerdict applies: row 0 uses DRIFT_PASS_MAX, row 1
        /// uses SLOPE_PASS_MAX and row 2 uses OVERSHOOT_PASS_MAX.
        /// </summary>
        private readonly string[] rowHeaders = { "基线之间的偏移", "脉冲终点后的斜率", "脉冲边缘的过冲" };

        public const double DRIFT_PASS_MAX = 0.1;
        public const double SLOPE_PASS_MAX = 0.3;
        public const double OVERSHOOT_PASS_MAX = 0.3;

        public TestSettingViewer_YY_0885_51_5_9_a()
        {
            InitializeComponent();

            foreach(string header in rowHeaders)
            {
                dataGridView.Rows.Add(header);
            }
        }

        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }
            this.Height = height + 2;
        }

        public string OutputLead
        {
            get
            {
                if (dataGridView.CurrentCell == null) return "";
                return outputLeads[dataGridView.CurrentCell.ColumnIndex];
            }
        }

        public string MeasureLead
        {
            get
            {
                if (dataGridView.CurrentCell == null) return "";
                return measureLeads[dataGridView.CurrentCell.ColumnIndex];
            }
        }

        public string TestItem
        {
            get
            {
                if (dataGridView.CurrentCell == null) return "";
                // Returns the row index as text ("0", "1" or "2"), not the row label.
                return dataGridView.CurrentCell.RowIndex.ToString();
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // After a successful load every cell is rescored, and column 0 and empty cells are
            // skipped inside CalculateVerdict. A failed load returns before any recoloring.
            bool isLoadSuccess = this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot);
            if (isLoadSuccess == false)
            {
                return false;
            }

            foreach (DataGridViewRow row in dataGridView.Rows)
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

        void CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0)
            {
                return;
            }

            if (cell.Value == null || cell.Value.ToString() == "")
            {
                return;
            }

            // Throws if the text does not parse as a number in the current culture.
            double value = double.Parse(cell.Value.ToString());
            bool isPass;
            switch (cell.RowIndex)
            {
                case 0:
                    // The first two limits are inclusive and the third is exclusive. So 0.1 passes
                    // in row 0, and 0.3 passes in row 1 but fails in row 2.
                    isPass = value <= DRIFT_PASS_MAX;
                    break;
                case 1:
                    isPass = value <= SLOPE_PASS_MAX;
                    break;
                case 2:
                    isPass = value < OVERSHOOT_PASS_MAX;
                    break;
                // Any row beyond the three known ones is scored as a fail.
                default:
                    isPass = false;
                    break;
            }

            // A fail gives red text and Tag 0, and a pass gives black text and Tag 1.
            cell.Style.ForeColor = isPass ? Color.Black : Color.Red;
            cell.Tag = isPass ? 1 : 0;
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
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            // Only the edited cell is rescored, since its limit depends only on its own row.
            CalculateVerdict(dataGridView.CurrentCell);
        }
    }
}
