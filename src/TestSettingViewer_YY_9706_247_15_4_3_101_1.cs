/*
 * A one-row check table with a single 24-hour checkpoint, where the user picks Pass or Fail from a
 * drop-down. After an edit or a load, CalculateVerdict colours the choice black with Tag 1 for
 * Pass, or red with Tag 0 otherwise. SetNextItem only beeps near the checkpoint, and saving and
 * loading go through the shared table helpers.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Media;

namespace MivoZa
{
    public partial class TestSettingViewer_YY_9706_247_15_4_3_101_1 : UserControl, ITestSettingViewer
    {
        private const int timeForBeep = 10;
        /// <summary>
        /// The one checkpoint is 86400 seconds, so SetNextItem beeps for currentTime 86390 through
        /// 86400.
        /// </summary>
        private const int RowTimeInSeconds = 24 * 60 * 60;

        #region Constructor

        public TestSettingViewer_YY_9706_247_15_4_3_101_1()
        {
            InitializeComponent();


            // Adds the only row; its label sits in read-only column 0 and the result column starts
            // blank.
            dataGridView.Rows.Add(new object[] { "至少 24h" });
        }

        #endregion

        #region Implementation of ITestSettingViewer

        /// <summary>
        /// The height is the header plus each row plus 2, so a 25-pixel header and one 24-pixel row
        /// give 51.
        /// </summary>
        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }
            Height = height + 2;
        }

        /// <summary>
        /// Only editable cells are touched, so the label keeps its style.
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

        public void SetNextItem(int currentTime)
        {
            // No cell is shaded here; only the beep window is checked.
            if (RowTimeInSeconds - timeForBeep <= currentTime && currentTime <= RowTimeInSeconds) { SystemSounds.Beep.Play(); }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement xmlEle = controller.CreateTestResultNode(xmlDoc);

            // An empty TestResult element is added under the controller's node, and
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

            // Recolours each loaded choice; CalculateVerdict skips column 0 and blank cells.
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
            // Commits any open edit before the result is blanked.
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
        /// Only the exact text Pass passes, and Fail or any other non-empty text turns red with Tag
        /// 0. Column 0 and empty values return false without touching the style, so a blanked cell
        /// keeps its last colour and Tag.
        /// </summary>
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.Value == null || cell.ColumnIndex == 0 || (cell.Value.ToString() == ""))
            {
                return false;
            }
            bool Pass = cell.Value.ToString().Equals("Pass");

            if (cell != null)
            {
                cell.Style.ForeColor = Pass ? Color.Black : Color.Red;
                cell.Tag = Pass ? 1 : 0;
            }
            return Pass;
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // CurrentCell cannot be changed inside CellEnter, so the jump from the label to column
            // 1 is queued with BeginInvoke.
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
            {
                BeginInvoke(new Action(() =>
                {
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                }));
            }
            // When the current cell is read-only, a queued move goes to the first editable cell of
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

            // Judges the cell just edited, so a Fail shows red at once.
            CalculateVerdict(dataGridView.CurrentCell);
        }

        #endregion
    }
}
