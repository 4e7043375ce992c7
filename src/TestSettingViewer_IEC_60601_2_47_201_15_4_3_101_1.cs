/*
 * Records a single pass or fail result for the "> 24 hours" check in a one-row grid, whose result
 * column is a combo box offering an empty choice, Pass or Fail. Each edit and each load judges the
 * result cell again into a colour and a Tag. Saving, loading and clearing go through the shared
 * single-table helpers.
 */
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_47_201_15_4_3_101_1 : UserControl, ITestSettingViewer
    {
        readonly string[] rowHeaders = new string[]
        {
 	        "> 24 hours",
        };

        public TestSettingViewer_IEC_60601_2_47_201_15_4_3_101_1()
        {
            InitializeComponent();
            foreach (string str in rowHeaders)
            {
                dataGridView.Rows.Add(new object[] { str });
            }
        }

        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }
            // Adds the header height, every row's height and 2 pixels, so the control fits the
            // grid exactly.
            Height = height + 2;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
                return false;

            // Judges the loaded cells again so that colour and Tag match the loaded result;
            // CalculateVerdict skips column 0.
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
        #region Private methods

        void CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0) return;
            // An empty choice returns without touching colour or Tag, so whatever they held before
            // stays as it was.
            if (cell.Value == null || cell.Value.ToString() == "")
                return;

            // Anything other than "Fail" passes: "Pass" gives black text and Tag 1, while "Fail"
            // gives red text and Tag 0.
            bool pass = (cell.Value.ToString() == "Fail") ? false : true;
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;
        }

        #endregion

        #region DataGridView Events

        void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // CurrentCell is the cell that has just left edit mode; if it is null, there is
            // nothing to judge.
            if (dataGridView.CurrentCell == null)
                return;
            CalculateVerdict(dataGridView.CurrentCell);
        }

        #endregion
    }
}
