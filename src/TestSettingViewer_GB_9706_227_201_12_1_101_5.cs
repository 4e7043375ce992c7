/*
 * A user control that records one measured value per lead row and output column, judges each value
 * against half the absolute test amplitude, and reports which output lead pair the selected column
 * drives. The constructor fills nine fixed rows, greys out the cells that take no value and tags
 * each output column with a lead code that GetOutputLeads decodes. Editing a cell or changing the
 * amplitude re-runs the verdict, which colours the cell and stores 1 or 0 in its Tag.
 * SaveTestResult writes the values and those tags to XML, and LoadTestResult reads them back by
 * row position. The premium licence flag decides whether the amplitude can be changed or loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Data.Common;

namespace MivoZa
{
    /// <summary>
    /// Grid column 0 holds the row name, and columns 1 to 9 line up, in order, with the entries of
    /// outputLeads.
    /// </summary>
    public class TestSettingViewer_GB_9706_227_201_12_1_101_5 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Fraction of the absolute amplitude that a value must stay under to pass; at the default
        /// 2.5 the limit is 1.25.
        /// </summary>
        const double PASS_RANGE = 0.5;

        private IContainer components;
        private DataGridView dataGridView;
        private Panel panelParameter;
        private Label labelAmpUnit;
        private NumericUpDown numAmp;
        private Label labelAmplitude;
        private DataGridViewTextBoxColumn colFrequency;
        private DataGridViewTextBoxColumn ColLLV1;
        private DataGridViewTextBoxColumn ColRAV1;
        private DataGridViewTextBoxColumn ColLAV1;
        private DataGridViewTextBoxColumn ColV1;
        private DataGridViewTextBoxColumn ColV2;
        private DataGridViewTextBoxColumn ColV3;
        private DataGridViewTextBoxColumn ColV4;
        private DataGridViewTextBoxColumn ColV5;
        private DataGridViewTextBoxColumn ColV6;

        /// <summary>
        /// Column codes for columns 1 to 9. A code above 8 packs two indexes into outputLeadTexts,
        /// with the units digit as the first lead and the tens digit as the second: 32 gives LL and
        /// V1, and 30 gives RA and V1. A code of 8 or less names a single lead.
        /// </summary>
        readonly int[] outputLeads = new[] { 32, 30, 31, 3, 4, 5, 6, 7, 8 };
        /// <summary>
        /// Index order that the codes in outputLeads refer to.
        /// </summary>
        readonly string[] outputLeadTexts = new string[] { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        public TestSettingViewer_GB_9706_227_201_12_1_101_5()
        {
            InitializeComponent();
            // Rows must exist before SetNotUseCell runs, because it only walks the current
            // RowCount.
            dataGridView.Rows.Add(new object[] { "I" });
            dataGridView.Rows.Add(new object[] { "III" });
            dataGridView.Rows.Add(new object[] { "II" });
            dataGridView.Rows.Add(new object[] { "V1" });
            dataGridView.Rows.Add(new object[] { "V2" });
            dataGridView.Rows.Add(new object[] { "V3" });
            dataGridView.Rows.Add(new object[] { "V4" });
            dataGridView.Rows.Add(new object[] { "V5" });
            dataGridView.Rows.Add(new object[] { "V6" });

            SetNotUseCell();
           

            for (int index = 1; index < dataGridView.ColumnCount; index++)
            {
                // Column 0 gets no tag; the loop relies on outputLeads having one entry per
                // remaining column.
                dataGridView.Columns[index].Tag = outputLeads[index - 1];
            }
            EnableUI(true);

            // Starts on row 0 of column 1, which is editable, so GetOutputLeads reports LL and V1
            // right away.
            dataGridView.CurrentCell = dataGridView.Rows[0].Cells[1];

        }


        /// <summary>
        /// Sizes the control so the parameter panel, the header and every row show without
        /// scrolling, plus 2 pixels.
        /// </summary>
        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }

            this.Height = panelParameter.Height + height + 2;
        }

        public double Amplitude => (double)numAmp.Value;
        /// <summary>
        /// Absolute value, so a negative amplitude gives the same limit: -4 gives 2.
        /// </summary>
        public double PassRange => Math.Abs(Amplitude) * PASS_RANGE;

        public void EnableUI(bool enable)
        {
            // Without the premium licence the spinner stays disabled, whatever enable says.
            numAmp.Enabled = enable && Licence.SupportAssistantGB9706_227_2021_premium;
        }

        public bool GetOutputLeads(out string lead1, out string lead2)
        {
            lead1 = "off";
            lead2 = "off";
            int lineOut1 = -1;
            int lineOut2 = -1;

            if (dataGridView.CurrentCell == null)
            {
                return false;
            }

            var tag = (int)dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Tag;
            // Two-lead code: tag 32 gives lineOut1 2 (LL) and lineOut2 3 (V1). A single-lead code
            // such as 5 takes the else branch, and both outputs become V3.
            if (tag > 8)
            {
                lineOut1 = tag % 10;
                lineOut2 = tag / 10;
                lead2 = outputLeadTexts[lineOut2];
            }
            else
            {
                lineOut1 = tag;
                lead2 = outputLeadTexts[lineOut1];
            }

            lead1 = outputLeadTexts[lineOut1];
            return true;
        }

        /// <summary>
        /// Builds, under the node from controller.CreateTestResultNode, an inner TestResult element
        /// that holds the amplitude setting, the column headers and one Result per row. The
        /// assembled node is attached to xmlRoot only at the end.
        /// </summary>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {

            // TestResult Node
            var xmlTestResult = controller.CreateTestResultNode(xmlDoc);

            var xmlResult = xmlDoc.CreateElement("TestResult");
            xmlTestResult.AppendChild(xmlResult);

            var settings = new Dictionary<string, string> { { "amplitude", Amplitude.ToString() } };
            xmlResult.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));

            // Columns Node
            var xmlColumns = xmlDoc.CreateElement("Columns");
            for (int col = 0; col < dataGridView.ColumnCount; col++)
            {
                var xmlColumn = xmlDoc.CreateElement("Column");
                xmlColumn.SetAttribute("name", dataGridView.Columns[col].HeaderText);
                xmlColumns.AppendChild(xmlColumn);
            }
            xmlResult.AppendChild(xmlColumns);

            // Results Node
            dataGridView.EndEdit();
            // The EndEdit above commits a cell still being edited, so its text is saved.
            var xmlResults = xmlDoc.CreateElement("Results");
            for (int row = 0; row < dataGridView.RowCount; row++)
            {
                var xmlResRow = xmlDoc.CreateElement("Result");
                xmlResRow.SetAttribute("name", dataGridView.Rows[row].Cells[0].Value.ToString());

                for (int col = 1; col < dataGridView.ColumnCount; col++)
                {
                    var cell = dataGridView.Rows[row].Cells[col];
                    // Greyed cells are written as "--" so that LoadTestResult skips them; empty
                    // editable cells get no attribute at all.
                    if (cell.ReadOnly)
                        xmlResRow.SetAttribute("index" + col.ToString(), "--");
                    else if (cell.Value != null && cell.Value.ToString() != "")
                    {
                        xmlResRow.SetAttribute("index" + col.ToString(), cell.Value.ToString());
                        // Tag is set only by CalculateVerdict; 1 is written as "True" and anything
                        // else as "Fail".
                        if (cell.Tag != null)
                            xmlResRow.SetAttribute("verdict" + col.ToString(), (int)cell.Tag == 1 ? "True" : "Fail");
                    }
                }
                xmlResults.AppendChild(xmlResRow);

            }
            xmlResult.AppendChild(xmlResults);
            xmlRoot.AppendChild(xmlTestResult);

            return true;
        }

        /// <summary>
        /// The amplitude is restored before the results, so each loaded cell's verdict uses the
        /// restored limit.
        /// </summary>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (Licence.SupportAssistantGB9706_227_2021_premium)
            {
                var xmlSetting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"amplitude\"]");
                if (xmlSetting != null)
                {
                    // A setting that fails to parse or lies outside -40..40 throws, and the
                    // exception is swallowed, leaving the current amplitude.
                    try { numAmp.Value = decimal.Parse(xmlSetting.InnerText); }
                    catch (Exception) { }
                }
            }

            var xmlResults = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (xmlResults == null)
                return true;
            // Results map to grid rows by position, not by their name attribute.
            var row = 0;
            foreach (XmlElement xmlResRow in xmlResults)
            {
                for (int col = 1; col < dataGridView.ColumnCount; col++)
                {
                    var cell = dataGridView.Rows[row].Cells[col];
                    // GetAttribute returns "" for a missing attribute, so an empty saved cell
                    // becomes "" and CalculateVerdict leaves its style unchanged.
                    if (xmlResRow.GetAttribute("index" + col.ToString()) != "--")
                    {
                        cell.Value = xmlResRow.GetAttribute("index" + col.ToString());
                        CalculateVerdict(cell);
                    }
                }
                row++;
            }

            return true;
        }

        /// <summary>
        /// Blanks every value column and keeps the row names; cell Tag and colour stay, but
        /// SaveTestResult writes a verdict only for non-empty cells.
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
                    }
                    i++;
                }
            }
        }

        public void CheckLicense()
        {
            // Without the premium licence the amplitude is forced back to 2.5, which also re-runs
            // every verdict through onAmpValueChanged.
            if (!Licence.SupportAssistantGB9706_227_2021_premium)
            {
                numAmp.Value = 2.5m;
            }
            EnableUI(true); // 再次判断是否不可再修改
        }

        // 将不可用的表格设置为灰色
        private void SetNotUseCell()
        {
            for (int col = 0; col < dataGridView.ColumnCount; col++)
            {
                for (int row = 0; row < dataGridView.RowCount; row++)
                {   
                    var cell = dataGridView.Rows[row].Cells[col];
                    // Columns 1 to 3 stay editable only in rows 0, 1 and 2 respectively. Columns 4
                    // to 9 lose only the cell whose row names their own lead, e.g. row 3 (V1) in
                    // column 4 (V1). Column 0 is read-only through its column setting.
                    if (
                        (row != 0 && col == 1) || (row != 1 && col == 2) || (row != 2 && col == 3) || (row == 3 && col == 4) || (row == 4 && col == 5) || (row == 5 && col == 6) || (row == 6 && col == 7) || (row == 7 && col == 8) || (row == 8 && col == 9))
                    {
                        cell.ReadOnly = true;
                        cell.Style.BackColor = Color.LightGray;
                        cell.Style.SelectionBackColor = Color.LightGray;
                        // Keeps the text colour unchanged when the greyed cell is selected.
                        cell.Style.SelectionForeColor = cell.Style.ForeColor;
                    }
                }
            }
        }

        /// <summary>
        /// A null or empty value returns false without touching style or Tag. With amplitude 2.5, a
        /// value of 1.3 fails (red, Tag 0) and 1.2 passes (black, Tag 1).
        /// </summary>
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.Value == null)
                return false;
            if (cell.Value.ToString() == "")
                return false;

            bool verdict = double.Parse(cell.Value.ToString()) < PassRange;
            if (cell != null)
            {
                cell.Style.ForeColor = verdict ? Color.Black : Color.Red;
                cell.Tag = verdict ? 1 : 0;
            }
            return verdict;
        }

        private void VerdictAll()
        {
            // Read-only cells never receive a value, so CalculateVerdict skips them.
            for (int col = 1; col < dataGridView.ColumnCount; col++)
            {
                for (int row = 0; row < dataGridView.RowCount; row++)
                {
                    CalculateVerdict(dataGridView[col, row]);
                }
            }
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        /// <summary>
        /// CurrentCell changes are deferred with BeginInvoke because setting it inside CellEnter is
        /// a reentrant call the grid rejects. Example: entering row 4 column 0 moves to row 4
        /// column 1; that cell is read-only, so the next CellEnter moves to row 0 column 1.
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

            // Entering column 0 also queues a scan of column 0, which finds no editable cell and
            // changes nothing.
            if (dataGridView.CurrentCell.ReadOnly)
            {

                this.BeginInvoke(new Action(() =>
                {
                    // Scans from the top, so the first editable row wins, e.g. row 1 in column 2.
                    for (int r = 0; r < dataGridView.RowCount; r++)
                    {
                        if (!dataGridView[e.ColumnIndex, r].ReadOnly)
                        {
                            dataGridView.CurrentCell = dataGridView[e.ColumnIndex, r];
                            break;
                        }
                    }
                }));
            }
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            // CurrentCell is still the cell just edited.
            CalculateVerdict(dataGridView.CurrentCell);
        }

        private void onAmpValueChanged(object sender, EventArgs e)
        {
            // A new amplitude changes PassRange, so every stored value is judged again.
            VerdictAll();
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
        /// Builds the ten fixed-size, unsortable fill columns, with weight 20 for the name column
        /// and 10 for each of the others. The amplitude spinner is limited to -40..40 mV in 0.1
        /// steps with two decimals and a default of 2.5. Wires the grid's CellEndEdit, CellEnter
        /// and CellValidating events and the spinner's ValueChanged event.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new DataGridView();
            this.colFrequency = new DataGridViewTextBoxColumn();
            this.ColLLV1 = new DataGridViewTextBoxColumn();
            this.ColRAV1 = new DataGridViewTextBoxColumn();
            this.ColLAV1 = new DataGridViewTextBoxColumn();
            this.ColV1 = new DataGridViewTextBoxColumn();
            this.ColV2 = new DataGridViewTextBoxColumn();
            this.ColV3 = new DataGridViewTextBoxColumn();
            this.ColV4 = new DataGridViewTextBoxColumn();
            this.ColV5 = new DataGridViewTextBoxColumn();
            this.ColV6 = new DataGridViewTextBoxColumn();
            this.panelParameter = new Panel();
            this.labelAmpUnit = new Label();
            this.numAmp = new NumericUpDown();
            this.labelAmplitude = new Label();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panelParameter.SuspendLayout();
            ((ISupportInitialize)(this.numAmp)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.colFrequency,
                this.ColLLV1,
                this.ColRAV1,
                this.ColLAV1,
                this.ColV1,
                this.ColV2,
                this.ColV3,
                this.ColV4,
                this.ColV5,
                this.ColV6});
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new Point(3, 30);
            this.dataGridView.Margin = new Padding(3, 3, 10, 3);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new Size(574, 161);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEndEdit += new DataGridViewCellEventHandler(this.onDataCellEndEdit);
            this.dataGridView.CellEnter += new DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // colFrequency
            // 
            this.colFrequency.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colFrequency.FillWeight = 20F;
            this.colFrequency.HeaderText = "导联";
            this.colFrequency.MinimumWidth = 8;
            this.colFrequency.Name = "colFrequency";
            this.colFrequency.ReadOnly = true;
            this.colFrequency.Resizable = DataGridViewTriState.False;
            this.colFrequency.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColLLV1
            // 
            this.ColLLV1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColLLV1.FillWeight = 10F;
            this.ColLLV1.HeaderText = "LL+V1";
            this.ColLLV1.MinimumWidth = 8;
            this.ColLLV1.Name = "ColLLV1";
            this.ColLLV1.Resizable = DataGridViewTriState.False;
            this.ColLLV1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColRAV1
            // 
            this.ColRAV1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColRAV1.FillWeight = 10F;
            this.ColRAV1.HeaderText = "RA+V1";
            this.ColRAV1.MinimumWidth = 8;
            this.ColRAV1.Name = "ColRAV1";
            this.ColRAV1.Resizable = DataGridViewTriState.False;
            this.ColRAV1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColLAV1
            // 
            this.ColLAV1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColLAV1.FillWeight = 10F;
            this.ColLAV1.HeaderText = "LA+V1";
            this.ColLAV1.MinimumWidth = 8;
            this.ColLAV1.Name = "ColLAV1";
            this.ColLAV1.Resizable = DataGridViewTriState.False;
            this.ColLAV1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV1
            // 
            this.ColV1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColV1.FillWeight = 10F;
            this.ColV1.HeaderText = "V1";
            this.ColV1.MinimumWidth = 8;
            this.ColV1.Name = "ColV1";
            this.ColV1.Resizable = DataGridViewTriState.False;
            this.ColV1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV2
            // 
            this.ColV2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColV2.FillWeight = 10F;
            this.ColV2.HeaderText = "V2";
            this.ColV2.MinimumWidth = 8;
            this.ColV2.Name = "ColV2";
            this.ColV2.Resizable = DataGridViewTriState.False;
            this.ColV2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV3
            // 
            this.ColV3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColV3.FillWeight = 10F;
            this.ColV3.HeaderText = "V3";
            this.ColV3.MinimumWidth = 8;
            this.ColV3.Name = "ColV3";
            this.ColV3.Resizable = DataGridViewTriState.False;
            this.ColV3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV4
            // 
            this.ColV4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColV4.FillWeight = 10F;
            this.ColV4.HeaderText = "V4";
            this.ColV4.MinimumWidth = 8;
            this.ColV4.Name = "ColV4";
            this.ColV4.Resizable = DataGridViewTriState.False;
            this.ColV4.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV5
            // 
            this.ColV5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColV5.FillWeight = 10F;
            this.ColV5.HeaderText = "V5";
            this.ColV5.MinimumWidth = 8;
            this.ColV5.Name = "ColV5";
            this.ColV5.Resizable = DataGridViewTriState.False;
            this.ColV5.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV6
            // 
            this.ColV6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColV6.FillWeight = 10F;
            this.ColV6.HeaderText = "V6";
            this.ColV6.MinimumWidth = 8;
            this.ColV6.Name = "ColV6";
            this.ColV6.Resizable = DataGridViewTriState.False;
            this.ColV6.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // panelParameter
            // 
            this.panelParameter.Controls.Add(this.labelAmpUnit);
            this.panelParameter.Controls.Add(this.numAmp);
            this.panelParameter.Controls.Add(this.labelAmplitude);
            this.panelParameter.Dock = DockStyle.Top;
            this.panelParameter.Location = new Point(3, 0);
            this.panelParameter.Name = "panelParameter";
            this.panelParameter.Size = new Size(574, 30);
            this.panelParameter.TabIndex = 2;
            // 
            // labelAmpUnit
            // 
            this.labelAmpUnit.AutoSize = true;
            this.labelAmpUnit.Location = new Point(122, 6);
            this.labelAmpUnit.Name = "labelAmpUnit";
            this.labelAmpUnit.Size = new Size(25, 15);
            this.labelAmpUnit.TabIndex = 7;
            this.labelAmpUnit.Text = "mV";
            // 
            // numAmp
            // 
            this.numAmp.DecimalPlaces = 2;
            this.numAmp.Increment = 0.1m;
            this.numAmp.Location = new Point(71, 3);
            this.numAmp.Maximum = 40m;
            this.numAmp.Minimum = -40m;
            this.numAmp.Name = "numAmp";
            this.numAmp.Size = new Size(48, 23);
            this.numAmp.TabIndex = 5;
            this.numAmp.TextAlign = HorizontalAlignment.Right;
            this.numAmp.Value = 2.5m;
            this.numAmp.ValueChanged += new EventHandler(this.onAmpValueChanged);
            // 
            // labelAmplitude
            // 
            this.labelAmplitude.AutoSize = true;
            this.labelAmplitude.Location = new Point(4, 7);
            this.labelAmplitude.Name = "labelAmplitude";
            this.labelAmplitude.Size = new Size(62, 15);
            this.labelAmplitude.TabIndex = 4;
            this.labelAmplitude.Text = "测试振幅:";
            // 
            // TestSettingViewer_GB_9706_227_201_12_1_101_5
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelParameter);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_227_201_12_1_101_5";
            this.Padding = new Padding(3, 0, 10, 0);
            this.Size = new Size(587, 191);
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelParameter.ResumeLayout(false);
            this.panelParameter.PerformLayout();
            ((ISupportInitialize)(this.numAmp)).EndInit();
            this.ResumeLayout(false);
        }
    }

   
}
