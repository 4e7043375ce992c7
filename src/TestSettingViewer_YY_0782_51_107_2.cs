/*
 * Presents nine tabbed tables, one per lead, where measured values are entered for each test
 * condition (columns) and shift position (rows). The public properties derive the stimulus
 * settings from the selected tab and the current cell. Each entered value is checked against the
 * inclusive 9.5 to 10.5 window, coloured red on failure and tagged 1 or 0, and the tab headers are
 * owner-drawn from those tables through a helper. The minimum-gain radio buttons set a shared
 * minGain, which drives the sine and square amplitudes and is saved with the results.
 * SaveTestResult writes the gain and all nine tables to XML under a controller-created node, and
 * LoadTestResult reads them back by matching each table's title, then recomputes every verdict.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;   


namespace MivoZa
{
    public class TestSettingViewer_YY_0782_51_107_2 : UserControl, ITestSettingViewer
    {

        /// <summary>
        /// InitDataGridView must run after InitializeComponent because it takes the grids from the
        /// designer-created tab pages. The draw handler needs dataGridViews filled before any tab
        /// is painted.
        /// </summary>
        public TestSettingViewer_YY_0782_51_107_2()
        {
            InitializeComponent();

            // 初始化辅助成员
            InitDataGridView();

            // 绑定事件回调函数
            this.tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tabControlLead.DrawItem += new DrawItemEventHandler(this.onTabControlLeadDrawItem);


            // The designer stores these Tags as strings; they are replaced with doubles here
            // because onAmpValueChanged and LoadTestResult unbox Tag with a (double) cast, which
            // would throw on a string.
            this.radioBtnMinGain2_5.Tag = 2.5;
            this.radioBtnMinGain5.Tag = 5.0;
            this.radioBtnMinGain10.Tag = 10.0;

        }

        /// <summary>
        /// Inclusive bounds used by CalculateVerdict: 9.5 and 10.5 pass, while 10.51 fails.
        /// </summary>
        public const double PASS_MAX = 10.5;//统调最大值
        public const double PASS_MIN = 9.5;//统调最小值


        // 9个控件依次为对应 RA, LA, LL, V1, V2, V3, V4, V5, V6 的 DatagridView  
        #region 计算性能优化相关成员
        private DataGridView[] dataGridViews;//9个表格
        #endregion



        #region 静态成员




        /// <summary>
        /// Both arrays are indexed by the selected tab, so their order must match the tab order;
        /// the first tab, for example, outputs on RA and measures II.
        /// </summary>
        readonly string[] outputLead = { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        readonly string[] measureLead = { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };


        /// <summary>
        /// colHeader, dCOffsets and commonModes are all indexed by grid column. Column 0 holds the
        /// row labels, and its entries 0 and OFF are what the properties return if that column
        /// becomes current. Column 4, for instance, means a 300 offset with common mode ON.
        /// </summary>
        readonly String[] colHeader = {"漂移位置","0 mV 直流偏压","+300 mV 差模","-300 mV 差模",
                                       "+300 mV 共模","-300 mV 共模" };
        readonly int[] dCOffsets = { 0, 0, 300, -300, 300, -300 };
        readonly string[] commonModes = { "OFF", "OFF", "OFF", "OFF", "ON", "ON" };


        /// <summary>
        /// rowHeader and shiftRates are indexed by grid row, giving four rows per table; row 2 is
        /// the 75% shift with rate 0.75.
        /// </summary>
        readonly string[] rowHeader = {"中央", "漂移 50%", "漂移 75%", "漂移 100%"};
        readonly double[] shiftRates = { 0, 0.5, 0.75, 1 };




        /// <summary>
        /// Starts at 10 to match the radio button the designer checks; read by SineAmplitude and
        /// saved as the minGain setting.
        /// </summary>
        private double minGain = 10;
        #endregion

        #region 公开属性

        public string OutputLead
        {
            get
            {
                return outputLead[tabControlLead.SelectedIndex];
            }
        }
        public string MeasureLead
        {
            get
            {
                return measureLead[tabControlLead.SelectedIndex];
            }
        }

        /// <summary>
        /// DCOffset, CommonMode, ShiftRate and TestDescription all read the current cell of the
        /// selected tab's grid and fall back to a neutral value when there is none. With the cell
        /// at column 4, row 2, they give 300, ON, 0.75 and a description combining the +300 mV
        /// common-mode header with the 75% shift row.
        /// </summary>
        public int DCOffset
        {
            get
            {
                if (dataGridViews[tabControlLead.SelectedIndex].CurrentCell == null)
                {
                    return 0;
                }


                return dCOffsets[dataGridViews[tabControlLead.SelectedIndex].CurrentCell.ColumnIndex];
            }
        }
        public string CommonMode
        {
            get
            {

                if (dataGridViews[tabControlLead.SelectedIndex].CurrentCell == null)
                {
                    return "OFF";
                }



                return commonModes[dataGridViews[tabControlLead.SelectedIndex].CurrentCell.ColumnIndex];
            }
        }

        public double ShiftRate
        {
            get
            {

                if (dataGridViews[tabControlLead.SelectedIndex].CurrentCell == null)
                {
                    return 0;
                }



                return shiftRates[dataGridViews[tabControlLead.SelectedIndex].CurrentCell.RowIndex];
            }
        }

        public string TestDescription
        {
            get
            {

                if (dataGridViews[tabControlLead.SelectedIndex].CurrentCell == null)
                {
                    return "";
                }

                int curIndex = dataGridViews[tabControlLead.SelectedIndex].CurrentCell.ColumnIndex;
                int curRow = dataGridViews[tabControlLead.SelectedIndex].CurrentCell.RowIndex;

                return "测试项目: " + colHeader[curIndex] + ", " + rowHeader[curRow];

            }
        }


        /// <summary>
        /// With minGain 10 this gives 1.0, with 5 it gives 2.0, and with 2.5 it gives 4.0.
        /// </summary>
        public double SineAmplitude
        {
            get
            {
                return 10.0 / this.minGain;
            }
        }

        /// <summary>
        /// Zero for the centre row; otherwise the shift target 10 × ShiftRate minus the sine part.
        /// For example, ShiftRate 0.5 with minGain 10 gives 5 − 1 = 4.0, and with minGain 2.5 gives
        /// 5 − 4 = 1.0.
        /// </summary>
        public double SquareAmplitude
        {
            get
            {
                if (ShiftRate == 0)
                {
                    return 0;
                }

                return 10.0 * ShiftRate - SineAmplitude;
            }
        }



        #endregion

        #region ITestSettingViewer 成员




        /// <summary>
        /// Builds the whole tree under the controller-created node and attaches it to xmlRoot only
        /// at the end. It first adds a TestResult holding the settings node with minGain, then one
        /// TestResult per table titled with its output lead, each with a Columns list of header
        /// texts and a Results list.
        /// </summary>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement titleXMlElement = controller.CreateTestResultNode(xmlDoc);
            {
                XmlElement curXmlElement = xmlDoc.CreateElement("TestResult");
                titleXMlElement.AppendChild(curXmlElement);
                {
                    Dictionary<string, string> attributes = new Dictionary<string, string>();
                    attributes.Add("minGain", this.minGain.ToString());

                    curXmlElement.AppendChild(controller.CreateSettingsNode(xmlDoc, attributes));
                }
            }

            // 依次为 RA, LA, LL, V1, V2, V3, V4, V5, V6 的9个子表 

            for (int k = 0; k < dataGridViews.Length; k++)
            {
                XmlElement curXmlElement = xmlDoc.CreateElement("TestResult");
                curXmlElement.SetAttribute("title", "导联: " + outputLead[k]);
                titleXMlElement.AppendChild(curXmlElement);


                DataGridView dataGridView = dataGridViews[k];
                // EndEdit commits any value still being edited so that it is included in the
                // output.
                dataGridView.EndEdit();

                //遍历Column
                {
                    XmlElement subXmlElement = xmlDoc.CreateElement("Columns");
                    for (int i = 0; i < dataGridView.ColumnCount; i++)
                    {
                        XmlElement tempXmlElement = xmlDoc.CreateElement("Column");
                        tempXmlElement.SetAttribute("name", dataGridView.Columns[i].HeaderText);
                        subXmlElement.AppendChild(tempXmlElement);
                    }
                    curXmlElement.AppendChild(subXmlElement);
                }


                //遍历Result
                XmlElement resultXmlElement = xmlDoc.CreateElement("Results");
                for (int i = 0; i < dataGridView.RowCount; i++)
                {
                    XmlElement tempXmlElement = xmlDoc.CreateElement("Result");
                    // Column 0 always holds the row label added by InitDataGridView, so the row
                    // name is read from it and only columns 1 onward are written as colN.
                    tempXmlElement.SetAttribute("name", dataGridView.Rows[i].Cells[0].Value.ToString());

                    for (int j = 1; j < dataGridView.ColumnCount; j++)
                    {
                        DataGridViewCell cell = dataGridView.Rows[i].Cells[j];
                        if (cell.Value != null)
                        {
                            tempXmlElement.SetAttribute("col" + j, cell.Value.ToString());
                            // Tag is set to 1 or 0 only by CalculateVerdict, so a cell never
                            // judged gets a colN value but no verdictN.
                            if (cell.Tag != null)
                            {
                                tempXmlElement.SetAttribute("verdict" + j, (int)cell.Tag == 1 ? "True" : "Fail");
                            }
                        }
                    }

                    resultXmlElement.AppendChild(tempXmlElement);
                }
                curXmlElement.AppendChild(resultXmlElement);


                }



            xmlRoot.AppendChild(titleXMlElement);
            return true;
        }

        /// <summary>
        /// Restores minGain first, then refills each table from the Result elements whose parent
        /// title matches the one SaveTestResult writes. Finally it recomputes verdicts rather than
        /// reading the saved verdict attributes.
        /// </summary>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {

            // 恢复设定
            XmlNode minGainNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"minGain\"]");
            if (minGainNode != null)
            {
                try
                {
                    // A parse or cast failure is caught and ignored; if Parse fails, the previous
                    // gain stays. Checking a radio button fires onAmpValueChanged, which sets
                    // minGain to the same tagged value. A value matching no button leaves every
                    // button unchecked but keeps the parsed gain. The label in the panel is
                    // skipped by the as-cast.
                    this.minGain = Double.Parse(minGainNode.InnerText);
                    foreach (var control in this.panelMinGain.Controls)
                    {
                        RadioButton radioButton = control as RadioButton;
                        if (radioButton != null)
                        {
                            radioButton.Checked = ((double)radioButton.Tag == minGain);
                        }
                        
                    }                    
                }
                catch (Exception)
                {
                }
            }

            // 依次为 RA, LA, LL, V1, V2, V3, V4, V5, V6 的 9 个子表

            for (int k = 0; k < dataGridViews.Length; k++)
            {
                DataGridView dataGridView = dataGridViews[k];
                dataGridView.EndEdit();

                string path = String.Format("./TestResult[@title=\"{0}\"]/Results/Result", "导联: " + outputLead[k]);

                XmlNodeList xmlList = xmlRoot.SelectNodes(path);
                if (xmlList != null)
                {
                    // Result elements are mapped to rows in document order, so the first saved
                    // Result fills row 0.
                    int i = 0;
                    foreach (XmlElement tempXmlElement in xmlList)
                    {
                        for (int j = 1; j < dataGridView.ColumnCount; j++)
                        {
                            DataGridViewCell cell = dataGridView.Rows[i].Cells[j];

                            // GetAttribute returns an empty string for a missing colN, and
                            // CalculateVerdict then skips that cell.
                            cell.Value = tempXmlElement.GetAttribute("col" + j);
                        }
                        i++;
                    }
                    // Verdicts are recomputed from the loaded values so the colours, Tags and tab
                    // headers follow PASS_MIN and PASS_MAX.
                    UpdateAllVerdict(dataGridView);
                }
            }


            return true;
        }

        public void ClearAll()
        {

            // 依次为 RA, LA, LL, V1, V2, V3, V4, V5, V6 的9个子表 
            for (int k = 0; k < dataGridViews.Length; k++)
            {
                // Clearing each table is delegated to the extension helper.
                TestSettingViewerExtensions.ClearTestResultTable1(dataGridViews[k]);
            }

            // Repaints the owner-drawn tab headers so they are redrawn from the cleared tables.
            tabControlLead.Invalidate();

        }



        public void CheckLicense()
        {
            return;
        }


        /// <summary>
        /// Sizes the control to fit one table exactly. It adds the panel height, the tab strip
        /// offset, the RA grid's header and row heights, the tab control's bottom margin and 3
        /// extra pixels. The RA grid stands for all nine because they share one layout; four rows
        /// of 24 pixels add 96.
        /// </summary>
        public void RecalculateLayout()
        {
            int viewerHeiHei = panelMinGain.Height;

            viewerHeiHei += this.tabControlLead.DisplayRectangle.Top;
            viewerHeiHei += this.dataGridViewRA.ColumnHeadersHeight;

            foreach (DataGridViewRow row in this.dataGridViewRA.Rows)
            {
                viewerHeiHei += row.Height;
            }

            viewerHeiHei += tabControlLead.Margin.Bottom;

            this.Height = viewerHeiHei + 3;
        }
        #endregion

        #region 静态方法
        /// <summary>
        /// Each tab page's first control is taken as its grid, so the array order follows the tab
        /// order that OutputLead, MeasureLead and the draw handler index by. Every grid gets the
        /// same six columns and four labelled rows.
        /// </summary>
        private void InitDataGridView()
        {

            dataGridViews = new DataGridView[this.tabControlLead.TabCount];//9个表格

            // 依次为 RA, LA, LL, V1, V2, V3, V4, V5, V6 的9个子表
            for (int k = 0; k < tabControlLead.TabCount; k++)
            {
                dataGridViews[k] = tabControlLead.TabPages[k].Controls[0] as DataGridView;

                dataGridViews[k].CellValidating += new DataGridViewCellValidatingEventHandler(onDataGridViewCellValidating);
                dataGridViews[k].CellEndEdit += new DataGridViewCellEventHandler(onDataGridViewCellEndEdit);
                dataGridViews[k].CellEnter += new DataGridViewCellEventHandler(onDataGridViewCellEnter);
                


                // 行列表头初始化
                for (int i = 0; i < colHeader.Length; i++)
                {
                    dataGridViews[k].Columns.Add("col_" + colHeader[i], colHeader[i]);
                    dataGridViews[k].Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    // Columns 0 to 4 get fill weight 0.8 and the last column 1, so the last column
                    // is slightly wider.
                    dataGridViews[k].Columns[i].FillWeight = i < 5 ? 0.8f : 1;
                    dataGridViews[k].Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;//不允许表头排序
                }

                for (int j = 0; j < rowHeader.Length; j++)
                {
                    dataGridViews[k].Rows.Add(rowHeader[j]);
                }

                dataGridViews[k].Columns[0].ReadOnly = true;//第一列设为只读

                dataGridViews[k].Columns[0].Resizable = DataGridViewTriState.False;
                // The indexer takes column then row, so the initial current cell is column 1, row
                // 0, the first editable test cell.
                dataGridViews[k].CurrentCell = dataGridViews[k][1,0];

            }
        }


        /// <summary>
        /// Column 0 and empty cells are left untouched and keep any earlier colour and Tag.
        /// Double.Parse uses the current culture and throws on non-numeric text. For example, 10.4
        /// passes (black, Tag 1), while 10.6 fails (red, Tag 0).
        /// </summary>
        private void CalculateVerdict(DataGridView dataGridView, DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
            {
                return; // 不处理列0
            }


            double curValue = Double.Parse(cell.Value.ToString());
            bool pass = (PASS_MIN <= curValue && curValue <= PASS_MAX);
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;



            return;
        }


        private void UpdateAllVerdict(DataGridView dataGridView)
        {

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    CalculateVerdict(dataGridView, cell);
                }
            }
            // Repaints the owner-drawn tab headers so they are drawn from the new verdicts.
            tabControlLead.Invalidate();

        }

        #endregion

        #region 回调函数
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

            // 第二列起 RA, LA, LL, V1, V2, V3, V4, V5, V6 的数据为先验项 
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");

        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The helper receives the grid, the event data and this control.
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        // 验单数据有变化    
        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;

            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            // The current cell is the one that just finished editing, so only it is judged,
            // followed by a repaint of the tab headers.
            CalculateVerdict(dataGridView, dataGridView.CurrentCell);
            tabControlLead.Invalidate();
        }

        private void onAmpValueChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button being unchecked and for the one being
            // checked. Only the checked one updates minGain, so the gain follows the selected
            // button.
            var radioButton = sender as RadioButton;
            if (radioButton != null)
            {
                if (radioButton.Checked == true)
                {
                    this.minGain = (double)radioButton.Tag;
                }
            }
        }


        private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index picks the grid of the tab being painted, relying on dataGridViews being
            // built in tab order.
            TestSettingViewerExtensions.DrawTabControlByVerdict(e, sender as TabControl, dataGridViews[e.Index]);
        }
        #endregion
        
        #region Windows 窗体设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout: nine tab pages, each holding one docked grid with user row adding,
        /// deleting and resizing disabled, plus a top panel with the three gain buttons, all wired
        /// to onAmpValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlLead = new System.Windows.Forms.TabControl();
            this.tabPageRA = new System.Windows.Forms.TabPage();
            this.dataGridViewRA = new System.Windows.Forms.DataGridView();
            this.tabPageLA = new System.Windows.Forms.TabPage();
            this.dataGridViewLA = new System.Windows.Forms.DataGridView();
            this.tabPageLL = new System.Windows.Forms.TabPage();
            this.dataGridViewLL = new System.Windows.Forms.DataGridView();
            this.tabPageV1 = new System.Windows.Forms.TabPage();
            this.dataGridViewV1 = new System.Windows.Forms.DataGridView();
            this.tabPageV2 = new System.Windows.Forms.TabPage();
            this.dataGridViewV2 = new System.Windows.Forms.DataGridView();
            this.tabPageV3 = new System.Windows.Forms.TabPage();
            this.dataGridViewV3 = new System.Windows.Forms.DataGridView();
            this.tabPageV4 = new System.Windows.Forms.TabPage();
            this.dataGridViewV4 = new System.Windows.Forms.DataGridView();
            this.tabPageV5 = new System.Windows.Forms.TabPage();
            this.dataGridViewV5 = new System.Windows.Forms.DataGridView();
            this.tabPageV6 = new System.Windows.Forms.TabPage();
            this.dataGridViewV6 = new System.Windows.Forms.DataGridView();
            this.panelMinGain = new System.Windows.Forms.Panel();
            this.radioBtnMinGain2_5 = new System.Windows.Forms.RadioButton();
            this.radioBtnMinGain10 = new System.Windows.Forms.RadioButton();
            this.radioBtnMinGain5 = new System.Windows.Forms.RadioButton();
            this.labelMinGain = new System.Windows.Forms.Label();
            this.tabControlLead.SuspendLayout();
            this.tabPageRA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRA)).BeginInit();
            this.tabPageLA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLA)).BeginInit();
            this.tabPageLL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLL)).BeginInit();
            this.tabPageV1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV1)).BeginInit();
            this.tabPageV2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV2)).BeginInit();
            this.tabPageV3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV3)).BeginInit();
            this.tabPageV4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV4)).BeginInit();
            this.tabPageV5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV5)).BeginInit();
            this.tabPageV6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV6)).BeginInit();
            this.panelMinGain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlLead
            // 
            this.tabControlLead.Controls.Add(this.tabPageRA);
            this.tabControlLead.Controls.Add(this.tabPageLA);
            this.tabControlLead.Controls.Add(this.tabPageLL);
            this.tabControlLead.Controls.Add(this.tabPageV1);
            this.tabControlLead.Controls.Add(this.tabPageV2);
            this.tabControlLead.Controls.Add(this.tabPageV3);
            this.tabControlLead.Controls.Add(this.tabPageV4);
            this.tabControlLead.Controls.Add(this.tabPageV5);
            this.tabControlLead.Controls.Add(this.tabPageV6);
            this.tabControlLead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlLead.Location = new System.Drawing.Point(3, 31);
            this.tabControlLead.Name = "tabControlLead";
            this.tabControlLead.SelectedIndex = 0;
            this.tabControlLead.Size = new System.Drawing.Size(462, 202);
            this.tabControlLead.TabIndex = 9;
            // 
            // tabPageRA
            // 
            this.tabPageRA.Controls.Add(this.dataGridViewRA);
            this.tabPageRA.Location = new System.Drawing.Point(4, 24);
            this.tabPageRA.Name = "tabPageRA";
            this.tabPageRA.Size = new System.Drawing.Size(454, 174);
            this.tabPageRA.TabIndex = 0;
            this.tabPageRA.Text = "R(RA)";
            this.tabPageRA.UseVisualStyleBackColor = true;
            // 
            // dataGridViewRA
            // 
            this.dataGridViewRA.AllowUserToAddRows = false;
            this.dataGridViewRA.AllowUserToDeleteRows = false;
            this.dataGridViewRA.AllowUserToResizeRows = false;
            this.dataGridViewRA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewRA.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewRA.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewRA.MultiSelect = false;
            this.dataGridViewRA.Name = "dataGridViewRA";
            this.dataGridViewRA.RowHeadersVisible = false;
            this.dataGridViewRA.RowHeadersWidth = 62;
            this.dataGridViewRA.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewRA.RowTemplate.Height = 24;
            this.dataGridViewRA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewRA.Size = new System.Drawing.Size(454, 174);
            this.dataGridViewRA.TabIndex = 0;
            // 
            // tabPageLA
            // 
            this.tabPageLA.Controls.Add(this.dataGridViewLA);
            this.tabPageLA.Location = new System.Drawing.Point(4, 24);
            this.tabPageLA.Name = "tabPageLA";
            this.tabPageLA.Size = new System.Drawing.Size(454, 174);
            this.tabPageLA.TabIndex = 1;
            this.tabPageLA.Text = "L(LA)";
            this.tabPageLA.UseVisualStyleBackColor = true;
            // 
            // dataGridViewLA
            // 
            this.dataGridViewLA.AllowUserToAddRows = false;
            this.dataGridViewLA.AllowUserToDeleteRows = false;
            this.dataGridViewLA.AllowUserToResizeRows = false;
            this.dataGridViewLA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewLA.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewLA.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewLA.MultiSelect = false;
            this.dataGridViewLA.Name = "dataGridViewLA";
            this.dataGridViewLA.RowHeadersVisible = false;
            this.dataGridViewLA.RowHeadersWidth = 62;
            this.dataGridViewLA.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewLA.RowTemplate.Height = 24;
            this.dataGridViewLA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewLA.Size = new System.Drawing.Size(454, 174);
            this.dataGridViewLA.TabIndex = 1;
            // 
            // tabPageLL
            // 
            this.tabPageLL.Controls.Add(this.dataGridViewLL);
            this.tabPageLL.Location = new System.Drawing.Point(4, 24);
            this.tabPageLL.Name = "tabPageLL";
            this.tabPageLL.Size = new System.Drawing.Size(454, 174);
            this.tabPageLL.TabIndex = 2;
            this.tabPageLL.Text = "F(LL)";
            this.tabPageLL.UseVisualStyleBackColor = true;
            // 
            // dataGridViewLL
            // 
            this.dataGridViewLL.AllowUserToAddRows = false;
            this.dataGridViewLL.AllowUserToDeleteRows = false;
            this.dataGridViewLL.AllowUserToResizeRows = false;
            this.dataGridViewLL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewLL.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewLL.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewLL.MultiSelect = false;
            this.dataGridViewLL.Name = "dataGridViewLL";
            this.dataGridViewLL.RowHeadersVisible = false;
            this.dataGridViewLL.RowHeadersWidth = 62;
            this.dataGridViewLL.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewLL.RowTemplate.Height = 24;
            this.dataGridViewLL.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewLL.Size = new System.Drawing.Size(454, 174);
            this.dataGridViewLL.TabIndex = 0;
            // 
            // tabPageV1
            // 
            this.tabPageV1.Controls.Add(this.dataGridViewV1);
            this.tabPageV1.Location = new System.Drawing.Point(4, 24);
            this.tabPageV1.Name = "tabPageV1";
            this.tabPageV1.Size = new System.Drawing.Size(454, 174);
            this.tabPageV1.TabIndex = 3;
            this.tabPageV1.Text = "C1(V1)";
            this.tabPageV1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV1
            // 
            this.dataGridViewV1.AllowUserToAddRows = false;
            this.dataGridViewV1.AllowUserToDeleteRows = false;
            this.dataGridViewV1.AllowUserToResizeRows = false;
            this.dataGridViewV1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewV1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewV1.MultiSelect = false;
            this.dataGridViewV1.Name = "dataGridViewV1";
            this.dataGridViewV1.RowHeadersVisible = false;
            this.dataGridViewV1.RowHeadersWidth = 62;
            this.dataGridViewV1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV1.RowTemplate.Height = 24;
            this.dataGridViewV1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV1.Size = new System.Drawing.Size(454, 174);
            this.dataGridViewV1.TabIndex = 0;
            // 
            // tabPageV2
            // 
            this.tabPageV2.Controls.Add(this.dataGridViewV2);
            this.tabPageV2.Location = new System.Drawing.Point(4, 24);
            this.tabPageV2.Name = "tabPageV2";
            this.tabPageV2.Size = new System.Drawing.Size(454, 174);
            this.tabPageV2.TabIndex = 4;
            this.tabPageV2.Text = "C2(V2)";
            this.tabPageV2.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV2
            // 
            this.dataGridViewV2.AllowUserToAddRows = false;
            this.dataGridViewV2.AllowUserToDeleteRows = false;
            this.dataGridViewV2.AllowUserToResizeRows = false;
            this.dataGridViewV2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewV2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV2.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewV2.MultiSelect = false;
            this.dataGridViewV2.Name = "dataGridViewV2";
            this.dataGridViewV2.RowHeadersVisible = false;
            this.dataGridViewV2.RowHeadersWidth = 62;
            this.dataGridViewV2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV2.RowTemplate.Height = 24;
            this.dataGridViewV2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV2.Size = new System.Drawing.Size(454, 174);
            this.dataGridViewV2.TabIndex = 0;
            // 
            // tabPageV3
            // 
            this.tabPageV3.Controls.Add(this.dataGridViewV3);
            this.tabPageV3.Location = new System.Drawing.Point(4, 24);
            this.tabPageV3.Name = "tabPageV3";
            this.tabPageV3.Size = new System.Drawing.Size(454, 174);
            this.tabPageV3.TabIndex = 5;
            this.tabPageV3.Text = "C3(V3)";
            this.tabPageV3.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV3
            // 
            this.dataGridViewV3.AllowUserToAddRows = false;
            this.dataGridViewV3.AllowUserToDeleteRows = false;
            this.dataGridViewV3.AllowUserToResizeRows = false;
            this.dataGridViewV3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewV3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV3.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewV3.MultiSelect = false;
            this.dataGridViewV3.Name = "dataGridViewV3";
            this.dataGridViewV3.RowHeadersVisible = false;
            this.dataGridViewV3.RowHeadersWidth = 62;
            this.dataGridViewV3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV3.RowTemplate.Height = 24;
            this.dataGridViewV3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV3.Size = new System.Drawing.Size(454, 174);
            this.dataGridViewV3.TabIndex = 0;
            // 
            // tabPageV4
            // 
            this.tabPageV4.Controls.Add(this.dataGridViewV4);
            this.tabPageV4.Location = new System.Drawing.Point(4, 24);
            this.tabPageV4.Name = "tabPageV4";
            this.tabPageV4.Size = new System.Drawing.Size(454, 174);
            this.tabPageV4.TabIndex = 6;
            this.tabPageV4.Text = "C4(V4)";
            this.tabPageV4.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV4
            // 
            this.dataGridViewV4.AllowUserToAddRows = false;
            this.dataGridViewV4.AllowUserToDeleteRows = false;
            this.dataGridViewV4.AllowUserToResizeRows = false;
            this.dataGridViewV4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewV4.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV4.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewV4.MultiSelect = false;
            this.dataGridViewV4.Name = "dataGridViewV4";
            this.dataGridViewV4.RowHeadersVisible = false;
            this.dataGridViewV4.RowHeadersWidth = 62;
            this.dataGridViewV4.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV4.RowTemplate.Height = 24;
            this.dataGridViewV4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV4.Size = new System.Drawing.Size(454, 174);
            this.dataGridViewV4.TabIndex = 0;
            // 
            // tabPageV5
            // 
            this.tabPageV5.Controls.Add(this.dataGridViewV5);
            this.tabPageV5.Location = new System.Drawing.Point(4, 24);
            this.tabPageV5.Name = "tabPageV5";
            this.tabPageV5.Size = new System.Drawing.Size(454, 174);
            this.tabPageV5.TabIndex = 7;
            this.tabPageV5.Text = "C5(V5)";
            this.tabPageV5.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV5
            // 
            this.dataGridViewV5.AllowUserToAddRows = false;
            this.dataGridViewV5.AllowUserToDeleteRows = false;
            this.dataGridViewV5.AllowUserToResizeRows = false;
            this.dataGridViewV5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewV5.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV5.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewV5.MultiSelect = false;
            this.dataGridViewV5.Name = "dataGridViewV5";
            this.dataGridViewV5.RowHeadersVisible = false;
            this.dataGridViewV5.RowHeadersWidth = 62;
            this.dataGridViewV5.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV5.RowTemplate.Height = 24;
            this.dataGridViewV5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV5.Size = new System.Drawing.Size(454, 174);
            this.dataGridViewV5.TabIndex = 0;
            // 
            // tabPageV6
            // 
            this.tabPageV6.Controls.Add(this.dataGridViewV6);
            this.tabPageV6.Location = new System.Drawing.Point(4, 24);
            this.tabPageV6.Name = "tabPageV6";
            this.tabPageV6.Size = new System.Drawing.Size(454, 174);
            this.tabPageV6.TabIndex = 8;
            this.tabPageV6.Text = "C6(V6)";
            this.tabPageV6.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV6
            // 
            this.dataGridViewV6.AllowUserToAddRows = false;
            this.dataGridViewV6.AllowUserToDeleteRows = false;
            this.dataGridViewV6.AllowUserToResizeRows = false;
            this.dataGridViewV6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewV6.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV6.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewV6.MultiSelect = false;
            this.dataGridViewV6.Name = "dataGridViewV6";
            this.dataGridViewV6.RowHeadersVisible = false;
            this.dataGridViewV6.RowHeadersWidth = 62;
            this.dataGridViewV6.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV6.RowTemplate.Height = 24;
            this.dataGridViewV6.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV6.Size = new System.Drawing.Size(454, 174);
            this.dataGridViewV6.TabIndex = 0;
            // 
            // panelMinGain
            // 
            this.panelMinGain.Controls.Add(this.radioBtnMinGain2_5);
            this.panelMinGain.Controls.Add(this.radioBtnMinGain10);
            this.panelMinGain.Controls.Add(this.radioBtnMinGain5);
            this.panelMinGain.Controls.Add(this.labelMinGain);
            this.panelMinGain.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMinGain.Location = new System.Drawing.Point(3, 0);
            this.panelMinGain.Name = "panelMinGain";
            this.panelMinGain.Size = new System.Drawing.Size(462, 31);
            this.panelMinGain.TabIndex = 21;
            // 
            // radioBtnMinGain2_5
            // 
            this.radioBtnMinGain2_5.AutoSize = true;
            this.radioBtnMinGain2_5.Location = new System.Drawing.Point(66, 5);
            this.radioBtnMinGain2_5.Name = "radioBtnMinGain2_5";
            this.radioBtnMinGain2_5.Size = new System.Drawing.Size(88, 19);
            this.radioBtnMinGain2_5.TabIndex = 19;
            this.radioBtnMinGain2_5.Tag = "2.5";
            this.radioBtnMinGain2_5.Text = "2.5 mm/mV";
            this.radioBtnMinGain2_5.UseVisualStyleBackColor = true;
            this.radioBtnMinGain2_5.CheckedChanged += new System.EventHandler(this.onAmpValueChanged);
            // 
            // radioBtnMinGain10
            // 
            this.radioBtnMinGain10.AutoSize = true;
            this.radioBtnMinGain10.Checked = true;
            this.radioBtnMinGain10.Location = new System.Drawing.Point(246, 5);
            this.radioBtnMinGain10.Name = "radioBtnMinGain10";
            this.radioBtnMinGain10.Size = new System.Drawing.Size(85, 19);
            this.radioBtnMinGain10.TabIndex = 17;
            this.radioBtnMinGain10.TabStop = true;
            this.radioBtnMinGain10.Tag = "10";
            this.radioBtnMinGain10.Text = "10 mm/mV";
            this.radioBtnMinGain10.UseVisualStyleBackColor = true;
            this.radioBtnMinGain10.CheckedChanged += new System.EventHandler(this.onAmpValueChanged);
            // 
            // radioBtnMinGain5
            // 
            this.radioBtnMinGain5.AutoSize = true;
            this.radioBtnMinGain5.Location = new System.Drawing.Point(161, 5);
            this.radioBtnMinGain5.Name = "radioBtnMinGain5";
            this.radioBtnMinGain5.Size = new System.Drawing.Size(79, 19);
            this.radioBtnMinGain5.TabIndex = 16;
            this.radioBtnMinGain5.Tag = "5";
            this.radioBtnMinGain5.Text = "5 mm/mV";
            this.radioBtnMinGain5.UseVisualStyleBackColor = true;
            this.radioBtnMinGain5.CheckedChanged += new System.EventHandler(this.onAmpValueChanged);
            // 
            // labelMinGain
            // 
            this.labelMinGain.AutoSize = true;
            this.labelMinGain.Location = new System.Drawing.Point(3, 7);
            this.labelMinGain.Name = "labelMinGain";
            this.labelMinGain.Size = new System.Drawing.Size(62, 15);
            this.labelMinGain.TabIndex = 11;
            this.labelMinGain.Text = "最小增益:";
            // 
            // TestSettingViewer_YY_0782_51_107_2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLead);
            this.Controls.Add(this.panelMinGain);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_0782_51_107_2";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(475, 233);
            this.tabControlLead.ResumeLayout(false);
            this.tabPageRA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRA)).EndInit();
            this.tabPageLA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLA)).EndInit();
            this.tabPageLL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLL)).EndInit();
            this.tabPageV1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV1)).EndInit();
            this.tabPageV2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV2)).EndInit();
            this.tabPageV3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV3)).EndInit();
            this.tabPageV4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV4)).EndInit();
            this.tabPageV5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV5)).EndInit();
            this.tabPageV6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV6)).EndInit();
            this.panelMinGain.ResumeLayout(false);
            this.panelMinGain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;


        private System.Windows.Forms.TabControl tabControlLead;

        private System.Windows.Forms.TabPage tabPageRA;
        private System.Windows.Forms.DataGridView dataGridViewRA;
        private System.Windows.Forms.TabPage tabPageLA;
        private System.Windows.Forms.DataGridView dataGridViewLA;
        private System.Windows.Forms.TabPage tabPageLL;
        private System.Windows.Forms.DataGridView dataGridViewLL;
        private System.Windows.Forms.TabPage tabPageV1;
        private System.Windows.Forms.DataGridView dataGridViewV1;
        private System.Windows.Forms.TabPage tabPageV2;
        private System.Windows.Forms.DataGridView dataGridViewV2;
        private System.Windows.Forms.TabPage tabPageV3;
        private System.Windows.Forms.DataGridView dataGridViewV3;
        private System.Windows.Forms.TabPage tabPageV4;
        private System.Windows.Forms.DataGridView dataGridViewV4;
        private System.Windows.Forms.TabPage tabPageV5;
        private System.Windows.Forms.DataGridView dataGridViewV5;
        private System.Windows.Forms.TabPage tabPageV6;
        private System.Windows.Forms.DataGridView dataGridViewV6;
        private System.Windows.Forms.Panel panelMinGain;
        private System.Windows.Forms.RadioButton radioBtnMinGain2_5;
        private System.Windows.Forms.RadioButton radioBtnMinGain10;
        private System.Windows.Forms.RadioButton radioBtnMinGain5;
        private System.Windows.Forms.Label labelMinGain;

    }
}
