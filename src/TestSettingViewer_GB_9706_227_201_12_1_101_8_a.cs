/*
 * Shows and scores one test as a single grid row: a 5 Hz reference amplitude (Vref) and two
 * measured amplitudes at 0.67 Hz and 40 Hz, with an amplitude selector above the grid that only
 * the premium licence flag enables. The grid column the user has selected decides the Type and
 * Frequency the caller gets. After each committed edit and after each successful load, VerdictAll
 * marks each measured cell OK (black) or NG (red) according to whether it falls within 0.71 to
 * 1.10 times Vref. Save and load go through shared table helpers, and the amplitude travels with
 * them as a named extra setting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_227_201_12_1_101_8_a : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Column positions in the single data row follow the designer's column order; column 0 is
        /// the read-only label column, so data columns start at 1.
        /// </summary>
        private const int VREF_INDEX = 1;
        private const int V_67_INDEX = 2;
        private const int V_40_INDEX = 3;

        /// <summary>
        /// PASS判定范围: 下限比例
        /// </summary>
        private const double PASS_RANGE_MIN = 0.71;

        /// <summary>
        /// PASS判定范围: 上限比例
        /// </summary>
        private const double PASS_RANGE_MAX = 1.10;

        /// <summary>
        /// Both arrays are indexed by grid column minus VREF_INDEX, so column 1 maps to entry 0
        /// (vref, 5.0) and column 3 to entry 2 (vtest, 40.0); their order must match the columns.
        /// </summary>
        private readonly string[] types = { "vref", "vtest", "vtest" };
        private readonly double[] frequency = { 5.0, 0.67, 40.0 };

        public TestSettingViewer_GB_9706_227_201_12_1_101_8_a()
        {
            InitializeComponent();

            this.dataGridView.Rows.Add("幅度（Vpp）");

            this.EnableUI(true);
            // The control starts with the Vref cell selected, so Type and Frequency report the
            // reference measurement before the user clicks anything.
            this.dataGridView.CurrentCell = this.dataGridView.Rows[0].Cells[1];
        }

        public void RecalculateLayout()
        {
            // The control's height is the parameter panel, the column header, every row and 2
            // extra pixels. For example, a 30-pixel panel, a 25-pixel header and the one 24-pixel
            // row give 81.
            int height = this.dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow dr in this.dataGridView.Rows)
            {
                height += dr.Height;
            }
            this.Height = this.panelParameter.Height + height + 2;
        }

        public string Type
        {
            get
            {
                if (this.dataGridView.CurrentCell == null)
                {
                    return types[0];
                }
                return types[this.dataGridView.CurrentCell.ColumnIndex - VREF_INDEX];
            }
        }

        public double Amplitude
        {
            get { return (double)this.numAmp.Value; }
        }

        public double Frequency
        {
            get
            {
                if (this.dataGridView.CurrentCell == null)
                {
                    return 0.0;
                }
                return frequency[this.dataGridView.CurrentCell.ColumnIndex - VREF_INDEX];
            }
        }

        public double VRef  { get { return GetCellData(VREF_INDEX); } }

        public double PassMin
        {
            // Both bounds scale the reference cell, so Vref 100 gives about 71 and 110; an empty
            // reference makes both 0.0.
            get { return GetCellData(VREF_INDEX)*PASS_RANGE_MIN; }
        }

        public double PassMax
        {
            get { return GetCellData(VREF_INDEX) * PASS_RANGE_MAX; }
        }

        public String TestMessage
        {
            get
            {
                DataGridViewCell cell = this.dataGridView.Rows[0].Cells[VREF_INDEX];
                if ((cell.Value == null) || (cell.Value.ToString() == ""))
                {
                    return string.Format("{0} × Vref <= Vpp <= {1} × Vref。", PASS_RANGE_MIN, PASS_RANGE_MAX);
                }
                else
                {
                    return string.Format("{0} mV ({1} × {2}) <= Vpp <= {3} mV ({4} × {5})。", 
                        PassMin, PASS_RANGE_MIN, VRef, PassMax, PASS_RANGE_MAX, VRef);
                }
            }
        }

        public void EnableUI(bool enable)
        {
            // The amplitude selector is usable only when the caller allows it and the premium
            // licence flag is set; the grid is not affected here.
            this.numAmp.Enabled = enable && Licence.SupportAssistantGB9706_227_2021_premium;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The amplitude is saved under the name amplitude, which is the name LoadTestResult
            // searches for.
            Dictionary<string, string> extraSettings = new Dictionary<string, string>
            {
                { "amplitude", this.Amplitude.ToString() }
            };

            return this.SaveTestResultTable1(this.dataGridView, controller, xmlDoc, xmlRoot, extraSettings);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (Licence.SupportAssistantGB9706_227_2021_premium)
            {
                XmlNode ampNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"amplitude\"]");
                if (ampNode != null)
                {
                    try
                    {
                        // Text that is not a number, or a value outside the selector's -40 to 40
                        // range, throws here. The empty catch keeps the previous amplitude and
                        // lets the table load go on.
                        this.numAmp.Value = decimal.Parse(ampNode.InnerText);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // If the table load fails, the method returns before any verdict is computed, and cell
            // colours and tags stay as they were.
            if (!this.LoadTestResultTable1(this.dataGridView, controller, xmlDoc, xmlRoot))
            {
                return false;
            }

            VerdictAll();

            return true;
        }

        public void ClearAll()
        {
            this.dataGridView.EndEdit();
            // Every cell except the column 0 label is emptied; verdict colours and tags are left
            // for the next VerdictAll to set.
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int index = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (index > 0)
                    {
                        cell.Value = "";
                    }
                    index++;
                }
            }
        }

        public void CheckLicense()
        {
            if (!Licence.SupportAssistantGB9706_227_2021_premium)
            {
                // Without the premium licence, the amplitude goes back to 1, the selector's
                // initial value, and EnableUI then disables the selector.
                this.numAmp.Value = 1M;
            }
            EnableUI(true);
        }

        private double GetCellData(int colIndex)
        {
            // A null or empty cell in the single data row reads as 0.0; any other value is parsed
            // with double.Parse.
            DataGridViewCell cell = this.dataGridView.Rows[0].Cells[colIndex];
            if ((cell.Value == null) || (cell.Value.ToString() == ""))
            {
                return 0.0;
            }
            return double.Parse(cell.Value.ToString());
        }

        private void VerdictAll()
        {
            // A reference of 0.0, including an empty one, cannot define a range, so both measured
            // cells are reset to black and OK.
            double vref = GetCellData(VREF_INDEX);
            if(vref == 0.0)
            {
                DataGridViewCell vdataDataCell;
                vdataDataCell = dataGridView[V_67_INDEX, 0];
                vdataDataCell.Style.ForeColor = Color.Black;
                vdataDataCell.Tag = TestVerdict.OK;

                vdataDataCell = dataGridView[V_40_INDEX, 0];
                vdataDataCell.Style.ForeColor = Color.Black;
                vdataDataCell.Tag = TestVerdict.OK;

                return;
            }

            DataGridViewCell vref67DataCell;
            double vref67 = GetCellData(V_67_INDEX);
            // The bounds are inclusive. With Vref 100, a value of 80 is OK and black, while 120 is
            // NG and red. An empty measured cell reads as 0.0, so it is NG once Vref is non-zero.
            bool correct67 = PASS_RANGE_MIN * vref <= vref67 && vref67 <= PASS_RANGE_MAX * vref;
            vref67DataCell = dataGridView[V_67_INDEX, 0];
            vref67DataCell.Style.ForeColor = correct67 ? Color.Black : Color.Red;
            vref67DataCell.Tag = correct67 ? TestVerdict.OK : TestVerdict.NG;

            DataGridViewCell vref40DataCell;
            double vref40 = GetCellData(V_40_INDEX);
            bool correct40 = PASS_RANGE_MIN * vref <= vref40 && vref40 <= PASS_RANGE_MAX * vref;
            vref40DataCell = dataGridView[V_40_INDEX, 0];
            vref40DataCell.Style.ForeColor = correct40 ? Color.Black : Color.Red;
            vref40DataCell.Tag = correct40 ? TestVerdict.OK : TestVerdict.NG;
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the label column moves the selection to that row's Vref cell. BeginInvoke
            // delays the move until CellEnter has finished, because WinForms rejects setting
            // CurrentCell from inside its own cell-change events.
            if (e.ColumnIndex == 0 && e.RowIndex < this.dataGridView.Rows.Count)
            {
                // 单击列标题行选择对应行的测量值标题单元格
                this.BeginInvoke((Action)(() =>
                {
                    this.dataGridView.CurrentCell = this.dataGridView.Rows[e.RowIndex].Cells[VREF_INDEX];
                }));
            }
            // If the current cell is read-only, a posted call moves the selection to the first
            // editable cell in the same column. In column 0 every cell is read-only, so only the
            // redirect above takes effect.
            if (this.dataGridView.CurrentCell.ReadOnly)
            {
                this.BeginInvoke((Action)(() =>
                {
                    for (int i = 0; i < this.dataGridView.RowCount; i++)
                    {
                        if (!this.dataGridView[e.ColumnIndex, i].ReadOnly)
                        {
                            this.dataGridView.CurrentCell = this.dataGridView[e.ColumnIndex, i];
                            break;
                        }
                    }
                }));
            }
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataGridView.CurrentCell == null)
            {
                return;
            }

            // Every committed edit re-judges both measured cells, because a change to Vref moves
            // the range for both of them.
            VerdictAll();
        }

        private void onAmpValueChanged(object sender, EventArgs e)
        {
        }
    }
}
