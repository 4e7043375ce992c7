using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// Synchronising pulse delay: each row is a QRS width and each column a QRS amplitude; the
    /// tester enters the measured delay in ms, which passes up to PASS_MAX_DELAY.
    /// </summary>
    public partial class TestSettingViewer_GB_9706_227_201_12_1_101_14_adult : UserControl, ITestSettingViewer
    {
        private const double PASS_MAX_DELAY = 35;

        /// <summary>
        /// One grid row per QRS width; each label must start with the width and a space.
        /// </summary>
        protected virtual string[] RowHeaders => new[] { "70 ms", "120 ms" };

        /// <summary>
        /// The amplitude is the leading number of the current column header, so "5 mV ..." gives
        /// 5. With no current cell the first reading cell is used.
        /// </summary>
        public double Amplitude
        {
            get { return double.Parse(CurrentCell.OwningColumn.HeaderText.Split(' ')[0]); }
        }

        /// <summary>
        /// The width is the leading number of the current row label, so "70 ms" gives 70.
        /// </summary>
        public double QRSDuration
        {
            get { return double.Parse(dataGridView.Rows[CurrentCell.RowIndex].Cells[0].Value.ToString().Split(' ')[0]); }
        }

        private DataGridViewCell CurrentCell
        {
            get { return dataGridView.CurrentCell ?? dataGridView[1, 0]; }
        }

        public TestSettingViewer_GB_9706_227_201_12_1_101_14_adult()
        {
            InitializeComponent();

            foreach (string header in RowHeaders)
            {
                dataGridView.Rows.Add(header);
            }

            dataGridView.CellEnter += onDataGridViewCellEnter;
            dataGridView.CellEndEdit += onDataCellEndEdit;
            dataGridView.CellValidating += onDataGridViewCellValidating;

            dataGridView.CurrentCell = dataGridView.Rows[0].Cells[1];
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

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
                return false;

            // Colours and tags are recomputed from the loaded values.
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
            dataGridView.ClearTestResultTable1();
        }

        public void CheckLicense()
        {
        }

        /// <summary>
        /// A delay of 35 ms passes and 35.1 ms fails; empty cells and the label column are skipped.
        /// </summary>
        private void CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
                return;

            bool pass = cell.GetCellDouble() <= PASS_MAX_DELAY;
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            sender.DisableColumn0Selection(e, this);
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            sender.ValidateDataGridViewCellNonNegativeFloat(e, "");
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
                return;
            CalculateVerdict(dataGridView.CurrentCell);
        }
    }
}
