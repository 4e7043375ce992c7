/*
 * A user control that records a Pass, Fail or blank verdict for each of two fixed rows, one for 50
 * Hz and one for 60 Hz, alongside a radio-button choice of test frequency. SaveTestResult wraps
 * the chosen frequency, the column headers and each row's verdict in a node obtained from the
 * controller. LoadTestResult reads the frequency and verdicts back, assigning verdicts to rows by
 * position, so it relies on the row order set in the constructor. ClearAll blanks the verdicts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_25_201_12_4_105_2 : UserControl, ITestSettingViewer
    {
        public TestSettingViewer_IEC_60601_2_25_201_12_4_105_2()
        {
            InitializeComponent();

            // Row order matters: LoadTestResult fills verdicts by index, so the first saved Result
            // lands on this 50 Hz row.
            dataGridView.Rows.Add(new object[] { "50 Hz (3 times within 5 minutes)" });
            dataGridView.Rows.Add(new object[] { "60 Hz (3 times within 5 minutes)" });
        }

        public void RecalculateLayout()
        {
            int heightDataGridView = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                heightDataGridView += row.Height;
            }
            // Sums the header and every row height, then adds the parameter panel and 2 pixels;
            // e.g. a 25 header plus two 24 rows plus the 23 panel gives 122.
            this.Height = panelParameter.Height + heightDataGridView + 2;
        }

        public int Frequency
        {
            get
            {
                // Any state where the 50 Hz button is unchecked reports 60.
                return radioFrequency50.Checked ? 50 : 60;
            }
        }

        /// <summary>
        /// Only the frequency buttons are toggled; the verdict grid remains editable.
        /// </summary>
        public void EnableUI(bool enable)
        {
            radioFrequency50.Enabled = enable;
            radioFrequency60.Enabled = enable;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement tempXml = controller.CreateTestResultNode(xmlDoc);
            XmlElement resultElement = xmlDoc.CreateElement("TestResult");
            tempXml.AppendChild(resultElement);

            // Backup the information of Current Test Setting, Test Frequency
            var settings = new Dictionary<string, string> { { "testfrequency", Frequency.ToString() } };
            resultElement.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));


            // Columns
            XmlElement colElement = xmlDoc.CreateElement("Columns");
            for (int i = 0; i < dataGridView.ColumnCount; i++)
            {
                XmlElement col = xmlDoc.CreateElement("Column");
                col.SetAttribute("name", dataGridView.Columns[i].HeaderText.ToString());
                colElement.AppendChild(col);
            }
            resultElement.AppendChild(colElement);

            // Results
            dataGridView.EndEdit();
            XmlElement dataElement = xmlDoc.CreateElement("Results");
            // The preceding EndEdit commits a verdict still being edited, so it is included here.
            for (int row = 0; row < dataGridView.RowCount; row++)
            {
                XmlElement entry = xmlDoc.CreateElement("Result");
                entry.SetAttribute("name", dataGridView.Rows[row].Cells[0].Value.ToString());
                // A null verdict, as left by ClearAll, omits the verdict attribute entirely.
                if (dataGridView.Rows[row].Cells[1].Value != null)
                    entry.SetAttribute("verdict", dataGridView.Rows[row].Cells[1].Value.ToString());
                dataElement.AppendChild(entry);
            }
            resultElement.AppendChild(dataElement);

            xmlRoot.AppendChild(tempXml);
            return true;
        }

        public bool LoadTestResult(ITestController controller, System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlRoot)
        {
            // Load the information of Current Test Setting, Test Frequency
            var frequencyXml = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"testfrequency\"]");
			if (frequencyXml != null)
            {
                try
                {
                    // Any text other than exactly "50" selects 60 Hz.
                    bool test50 = frequencyXml.InnerText == "50";
                    radioFrequency50.Checked = test50;
                    radioFrequency60.Checked = !test50;
                }
                catch (Exception)
                { }
            }
            
            // Test Verdict
            XmlNodeList nodes = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (nodes == null) 
                return true;
            int count = 0;
            foreach (XmlElement entry in nodes)
            {
                // GetAttribute returns an empty string when verdict is absent, which matches the
                // blank combo item.
                dataGridView.Rows[count].Cells[1].Value = entry.GetAttribute("verdict");
                count++;
            }
            return true;
        }

        public void ClearAll()
        {
            dataGridView.EndEdit();
            // Setting null rather than an empty string makes SaveTestResult omit the attribute.
            for (int row = 0; row < dataGridView.RowCount; row++)
                dataGridView.Rows[row].Cells[1].Value = null;
        }

        public void CheckLicense() { }

        // to make the drag-select function working properly
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering the read-only name column moves focus to the verdict cell of the same row;
            // BeginInvoke defers this until CellEnter finishes, since CurrentCell cannot be
            // changed reentrantly inside it.
            if (e.ColumnIndex==0 && e.RowIndex<dataGridView.Rows.Count)
            {
                BeginInvoke(new System.Action(() => dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1])); 
            }
        }
    }
}
