/*
 * Shows a two-row grid, one row for 50 Hz and one for 60 Hz, where each row takes a Pass/Fail
 * choice, plus a pair of radio buttons that pick the test frequency. The constructor adds the rows
 * after InitializeComponent has built the columns. SaveTestResult writes the frequency, the column
 * headers and each row's verdict into a TestResult element, and LoadTestResult reads them back by
 * position. All state lives in the grid and the radio buttons; the class keeps no fields of its
 * own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_225_201_12_4_105_2 : UserControl, ITestSettingViewer
    {
        #region NestedTypes
        #endregion

        #region Memeber Fields
        #endregion

        //Constructor.
        public TestSettingViewer_GB_9706_225_201_12_4_105_2()
        {
            // InitializeComponent must run first because Rows.Add needs both columns to exist;
            // each call fills only column 0 and leaves the verdict combo cell empty.
            InitializeComponent();
            dataGridView.Rows.Add("50 Hz (5分钟内三次)");
            dataGridView.Rows.Add("60 Hz (5分钟内三次)");
        }

        #region ITestSettingViewer
        /// <summary>
        /// Recalculate the layout and geometry for the view.
        /// </summary>
        public void RecalculateLayout()
        {
            // The header height plus every row's height, plus the panel and 2 pixels; for example,
            // headers 25 and two rows of 24 give 73, then a 23 panel makes the height 98.
            int gridHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
                gridHeight += row.Height;
            Height = panelParameter.Height + gridHeight + 2;
        }

        /// <summary>
        /// Frequency to test
        /// </summary>
        public int Frequency { get { return radioFrequency50.Checked ? 50 : 60; } }

        /// <summary>
        /// Change the control enable state.
        /// </summary>
        /// <param name="enable"></param>
        public void EnableUI(bool enable)
        {
            // Only the frequency choice is locked; the grid stays editable either way.
            radioFrequency50.Enabled = enable;
            radioFrequency60.Enabled = enable;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The controller's test node holds one TestResult element with Settings, Columns and
            // Results children, and it is attached to xmlRoot only at the end.
            XmlElement xmlTest = controller.CreateTestResultNode(xmlDoc);
            XmlElement xmlEle = xmlDoc.CreateElement("TestResult");
            xmlTest.AppendChild(xmlEle);

            Dictionary<string, string> settings = new Dictionary<string, string>();
            // Frequency is only ever 50 or 60, so the saved text is "50" or "60", which
            // LoadTestResult compares with "50".
            settings["testfrequency"] = Frequency.ToString(); ;
            xmlEle.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));

            //Columns
            var xmlColumns = xmlDoc.CreateElement("Columns");
            for (int i = 0; i < dataGridView.ColumnCount; i++)
            {
                var xmlCol = xmlDoc.CreateElement("Column");
                xmlCol.SetAttribute("name", dataGridView.Columns[i].HeaderText);
                xmlColumns.AppendChild(xmlCol);
            }
            xmlEle.AppendChild(xmlColumns);

            // Commits a combo edit still in progress so the loop below reads the chosen value.
            dataGridView.EndEdit();
            var xmlResults = xmlDoc.CreateElement("Results");
            for (int r = 0; r < dataGridView.RowCount; r++)
            {
                var xmlResult = xmlDoc.CreateElement("Result");
                // Column 0 holds the row label set in the constructor.
                xmlResult.SetAttribute("name", dataGridView.Rows[r].Cells[0].Value.ToString());

                var cell = dataGridView.Rows[r].Cells[1];
                // A row with no choice gets no verdict attribute, while picking the blank item
                // writes verdict="".
                if(cell.Value != null)
                    xmlResult.SetAttribute("verdict", cell.Value.ToString());

                xmlResults.AppendChild(xmlResult);
            }
            xmlEle.AppendChild(xmlResults);

            xmlRoot.AppendChild(xmlTest);
            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            //Load settings.
            var xmlSetting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"testfrequency\"]");
            if(xmlSetting != null)
            {
                try
                {
                    // Any text other than "50" selects 60 Hz.
                    var is50 = xmlSetting.InnerText == "50";
                    radioFrequency50.Checked = is50;
                    radioFrequency60.Checked = !is50;
                }
                catch (Exception) { }
            }

            XmlNodeList xmlResults = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (xmlResults == null)
                return true;

            // The Nth Result element fills row N and its name attribute is not compared; a missing
            // verdict attribute reads as "", which is the combo's blank item.
            int i = 0;
            foreach (XmlElement ele in xmlResults)
            {
                dataGridView.Rows[i].Cells[1].Value = ele.GetAttribute("verdict");
                i++;
            }
            return true;
        }

        public void ClearAll()
        {
            // Setting each verdict to null makes a later save leave out the verdict attribute.
            dataGridView.EndEdit();
            for (int r = 0; r < dataGridView.RowCount; r++)
                dataGridView.Rows[r].Cells[1].Value = null;
        }

        public void CheckLicense()
        {
        }
        #endregion

        #region Callbacks
        /// <summary>
        /// Skip the read-only first column and enter the result cell of the current row.
        /// </summary>
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // When focus lands on the read-only label column it moves to column 1 of the same row;
            // BeginInvoke delays the move until the current cell change has finished.
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
                BeginInvoke(new Action(() => { dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1]; }));
        }

        #endregion
    }
}
