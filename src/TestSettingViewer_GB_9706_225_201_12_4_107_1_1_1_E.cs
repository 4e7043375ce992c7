/*
 * Edits and judges a two-row Vpp table together with a test amplitude, as a UserControl that
 * implements ITestSettingViewer. The constructor fixes the rows (200 ms, then 20 ms), and the user
 * types Vpp values into column 1. After each edit and each loaded cell, CalculateVerdict judges
 * the row-1 value against the row-0 value in the same column. It records the outcome in the row-1
 * cell's Tag and colour. SaveTestResult writes the amplitude, column headers, values and Tags as
 * XML under a node from the controller, and LoadTestResult reads that layout back by row position.
 * The premium licence flag decides whether the amplitude is editable and whether a saved amplitude
 * is restored.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Collections.Generic;

namespace MivoZa
{
    public class TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_E : UserControl, ITestSettingViewer
    {
        const double PASS_RANGE_UPPER = 0;
        const double PASS_RANGE_LOWER = 0.1;

        private System.ComponentModel.IContainer components;
        private DataGridView dataGridView;
        private Panel panelParameter;
        private Label labelAmpUnit;
        private NumericUpDown numAmp;
        private Label labelAmplitude;
        private DataGridViewTextBoxColumn colFrequency;
        private DataGridViewTextBoxColumn ColVpp;


        #region enum

        /// <summary>
        /// Tied to grid rows: CurrentSignalType casts a row index straight to this enum, so VREF
        /// must stay 0 (row 0) and VPP 1 (row 1).
        /// </summary>
        public enum SignalType
        {
            VREF, VPP
        }
        #endregion


        /// <summary>
        /// The two rows added here are the only rows the grid ever has, because the designer turns
        /// off user adding and deleting. Their order matters: CalculateVerdict treats row 0 as the
        /// reference and row 1 as the measurement.
        /// </summary>
        public TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_E()
        {
            InitializeComponent();

            dataGridView.Rows.Add("200 ms");
            dataGridView.Rows.Add("20 ms");

            this.EnableUI(true);
        }
        /// <summary>
        /// Sizes the control to fit exactly: panel height plus header height plus every row's
        /// height, plus 2 pixels. With the 30 px panel, say a 25 px header and two 24 px rows, the
        /// height becomes 105.
        /// </summary>
        public void RecalculateLayout()
        {
            //计算dataGridView的高度
            int dataGridViewHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                dataGridViewHeight += row.Height;
            }

            this.Height = panelParameter.Height + dataGridViewHeight + 2;
        }

        public double Amplitude
        {
            get
            {
                return (double)numAmp.Value;
            }
        }

        /// <summary>
        /// With no current cell this falls back to VREF; otherwise row 0 maps to VREF and row 1 to
        /// VPP.
        /// </summary>
        public SignalType CurrentSignalType
        {
            get
            {
                if (dataGridView.CurrentCell != null)
                {
                    return (SignalType)(dataGridView.CurrentCell.RowIndex);
                }
                return SignalType.VREF;
            }
        }
        /// <summary>
        /// The amplitude box needs both the caller's flag and the premium licence flag; the grid
        /// follows the caller's flag alone.
        /// </summary>
        public void EnableUI(bool enable)
        {
            numAmp.Enabled = enable &&
                Licence.SupportAssistantGB9706_225_2021_premium;
            dataGridView.Enabled = enable;
        }

        /// <summary>
        /// 发生验证事件时，做一些验证
        /// </summary>
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        /// <summary>
        /// Builds Test &gt; TestResult with three children in order: Settings holding the
        /// amplitude, Columns with each header text, and Results with one Result per grid row. This
        /// method appends to xmlRoot only as its last step.
        /// </summary>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            //创建Test节点
            XmlElement xmlTest = controller.CreateTestResultNode(xmlDoc);

            //创建TestResult节点
            XmlElement xmlTestResult = xmlDoc.CreateElement("TestResult");
            xmlTest.AppendChild(xmlTestResult);

            //讲振幅保存为Setting
            Dictionary<string, string> settings = new Dictionary<string, string>()
            {
                { "amplitude", this.Amplitude.ToString() }
            };
            xmlTestResult.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));


            //记录数据格式：列标题

            XmlElement xmlColumns = xmlDoc.CreateElement("Columns");

            for (int i = 0; i < dataGridView.ColumnCount; ++i)
            {
                XmlElement xmlColumn = xmlDoc.CreateElement("Column");

                xmlColumn.SetAttribute("name", dataGridView.Columns[i].HeaderText);

                xmlColumns.AppendChild(xmlColumn);
            }
            xmlTestResult.AppendChild(xmlColumns);


            //Results

            dataGridView.EndEdit();

            // The EndEdit call just above commits a cell still being typed into, so its text is
            // what gets saved.
            XmlElement xmlResults = xmlDoc.CreateElement("Results");

            for (int i = 0; i < dataGridView.RowCount; ++i)
            {
                XmlElement xmlResult = xmlDoc.CreateElement("Result");

                xmlResult.SetAttribute("name", dataGridView.Rows[i].Cells[0].Value.ToString());//Rows[].Cells[0].Value may've not been set

                // Column 0 is already stored as name. Columns from 1 write indexN, and verdictN
                // only where CalculateVerdict left a Tag, which in this class happens only on row
                // 1, e.g. name="20 ms" index1="2.8" verdict1="True".
                for (int j = 1; j < dataGridView.ColumnCount; ++j)
                {
                    DataGridViewCell cell = dataGridView.Rows[i].Cells[j];

                    if (cell.Value != null)
                    {
                        xmlResult.SetAttribute("index" + j, cell.Value.ToString());
                        if (cell.Tag != null)
                        {
                            xmlResult.SetAttribute("verdict" + j, (int)cell.Tag == 1 ? "True" : "Fail");
                        }
                    }
                }

                xmlResults.AppendChild(xmlResult);
            }
            xmlTestResult.AppendChild(xmlResults);

            //最后将报告插入xmlRoot
            xmlRoot.AppendChild(xmlTest);


            return true;
        }
        /// <summary>
        /// The amplitude is restored only with the premium licence. An unparsable or out-of-range
        /// value is swallowed by the empty catch, leaving the box at its current value.
        /// </summary>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlNodeList xmlResultList;
            int i;


            if (Licence.SupportAssistantGB9706_225_2021_premium)
            {
                XmlNode xmlSetting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"amplitude\"]");
                if (xmlSetting != null)
                {
                    try
                    {
                        numAmp.Value = decimal.Parse(xmlSetting.InnerText);
                    }
                    catch (Exception)
                    {

                    }
                }
            }


            xmlResultList = xmlRoot.SelectNodes("./TestResult/Results/Result");

            if (xmlResultList == null)
            {
                return true;
            }

            i = 0;
            // Result elements are matched to grid rows by position, not by their name attribute:
            // the first fills row 0 and the second row 1.
            foreach (XmlElement xmlResult in xmlResultList)
            {
                for (int j = 1; j < dataGridView.ColumnCount; ++j)
                {
                    DataGridViewCell cell = dataGridView.Rows[i].Cells[j];
                    String s = xmlResult.GetAttribute("index" + j);

                    // GetAttribute gives an empty string for a missing indexN, so the cell is
                    // cleared rather than keeping its old value.
                    cell.Value = xmlResult.GetAttribute("index" + j);

                    // Row 0 is loaded first, so the verdict computed then may use row 1's old
                    // value. The call made while loading row 1 recomputes it from both loaded
                    // values.
                    this.CalculateVerdict(cell);    //calculate verdict

                }
                ++i;
            }

            return true;
        }

        /// <summary>
        /// Column 0 (the row labels) is skipped. Every other cell is emptied and its Tag and colour
        /// are reset directly, without going through CalculateVerdict.
        /// </summary>
        public void ClearAll()
        {
            dataGridView.EndEdit();

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int i = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (i != 0)
                    {
                        cell.Value = "";
                        cell.Tag = null;
                        cell.Style.ForeColor = Color.Black;
                    }
                    ++i;
                }
            }
        }

        /// <summary>
        /// Without the premium licence the amplitude is forced to 1.5 mV, and EnableUI(true) then
        /// keeps the box disabled, so that value stays.
        /// </summary>
        public void CheckLicense()
        {
            if (!Licence.SupportAssistantGB9706_225_2021_premium)
            {
                numAmp.Value = 1.5M;
            }
            this.EnableUI(true);
        }
        /// <summary>
        /// Whichever cell is passed in, only the row-1 cell of that column is judged: it passes
        /// when it lies between 90% and 100% of the row-0 value. Example: row 0 = 3.0 gives limits
        /// 2.7 to 3.0, so 2.8 passes (black, Tag 1), while 3.1 or 2.5 fails (red, Tag 0).
        /// </summary>
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            DataGridViewCell cellDataCol = dataGridView.Rows[1].Cells[cell.ColumnIndex];

            // With row 1 empty nothing is judged, and its previous Tag and colour are reset.
            if (cellDataCol.Value == null || cellDataCol.Value.ToString() == "")
            {
                cellDataCol.Tag = null;
                cellDataCol.Style.ForeColor = Color.Black;
                return false;
            }

            // If the passed cell has no value while row 1 has one, row 1 is marked as passed
            // without any comparison.
            if (cell.Value == null)
            {
                if (cellDataCol.Value.ToString() != "")
                {
                    //标志为通过
                    cellDataCol.Tag = 1;
                    cellDataCol.Style.ForeColor = Color.Black;
                }
                return false;
            }

            if (cell.Value.ToString() == "")
            {
                return false;
            }

            DataGridViewCell cellControlCol = dataGridView.Rows[0].Cells[cell.ColumnIndex];
            //1.设定信号的Vpp是否在90%~100%之间

            if (cellControlCol == null)
            {
                return false;
            }

            // Without a reference value in row 0 there is nothing to compare, and row 1 keeps
            // whatever Tag and colour it had.
            if (cellControlCol.Value == null || cellControlCol.Value.ToString() == "")
            {
                return false;
            }

            double controlVal = double.Parse(cellControlCol.Value.ToString());

            double pValLowerLimit = controlVal * 0.9;
            double pValUpperLimit = controlVal;


            double val = double.Parse(cellDataCol.Value.ToString());

            bool pass = pValLowerLimit <= val && val <= pValUpperLimit;
            cellDataCol.Style.ForeColor = pass ? Color.Black : Color.Red;
            cellDataCol.Tag = pass ? 1 : 0;  //record the verdict in cell.Tag.

            return pass;
        }
        /// <summary>
        /// Column 0 holds read-only labels, so entering it moves the current cell to column 1 of
        /// the same row. The move is deferred with BeginInvoke because DataGridView does not allow
        /// the current cell to be changed from inside its own CellEnter handler.
        /// </summary>
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
            {

                this.BeginInvoke(new Action(() =>
                {
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                }));
            }
        }

        /// <summary>
        /// Runs after every committed edit, so the colour updates once the user leaves a cell.
        /// Editing either row re-judges row 1 in that column.
        /// </summary>
        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }
            this.CalculateVerdict(dataGridView.CurrentCell);
        }

        private void onAmpValueChanged(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the panel docks on top and the grid fills the rest. Column 0 is
        /// read-only and fixed in width, sorting is off so rows keep the order CalculateVerdict
        /// relies on, and users cannot add or delete rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colFrequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColVpp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelParameter = new System.Windows.Forms.Panel();
            this.labelAmpUnit = new System.Windows.Forms.Label();
            this.numAmp = new System.Windows.Forms.NumericUpDown();
            this.labelAmplitude = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panelParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAmp)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFrequency,
            this.ColVpp});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(3, 30);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(315, 136);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataCellEndEdit);
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // colFrequency
            // 
            this.colFrequency.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFrequency.DividerWidth = 1;
            this.colFrequency.FillWeight = 20F;
            this.colFrequency.HeaderText = "脉冲宽";
            this.colFrequency.MinimumWidth = 8;
            this.colFrequency.Name = "colFrequency";
            this.colFrequency.ReadOnly = true;
            this.colFrequency.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colFrequency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColVpp
            // 
            this.ColVpp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColVpp.FillWeight = 60F;
            this.ColVpp.HeaderText = "Vpp (mV)";
            this.ColVpp.MinimumWidth = 8;
            this.ColVpp.Name = "ColVpp";
            this.ColVpp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panelParameter
            // 
            this.panelParameter.Controls.Add(this.labelAmpUnit);
            this.panelParameter.Controls.Add(this.numAmp);
            this.panelParameter.Controls.Add(this.labelAmplitude);
            this.panelParameter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelParameter.Location = new System.Drawing.Point(3, 0);
            this.panelParameter.Name = "panelParameter";
            this.panelParameter.Size = new System.Drawing.Size(315, 30);
            this.panelParameter.TabIndex = 2;
            // 
            // labelAmpUnit
            // 
            this.labelAmpUnit.AutoSize = true;
            this.labelAmpUnit.Location = new System.Drawing.Point(121, 6);
            this.labelAmpUnit.Name = "labelAmpUnit";
            this.labelAmpUnit.Size = new System.Drawing.Size(25, 15);
            this.labelAmpUnit.TabIndex = 13;
            this.labelAmpUnit.Text = "mV";
            // 
            // numAmp
            // 
            this.numAmp.DecimalPlaces = 2;
            this.numAmp.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numAmp.Location = new System.Drawing.Point(70, 3);
            this.numAmp.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numAmp.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            int.MinValue});
            this.numAmp.Name = "numAmp";
            this.numAmp.Size = new System.Drawing.Size(48, 23);
            this.numAmp.TabIndex = 12;
            this.numAmp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAmp.Value = new decimal(new int[] {
            15,
            0,
            0,
            65536});
            this.numAmp.ValueChanged += new System.EventHandler(this.onAmpValueChanged);
            // 
            // labelAmplitude
            // 
            this.labelAmplitude.AutoSize = true;
            this.labelAmplitude.Location = new System.Drawing.Point(3, 7);
            this.labelAmplitude.Name = "labelAmplitude";
            this.labelAmplitude.Size = new System.Drawing.Size(62, 15);
            this.labelAmplitude.TabIndex = 11;
            this.labelAmplitude.Text = "测试振幅:";
            // 
            // TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_E
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelParameter);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_E";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(328, 166);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelParameter.ResumeLayout(false);
            this.panelParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAmp)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
