/*
 * A one-row results table for readings at 1, 8 and 23 hours. Each entered number is marked black
 * with Tag 1 when it is at most PASS_MAX, and red with Tag 0 otherwise. SetNextItem takes the
 * elapsed seconds, beeps just before each checkpoint and shades the next checkpoint's cell light
 * blue; ClearTableBG removes that shading. Loading fills the grid through the shared table helper
 * and then recomputes every verdict.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Media;

namespace MivoZa
{
    public partial class TestSettingViewer_YY_9706_247_12_4_4_110 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// The bound is inclusive: 30 passes and 30.1 fails.
        /// </summary>
        private const double PASS_MAX = 30;
        /// <summary>
        /// The beep window includes both ends, so the 1-hour checkpoint beeps for currentTime 3590
        /// through 3600.
        /// </summary>
        private const int timeForBeep = 10;
        /// <summary>
        /// Checkpoints are 3600, 28800 and 82800 seconds, in ascending order; entry i belongs to
        /// grid column i + 1.
        /// </summary>
        private int[] RowTimeInSeconds = new int[] { 1 * 60 * 60, 8 * 60 * 60, (1 + 22) * 60 * 60 };

        #region Constructor

        public TestSettingViewer_YY_9706_247_12_4_4_110()
        {
            InitializeComponent();


            // Adds the only row, with its label in read-only column 0 and the hour columns left
            // empty.
            dataGridView.Rows.Add(new object[] { "时间误差" });
        }

        #endregion

        #region Implementation of ITestSettingViewer

        /// <summary>
        /// The height is the header plus each row plus 4, so a 25-pixel header and one 24-pixel row
        /// give 53.
        /// </summary>
        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }
            Height = height + 4;
        }

        /// <summary>
        /// Only editable cells are touched, so the label column keeps its style.
        /// </summary>
        public void ClearTableBG()
        {
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (!cell.ReadOnly)
                    {
                        cell.Style.BackColor = dataGridView.DefaultCellStyle.BackColor;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the first checkpoint later than currentTime, unshades the column before it and
        /// shades its column. For 5000, tcol becomes 1, so column 1 is cleared and column 2 (8 HR)
        /// turns light blue. Before 3600, column 1 is shaded; from 82800 on, nothing changes.
        /// </summary>
        public void SetNextItem(int currentTime)
        {
            int Col = 0;
            int tcol = 0;
            bool tcolBreak = false;

            foreach (int rtime in RowTimeInSeconds)
            {
                if ((rtime - timeForBeep <= currentTime) && (currentTime <= rtime))
                {
                    SystemSounds.Beep.Play();
                }

                if (tcolBreak == false && rtime > currentTime)
                {
                    tcolBreak = true;
                    tcol = Col;
                }

                ++Col;
            }

            if (tcol > 0)
            {
                dataGridView.Rows[0].Cells[tcol].Style.BackColor = dataGridView.DefaultCellStyle.BackColor;
            }

            if (currentTime < RowTimeInSeconds[RowTimeInSeconds.Length - 1])
            {
                dataGridView.Rows[0].Cells[tcol + 1].Style.BackColor = Color.LightBlue;
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement xmlEle = controller.CreateTestResultNode(xmlDoc);

            // An empty TestResult element goes under the controller's node, and
            // SaveTestResultTable1 writes the grid itself.
            XmlElement xmlInnerEle = xmlDoc.CreateElement("TestResult");
            xmlEle.AppendChild(xmlInnerEle);
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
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
            dataGridView.EndEdit();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int col = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (col != 0)
                    {
                        cell.Value = "";
                    }
                    ++col;
                }
            }
        }

        public void CheckLicense()
        {

        }


        #endregion

        #region Methods

        /// <summary>
        /// Returns true only for a non-empty value of at most PASS_MAX. An empty cell is reset to
        /// black with a null Tag.
        /// </summary>
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0)
            {
                return false;
            }
            if (cell.Value == null || (cell.Value.ToString() == ""))
            {
                cell.Style.ForeColor = Color.Black;
                cell.Tag = null;
                return false;
            }
            // For example, 12.5 passes (black, Tag 1) and 31 fails (red, Tag 0).
            bool Pass = double.Parse(cell.Value.ToString()) <= PASS_MAX;

            if (cell != null)
            {
                cell.Style.ForeColor = Pass ? Color.Black : Color.Red;
                cell.Tag = Pass ? 1 : 0;
            }
            return Pass;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // CurrentCell cannot be changed inside CellEnter, so the jump from the label to column
            // 1 is queued with BeginInvoke.
            if(e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
            {
                BeginInvoke(new Action(() =>
                {
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                }));
            }
            // When the entered cell is read-only, a queued move goes to the first editable cell in
            // that column, scanning from the top.
            if (dataGridView.CurrentCell.ReadOnly)
            {
                BeginInvoke(new Action(() =>
                {
                    for (int row = 0; row < dataGridView.RowCount; row++)
                    {
                        if (!dataGridView[e.ColumnIndex, row].ReadOnly)
                        {
                            dataGridView.CurrentCell = dataGridView[e.ColumnIndex, row];
                            return;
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

            // Recolours the just-edited cell so that a value over PASS_MAX shows red at once.
            CalculateVerdict(dataGridView.CurrentCell);
        }
        #endregion
    }
}
