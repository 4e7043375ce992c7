/*
 * Records a time error reading in a one-row grid with one editable column per elapsed time, and
 * colours each reading black for pass or red for fail. The constructor adds the single label row.
 * Each finished edit goes through the shared non-negative number validation and then recomputes
 * that cell's verdict into its colour and Tag. Saving and loading use the shared single-table
 * helpers, and after a load every cell is judged again so that colours and Tags match the loaded
 * values. RecalculateLayout sizes the control to the header and rows.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_47_201_12_4_4_110 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Limit on the absolute time error. A value passes when its magnitude is at most this, so
        /// both -30 and 30 pass, while 30.5 fails.
        /// </summary>
        public const double PASS_ERROR = 30.0;

        readonly string[] rowHeaders = new string[]
        {
 	        "Time error",
        };

        public TestSettingViewer_IEC_60601_2_47_201_12_4_4_110()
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
            // Adds the header height, every row's height and 2 pixels, so the control is just tall
            // enough for the whole grid; for example, a 24-pixel header and one 24-pixel row give
            // 50.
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

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Label cells in column 0 are passed here too; CalculateVerdict returns early
                    // for them.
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

        /// <summary>
        /// Tag holds the verdict, 1 for pass and 0 for fail. An empty cell returns early with its
        /// colour reset and its Tag cleared.
        /// </summary>
        void CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0) return;
            if (cell.Value == null || cell.Value.ToString() == "")
            {
                cell.Style.ForeColor = Color.Black;
                cell.Tag = null;
                return;
            }

            // double.Parse throws on non-numeric text, so the cell must already hold a number
            // here. For example, -25 passes through Math.Abs as 25 and gets Tag 1.
            bool pass = Math.Abs(double.Parse(cell.Value.ToString())) <= PASS_ERROR;
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;
        }

        #endregion

        #region DataGridView Events

        void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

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
