/*
 * Shows a one-row grid of signal amplitudes, with one column per output lead, and shows each
 * reading below a minimum in red. The grid's current column also picks the lead names that the
 * OutputLead and MeasureLead properties report, so callers read them after the user moves to a
 * cell. Verdicts are recomputed for every cell after a load and for the current cell after each
 * edit. Saving, loading and clearing go through TestSettingViewerExtensions.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;


namespace MivoZa
{
    public partial class TestSettingViewer_YY_1079_4_2_8_7_a : UserControl, ITestSettingViewer
    {
        private const double PASS_MIN = 30;

        /// <summary>
        /// Indexed by grid column index, so this array and measureLeads must each keep one entry
        /// per column (ten) in the designer's column order; entry 0 matches the caption column.
        /// </summary>
        private readonly string[] outputLeads = new string[] { "", "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        /// <summary>
        /// Pairs with outputLeads by position: column 1 (R(RA)) gives RA and II, and column 3
        /// (F(LL)) gives LL and III.
        /// </summary>
        private readonly string[] measureLeads = new string[] { "", "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };
        private readonly string[] rowHeaders = new string[] { "信号幅度 (mm)" };


        public TestSettingViewer_YY_1079_4_2_8_7_a()
        {
            InitializeComponent();
            InitializeDataGridView();
        }


        public string OutputLead
        {
            get
            {
                // With no current cell there is no column to look up, so an empty name is
                // returned.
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

        public void RecalculateLayout()
        {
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
        /// Skips the caption column and blank cells. Only a lower bound applies: 30 or 42.5 passes
        /// with black text and Tag 1, while 29.9 fails with red text and Tag 0.
        /// </summary>
        private void CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
                return;

            double value = double.Parse(cell.Value.ToString());
            bool pass = PASS_MIN <= value;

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

        /// <summary>
        /// Judges only the cell that has focus when editing ends; every other cell keeps its last
        /// colour and Tag.
        /// </summary>
        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv.CurrentCell == null) return;

            CalculateVerdict(dgv.CurrentCell);
        }
    }
}
