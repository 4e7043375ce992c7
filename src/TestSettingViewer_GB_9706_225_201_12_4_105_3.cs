/*
 * Shows and edits the per-lead results of an ST-segment filter distortion check, with one tab and
 * one grid for each of nine output leads. The constructor pairs each grid with a TableData_105_3
 * that holds its rows and verdict colour. The selected tab sets currentLead, and that value picks
 * the grid, the table and the message text. Edits flow from the grid into its table and then to a
 * tab repaint. SaveTestResult and LoadTestResult move each table's rows to and from XML under one
 * Results element per lead.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.Drawing;

namespace MivoZa
{
    public class TestSettingViewer_GB_9706_225_201_12_4_105_3 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Lead labels used in the XML Results titles; the load XPath must rebuild exactly the same
        /// title for each index.
        /// </summary>
        private readonly string[] LeadTexts = { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        /// <summary>
        /// Measured lead shown in messages for each output lead at the same index, e.g. index 0
        /// (RA) is measured on II.
        /// </summary>
        private readonly string[] MeasureLeads = { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };
        private const int TABLE_LEN = 9;
        /// <summary>
        /// Limit handed to every table, matching the 50 µV stated in the comparison message.
        /// </summary>
        private const double PASS_RANGE = 50;

        /// <summary>
        /// Indexes datatGridViewList and tablesData, so OutputLead RA..V6 must cast to 0..8 in the
        /// order the grids are added.
        /// </summary>
        private OutputLead currentLead;

        private List<DataGridView> datatGridViewList;

        private TableData_105_3[] tablesData;

        public OutputLead Lead { get { return currentLead; } }
        /// <summary>
        /// Column 1 gives the output-and-measure instruction, and any other column gives the filter
        /// comparison text, e.g. lead V1 yields measure lead "V1".
        /// </summary>
        public string TestMessage
        {
            get
            {
                if (datatGridViewList[(int)currentLead].CurrentCell.ColumnIndex == 1)
                {
                    return string.Format("输出 ANE20000 至 {0}, 测量导联 {1} ST 段峰谷值 Vref", currentLead, MeasureLeads[(int)currentLead]);
                }
                else
                {
                    return "比较打开和关闭工频干扰滤波器，在导联 " + MeasureLeads[(int)currentLead] + " 的心电图报告上 ST 段不应产生超过 50μV 峰~谷值的失真。";
                }
            }
        }

        /// <summary>
        /// Tab Tags must be set before any tab change, because onTabPageSelectedIndexChanged reads
        /// currentLead from them.
        /// </summary>
        public TestSettingViewer_GB_9706_225_201_12_4_105_3()
        {
            InitializeComponent();
            tabPageRA.Tag = OutputLead.RA;
            tabPageLA.Tag = OutputLead.LA;
            tabPageLL.Tag = OutputLead.LL;
            tabPageV1.Tag = OutputLead.V1;
            tabPageV2.Tag = OutputLead.V2;
            tabPageV3.Tag = OutputLead.V3;
            tabPageV4.Tag = OutputLead.V4;
            tabPageV5.Tag = OutputLead.V5;
            tabPageV6.Tag = OutputLead.V6;

            datatGridViewList = new List<DataGridView>();
            datatGridViewList.Add(dataGridViewRA);
            datatGridViewList.Add(dataGridViewLA);
            datatGridViewList.Add(dataGridViewLL);
            datatGridViewList.Add(dataGridViewV1);
            datatGridViewList.Add(dataGridViewV2);
            datatGridViewList.Add(dataGridViewV3);
            datatGridViewList.Add(dataGridViewV4);
            datatGridViewList.Add(dataGridViewV5);
            datatGridViewList.Add(dataGridViewV6);

            tablesData = new TableData_105_3[TABLE_LEN];

            for (int i = 0; i < TABLE_LEN; i++)
            {
                // Each table takes the lead (OutputLead)i and grid i, so list order here must
                // match the enum order.
                tablesData[i] = new TableData_105_3((OutputLead)i, datatGridViewList[i], PASS_RANGE);
                tablesData[i].Showing = true;
                tablesData[i].InitTable(true);
                datatGridViewList[i].Tag = i;
                datatGridViewList[i].CellEnter += onDataGridViewCellEnter;
                datatGridViewList[i].CellEndEdit += onDataCellEndEdit;
                datatGridViewList[i].CellValidating += onDataGridViewCellValidating;
                // Starts every grid on column 1 so that TestMessage begins with the instruction
                // text; this needs InitTable to have made at least one row and two columns.
                datatGridViewList[i].CurrentCell = datatGridViewList[i].Rows[0].Cells[1]; 
            }
            // Owner drawing lets onTabControlLeadDrawItem colour each tab's text from its table.
            tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlLead.DrawItem += new DrawItemEventHandler(onTabControlLeadDrawItem);
        }

        /// <summary>
        /// Every grid is sized to the RA grid, e.g. display top 24 + header 25 + three rows of 24 +
        /// bottom margin 3 = 124 pixels.
        /// </summary>
        public void RecalculateLayout()
        {
            int tableHeight = tabControlLead.DisplayRectangle.Top + dataGridViewRA.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridViewRA.Rows)
            {
                tableHeight += row.Height;
            }
            tableHeight += tabControlLead.Margin.Bottom;
            this.Height = tableHeight;
        }

        public void EnableUI(bool enable)
        {
            tabControlLead.Enabled = enable;
        }

        /// <summary>
        /// Builds TestResult &gt; Results(title) &gt; Header plus one Data element per row, then
        /// attaches the test node to xmlRoot.
        /// </summary>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement xmlTestNode = controller.CreateTestResultNode(xmlDoc);
            XmlElement xmlResult = xmlDoc.CreateElement("TestResult");
            xmlTestNode.AppendChild(xmlResult);

            for (int i = 0; i < tablesData.Length; i++)
            {
                XmlElement xmlLeadResult = xmlDoc.CreateElement("Results");
                xmlLeadResult.SetAttribute("title", "导联: " + LeadTexts[i]);

                string[] headers = tablesData[i].ColHeaderText;
                XmlElement xmlHeader = xmlDoc.CreateElement("Header");
                for (int j = 0; j < headers.Length; j++)
                {
                    xmlHeader.SetAttribute("header" + j, headers[j]);
                    xmlLeadResult.AppendChild(xmlHeader);
                }
                xmlResult.AppendChild(xmlLeadResult);

                IList<RowData_105_3> alldata = tablesData[i].AllData;
                for (int j = 0; j < alldata.Count; j++)
                {
                    xmlHeader = xmlDoc.CreateElement("Data");
                    xmlHeader.SetAttribute("name", alldata[j].Name);
                    // A zero value is written as an empty string, and LoadTestResult reads an
                    // empty string back as 0.
                    xmlHeader.SetAttribute("index1", alldata[j].VClose == 0 ? "" : alldata[j].VClose.ToString());
                    xmlHeader.SetAttribute("index2", alldata[j].VOpen.value == 0 ? "" : alldata[j].VOpen.value.ToString());
                    // The pass state is written as "True" or "Fail".
                    xmlHeader.SetAttribute("verdict2", alldata[j].VOpen.passed ? "True" : "Fail");
                    xmlLeadResult.AppendChild(xmlHeader);
                }
                xmlResult.AppendChild(xmlLeadResult);
            }
            xmlRoot.AppendChild(xmlTestNode);
            return true;
        }

        /// <summary>
        /// Only name, index1 and index2 are read back; each table's rows are replaced whole, lead
        /// by lead.
        /// </summary>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            for (int i = 0; i < tablesData.Length; i++)
            {
                string xpath = string.Format("./TestResult/Results[@title=\"{0}\"]/Data", "导联: " + LeadTexts[i]);
                XmlNodeList nodeDatas = xmlRoot.SelectNodes(xpath);
                if (nodeDatas == null)
                {
                    return true;
                }
                IList<RowData_105_3> alldata = new List<RowData_105_3>();
                double value = 0;
                foreach (XmlElement node in nodeDatas)
                {
                    RowData_105_3 data = new RowData_105_3();
                    data.Name = node.GetAttribute("name");
                    // A failed TryParse sets value to 0, so an empty index1 never keeps the
                    // previous row's number.
                    double.TryParse(node.GetAttribute("index1"), out value);
                    data.VClose = value;
                    double.TryParse(node.GetAttribute("index2") == "" ? "0" : node.GetAttribute("index2"), out value);
                    data.VOpen.value = value;
                    alldata.Add(data);
                }
                // passed is not restored here; each loaded row keeps the constructor's true.
                tablesData[i].AllData = alldata;
            }
            return true;
        }

        /// <summary>
        /// Verdict runs after each clear so that the tab colours reset, and Invalidate then
        /// repaints the tabs.
        /// </summary>
        public void ClearAll()
        {
            for (int i = 0; i < TABLE_LEN; i++)
            {
                tablesData[i].ClearAll();
                tablesData[i].Verdict();
            }
            tabControlLead.Invalidate();
        }

        public void CheckLicense()
        {

        }

        /// <summary>
        /// Tabs whose Tag is null leave currentLead unchanged.
        /// </summary>
        private void onTabPageSelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage tab = tabControlLead.SelectedTab;
            if (tab != null && tab.Tag != null)
            {
                currentLead = (OutputLead)tab.Tag;
            }
        }

        /// <summary>
        /// Clicks on column 0 move to column 1 of the same row in the current lead's grid.
        /// BeginInvoke defers the move until the CellEnter event has finished, because setting
        /// CurrentCell inside the event would re-enter the grid's cell change.
        /// </summary>
        void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                DataGridView currentGGrid = datatGridViewList[(int)currentLead];
                if (e.RowIndex < currentGGrid.Rows.Count)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        currentGGrid.CurrentCell = currentGGrid.Rows[e.RowIndex].Cells[1];
                    }));
                }
            }
        }

        /// <summary>
        /// Checks each edited cell with the shared non-negative number check before the edit is
        /// committed.
        /// </summary>
        void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        /// <summary>
        /// Acts on the table for currentLead rather than on the sender. Update forces the tab
        /// headers to repaint at once so their text colour follows the edit.
        /// </summary>
        void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            TabPage tabPage = tabControlLead.SelectedTab;
            TableData_105_3 tableData = tablesData[(int)currentLead] as TableData_105_3;
            tableData.UpdateAllData();
            tabControlLead.Invalidate();
            tabControlLead.Update();
        }

        /// <summary>
        /// The tab's Tag gives the table index, and that table's TextColor is used for the label.
        /// </summary>
        void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl tabControl = sender as TabControl;
            TabPage tabPage = tabControl.TabPages[e.Index];
            int leadIndex = (int)tabPage.Tag;
            Rectangle r = tabControl.GetTabRect(e.Index);
           
            // The selected tab is filled white and the others light grey.
            using (SolidBrush backbrush = new SolidBrush(
              (e.State & DrawItemState.Selected) == DrawItemState.Selected ? Color.White
              : Color.FromArgb(240,240,240)))
            {
                e.Graphics.FillRectangle(backbrush, r);
            }
           
            Color textColor = Color.Black;
            textColor = tablesData[leadIndex].TextColor;

            TextRenderer.DrawText(e.Graphics, tabPage.Text, e.Font, r, textColor,
                  TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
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
            this.tabControlLead.Location = new System.Drawing.Point(3, 0);
            this.tabControlLead.Name = "tabControlLead";
            this.tabControlLead.SelectedIndex = 0;
            this.tabControlLead.Size = new System.Drawing.Size(445, 179);
            this.tabControlLead.TabIndex = 8;
            this.tabControlLead.SelectedIndexChanged += new System.EventHandler(this.onTabPageSelectedIndexChanged);
            // 
            // tabPageRA
            // 
            this.tabPageRA.Controls.Add(this.dataGridViewRA);
            this.tabPageRA.Location = new System.Drawing.Point(4, 24);
            this.tabPageRA.Name = "tabPageRA";
            this.tabPageRA.Size = new System.Drawing.Size(437, 151);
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
            this.dataGridViewRA.Name = "dataGridViewRA";
            this.dataGridViewRA.RowHeadersVisible = false;
            this.dataGridViewRA.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewRA.RowTemplate.Height = 24;
            this.dataGridViewRA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewRA.Size = new System.Drawing.Size(437, 151);
            this.dataGridViewRA.TabIndex = 0;
            // 
            // tabPageLA
            // 
            this.tabPageLA.Controls.Add(this.dataGridViewLA);
            this.tabPageLA.Location = new System.Drawing.Point(4, 24);
            this.tabPageLA.Name = "tabPageLA";
            this.tabPageLA.Size = new System.Drawing.Size(450, 151);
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
            this.dataGridViewLA.Name = "dataGridViewLA";
            this.dataGridViewLA.RowHeadersVisible = false;
            this.dataGridViewLA.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewLA.RowTemplate.Height = 24;
            this.dataGridViewLA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewLA.Size = new System.Drawing.Size(450, 151);
            this.dataGridViewLA.TabIndex = 1;
            // 
            // tabPageLL
            // 
            this.tabPageLL.Controls.Add(this.dataGridViewLL);
            this.tabPageLL.Location = new System.Drawing.Point(4, 24);
            this.tabPageLL.Name = "tabPageLL";
            this.tabPageLL.Size = new System.Drawing.Size(450, 151);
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
            this.dataGridViewLL.Name = "dataGridViewLL";
            this.dataGridViewLL.RowHeadersVisible = false;
            this.dataGridViewLL.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewLL.RowTemplate.Height = 24;
            this.dataGridViewLL.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewLL.Size = new System.Drawing.Size(450, 151);
            this.dataGridViewLL.TabIndex = 0;
            // 
            // tabPageV1
            // 
            this.tabPageV1.Controls.Add(this.dataGridViewV1);
            this.tabPageV1.Location = new System.Drawing.Point(4, 24);
            this.tabPageV1.Name = "tabPageV1";
            this.tabPageV1.Size = new System.Drawing.Size(450, 151);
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
            this.dataGridViewV1.Name = "dataGridViewV1";
            this.dataGridViewV1.RowHeadersVisible = false;
            this.dataGridViewV1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV1.RowTemplate.Height = 24;
            this.dataGridViewV1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV1.Size = new System.Drawing.Size(450, 151);
            this.dataGridViewV1.TabIndex = 0;
            // 
            // tabPageV2
            // 
            this.tabPageV2.Controls.Add(this.dataGridViewV2);
            this.tabPageV2.Location = new System.Drawing.Point(4, 24);
            this.tabPageV2.Name = "tabPageV2";
            this.tabPageV2.Size = new System.Drawing.Size(450, 151);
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
            this.dataGridViewV2.Name = "dataGridViewV2";
            this.dataGridViewV2.RowHeadersVisible = false;
            this.dataGridViewV2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV2.RowTemplate.Height = 24;
            this.dataGridViewV2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV2.Size = new System.Drawing.Size(450, 151);
            this.dataGridViewV2.TabIndex = 0;
            // 
            // tabPageV3
            // 
            this.tabPageV3.Controls.Add(this.dataGridViewV3);
            this.tabPageV3.Location = new System.Drawing.Point(4, 24);
            this.tabPageV3.Name = "tabPageV3";
            this.tabPageV3.Size = new System.Drawing.Size(450, 151);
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
            this.dataGridViewV3.Name = "dataGridViewV3";
            this.dataGridViewV3.RowHeadersVisible = false;
            this.dataGridViewV3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV3.RowTemplate.Height = 24;
            this.dataGridViewV3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV3.Size = new System.Drawing.Size(450, 151);
            this.dataGridViewV3.TabIndex = 0;
            // 
            // tabPageV4
            // 
            this.tabPageV4.Controls.Add(this.dataGridViewV4);
            this.tabPageV4.Location = new System.Drawing.Point(4, 24);
            this.tabPageV4.Name = "tabPageV4";
            this.tabPageV4.Size = new System.Drawing.Size(450, 151);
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
            this.dataGridViewV4.Name = "dataGridViewV4";
            this.dataGridViewV4.RowHeadersVisible = false;
            this.dataGridViewV4.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV4.RowTemplate.Height = 24;
            this.dataGridViewV4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV4.Size = new System.Drawing.Size(450, 151);
            this.dataGridViewV4.TabIndex = 0;
            // 
            // tabPageV5
            // 
            this.tabPageV5.Controls.Add(this.dataGridViewV5);
            this.tabPageV5.Location = new System.Drawing.Point(4, 24);
            this.tabPageV5.Name = "tabPageV5";
            this.tabPageV5.Size = new System.Drawing.Size(450, 151);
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
            this.dataGridViewV5.Name = "dataGridViewV5";
            this.dataGridViewV5.RowHeadersVisible = false;
            this.dataGridViewV5.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV5.RowTemplate.Height = 24;
            this.dataGridViewV5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV5.Size = new System.Drawing.Size(450, 151);
            this.dataGridViewV5.TabIndex = 0;
            // 
            // tabPageV6
            // 
            this.tabPageV6.Controls.Add(this.dataGridViewV6);
            this.tabPageV6.Location = new System.Drawing.Point(4, 24);
            this.tabPageV6.Name = "tabPageV6";
            this.tabPageV6.Size = new System.Drawing.Size(450, 151);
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
            this.dataGridViewV6.Name = "dataGridViewV6";
            this.dataGridViewV6.RowHeadersVisible = false;
            this.dataGridViewV6.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV6.RowTemplate.Height = 24;
            this.dataGridViewV6.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV6.Size = new System.Drawing.Size(450, 151);
            this.dataGridViewV6.TabIndex = 0;
            // 
            // TestSettingViewer_GB_9706_225_201_12_4_105_3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLead);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_225_201_12_4_105_3";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(458, 179);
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
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControlLead;
        private System.Windows.Forms.TabPage tabPageRA;
        private System.Windows.Forms.DataGridView dataGridViewRA;
        private System.Windows.Forms.TabPage tabPageLA;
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
        private System.Windows.Forms.DataGridView dataGridViewLA;
    }

    /// <summary>
    /// One table row: a name, the closed value, and the open value with its pass flag.
    /// </summary>
    public class RowData_105_3
    {
        public string Name { get; set; }
        public double VClose { get; set; }
        public TableCell VOpen { get; set; }

        public RowData_105_3()
        {
            // VOpen is created here so it is never null, and passed starts true until the table
            // sets it.
            VOpen = new TableCell();
            VOpen.passed = true;
        }
    }
}
