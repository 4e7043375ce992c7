/*
 * A user control that shows three tabbed grids, one per channel, each wrapped by a
 * Table247_12_4_4_109 built on that grid in the constructor. Selecting a tab sets currentChannel,
 * and the PacingAmplitude, PacingDuration and PassText properties read from the table at that
 * index. Grid edits are checked per row, pushed into the current table with UpdateAllData, and the
 * tabs are then repainted in each table's TextColor. SaveTestResult and LoadTestResult move the
 * three tables to and from XML, matching channels by the LeadTexts titles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    public class TestSettingViewer_YY_9706_247_12_4_4_109_visible : UserControl, ITestSettingViewer {
        /// <summary>
        /// Index i pairs with tableData[i] and becomes the XML "title" attribute, so saving and
        /// loading must use the same strings for a channel's rows to be found again.
        /// </summary>
        string[] LeadTexts = { "通道 1", "通道 2", "通道 3" };

        /// <summary>
        /// Cast to int to index tableData, so every Channels value put in a tab Tag must fall
        /// within 0–2; until a tab change fires it holds the enum's zero value.
        /// </summary>
        TestController_YY_9706_247.Channels currentChannel;
        List<DataGridView> datatGridViewList;

        Table247_12_4_4_109[] tableData = null;

        /// <summary>
        /// Read only by onTabControlLeadSelecting, where false cancels every tab switch.
        /// </summary>
        bool UIEnable;

        private IContainer components = null;
        private TabControl tabControlLead;
        private TabPage tabPageCH1;
        private DataGridView dataGridViewCH1;
        private TabPage tabPageCH2;
        private TabPage tabPageCH3;
        private DataGridView dataGridViewCH3;
        private DataGridView dataGridViewCH2;

        public double PacingAmplitude {
            get { return tableData[(int)currentChannel].GetRunPacingAmplitude(); }
        }

        public double PacingDuration {
            get { return tableData[(int)currentChannel].GetRunPacingDuration(); }
        }

        public string PassText {
            get {
                return tableData[(int)currentChannel].GetPassText();
            }
        }

        public int SelectedChannel {
            get { return (int)currentChannel; }
        }

        public TestSettingViewer_YY_9706_247_12_4_4_109_visible() {
            InitializeComponent();
            this.tabPageCH1.Tag = TestController_YY_9706_247.Channels.CH1;
            this.tabPageCH2.Tag = TestController_YY_9706_247.Channels.CH2;
            this.tabPageCH3.Tag = TestController_YY_9706_247.Channels.CH3;

            tabControlLead.Selecting += onTabControlLeadSelecting;

            datatGridViewList = new List<DataGridView>();
            datatGridViewList.Add(this.dataGridViewCH1);
            datatGridViewList.Add(this.dataGridViewCH2);
            datatGridViewList.Add(this.dataGridViewCH3);
            tableData = new Table247_12_4_4_109[3];
            for (int i = 0; i < 3; i++) {
                tableData[i] = new Table247_12_4_4_109(datatGridViewList[i]);
                tableData[i].InitTable(true);
                datatGridViewList[i].Tag = i;
                datatGridViewList[i].CellEndEdit += onDataCellEndEdit;
                datatGridViewList[i].CellValidating += onDataGridViewCellValidating;
                // Requires InitTable to have made at least one row and two columns, or this
                // indexing throws.
                datatGridViewList[i].CurrentCell = datatGridViewList[i].Rows[0].Cells[1];

                // Row order must stay fixed because validation and saving address rows 0 and 1 by
                // index.
                foreach (DataGridViewColumn column in datatGridViewList[i].Columns) {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            // Owner drawing lets onTabControlLeadDrawItem colour each tab label from its channel's
            // table.
            tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlLead.DrawItem += onTabControlLeadDrawItem;
            EnableUI(true);
        }

        /// <summary>
        /// adjust to fit dataViewGrid height
        /// </summary>
        public void RecalculateLayout() {
            // Only the CH1 grid is measured; with a 25-pixel header and two 24-pixel rows the sum
            // is 73, before the extra 4 and the tab strip offset are added.
            int height = dataGridViewCH1.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridViewCH1.Rows) {
                height += row.Height;
            }
            this.Height = height + 4 + tabControlLead.DisplayRectangle.Top + tabControlLead.Margin.Bottom;
        }

        public void EnableUI(bool enable) {
            UIEnable = enable;
        }

        /// <summary>
        /// Needs each table's AllData to hold at least two rows, each with four PacingParams, since
        /// those counts are fixed in the loops.
        /// </summary>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {
            XmlElement xmlSaveResult = controller.CreateTestResultNode(xmlDoc);

            for (int i = 0; i < tableData.Length; i++) {
                XmlElement xmlResultChannel = xmlDoc.CreateElement("TestResult");
                xmlResultChannel.SetAttribute("title", LeadTexts[i]);
                xmlSaveResult.AppendChild(xmlResultChannel);

                // 保存列名
                String[] cols = tableData[i].ColHeaderText;
                XmlElement xmlCols = xmlDoc.CreateElement("Columns");
                for (int k = 0; k < cols.Length; k++) {
                    XmlElement xmlCol = xmlDoc.CreateElement("Column");
                    xmlCol.SetAttribute("name", cols[k]);
                    xmlCols.AppendChild(xmlCol);
                }
                xmlResultChannel.AppendChild(xmlCols);

                //保存行数据
                IList<ColData247_12_4_4_109> rowData = tableData[i].AllData;
                XmlElement xmlResults = xmlDoc.CreateElement("Results");
                for (int j = 0; j < 2; j++)
                {
                    XmlElement xmlResult = xmlDoc.CreateElement("Result");
                    xmlResult.SetAttribute("name", rowData[j].Name);
                    for (int k = 1; k < 5; k++)
                    {
                        // A value of 0 is written as an empty string; LoadTestResult reads an
                        // empty string back as 0, so zeros survive the round trip.
                        xmlResult.SetAttribute("col" + k, rowData[j].PacingParams[k - 1].value == 0 ? "" : rowData[j].PacingParams[k - 1].value.ToString());
                        // Verdicts are written as "True" or "Fail" but LoadTestResult does not
                        // read them back.
                        xmlResult.SetAttribute("verdict" + k, rowData[j].PacingParams[k - 1].passed ? "True" : "Fail");
                    }
                    xmlResults.AppendChild(xmlResult);
                }
                xmlResultChannel.AppendChild(xmlResults);
            }

            xmlRoot.AppendChild(xmlSaveResult);
            return true;
        }

        /// <summary>
        /// Builds a new row list per channel from the Result elements under the matching title and
        /// assigns it to AllData; the row count comes from the XML, not from the grid.
        /// </summary>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {
            for (int i = 0; i < tableData.Length; i++) {
                string xpath = String.Format("./TestResult[@title=\"{0}\"]/Results/Result", LeadTexts[i]);
                XmlNodeList rows = xmlRoot.SelectNodes(xpath);
                if (rows == null) return true;
                IList<ColData247_12_4_4_109> rowList = new List<ColData247_12_4_4_109>();
                double value = 0.00;
                int j = 0;
                foreach (XmlElement xmlRow in rows) {
                    ColData247_12_4_4_109 rd247_12_4_4_109 = new ColData247_12_4_4_109();
                    rd247_12_4_4_109.Name = xmlRow.GetAttribute("name");
                    for (int k = 1; k < 5; k++) {
                        String attribVal = xmlRow.GetAttribute("col" + k);
                        // A missing attribute also yields "", and text that fails to parse leaves
                        // value at 0 through TryParse; for example "1.5" gives 1.5 and "abc" gives
                        // 0.
                        Double.TryParse(attribVal == "" ? "0" : attribVal, out value);
                        rd247_12_4_4_109.PacingParams[k - 1].value = value;
                    }
                    rowList.Add(rd247_12_4_4_109);
                    j++;
                }
                tableData[i].AllData = rowList;
            }
            // Invalidate followed by Update repaints the tabs at once, so their colours follow the
            // loaded data.
            this.tabControlLead.Invalidate();
            this.tabControlLead.Update();
            return true;
        }

        public void ClearAll() {
            // Each table is cleared and then UpdateAllData is called on it before the tabs are
            // repainted.
            foreach (Table247_12_4_4_109 tableDta in tableData) {
                tableDta.ClearAll();
                tableDta.UpdateAllData();
            }
            tabControlLead.Invalidate();
            tabControlLead.Update();
        }

        public void CheckLicense() {
            // nothing to do
        }

        /// <summary>
        /// Keeps currentChannel in step with the visible tab; pages without a Tag leave it
        /// unchanged.
        /// </summary>
        private void onTabPageSelectedIndexChanged(object sender, EventArgs e) {
            TabPage tabPage = tabControlLead.SelectedTab;
            if (tabPage != null && tabPage.Tag != null)
                currentChannel = (TestController_YY_9706_247.Channels)tabPage.Tag;
        }

        private void onTabControlLeadSelecting(object sender, TabControlCancelEventArgs e) {
            // Selecting fires before the change, so cancelling here stops both the switch and
            // onTabPageSelectedIndexChanged.
            e.Cancel = !UIEnable;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
            // Row 0 goes to the float check and row 1 to the integer check; cells in any other row
            // are accepted without a check.
            if (e.RowIndex == 0)
                TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
            else if (e.RowIndex == 1)
                TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeInt(sender, e, "");
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e) {
            TabPage tabPage = tabControlLead.SelectedTab;
            // Uses currentChannel rather than the sender grid's Tag, relying on the edited grid
            // being the one on the selected tab.
            tableData[(int)currentChannel].UpdateAllData();
            tabControlLead.Invalidate();
            tabControlLead.Update();
        }

        private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e) {
            TabControl tabControl = sender as TabControl;
            TabPage page = tabControl.TabPages[e.Index];
            // The tab's Tag, set in the constructor, picks which table supplies the text colour.
            int channelIndex = (int)page.Tag;
            Rectangle rect = tabControl.GetTabRect(e.Index);
            // The selected tab gets a white background and the others a light grey one.
            using (var brush = new System.Drawing.SolidBrush(((e.State & DrawItemState.Selected) == DrawItemState.Selected) ? Color.White : Color.FromArgb(240, 240, 240))) {
                e.Graphics.FillRectangle(brush, rect);
            }

            Color foreColor = Color.Black;
            foreColor = tableData[channelIndex].TextColor;
            // draw text
            TextRenderer.DrawText(e.Graphics, page.Text, e.Font,
                rect, foreColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void Dispose(bool disposing) {
            // Disposes the designer container only on explicit disposal; the grids and tabs are
            // disposed as child controls by the base class.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tab control with one docked grid per tab; only SelectedIndexChanged is wired
        /// here, while Selecting, DrawItem and the cell events are attached in the constructor.
        /// </summary>
        private void InitializeComponent() {
            this.tabControlLead = new System.Windows.Forms.TabControl();
            this.tabPageCH1 = new System.Windows.Forms.TabPage();
            this.dataGridViewCH1 = new System.Windows.Forms.DataGridView();
            this.tabPageCH2 = new System.Windows.Forms.TabPage();
            this.dataGridViewCH2 = new System.Windows.Forms.DataGridView();
            this.tabPageCH3 = new System.Windows.Forms.TabPage();
            this.dataGridViewCH3 = new System.Windows.Forms.DataGridView();
            this.tabControlLead.SuspendLayout();
            this.tabPageCH1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCH1)).BeginInit();
            this.tabPageCH2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCH2)).BeginInit();
            this.tabPageCH3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCH3)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlLead
            // 
            this.tabControlLead.Controls.Add(this.tabPageCH1);
            this.tabControlLead.Controls.Add(this.tabPageCH2);
            this.tabControlLead.Controls.Add(this.tabPageCH3);
            this.tabControlLead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlLead.Location = new System.Drawing.Point(3, 0);
            this.tabControlLead.Name = "tabControlLead";
            this.tabControlLead.SelectedIndex = 0;
            this.tabControlLead.Size = new System.Drawing.Size(571, 222);
            this.tabControlLead.TabIndex = 8;
            this.tabControlLead.SelectedIndexChanged += new System.EventHandler(this.onTabPageSelectedIndexChanged);
            // 
            // tabPageCH1
            // 
            this.tabPageCH1.Controls.Add(this.dataGridViewCH1);
            this.tabPageCH1.Location = new System.Drawing.Point(4, 24);
            this.tabPageCH1.Name = "tabPageCH1";
            this.tabPageCH1.Size = new System.Drawing.Size(563, 194);
            this.tabPageCH1.TabIndex = 0;
            this.tabPageCH1.Text = "导联:通道 1";
            this.tabPageCH1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewCH1
            // 
            this.dataGridViewCH1.AllowUserToAddRows = false;
            this.dataGridViewCH1.AllowUserToDeleteRows = false;
            this.dataGridViewCH1.AllowUserToResizeRows = false;
            this.dataGridViewCH1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCH1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCH1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewCH1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewCH1.MultiSelect = false;
            this.dataGridViewCH1.Name = "dataGridViewCH1";
            this.dataGridViewCH1.RowHeadersVisible = false;
            this.dataGridViewCH1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewCH1.RowTemplate.Height = 24;
            this.dataGridViewCH1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewCH1.Size = new System.Drawing.Size(563, 194);
            this.dataGridViewCH1.TabIndex = 0;
            // 
            // tabPageCH2
            // 
            this.tabPageCH2.Controls.Add(this.dataGridViewCH2);
            this.tabPageCH2.Location = new System.Drawing.Point(4, 24);
            this.tabPageCH2.Name = "tabPageCH2";
            this.tabPageCH2.Size = new System.Drawing.Size(563, 174);
            this.tabPageCH2.TabIndex = 1;
            this.tabPageCH2.Text = "通道 2";
            this.tabPageCH2.UseVisualStyleBackColor = true;
            // 
            // dataGridViewCH2
            // 
            this.dataGridViewCH2.AllowUserToAddRows = false;
            this.dataGridViewCH2.AllowUserToDeleteRows = false;
            this.dataGridViewCH2.AllowUserToResizeRows = false;
            this.dataGridViewCH2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCH2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCH2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewCH2.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewCH2.MultiSelect = false;
            this.dataGridViewCH2.Name = "dataGridViewCH2";
            this.dataGridViewCH2.RowHeadersVisible = false;
            this.dataGridViewCH2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewCH2.RowTemplate.Height = 24;
            this.dataGridViewCH2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewCH2.Size = new System.Drawing.Size(563, 174);
            this.dataGridViewCH2.TabIndex = 1;
            // 
            // tabPageCH3
            // 
            this.tabPageCH3.Controls.Add(this.dataGridViewCH3);
            this.tabPageCH3.Location = new System.Drawing.Point(4, 24);
            this.tabPageCH3.Name = "tabPageCH3";
            this.tabPageCH3.Size = new System.Drawing.Size(563, 174);
            this.tabPageCH3.TabIndex = 2;
            this.tabPageCH3.Text = "通道 3";
            this.tabPageCH3.UseVisualStyleBackColor = true;
            // 
            // dataGridViewCH3
            // 
            this.dataGridViewCH3.AllowUserToAddRows = false;
            this.dataGridViewCH3.AllowUserToDeleteRows = false;
            this.dataGridViewCH3.AllowUserToResizeRows = false;
            this.dataGridViewCH3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCH3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCH3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewCH3.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewCH3.MultiSelect = false;
            this.dataGridViewCH3.Name = "dataGridViewCH3";
            this.dataGridViewCH3.RowHeadersVisible = false;
            this.dataGridViewCH3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewCH3.RowTemplate.Height = 24;
            this.dataGridViewCH3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewCH3.Size = new System.Drawing.Size(563, 174);
            this.dataGridViewCH3.TabIndex = 0;
            // 
            // TestSettingViewer_YY_9706_247_12_4_4_109_visible
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLead);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_9706_247_12_4_4_101";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(584, 222);
            this.tabControlLead.ResumeLayout(false);
            this.tabPageCH1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCH1)).EndInit();
            this.tabPageCH2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCH2)).EndInit();
            this.tabPageCH3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCH3)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
