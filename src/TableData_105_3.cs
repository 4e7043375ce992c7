/*
 * Keeps a small WinForms grid and a list of RowData_105_3 in step, one labelled row holding an ST
 * peak-to-valley value measured with the mains filter off and on. UpdateAllData reads the grid
 * into the list, and the AllData setter or InitTable writes the list back out. Verdict then
 * compares each row's filter-on value with its filter-off value against pass_range. It marks
 * failing cells red and sets TextColor to sum up the table. The Showing flag gates every read from
 * or write to the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace MivoZa
{
    public class TableData_105_3
    {
        /// <summary>
        /// Number of judged rows needed for a green TextColor; with one row label, one judged
        /// passing row gives green.
        /// </summary>
        const int ALL_PASS_COUNT = 1;

        /// <summary>
        /// Column indices; their order must match headerTextCol and nameCol.
        /// </summary>
        enum POSITION_COL
        {
            HEADER = 0,
            VClose,
            VOpen,
            END,
        }

        enum POSITION_ROW
        {
            CLOSE = 0,
            OPEN,
            END,
        }

        /// <summary>
        /// Largest allowed gap between the filter-on and filter-off values, in the same units as
        /// the cells; a gap equal to it fails.
        /// </summary>
        private double pass_range;
        private IList<RowData_105_3> datas; 

        private string[] headerTextRow = { "ST段峰~谷值 (μV)"
                                          };
        private string[] headerTextCol = { "",
                                          "关闭工频滤波器",
                                          "打开工频滤波器"
                                          };

        private string[] nameCol = { "header",
                                     "v_close",
                                     "V_open"
                                   };

        private OutputLead lead;
        private DataGridView dataGridView;
        private bool showing = false;

        private Color textColor = Color.Black;
        

        public TableData_105_3(OutputLead lead, DataGridView dataGridView, double pass_range)
        {
            this.lead = lead;
            this.dataGridView = dataGridView;
            this.pass_range = pass_range;
            datas = new List<RowData_105_3>();
        }

        /// <summary>
        /// Rebuilds the columns as three equal-width, unsortable columns, adds one row per label,
        /// then fills values from datas and recomputes the verdict.
        /// </summary>
        public void InitTable(bool clearData)
        {
            dataGridView.Columns.Clear();
            dataGridView.Rows.Clear();
            for (int i = 0; i < headerTextCol.Length; i++)
            {
                dataGridView.Columns.Add(nameCol[i], headerTextCol[i]);
                dataGridView.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridView.Columns[i].FillWeight = 1.0f;
                dataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            foreach (string str in this.headerTextRow)
            {
                dataGridView.Rows.Add(str);
            }
            UpdateDataToView();
            dataGridView.Columns[(int)POSITION_COL.HEADER].ReadOnly = true; //标题列只读
            dataGridView.Columns[(int)POSITION_COL.HEADER].Resizable = DataGridViewTriState.False;
            Verdict();
        }

        public void UpdateAllData()
        {
            if (!this.showing)
                return;
            // The list is rebuilt from the grid, so the grid is the source of truth while showing.
            datas.Clear();

            TableCell cell = new TableCell();
            cell.passed = false;

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                RowData_105_3 rd = new RowData_105_3();
                rd.Name = (row.Cells[(int)POSITION_COL.HEADER].Value == null) ? "" : row.Cells[(int)POSITION_COL.HEADER].Value.ToString();
                double tmp;
                // Empty or unparseable text becomes 0, which everywhere else means "no value".
                rd.VClose = double.TryParse((row.Cells[(int)POSITION_COL.VClose].Value == null) ? "" : row.Cells[(int)POSITION_COL.VClose].Value.ToString(), out tmp) == true ? tmp : 0;
                rd.VOpen.value = double.TryParse((row.Cells[(int)POSITION_COL.VOpen].Value == null) ? "" : row.Cells[(int)POSITION_COL.VOpen].Value.ToString(), out tmp) == true ? tmp : 0;

                datas.Add(rd);
            }

            this.Verdict();
        }

        /// <summary>
        /// Only rows where both values are non-zero are judged. A fail anywhere gives Red. Green
        /// needs exactly ALL_PASS_COUNT judged rows, all passing. Anything else, including no
        /// judged rows, gives Black.
        /// </summary>
        public void Verdict()
        {
            int index = 0;
            List<int> result = new List<int>();
            this.textColor = Color.Black;
            foreach (var mm in datas)
            {
                DataGridViewRow viewRow = dataGridView.Rows[index];

                if (mm.VClose != 0 && mm.VOpen.value != 0)
                {
                    // When hidden, cells are not styled but the pass flags in the data are still
                    // set.
                    if (showing)
                    {
                        result.Add(CalculateVerdict(mm.VClose, mm.VOpen, viewRow.Cells[(int)POSITION_COL.VOpen]));
                    }
                    else
                    {
                        result.Add(CalculateVerdict(mm.VClose, mm.VOpen, null));
                    }
                    index++;
                }
            }

            if (result.Count == ALL_PASS_COUNT)
            {
                if (result.All(v => v == 1))
                {
                    this.textColor = Color.Green;
                    return;
                }
            }
            if (result.Any(v => v == -1))
            {
                this.textColor = Color.Red;
                return;
            }
            this.textColor = Color.Black;
        }

        /// <summary>
        /// Blanks the selected cell and re-reads the grid, so its value becomes 0 and drops out of
        /// the verdict.
        /// </summary>
        public void ClearRunCell()
        {
            if (dataGridView.CurrentCell == null)
                return;
            dataGridView.CurrentCell.Value = "";
            UpdateAllData();
        }

        //*******Public Property**********
        public bool Showing
        {
            set
            {
                this.showing = value;
            }
        }

        public Color TextColor
        {
            get
            {
                return this.textColor;
            }
        }

        public string[] ColHeaderText
        {
            get
            {
                return headerTextCol;
            }
        }

        /// <summary>
        /// Reading re-syncs from the grid first, which also recomputes TextColor. Writing replaces
        /// the list, then pushes it to the grid and judges it.
        /// </summary>
        public IList<RowData_105_3> AllData
        {
            get
            {
                UpdateAllData();
                return datas;
            }
            set
            {
                datas = value;
                this.UpdateDataToView();
                this.Verdict();
            }
        }

        /// <summary>
        /// Zeroes the data and blanks both value columns. The loop stops at a row with fewer than
        /// three cells.
        /// </summary>
        public void ClearAll()
        {
            foreach (var mm in datas)
            {
                mm.VClose = 0;
                mm.VOpen.value = 0;
            }

            foreach (DataGridViewRow viewRow in dataGridView.Rows)
            {
                if (viewRow.Cells == null)
                    break;
                if (viewRow.Cells.Count < 3)
                    return;
                viewRow.Cells[1].Value = "";
                viewRow.Cells[2].Value = "";
            }
        }

        /// <summary>
        /// Writes datas[i] into grid row i, so the grid needs at least as many rows as the list.
        /// Zero is shown as an empty cell.
        /// </summary>
        private void UpdateDataToView()
        {
            if (!showing)
                return;
            if (datas != null)
            {
                int index = 0;
                foreach (var rowData in datas)
                {
                    dataGridView.Rows[index].Cells[1].Value = rowData.VClose == 0 ? "" : rowData.VClose.ToString();
                    dataGridView.Rows[index].Cells[2].Value = rowData.VOpen.value == 0 ? "" : rowData.VOpen.value.ToString();
                    index++;
                }
            }
        }

        /// <summary>
        /// Returns 0 when vpp is empty, 1 on pass and -1 on fail, and stores the outcome in
        /// vpp.passed. For example, vref 1000, vpp 1030 and pass_range 50 give a gap of 30, which
        /// is under 50, so it returns 1.
        /// </summary>
        private int CalculateVerdict(double vref, TableCell vpp, DataGridViewCell cell)
        {
            if (vpp.value == 0)
            {
                vpp.passed = true;
                return 0;
            }

            bool pass = (Math.Abs(vpp.value - vref) < this.pass_range);
            if (cell != null)
            {
                cell.Style.ForeColor = pass ? Color.Black : Color.Red;
                // The Tag records the outcome on the cell: 1 for pass, 0 for fail.
                cell.Tag          = pass ? 1 : 0;

            }
            vpp.passed = pass;
            if (!pass)
                return -1;
            return 1;
        }

        /// <summary>
        /// Treats a null cell, a null value or DBNull all as an empty string.
        /// </summary>
        private string GetCellString(DataGridViewCell cell)
        {
            if (cell == null || cell.Value == null || cell.Value == DBNull.Value)
                return "";
            return cell.Value.ToString();
        }
    }
}
