/*
 * Provides the settings panel for one test: an amplitude and a wait time from numeric inputs, and
 * a one-row grid whose 50Hz and 60Hz cells hold measured values. The selected grid column decides
 * BaselineMode, and the amplitude input is editable only with the premium licence, which EnableUI
 * and CheckLicense both enforce. Saving and loading go through the table extension helpers plus
 * two named settings. Each loaded or edited cell is coloured by CalculateVerdict: values at or
 * below 3.0 turn black and are tagged 1, larger ones turn red and are tagged 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_227_201_12_1_101_11 : UserControl, ITestSettingViewer
    {
        private const int EMPTY_RESULT_COUNT = 2;
        private const int COL_INDEX_50 = 1;
        /// <summary>
        /// Inclusive upper limit for a pass; for example 3.0 passes and 3.01 fails.
        /// </summary>
        private const double PASS_RANGE = 3.0;

        public double Amplitude { get => (double)numAmplitude.Value; }
        public string BaselineMode
        {
            get
            {
                // No current cell, or the 50Hz column, gives "50"; any other column gives "60".
                if (dataGridView.CurrentCell == null || dataGridView.CurrentCell.ColumnIndex == COL_INDEX_50)
                {
                    return "50";
                }
                else
                {
                    return "60";
                }
            }
        }

        /// <summary>
        /// The designer limits this input to whole numbers from 1 through 3.
        /// </summary>
        public double WaitTime { get => (double)numWaitTime.Value; }

        public TestSettingViewer_GB_9706_227_201_12_1_101_11()
        {
            InitializeComponent();

            // The single data row: its first cell is the read-only header column, and the other
            // two take the 50Hz and 60Hz values.
            dataGridView.Rows.Add(new string[] { "时间" });

            dataGridView.CellEnter += onDataGridViewCellEnter;
            dataGridView.CellEndEdit += onDataCellEndEdit;
            dataGridView.CellValidating += onDataGridViewCellValidating;

            // Starts with the 50Hz cell selected, so BaselineMode reports "50" until another
            // column is chosen.
            dataGridView.CurrentCell = dataGridView.Rows[0].Cells[COL_INDEX_50];

            EnableUI(true);
        }

        public void RecalculateLayout()
        {
            int hHeader = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                hHeader += row.Height;
            }
            this.Height = panelSignal.Height + hHeader + 2;
        }

        public void EnableUI(bool enable)
        {
            // The wait time follows enable alone, while the amplitude also needs the premium
            // licence.
            numAmplitude.Enabled = (enable && Licence.SupportAssistantGB9706_227_2021_premium);
            numWaitTime.Enabled = enable;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement xmlData = controller.CreateTestResultNode(xmlDoc);
            XmlElement xmlSettings = xmlDoc.CreateElement("TestResult");
            xmlData.AppendChild(xmlSettings);

            Dictionary<string, string> settings = new Dictionary<string, string>
            {
                { "amplitude", numAmplitude.Value.ToString() },
                { "waitTime",  numWaitTime.Value.ToString() }
            };

            // Both values are stored as decimal text under "amplitude" and "waitTime", the names
            // LoadTestResult looks up.
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, settings);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlNode xmlNode;
            // Without the premium licence the saved amplitude is ignored and the input keeps its
            // current value.
            if (Licence.SupportAssistantGB9706_227_2021_premium)
            {
                xmlNode = xmlRoot.SelectSingleNode(@"./TestResult/Settings/Setting[@name=""amplitude""]");
                if (xmlNode != null)
                {
                    try
                    {
                        // A parse failure, or a value outside the input's range, throws and is
                        // swallowed, leaving the previous value in place.
                        numAmplitude.Value = (decimal)Double.Parse(xmlNode.InnerText);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            xmlNode = xmlRoot.SelectSingleNode(@"./TestResult/Settings/Setting[@name=""waitTime""]");
            if (xmlNode != null)
            {
                try
                {
                    numWaitTime.Value = (decimal)Double.Parse(xmlNode.InnerText);
                }
                catch (Exception)
                {
                }
            }
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
            {
                return false;
            }

            // Once the table is filled, every cell is recoloured; CalculateVerdict skips column 0
            // and empty or zero cells.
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
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (row.Cells == null)
                {
                    return;
                }
                // Each value cell is emptied, turned black and tagged 1, the same state a pass
                // leaves; header column 0 keeps its text.
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.ColumnIndex != 0)
                    {
                        cell.Style.ForeColor = Color.Black;
                        cell.Tag = 1;
                        cell.Value = "";
                    }
                }
            }
        }

        public void CheckLicense()
        {
            if (!Licence.SupportAssistantGB9706_227_2021_premium)
            {
                // Without the premium licence the amplitude is forced back to 1 before the
                // controls are re-enabled.
                numAmplitude.Value = 1;
            }
            EnableUI(true);
        }

        /// <summary>
        /// Returns 1 for a pass and 0 both for a fail and for a skipped cell, so the return value
        /// alone cannot tell them apart; skipped cells keep their colour and Tag.
        /// </summary>
        private int CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0 || cell == null || cell.Value == null || cell.Value.ToString() == "")
            {
                return 0;
            }
            double value = double.Parse(cell.Value.ToString());
            // A zero counts as no measurement, so it is neither coloured nor tagged.
            if (value == 0)
            {
                return 0;
            }
            bool pass = value <= PASS_RANGE;
            if (cell != null)
            {
                cell.Style.ForeColor = pass ? Color.Black : Color.Red;
                cell.Tag = pass ? 1 : 0;
            }
            return pass ? 1 : 0; 
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Nothing is coloured while the edited cell has no value.
            if (dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
            {
                return;
            }
            // The verdict is computed on the grid's current cell, not on the cell named in the
            // event arguments.
            CalculateVerdict(dataGridView.CurrentCell);
        }

        private void onAmpValueChanged(object sender, EventArgs e)
        {
        }

    }
}
