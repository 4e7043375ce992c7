namespace MivoZa
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Class defines the result of testing EUT to achieve whether is to meet
    /// the requirements specified in the referenced standard.
    /// </summary>
    public partial class TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_1_E : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Enumerates the parameters for output signal type.
        /// </summary>
        public enum SignalType
        {
            /// <summary>
            /// The first row of the result table.
            /// </summary>
            VREF,

            /// <summary>
            /// The second row of the result table.
            /// </summary>
            VPP
        }

        /// <summary>
        /// Static member variable that contains the tolerance of upper limit.
        /// </summary>
        private const double PASS_RANGE_UPPER = 0d;

        /// <summary>
        /// Static member variable that contains the tolerance of lower limit.
        /// </summary>
        private const double PASS_RANGE_LOWER = 0.1;

        /// <summary>
        /// Constructor.
        /// </summary>
        public TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_1_E()
        {
            this.InitializeComponent();
            // Row order is relied on: CalculateVerdict treats row 0 as the 200 ms reference and
            // row 1 as the 20 ms reading, and CurrentSignalType maps row index to SignalType.
            this.dataGridView.Rows.Add(new object[] { "200 ms" });
            this.dataGridView.Rows.Add(new object[] { "20 ms" });
            this.EnableUI(true);
        }

        /// <summary>
        /// Recalculate the layout of the user control.
        /// </summary>
        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }

            // Sizes the control to show the parameter panel, header and every row without
            // scrolling.
            this.Height = this.panelParameter.Height + height + 2;
        }

        #region ITestSettingViewer implementation.

        /// <summary>
        /// Gets the amplitude of the test signal.
        /// </summary>
        public double Amplitude
        {
            get
            {
                return (double)this.numAmp.Value;
            }
        }

        /// <summary>
        /// Gets the current enalbed the signal type for the dependency of the test.
        /// </summary>
        public SignalType CurrentSignalType
        {
            get
            {
                if (this.dataGridView.CurrentCell != null)
                {
                    // Row 0 maps to VREF and row 1 to VPP; any extra row would give an undefined
                    // enum value.
                    return (SignalType)this.dataGridView.CurrentCell.RowIndex;
                }

                return SignalType.VREF;
            }
        }

        /// <summary>
        /// Enable or disable the user interface.
        /// </summary>
        /// <param name="enable">true to enable, false to disable.</param>
        public void EnableUI(bool enable)
        {
            this.dataGridView.Enabled = enable;
        }

        #endregion

        /// <summary>
        /// Callback method called to validate the cell content.
        /// </summary>
        /// <param name="sender">The object issues the notification.</param>
        /// <param name="e">The event arguments.</param>
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        /// <summary>
        /// Saves the test results to the xml document.
        /// </summary>
        /// <param name="controller">The test controller.</param>
        /// <param name="xmlDoc">The output document.</param>
        /// <param name="xmlRoot">The parent element of the test result.</param>
        /// <returns>True if successful; false otherwise.</returns>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement resultNode = controller.CreateTestResultNode(xmlDoc);
            XmlElement testResultNode = xmlDoc.CreateElement("TestResult");
            resultNode.AppendChild(testResultNode);

            // The amplitude is formatted with the current culture.
            Dictionary<string, string> settings = new Dictionary<string,string>() 
            { 
                { "amplitude", this.Amplitude.ToString() }
            };

            testResultNode.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));

            XmlElement columnDefinitions = xmlDoc.CreateElement("Columns");

            for (int i = 0; i < this.dataGridView.ColumnCount; i++)
            {
                XmlElement column = xmlDoc.CreateElement("Column");
                column.SetAttribute("name", this.dataGridView.Columns[i].HeaderText);
                columnDefinitions.AppendChild(column);
            }

            testResultNode.AppendChild(columnDefinitions);

            // Commits a value still being typed so it is included in the report.
            this.dataGridView.EndEdit();
            XmlElement resultRoot = xmlDoc.CreateElement("Results");

            for (int row = 0; row < this.dataGridView.RowCount; row++)
            {
                XmlElement subject = xmlDoc.CreateElement("Result");
                // Column 0 always holds the label added in the constructor, so it is never null
                // here.
                subject.SetAttribute("name", this.dataGridView.Rows[row].Cells[0].Value.ToString());

                for (int column = 1; column < this.dataGridView.ColumnCount; column++)
                {
                    DataGridViewCell cell = this.dataGridView.Rows[row].Cells[column];

                    if (cell.Value != null)
                    {
                        // The attribute name "index" + column must match the one LoadTestResult
                        // reads back.
                        subject.SetAttribute("index" + column.ToString(), cell.Value.ToString());

                        if (cell.Tag != null && cell.Value.ToString() != string.Empty)
                        {
                            // Tag 1 is written as "True" and any other tag as "Fail"; cells never
                            // judged, or left empty, get no verdict attribute.
                            subject.SetAttribute("verdict" + column.ToString(), ((int)cell.Tag == 1) ? "True" : "Fail");
                        }
                    }
                }

                resultRoot.AppendChild(subject);
            }

            testResultNode.AppendChild(resultRoot);
            xmlRoot.AppendChild(resultNode);
            return true;
        }

        /// <summary>
        /// Loads the test result of this test case from a xml document.
        /// </summary>
        /// <param name="controller">The test controller.</param>
        /// <param name="xmlDoc">The output document.</param>
        /// <param name="xmlRoot">The parent element of the test result.</param>
        /// <returns>True if successful; false otherwise.</returns>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlNodeList subjectNodes = xmlRoot.SelectNodes("./TestResult/Results/Result");

            if (subjectNodes == null)
            {
                return true;
            }

            int row = 0;

            // Results are matched to grid rows by position, not by their name attribute, so they
            // must be saved in grid order.
            foreach (XmlElement xmlRow in subjectNodes)
            {
                for (int column = 1; column < this.dataGridView.ColumnCount; column++)
                {
                    DataGridViewCell cell = this.dataGridView.Rows[row].Cells[column];
                    xmlRow.GetAttribute("index" + column.ToString());
                    // GetAttribute returns an empty string for a missing attribute, which
                    // CalculateVerdict treats as no reading.
                    cell.Value = xmlRow.GetAttribute("index" + column.ToString());
                    // Verdicts are recomputed from the loaded values; saved verdict attributes are
                    // not read back.
                    this.CalculateVerdict(cell);
                }

                row++;
            }

            return true;
        }

        /// <summary>
        /// Clears the test results.
        /// </summary>
        public void ClearAll()
        {
            // Commits any pending edit first so it is not written back after clearing.
            this.dataGridView.EndEdit();

            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                int column = 0;

                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (column != 0)
                    {
                        // Only values are cleared; Tags and colours stay until the next verdict.
                        cell.Value = string.Empty;
                    }

                    column++;
                }
            }
        }

        /// <summary>
        /// Checks the license to determine what settings the test case is supported.
        /// </summary>
        public void CheckLicense()
        {
            // Resets the hidden amplitude control to 1.5, the same as its designer default.
            this.numAmp.Value = (decimal)15.0 / 10;
            this.EnableUI(true);
        }

        /// <summary>
        /// Calculates the test verdict.
        /// </summary>
        /// <param name="cell">The current cell.</param>
        /// <returns>True if the test passed; false otherwise.</returns>
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            // The verdict always lands on the 20 ms row (row 1), whichever row was edited, so
            // changing the 200 ms reference re-judges the 20 ms reading.
            DataGridViewCell V20_indexCell = this.dataGridView.Rows[1].Cells[cell.ColumnIndex];

            // With no 20 ms reading there is nothing to judge; its previous Tag and colour are
            // reset.
            if (null == V20_indexCell.Value || V20_indexCell.Value.ToString() == string.Empty)
            {
                V20_indexCell.Tag = null;
                V20_indexCell.Style.ForeColor = Color.Black;
                return false;
            }

            // When the given cell has never held a value but a 20 ms reading exists, the 20 ms
            // reading is shown as a pass in black.
            if (cell.Value == null)
            {
                if (V20_indexCell.Value.ToString() != string.Empty)
                {
                    V20_indexCell.Tag = 1;
                    V20_indexCell.Style.ForeColor = Color.Black;
                }

                return false;
            }

            if (cell.Value.ToString() == string.Empty)
            {
                return false;
            }

            DataGridViewCell V200_indexCell = this.dataGridView.Rows[0].Cells[cell.ColumnIndex];

            if (null == V200_indexCell)
            {
                return false;
            }

            if (null == V200_indexCell.Value || V200_indexCell.Value.ToString() == string.Empty)
            {
                return false;
            }

            // Both readings must parse as doubles in the current culture; Double.Parse throws
            // otherwise.
            double adjusted_200_value = Double.Parse(V200_indexCell.Value.ToString());
            // Pass band is 90–100% of the 200 ms reading: a 10.0 mV reference gives 9.0 to 10.0
            // mV, so 9.5 passes and 8.9 or 10.1 fails.
            double lowerLimit = adjusted_200_value * (1 - (TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_1_E.PASS_RANGE_LOWER));
            double upperLimit = adjusted_200_value * (1 + (TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_1_E.PASS_RANGE_UPPER));
            double actualValue = Double.Parse(V20_indexCell.Value.ToString());
            bool pass = lowerLimit <= actualValue && actualValue <= upperLimit;
            V20_indexCell.Style.ForeColor = pass ? Color.Black : Color.Red;
            V20_indexCell.Tag = pass ? 1 : 0;
            return pass;
        }

        /// <summary>
        /// Callback method called when cell entered.
        /// Making the cell curren after selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 holds the read-only pulse label, so focus is moved to the Vpp cell of the
            // same row.
            if (0 == e.ColumnIndex && e.RowIndex < this.dataGridView.Rows.Count)
            {
                // Setting CurrentCell directly inside CellEnter is a reentrant call the grid
                // rejects, so the move is deferred until the event has finished.
                this.BeginInvoke(new Action(delegate()
                {
                    this.dataGridView.CurrentCell = this.dataGridView.Rows[e.RowIndex].Cells[1];         
                }));
            }
        }

        /// <summary>
        /// Callback method called the cell edit finished.
        /// calculate the verdict of the current cell.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (null == this.dataGridView.CurrentCell)
            {
                return;
            }

            this.CalculateVerdict(this.dataGridView.CurrentCell);
        }

        /// <summary>
        /// Callback method called when the amplitude of test signal changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onAmpValueChanged(object sender, EventArgs e)
        {
        }
    }
}
