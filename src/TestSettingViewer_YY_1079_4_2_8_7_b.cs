/*
 * Shows a two-row grid with one column per output lead, holding amplitude A in row 0 and period
 * length B in row 1, and judges each column by the ratio A / B. A column gets a verdict only when
 * both of its cells are filled, and then both cells receive the same colour and Tag. Verdicts are
 * recomputed column by column after a load and for the edited column after each edit. The current
 * column also picks the lead names that OutputLead and MeasureLead report.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;


namespace MivoZa
{
    public partial class TestSettingViewer_YY_1079_4_2_8_7_b : UserControl, ITestSettingViewer
    {
        private const double PASS_MIN = 0.32;
        /// <summary>
        /// Evaluates to 0.48, so an accepted ratio lies between 0.32 and 0.48 inclusive.
        /// </summary>
        private const double PASS_MAX = 0.32 / 2.0 * 3;

        /// <summary>
        /// Holds one entry per grid column in designer order; entry 0 belongs to the caption
        /// column.
        /// </summary>
        private readonly string[] outputLeads = new string[] { "", "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        private readonly string[] measureLeads = new string[] { "", "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };
        /// <summary>
        /// Order matters: CalculateVerdict treats row 0 as A and row 1 as B.
        /// </summary>
        private readonly string[] rowHeaders = new string[] { "信号幅度 A (mm)", "周期长度 B (mm)" };


        public TestSettingViewer_YY_1079_4_2_8_7_b()
        {
            InitializeComponent();
            InitializeDataGridView();
        }


        public string OutputLead
        {
            get
            {
                if (dataGridView.CurrentCell == null) return "";
                // Column 4 (C1), for example, gives V1 for both OutputLead and MeasureLead; only
                // the first three lead columns map to different names.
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
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
                return false;

            // Starts at 1 to skip the caption column, and pairs row 0 with row 1 in each column.
            for (int i = 1; i < dataGridView.ColumnCount; i++)
                CalculateVerdict(dataGridView[i, 0], dataGridView[i, 1]);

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
        /// If either cell is blank, the method returns without touching the styles, so an earlier
        /// verdict stays visible until both values are present.
        /// </summary>
        private void CalculateVerdict(DataGridViewCell cellA, DataGridViewCell cellB)
        {
            if (cellA.ColumnIndex == 0 || cellA.Value == null || cellA.Value.ToString() == "")
                return;
            if (cellB.ColumnIndex == 0 || cellB.Value == null || cellB.Value.ToString() == "")
                return;

            bool pass = true;

            double a = double.Parse(cellA.Value.ToString());
            double b = double.Parse(cellB.Value.ToString());
            // A zero period would make the ratio infinite or NaN, so it counts as a failure
            // straight away.
            if (b == 0)
            {
                pass = false;
            }
            else
            {
                // For example, A = 4 and B = 10 give 0.4 and pass; A = 5 and B = 10 give 0.5 and
                // fail, as do A = 3 and B = 10 at 0.3.
                double ratio = a / b;
                pass = PASS_MIN <= ratio && ratio <= PASS_MAX;
            }

            cellA.Style.ForeColor = cellB.Style.ForeColor = pass ? Color.Black : Color.Red;
            cellA.Tag = cellB.Tag = pass ? 1 : 0;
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

            // Editing either row judges the whole column again, because the verdict depends on
            // both values.
            DataGridViewCell cellA = dgv[dgv.CurrentCell.ColumnIndex, 0];
            DataGridViewCell cellB = dgv[dgv.CurrentCell.ColumnIndex, 1];

            CalculateVerdict(cellA, cellB);
        }
    }
}
