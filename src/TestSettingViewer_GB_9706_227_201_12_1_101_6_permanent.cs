/*
 * A user control for recording the displayed signal height, in mm, at each of six gains, judging
 * each entry against a fixed band, and saving or restoring the results as XML. The constructor
 * adds one data row and tags each gain checkbox with a GainData holding its test amplitude, gain
 * and grid column. Ticking or unticking a gain greys out or unlocks that column's cell and moves
 * the current cell to an editable one. Finishing an edit stores a pass/fail verdict in the cell's
 * Tag and colour, and SaveTestResult and LoadTestResult carry settings, headers and values through
 * XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_227_201_12_1_101_6_permanent : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Lower end of the inclusive pass band for an entered height; 9.0 passes and 8.99 fails.
        /// </summary>
        private const double PASS_MIN = 9.0;

        private const double PASS_MAX = 11.0;
        /// <summary>
        /// The order must match grid columns 1 to 6, because Amplitude looks up checkboxList[column
        /// - 1].
        /// </summary>
        private List<CheckBox> checkboxList;  // 方便批量控制
        /// <summary>
        /// Because this is a struct, assigning it to a Tag boxes a copy, so the constructor can
        /// reuse one variable for all six checkboxes.
        /// </summary>
        private struct GainData
        {
            private double amplitude;//mV
            private double gain;//mm/mV
            private int colIndex;
            public double Amplitude
            {
                get { return amplitude; }
                set { amplitude = value; }
            }
            public int ColIndex
            {
                get { return colIndex; }
                set { colIndex = value; }
            }
            public double Gain
            {
                get { return gain; }
                set { gain = value; }
            }
        }

        public TestSettingViewer_GB_9706_227_201_12_1_101_6_permanent()
        {
            this.InitializeComponent();
            
            // 增加行/列
            dataGridView.Rows.Add(new Object[] { "显示信号幅度(mm)" }); //1
            // Each amplitude times its gain comes to 10 mm (4 × 2.5, 2 × 5, 1 × 10, 0.5 × 20, 0.25
            // × 40, 0.2 × 50), which is the centre of the 9 to 11 pass band.
            GainData gainCache = new GainData();
            gainCache.Amplitude = 4.0;//mV
            gainCache.Gain = 2.5;//mm/mV
            gainCache.ColIndex = 1;
            checkBox2_5.Tag = gainCache;
            gainCache.Amplitude = 2.0;//mV
            gainCache.Gain = 5.0;//mm/mV
            gainCache.ColIndex = 2;
            checkBox5.Tag = gainCache;
            gainCache.Amplitude = 1.0;//mV
            gainCache.Gain = 10.0;//mm/mV
            gainCache.ColIndex = 3;
            checkBox10.Tag = gainCache;
            gainCache.Amplitude = 0.5;//mV
            gainCache.Gain = 20.0;//mm/mV
            gainCache.ColIndex = 4;
            checkBox20.Tag = gainCache;
            gainCache.Amplitude = 0.25;//mV
            gainCache.Gain = 40.0;//mm/mV
            gainCache.ColIndex = 5;
            checkBox40.Tag = gainCache;
            gainCache.Amplitude = 0.20;//mV
            gainCache.Gain = 50.0;//mm/mV
            gainCache.ColIndex = 6;
            checkBox50.Tag = gainCache;
            checkboxList =new List<CheckBox>();
            checkboxList.Add(checkBox2_5);
            checkboxList.Add(checkBox5);
            checkboxList.Add(checkBox10);
            checkboxList.Add(checkBox20);
            checkboxList.Add(checkBox40);
            checkboxList.Add(checkBox50);
            
            // Must run after the row is added and every Tag is set, since it reads both; with only
            // checkBox10 checked at start, only column 3 is editable.
            SetNotUseCell();
            // Enables checkBox10 as well, but its AutoCheck is false, so user clicks still do not
            // toggle it.
            this.EnableUI(true);
        }
        
        /// <summary>
        /// Sizes the control to show the panel, the column headers and every row without scrolling,
        /// plus 2 pixels.
        /// </summary>
        public void RecalculateLayout()
        {
            int gridHeight = dataGridView.ColumnHeadersHeight;
            foreach(DataGridViewRow row in dataGridView.Rows)
                gridHeight += row.Height;
            this.Height = panelParameter.Height + gridHeight + 2*1;
        }
        /// <summary>
        /// Test amplitude in mV for the gain of the current column, or 0.0 with no current cell.
        /// For example, column 4 maps to checkboxList[3], which is checkBox20, giving 0.5.
        /// </summary>
        public double Amplitude
        {
            get
            {
                if(dataGridView.CurrentCell==null)
                    return 0.0;
                int curColIndex = dataGridView.CurrentCell.ColumnIndex;
                return ((GainData)checkboxList[curColIndex-1].Tag).Amplitude; // mv
            }
        }
        public double  PassMin
        {
            get{return PASS_MIN;}
        }
        public double  PassMax
        {
            get{return PASS_MAX;}
        }

        #region ITestSettingViewer 成员
        /// <summary>
        /// Applies to all six gain checkboxes; the grid itself is not touched.
        /// </summary>
        public void EnableUI(bool enable)
        {
            foreach(CheckBox check in checkboxList)
                check.Enabled = enable;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Cell input checking is left to the shared extension method.
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }
        
        /// <summary>
        /// Writes a TestResult element under the controller's node holding the six checkbox states,
        /// each column header and each row's cell values with verdicts, then appends it to xmlRoot;
        /// it returns true on every path.
        /// </summary>
        public bool SaveTestResult(ITestController controller,XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // 保存实验数据
            XmlElement xmlnodeTestResult = controller.CreateTestResultNode(xmlDoc);
            XmlElement xmlnodeData = xmlDoc.CreateElement("TestResult");
            xmlnodeTestResult.AppendChild(xmlnodeData);

            // 保存设置
            Dictionary<String, String> settingDictionary = new Dictionary<String, String>
            {
                { "check2_5", checkBox2_5.Checked.ToString() },
                { "check5", checkBox5.Checked.ToString() },
                { "check10", checkBox10.Checked.ToString() },
                { "check20", checkBox20.Checked.ToString() },
                { "check40", checkBox40.Checked.ToString() },
                { "check50", checkBox50.Checked.ToString() },
            };
            xmlnodeData.AppendChild(controller.CreateSettingsNode(xmlDoc, settingDictionary));

            // 保存DataGridView的Column数据
            XmlElement xmlcolumnlist = xmlDoc.CreateElement("Columns");
            for (int ColIndex = 0; ColIndex < dataGridView.ColumnCount; ColIndex++)
            {
                XmlElement xmlcolumn = xmlDoc.CreateElement("Column");
                xmlcolumn.SetAttribute("name", dataGridView.Columns[ColIndex].HeaderText);
                xmlcolumnlist.AppendChild(xmlcolumn);
            }
            xmlnodeData.AppendChild(xmlcolumnlist);

            // 保存DataGridView数据
            dataGridView.EndEdit(); // 结束修改状态，否则最后一个改动数据可能丢失
            XmlElement xmlresultlist = xmlDoc.CreateElement("Results");
            for (int RowIndex = 0; RowIndex < this.dataGridView.RowCount; RowIndex++)
            {
                XmlElement result = xmlDoc.CreateElement("Result");
                // Column 0 holds the row label, which names the Result element.
                result.SetAttribute("name", dataGridView.Rows[RowIndex].Cells[0].Value.ToString());
                for (int ColIndex = 1; ColIndex < this.dataGridView.ColumnCount; ColIndex++)
                {
                    DataGridViewCell cell = dataGridView.Rows[RowIndex].Cells[ColIndex];
                    // Greyed-out gains are saved as "--" so LoadTestResult knows to skip them.
                    if (cell.ReadOnly)
                    {
                        result.SetAttribute("index" + ColIndex.ToString(), "--");
                        continue;
                    }
                    // A null cell writes no attributes; an empty string is still written, with no
                    // verdict.
                    if (cell.Value != null)
                    {
                        result.SetAttribute("index" + ColIndex.ToString(), cell.Value.ToString());
                        // 还有verdict
                        if (cell.Tag != null)
                        {
                            // Tag is 1 or 0 as set by CalculateVerdict, so 1 becomes "True" and
                            // anything else "Fail".
                            result.SetAttribute("verdict" + ColIndex.ToString(), ((int)cell.Tag == 1 ? "True" : "Fail"));
                        }
                    }
                }
                xmlresultlist.AppendChild(result);
            }
            xmlnodeData.AppendChild(xmlresultlist);

            // 加入Root中
            xmlRoot.AppendChild(xmlnodeTestResult);

            return true;
        }
        
        /// <summary>
        /// Restores checkboxes before values. Each change of Checked fires onGainCheckedChanged, so
        /// the read-only state is settled before cells are filled. A setting that fails to parse is
        /// ignored and the checkbox keeps its current state.
        /// </summary>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // 读取设置
            XmlNode xmlnode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"check2_5\"]");
            if (xmlnode != null)
            {
                try { checkBox2_5.Checked = Boolean.Parse(xmlnode.InnerText); }
                catch (Exception) { ;}
            }
            xmlnode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"check5\"]");
            if (xmlnode != null)
            {
                try { checkBox5.Checked = Boolean.Parse(xmlnode.InnerText); }
                catch (Exception) { ;}
            }
            xmlnode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"check10\"]");
            if (xmlnode != null)
            {
                try { checkBox10.Checked = Boolean.Parse(xmlnode.InnerText); }
                catch (Exception) { ;}
            }
            xmlnode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"check20\"]");
            if (xmlnode != null)
            {
                try { checkBox20.Checked = Boolean.Parse(xmlnode.InnerText); }
                catch (Exception) { ;}
            }
            xmlnode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"check40\"]");
            if (xmlnode != null)
            {
                try { checkBox40.Checked = Boolean.Parse(xmlnode.InnerText); }
                catch (Exception) { ;}
            }
            xmlnode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"check50\"]");
            if (xmlnode != null)
            {
                try { checkBox50.Checked = Boolean.Parse(xmlnode.InnerText); }
                catch (Exception) { ;}
            }
            // 读取实验数据
            XmlNodeList xmlresultlist = xmlRoot.SelectNodes("./TestResult/Results/Result");
            // Returns true with only settings restored when no results are selected.
            if (xmlresultlist == null)
                return true;
            // Result elements map to grid rows in document order.
            int recordIndex = 0;    // == RowIndex
            foreach (XmlElement result in xmlresultlist)
            {
                for (int ColIndex = 1; ColIndex < this.dataGridView.ColumnCount; ColIndex++)
                {
                    DataGridViewCell cell = dataGridView.Rows[recordIndex].Cells[ColIndex];
                    // A missing attribute reads as "", which is written to the cell;
                    // CalculateVerdict then returns early and leaves its Tag and colour unchanged.
                    if (result.GetAttribute("index" + ColIndex.ToString()) == "--")
                        continue;
                    cell.Value = result.GetAttribute("index" + ColIndex.ToString());
                    // Saved verdict attributes are not read; verdicts are recomputed from the
                    // values.
                    CalculateVerdict(cell);
                }
                recordIndex++;
            }
            return true;
        }
        
        /// <summary>
        /// Commits any open edit, then empties every cell except the label column and resets its
        /// verdict and colour; read-only and grey state stay as they are.
        /// </summary>
        public void ClearAll()
        {
            dataGridView.EndEdit();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int index = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (index++ == 0)
                        continue;
                    cell.Value = "";
                    cell.Tag = null;
                    cell.Style.ForeColor = Color.Empty;
                }
            }
        }
        
        public void CheckLicense()
        {
        }
        #endregion
        
        #region DataGridView辅助
        /// <summary>
        /// Checked gains get a white, editable cell with normal highlight colours; unchecked ones
        /// become read-only grey, with selection colours matching so a selected cell shows no
        /// highlight.
        /// </summary>
        private void SetNotUseCell()
        {
            foreach (CheckBox gainCheck in checkboxList)
            {
                GainData cache = (GainData)gainCheck.Tag;
                int ColIndex = (int)cache.ColIndex;
                DataGridViewCell cell = dataGridView.Rows[0].Cells[ColIndex]; // 第一行
                if (gainCheck.Checked == false)
                {
                    cell.ReadOnly = true;
                    cell.Style.BackColor = Color.LightGray;
                    cell.Style.SelectionBackColor = Color.LightGray;
                    cell.Style.SelectionForeColor = cell.Style.ForeColor;
                }
                else
                {
                    cell.ReadOnly = false;
                    cell.Style.BackColor = Color.White;
                    cell.Style.SelectionBackColor= SystemColors.Highlight;
                    cell.Style.SelectionForeColor = SystemColors.HighlightText;
                }
            }
        }
        
        /// <summary>
        /// Returns false and leaves style and Tag alone for a null or empty value. Otherwise the
        /// bounds are inclusive: 10.5 gets black text and Tag 1, while 11.2 gets red text and Tag
        /// 0. The verdict goes in Tag so the entered value stays as typed.
        /// </summary>
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.Value == null)
                return false;
            if (cell.Value.ToString() == "")
                return false;
            double curValue = Double.Parse(cell.Value.ToString());
            bool verdict = (curValue >= PASS_MIN && curValue <= PASS_MAX);
            if (cell != null)
            {
                cell.Style.ForeColor = (verdict ? Color.Black : Color.Red);
                cell.Tag = (verdict ? 1 : 0); // 写入Tag，不要写入Value
            }
            return verdict;
        }

        /// <summary>
        /// Keeps the current cell as it is if it is outside the label column and editable.
        /// Otherwise it scans the same row from the left and moves to the first editable column. If
        /// no column is editable, the current cell is left as it is.
        /// </summary>
        private void CheckCurrentCell()
        {
            // 当前位置有效
            if (dataGridView.CurrentCell != null &&
                dataGridView.CurrentCell.ColumnIndex != 0 &&
                dataGridView.CurrentCell.ReadOnly == false)
                return;

            // 寻找下一个可填位置
            int row = dataGridView.CurrentCell != null ? dataGridView.CurrentCell.RowIndex : 0;
            for (int col = 0; col < dataGridView.ColumnCount; col++)
            {
                if (dataGridView[col, row].ReadOnly == false)
                {
                    // The lambda captures col, but the method returns at once, so the loop never
                    // moves col past the value found.
                    this.BeginInvoke(new MethodInvoker(() => { dataGridView.CurrentCell = dataGridView[col, row]; })); // 使用BeginInvoke避免因为CellEnter嵌套导致的问题
                    return;
                }
            }
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Runs on every cell entry, so clicking the label column or a grey cell bounces focus
            // to an editable one.
            CheckCurrentCell();
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // With no current cell there is nothing to judge.
            if (dataGridView.CurrentCell == null) // 错误情况
                return;
            CalculateVerdict(dataGridView.CurrentCell);
        }

        private void onGainCheckedChanged(object sender, EventArgs e)
        {
            // Read-only state has to be updated first, since CheckCurrentCell decides by it.
            SetNotUseCell();
            CheckCurrentCell();
        }
        #endregion
    }
}
