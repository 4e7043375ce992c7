/*
 * Hosts a triangle-wave test grid with three rows: an 80% full-scale reference output and
 * measurements at +300 mV and -300 mV DC offset, one column per lead. Entering a data cell sets
 * the current lead and signal type, and the row picks the DC offset; callers read these through
 * the public properties. The test button sets the full-scale signal type and raises TestRun.
 * Edited measurements are judged against their column's reference row, and SaveTestResult and
 * LoadTestResult move settings and cell values to and from XML, with load recomputing the
 * verdicts.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_227_201_12_1_101_2_tri : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Row 0 holds the reference amplitude for each lead, and rows 1 and 2 hold the offset
        /// measurements, in the same order as rowHeader.
        /// </summary>
        private const int TRIANGLE_FULL_ROW_INDEX = 0;
        private const int TRIANGLE_POSITIVE_INDEX = 1;
        private const int TRIANGLE_NEGATIVE_INDEX = 2;

        /// <summary>
        /// Values exposed by CurrentSignalType: vfull is set by the test button, vref on entering a
        /// row 0 data cell, and vpp on entering any other data row.
        /// </summary>
        private const string TYPE_TRIANGLE_FULL = "vfull";
        private const string TYPE_TRIANGLE_REF = "vref";
        private const string TYPE_TRIANGLE = "vpp";

        /// <summary>
        /// A measurement passes when it lies within 90% to 110% of its reference; a reference of 10
        /// gives a band of 9 to 11.
        /// </summary>
        private const double PASS_RANGE_MAX = 1.1;
        private const double PASS_RANGE_MIN = 0.9;

        /// <summary>
        /// Indexed by (int)currentLead, which onDataGridViewCellEnter sets to column index minus 1,
        /// so column 1 maps to "RA".
        /// </summary>
        private string[] LeadTexts = new string[] { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        /// <summary>
        /// The number of entries sets how many grid rows the constructor creates; derived classes
        /// may override it.
        /// </summary>
        virtual protected string[] rowHeader
        {
            get { return new string[3] { "80% 输出幅度 (Vref)", "+300 mV", "-300 mV" }; }
        }
        public string CurrentSignalType
        {
            get { return currentSignalType; }
        }
        private string currentSignalType;
        private OutputLead currentLead;
        public OutputLead OutputLead
        {
            get { return currentLead; }
        }
        public string TestLead
        {
            get
            {
                switch (currentLead)
                {
                    case OutputLead.RA:
                        return "II";
                    case OutputLead.LA:
                        return "I";
                    case OutputLead.LL:
                        return "III";
                    default:
                        return LeadTexts[(int)currentLead];
                }
            }
        }
        public string Lead
        {
            get
            {
                // The same mapping done by position: column 1 gives "II", column 4 gives "V1".
                return new string[] { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" }[(int)currentLead];
            }
        }
        public double Amplitude
        {
            get
            {
                return (double)numFullVol.Value;
            }
        }
        /// <summary>
        /// Taken from the selected row: row 1 gives +300, row 2 gives -300, and row 0 or no
        /// selection gives 0.
        /// </summary>
        public int DCOffset
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                    return 0;

                if (dataGridView.CurrentCell.RowIndex == TRIANGLE_POSITIVE_INDEX)
                {
                    return 300;
                }
                if (dataGridView.CurrentCell.RowIndex == TRIANGLE_NEGATIVE_INDEX)
                {
                    return (int)-300;
                }
                return 0;
            }
        }

        /// <summary>
        /// Invoked by onTestClick with this control as sender and null event args.
        /// </summary>
        public EventHandler TestRun;

        public TestSettingViewer_GB_9706_227_201_12_1_101_2_tri()
        {
            InitializeComponent();

            TestSettingViewerExtensions.TurnWindowsControlGridLocation(new Control[][]
            {
                new Control[] { labelFull, numFullLen, labelFullUnit },
            }, labelFull.Location, 1, 2);

            TestSettingViewerExtensions.TurnWindowsControlGridLocation(new Control[][]
            {
                new Control[] { btnTest, labelFullTest, numFullVol, labelFullTestUnit },
            }, btnTest.Location, 1, 2);

            // Each row starts with only its header text in column 0.
            foreach (var F in rowHeader)
                dataGridView.Rows.Add(new object[] { F });

            dataGridView.CellEnter += onDataGridViewCellEnter;
            dataGridView.CellEndEdit += onDataCellEndEdit;
            dataGridView.CellValidating += onDataGridViewCellValidating;

            // The initial selection is the reference row in the first lead column.
            dataGridView.CurrentCell = dataGridView.Rows[0].Cells[1];

            EnableUI(true);
        }
        public void RecalculateLayout()
        {
            int gridH = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
                gridH += row.Height;

            // Height is the panel plus the column headers plus every row, plus 2; with a 66-pixel
            // panel and three 24-pixel rows that is 66 + header + 72 + 2.
            this.Height = panelSignal.Height + gridH + 2;
        }
        public void EnableUI(bool enable)
        {
            numFullLen.Enabled = enable;
            btnTest.Enabled = enable;

            // The grid stays editable whatever the flag is.
            numFullVol.Enabled = enable;
        }
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement xmlResult = controller.CreateTestResultNode(xmlDoc);
            XmlElement xmlTestResult = xmlDoc.CreateElement("TestResult");
            xmlResult.AppendChild(xmlTestResult);

            // Settings are stored as the decimal text of both numeric controls and parsed back by
            // LoadTestResult.
            var Settings = new Dictionary<string, string>
            {
                { "full", numFullLen.Value.ToString() },
                { "amplitude", numFullVol.Value.ToString() }
            };
            xmlTestResult.AppendChild(controller.CreateSettingsNode(xmlDoc, Settings));

            XmlElement xmlColumns = xmlDoc.CreateElement("Columns");
            for (int columnIdx = 0; columnIdx < dataGridView.ColumnCount; columnIdx++)
            {
                XmlElement xmlColumn = xmlDoc.CreateElement("Column");
                xmlColumn.SetAttribute("name", dataGridView.Columns[columnIdx].HeaderText);
                xmlColumns.AppendChild(xmlColumn);
            }

            xmlTestResult.AppendChild(xmlColumns);

            // Commits any cell still being edited so its value is included in the output.
            dataGridView.EndEdit();
            XmlElement xmlResults = xmlDoc.CreateElement("Results");
            for (int rowIdx = 0; rowIdx < dataGridView.RowCount; rowIdx++)
            {
                XmlElement xmlResult2 = xmlDoc.CreateElement("Result");
                xmlResult2.SetAttribute("name", dataGridView.Rows[rowIdx].Cells[0].Value.ToString());

                for (int columnIdx = 1; columnIdx < dataGridView.ColumnCount; columnIdx++)
                {
                    DataGridViewCell cell = dataGridView.Rows[rowIdx].Cells[columnIdx];
                    // Read-only cells are written as "--", cells with a null value get no
                    // attribute, and empty strings are written as they are.
                    if (cell.ReadOnly)
                        xmlResult2.SetAttribute("index" + columnIdx, "--");
                    else if (cell.Value != null)
                    {
                        xmlResult2.SetAttribute("index" + columnIdx, cell.Value.ToString());
                        if (cell.Tag != null)
                            xmlResult2.SetAttribute("verdict" + columnIdx, ((int)cell.Tag == 1) ? "True" : "Fail");
                    }
                }

                xmlResults.AppendChild(xmlResult2);
            }

            xmlTestResult.AppendChild(xmlResults);

            xmlRoot.AppendChild(xmlResult);
            return true;
        }
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            var settingNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"full\"]");
            if (settingNode != null)
            {
                try
                {
                    // A parse failure, or a value outside the control's Minimum and Maximum,
                    // throws and is caught, leaving the control unchanged.
                    numFullLen.Value = (decimal)double.Parse(settingNode.InnerText);
                }
                catch (Exception) { }
            }

            settingNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"amplitude\"]");
            if (settingNode != null)
            {
                try
                {
                    numFullVol.Value = (decimal)double.Parse(settingNode.InnerText);
                }
                catch (Exception) { }
            }

            var resultNodes = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (resultNodes == null)
                return true;

            int rowIdx = 0;
            // Result nodes fill grid rows by position, not by their name attribute.
            foreach (XmlElement result in resultNodes)
            {
                for (int columnIdx = 1; columnIdx < dataGridView.ColumnCount; columnIdx++)
                {
                    DataGridViewCell cell = dataGridView.Rows[rowIdx].Cells[columnIdx];

                    // "--" entries are skipped; a missing attribute reads as an empty string and
                    // clears the cell.
                    if (result.GetAttribute("index" + columnIdx) != "--")
                        cell.Value = result.GetAttribute("index" + columnIdx);
                }
                rowIdx++;
            }

            // Verdicts are recomputed from the loaded values for every column and measurement row;
            // saved verdict attributes are not read.
            for (int columnIdx = 1; columnIdx < dataGridView.ColumnCount; columnIdx++)
            {
                for (int row = 1; row < dataGridView.RowCount; row++)
                    Verdict(dataGridView[columnIdx, TRIANGLE_FULL_ROW_INDEX], dataGridView[columnIdx, row]);
            }

            return true;
        }
        public void ClearAll()
        {
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                // Data cells get black text, a pass Tag of 1 and an empty value, while the column
                // 0 headers are kept.
                if (row.Cells == null)
                    return;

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

        public void CheckLicense() { }

        private void Verdict(DataGridViewCell vrefCell, DataGridViewCell vppCell)
        {
            // Nothing changes when either cell is empty, so an earlier colour and Tag stay as they
            // were.
            if (vrefCell == null || vrefCell.Value == null || vrefCell.Value.ToString() == "")
                return;
            if (vppCell == null || vppCell.Value == null || vppCell.Value.ToString() == "")
                return;

            double vref = vrefCell.GetCellDouble();
            double vpp = vppCell.GetCellDouble();

            // Example: a vref of 10 and a vpp of 11.5 exceed 11, so the text turns red and the Tag
            // becomes 0.
            bool pass = PASS_RANGE_MIN * vref <= vpp && vpp <= PASS_RANGE_MAX * vref;
            vppCell.Style.ForeColor = pass ? Color.Black : Color.Red;
            vppCell.Tag = (int)(pass ? 1 : 0);
        }

        #region Events handler
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 gives -1 here, but entering it moves the selection to column 1, which
            // re-enters and sets a real lead.
            currentLead = (OutputLead)(e.ColumnIndex - 1);
            if (e.ColumnIndex != 0)
            {
                currentSignalType = (e.RowIndex == 0) ? TYPE_TRIANGLE_REF : TYPE_TRIANGLE;
            }
            else
            {
                if (e.RowIndex < dataGridView.Rows.Count)
                {
                    // Setting CurrentCell directly inside CellEnter would be a reentrant call, so
                    // the move is posted to run after the event finishes.
                    this.BeginInvoke(new Action(() =>
                    {
                        dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                    }));
                }
            }
        }
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            sender.ValidateDataGridViewCellNonNegativeFloat(e, "");
        }
        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
                return;

            int columnIndex = dataGridView.CurrentCell.ColumnIndex;
            // Re-judges every measurement row in the edited column, so changing the reference
            // updates both offset rows.
            for (int row = 1; row < dataGridView.RowCount; row++)
                Verdict(dataGridView[columnIndex, TRIANGLE_FULL_ROW_INDEX], dataGridView[columnIndex, row]);
        }
        private void onTestClick(object sender, EventArgs e)
        {
            // Set before raising TestRun so that a handler reading CurrentSignalType sees the
            // full-scale request.
            currentSignalType = TYPE_TRIANGLE_FULL;
            TestRun(this, null);
        }
        #endregion
    }
}

#pragma warning restore 1591
