/*
 * Shows a three-row grid of setting states, where each of two time columns holds a Pass or Fail
 * choice, and turns a cell red unless it reads exactly Pass. Saving, loading and clearing go
 * through shared table helpers. After a load, every cell is judged again so that colours and Tags
 * match the loaded text. A Tag of 1 or 0 records each verdict.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_27_201_11_8 : UserControl, ITestSettingViewer
    {
        #region Constructors

        public TestSettingViewer_IEC_60601_2_27_201_11_8()
        {
            InitializeComponent();

            dataGridView.Rows.Add(new object[] { "Remain last setting" });
            dataGridView.Rows.Add(new object[] { "Revision to Mfr default setting" });
            dataGridView.Rows.Add(new object[] { "Revision to Organization's setting" });
            // CellEndEdit is wired here rather than in InitializeComponent, which wires only
            // CellEnter.
            dataGridView.CellEndEdit += onDataCellEndEdit;
        }
        #endregion

        #region Save/Load XML

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return TestSettingViewerExtensions.SaveTestResultTable1(this, dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // A failed load is returned as is, without judging any cell.
            if (!TestSettingViewerExtensions.LoadTestResultTable1(this, dataGridView, controller, xmlDoc, xmlRoot))
                return false;

            foreach (DataGridViewRow dgvRow in dataGridView.Rows)
            {
                foreach (DataGridViewCell dgvCell in dgvRow.Cells)
                {
                    // CalculateVerdict itself skips the label column and blank cells, so every
                    // cell can be passed in.
                    CalculateVerdict(dgvCell);
                }
            }
            return true;
        }
        #endregion

        #region Clean All
        /// <summary>
        /// 清除测试结果
        /// </summary>
        public void ClearAll()
        {
            TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
        }
        #endregion

        #region CheckLicense
        public void CheckLicense()
        {
        }
        #endregion

        #region Override/IAction Members
        public void RecalculateLayout()
        {
            // The height fits the header, all three rows and 2 extra pixels; with a 25-pixel
            // header and 24-pixel rows that is 25 + 72 + 2 = 99.
            int rowHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow dgvRow in dataGridView.Rows)
            {
                rowHeight += dgvRow.Height;
            }
            Height = rowHeight + 2;
        }

        #endregion

        #region Verdict
        private void CalculateVerdict(DataGridViewCell cell)
        {
            // The blank combo choice returns early, leaving the cell's previous colour and Tag in
            // place.
            if (cell.ColumnIndex == 0 ||
                cell.Value == null ||
                cell.Value.ToString() == "")
            {
                return;
            }

            // This is a case-sensitive exact match: only Pass gives black and Tag 1, while Fail or
            // any other non-empty text gives red and Tag 0.
            if (cell.Value.ToString().Equals("Pass"))
            {
                cell.Style.ForeColor = Color.Black;
                cell.Tag = 1;
            }
            else
            {
                cell.Style.ForeColor = Color.Red;
                cell.Tag = 0;
            }
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // 是否是第一列
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
            {
                // 将Focus位置到，该行的第二列
                this.BeginInvoke(new Action(() =>
                {
                    // The move is deferred with BeginInvoke because setting CurrentCell inside
                    // CellEnter is a reentrant call the grid rejects; focus moves off the
                    // read-only label to the first choice column.
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                }));
            }
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
                return;
            this.CalculateVerdict(dataGridView.CurrentCell);
        }
        #endregion
    }
}
