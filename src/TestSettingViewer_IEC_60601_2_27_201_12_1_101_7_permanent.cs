/*
 * Records three readings for each of two signal shapes, Triangle and Sine, and checks each reading
 * against a fixed pass range. allData keeps one set of readings per shape, but the single grid row
 * shows only the chosen shape. Switching the radio buttons therefore copies the grid into the old
 * shape's entry before filling the grid from the new one. Edits go from the grid through
 * UpdateData into allData, while CalculateVerdict colours cells and sets the pass flags.
 * SaveTestResult writes allData to XML, LoadTestResult reads it back and recomputes the verdicts,
 * and a second class relabels another viewer's grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using System.IO.Ports;

namespace MivoZa
{
    public class TestSettingViewer_IEC_60601_2_27_201_12_1_101_7_permanent : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// The ordinal values (Triangle 0, Sine 1) are used directly as indexes into allData and
        /// XML_RESULT_TABLE, so their order must match that table.
        /// </summary>
        public enum SignalType
        {
            Triangle,
            Sine,
            End
        }

        /// <summary>
        /// passed holds the range verdict: true means within limits and is saved as "True". New
        /// entries start as passing, and Clear marks them failing.
        /// </summary>
        public class DatGB227_101_7
        {
            public String Name { get; set; }

            public TableCell First { get; set; }
            public TableCell Second { get; set; }
            public TableCell Third { get; set; }

            public DatGB227_101_7()
            {
                First = new TableCell();
                First.passed = true;

                Second = new TableCell();
                Second.passed = true;

                Third = new TableCell();
                Third.passed = true;
            }

            /// <summary>
            /// After Clear each value is 0, so SaveTestResult writes an empty index attribute with
            /// verdict "Fail" for that reading.
            /// </summary>
            public void Clear()
            {
                First.value = 0.0;
                First.passed = false;
                Second.value = 0.0;
                Second.passed = false;
                Third.value = 0.0;
                Third.passed = false;
            }
        }

        /// <summary>
        /// The bounds are inclusive: 27.5 passes, while 27.6 or 22.4 fails and is shown in red.
        /// </summary>
        double PASS_MIN = 22.5;
        double PASS_MAX = 27.5;

        /// <summary>
        /// Applied to numAmp at construction and again by CheckLicense.
        /// </summary>
        const double DEFUALT_AMP = 0.5;

        /// <summary>
        /// Column 0 holds the read-only row label, so readings occupy columns 1 to 3.
        /// </summary>
        const int FIRST_COL_INDEX = 1;
        const int SECOND_COL_INDEX = 2;
        const int THIRTH_COL_INDEX = 3;

        /// <summary>
        /// Picks which allData entry the grid currently shows and which one CalculateVerdict
        /// updates.
        /// </summary>
        SignalType currentSignalType;

        /// <summary>
        /// Indexed by (int)SignalType, so entry 0 maps to "ResultTriangle" and entry 1 to
        /// "ResultSine" in the XML.
        /// </summary>
        List<DatGB227_101_7> allData = new List<DatGB227_101_7>();
        string[] XML_RESULT_TABLE = { "ResultTriangle", "ResultSine" };

        public int CurrentSignalType
        {
            get { return (int)currentSignalType; }
        }

        public string CurrentSignalTypeStr
        {
            // Strips the prefix from the table name, so Triangle gives "ResultTriangle" and then
            // "Triangle".
            get { return XML_RESULT_TABLE[CurrentSignalType].Replace("Result", ""); }
        }

        public double Amplitude
        {
            get { return (double)numAmp.Value; }
        }

        public string OutputFunction
        {
            get { return XML_RESULT_TABLE[CurrentSignalType].Replace("Result", ""); }
        }

        public double PassMin
        {
            get { return PASS_MIN; }
        }

        public double PassMax
        {
            get { return PASS_MAX; }
        }

        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_7_permanent()
        {
            // The enum tags set below replace the string tags written by InitializeComponent.
            // onSignalCheckedChanged casts Tag to SignalType, and a string tag would fail that
            // cast.
            InitializeComponent();

            numAmp.Value = (decimal)DEFUALT_AMP;
            radioBtnTri.Tag = SignalType.Triangle;
            radioBtnSine.Tag = SignalType.Sine;

            // The grid's only row. Every read and write in this class uses row 0.
            dataGridView.Rows.Add(new object[] { "25 mm/s" });

            // Creates one entry per result name, giving two entries that start as passing with
            // value 0.
            for (int i = 0; i < XML_RESULT_TABLE.Length; i++)
            {
                DatGB227_101_7 data = new DatGB227_101_7();
                allData.Add(data);
            }

            currentSignalType = SignalType.Triangle;
            EnableUI(true);
        }

        public void RecalculateLayout()
        {
            // The control fits the panel, the column header and each row, plus 2 pixels. With the
            // 29-pixel panel and one 24-pixel row, Height is 29 + header height + 24 + 2.
            int height = panelSignal.Height + dataGridView.ColumnHeadersHeight;

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }

            Height = height + 2;
        }

        public void EnableUI(bool enable)
        {
            panelSignal.Enabled = enable;
            // The amplitude input stays disabled whatever the flag is; only the signal panel
            // follows it.
            numAmp.Enabled = false;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement xmlTestRoot = controller.CreateTestResultNode(xmlDoc);
            XmlElement xmlTestResult = xmlDoc.CreateElement("TestResult");
            xmlTestRoot.AppendChild(xmlTestResult);
            xmlRoot.AppendChild(xmlTestRoot);

            Dictionary<String, String> settings = new Dictionary<String, String> { 
                { "amplitude", Amplitude.ToString() } };
            xmlTestResult.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));

            XmlElement xmlData = xmlDoc.CreateElement("Columns");
            for (int i = 0; i < dataGridView.ColumnCount; i++)
            {
                XmlElement column = xmlDoc.CreateElement("Column");
                column.SetAttribute("name", dataGridView.Columns[i].HeaderText);
                xmlData.AppendChild(column);
            }

            xmlTestResult.AppendChild(xmlData);

            // Ending the edit raises CellEndEdit, which copies any pending cell text into allData
            // before allData is written out.
            dataGridView.EndEdit();
            XmlElement xmlResult = xmlDoc.CreateElement("Results");
            for (int i = 0; i < XML_RESULT_TABLE.Length; i++)
            {
                XmlElement xmlLow = xmlDoc.CreateElement(XML_RESULT_TABLE[i]);

                // Both result elements take their name from the label in row 0, column 0.
                xmlLow.SetAttribute("name", dataGridView.Rows[0].Cells[0].Value.ToString());
                // A value of 0 is written as an empty string, so an empty cell and an entered 0
                // save the same way.
                xmlLow.SetAttribute("index1", (allData[i].First.value == 0) ? "" : allData[i].First.value.ToString());
                xmlLow.SetAttribute("verdict1", (allData[i].First.passed) ? "True" : "Fail");
                xmlLow.SetAttribute("index2", (allData[i].Second.value == 0) ? "" : allData[i].Second.value.ToString());
                xmlLow.SetAttribute("verdict2", (allData[i].Second.passed) ? "True" : "Fail");
                xmlLow.SetAttribute("index3", (allData[i].Third.value == 0) ? "" : allData[i].Third.value.ToString());
                xmlLow.SetAttribute("verdict3", (allData[i].Third.passed) ? "True" : "Fail");

                xmlResult.AppendChild(xmlLow);
            }
            xmlTestResult.AppendChild(xmlResult);

            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            for (int i = 0; i < XML_RESULT_TABLE.Length; i++)
            {
                XmlNodeList xmlResultList = xmlRoot.SelectNodes("./TestResult/Results/" + XML_RESULT_TABLE[i]);
                if (xmlResultList == null)
                {
                    return true;
                }

                // Readings missing from the XML leave the existing allData values and flags as
                // they were.
                foreach (XmlElement xlResult in xmlResultList)
                {
                    String val = xlResult.GetAttribute("index1");
                    if (!val.Equals(""))
                    {
                        allData[i].First.value = Double.Parse(val);
                        // The verdict is recomputed from the value with the same inclusive range,
                        // so a stored verdict attribute has no effect.
                        allData[i].First.passed = (PASS_MIN <= allData[i].First.value && allData[i].First.value <= PASS_MAX);
                    }

                    val = xlResult.GetAttribute("index2");
                    if (!val.Equals(""))
                    {
                        allData[i].Second.value = Double.Parse(val);
                        allData[i].Second.passed = (PASS_MIN <= allData[i].Second.value && allData[i].Second.value <= PASS_MAX);
                    }

                    val = xlResult.GetAttribute("index3");
                    if (!val.Equals(""))
                    {
                        allData[i].Third.value = Double.Parse(val);
                        allData[i].Third.passed = (PASS_MIN <= allData[i].Third.value && allData[i].Third.value <= PASS_MAX);
                    }
                }
            }
            // Only the value attributes are read. Verdicts are recomputed from the values as they
            // are read, and the shown signal's grid is refreshed here.
            LoadData(currentSignalType);

            return true;
        }

        public void ClearAll()
        {
            dataGridView.EndEdit();
            // Column 0 of each row is skipped, so the row label survives and only the readings are
            // blanked.
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int i = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (i == 0)
                    {
                        i++;
                        continue;
                    }

                    cell.Value = "";
                }
            }

            // Resets the stored readings of both shapes, not only the one shown.
            for (int i = 0; i < XML_RESULT_TABLE.Length; i++)
            {
                allData[i].Clear();
            }
        }

        public void CheckLicense()
        {
            numAmp.Value = (decimal)DEFUALT_AMP;
            EnableUI(true);
        }

        private double GetCellValue(int rowIndex, int colIndex)
        {
            Object val = dataGridView.Rows[rowIndex].Cells[colIndex].Value;
            // A blank or null cell reads as 0.0, which LoadData later shows as blank again.
            if (val == null || val.ToString().Equals(""))
            {
                return 0.0;
            }

            return Double.Parse(val.ToString());
        }

        private void LoadData(SignalType signalType)
        {
            // Each reading is written to its cell and then rechecked. Zero is shown as empty, and
            // CalculateVerdict then returns false without changing the cell's colour or the stored
            // flag.
            dataGridView.Rows[0].Cells[FIRST_COL_INDEX].Value = (allData[(int)signalType].First.value == 0) ? "" : allData[(int)signalType].First.value.ToString();
            CalculateVerdict(dataGridView.Rows[0].Cells[FIRST_COL_INDEX]);
            dataGridView.Rows[0].Cells[SECOND_COL_INDEX].Value = (allData[(int)signalType].Second.value == 0) ? "" : allData[(int)signalType].Second.value.ToString();
            CalculateVerdict(dataGridView.Rows[0].Cells[SECOND_COL_INDEX]);
            dataGridView.Rows[0].Cells[THIRTH_COL_INDEX].Value = (allData[(int)signalType].Third.value == 0) ? "" : allData[(int)signalType].Third.value.ToString();
            CalculateVerdict(dataGridView.Rows[0].Cells[THIRTH_COL_INDEX]);
        }

        private void UpdateData(SignalType signalType)
        {
            // Only the current cell is rechecked, because the other cells were checked when they
            // were last edited or loaded.
            CalculateVerdict(dataGridView.CurrentCell);
            // All three cells are copied each time, so the entry always mirrors the whole row for
            // this shape.
            allData[(int)signalType].First.value = GetCellValue(0, FIRST_COL_INDEX);
            allData[(int)signalType].Second.value = GetCellValue(0, SECOND_COL_INDEX);
            allData[(int)signalType].Third.value = GetCellValue(0, THIRTH_COL_INDEX);
        }

        private bool CalculateVerdict(DataGridViewCell cell)
        {
            if (cell == null || cell.Value == null)
            {
                return false;
            }

            if (cell.Value.ToString() == "")
            {
                return false;
            }

            // Committed text reaches Double.Parse here, which throws on text that is not a number.
            double value = Double.Parse(cell.Value.ToString());

            bool rangeCheck = false;
            {
                rangeCheck = (PASS_MIN <= value && value <= PASS_MAX);
            }
            cell.Style.ForeColor = (rangeCheck) ? Color.Black : Color.Red;
            // Tag holds 1 for a pass and 0 for a fail, next to the red or black colour.
            cell.Tag = rangeCheck ? 1 : 0;
            // The flag is written to the entry of CurrentSignalType, not to the shape passed to
            // UpdateData or LoadData. Callers set currentSignalType first. Any column other than 1
            // or 2 updates Third.
            if (cell.ColumnIndex == FIRST_COL_INDEX)
            {
                allData[CurrentSignalType].First.passed = rangeCheck;
            }
            else if (cell.ColumnIndex == SECOND_COL_INDEX)
            {
                allData[CurrentSignalType].Second.passed = rangeCheck;
            }
            else
            {
                allData[CurrentSignalType].Third.passed = rangeCheck;
            }

            return rangeCheck;
        }

        private void onSignalCheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioBtn = sender as RadioButton;
            if (radioBtn != null)
            {
                // This branch runs only while currentSignalType still names the button being
                // unchecked. The grid is then saved under the old shape before the checked
                // button's event switches currentSignalType and loads the new shape.
                if (!radioBtn.Checked &&
                    currentSignalType == (SignalType)radioBtn.Tag)
                {
                    //update data
                    UpdateData((SignalType)radioBtn.Tag);
                }
                else if (radioBtn.Checked)
                {
                    currentSignalType = (SignalType)radioBtn.Tag;
                    LoadData((SignalType)radioBtn.Tag);
                }
            }
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            //làm vậy để không làm cột header bị cell enter

            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
            {
                // The move is posted with BeginInvoke because setting CurrentCell inside a
                // CellEnter handler is a reentrant call that DataGridView rejects. Entering the
                // label column lands on the first reading of the same row.
                BeginInvoke(new Action(() =>
                {
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                }));
            }
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The actual rule lives in TestSettingViewerExtensions. Text that passes it is later
            // parsed with Double.Parse in GetCellValue and CalculateVerdict.
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Each finished edit rechecks the edited cell and copies the whole row into the shown
            // shape's entry.
            UpdateData(currentSignalType);
        }

        private void onAmpValueChanged(object sender, EventArgs e)
        {
        }

        private IContainer components = null;

        private Panel panelSignal;
        private DataGridView dataGridView;
        private RadioButton radioBtnSine;
        private RadioButton radioBtnTri;
        private Label labelAmpUnit;
        private NumericUpDown numAmp;
        private Label labelAmplitude;
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewTextBoxColumn col1;
        private DataGridViewTextBoxColumn col2;
        private DataGridViewTextBoxColumn Col3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up a 29-pixel top panel with the shape radio buttons and the hidden amplitude
        /// controls, above a grid of four fill columns. Triangle starts checked before the handlers
        /// are attached, so no CheckedChanged event fires during setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelSignal = new Panel();
            this.labelAmpUnit = new Label();
            this.numAmp = new NumericUpDown();
            this.labelAmplitude = new Label();
            this.radioBtnSine = new RadioButton();
            this.radioBtnTri = new RadioButton();
            this.dataGridView = new DataGridView();
            this.colHeader = new DataGridViewTextBoxColumn();
            this.col1 = new DataGridViewTextBoxColumn();
            this.col2 = new DataGridViewTextBoxColumn();
            this.Col3 = new DataGridViewTextBoxColumn();
            this.panelSignal.SuspendLayout();
            ((ISupportInitialize)(this.numAmp)).BeginInit();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panelSignal
            // 
            this.panelSignal.Controls.Add(this.labelAmpUnit);
            this.panelSignal.Controls.Add(this.numAmp);
            this.panelSignal.Controls.Add(this.labelAmplitude);
            this.panelSignal.Controls.Add(this.radioBtnSine);
            this.panelSignal.Controls.Add(this.radioBtnTri);
            this.panelSignal.Dock = DockStyle.Top;
            this.panelSignal.Location = new Point(3, 0);
            this.panelSignal.Name = "panelSignal";
            this.panelSignal.Size = new Size(571, 29);
            this.panelSignal.TabIndex = 7;
            // 
            // labelAmpUnit
            // 
            this.labelAmpUnit.AutoSize = true;
            this.labelAmpUnit.Location = new Point(365, 6);
            this.labelAmpUnit.Name = "labelAmpUnit";
            this.labelAmpUnit.Size = new Size(25, 15);
            this.labelAmpUnit.TabIndex = 20;
            this.labelAmpUnit.Text = "mV";
            this.labelAmpUnit.Visible = false;
            // 
            // numAmp
            // 
            this.numAmp.DecimalPlaces = 2;
            this.numAmp.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numAmp.Location = new Point(314, 3);
            this.numAmp.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.numAmp.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.numAmp.Name = "numAmp";
            this.numAmp.Size = new Size(48, 23);
            this.numAmp.TabIndex = 19;
            this.numAmp.TextAlign = HorizontalAlignment.Right;
            this.numAmp.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numAmp.Visible = false;
            this.numAmp.ValueChanged += new EventHandler(this.onAmpValueChanged);
            // 
            // labelAmplitude
            // 
            this.labelAmplitude.AutoSize = true;
            this.labelAmplitude.Location = new Point(247, 7);
            this.labelAmplitude.Name = "labelAmplitude";
            this.labelAmplitude.Size = new Size(66, 15);
            this.labelAmplitude.TabIndex = 18;
            this.labelAmplitude.Text = "Amplitude:";
            this.labelAmplitude.Visible = false;
            // 
            // radioBtnSine
            // 
            this.radioBtnSine.AutoSize = true;
            this.radioBtnSine.Location = new Point(105, 4);
            this.radioBtnSine.Name = "radioBtnSine";
            this.radioBtnSine.Size = new Size(77, 19);
            this.radioBtnSine.TabIndex = 17;
            this.radioBtnSine.Tag = "10";
            this.radioBtnSine.Text = "Sine wave";
            this.radioBtnSine.UseVisualStyleBackColor = true;
            this.radioBtnSine.CheckedChanged += new EventHandler(this.onSignalCheckedChanged);
            // 
            // radioBtnTri
            // 
            this.radioBtnTri.AutoSize = true;
            this.radioBtnTri.Checked = true;
            this.radioBtnTri.Location = new Point(3, 4);
            this.radioBtnTri.Name = "radioBtnTri";
            this.radioBtnTri.Size = new Size(97, 19);
            this.radioBtnTri.TabIndex = 16;
            this.radioBtnTri.TabStop = true;
            this.radioBtnTri.Tag = "0";
            this.radioBtnTri.Text = "Triangle wave";
            this.radioBtnTri.UseVisualStyleBackColor = true;
            this.radioBtnTri.CheckedChanged += new EventHandler(this.onSignalCheckedChanged);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.colHeader,
                this.col1,
                this.col2,
                this.Col3});
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new Point(3, 29);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new Size(571, 116);
            this.dataGridView.TabIndex = 8;
            this.dataGridView.CellEndEdit += new DataGridViewCellEventHandler(this.onDataCellEndEdit);
            this.dataGridView.CellEnter += new DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 1F;
            this.colHeader.HeaderText = "Speed";
            this.colHeader.Name = "colHeader";
            this.colHeader.ReadOnly = true;
            this.colHeader.Resizable = DataGridViewTriState.False;
            this.colHeader.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // col1
            // 
            this.col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.col1.FillWeight = 1F;
            this.col1.HeaderText = "First Time";
            this.col1.Name = "col1";
            this.col1.Resizable = DataGridViewTriState.False;
            this.col1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // col2
            // 
            this.col2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.col2.FillWeight = 1F;
            this.col2.HeaderText = "Second Time";
            this.col2.Name = "col2";
            this.col2.Resizable = DataGridViewTriState.False;
            this.col2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Col3
            // 
            this.Col3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Col3.FillWeight = 1F;
            this.Col3.HeaderText = "Third Time";
            this.Col3.Name = "Col3";
            this.Col3.Resizable = DataGridViewTriState.False;
            this.Col3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_IEC_60601_2_27_201_12_1_101_7_permanent
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelSignal);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_IEC_60601_2_27_201_12_1_101_7_permanent";
            this.Padding = new Padding(3, 0, 10, 0);
            this.Size = new Size(584, 145);
            this.panelSignal.ResumeLayout(false);
            this.panelSignal.PerformLayout();
            ((ISupportInitialize)(this.numAmp)).EndInit();
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Uses the base viewer's grid and amplitude controls, renaming the first column header and the
    /// row-0 label and hiding the amplitude label, input and unit.
    /// </summary>
    public class TestSettingViewer_IEC_60601_2_27_201_12_1_101_8_a : TestSettingViewer_GB_9706_227_201_12_1_101_8_a
    {
        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_8_a()
        {
            dataGridView.Columns[0].HeaderText = "Output Amplitude";
            // The indexer takes the column first and then the row, so this sets the label cell in
            // column 0 of row 0.
            dataGridView[0, 0].Value = "Amplitude (Vpp)";
            labelAmplitude.Visible = false;
            numAmp.Visible = false;
            labelAmpUnit.Visible = false;
        }
    }
}
