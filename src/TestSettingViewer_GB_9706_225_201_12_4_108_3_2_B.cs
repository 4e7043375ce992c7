/*
 * Provides the record-speed test editor for one measurement, the length of eight cycle intervals,
 * at 25 and 50 mm/s, plus an amplitude setting. The user types a length per speed row. After each
 * edit, after loading and when clearing, CalculateVerdict checks the value against that row's
 * inclusive range and sets the cell's colour and its Tag (1 pass, 0 fail, null when empty).
 * SaveTestResult writes the amplitude, headers, values and Tag verdicts to XML, and LoadTestResult
 * reads them back and recomputes the verdicts. The premium licence flag decides whether the
 * amplitude can be edited or loaded.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_225_201_12_4_108_3_2_B : UserControl, ITestSettingViewer
    {

        public TestSettingViewer_GB_9706_225_201_12_4_108_3_2_B()
        {
            InitializeComponent();
            // Row 0 selects the 25 mm/s range and text, and any other row selects the 50 mm/s
            // ones.
            dataGridView.Rows.Add(new object[] { "25mm/s" });
            dataGridView.Rows.Add(new object[] { "50mm/s" });
            EnableUI(true);
        }

        public void RecalculateLayout()
        {
            // Height is the panel, the header, every row and 2 extra pixels. With a 25-pixel
            // header and two 24-pixel rows that is 34 + 25 + 48 + 2 = 109.
            int viewerHeight = panelSetting.Height + dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                viewerHeight += row.Height;
            }
            this.Height = viewerHeight + 2;
        }

        public void EnableUI(bool enable)
        {
            dataGridView.Enabled = enable;
            // The amplitude box is editable only when the control is enabled and the premium
            // licence flag is set.
            numAmp.Enabled = enable && Licence.SupportAssistantGB9706_225_2021_premium;
        }

        public double Amplitude
        {
            // Converts through the decimal's text. Formatting and parsing both use the current
            // culture.
            get { return double.Parse(numAmp.Value.ToString()); }
        }

        public String TestString
        {
            get
            {
                if (dataGridView.CurrentCell == null) return "";
                string[] items = {
					"在 25mm/s 的记录速度下，测量八个连续的脉冲波或八个周期间隔的长度，确保任意九个连续脉冲 ／ 组合之间的八个间隔在不参考记录纸上的刻度的情况下，长度 为  95 mm ~ 105 mm。",
					"在 50mm/s 的记录速度下，测量八个连续的脉冲波或八个周期间隔的长度，确保任意九个连续脉冲 ／ 组合之间的八个间隔在不参考记录纸上的刻度的情况下，长度 为  190 mm ~ 210 mm。"
				};
                // Only the row chooses the text, so the label cell and the data cell of a row give
                // the same one.
                return items[dataGridView.CurrentCell.RowIndex];
            }
        }
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // create and add test reuslt xml
            XmlElement testResult = controller.CreateTestResultNode(xmlDoc);
            // Output nests TestResult inside the controller's node, holding Settings, Columns and
            // Results in that order.
            XmlElement xmlTestResult = xmlDoc.CreateElement("TestResult");
            testResult.AppendChild(xmlTestResult);

            // create and add amplitude
            Dictionary<String, String> settings = new Dictionary<String, String>();
            settings["amplitude"] = Amplitude.ToString();
            xmlTestResult.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));

            // create and add column names and count
            XmlElement columns = xmlDoc.CreateElement("Columns");
            for (int col = 0; col < dataGridView.ColumnCount; col++)
            {
                XmlElement column = xmlDoc.CreateElement("Column");
                column.SetAttribute("name", dataGridView.Columns[col].HeaderText);
                columns.AppendChild(column);
            }
            xmlTestResult.AppendChild(columns);

            // create and add test reuslts
            dataGridView.EndEdit();
            // The EndEdit call above commits any cell still being typed, so its value is saved.
            XmlElement results = xmlDoc.CreateElement("Results");
            for (int row = 0; row < dataGridView.RowCount; row++)
            {
                XmlElement result = xmlDoc.CreateElement("Result");
                // Column 0's label becomes the Result name. Null cells are skipped, while cleared
                // cells ("") write an empty index1 attribute.
                result.SetAttribute("name", dataGridView.Rows[row].Cells[0].Value.ToString());
                for (int col = 1; col < dataGridView.ColumnCount; col++)
                {
                    DataGridViewCell cell = dataGridView.Rows[row].Cells[col];
                    if (cell.Value == null) continue;
                    result.SetAttribute("index" + col.ToString(), cell.Value.ToString());
                    if (cell.Tag == null) continue;
                    // A Tag of 1 writes "True" and a Tag of 0 writes "Fail". A null Tag writes no
                    // verdict attribute.
                    result.SetAttribute("verdict" + col.ToString(), (int)cell.Tag == 1 ? "True" : "Fail");
                }
                results.AppendChild(result);
            }
            xmlTestResult.AppendChild(results);
            xmlRoot.AppendChild(testResult);

            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // only premium image allows load amplitude
            if (Licence.SupportAssistantGB9706_225_2021_premium)
            {
                // load amplitude
                XmlNode amplitudeNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"amplitude\"]");
                // If the amplitude setting is missing, the current value is kept. Text that fails
                // to parse or lies outside the box's range is dropped by the catch below.
                if (amplitudeNode != null)
                {
                    try
                    {
                        numAmp.Value = decimal.Parse(amplitudeNode.InnerText);
                    }
                    catch (Exception)
                    {
                        //avoid input error
                    }
                }
            }
        

            // load result
            XmlNodeList nodes = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (nodes == null)
                return true;
            int row = 0;
            // The n-th Result element fills the n-th grid row in document order. A missing index1
            // attribute comes back as an empty string.
            foreach (XmlElement node in nodes)
            {
                for (int col = 1; col < dataGridView.ColumnCount; col++)
                {
                    DataGridViewCell cell = dataGridView.Rows[row].Cells[col];
                    cell.Value = node.GetAttribute("index" + col.ToString());
                    // Verdicts are recomputed from the loaded values. An empty value resets the
                    // cell's colour and Tag.
                    CalculateVerdict(cell);
                }
                row++;
            }

            return true;
        }

        public void ClearAll()
        {
            dataGridView.EndEdit();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int index = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (index == 0) //ignore first colume
                    {
                        index++;
                        continue;
                    }
                    cell.Value = "";
                    // CalculateVerdict on the now-empty cell turns it black and clears its Tag, so
                    // saving writes no verdict for it.
                    CalculateVerdict(cell);
                    index++;
                }
            }
        }

        public void CheckLicense()
        {
            if (!Licence.SupportAssistantGB9706_225_2021_premium)
            {
                // Without the premium licence the amplitude is forced to 1, and EnableUI then
                // keeps the box disabled.
                numAmp.Value = 1;//1mv
            }
            EnableUI(true);
        }

        #region Private
        private const int SPEED_25_INDEX = 0;
        private const int SPEED_50_INDEX = 1;

        /// <summary>
        /// Inclusive bounds are 95 to 105 for row 0 and 190 to 210 for every other row, matching
        /// the TestString texts.
        /// </summary>
        private double PASS_SPEED_25_MIN = 95;
        private double PASS_SPEED_25_MAX = 105;
        private double PASS_SPEED_50_MIN = 190;
        private double PASS_SPEED_50_MAX = 210;

        private bool CalculateVerdict(DataGridViewCell cell)
        {
            if ((cell.Value == null) || (cell.Value.ToString() == ""))
            {
                // An empty cell is reset rather than judged, which ClearAll and loading rely on to
                // drop an old verdict.
                cell.Style.ForeColor = Color.Black;
                cell.Tag = null;
                return false;
            }
            double d = double.Parse(cell.Value.ToString());
            bool pass = false;
            if (cell.RowIndex == 0)
            {
                // For example, row 1 value 200 checks 190 <= 200 <= 210 and passes, so the text is
                // black and the Tag is 1. A value of 211 turns red with Tag 0.
                pass = (PASS_SPEED_25_MIN <= d) && (d <= PASS_SPEED_25_MAX);
            }
            else
            {
                pass = (PASS_SPEED_50_MIN <= d) && (d <= PASS_SPEED_50_MAX);
            }
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;
            return pass;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Checking of the typed text is handed to the ValidateDataGridViewCellNonNegativeFloat
            // extension on the sender.
            sender.ValidateDataGridViewCellNonNegativeFloat(e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Only the read-only label column redirects focus, moving it to the data column of the
            // same row.
            if (e.ColumnIndex != 0) return;
            if (e.RowIndex >= dataGridView.Rows.Count) return;
            // Deferred with BeginInvoke because setting CurrentCell while the grid is still
            // raising CellEnter is a reentrant current-cell change.
            this.BeginInvoke(new Action(() =>
            {
                dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
            }));
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }
            // Judges the grid's current cell rather than the cell named by the event's indices.
            CalculateVerdict(dataGridView.CurrentCell);
        }
        #endregion

    }
}
