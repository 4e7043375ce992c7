/*
 * A WinForms user control for one test step: a one-row grid with a read-only label column and two
 * editable time columns, above a panel that holds an amplitude input and two pairs of bpm inputs.
 * The numeric values of Mode are the grid column indices, so SetTime, ClearTime and
 * EnableUI(false) pick a result column or an input pair from currentMode or from the selected
 * column. BPMTarget combines the bpm pair for the current mode into one weighted value.
 * SaveTestResult writes the settings, header texts and cell values to XML, and LoadTestResult
 * reads them back by the same setting names and index attributes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_5 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// The values 1 and 2 equal the column indices of ColA1 and ColA2, and the code casts
        /// between Mode and column index in both directions, so renumbering either value moves
        /// where times are written.
        /// </summary>
        public enum Mode
        {
            HIGER_BPM = 1,
            LOWER_BPM = 2,
        }
        /// <summary>
        /// Weights used by BPMTarget; they sum to 1.0, so the result always lies between the two
        /// bpm inputs of the chosen pair.
        /// </summary>
        const double MIN_RANGE = 0.37;
        const double MAX_RANGE = 0.63;
        const double DEFUALT_AMP = 1.0;
        /// <summary>
        /// Chooses the result column for SetTime and ClearTime and the bpm pair for BPMTarget; it
        /// is set through CurrentMode or by EnableUI(false).
        /// </summary>
        Mode currentMode;
        private System.ComponentModel.IContainer components;
        private DataGridView dataGridView;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label labelAmp;
        private NumericUpDown numAmp;
        private NumericUpDown num80Higher;
        private Label labelAmpUnit;
        private Label label80HigherUnit;
        private Label label120HigherUnit;
        private NumericUpDown num120Higher;
        private Label label120Higher;
        private Panel panelParameters;
        private DataGridViewTextBoxColumn colHR;
        private DataGridViewTextBoxColumn ColA1;
        private DataGridViewTextBoxColumn ColA2;
        private Label labelLower;
        private Label labelHigher;
        private Label label40LowerUnit;
        private NumericUpDown num40Lower;
        private Label label40Lower;
        private Label label80LowerUnit;
        private NumericUpDown num80Lower;
        private Label label80Lower;
        private Label label80Higher;

        public TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_5()
        {
            // InitializeComponent must run first because it creates the grid and its three
            // columns, which the row added next fills.
            InitializeComponent();
           
            // Row 0
            dataGridView.Rows.Add("所需最大响应时间");
          
            // Entering the label column sends focus on to column 1, and validation accepts only
            // non-negative numbers in edited cells.
            dataGridView.CellEnter += onDataGridViewCellEnter;
            dataGridView.CellValidating += onDataGridViewCellValidating;
            dataGridView.CellEndEdit += onDataCellEndEdit;
            EnableUI(true);
        }

        /// <summary>
        /// With a 24 px header, one 24 px row and the 97 px parameter panel, the height is 97 + 48
        /// + 2 = 147.
        /// </summary>
        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }
            this.Height = panelParameters.Height + height + 2;
        }

        /// <summary>
        /// This requires a current cell; with none selected the read throws.
        /// </summary>
        public int HRType { get { return dataGridView.CurrentCell.ColumnIndex; } }
        public double Amplitude { get { return (double)numAmp.Value; } }
        /// <summary>
        /// In HIGER_BPM mode with the defaults 80 and 120, the result is 80 × 0.37 + 120 × 0.63 =
        /// 29.6 + 75.6 = 105.2.
        /// </summary>
        public double BPMTarget
        {
            get
            {
                double bpm80 = (double)num80Higher.Value;
                double bpm120 = (double)num120Higher.Value;
                // With the lower defaults 80 and 40, the same formula gives 29.6 + 25.2 = 54.8.
                if (currentMode == Mode.LOWER_BPM)
                {
                    bpm80 = (double)num80Lower.Value;
                    bpm120 = (double)num40Lower.Value;
                }
                return bpm80 * MIN_RANGE + bpm120 * MAX_RANGE;
            }
        }

        public Mode CurrentMode
        {
            get { return currentMode; }
            set
            {
                currentMode = value;
            }
        }

        /// <summary>
        /// The row comes from the selected cell, but the column comes from currentMode, whatever
        /// column is selected. With no current cell the call does nothing.
        /// </summary>
        public void ClearTime()
        {
            var sel = dataGridView.CurrentCell;
            if (sel == null)
            {
                return;
            }
            dataGridView.Rows[sel.RowIndex].Cells[(int)currentMode].Value = "";
        }

        /// <summary>
        /// This stores the double itself rather than text, so SaveTestResult later writes it with
        /// ToString.
        /// </summary>
        public void SetTime(double time)
        {
            var sel = dataGridView.CurrentCell;
            if (sel == null)
            {
                return;
            }
            dataGridView.Rows[sel.RowIndex].Cells[(int)currentMode].Value = time;
        }

        /// <summary>
        /// Passing true unlocks all four bpm inputs. Passing false reads the mode from the selected
        /// column and leaves only that mode's pair enabled; for example, column 2 gives LOWER_BPM,
        /// which enables num80Lower and num40Lower. Passing false requires a current cell.
        /// </summary>
        public void EnableUI(bool enable)
        {
            // Amplitude is editable only when the UI is enabled and the
            // Licence.SupportAssistantGB9706_227_2021_premium flag is set.
            numAmp.Enabled = enable && Licence.SupportAssistantGB9706_227_2021_premium;
            if (enable)
            {
                num80Higher.Enabled = enable;
                num120Higher.Enabled = enable;
                num80Lower.Enabled = enable;
                num40Lower.Enabled = enable;
            }
            else
            {
                currentMode = (Mode)dataGridView.CurrentCell.ColumnIndex;
                num80Higher.Enabled = currentMode == Mode.HIGER_BPM;
                num120Higher.Enabled = currentMode == Mode.HIGER_BPM;
                num80Lower.Enabled = currentMode == Mode.LOWER_BPM;
                num40Lower.Enabled = currentMode == Mode.LOWER_BPM;
            }

        }

        /// <summary>
        /// This builds the whole TestResult subtree under the controller's node and attaches it to
        /// xmlRoot only at the end.
        /// </summary>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Create root node with test result.
            XmlElement rootResult = controller.CreateTestResultNode(xmlDoc);

            XmlElement testResult = xmlDoc.CreateElement("TestResult");
            rootResult.AppendChild(testResult);

            // These keys must match the names that LoadTestResult selects with Setting[@name=...].
            Dictionary<string, string> settings = new Dictionary<string, string>
                    {
                        {"amplitude", Amplitude.ToString()},
                        {"higher80", num80Higher.Value.ToString()},
                        {"higher120", num120Higher.Value.ToString()},
                        {"lower80", num80Lower.Value.ToString()},
                        {"lower40", num40Lower.Value.ToString()},
                    };
            testResult.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));

            // Save columns' name.
            XmlElement columns = xmlDoc.CreateElement("Columns");
            for (int i = 0; i < dataGridView.ColumnCount; i++)
            {
                XmlElement item = xmlDoc.CreateElement("Column");
                item.SetAttribute("name", dataGridView.Columns[i].HeaderText);
                columns.AppendChild(item);
            }
            testResult.AppendChild(columns);

            // Save results.
            dataGridView.EndEdit();
            XmlElement results = xmlDoc.CreateElement("Results");
            // Save index and row name.
            for (int row = 0; row < dataGridView.RowCount; row++)
            {
                XmlElement item = xmlDoc.CreateElement("Result");
                // The name comes from the label column, which must hold a value; the constructor
                // sets it for row 0.
                item.SetAttribute("name", dataGridView.Rows[row].Cells[0].Value.ToString());
                // Starting at 1 skips the label column, so the attributes become index1 and
                // index2.
                for (int col = 1; col < dataGridView.ColumnCount; col++)
                {
                    // test verdict
                    DataGridViewCell cell = dataGridView.Rows[row].Cells[col];
                    // A cell that was never filled gets no attribute, but a cell cleared to ""
                    // still writes an empty index attribute.
                    if (cell.Value != null)
                    {
                        item.SetAttribute("index" + col.ToString(), cell.Value.ToString());
                        if (cell.Tag != null)
                        {
                            // A tag of 1 maps to "True", and any other integer maps to "Fail".
                            item.SetAttribute("verdict" + col.ToString(), (int)cell.Tag == 1 ? "True" : "Fail");
                        }
                    }
                }
                results.AppendChild(item);
            }
            testResult.AppendChild(results);

            xmlRoot.AppendChild(rootResult);
            return true;
        }

        /// <summary>
        /// Each setting is restored on its own. A missing node, text that does not parse, or a
        /// value outside the control's Minimum or Maximum makes NumericUpDown throw, and the empty
        /// catch keeps the current value.
        /// </summary>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlNode setting;
            // Without the licence flag, the saved amplitude is ignored and numAmp keeps its
            // current value.
            if (Licence.SupportAssistantGB9706_227_2021_premium)
            {
                setting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"amplitude\"]");
                if (setting != null)
                {
                    try { numAmp.Value = decimal.Parse(setting.InnerText); }
                    catch (Exception) { }
                }
            }
            setting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"higher80\"]");
            if (setting != null)
            {
                try { num80Higher.Value = decimal.Parse(setting.InnerText); }
                catch (Exception) { }
            }
            setting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"higher120\"]");
            if (setting != null)
            {
                try { num120Higher.Value = decimal.Parse(setting.InnerText); }
                catch (Exception) { }
            }
            setting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"lower80\"]");
            if (setting != null)
            {
                try { num80Lower.Value = decimal.Parse(setting.InnerText); }
                catch (Exception) { }
            }
            setting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"lower40\"]");
            if (setting != null)
            {
                try { num40Lower.Value = decimal.Parse(setting.InnerText); }
                catch (Exception) { }
            }

            var rows = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (rows == null)
            {
                return true;
            }
            int row = 0;
            // Result elements fill grid rows in document order. A missing index attribute comes
            // back as an empty string, which blanks the cell. Verdict attributes are not read
            // back.
            foreach (XmlElement r in rows)
            {
                for (int c = 1; c < dataGridView.ColumnCount; c++)
                {
                    DataGridViewCell cell = dataGridView.Rows[row].Cells[c];
                    string tag = r.GetAttribute("index" + c.ToString());
                    cell.Value = r.GetAttribute("index" + c.ToString());

                }
                row++;
            }
            return true;
        }

        /// <summary>
        /// Blanks both time cells of the single row and leaves the numeric settings unchanged.
        /// </summary>
        public void ClearAll()
        {
            dataGridView.Rows[0].Cells[1].Value = "";
            dataGridView.Rows[0].Cells[2].Value = "";
        }

        /// <summary>
        /// Without the flag, amplitude is forced back to 1.0; the following EnableUI call then
        /// keeps numAmp disabled.
        /// </summary>
        public void CheckLicense()
        {
            if (!Licence.SupportAssistantGB9706_227_2021_premium)
            {
                numAmp.Value = 1.0M;
            }
            EnableUI(true);
        }

        /// <summary>
        /// The change of CurrentCell is posted with BeginInvoke so that it runs after this
        /// CellEnter handler returns, rather than re-entering cell navigation from inside its own
        /// event.
        /// </summary>
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
            {
                BeginInvoke(new Action(() =>
                {
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                }));
            }
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e);
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var sel = dataGridView.CurrentCell;
            if (sel == null)
            {
                return;
            }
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

        #region 组件设计器生成的代码
        /// <summary>
        /// numAmp allows -20 to 20 in steps of 0.1 with two decimals. The bpm inputs allow 0 to 500
        /// and start at 80, 120, 80 and 40.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColA1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColA2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelAmp = new System.Windows.Forms.Label();
            this.numAmp = new System.Windows.Forms.NumericUpDown();
            this.label80Higher = new System.Windows.Forms.Label();
            this.num80Higher = new System.Windows.Forms.NumericUpDown();
            this.labelAmpUnit = new System.Windows.Forms.Label();
            this.label80HigherUnit = new System.Windows.Forms.Label();
            this.label120HigherUnit = new System.Windows.Forms.Label();
            this.num120Higher = new System.Windows.Forms.NumericUpDown();
            this.label120Higher = new System.Windows.Forms.Label();
            this.panelParameters = new System.Windows.Forms.Panel();
            this.labelLower = new System.Windows.Forms.Label();
            this.labelHigher = new System.Windows.Forms.Label();
            this.label40LowerUnit = new System.Windows.Forms.Label();
            this.num40Lower = new System.Windows.Forms.NumericUpDown();
            this.label40Lower = new System.Windows.Forms.Label();
            this.label80LowerUnit = new System.Windows.Forms.Label();
            this.num80Lower = new System.Windows.Forms.NumericUpDown();
            this.label80Lower = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num80Higher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num120Higher)).BeginInit();
            this.panelParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num40Lower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num80Lower)).BeginInit();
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
            this.colHR,
            this.ColA1,
            this.ColA2});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(0, 97);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(614, 108);
            this.dataGridView.TabIndex = 2;
            // 
            // colHR
            // 
            this.colHR.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHR.DividerWidth = 1;
            this.colHR.FillWeight = 26F;
            this.colHR.HeaderText = "量测时间 (精确到秒)";
            this.colHR.MinimumWidth = 8;
            this.colHR.Name = "colHR";
            this.colHR.ReadOnly = true;
            this.colHR.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colHR.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColA1
            // 
            this.ColA1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColA1.DividerWidth = 1;
            this.ColA1.FillWeight = 38F;
            this.ColA1.HeaderText = "从 80 bpm 一步增加至 120 bpm";
            this.ColA1.MinimumWidth = 8;
            this.ColA1.Name = "ColA1";
            this.ColA1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColA1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColA2
            // 
            this.ColA2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColA2.DividerWidth = 1;
            this.ColA2.FillWeight = 38F;
            this.ColA2.HeaderText = "从 80 bpm 一步减少至 40 bpm";
            this.ColA2.MinimumWidth = 8;
            this.ColA2.Name = "ColA2";
            this.ColA2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColA2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(614, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(16, 205);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // labelAmp
            // 
            this.labelAmp.AutoSize = true;
            this.labelAmp.Location = new System.Drawing.Point(3, 8);
            this.labelAmp.Name = "labelAmp";
            this.labelAmp.Size = new System.Drawing.Size(33, 15);
            this.labelAmp.TabIndex = 4;
            this.labelAmp.Text = "振幅";
            // 
            // numAmp
            // 
            this.numAmp.DecimalPlaces = 2;
            this.numAmp.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numAmp.Location = new System.Drawing.Point(42, 5);
            this.numAmp.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numAmp.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.numAmp.Name = "numAmp";
            this.numAmp.Size = new System.Drawing.Size(48, 23);
            this.numAmp.TabIndex = 5;
            this.numAmp.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAmp.ValueChanged += new System.EventHandler(this.onAmpValueChanged);
            // 
            // label80Higher
            // 
            this.label80Higher.AutoSize = true;
            this.label80Higher.Location = new System.Drawing.Point(2, 38);
            this.label80Higher.Name = "label80Higher";
            this.label80Higher.Size = new System.Drawing.Size(102, 15);
            this.label80Higher.TabIndex = 6;
            this.label80Higher.Text = "80 bpm 心率指示";
            // 
            // num80Higher
            // 
            this.num80Higher.Location = new System.Drawing.Point(110, 35);
            this.num80Higher.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.num80Higher.Name = "num80Higher";
            this.num80Higher.Size = new System.Drawing.Size(48, 23);
            this.num80Higher.TabIndex = 7;
            this.num80Higher.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // labelAmpUnit
            // 
            this.labelAmpUnit.AutoSize = true;
            this.labelAmpUnit.Location = new System.Drawing.Point(93, 8);
            this.labelAmpUnit.Name = "labelAmpUnit";
            this.labelAmpUnit.Size = new System.Drawing.Size(25, 15);
            this.labelAmpUnit.TabIndex = 8;
            this.labelAmpUnit.Text = "mV";
            // 
            // label80HigherUnit
            // 
            this.label80HigherUnit.AutoSize = true;
            this.label80HigherUnit.Location = new System.Drawing.Point(160, 38);
            this.label80HigherUnit.Name = "label80HigherUnit";
            this.label80HigherUnit.Size = new System.Drawing.Size(32, 15);
            this.label80HigherUnit.TabIndex = 9;
            this.label80HigherUnit.Text = "bpm";
            // 
            // label120HigherUnit
            // 
            this.label120HigherUnit.AutoSize = true;
            this.label120HigherUnit.Location = new System.Drawing.Point(371, 38);
            this.label120HigherUnit.Name = "label120HigherUnit";
            this.label120HigherUnit.Size = new System.Drawing.Size(32, 15);
            this.label120HigherUnit.TabIndex = 12;
            this.label120HigherUnit.Text = "bpm";
            // 
            // num120Higher
            // 
            this.num120Higher.Location = new System.Drawing.Point(320, 35);
            this.num120Higher.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.num120Higher.Name = "num120Higher";
            this.num120Higher.Size = new System.Drawing.Size(48, 23);
            this.num120Higher.TabIndex = 11;
            this.num120Higher.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            // 
            // label120Higher
            // 
            this.label120Higher.AutoSize = true;
            this.label120Higher.Location = new System.Drawing.Point(207, 38);
            this.label120Higher.Name = "label120Higher";
            this.label120Higher.Size = new System.Drawing.Size(108, 15);
            this.label120Higher.TabIndex = 10;
            this.label120Higher.Text = "120 bpm 心率指示";
            // 
            // panelParameters
            // 
            this.panelParameters.Controls.Add(this.labelLower);
            this.panelParameters.Controls.Add(this.labelHigher);
            this.panelParameters.Controls.Add(this.label40LowerUnit);
            this.panelParameters.Controls.Add(this.num40Lower);
            this.panelParameters.Controls.Add(this.label40Lower);
            this.panelParameters.Controls.Add(this.label80LowerUnit);
            this.panelParameters.Controls.Add(this.num80Lower);
            this.panelParameters.Controls.Add(this.label80Lower);
            this.panelParameters.Controls.Add(this.label120HigherUnit);
            this.panelParameters.Controls.Add(this.num120Higher);
            this.panelParameters.Controls.Add(this.label120Higher);
            this.panelParameters.Controls.Add(this.label80HigherUnit);
            this.panelParameters.Controls.Add(this.labelAmpUnit);
            this.panelParameters.Controls.Add(this.num80Higher);
            this.panelParameters.Controls.Add(this.label80Higher);
            this.panelParameters.Controls.Add(this.numAmp);
            this.panelParameters.Controls.Add(this.labelAmp);
            this.panelParameters.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelParameters.Location = new System.Drawing.Point(0, 0);
            this.panelParameters.Name = "panelParameters";
            this.panelParameters.Size = new System.Drawing.Size(614, 97);
            this.panelParameters.TabIndex = 13;
            // 
            // labelLower
            // 
            this.labelLower.AutoSize = true;
            this.labelLower.Location = new System.Drawing.Point(189, 67);
            this.labelLower.Name = "labelLower";
            this.labelLower.Size = new System.Drawing.Size(17, 15);
            this.labelLower.TabIndex = 20;
            this.labelLower.Text = "→";
            // 
            // labelHigher
            // 
            this.labelHigher.AutoSize = true;
            this.labelHigher.Location = new System.Drawing.Point(190, 38);
            this.labelHigher.Name = "labelHigher";
            this.labelHigher.Size = new System.Drawing.Size(17, 15);
            this.labelHigher.TabIndex = 19;
            this.labelHigher.Text = "→";
            // 
            // label40LowerUnit
            // 
            this.label40LowerUnit.AutoSize = true;
            this.label40LowerUnit.Location = new System.Drawing.Point(371, 67);
            this.label40LowerUnit.Name = "label40LowerUnit";
            this.label40LowerUnit.Size = new System.Drawing.Size(32, 15);
            this.label40LowerUnit.TabIndex = 18;
            this.label40LowerUnit.Text = "bpm";
            // 
            // num40Lower
            // 
            this.num40Lower.Location = new System.Drawing.Point(320, 64);
            this.num40Lower.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.num40Lower.Name = "num40Lower";
            this.num40Lower.Size = new System.Drawing.Size(48, 23);
            this.num40Lower.TabIndex = 17;
            this.num40Lower.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            // 
            // label40Lower
            // 
            this.label40Lower.AutoSize = true;
            this.label40Lower.Location = new System.Drawing.Point(207, 67);
            this.label40Lower.Name = "label40Lower";
            this.label40Lower.Size = new System.Drawing.Size(102, 15);
            this.label40Lower.TabIndex = 16;
            this.label40Lower.Text = "40 bpm 心率指示";
            // 
            // label80LowerUnit
            // 
            this.label80LowerUnit.AutoSize = true;
            this.label80LowerUnit.Location = new System.Drawing.Point(160, 67);
            this.label80LowerUnit.Name = "label80LowerUnit";
            this.label80LowerUnit.Size = new System.Drawing.Size(32, 15);
            this.label80LowerUnit.TabIndex = 15;
            this.label80LowerUnit.Text = "bpm";
            // 
            // num80Lower
            // 
            this.num80Lower.Location = new System.Drawing.Point(110, 64);
            this.num80Lower.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.num80Lower.Name = "num80Lower";
            this.num80Lower.Size = new System.Drawing.Size(48, 23);
            this.num80Lower.TabIndex = 14;
            this.num80Lower.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // label80Lower
            // 
            this.label80Lower.AutoSize = true;
            this.label80Lower.Location = new System.Drawing.Point(2, 67);
            this.label80Lower.Name = "label80Lower";
            this.label80Lower.Size = new System.Drawing.Size(102, 15);
            this.label80Lower.TabIndex = 13;
            this.label80Lower.Text = "80 bpm 心率指示";
            // 
            // TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelParameters);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_5";
            this.Size = new System.Drawing.Size(630, 205);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num80Higher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num120Higher)).EndInit();
            this.panelParameters.ResumeLayout(false);
            this.panelParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num40Lower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num80Lower)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
