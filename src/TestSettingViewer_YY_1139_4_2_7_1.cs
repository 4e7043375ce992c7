/*
 * Shows a grid of measured values with one row for each full-scale height in fullScales and one
 * column for each gain in gains, and marks each entry as pass or fail against a tolerance derived
 * from its row and column. Six gain check boxes make their columns editable or gray them out as
 * read-only. onGainCheckedChanged applies that state and runs once in the constructor.
 * CalculateVerdict colors a cell and stores 1 or 0 in its Tag. SaveTestResult writes the check box
 * states, headers, values and verdicts to XML, and LoadTestResult reads them back and recomputes
 * the verdicts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_1139_4_2_7_1 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Same order as gains, so element i controls grid column i + 1.
        /// </summary>
        private CheckBox[] checkBoxCtrls;
        /// <summary>
        /// Grid column i + 1 holds gains[i], and grid row r holds fullScales[r]; column 0 only
        /// holds row labels.
        /// </summary>
        private double[] gains = new double[] {2.5, 4, 5, 10, 20, 40};
        private int[] fullScales = new int[] {50, 40, 30, 20, 10, 5};

        public TestSettingViewer_YY_1139_4_2_7_1()
        {
            InitializeComponent();

            // This must come after InitializeComponent, because the check boxes are created there.
            checkBoxCtrls = new CheckBox[]{checkBox2_5, checkBox4, checkBox5, checkBox10, checkBox20, checkBox40};

            InitDataGridView();
            // With the designer defaults only checkBox10 is ticked, so after this call only the 10
            // mm/mV column is editable. SetFirstEditableCell therefore lands on row 0, column 4.
            onGainCheckedChanged(null, null);

            SetFirstEditableCell();
            dataGridView.Focus();
        }

        private void InitDataGridView()
        {
            dataGridView.Columns.Add("col0", "最大瞬间偏差 (µV)");
            dataGridView.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView.Columns[0].FillWeight = 1.2f;
            dataGridView.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView.Columns[0].ReadOnly = true;
            dataGridView.Columns[0].Resizable = DataGridViewTriState.False;

            for (int i = 0; i < gains.Length; i++)
            {
                // The header text comes from the gain value, for example "2.5 mm/mV". The column
                // name uses the same number, giving "col2.5".
                dataGridView.Columns.Add("col" + gains[i].ToString(), string.Format("{0} mm/mV", gains[i]));
                dataGridView.Columns[i + 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridView.Columns[i + 1].FillWeight = 1.0f;
                dataGridView.Columns[i + 1].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            for (int i = 0; i < fullScales.Length; i++)
            {
                dataGridView.Rows.Add(string.Format("{0}mm 满度", fullScales[i]));
            }
        }

        private void CalculateVerdict(DataGridViewCell cell)
        {
            // Row-label cells are skipped; empty cells lose any previous verdict color and Tag.
            if (cell.ColumnIndex == 0) return;
            // Clearing a cell resets it to black and removes the stored verdict, so SaveTestResult
            // treats it as passing if a value is still present.
            if (cell.Value == null || cell.Value.ToString() == "")
            {
                cell.Style.ForeColor = Color.Black;
                cell.Tag = null;
                return;
            }

            // The value is parsed as double, and it is assumed to already be numeric after
            // CellValidating. A cell passes when the value lies in the closed range from
            // -tolerance to +tolerance. For example, with a tolerance of 40, -40 passes and 40.5
            // fails.
            double tolerance = GetToleranceValueByCell(cell), result = double.Parse(cell.Value.ToString());            
            bool verdict = (result <= tolerance && result >= -tolerance);

            cell.Style.ForeColor = verdict ? Color.Black : Color.Red;
            cell.Tag = verdict ? 1 : 0;
        }

        /// <summary>
        /// Amplitude is the full scale divided by the gain, capped at 10. For example, row 0 and
        /// column 1 give 50 / 2.5 = 20, which is capped to 10, while row 5 and column 6 give 5 / 40
        /// = 0.125. A null cell gives 0.
        /// </summary>
        private double GetAmplitudeByCell(DataGridViewCell cell)
        {
            if (cell == null) return 0;
            return Math.Min(10, (float)fullScales[cell.RowIndex] / gains[cell.ColumnIndex - 1]);
        }

        /// <summary>
        /// Tolerance is 50 times the amplitude, with 40 as the floor. For example, an amplitude of
        /// 10 gives 500, and an amplitude of 0.125 gives 6.25, which is raised to 40.
        /// </summary>
        private double GetToleranceValueByCell(DataGridViewCell cell)
        {
            double amplitude = GetAmplitudeByCell(cell);
            return Math.Max(amplitude * 50, 40);
        }

        /// <summary>
        /// Scans row by row and then left to right. Column 0 is read-only and grayed columns are
        /// too, so the first unticked-gain-free cell found becomes current. Nothing changes if
        /// every gain column is disabled.
        /// </summary>
        private void SetFirstEditableCell()
        {
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.ReadOnly == false && cell.Visible)
                    {
                        dataGridView.CurrentCell = cell;
                        return;
                    }
                }
            }
        }

        private CheckBox FindCheckBoxByName(string name)
        {
            foreach (var chk in checkBoxCtrls)
            {
                if (chk.Name == name) return chk;
            }
            return null;
        }

        #region ITestSettingViewer 成员
        /// <summary>
        /// The interface values all come from the current cell's row and column, through the same
        /// mapping used for verdicts.
        /// </summary>
        public int FullScale
        {
            get
            {
                if (dataGridView.CurrentCell == null) return 0;
                return fullScales[dataGridView.CurrentCell.RowIndex];
            }
        }

        public double Gain
        {
            get
            {
                if (dataGridView.CurrentCell == null) return 0.0;
                return gains[dataGridView.CurrentCell.ColumnIndex - 1];
            }
        }

        public double Amplitude
        {
            get
            {
                return GetAmplitudeByCell(dataGridView.CurrentCell);
            }
        }

        public double Tolerance
        {
            get
            {
                return GetToleranceValueByCell(dataGridView.CurrentCell);
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Commits an edit in progress so its value and verdict are included in the output.
            dataGridView.EndEdit();
            XmlElement xmlResult = controller.CreateTestResultNode(xmlDoc);
            XmlElement xmlTestResult = xmlDoc.CreateElement("TestResult");
            xmlResult.AppendChild(xmlTestResult);

            XmlElement xmlSettings = xmlDoc.CreateElement("Settings");
            foreach (CheckBox chk in checkBoxCtrls)
            {
                XmlElement xmlSetting = xmlDoc.CreateElement("Setting");
                xmlSetting.SetAttribute("name", chk.Name);
                xmlSetting.SetAttribute("label", chk.Text);
                xmlSetting.InnerText = chk.Checked.ToString();
                xmlSettings.AppendChild(xmlSetting);
            }
            xmlTestResult.AppendChild(xmlSettings);

            XmlElement xmlColumns = xmlDoc.CreateElement("Columns");
            for (int col = 0; col < dataGridView.ColumnCount; col++)
            {
                XmlElement xmlColumn = xmlDoc.CreateElement("Column");
                xmlColumn.SetAttribute("name", dataGridView.Columns[col].HeaderText);
                xmlColumns.AppendChild(xmlColumn);
            }
            xmlTestResult.AppendChild(xmlColumns);

            XmlElement xmlResults = xmlDoc.CreateElement("Results");
            for (int row = 0; row < dataGridView.RowCount; row++)
            {
                XmlElement xmlResultRow = xmlDoc.CreateElement("Result");
                // Each Result element is named by its row label. The per-column attributes are
                // numbered from 1, matching the grid column index.
                xmlResultRow.SetAttribute("name", dataGridView.Rows[row].Cells[0].Value.ToString());
                for (int col = 1; col < dataGridView.ColumnCount; col++)
                {
                    DataGridViewCell cell = dataGridView.Rows[row].Cells[col];
                    // Empty cells produce no attributes at all. A read-only cell with a value is
                    // written as "--" and counted as passing.
                    if (cell.Value == null) continue;
                    if (cell.ReadOnly == true)
                    {
                        xmlResultRow.SetAttribute("col" + col, "--");
                        xmlResultRow.SetAttribute("verdict" + col, "True");
                        continue;
                    }
                    xmlResultRow.SetAttribute("col" + col, cell.Value.ToString());
                    // A missing Tag counts as a pass, so a value that CalculateVerdict never saw
                    // is saved as "True".
                    xmlResultRow.SetAttribute("verdict" + col, (cell.Tag == null || (int)cell.Tag == 1) ? "True" : "Fail");
                }
                xmlResults.AppendChild(xmlResultRow);
            }
            xmlTestResult.AppendChild(xmlResults);

            xmlRoot.AppendChild(xmlResult);
            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The shared helper loads the table cells first. The check box states are applied
            // after it, and setting Checked raises onGainCheckedChanged whenever the state
            // changes, which re-grays the columns to match.
            if (TestSettingViewerExtensions.LoadTestResultTable1(this, this.dataGridView, controller, xmlDoc, xmlRoot) == false)
                return false;

            XmlNodeList settingNodes = xmlRoot.SelectNodes("./TestResult/Settings/Setting");
            if (settingNodes != null)
            {
                foreach (XmlElement settingNode in settingNodes)
                {
                    CheckBox chk = FindCheckBoxByName(settingNode.GetAttribute("name"));
                    if (chk != null)
                    {
                        chk.Checked = bool.Parse(settingNode.InnerText);
                    }
                }
            }

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                for (int col = 1; col < row.Cells.Count; col++)
                {
                    DataGridViewCell cell = row.Cells[col];

                    // A "--" placeholder written by SaveTestResult becomes an empty cell. Every
                    // other cell is re-evaluated so that the colors and Tags match the loaded
                    // values.
                    if (cell.Value.ToString() == "--")
                    {
                        cell.Value = "";
                        continue;
                    }

                    CalculateVerdict(cell);
                }
            }
            return true;
        }

        public void ClearAll()
        {
            TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
        }

        public void CheckLicense()
        {
        }
        #endregion

        public void RecalculateLayout()
        {
            int headerHeight = this.dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                headerHeight += row.Height;
            }
            // The height is the parameter panel plus the column header plus every row, plus 2
            // pixels. With the designer row height of 24 and six rows, the grid part is the header
            // height plus 144.
            this.Height = this.panelParameter.Height + headerHeight + 2;
        }

        #region 事件处理
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        /// <summary>
        /// Runs the verdict for the cell that was just edited, so the color updates as soon as
        /// editing ends.
        /// </summary>
        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null) return;
            CalculateVerdict(dataGridView.CurrentCell);
        }

        private void onGainCheckedChanged(object sender, EventArgs e)
        {
            // Rebuilt in the same order as checkBoxCtrls, so chkGains[i] maps to column i + 1.
            // Every check box shares this handler, so every column is reapplied on any change.
            CheckBox[] chkGains = new CheckBox[]{checkBox2_5, checkBox4, checkBox5, checkBox10, checkBox20, checkBox40};
            for (int i = 0; i < chkGains.Length; i++)
            {
                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    DataGridViewCell cell = row.Cells[i + 1];
                    if (chkGains[i].Checked == false)
                    {
                        cell.ReadOnly = true;
                        cell.Style.BackColor = Color.LightGray;
                        cell.Style.SelectionBackColor = Color.LightGray;
                        // On a disabled cell, keeping the selection colors gray and the text color
                        // unchanged makes it look the same whether or not it is selected.
                        cell.Style.SelectionForeColor = cell.Style.ForeColor;
                    }
                    else
                    {
                        cell.ReadOnly = false;
                        cell.Style.BackColor = Color.White;
                        cell.Style.SelectionBackColor = SystemColors.Highlight;
                        cell.Style.SelectionForeColor = SystemColors.HighlightText;
                    }
                }
            }
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// checkBox10 starts checked with AutoCheck off, so clicking it does not untick it and the
        /// 10 mm/mV column stays editable unless code changes Checked. The other five start
        /// unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.panelParameter = new System.Windows.Forms.Panel();
            this.checkBox20 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox40 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox2_5 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panelParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(3, 30);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(561, 223);
            this.dataGridView.TabIndex = 2;
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEndEdit);
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // panelParameter
            // 
            this.panelParameter.Controls.Add(this.checkBox20);
            this.panelParameter.Controls.Add(this.checkBox5);
            this.panelParameter.Controls.Add(this.checkBox10);
            this.panelParameter.Controls.Add(this.checkBox40);
            this.panelParameter.Controls.Add(this.checkBox4);
            this.panelParameter.Controls.Add(this.checkBox2_5);
            this.panelParameter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelParameter.Location = new System.Drawing.Point(3, 0);
            this.panelParameter.Name = "panelParameter";
            this.panelParameter.Size = new System.Drawing.Size(561, 30);
            this.panelParameter.TabIndex = 3;
            // 
            // checkBox20
            // 
            this.checkBox20.AutoSize = true;
            this.checkBox20.Location = new System.Drawing.Point(360, 6);
            this.checkBox20.Name = "checkBox20";
            this.checkBox20.Size = new System.Drawing.Size(86, 19);
            this.checkBox20.TabIndex = 17;
            this.checkBox20.Text = "20 mm/mV";
            this.checkBox20.UseVisualStyleBackColor = true;
            this.checkBox20.CheckedChanged += new System.EventHandler(this.onGainCheckedChanged);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(182, 6);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(80, 19);
            this.checkBox5.TabIndex = 16;
            this.checkBox5.Text = "5 mm/mV";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.onGainCheckedChanged);
            // 
            // checkBox10
            // 
            this.checkBox10.AutoCheck = false;
            this.checkBox10.AutoSize = true;
            this.checkBox10.Checked = true;
            this.checkBox10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox10.Location = new System.Drawing.Point(268, 6);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(86, 19);
            this.checkBox10.TabIndex = 15;
            this.checkBox10.Text = "10 mm/mV";
            this.checkBox10.UseVisualStyleBackColor = true;
            this.checkBox10.CheckedChanged += new System.EventHandler(this.onGainCheckedChanged);
            // 
            // checkBox40
            // 
            this.checkBox40.AutoSize = true;
            this.checkBox40.Location = new System.Drawing.Point(452, 6);
            this.checkBox40.Name = "checkBox40";
            this.checkBox40.Size = new System.Drawing.Size(86, 19);
            this.checkBox40.TabIndex = 14;
            this.checkBox40.Text = "40 mm/mV";
            this.checkBox40.UseVisualStyleBackColor = true;
            this.checkBox40.CheckedChanged += new System.EventHandler(this.onGainCheckedChanged);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(96, 6);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(80, 19);
            this.checkBox4.TabIndex = 13;
            this.checkBox4.Text = "4 mm/mV";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.onGainCheckedChanged);
            // 
            // checkBox2_5
            // 
            this.checkBox2_5.AutoSize = true;
            this.checkBox2_5.Location = new System.Drawing.Point(4, 6);
            this.checkBox2_5.Name = "checkBox2_5";
            this.checkBox2_5.Size = new System.Drawing.Size(89, 19);
            this.checkBox2_5.TabIndex = 12;
            this.checkBox2_5.Text = "2.5 mm/mV";
            this.checkBox2_5.UseVisualStyleBackColor = true;
            this.checkBox2_5.CheckedChanged += new System.EventHandler(this.onGainCheckedChanged);
            // 
            // TestSettingViewer_YY_1139_4_2_7_1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelParameter);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1139_4_2_7_1";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(574, 253);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelParameter.ResumeLayout(false);
            this.panelParameter.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Fields for the designer-created controls. The six gain check boxes are also collected
        /// into checkBoxCtrls in gains order.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Panel panelParameter;
        private System.Windows.Forms.CheckBox checkBox20;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.CheckBox checkBox40;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox2_5;
    }
}
