/*
 * Shows a three-by-three grid of numeric results, with one row per measure channel, one column per
 * output channel and a read-only label column at index 0. The cell where row i meets column i+1 is
 * locked and greyed. The host reads OutputLead and MeasureLead from the current cell and saves or
 * loads the table through the shared helpers. After each edit or load, CalculateVerdict colors
 * each filled cell and stores 1 or 0 in its Tag, while cell entry steers the cursor off the label
 * column and the locked cells.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace MivoZa
{
    public partial class TestSettingViewer_YY_0885_51_5_8 : UserControl, ITestSettingViewer
    {
        private System.ComponentModel.IContainer components = null;

        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewTextBoxColumn col1;
        private DataGridViewTextBoxColumn col2;
        private DataGridViewTextBoxColumn col3;

        /// <summary>
        /// Indexed by column: column 0 is the label column and maps to an empty string, and columns
        /// 1 to 3 map to their own lead name.
        /// </summary>
        private readonly string[] outputLeads = { "", "RA", "V1", "V3" };
        /// <summary>
        /// Each entry becomes one row's label in the constructor, and MeasureLead indexes it by
        /// row, so its order must match the row order.
        /// </summary>
        private readonly string[] rowHeaders = { "测量通道 1", "测量通道 2", "测量通道 3" };

        /// <summary>
        /// Inclusive upper bound: 0.2 passes and 0.21 fails.
        /// </summary>
        public const double PASS_MAX = 0.2;

        public TestSettingViewer_YY_0885_51_5_8()
        {
            InitializeComponent();

            foreach (string header in rowHeaders)
            {
                dataGridView.Rows.Add(header);
            }

            SetNotUseCell();
        }

        public void RecalculateLayout()
        {
            // Header plus every row, plus 2: with a 25-pixel header and three 24-pixel rows the
            // control becomes 25 + 72 + 2 = 99 pixels tall.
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
                // Reads by row, not column, since each row here is one measure channel.
                return rowHeaders[dataGridView.CurrentCell.RowIndex];
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // On a failed load the method returns before any rescoring. Column 0 and empty cells
            // are skipped inside CalculateVerdict.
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

        void SetNotUseCell()
        {
            // Locks the diagonal shifted one column right: row 0 gets column 1, row 1 gets column
            // 2 and row 2 gets column 3. The grey selection colors make a selected locked cell
            // look unchanged.
            for (int i = 0; i < dataGridView.RowCount; ++i)
            {
                int j = i + 1;
                DataGridViewCell cell = dataGridView.Rows[i].Cells[j];

                cell.ReadOnly = true;
                cell.Style.BackColor = Color.LightGray;
                cell.Style.SelectionBackColor = Color.LightGray;
                cell.Style.SelectionForeColor = cell.Style.ForeColor;
            }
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

            // Parses with the current culture and throws if the text is not a number. A pass gives
            // black text and Tag 1, and a fail gives red text and Tag 0.
            double value = double.Parse(cell.Value.ToString());
            bool isPass = value <= PASS_MAX;

            cell.Style.ForeColor = isPass ? Color.Black : Color.Red;
            cell.Tag = isPass ? 1 : 0;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering the label column moves the cursor to column 1 of the same row. The move is
            // posted with BeginInvoke because WinForms rejects setting CurrentCell as a reentrant
            // call while the cell-change event is still running.
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
            {
                this.BeginInvoke(new Action(() =>
                {
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                }));
            }

            // A locked cell sends the cursor, again deferred, to the first editable row of the
            // same column. Entering row 1, column 2 moves to row 0, column 2, and entering row 0,
            // column 1 moves to row 1, column 1.
            if (dataGridView.CurrentCell.ReadOnly)
            {
                this.BeginInvoke(new Action(() =>
                {
                    for (int i = 0; i < dataGridView.RowCount; i++)
                    {
                        if (dataGridView[e.ColumnIndex, i].ReadOnly == false)
                        {
                            dataGridView.CurrentCell = dataGridView[e.ColumnIndex, i];
                            break;
                        }
                    }
                }));
            }
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            // Only the current cell is rescored, since its verdict depends on its own value alone.
            CalculateVerdict(dataGridView.CurrentCell);
        }
    }
}
