/*
 * Binds a one-row, two-column WinForms grid to a list of sine amplitude records and judges each
 * entered amplitude against a band around the full amplitude. InitTable builds the columns and the
 * single row, pushes any stored records into the grid and computes the verdict. After edits,
 * UpdateAllData rebuilds the list from the grid text and judges it again. Records and grid rows
 * are paired by position, so the list must not hold more entries than the grid has rows. Verdict
 * marks failing cells red and stores an overall color that callers read through TextColor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace MivoZa
{
    public class Table227_101_1_sine
    {
        enum POSITION_ROW
        {
            SINE = 0,
            END,
        }

        /// <summary>
        /// Values index the grid columns and must follow the same order as headerTextCol and
        /// nameCol.
        /// </summary>
        enum POSITION_COL
        {
            HEADER = 0,
            AMP,
            END,
        }

        /// <summary>
        /// Exactly this many verdicts must all pass for the overall color to turn green.
        /// </summary>
        private const int ALL_PASS_COUNT = 1;

        private string[] headerTextRow = { "正弦波" };

        private string[] headerTextCol = { "", "输出显示 (mm)" };

        private string[] nameCol = { "name", "amp" };

        private double fullAmplitude;
        /// <summary>
        /// Factors applied to fullAmplitude in GetPassMin and GetPassMax to set the pass band.
        /// </summary>
        private double passMax = 1.20;
        private double passMin = 0.80;

        private IList<ColData227_101_1_sine> datas;
        private Color textColor = Color.Black;
        private OutputLead lead;
        private DataGridView dataGridView;

        public Table227_101_1_sine(OutputLead lead, DataGridView dataGridView, double fullAmplitude)
        {
            this.lead = lead;
            this.dataGridView = dataGridView;
            this.fullAmplitude = fullAmplitude;

            datas = new List<ColData227_101_1_sine>();
        }

        public void InitTable(bool clearData)
        {
            dataGridView.Columns.Clear();
            dataGridView.Rows.Clear();

            // 添加列
            for(int i = 0; i < headerTextCol.Length; i++)
            {
                dataGridView.Columns.Add(nameCol[i], headerTextCol[i]);
                dataGridView.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                // The label column gets a fill weight of 20 and the amplitude column 80, so the
                // amplitude column takes most of the width.
                if(i == (int)POSITION_COL.HEADER)
                {
                    dataGridView.Columns[i].FillWeight = 20;
                }
                else
                {
                    dataGridView.Columns[i].FillWeight = 80;
                }

                dataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // 添加行
            foreach(string header in headerTextRow)
            {
                dataGridView.Rows.Add(header);
            }

            // The row must already exist here, because UpdateDataToView writes into rows by index.
            UpdateDataToView();

            dataGridView.Columns[(int)POSITION_COL.HEADER].ReadOnly = true;
            dataGridView.Columns[(int)POSITION_COL.HEADER].Resizable = DataGridViewTriState.False;

            Verdict();
        }

        public void UpdateAllData()
        {
            datas.Clear();

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                ColData227_101_1_sine data = new ColData227_101_1_sine();
                data.Name = row.Cells[(int)POSITION_COL.HEADER].Value?.ToString() ?? "";
                double v = 0;
                // Empty or non-numeric text becomes 0.0, which CalculateVerdict treats as not
                // entered.
                data.Amplitude_mm.value = double.TryParse(row.Cells[(int)POSITION_COL.AMP].Value?.ToString(), out v) ? v : 0.0;

                datas.Add(data);
            }

            Verdict();
        }

        public void Verdict()
        {
            int row = 0;
            List<int> verdicts = new List<int>();

            foreach (ColData227_101_1_sine data in datas)
            {
                DataGridViewRow rowData = dataGridView.Rows[row];
                // The record at position n is judged against grid row n.
                verdicts.Add(CalculateVerdict(data.Amplitude_mm, rowData.Cells[(int)POSITION_COL.AMP]));

                row++;
            }

            // Green needs exactly one verdict and that verdict passing; any failure gives red;
            // anything else gives black, such as a blank amplitude that returns 0.
            if ((ALL_PASS_COUNT == verdicts.Count) && verdicts.All(v => v == 1))
            {
                textColor = Color.Green;
            }
            else if (verdicts.Any(v => v == -1))
            {
                textColor = Color.Red;
            }
            else
            {
                textColor = Color.Black;
            }
        }

        public void ClearRunCell()
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            // Blanking the selected cell and then re-reading the grid judges the remaining values
            // again.
            dataGridView.CurrentCell.Value = "";
            UpdateAllData();
        }

        public Color TextColor
        {
            get
            {
                return textColor;
            }
        }

        public string[] ColHeaderText
        {
            get
            {
                return headerTextCol;
            }
        }

        public double FullAmplitude
        {
            get { return fullAmplitude; }
            set { fullAmplitude = value; }
        }

        public string OutputFunction
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return "Triangle";
                }

                // Returns "Triangle" when the Tag holds no string, including the integer pass
                // flags that CalculateVerdict stores.
                return dataGridView.CurrentCell.Tag as string ?? "Triangle";
            }
        }

        public IList<ColData227_101_1_sine> AllData
        {
            get
            {
                // The getter re-reads the grid first, so the returned records reflect the current
                // cell text.
                UpdateAllData();
                return datas;
            }
            set
            {
                datas = value;
                UpdateDataToView();
                Verdict();
            }
        }

        public double GetRunAmplitude()
        {
            // Returns 0.0 with no selection; otherwise it returns the full amplitude whichever
            // cell is selected.
            if(dataGridView.CurrentCell == null)
            {
                return 0.0;
            }

            return fullAmplitude;
        }

        public double GetPassMin(int rowIndex)
        {
            // Example: fullAmplitude 2.5 gives 2.5 × 0.8 × 10 = 20.0 here and 30.0 from
            // GetPassMax; rowIndex does not affect either bound.
            return Math.Round(fullAmplitude * passMin * 10.0, 2);
        }

        public double GetPassMax(int rowIndex)
        {
            
            return Math.Round(fullAmplitude * passMax * 10.0, 2);
        }

        public void ClearAll()
        {
            foreach (ColData227_101_1_sine data in datas)
            {
                data.ClearAll();
            }

            textColor = Color.Black;

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (row.Cells == null)
                {
                    break;
                }
                // A row with fewer than two cells ends the whole clearing loop, not just that row.
                if (row.Cells.Count < 2)
                {
                    return;
                }

                row.Cells[(int)POSITION_COL.AMP].Value = "";
            }
        }

        private void UpdateDataToView()
        {
            if (datas != null)
            {
                int row = 0;

                foreach (ColData227_101_1_sine data in datas)
                {
                    // Zero is shown as blank, so a cleared record reloads as an empty cell and
                    // reads back as 0.0.
                    dataGridView.Rows[row].Cells[(int)POSITION_COL.AMP].Value = data.Amplitude_mm.value == 0.0 ? "" : data.Amplitude_mm.value.ToString();
                    row++;
                }
            }
        }

        private int CalculateVerdict(TableCell vpp, DataGridViewCell cell)
        {
            // A zero value counts as passed and returns the neutral 0 without touching the cell
            // color or Tag.
            if(vpp.value == 0.0)
            {
                vpp.passed = true;
                return 0;
            }

            // Both bounds are inclusive, so with the band 20.0 to 30.0 a value of exactly 30.0
            // passes.
            bool pass = GetPassMin(cell.RowIndex) <= vpp.value && vpp.value <= GetPassMax(cell.RowIndex);

            if(cell != null)
            {
                cell.Style.ForeColor = pass ? Color.Black : Color.Red;
                // The Tag keeps 1 for pass and 0 for fail; the return value is 1 or -1.
                cell.Tag = (pass == true) ? 1 : 0;
            }

            vpp.passed = pass;

            if(false == pass)
            {
                return -1;
            }

            return 1;
        }
    }
}
