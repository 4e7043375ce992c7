/*
 * Holds one row with a baseline height in column 1 and a slope in column 2, and judges each value
 * on its own: the baseline passes at 0.1 or less and the slope at 0.3 or less. A finished edit or
 * a load calls CalculateVerdict, which re-checks both columns through CheckCellVerdict. That
 * method reads row 0 with GetCellData and writes the verdict into the cell's colour and Tag, with
 * 1 for pass and 0 for fail. The hidden amplitude box is saved as a setting beside the table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;


namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_27_201_12_1_101_8_c : UserControl, ITestSettingViewer
    {        
        private const int V_BASELINE_INDEX = 1;
        private const int V_PULSE_INDEX = 2;
        private const double PASS_BASELINE = 0.1D;
        private const double PASS_PULSE = 0.3D;

        /// <summary>
        /// Indexed by column index minus one: column 1 gives "baseline" and column 2 gives "vtest".
        /// </summary>
        private string[] types = { "baseline", "vtest" };

        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_8_c()
        {
            InitializeComponent();
            
            // This is the only row; all reads and writes use row 0, and its first cell is the
            // read-only label.
            dataGridView.Rows.Add(new object[] {
                "Measure result"
            });
                      
            EnableUI(true);
            this.dataGridView.CurrentCell = this.dataGridView.Rows[0].Cells[V_BASELINE_INDEX];
        }

        public void RecalculateLayout()
        {
            int height = this.dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                height = height + row.Height;
            }

            // The height is the header plus the one row plus the 30-pixel panel and 2 pixels; with
            // a 24-pixel header that is 24 + 24 + 30 + 2 = 80.
            this.Height = panelParameter.Height + height + 2;
        }

        public string Type
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return types[0];
                }

                return types[dataGridView.CurrentCell.ColumnIndex - 1];
            }
        }

        public double Amplitude
        {
            get
            {
                return (double)numAmp.Value;
            }
        }

        /// <summary>
        /// These are fixed upper limits, not values taken from any cell.
        /// </summary>
        public double PassBaseline
        {
            get
            {               
                return PASS_BASELINE;
            }
        }

        public double PassPulse
        {
            get
            {               
                return PASS_PULSE;
            }
        }

        public void EnableUI(bool enable)
        {
            this.numAmp.Enabled = false;
        }


        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            Dictionary<string, string> settingAttributes = new Dictionary<string, string>();
            settingAttributes["amplitude"] = this.Amplitude.ToString();

            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, settingAttributes);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // After loading, each cell is passed to CalculateVerdict; every nonempty data cell
            // re-checks both columns, so the colours are rebuilt from the loaded values.
            if (this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot) == false)
            {
                return false;
            }

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    CalculateVerdict(cell);
                }
            }

            return true;
        }

        public void ClearAll()
        {
            // Any cell still being edited is committed first, so its text is not written back
            // after clearing; the column 0 labels are kept.
            this.dataGridView.EndEdit();

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int col = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (col != 0)
                    {
                        cell.Value = string.Empty;
                    }

                    col++;
                }
            }
        }

        public void CheckLicense()
        {
            // Puts the amplitude back to 3, the value the designer sets.
            this.numAmp.Value = 3;
            this.EnableUI(true);
        }

        private double GetCellData(int colIndex)
        {
            DataGridViewCell cell = dataGridView.Rows[0].Cells[colIndex];
            // An empty or null cell counts as 0, which CheckCellVerdict treats as having no value;
            // double.Parse throws on text that is not a number.
            if (cell.Value == null || cell.Value.ToString() == string.Empty)
            {
                return 0;
            }

            return double.Parse(cell.Value.ToString());
        }

        /// <summary>
        /// Returns whether a verdict was written, not whether the value passed.
        /// </summary>
        private bool CheckCellVerdict(int colIndex)
        {
            double value = GetCellData(colIndex);
            // A 0, from an empty cell or a typed zero, gives no verdict and leaves the cell's
            // colour and Tag as they were.
            if (value == 0)
            {
                return false;
            }

            DataGridViewCell cell = dataGridView.Rows[0].Cells[colIndex];
            bool result = false;
            if (colIndex == V_BASELINE_INDEX)
            {
                // The limits are inclusive: a baseline of 0.1 passes and 0.15 fails, and a slope
                // of 0.3 passes and 0.31 fails.
                result = value <= PASS_BASELINE;
            }
            else
            {
                result = value <= PASS_PULSE;
            }

            cell.Style.ForeColor = (result == true) ? Color.Black : Color.Red;
            // Tag 1 marks a pass and 0 a fail, alongside black or red text.
            cell.Tag = (result == true) ? 1 : 0;

            return true;
        }

        private void CalculateVerdict(DataGridViewCell cell)
        {
            // The label column and empty cells start no check.
            if (cell.ColumnIndex == 0 ||
                cell.Value == null || cell.Value.ToString() == string.Empty)
            {
                return;
            }

            // Both columns are checked whichever cell changed; the literal indexes match
            // V_BASELINE_INDEX and V_PULSE_INDEX.
            CheckCellVerdict(1);
            CheckCellVerdict(2);

            return;
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                if (e.RowIndex < this.dataGridView.Rows.Count)
                {
                    // DataGridView rejects a CurrentCell change made from inside CellEnter as a
                    // reentrant call, so the move to the baseline cell is posted with BeginInvoke.
                    this.BeginInvoke(new Action(() =>
                    {
                        this.dataGridView.CurrentCell = this.dataGridView.Rows[e.RowIndex].Cells[V_BASELINE_INDEX];
                    }));
                }
            }

            // For any other read-only cell, focus moves to the first editable row in the same
            // column.
            if (this.dataGridView.CurrentCell.ReadOnly)
            {
                BeginInvoke(new Action(() =>
                {
                    for (int i = 0; i < this.dataGridView.RowCount; i++)
                    {
                        if (this.dataGridView[e.ColumnIndex, i].ReadOnly == false)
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

            // Each finished edit re-checks both columns.
            this.CalculateVerdict(this.dataGridView.CurrentCell);
        }


        private void onAmpValueChanged(object sender, EventArgs e)
        {

        }
    }
}
