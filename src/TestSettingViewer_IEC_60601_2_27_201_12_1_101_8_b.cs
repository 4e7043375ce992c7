/*
 * Holds one row of two measured voltages, Vref in column 1 and Vtest in column 2, and marks Vtest
 * as passing when it lies between 0.75 and 1 times Vref. A finished edit (onDataCellEndEdit) and a
 * load (LoadTestResult) both run CalculateVerdict. It reads row 0 through GetCellData and writes
 * the verdict into the Vtest cell's colour and Tag, with 1 for pass and 0 for fail. PassMin,
 * PassMax and TestMessage work out the same range from the Vref cell for callers. The hidden
 * amplitude box is saved as a setting beside the table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;


namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_27_201_12_1_101_8_b : UserControl, ITestSettingViewer
    {
        private const int VREF_INDEX = 1;
        private const int VTEST_INDEX = 2;
        private const double PASS_RANGE_MIN = 0.75D; 
        private const double PASS_RANGE_MAX = 1D;

        /// <summary>
        /// Indexed by column index minus one, so column 1 reads "vref" and column 2 "vtest"; the
        /// order must match VREF_INDEX and VTEST_INDEX.
        /// </summary>
        private string[] types = { "vref", "vtest" };

        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_8_b()
        {
            InitializeComponent();
            
            // This is the only row; every method reads and writes row 0, and its first cell is the
            // read-only label.
            dataGridView.Rows.Add(new object[] {
                "Amplitude"
            });
                      
            EnableUI(true);
            // Focus starts in the Vref column so Type has a data column to map from.
            this.dataGridView.CurrentCell = this.dataGridView.Rows[0].Cells[VREF_INDEX];
        }

        public void RecalculateLayout()
        {
            // The height adds the header and each row: with a 24-pixel header and the one 24-pixel
            // row it is 48, and the control becomes 30 + 48 + 2 = 80 with the 30-pixel panel
            // above.
            int height = this.dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                height = height + row.Height;
            }

            this.Height = panelParameter.Height +  height + 2;
        }

        public string Type
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return types[0];
                }

                // Column 1 gives types[0] and column 2 gives types[1]; onDataGridViewCellEnter
                // moves focus off the label column.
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

        public double PassMin
        {
            get
            {               
                // With an empty Vref, GetCellData gives 0, so both bounds are 0; for example, a
                // Vref of 4 gives PassMin 3 and PassMax 4.
                return (GetCellData(VREF_INDEX) * PASS_RANGE_MIN);
            }            
        }

        public double PassMax
        {           
            get
            {               
                return (GetCellData(VREF_INDEX) * PASS_RANGE_MAX);
            }            
        }

        public string TestMessage
        {
            get
            {
                DataGridViewCell cell = dataGridView.Rows[0].Cells[VREF_INDEX];
                if (cell.Value == null || cell.Value.ToString() == string.Empty)
                {
                    // Without a Vref value the message gives the formula instead of numbers, since
                    // PassMin and PassMax would both be 0.
                    return string.Format("The amplitude must be within the range {0} × |Vref - Vp| to |Vref - Vp|", PASS_RANGE_MIN);
                }

                return string.Format("The amplitude must be within the range {0} to {1}", PassMin, PassMax);
            }
        }


        public void EnableUI(bool enable)
        {
            this.numAmp.Enabled = false;
        }


        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Entry checks go to the shared helper, and GetCellData later parses cell text with
            // double.Parse, so it depends on the cells holding numbers.
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            Dictionary<string,string> settingAttributes = new Dictionary<string,string>();            
            // The amplitude is stored as an attribute next to the table rows, and ToString formats
            // it with the current culture.
            settingAttributes["amplitude"] = this.Amplitude.ToString();

            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, settingAttributes);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {           
            if (this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot) == false)
            {
                return false;
            }          
            
            // Recomputes colours and tags from the loaded values. The label column and empty cells
            // other than Vref are skipped inside CalculateVerdict.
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
            // after the cells are cleared.
            this.dataGridView.EndEdit();

            foreach (DataGridViewRow row in dataGridView.Rows)
            {  
                int col = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Column 0 holds the row label and is kept; the data cells get empty text, no
                    // Tag and black text.
                    if (col != 0)
                    {
                        cell.Value = string.Empty;
                        cell.Tag = null;
                        cell.Style.ForeColor = Color.Black;
                    }

                    col++;
                }               
            }
        }

        public void CheckLicense()
        {
            // Puts the amplitude back to 2, the value the designer sets.
            this.numAmp.Value = 2;
            this.EnableUI(true);
        }

        private double GetCellData(int colIndex)
        {
            // Only row 0 is read; an empty or null cell counts as 0, which callers treat as having
            // no value.
            DataGridViewCell cell = dataGridView.Rows[0].Cells[colIndex];
            if (cell.Value == null || cell.Value.ToString() == string.Empty)
            {
                return 0;
            }

            // double.Parse uses the current culture and throws FormatException on text that is not
            // a number.
            return double.Parse(cell.Value.ToString());            
        }

        /// <summary>
        /// Runs for each edited or loaded cell and skips the label column and empty cells other
        /// than Vref. Returns the range result, or false when no verdict could be made.
        /// </summary>
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0 ||
                (cell.ColumnIndex != VREF_INDEX && (cell.Value == null || cell.Value.ToString() == string.Empty)))
            {
                return false;
            }

            double vref = GetCellData(VREF_INDEX);
            // An empty cell and a typed zero both read as 0, so no range check is made until Vref
            // and Vtest are both nonzero. Without a Vref the given cell and the Vtest cell are
            // reset to black/pass.
            if (vref == 0)
            {
                cell.Style.ForeColor = Color.Black;
                cell.Tag = 1;
                DataGridViewCell measuredCell = dataGridView.Rows[0].Cells[VTEST_INDEX];
                measuredCell.Style.ForeColor = Color.Black;
                measuredCell.Tag = 1;
                return false;
            }
            
            double vtest = GetCellData(VTEST_INDEX);
            // An empty Vtest cell is skipped above, so a Vtest of 0 gets here only when zero was
            // typed or when the given cell is Vref; the given cell is reset and no verdict is
            // made.
            if (vtest == 0)
            {
                cell.Style.ForeColor = Color.Black;
                cell.Tag = 1;
                return false;
            }
            
            DataGridViewCell resultCell = dataGridView.Rows[0].Cells[VTEST_INDEX];            
            // Both bounds are inclusive: with a Vref of 4, Vtest values of 3 and 4 pass, while 2.9
            // and 4.1 fail. The verdict always goes to the Vtest cell, whichever cell was given.
            bool result = (PASS_RANGE_MIN * vref) <= vtest && vtest <= (PASS_RANGE_MAX * vref);

            if (resultCell != null)
            {
                resultCell.Style.ForeColor = (result == true) ? Color.Black : Color.Red;
                // Tag 1 marks a pass and 0 a fail, alongside black or red text.
                resultCell.Tag = (result == true) ? 1 : 0;
            }
            
            return result;
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is read-only, so focus is moved to the Vref cell of the same row.
            if (e.ColumnIndex == 0)
            {
                if (e.RowIndex < this.dataGridView.Rows.Count)
                {
                    // The move is posted with BeginInvoke because DataGridView rejects a
                    // CurrentCell change made from inside CellEnter as a reentrant call.
                    this.BeginInvoke(new Action(()=>
                    {
                        this.dataGridView.CurrentCell = this.dataGridView.Rows[e.RowIndex].Cells[VREF_INDEX];                        
                    }));
                }
            }

            // For any other read-only cell, focus moves to the first editable row in the same
            // column; in the label column no row qualifies, so the redirect above applies.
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

            // The verdict is recomputed after each finished edit, so the Vtest colour follows
            // changes to either Vref or Vtest.
            this.CalculateVerdict(this.dataGridView.CurrentCell);
        }


        private void onAmpValueChanged(object sender, EventArgs e)
        {
           
        }
    }
}
