/*
 * Edits and keeps per-lead height readings for two output waveforms in a grid of 3 rows by 9
 * leads. Each reading is judged against a minimum for its row, and everything is saved to and
 * loaded from XML. allData holds one table per waveform, and the grid shows only the table named
 * by currentOutputFunction. LoadData copies a table into the grid, and UpdateData copies the
 * edited grid row back. Ending a cell edit calls UpdateData; switching the waveform radio saves
 * the old row and then reloads; the row checkboxes grey out rows that are not in use.
 * SaveTestResult writes the settings plus one TestResult per waveform keyed by its title, and
 * LoadTestResult finds each one again by that title.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using MivoZa;

namespace MivoZa {
    /// <summary>
    /// Callers start a run through the TestRun event and bracket it with PreRun and PostRun.
    /// Between those two calls they read Frequency, Amplitude, the leads and RunProcedureType.
    /// </summary>
    public class TestSettingViewer_GB_9706_227_201_12_1_101_16_height : UserControl, ITestSettingViewer {
        /// <summary>
        /// The test button sets this value. Entering any lead cell sets RUN_PROCEDURE_TYPE_VPP
        /// instead.
        /// </summary>
        private const string RUN_PROCEDURE_TYPE_FULL = "vfull";
        private const string RUN_PROCEDURE_TYPE_VPP = "vpp";

        private enum OutputFunctionType {
            Triangle = 0,
            Sine,
            End
        }

        /// <summary>
        /// Index is the grid column minus one, and measureLead uses the same index. For example,
        /// column 1 outputs on RA and measures II.
        /// </summary>
        readonly private string[] outputLead = { "RA", "LA", "LL",
                                               "V1", "V2", "V3", "V4", "V5", "V6" };
        readonly private string[] measureLead = { "II", "I", "III",
                                               "V1", "V2", "V3", "V4", "V5", "V6" };

        /// <summary>
        /// Holds the pass minimum for each grid row index, in the same order as the rows added in
        /// the constructor and the checkbox Tags. A reading passes when it is greater than or equal
        /// to the minimum.
        /// </summary>
        private int[] ROW_MIN = { 20, 10, 30 };
        /// <summary>
        /// The index of each entry is the OutputFunctionType value, the allData index and the match
        /// for the radio button Tags.
        /// </summary>
        private string[] OUTPUT_FUNCTION_TEXT = { "三角波", "正弦波" };

        /// <summary>
        /// Indexed as allData[waveform][row]. Each entry holds one value and passed flag per lead
        /// column.
        /// </summary>
        private List<List<DataGB227_106_height>> allData = new List<List<DataGB227_106_height>>();
        /// <summary>
        /// Chooses the table the grid shows and the table that cell edits write into.
        /// </summary>
        private OutputFunctionType currentOutputFunction = OutputFunctionType.Triangle;
        private List<CheckBox> checkboxList;
        private string runProcedureType;

        /// <summary>
        /// Used as the TestResult title on save and as the lookup key on load. An override must
        /// keep the same order and give the same text at both times.
        /// </summary>
        protected virtual string[] OutputFunctionTitle {
            get { return OUTPUT_FUNCTION_TEXT; }
        }

        /// <summary>
        /// onTestClick raises this with null EventArgs, after runProcedureType has been set to the
        /// full run.
        /// </summary>
        public EventHandler TestRun;

        public string RunProcedureType {
            get { return runProcedureType; }
        }

        public double Frequency {
            get { return (double)numFrequency.Value; }
        }

        /// <summary>
        /// Reads numReal, the measured output field, not numAmplitude. numReal is limited to
        /// -40..40.
        /// </summary>
        public double Amplitude {
            get { return (double)numReal.Value; }
        }

        /// <summary>
        /// The current grid column selects the lead. Column 2 gives "LA", and MeasureLead gives
        /// "I". With no current cell the result is "".
        /// </summary>
        public string OutputLead {
            get {
                if (dataGridView.CurrentCell == null) return "";
                return outputLead[dataGridView.CurrentCell.ColumnIndex - 1];
            }
        }

        public string MeasureLead {
            get {
                if (dataGridView.CurrentCell == null) return "";
                return measureLead[dataGridView.CurrentCell.ColumnIndex - 1];
            }
        }

        /// <summary>
        /// These strings equal the OutputFunctionType names, which LoadTestResult also accepts.
        /// </summary>
        public string OutputFunction {
            get {
                if (radioBtnSine.Checked) return "Sine";
                return "Triangle";
            }
        }

        public TestSettingViewer_GB_9706_227_201_12_1_101_16_height() {
            InitializeComponent();
            TestSettingViewerExtensions.TurnWindowsControlGridLocation(new Control[][]{
                new Control[] { btnTest, labelFullTest, numReal, labelFullTestUnit}
            }, btnTest.Location, 1, 2);

            TestSettingViewerExtensions.TurnWindowsControlGridLocation(new Control[][]{
                new Control[] { checkBox20, checkBox10, checkBox30 }
            }, checkBox20.Location, 1, 2);

            // The list order matches the grid rows, and each checkbox's Tag holds the index of its
            // row.
            checkboxList = new List<CheckBox>();
            checkboxList.Add(checkBox20);
            checkboxList.Add(checkBox10);
            checkboxList.Add(checkBox30);

            // Row order must match ROW_MIN and the checkbox Tags: 20 mm, then 10 mm, then 30 mm.
            dataGridView.Rows.Add("永久显示垂直高度 20 mm");
            dataGridView.Rows.Add("非永久显示垂直高度 10 mm");
            dataGridView.Rows.Add("非永久显示垂直高度 30 mm");

            dataGridView.CellEnter += onDataGridViewCellEnter;
            dataGridView.CellEndEdit += onDataCellEndEdit;
            dataGridView.CellValidating += onDataGridViewCellValidating;
            // Starts on the first lead cell so that a current cell exists before any edit.
            dataGridView.CurrentCell = dataGridView.Rows[0].Cells[1];
            dataGridView.TabIndex = 0;

            // Rows must be added before this loop, because RowCount sizes each table. The result
            // is 2 waveforms × 3 rows, each with ColumnCount 10 minus the label column, giving 9
            // leads.
            for (int i = 0; i < OUTPUT_FUNCTION_TEXT.Length; i++) {
                var functionData = new List<DataGB227_106_height>();
                for (int j = 0; j < dataGridView.RowCount; j++) {
                    DataGB227_106_height data227_16 = new DataGB227_106_height(dataGridView.ColumnCount - 1);
                    functionData.Add(data227_16);
                }
                allData.Add(functionData);
            }
        }

        /// <summary>
        /// Sizes the control to fit every row with no scrolling. With a 25 px header, three 24 px
        /// rows and the 154 px panel, the height is 25 + 72 + 154 + 2 = 253.
        /// </summary>
        public void RecalculateLayout() {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows) {
                height += row.Height;
            }

            Height = panelSignal.Height + height + 2;
        }

        /// <summary>
        /// Disables the whole settings panel, including the waveform radios and row checkboxes, so
        /// the shown table cannot change during a run. The grid stays enabled.
        /// </summary>
        public void PreRun() {
            panelSignal.Enabled = false;
        }

        public void PostRun() {
            panelSignal.Enabled = true;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {
            // create root node
            XmlElement testResultRoot = controller.CreateTestResultNode(xmlDoc);
            XmlElement resultParamNode = xmlDoc.CreateElement("TestResultParam");
            testResultRoot.AppendChild(resultParamNode);

            // The "full" key holds numAmplitude and the "amplitude" key holds numReal.
            // LoadTestResult reads the same keys back into the same controls.
            var settingsAttr = new Dictionary<string, string>() {
                {"full", numAmplitude.Value.ToString()},
                {"frequency", numFrequency.Value.ToString() },
                {"amplitude", numReal.Value.ToString()},
                {"outputFunction", OutputFunction },
                {"check20", checkBox20.Checked.ToString() },
                {"check10", checkBox10.Checked.ToString() },
                {"check30", checkBox30.Checked.ToString() }
            };
            resultParamNode.AppendChild(controller.CreateSettingsNode(xmlDoc, settingsAttr));

            // Each waveform gets its own TestResult with a full copy of the column headers and its
            // own rows.
            for (int functionIndex = 0; functionIndex < OUTPUT_FUNCTION_TEXT.Length; functionIndex++) {
                XmlElement testResultNode = xmlDoc.CreateElement("TestResult");
                testResultNode.SetAttribute("title", OutputFunctionTitle[functionIndex]);
                testResultRoot.AppendChild(testResultNode);

                // add data 添加數據
                XmlElement columnsNode = xmlDoc.CreateElement("Columns");
                for (int i = 0; i < dataGridView.Columns.Count; i++) {
                    XmlElement columnNode = xmlDoc.CreateElement("Column");
                    columnNode.SetAttribute("name", dataGridView.Columns[i].HeaderText);
                    columnsNode.AppendChild(columnNode);
                }
                testResultNode.AppendChild(columnsNode);

                XmlElement resultsNode = xmlDoc.CreateElement("Results");
                for (int i = 0; i < allData[functionIndex].Count; i++) {
                    DataGB227_106_height data = allData[functionIndex][i];
                    XmlElement resultNode = xmlDoc.CreateElement("Result");
                    // Row i of each table takes its name from the label cell of grid row i, so
                    // table rows and grid rows must stay aligned.
                    resultNode.SetAttribute("name", dataGridView.Rows[i].Cells[0].Value.ToString());
                    int gridX = 1;
                    foreach (var col in data.Leads) {
                        // A stored zero is written as an empty attribute, the same way LoadData
                        // shows zero as a blank cell.
                        resultNode.SetAttribute("col" + gridX.ToString(), 0 == col.value ? "" : col.value.ToString());
                        resultNode.SetAttribute("verdict" + gridX.ToString(), col.passed ? "True" : "Fail");
                        ++gridX;
                    }
                    resultsNode.AppendChild(resultNode);
                }
                testResultNode.AppendChild(resultsNode);
            }

            // The result root is attached only after it is fully built.
            xmlRoot.AppendChild(testResultRoot);

            return true;
        }

        /// <summary>
        /// Each setting is read on its own. A missing node, text that fails to parse, or a value
        /// outside the control's Minimum and Maximum (which makes the NumericUpDown.Value setter
        /// throw) is swallowed and leaves the control as it was. For example, a frequency of "55"
        /// exceeds the maximum of 40, so it is ignored.
        /// </summary>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {
            XmlNode node = xmlRoot.SelectSingleNode("./TestResultParam/Settings/Setting[@name=\"full\"]");
            if (node != null) {
                try {
                    numAmplitude.Value = (decimal)double.Parse(node.InnerText);
                }
                catch (Exception) { }
            }
            node = xmlRoot.SelectSingleNode("./TestResultParam/Settings/Setting[@name=\"frequency\"]");
            if (node != null) {
                try {
                    numFrequency.Value = (decimal)double.Parse(node.InnerText);
                }
                catch (Exception) { }
            }

            node = xmlRoot.SelectSingleNode("./TestResultParam/Settings/Setting[@name=\"amplitude\"]");
            if (node != null) {
                try {
                    numReal.Value = (decimal)double.Parse(node.InnerText);
                }
                catch (Exception) { }
            }

            node = xmlRoot.SelectSingleNode("./TestResultParam/Settings/Setting[@name=\"outputFunction\"]");
            if (node != null) {
                try {
                    // Only text equal to an entry of OUTPUT_FUNCTION_TEXT, or to the matching
                    // OutputFunctionType name, changes the waveform.
                    // Other text leaves the selection as it was.
                    for (int i = 0; i < OUTPUT_FUNCTION_TEXT.Length; i++) {
                        var text = OUTPUT_FUNCTION_TEXT[i];
                        if (text.Equals(node.InnerText) || ((OutputFunctionType)i).ToString().Equals(node.InnerText)) {
                            // A change in Checked raises onOutputFunctionCheckedChanged, which may
                            // save the current row and reload the grid. The next lines then set
                            // currentOutputFunction explicitly.
                            radioBtnSine.Checked = radioBtnSine.Tag.ToString().Equals(text);
                            radioBtnTriangle.Checked = radioBtnTriangle.Tag.ToString().Equals(text);
                            currentOutputFunction = (OutputFunctionType)i;
                            break;
                        }
                    }
                }
                catch (Exception) { }
            }

            node = xmlRoot.SelectSingleNode("./TestResultParam/Settings/Setting[@name=\"check20\"]");
            if (node != null) {
                try {
                    // bool.Parse accepts the "True"/"False" text written by Checked.ToString().
                    // Any change fires onCheckedChanged, which greys or enables the row again.
                    checkBox20.Checked = bool.Parse(node.InnerText);
                } catch (Exception) { }
            }
            node = xmlRoot.SelectSingleNode("./TestResultParam/Settings/Setting[@name=\"check10\"]");
            if (node != null) {
                try {
                    checkBox10.Checked = bool.Parse(node.InnerText);
                } catch (Exception) { }
            }
            node = xmlRoot.SelectSingleNode("./TestResultParam/Settings/Setting[@name=\"check30\"]");
            if (node != null) {
                try {
                    checkBox30.Checked = bool.Parse(node.InnerText);
                } catch (Exception) { }
            }

            // 導入數據
            for (int functionIndex = 0; functionIndex < allData.Count; functionIndex++) {
                // The title must be the same text SaveTestResult wrote for this waveform index.
                var query = string.Format("./TestResult[@title=\"{0}\"]/Results/Result", OutputFunctionTitle[functionIndex]);
                var resultNodeList = xmlRoot.SelectNodes(query);

                if (null != resultNodeList && 0 != resultNodeList.Count) {
                    // A fresh table is built whose length follows the number of Result nodes in
                    // the file. Passed flags are not read here.
                    var functionData = new List<DataGB227_106_height>();
                    foreach (XmlElement resultNode in resultNodeList) {
                        DataGB227_106_height data227_16 = new DataGB227_106_height(dataGridView.ColumnCount - 1);
                        data227_16.Name = resultNode.GetAttribute("name");
                        for (int gridX = 0; gridX < data227_16.Leads.Length; gridX++) {
                            var range = resultNode.GetAttribute("col" + (gridX + 1).ToString());
                            // An empty attribute, written for a zero, leaves that lead's value as
                            // it was when constructed.
                            if (0 != range.Length) {
                                data227_16.Leads[gridX].value = double.Parse(range);
                            }
                        }
                        functionData.Add(data227_16);
                    }
                    if (0 != functionData.Count) {
                        allData[functionIndex] = functionData;
                    }
                    // Each waveform's data is pushed through the grid so CalculateVerdict
                    // refreshes its passed flags. The final LoadData below then leaves the grid
                    // showing the selected waveform.
                    LoadData(functionIndex);
                }
            }
            // The grid ends up showing the waveform chosen by the loaded settings, or the previous
            // one if none matched.
            LoadData((int)currentOutputFunction);
            return true;
        }

        /// <summary>
        /// Blanks every lead cell and resets its colour and Tag to the passing state. It then
        /// clears the tables of both waveforms, not only the one shown.
        /// </summary>
        public void ClearAll() {
            foreach (DataGridViewRow row in dataGridView.Rows) {
                if (null == row.Cells) break;
                foreach (DataGridViewCell cell in row.Cells) {
                    if (cell.ColumnIndex != 0) {
                        cell.Style.ForeColor = System.Drawing.Color.Black;
                        cell.Tag = 1;
                        cell.Value = "";
                    }
                }
            }
            for (int functionIndex = 0; functionIndex < allData.Count; functionIndex++) {
                var functionData = allData[functionIndex];
                for (int i = 0; i < functionData.Count; i++) {
                    functionData[i].Clear();
                }
            }

        }

        public void CheckLicense() {}

        /// <summary>
        /// The row comes from each checkbox's Tag. An unchecked row becomes read-only and grey,
        /// with selection colours equal to the normal ones so that selecting it shows no highlight.
        /// </summary>
        private void SetNotUseCell() {
            foreach (CheckBox chk in checkboxList) {
                int i = int.Parse(chk.Tag.ToString());
                foreach (DataGridViewCell cell in dataGridView.Rows[i].Cells) {
                    if (!chk.Checked) {
                        cell.ReadOnly = true;
                        cell.Style.BackColor = Color.LightGray;
                        cell.Style.SelectionBackColor = Color.LightGray;
                        cell.Style.SelectionForeColor = cell.Style.ForeColor;
                    } else {
                        cell.ReadOnly = false;
                        cell.Style.BackColor = Color.White;
                        cell.Style.SelectionBackColor = SystemColors.Highlight;
                        cell.Style.SelectionForeColor = SystemColors.HighlightText;
                    }
                }
            }
        }

        /// <summary>
        /// Null or blank cells read as 0, so an empty cell and a zero are stored the same.
        /// </summary>
        private double GetCellValue(int rowIndex, int colIndex) {
            var value = dataGridView.Rows[rowIndex].Cells[colIndex].Value;
            if (null == value || value.ToString().Equals("")) return 0;
            return double.Parse(value.ToString());
        }

        /// <summary>
        /// Copies stored values into the grid, showing zero as blank, and recomputes each cell's
        /// verdict. Blank cells keep their previous colour and passed.
        /// </summary>
        private void LoadData(int runType) {
            foreach (DataGridViewRow row in dataGridView.Rows) {
                // An empty table leaves the grid as it is.
                if (0 != allData[runType].Count) {
                    // Column 0 is the label, so lead i-1 goes into column i, for columns 1 to 9.
                    for (int i = 1; i < allData[runType][row.Index].Leads.Length + 1; i++) {
                        row.Cells[i].Value = 0 == allData[runType][row.Index].Leads[i - 1].value ? "" : allData[runType][row.Index].Leads[i - 1].value.ToString();
                        CalculateVerdict(runType, row.Cells[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Judges only the current cell, against the table of currentOutputFunction. It then
        /// overwrites all nine leads of that row in allData[runType] from the grid, not only the
        /// edited cell.
        /// </summary>
        private void UpdateData(int runType) {
            CalculateVerdict((int)currentOutputFunction, dataGridView.CurrentCell);
            int i = 0;
            // Assigning lead.value inside foreach compiles only when TableCell is a class, so each
            // write reaches the stored object.
            foreach (TableCell lead in allData[runType][dataGridView.CurrentCell.RowIndex].Leads) {
                lead.value = GetCellValue(dataGridView.CurrentCell.RowIndex, i + 1);
                ++i;
            }
        }

        private bool CalculateVerdict(int tableIndex, DataGridViewCell cell) {
            // The label column and blank cells get no verdict. Their colour, Tag and passed are
            // left untouched.
            if (null == cell || cell.ColumnIndex == 0 || cell.Value == null || "" == cell.Value.ToString()) {
                return false;
            }

            // Row 0 has a minimum of 20. A value of "18.5" fails (red, Tag 0), and "25" passes
            // (black, Tag 1).
            bool verdict = ((double.Parse(cell.Value.ToString()) >= ROW_MIN[cell.RowIndex]));
            cell.Style.ForeColor = verdict ? Color.Black : Color.Red;
            cell.Tag = verdict ? 1 : 0;

            // passed holds the pass verdict: true when the value reached the minimum.
            // SaveTestResult writes it as "True" or "Fail".
            allData[tableIndex][cell.RowIndex].Leads[cell.ColumnIndex - 1].passed = verdict;
            return verdict;
        }

        /// <summary>
        /// Entering column 0 is handled by the extension. Entering any lead column marks the next
        /// run as the vpp procedure.
        /// </summary>
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e) {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);

            if (e.ColumnIndex != 0) {
                runProcedureType = RUN_PROCEDURE_TYPE_VPP;
                return;
            }
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e) {
            // Nothing is copied into allData while there is no current cell.
            if (null == dataGridView.CurrentCell) {
                return;
            }
            UpdateData((int)currentOutputFunction);
        }

        private void onTestClick(object sender, EventArgs e) {
            // The procedure type is set before TestRun is raised, so handlers that read
            // RunProcedureType see "vfull".
            runProcedureType = RUN_PROCEDURE_TYPE_FULL;
            TestRun(this, null);
        }

        private void onCheckedChanged(object sender, EventArgs e) {
            SetNotUseCell();
        }

        /// <summary>
        /// When a button is unchecked, the current row is saved only if that button belongs to the
        /// waveform still in currentOutputFunction. When a button is checked, its Tag selects the
        /// new waveform and the grid reloads. A Tag that matches no entry keeps the current
        /// waveform and just reloads it.
        /// </summary>
        private void onOutputFunctionCheckedChanged(object sender, EventArgs e) {
            RadioButton btn = (sender as RadioButton);
            if (null == btn) return;
            if (!btn.Checked) {
                if (OUTPUT_FUNCTION_TEXT[(int)currentOutputFunction] == btn.Tag.ToString()) {
                    UpdateData((int)currentOutputFunction);
                }
                return;
            }

            for (int i = 0; i < OUTPUT_FUNCTION_TEXT.Length; i++) {
                if (OUTPUT_FUNCTION_TEXT[i].Equals(btn.Tag.ToString())) {
                    currentOutputFunction = (OutputFunctionType)i;
                    break;
                }
            }
            LoadData((int)currentOutputFunction);
        }

        private void onFullAmpValueChanged(object sender, EventArgs e) {}

        private IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Checkbox Tags "0", "1" and "2" are the row indices that SetNotUseCell reads. Radio Tags
        /// equal the OUTPUT_FUNCTION_TEXT entries used for lookup. numReal runs from -40 to 40 in
        /// steps of 0.1, numFrequency from 1 to 40, and numAmplitude from 0 to 400.
        /// </summary>
        private void InitializeComponent() {
            labelFull = new Label();
            numAmplitude = new NumericUpDown();
            panelSignal = new Panel();
            labelFreqUnit = new Label();
            numFrequency = new NumericUpDown();
            labelFrequency = new Label();
            checkBox10 = new CheckBox();
            checkBox30 = new CheckBox();
            checkBox20 = new CheckBox();
            radioBtnTriangle = new RadioButton();
            radioBtnSine = new RadioButton();
            numReal = new NumericUpDown();
            labelFullTestUnit = new Label();
            labelFullTest = new Label();
            btnTest = new Button();
            labelFullUnit = new Label();
            dataGridView = new DataGridView();
            colHeader = new DataGridViewTextBoxColumn();
            colRA = new DataGridViewTextBoxColumn();
            colLA = new DataGridViewTextBoxColumn();
            colLL = new DataGridViewTextBoxColumn();
            colV1 = new DataGridViewTextBoxColumn();
            colV2 = new DataGridViewTextBoxColumn();
            colV3 = new DataGridViewTextBoxColumn();
            colV4 = new DataGridViewTextBoxColumn();
            colV5 = new DataGridViewTextBoxColumn();
            colV6 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(numAmplitude)).BeginInit();
            panelSignal.SuspendLayout();
            ((ISupportInitialize)(numFrequency)).BeginInit();
            ((ISupportInitialize)(numReal)).BeginInit();
            ((ISupportInitialize)(dataGridView)).BeginInit();
            SuspendLayout();
            // 
            // labelFull
            // 
            labelFull.AutoSize = true;
            labelFull.Location = new Point(-2, 5);
            labelFull.Name = "labelFull";
            labelFull.Size = new Size(49, 15);
            labelFull.TabIndex = 2;
            labelFull.Text = "满量程:";
            // 
            // numAmplitude
            // 
            numAmplitude.Location = new Point(51, 1);
            numAmplitude.Margin = new Padding(3, 4, 3, 4);
            numAmplitude.Maximum = new decimal(new int[] { 400, 0, 0, 0 });
            numAmplitude.Name = "numAmplitude";
            numAmplitude.Size = new Size(54, 23);
            numAmplitude.TabIndex = 3;
            numAmplitude.TextAlign = HorizontalAlignment.Right;
            numAmplitude.Value = new decimal(new int[] { 40, 0, 0, 0 });
            numAmplitude.ValueChanged += new EventHandler(onFullAmpValueChanged);
            // 
            // panelSignal
            // 
            panelSignal.Controls.Add(labelFreqUnit);
            panelSignal.Controls.Add(numFrequency);
            panelSignal.Controls.Add(labelFrequency);
            panelSignal.Controls.Add(checkBox10);
            panelSignal.Controls.Add(checkBox30);
            panelSignal.Controls.Add(checkBox20);
            panelSignal.Controls.Add(radioBtnTriangle);
            panelSignal.Controls.Add(radioBtnSine);
            panelSignal.Controls.Add(numReal);
            panelSignal.Controls.Add(labelFullTestUnit);
            panelSignal.Controls.Add(labelFullTest);
            panelSignal.Controls.Add(btnTest);
            panelSignal.Controls.Add(labelFullUnit);
            panelSignal.Controls.Add(numAmplitude);
            panelSignal.Controls.Add(labelFull);
            panelSignal.Dock = DockStyle.Top;
            panelSignal.Location = new Point(3, 0);
            panelSignal.Name = "panelSignal";
            panelSignal.Size = new Size(589, 154);
            panelSignal.TabIndex = 7;
            // 
            // labelFreqUnit
            // 
            labelFreqUnit.AutoSize = true;
            labelFreqUnit.Location = new Point(108, 38);
            labelFreqUnit.Name = "labelFreqUnit";
            labelFreqUnit.Size = new Size(21, 15);
            labelFreqUnit.TabIndex = 18;
            labelFreqUnit.Text = "Hz";
            // 
            // numFrequency
            // 
            numFrequency.Location = new Point(51, 34);
            numFrequency.Margin = new Padding(3, 4, 3, 4);
            numFrequency.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            numFrequency.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numFrequency.Name = "numFrequency";
            numFrequency.Size = new Size(54, 23);
            numFrequency.TabIndex = 17;
            numFrequency.TextAlign = HorizontalAlignment.Right;
            numFrequency.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // labelFrequency
            // 
            labelFrequency.AutoSize = true;
            labelFrequency.Location = new Point(-2, 38);
            labelFrequency.Name = "labelFrequency";
            labelFrequency.Size = new Size(36, 15);
            labelFrequency.TabIndex = 16;
            labelFrequency.Text = "频率:";
            // 
            // checkBox10
            // 
            checkBox10.AutoSize = true;
            checkBox10.Checked = true;
            checkBox10.CheckState = CheckState.Checked;
            checkBox10.Location = new Point(189, 127);
            checkBox10.Name = "checkBox10";
            checkBox10.Size = new Size(194, 19);
            checkBox10.TabIndex = 15;
            checkBox10.Tag = "1";
            checkBox10.Text = "非永久显示 (垂直高度 10 mm)";
            checkBox10.UseVisualStyleBackColor = true;
            checkBox10.CheckedChanged += new EventHandler(onCheckedChanged);
            // 
            // checkBox30
            // 
            checkBox30.AutoSize = true;
            checkBox30.Checked = true;
            checkBox30.CheckState = CheckState.Checked;
            checkBox30.Location = new Point(380, 127);
            checkBox30.Name = "checkBox30";
            checkBox30.Size = new Size(194, 19);
            checkBox30.TabIndex = 14;
            checkBox30.Tag = "2";
            checkBox30.Text = "非永久显示 (垂直高度 30 mm)";
            checkBox30.UseVisualStyleBackColor = true;
            checkBox30.CheckedChanged += new EventHandler(onCheckedChanged);
            // 
            // checkBox20
            // 
            checkBox20.AutoSize = true;
            checkBox20.Checked = true;
            checkBox20.CheckState = CheckState.Checked;
            checkBox20.Location = new Point(0, 127);
            checkBox20.Name = "checkBox20";
            checkBox20.Size = new Size(181, 19);
            checkBox20.TabIndex = 13;
            checkBox20.Tag = "0";
            checkBox20.Text = "永久显示 (垂直高度 20 mm)";
            checkBox20.UseVisualStyleBackColor = true;
            checkBox20.CheckedChanged += new EventHandler(onCheckedChanged);
            // 
            // radioBtnTriangle
            // 
            radioBtnTriangle.AutoSize = true;
            radioBtnTriangle.Checked = true;
            radioBtnTriangle.Location = new Point(7, 67);
            radioBtnTriangle.Name = "radioBtnTriangle";
            radioBtnTriangle.Size = new Size(64, 19);
            radioBtnTriangle.TabIndex = 12;
            radioBtnTriangle.TabStop = true;
            radioBtnTriangle.Tag = "三角波";
            radioBtnTriangle.Text = "三角波";
            radioBtnTriangle.UseVisualStyleBackColor = true;
            radioBtnTriangle.CheckedChanged += new EventHandler(onOutputFunctionCheckedChanged);
            // 
            // radioBtnSine
            // 
            radioBtnSine.AutoSize = true;
            radioBtnSine.Location = new Point(77, 67);
            radioBtnSine.Name = "radioBtnSine";
            radioBtnSine.Size = new Size(64, 19);
            radioBtnSine.TabIndex = 11;
            radioBtnSine.Tag = "正弦波";
            radioBtnSine.Text = "正弦波";
            radioBtnSine.UseVisualStyleBackColor = true;
            radioBtnSine.CheckedChanged += new EventHandler(onOutputFunctionCheckedChanged);
            // 
            // numReal
            // 
            numReal.DecimalPlaces = 2;
            numReal.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            numReal.Location = new Point(330, 95);
            numReal.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            numReal.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            numReal.Name = "numReal";
            numReal.Size = new Size(54, 23);
            numReal.TabIndex = 10;
            numReal.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // labelFullTestUnit
            // 
            labelFullTestUnit.AutoSize = true;
            labelFullTestUnit.Location = new Point(385, 99);
            labelFullTestUnit.Name = "labelFullTestUnit";
            labelFullTestUnit.Size = new Size(25, 15);
            labelFullTestUnit.TabIndex = 9;
            labelFullTestUnit.Text = "mV";
            // 
            // labelFullTest
            // 
            labelFullTest.AutoSize = true;
            labelFullTest.Location = new Point(122, 99);
            labelFullTest.Name = "labelFullTest";
            labelFullTest.Size = new Size(204, 15);
            labelFullTest.TabIndex = 8;
            labelFullTest.Text = "测量到100%滿量程的输出电压为 R:";
            // 
            // btnTest
            // 
            btnTest.Location = new Point(1, 95);
            btnTest.Name = "btnTest";
            btnTest.Size = new Size(112, 23);
            btnTest.TabIndex = 7;
            btnTest.Text = "测量100%满量程";
            btnTest.UseVisualStyleBackColor = true;
            btnTest.Click += new EventHandler(onTestClick);
            // 
            // labelFullUnit
            // 
            labelFullUnit.AutoSize = true;
            labelFullUnit.Location = new Point(108, 5);
            labelFullUnit.Name = "labelFullUnit";
            labelFullUnit.Size = new Size(29, 15);
            labelFullUnit.TabIndex = 6;
            labelFullUnit.Text = "mm";
            // 
            // dataGridView
            // 
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToResizeRows = false;
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView.Columns.AddRange(new DataGridViewColumn[] {
                colHeader, colRA, colLA, colLL, colV1, colV2, colV3, colV4, colV5, colV6 });
            dataGridView.Dock = DockStyle.Fill;
            dataGridView.Location = new Point(3, 154);
            dataGridView.MultiSelect = false;
            dataGridView.Name = "dataGridView";
            dataGridView.RowHeadersVisible = false;
            dataGridView.RowTemplate.Height = 24;
            dataGridView.Size = new Size(589, 133);
            dataGridView.TabIndex = 8;
            // 
            // colHeader
            // 
            colHeader.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colHeader.FillWeight = 300F;
            colHeader.HeaderText = "通道高度 (mm)";
            colHeader.Name = "colHeader";
            colHeader.ReadOnly = true;
            colHeader.Resizable = DataGridViewTriState.False;
            colHeader.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colRA
            // 
            colRA.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colRA.HeaderText = "R(RA)";
            colRA.Name = "colRA";
            colRA.Resizable = DataGridViewTriState.False;
            colRA.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colLA
            // 
            colLA.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colLA.HeaderText = "L(LA)";
            colLA.Name = "colLA";
            colLA.Resizable = DataGridViewTriState.False;
            colLA.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colLL
            // 
            colLL.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colLL.HeaderText = "F(LL)";
            colLL.Name = "colLL";
            colLL.Resizable = DataGridViewTriState.False;
            colLL.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colV1
            // 
            colV1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colV1.HeaderText = "C1(V1)";
            colV1.Name = "colV1";
            colV1.Resizable = DataGridViewTriState.False;
            colV1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colV2
            // 
            colV2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colV2.HeaderText = "C2(V2)";
            colV2.Name = "colV2";
            colV2.Resizable = DataGridViewTriState.False;
            colV2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colV3
            // 
            colV3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colV3.HeaderText = "C3(V3)";
            colV3.Name = "colV3";
            colV3.Resizable = DataGridViewTriState.False;
            colV3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colV4
            // 
            colV4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colV4.HeaderText = "C4(V4)";
            colV4.Name = "colV4";
            colV4.Resizable = DataGridViewTriState.False;
            colV4.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colV5
            // 
            colV5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colV5.HeaderText = "C5(V5)";
            colV5.Name = "colV5";
            colV5.Resizable = DataGridViewTriState.False;
            colV5.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colV6
            // 
            colV6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colV6.HeaderText = "C6(V6)";
            colV6.Name = "colV6";
            colV6.Resizable = DataGridViewTriState.False;
            colV6.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_GB_9706_227_201_12_1_101_16_height
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(dataGridView);
            Controls.Add(panelSignal);
            Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Margin = new Padding(3, 4, 3, 4);
            Name = "TestSettingViewer_GB_9706_227_201_12_1_101_16_height";
            Padding = new Padding(3, 0, 10, 0);
            Size = new Size(602, 287);
            ((ISupportInitialize)(numAmplitude)).EndInit();
            panelSignal.ResumeLayout(false);
            panelSignal.PerformLayout();
            ((ISupportInitialize)(numFrequency)).EndInit();
            ((ISupportInitialize)(numReal)).EndInit();
            ((ISupportInitialize)(dataGridView)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Every control field is assigned in InitializeComponent, which the constructor calls
        /// before any other use of these fields.
        /// </summary>
        protected Label labelFull;
        protected NumericUpDown numAmplitude;
        protected Panel panelSignal;
        protected Label labelFullUnit;
        protected Button btnTest;
        protected Label labelFullTestUnit;
        protected Label labelFullTest;
        protected DataGridView dataGridView;
        protected NumericUpDown numReal;
        protected CheckBox checkBox10;
        protected CheckBox checkBox30;
        protected CheckBox checkBox20;
        protected RadioButton radioBtnTriangle;
        protected RadioButton radioBtnSine;
        protected Label labelFreqUnit;
        protected NumericUpDown numFrequency;
        protected Label labelFrequency;
        protected DataGridViewTextBoxColumn colHeader;
        protected DataGridViewTextBoxColumn colRA;
        protected DataGridViewTextBoxColumn colLA;
        protected DataGridViewTextBoxColumn colLL;
        protected DataGridViewTextBoxColumn colV1;
        protected DataGridViewTextBoxColumn colV2;
        protected DataGridViewTextBoxColumn colV3;
        protected DataGridViewTextBoxColumn colV4;
        protected DataGridViewTextBoxColumn colV5;
        protected DataGridViewTextBoxColumn colV6;
    }
}
