/*
 * Shows and scores one test as a single grid row: a reference value (Vref, the 200 ms column) and
 * one measured value (the 20 ms column), with an amplitude selector above the grid that only the
 * premium licence flag enables. The grid column the user has selected decides the Type the caller
 * gets. CalculateVerdict runs for the edited cell after each committed edit and for every cell
 * after a successful load. It marks the measured cell OK (black) or NG (red) according to whether
 * it falls within 0.75 to 1.00 times Vref. Save and load use shared table helpers, and the
 * amplitude is stored as a named extra setting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_227_201_12_1_101_8_b : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// The array is indexed by grid column minus VREF_INDEX, so column 1 gives vref and column
        /// 2 gives vtest.
        /// </summary>
        string[] types = { "vref", "vtest" };

        /// <summary>
        /// Column positions in the single data row follow the designer's order; column 0 holds the
        /// read-only label.
        /// </summary>
        private const int VREF_INDEX = 1;
        private const int VTEST_INDEX = 2;

        /// <summary>
        /// PASS判定范围: 下限比例
        /// </summary>
        private const double PASS_RANGE_MIN = 0.75;

        /// <summary>
        /// PASS判定范围: 上限比例
        /// </summary>
        private const double PASS_RANGE_MAX = 1.00;

        public TestSettingViewer_GB_9706_227_201_12_1_101_8_b()
        {
            InitializeComponent();

            this.dataGridView.Rows.Add("振幅");

            this.EnableUI(true);
            // The control starts with the Vref cell selected, so Type reports the reference
            // measurement before the user clicks anything.
            this.dataGridView.CurrentCell = this.dataGridView.Rows[0].Cells[1];
        }

        public void RecalculateLayout()
        {
            // The control's height is the parameter panel, the column header, every row and 2
            // extra pixels, so the grid shows without scrolling.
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

        public double PassMin
        {
            // Both bounds scale the reference, so Vref 100 gives 75 and 100; an empty reference
            // gives 0.0 for both.
            get { return GetCellData(VREF_INDEX) * PASS_RANGE_MIN; }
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
                // With no reference entered, the message shows only the ratio; once Vref is
                // present, it shows the computed bounds instead.
                if ((cell.Value == null) || (cell.Value.ToString() == ""))
                {
                    return string.Format("信号幅度应在 {0} × |Vref - Vp| ~ |Vref - Vp| 之间。", PASS_RANGE_MIN);
                }
                else
                {
                    return string.Format("信号幅度应在 {0} ~ {1} 之间。", PassMin, PassMax);
                }
            }
        }

        public void EnableUI(bool enable)
        {
            // The amplitude selector is usable only when the caller allows it and the premium
            // licence flag is set.
            this.numAmp.Enabled = enable && Licence.SupportAssistantGB9706_227_2021_premium;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The amplitude is saved under the name amplitude, which LoadTestResult searches for
            // when restoring.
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
                        // Text that is not a number, or a value outside the selector's -20 to 20
                        // range, throws here. The empty catch keeps the previous amplitude and
                        // lets the table load go on.
                        this.numAmp.Value = decimal.Parse(ampNode.InnerText);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // If the table load fails, the method returns before any verdict runs, and the old
            // colours and tags remain.
            if (!this.LoadTestResultTable1(this.dataGridView, controller, xmlDoc, xmlRoot))
            {
                return false;
            }

            // Every cell is passed to CalculateVerdict. The label cell and empty measured cells
            // return at once, but the Vref cell always goes through, so the measured cell gets
            // judged even though it was skipped itself.
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    this.CalculateVerdict(cell);
                }
            }

            return true;
        }

        public void ClearAll()
        {
            // The edit in progress is ended first, then every cell except the column 0 label is
            // cleared of value, verdict tag and red colour.
            this.dataGridView.EndEdit();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int index = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (index > 0)
                    {
                        cell.Value = "";
                        cell.Tag = null;
                        cell.Style.ForeColor = Color.Black;
                    }
                    index++;
                }
            }
        }

        public void CheckLicense()
        {
            if (!Licence.SupportAssistantGB9706_227_2021_premium)
            {
                // Without the premium licence, the amplitude goes back to 2, the selector's
                // initial value, and EnableUI then disables the selector.
                this.numAmp.Value = 2M;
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

        private bool CalculateVerdict(DataGridViewCell cell)
        {
            // The label column and any empty measured cell are skipped. The Vref cell is never
            // skipped here, because a change to the reference must re-judge the measured value.
            if ((cell.ColumnIndex == 0) || ((cell.ColumnIndex != VREF_INDEX) && ((cell.Value == null) || (cell.Value.ToString() == ""))))
            {
                return false;
            }

            double vref = GetCellData(VREF_INDEX);
            // A zero or empty reference cannot be judged. The given cell and the measured cell are
            // reset to black/OK.
            if (vref == 0.0)
            {
                cell.Style.ForeColor = Color.Black;
                cell.Tag = TestVerdict.OK;
                DataGridViewCell measuredCell = this.dataGridView.Rows[0].Cells[VTEST_INDEX];
                measuredCell.Style.ForeColor = Color.Black;
                measuredCell.Tag = TestVerdict.OK;
                return false;
            }

            // If the measured value is 0.0, only the given cell is reset; when the given cell is
            // Vref, the measured cell keeps its earlier verdict.
            double vtest = GetCellData(VTEST_INDEX);
            if (vtest == 0.0)
            {
                cell.Style.ForeColor = Color.Black;
                cell.Tag = TestVerdict.OK;
                return false;
            }

            DataGridViewCell vtestCell = this.dataGridView.Rows[0].Cells[VTEST_INDEX];
            // Only the measured cell gets the colour and tag, whichever cell started the check.
            // With Vref 100, 80 passes and 101 fails as NG in red. The method returns true only
            // inside the inclusive range.
            bool correct = PASS_RANGE_MIN * vref <= vtest && vtest <= PASS_RANGE_MAX * vref;
            if (vtestCell != null)
            {
                vtestCell.Style.ForeColor = correct ? Color.Black : Color.Red;
                vtestCell.Tag = correct ? TestVerdict.OK : TestVerdict.NG;
            }
            return correct;
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex < this.dataGridView.Rows.Count)
            {
                // 单击列标题行选择对应行的测量值标题单元格
                this.BeginInvoke((Action)(() =>
                {
                    // BeginInvoke delays the move to the Vref cell until CellEnter has finished,
                    // because WinForms rejects setting CurrentCell from inside its own cell-change
                    // events.
                    this.dataGridView.CurrentCell = this.dataGridView.Rows[e.RowIndex].Cells[VREF_INDEX];
                }));
            }
            // If the current cell is read-only, a posted call moves the selection to the first
            // editable cell in the same column. For column 0 no such cell exists.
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

            // Editing either Vref or the measured value re-colours the measured cell through
            // CalculateVerdict.
            CalculateVerdict(this.dataGridView.CurrentCell);
        }

        private void onAmpValueChanged(object sender, EventArgs e)
        {
        }
    }
}
