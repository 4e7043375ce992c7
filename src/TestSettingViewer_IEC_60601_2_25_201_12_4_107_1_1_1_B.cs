/*
 * Presents a grid with one row per test signal and Max/Min columns in mV, judges the second row's
 * readings against the first row's within an uneven tolerance band, and stores the grid as XML
 * through the test controller. The constructor fills the labels in column 0, and edits or loaded
 * values fill columns 1 and 2. Each time, CalculateVerdict compares that column across both rows.
 * It records the outcome in the second-row cell's Tag (1 pass, 0 fail, null none) and text colour.
 * SaveTestResult writes values and Tags, LoadTestResult restores values and recomputes verdicts,
 * and ClearAll resets them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_1_B : System.Windows.Forms.UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Allowed rise above the reference, as a fraction: a reference of 20 accepts results up to
        /// 22.
        /// </summary>
        private const double PASS_RANGE_UPPER = 0.1;
        /// <summary>
        /// Allowed drop below the reference, as a fraction, wider than the rise: a reference of 20
        /// accepts results down to 14.
        /// </summary>
        private const double PASS_RANGE_LOWER = 0.3;
        private const int EMPTY_RESULT_COUNT = 4;

        /// <summary>
        /// Rows must stay in this order because CalculateVerdict reaches them by SignalType value:
        /// the first is the reference and the second is the measured signal.
        /// </summary>
        public TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_1_B()
        {
            InitializeComponent();

            dataGridView.Rows.Add("Sine wave (10Hz)");
            dataGridView.Rows.Add("Start 40Hz, End 100Hz, Scan 10s");

            EnableUI(true);
        }

        /// <summary>
        /// Makes the control tall enough for every row without scrolling: header height, plus each
        /// row, plus the parameter panel, plus 2. With two 24-pixel rows and the 30-pixel panel
        /// this gives header height + 80.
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

        /// <summary>
        /// Comes from the hidden numAmp box, so code such as CheckLicense sets it; SaveTestResult
        /// stores it as the amplitude setting.
        /// </summary>
        public double Amplitude { get { return (double)numAmp.Value; } }

        /// <summary>
        /// Values equal row indices: VREF is row 0, the reference, and VPP is row 1, the reading
        /// checked against it.
        /// </summary>
        public enum SignalType
        {
            VREF,
            VPP,
        }

        public SignalType CurrentSignalType
        {
            get
            {
                if (dataGridView.CurrentCell != null)
                {
                    return (SignalType)dataGridView.CurrentCell.RowIndex;
                }
                return SignalType.VREF;
            }
        }

        public void EnableUI(bool enable)
        {
            dataGridView.Enabled = enable;
        }

        void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }
        /// <summary>
        /// Creates the controller's result node, adds the amplitude setting, the column headers and
        /// one Result per row, then appends the whole node under xmlRoot.
        /// </summary>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement xmlTestResult = controller.CreateTestResultNode(xmlDoc);
            XmlElement xmlData = xmlDoc.CreateElement("TestResult");
            xmlTestResult.AppendChild(xmlData);

            Dictionary<string, string> attribs = new Dictionary<string, string>
            {
                { "amplitude", Amplitude.ToString() },
            };
            xmlData.AppendChild(controller.CreateSettingsNode(xmlDoc, attribs));


            // store columns
            XmlElement xmlColumns = xmlDoc.CreateElement("Columns");
            for (int i = 0; i < dataGridView.ColumnCount; i++)
            {
                XmlElement xmlColumn = xmlDoc.CreateElement("Column");
                xmlColumn.SetAttribute("name", dataGridView.Columns[i].HeaderText);
                xmlColumns.AppendChild(xmlColumn);
            }
            xmlData.AppendChild(xmlColumns);

            // stop edit
            dataGridView.EndEdit();

            // store results
            XmlElement xmlResults = xmlDoc.CreateElement("Results");
            // Column 0 gives each Result its name, and columns 1 and up become index1 and index2
            // attributes; null cells are skipped.
            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                XmlElement xmlResult = xmlDoc.CreateElement("Result");
                xmlResult.SetAttribute("name", dataGridView.Rows[i].Cells[0].Value.ToString());
                for (int j = 1; j < dataGridView.ColumnCount; j++)
                {
                    DataGridViewCell cell = dataGridView.Rows[i].Cells[j];
                    if (cell.Value == null)
                    {
                        continue;
                    }
                    //record attribute value
                    xmlResult.SetAttribute("index" + j, cell.Value.ToString());

                    // Only VPP-row cells receive a Tag from CalculateVerdict, so only they get a
                    // verdict attribute, written True for Tag 1 and Fail for 0.
                    if (cell.Tag == null)
                    {
                        continue;
                    }
                    // record cell tag
                    xmlResult.SetAttribute("verdict" + j, ((int)cell.Tag == 1) ? "True" : "Fail");
                }

                xmlResults.AppendChild(xmlResult);
            }
            xmlData.AppendChild(xmlResults);

            xmlRoot.AppendChild(xmlTestResult);

            return true;
        }

        /// <summary>
        /// Reads back cell values only; settings, columns and saved verdict attributes are not
        /// used, because verdicts are recalculated.
        /// </summary>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlNodeList xmlResultList = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (xmlResultList == null)
            {
                return true;
            }

            // no need to load settings

            // columns are never changed

            // load results
            int rowIndex = 0;
            // Rows are filled by position, not by name, so the XML must contain no more Result
            // elements than the grid has rows.
            foreach (System.Xml.XmlElement xmlResult in xmlResultList)
            {
                for (int j = 1; j < dataGridView.ColumnCount; j++)
                {
                    DataGridViewCell cell = dataGridView.Rows[rowIndex].Cells[j];
                    string valueAtt = xmlResult.GetAttribute("index" + j);
                    // A missing attribute comes back from GetAttribute as an empty string, so a
                    // null cell that was saved is restored as empty.
                    cell.Value = xmlResult.GetAttribute("index" + j);
                    // While row 0 is loaded, the VPP row still holds older values; the verdict
                    // computed while row 1 is loaded is the final one.
                    CalculateVerdict(cell);
                }
                rowIndex++;
            }

            return true;
        }

        /// <summary>
        /// Ends any edit in progress, then empties columns 1 and up in every row and removes their
        /// Tags and red colour, keeping the labels in column 0.
        /// </summary>
        public void ClearAll()
        {
            dataGridView.EndEdit();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int colIndex = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (colIndex != 0)
                    {
                        cell.Value = "";
                        cell.Tag = null;
                        cell.Style.ForeColor = System.Drawing.Color.Black;
                    }
                    colIndex++;
                }
            }
        }

        /// <summary>
        /// Sets the hidden amplitude to 0.5 and re-enables the grid.
        /// </summary>
        public void CheckLicense()
        {
            numAmp.Value = (decimal)0.5;
            EnableUI(true);
        }

        /// <summary>
        /// Finds the VPP cell and the VREF cell in the given cell's column, whatever row the given
        /// cell is in. It clears the VPP cell's verdict and colour first, and returns true only
        /// when both values exist and the result falls inside the band.
        /// </summary>
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            DataGridViewCell cellResult = dataGridView.Rows[(int)SignalType.VPP].Cells[cell.ColumnIndex];
            cellResult.Tag = null;
            cellResult.Style.ForeColor = System.Drawing.Color.Black;
            if (cellResult.Value == null || cellResult.Value.ToString() == "")
            {
                return false;
            }
            // If the given cell's Value is null while the result is filled, the result gets Tag 1
            // and black text, and the method returns false.
            if (cell.Value == null)
            {
                if (cellResult.Value.ToString() != "")
                {
                    cellResult.Tag = 1;
                    cellResult.Style.ForeColor = System.Drawing.Color.Black;
                }
                return false;
            }
            if (cell.Value.ToString() == "")
            {
                return false;
            }
            DataGridViewCell cellUliteria = dataGridView.Rows[(int)SignalType.VREF].Cells[cell.ColumnIndex];
            if (cellUliteria == null)
            {
                return false;
            }
            if (cellUliteria.Value == null || cellUliteria.Value.ToString() == "")
            {
                return false;
            }
            // double.Parse uses the current culture and throws FormatException on text that is not
            // a number.
            double uliteriaVal = double.Parse(cellUliteria.Value.ToString());
            double upperVal = uliteriaVal * (1 + MivoZa.TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_1_B.PASS_RANGE_UPPER);
            double lowerVal = uliteriaVal * (1 - MivoZa.TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_1_B.PASS_RANGE_LOWER);
            double resultVal = double.Parse(cellResult.Value.ToString());
            // The band is uneven and inclusive: with reference 10 it runs from about 7 to 11, so
            // 7.5 and 10.8 pass, while 6 and 11.5 fail and show red with Tag 0.
            bool pass = (lowerVal <= resultVal) && (resultVal <= upperVal);

            cellResult.Style.ForeColor = pass ? System.Drawing.Color.Black : System.Drawing.Color.Red;
            cellResult.Tag = pass ? 1 : 0;
            return pass;
        }

        void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 &&
                e.RowIndex < dataGridView.Rows.Count)
            {
                // Moving off the read-only label column to column 1 is queued with BeginInvoke,
                // because the grid throws a reentrant-call error if CurrentCell is set inside
                // CellEnter.
                this.BeginInvoke(new Action(() =>
                    {
                        dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                    }
                ));
            }
        }

        void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }
            CalculateVerdict(dataGridView.CurrentCell);
        }
        void onAmpValueChanged(object sender, EventArgs e)
        {
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colFrequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.ColMax,
            this.ColMin});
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
            this.colFrequency.FillWeight = 50F;
            this.colFrequency.HeaderText = "Frequency";
            this.colFrequency.MinimumWidth = 8;
            this.colFrequency.Name = "colFrequency";
            this.colFrequency.ReadOnly = true;
            this.colFrequency.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colFrequency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColMax
            // 
            this.ColMax.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColMax.FillWeight = 25F;
            this.ColMax.HeaderText = "Max (mV)";
            this.ColMax.MinimumWidth = 8;
            this.ColMax.Name = "ColMax";
            this.ColMax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColMin
            // 
            this.ColMin.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColMin.FillWeight = 25F;
            this.ColMin.HeaderText = "Min (mV)";
            this.ColMin.MinimumWidth = 8;
            this.ColMin.Name = "ColMin";
            this.ColMin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            this.labelAmpUnit.Visible = false;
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
            40,
            0,
            0,
            0});
            this.numAmp.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.numAmp.Name = "numAmp";
            this.numAmp.Size = new System.Drawing.Size(48, 23);
            this.numAmp.TabIndex = 12;
            this.numAmp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAmp.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numAmp.Visible = false;
            this.numAmp.ValueChanged += new System.EventHandler(this.onAmpValueChanged);
            // 
            // labelAmplitude
            // 
            this.labelAmplitude.AutoSize = true;
            this.labelAmplitude.Location = new System.Drawing.Point(3, 7);
            this.labelAmplitude.Name = "labelAmplitude";
            this.labelAmplitude.Size = new System.Drawing.Size(63, 15);
            this.labelAmplitude.TabIndex = 11;
            this.labelAmplitude.Text = "Amplitude";
            this.labelAmplitude.Visible = false;
            // 
            // TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_1_B
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelParameter);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_1_B";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(328, 166);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelParameter.ResumeLayout(false);
            this.panelParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAmp)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Panel panelParameter;
        private System.Windows.Forms.Label labelAmpUnit;
        private System.Windows.Forms.NumericUpDown numAmp;
        private System.Windows.Forms.Label labelAmplitude;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFrequency;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColMin;
    }
}
