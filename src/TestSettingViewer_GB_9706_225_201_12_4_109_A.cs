/*
 * Shows a two-row grid of per-lead readings for a pacing-pulse test, plus an amplitude box, and
 * judges each reading against fixed limits. A typed value passes onDataGridViewCellValidating,
 * then onDataCellEndEdit runs CalculateVerdict, which colours the cell and stores 1 or 0 in its
 * Tag. SaveTestResult writes the values and Tags to XML. LoadTestResult writes values back into
 * cells and reruns CalculateVerdict. The selected cell drives OuputLead, MeasureLead and
 * TestString: its column picks the lead and its row picks the item text, so the order of the
 * constructor's rows must match BEFORE_INDEX, AFTER_INDEX and testStrings.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.Drawing;

namespace MivoZa
{
    /// <summary>
    /// 12.4.109 脉冲尖峰和过压 / 完整测试用户控件
    /// </summary>
    public partial class TestSettingViewer_GB_9706_225_201_12_4_109_A : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Inclusive upper limit for row 0; for example 1.0 passes and 1.01 fails.
        /// </summary>
        private double PASS_BEFORE = 1;
        /// <summary>
        /// Row 1 passes only within 9 to 11 inclusive; for example 8.9 fails and 11 passes.
        /// </summary>
        private double PASS_AFTER_MIN = 9;
        private double PASS_AFTER_MAX = 11;

        /// <summary>
        /// Indexed by grid column minus one, because column 0 holds the item names; column 1
        /// (R(RA)) gives "RA" and column 4 gives "V1". Its nine entries match the nine lead
        /// columns.
        /// </summary>
        private string[] outputLead = new string[] { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        /// <summary>
        /// Parallel to outputLead for the same column; for example, column 1 gives "II" and column
        /// 2 gives "I".
        /// </summary>
        private string[] measureLead = new string[] { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };

        /// <summary>
        /// Grid row indices, matching the order of Rows.Add in the constructor.
        /// </summary>
        private const int BEFORE_INDEX = 0;
        private const int AFTER_INDEX = 1;

        #region Constructors

        /// <summary>
        /// constructor
        /// </summary>
        public TestSettingViewer_GB_9706_225_201_12_4_109_A()
        {
            InitializeComponent();
            // Only column 0 is filled, so the lead cells start with a null Value, which
            // SaveTestResult skips.
            this.dataGridView.Rows.Add(new object[] { "脉冲起始前 2 mm 与后 3 mm 差异" });
            this.dataGridView.Rows.Add(new object[] { "脉冲后 3 mm 正弦波峰对谷幅度" });
            // Goes through EnableUI so numAmp gets the licence gating from the start.
            this.EnableUI(true);
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// 重新计算组件的布局高度
        /// </summary>
        public void RecalculateLayout()
        {
            // Sums the docked panel, the column header and every row, so the control's height
            // follows the number and height of the rows.
            int height = this.panelSetting.Height + this.dataGridView.ColumnHeadersHeight;

            foreach (DataGridViewRow row in this.dataGridView.Rows)
            { height += row.Height; }

            this.Height = height + 2;
        }

        /// <summary>
        /// 是否使能控件
        /// </summary>
        /// <param name="enable"></param>
        public void EnableUI(bool enable)
        {
            this.dataGridView.Enabled = enable;
            // The grid follows only the enable argument, but numAmp also needs the premium licence
            // flag.
            this.numAmp.Enabled = enable && Licence.SupportAssistantGB9706_225_2021_premium;
        }

        /// <summary>
        /// 测试用的输入振幅
        /// </summary>
        public double Amplitude
        {
            get
            {
                // Round-trips through a string; the Designer limits numAmp to -40..40 with two
                // decimals.
                return double.Parse(this.numAmp.Value.ToString());
            }
        }

        /// <summary>
        /// 报告输出的导联
        /// </summary>
        public string OuputLead
        {
            get
            {
                // With no selection, or with the name column selected, this returns an empty
                // string instead of reading outputLead at index -1.
                if (this.dataGridView.CurrentCell == null || this.dataGridView.CurrentCell.ColumnIndex < 1)
                {
                    return "";
                }

                int column = this.dataGridView.CurrentCell.ColumnIndex;
                string result = this.outputLead[column - 1];
                return result;
            }
        }

        /// <summary>
        /// 工装额外测量的导联
        /// </summary>
        public string MeasureLead
        {
            get
            {
                if (this.dataGridView.CurrentCell == null || this.dataGridView.CurrentCell.ColumnIndex < 1)
                {
                    return "";
                }

                int column = this.dataGridView.CurrentCell.ColumnIndex;
                string result = this.measureLead[column - 1];
                return result;
            }
        }

        /// <summary>
        /// 输出待输出报告的每一个检查项目的文本
        /// </summary>
        public string TestString
        {
            get
            {
                // Only null is checked; the row index picks the text, so row 0 gives the first
                // item's sentence.
                if (this.dataGridView.CurrentCell == null)
                {
                    return "";
                }

                int row = this.dataGridView.CurrentCell.RowIndex;
                string[] testStrings = new string[]
                {
                    "在每一个起搏脉冲起始前 2 mm的位置与脉冲起始后 3 mm 位置，正弦波信号顶点差异不应偏离超过 1 mm。",
                    "在每一个起搏器脉冲之后 3mm (120ms) 处，测量正弦信号峰~谷值应为 9 mm ~ 11 mm (信号偏差不超过 ±10%)。",
                };

                string result = testStrings[row];
                return result;
            }
        }

        /// <summary>
        /// 保存测试记录到 xml 中
        /// </summary>
        /// <param name="xmlDoc">结点的目标文档</param>
        /// <param name="xmlRoot">保存目标结点</param>
        /// <returns></returns>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Builds TestResult under the controller's node, with Settings, Columns and Results as
            // children, and attaches it to xmlRoot only at the end.
            XmlElement xmlTestResult = controller.CreateTestResultNode(xmlDoc);
            XmlElement xmlResult = xmlDoc.CreateElement("TestResult");
            xmlTestResult.AppendChild(xmlResult);
            {
                // save the settings
                Dictionary<string, string> settings = new Dictionary<string, string>();
                // Written with the current culture's double formatting; LoadTestResult reads it
                // back with decimal.Parse.
                settings["amplitude"] = this.Amplitude.ToString();
                xmlResult.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));
            }

            {   // save the column name
                XmlElement xmlColumns = xmlDoc.CreateElement("Columns");
                // Includes the header of column 0, the item-name column.
                for (int i = 0; i < this.dataGridView.ColumnCount; i++)
                {
                    XmlElement xmlColumn = xmlDoc.CreateElement("Column");
                    xmlColumn.SetAttribute("name", this.dataGridView.Columns[i].HeaderText);
                    xmlColumns.AppendChild(xmlColumn);
                }
                xmlResult.AppendChild(xmlColumns);
            }

            // save the result
            this.dataGridView.EndEdit();
            XmlElement xmlResults = xmlDoc.CreateElement("Results");
            // The EndEdit call above commits a cell that is still being typed, so its value is
            // included.
            for (int i = 0; i < this.dataGridView.RowCount; i++)
            {
                XmlElement xmlResultRow = xmlDoc.CreateElement("Result");
                xmlResultRow.SetAttribute("name", this.dataGridView.Rows[i].Cells[0].Value.ToString());
                for (int j = 1; j < this.dataGridView.ColumnCount; j++)
                {
                    DataGridViewCell cell = this.dataGridView.Rows[i].Cells[j];
                    // Null cells are skipped, but the empty strings left by ClearAll are still
                    // written. A verdict is written only when CalculateVerdict has set a Tag: 1
                    // gives "True" and 0 gives "Fail".
                    if (cell.Value != null)
                    {
                        xmlResultRow.SetAttribute("index" + j.ToString(), cell.Value.ToString());
                        if (cell.Tag != null)
                        {
                            xmlResultRow.SetAttribute("verdict" + j.ToString(), (((int)cell.Tag) == 1) ? "True" : "Fail");
                        }
                    }
                }

                xmlResults.AppendChild(xmlResultRow);
            }
            xmlResult.AppendChild(xmlResults);

            xmlRoot.AppendChild(xmlTestResult);
            return true;
        }

        /// <summary>
        /// 从 xml 结点中加载测试记录
        /// </summary>
        /// <param name="xmlDoc">结点的目标文档</param>
        /// <param name="xmlRoot">保存目标结点</param>
        /// <returns></returns>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Without the premium flag, the stored amplitude is ignored and numAmp keeps its
            // current value.
            if (Licence.SupportAssistantGB9706_225_2021_premium)
            {
                XmlNode xmlSetting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"amplitude\"]");
                if (xmlSetting != null)
                {
                    try
                    {
                        // A parse failure, or a value outside -40..40 that numAmp rejects, is
                        // swallowed and leaves the amplitude unchanged.
                        this.numAmp.Value = decimal.Parse(xmlSetting.InnerText);
                    }
                    catch (Exception)
                    { }
                }
            }

            // load data
            XmlNodeList xmlResults = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (xmlResults == null)
            {
                return true;
            }

            // Result elements are mapped to grid rows in document order: the first goes to row 0
            // and the second to row 1.
            int i = 0;
            foreach (XmlElement xmlResult in xmlResults)
            {
                for (int j = 1; j < this.dataGridView.ColumnCount; j++)
                {
                    DataGridViewCell cell = this.dataGridView.Rows[i].Cells[j];
                    // A missing attribute yields an empty string, which CalculateVerdict skips, so
                    // the cell keeps the black colour and null Tag that ClearAll gave it.
                    cell.Value = xmlResult.GetAttribute("index" + j.ToString());
                    // The colour and Tag are recomputed from the value; the verdict attributes in
                    // the XML are not read.
                    this.CalculateVerdict(cell);
                }
                ++i;
            }

            return true;
        }

        /// <summary>
        /// 清除所有的显示数据
        /// </summary>
        public void ClearAll()
        {
            // Ends any active edit first, so the editor cannot write its text back after the cells
            // are cleared.
            this.dataGridView.EndEdit();
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                int column = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Column 0 keeps its item names; every other cell goes back to the unjudged
                    // state.
                    if (column != 0)
                    {
                        cell.Value = "";
                        cell.Tag = null;
                        cell.Style.ForeColor = Color.Black;
                    }
                    ++column;
                }
            }
        }

        /// <summary>
        /// 检查控件的使能状态
        /// </summary>
        public void CheckLicense()
        {
            if (!Licence.SupportAssistantGB9706_225_2021_premium)
            {
                // Without the premium licence, the amplitude is forced back to 1, the Designer
                // default.
                numAmp.Value = 1;
            }
            this.EnableUI(true);
        }

        #endregion Public Methods

        #region Private Methods

        private bool CalculateVerdict(DataGridViewCell cell)
        {
            // Empty or null cells return false and leave the colour and Tag untouched.
            if (cell.Value == null || cell.Value.ToString() == "")
            {
                return false;
            }

            double value = double.Parse(cell.Value.ToString());
            bool result = false;

            // Every row other than BEFORE_INDEX uses the 9..11 range.
            if (cell.RowIndex == BEFORE_INDEX)
            {
                result = value <= PASS_BEFORE;
            }
            else
            {
                result = PASS_AFTER_MIN <= value && value <= PASS_AFTER_MAX;
            }

            cell.Style.ForeColor = result ? Color.Black : Color.Red;
            // SaveTestResult reads this Tag to write the verdict attribute.
            cell.Tag = result ? 1 : 0;
            return result;
        }

        // 检查输入的合法性
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Rejects input that is not a non-negative number, before CalculateVerdict parses it.
            sender.ValidateDataGridViewCellNonNegativeFloat(e, "");
        }

        // 只保留单击第一列时，转到第二列的动作
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking a name cell moves the selection to that row's first lead column.
            if (e.ColumnIndex == 0 && e.RowIndex < this.dataGridView.Rows.Count)
            {
                // 以异步调用的方式跳到第 2 列, 不然会导致第一列不能编辑
                BeginInvoke(new Action(() =>
                {
                    // Keeps CurrentCell off column 0, so OuputLead and MeasureLead return a lead
                    // after the click.
                    this.dataGridView.CurrentCell = this.dataGridView.Rows[e.RowIndex].Cells[1];
                }));
            }
        }

        // 数据编辑完成后马上尝试做出规格判断
        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // CurrentCell is still the cell just edited when this event fires, so only that cell
            // is judged again.
            if (this.dataGridView.CurrentCell == null) { return; }
            this.CalculateVerdict(this.dataGridView.CurrentCell);
        }

        #endregion Private Methods
    }
}
