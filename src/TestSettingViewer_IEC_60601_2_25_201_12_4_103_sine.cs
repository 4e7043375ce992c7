/*
 * Shows nine lead tabs, each holding a grid with a 0.67 Hz row and a 40 Hz row. Each row has a
 * reference column and four measured columns, and every measured value is judged against a
 * fraction of that row's reference. A Table225_103_sine wraps each grid: it copies the grid text
 * into ColData225_103_sine rows, judges them, colours failing cells red and picks a tab colour.
 * The tab turns green when all eight measured cells pass, red when any fails, and black otherwise.
 * Ending a cell edit re-reads the selected lead's grid and repaints the owner-drawn tab headers in
 * those colours. The selected tab sets currentLead, which picks the table whose current cell feeds
 * the frequency, DC offset, impedance and pass range properties, while SaveTestResult and
 * LoadTestResult move every lead's values to and from XML.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// 輸出訊號：頻率＆增益Table
    ///  REF: 60601-2-25/6.10.8.1
    /// </summary>
    public class TestSettingViewer_IEC_60601_2_25_201_12_4_103_sine : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Holds one measured value with its verdict; CalculateVerdict writes passed and
        /// SaveTestResult reads it.
        /// </summary>
        public class TableCell
        {
            public double value { get; set; } = 0;
            public bool passed { get; set; } = false;
        }

        /// <summary>
        /// One grid row: the row label, the reference and the four measured cells. A value of 0
        /// stands for an empty cell in both directions between grid and data.
        /// </summary>
        public class ColData225_103_sine
        {
            public string Name { get; set; }
            public double Vref { get; set; }
            public TableCell V_pos_300 { get; set; }
            public TableCell V_pos_300_r { get; set; }
            public TableCell V_neg_300 { get; set; }
            public TableCell V_neg_300_r { get; set; }

            /// <summary>
            /// Every cell starts with passed true, the same state CalculateVerdict leaves for an
            /// empty cell.
            /// </summary>
            public ColData225_103_sine()
            {
                V_pos_300 = new TableCell();
                V_pos_300.passed = true;
                V_pos_300_r = new TableCell();
                V_pos_300_r.passed = true;
                V_neg_300 = new TableCell();
                V_neg_300.passed = true;
                V_neg_300_r = new TableCell();
                V_neg_300_r.passed = true;
            }
        }

        /// <summary>
        /// 定義Table Class
        /// </summary>
        public class Table225_103_sine
        {
            #region Fields

            /// <summary>
            /// Number of verdicts that must all be passes for a green tab: (END - FREQ67) rows
            /// times four measured columns, (2 - 0) * 4 = 8. A row skipped for having no reference
            /// or no readings adds no verdicts, so such a row keeps the tab from turning green.
            /// </summary>
            private const int ALL_PASS_COUNT = (int)(Table225_103_sine.POSITION_ROW.END - Table225_103_sine.POSITION_ROW.FREQ67) * 4;
            /// <summary>
            /// Fraction of the reference that a measured value must reach; PassRange multiplies it
            /// by Vref.
            /// </summary>
            private double pass_range;                      // 格線

            /// <summary>
            /// 訊號Table Data
            /// freq/vref/Vpp1/Vpp2
            /// </summary>
            private IList<ColData225_103_sine> datas;
            private OutputLead lead;                        // Lead
            private DataGridView dataGridView;              // Handle
            /// <summary>
            /// Row labels, in POSITION_ROW order. Frequence parses the part before the first space,
            /// so "0.67 Hz" gives 0.67 and "40 Hz" gives 40.
            /// </summary>
            private string[] headerTextRow = new string[] { "0.67 Hz", "40 Hz" };
            /// <summary>
            /// Column headers, in POSITION_COL order. DCOffset parses the part before the first
            /// space as an int, so "300 mV + 620 kΩ" gives 300 and "-300 mV" gives -300; the empty
            /// first header cannot be parsed.
            /// </summary>
            private string[] headerTextCol = new string[] { "", "0 mV (Vref)", "300 mV", "300 mV + 620 kΩ", "-300 mV", "-300 mV + 620 kΩ" };
            /// <summary>
            /// Relative widths for the Fill sizing mode. InitTable indexes this array and NameCol
            /// by column, so both need as many entries as headerTextCol.
            /// </summary>
            private float[] headerFillWeight = new float[] { 0.6f, 0.8f, 0.8f, 1.1f, 0.8f, 1.1f };
            private string[] NameCol = new string[] { "freq", "vref", "V_pos_300", "Vpp1", "V_neg_300", "Vpp2" };

            /// <summary>
            /// Colour of this lead's owner-drawn tab header; only Verdict sets it.
            /// </summary>
            private Color textColor = Color.Black;
            #endregion

            /// <summary>
            /// Grid column indexes used for every cell read and write, so they must follow the
            /// order of headerTextCol.
            /// </summary>
            enum POSITION_COL
            {
                HEADER = 0,
                V_REF = 1,
                V_POS_300 = 2,
                V_POS_300_R = 3,
                V_NEG_300 = 4,
                V_NEG_300_R = 5,
                END
            }

            /// <summary>
            /// Grid row indexes; END also sizes ALL_PASS_COUNT.
            /// </summary>
            enum POSITION_ROW
            {
                FREQ67 = 0,
                FREQ40 = 1,
                END
            }

            #region Public
            /// <summary>
            /// Ctor
            /// </summary>
            /// <param name="lead"></param>
            /// <param name="dataGridView"></param>
            /// <param name="pass_range"></param>
            public Table225_103_sine(OutputLead lead, DataGridView dataGridView, double pass_range)
            {
                this.lead = lead;
                this.dataGridView = dataGridView;
                this.pass_range = pass_range;
                datas = new List<ColData225_103_sine>();
            }

            /// <summary>
            /// Rebuilds the columns and the two labelled rows from the arrays above, then pushes
            /// any held data into the new rows. datas is empty after construction, so on first use
            /// the value cells stay blank and Verdict leaves the colour black.
            /// </summary>
            public void InitTable(bool clearData)
            {
                dataGridView.Columns.Clear();
                dataGridView.Rows.Clear();

                for (int col = 0; col < headerTextCol.Length; col++)
                {
                    dataGridView.Columns.Add(NameCol[col], headerTextCol[col]);
                    dataGridView.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dataGridView.Columns[col].FillWeight = headerFillWeight[col];
                }

                foreach (string str in headerTextRow)
                    dataGridView.Rows.Add(new object[] { str });

                this.UpdateDataToView();

                // Keeps the row labels that Frequence parses from being edited or resized.
                dataGridView.Columns[(int)POSITION_COL.HEADER].ReadOnly = true;
                dataGridView.Columns[(int)POSITION_COL.HEADER].Resizable = DataGridViewTriState.False;

                Verdict();
            }

            /// <summary>
            /// 將畫面Table所有資料更新到程式
            /// </summary>
            public void UpdateAllData()
            {
                // Rebuilds datas from scratch, one entry per grid row in row order, so each
                // entry's index matches its row. Fresh entries start with every passed flag true.
                datas.Clear();
                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    ColData225_103_sine d = new ColData225_103_sine();
                    d.Name = row.Cells[(int)POSITION_COL.HEADER].Value?.ToString() ?? "";

                    double value;
                    // An empty or unparsable cell becomes 0, the same value that UpdateDataToView
                    // shows as an empty cell. Parsing uses the current culture.
                    d.Vref = double.TryParse(row.Cells[(int)POSITION_COL.V_REF].Value?.ToString(), out value) ? value : 0;
                    d.V_pos_300.value = double.TryParse(row.Cells[(int)POSITION_COL.V_POS_300].Value?.ToString(), out value) ? value : 0;
                    d.V_pos_300_r.value = double.TryParse(row.Cells[(int)POSITION_COL.V_POS_300_R].Value?.ToString(), out value) ? value : 0;
                    d.V_neg_300.value = double.TryParse(row.Cells[(int)POSITION_COL.V_NEG_300].Value?.ToString(), out value) ? value : 0;
                    d.V_neg_300_r.value = double.TryParse(row.Cells[(int)POSITION_COL.V_NEG_300_R].Value?.ToString(), out value) ? value : 0;

                    datas.Add(d);
                }

                Verdict();
            }

            /// <summary>
            /// Judges every row and sets textColor. The row is taken by position, so datas must
            /// line up with the grid rows, one entry per row in order.
            /// </summary>
            public void Verdict()
            {
                int idx_data = 0;
                List<int> list = new List<int>();
                textColor = Color.Black;

                foreach (ColData225_103_sine d in datas)
                {
                    DataGridViewRow row = dataGridView.Rows[idx_data++];

                    // A row without a reference has no threshold, so it is not judged and adds
                    // nothing to the list.
                    if (d.Vref == 0)
                        continue;

                    // A row with a reference but no readings is skipped in the same way.
                    if (d.V_pos_300.value == 0 && d.V_pos_300_r.value == 0 && d.V_neg_300.value == 0 && d.V_neg_300_r.value == 0)
                        continue;

                    // Each call returns 1 for a pass, -1 for a fail and 0 for an empty cell. A row
                    // with at least one reading therefore adds four entries, and some of them may
                    // be 0.
                    list.Add(CalculateVerdict(d.Vref, d.V_pos_300, row.Cells[(int)POSITION_COL.V_POS_300]));
                    list.Add(CalculateVerdict(d.Vref, d.V_pos_300_r, row.Cells[(int)POSITION_COL.V_POS_300_R]));
                    list.Add(CalculateVerdict(d.Vref, d.V_neg_300, row.Cells[(int)POSITION_COL.V_NEG_300]));
                    list.Add(CalculateVerdict(d.Vref, d.V_neg_300_r, row.Cells[(int)POSITION_COL.V_NEG_300_R]));
                }

                // Green needs all eight entries present and passing; a single fail wins over
                // blanks, and passes mixed with blanks stay black. Example: both rows judged with
                // one cell empty give eight entries including one 0, so the tab stays black.
                if (list.Count == ALL_PASS_COUNT && list.All(v => v == 1))
                    textColor = Color.Green;
                else if(list.Any(v => v == -1))
                    textColor = Color.Red;
                else
                    textColor = Color.Black;
            }

            /// <summary>
            /// Blanks the selected cell, then re-reads the whole grid so the cleared cell becomes 0
            /// and the verdict is recomputed.
            /// </summary>
            public void ClearRunCell()
            {
                if (dataGridView.CurrentCell == null)
                    return;

                dataGridView.CurrentCell.Value = "";
                this.UpdateAllData();
            }

            public Color TextColor { get { return textColor; } }
            /// <summary>
            /// Reads the frequency from the current row's label, e.g. "0.67 Hz" gives 0.67; the
            /// invariant culture keeps the dot as the decimal point. Requires a current row.
            /// </summary>
            public double Frequence { get { return double.Parse(dataGridView.CurrentRow.Cells[0].Value.ToString().Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture); } }
            /// <summary>
            /// Takes the DC offset from the current column's header, e.g. column 4 "-300 mV" gives
            /// -300 and column 1 "0 mV (Vref)" gives 0. Column 0 has an empty header that int.Parse
            /// rejects; the cell-enter handler moves the selection off that column.
            /// </summary>
            public int DCOffset { get { return int.Parse(headerTextCol[dataGridView.CurrentCell.ColumnIndex].Split(' ')[0]); } }

            /// <summary>
            /// Only the two 620 kΩ columns switch the impedance on; the label, Vref and plain ±300
            /// mV columns give OFF.
            /// </summary>
            public ImpedanceMode Impedance
            {
                get
                {
                    int col = dataGridView.CurrentCell.ColumnIndex;

                    if (col == (int)POSITION_COL.V_POS_300_R || col == (int)POSITION_COL.V_NEG_300_R)
                        return ImpedanceMode.ON;
                    else
                        return ImpedanceMode.OFF;
                }
            }

            /// <summary>
            /// Returns the header array itself; SaveTestResult writes its entries as header0 to
            /// header5.
            /// </summary>
            public string[] ColHeaderText { get { return this.headerTextCol; } }

            /// <summary>
            /// The setter replaces the list, shows it in the grid and recomputes the verdicts. The
            /// getter re-reads the grid first, so callers get the values currently shown along with
            /// fresh verdicts.
            /// </summary>
            public IList<ColData225_103_sine> AllData
            {
                set
                {
                    datas = value;
                    UpdateDataToView();
                    Verdict();
                }
                get
                {
                    UpdateAllData();
                    return datas;
                }
            }

            /// <summary>
            /// The threshold is pass_range times vref, rounded to two decimals. With 0.8 and vref
            /// 1.234 this is 0.9872, rounded to 0.99.
            /// </summary>
            public double PassRange(double vref)
            {
                return Math.Round(pass_range * vref, 2);
            }

            /// <summary>
            /// Reads the current row's reference directly from the grid rather than from datas. No
            /// current cell, or an empty reference cell, gives 0.
            /// </summary>
            public double Vref()
            {
                if (dataGridView.CurrentCell == null)
                    return 0;

                DataGridViewCell cell = dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[(int)POSITION_COL.V_REF];
                if (cell.Value == null || cell.Value.ToString() == "")
                    return 0;

                return double.Parse(cell.Value.ToString());
            }

            /// <summary>
            /// Zeroes every held value and blanks the value cells. The label column, passed flags,
            /// cell colours and textColor stay as they were until the next UpdateAllData.
            /// </summary>
            public void ClearAll()
            {
                foreach (ColData225_103_sine d in datas)
                {
                    d.Vref = 0;
                    d.V_pos_300.value = 0;
                    d.V_pos_300_r.value = 0;
                    d.V_neg_300.value = 0;
                    d.V_neg_300_r.value = 0;

                }

                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    if (row.Cells == null)
                        break;

                    // A row with fewer cells than POSITION_COL.END has not been built by
                    // InitTable, so clearing stops there.
                    if (row.Cells.Count < (int)POSITION_COL.END)
                        return;

                    row.Cells[(int)POSITION_COL.V_REF].Value = "";
                    row.Cells[(int)POSITION_COL.V_POS_300].Value = "";
                    row.Cells[(int)POSITION_COL.V_POS_300_R].Value = "";
                    row.Cells[(int)POSITION_COL.V_NEG_300].Value = "";
                    row.Cells[(int)POSITION_COL.V_NEG_300_R].Value = "";
                }
            }
            #endregion

            #region Private
            /// <summary>
            /// Copies datas into the grid by position and writes 0 as an empty cell, which
            /// UpdateAllData reads back as 0. The label column is not written, so names held in
            /// datas never change the row labels.
            /// </summary>
            private void UpdateDataToView()
            {
                if (datas != null)
                {
                    int idx_data = 0;
                    foreach (ColData225_103_sine d in datas)
                    {
                        dataGridView.Rows[idx_data].Cells[(int)POSITION_COL.V_REF].Value = (d.Vref == 0) ? "" : d.Vref.ToString();
                        dataGridView.Rows[idx_data].Cells[(int)POSITION_COL.V_POS_300].Value = (d.V_pos_300.value == 0) ? "" : d.V_pos_300.value.ToString();
                        dataGridView.Rows[idx_data].Cells[(int)POSITION_COL.V_POS_300_R].Value = (d.V_pos_300_r.value == 0) ? "" : d.V_pos_300_r.value.ToString();
                        dataGridView.Rows[idx_data].Cells[(int)POSITION_COL.V_NEG_300].Value = (d.V_neg_300.value == 0) ? "" : d.V_neg_300.value.ToString();
                        dataGridView.Rows[idx_data].Cells[(int)POSITION_COL.V_NEG_300_R].Value = (d.V_neg_300_r.value == 0) ? "" : d.V_neg_300_r.value.ToString();
                        idx_data++;
                    }
                }
            }

            /// <summary>
            /// Compares one measured value with PassRange(vref), colours the grid cell black or red
            /// with Tag 1 or 0, and stores the result in passed. Example: vref 1.234 gives a
            /// threshold of 0.99, so 0.98 returns -1 and turns the cell red, while 1.00 returns 1.
            /// A value of 0 counts as empty: it returns 0 and leaves the cell style as it was.
            /// </summary>
            private int CalculateVerdict(double vref, TableCell vpp, DataGridViewCell cell)
            {
                if(vpp.value == 0)
                {
                    vpp.passed = true;
                    return 0;
                }

                bool isPass = (vpp.value >= PassRange(vref));

                if(cell != null)
                {
                    cell.Style.ForeColor = (isPass == true) ? Color.Black : Color.Red;
                    cell.Tag = (isPass == true) ? 1 : 0;
                }

                // passed ends up holding the pass result: true for a pass, false for a fail, and
                // true for an empty cell above. SaveTestResult writes it as "True" or "Fail".
                vpp.passed = isPass;
                return isPass ? 1 : -1;
            }

            /// <summary>
            /// Gives the cell text, or an empty string for a missing cell or a null or DBNull
            /// value.
            /// </summary>
            private string GetCellString(DataGridViewCell cell)
            {
                if (cell == null || cell.Value == null || cell.Value == DBNull.Value)
                    return "";

                return cell.Value.ToString();
            }
            #endregion
        }
        #region Public
        /// <summary>
        /// Reports "vref" when the current lead's grid has no selection or the selection is in the
        /// reference column, and "vpp" for any other column.
        /// </summary>
        public string CurrentSignalType
        {
            get
            {
                DataGridView grid = datatGridViewList[(int)currentLead];
                if (grid.CurrentCell == null) return "vref";
                return grid.CurrentCell.ColumnIndex == 1 ? "vref" : "vpp";
            }
        }

        public OutputLead OutputLead { get { return currentLead; } }
        /// <summary>
        /// Maps currentLead to a lead name by position; the first three leads RA, LA and LL give
        /// "II", "I" and "III".
        /// </summary>
        public string Lead { get { return new string[] { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" }[(int)currentLead]; } }
        /// <summary>
        /// Reads the hidden amplitude box, which starts at 3 and accepts -40 to 40.
        /// </summary>
        public double Amplitude { get { return (double)numAmplitude.Value; } }
        #region 實際輸出使用
        /// <summary>
        /// These pass through to the selected lead's table, so their results depend on that grid's
        /// current cell.
        /// </summary>
        public double Frequency { get { return tableData[(int)currentLead].Frequence; } }
        public int DCOffset { get { return tableData[(int)currentLead].DCOffset; } }
        public ImpedanceMode Impedance { get { return tableData[(int)currentLead].Impedance; } }
        /// <summary>
        /// Threshold for the selected row of the current lead, e.g. 0.8 × 2.5 = 2 for a reference
        /// of 2.5; an empty reference gives 0.
        /// </summary>
        public double PassRange
        {
            get
            {
                double vref = tableData[(int)currentLead].Vref();
                return tableData[(int)currentLead].PassRange(vref);
            }
        }
        #endregion
        #endregion

        #region Fields
        /// <summary>
        /// One table and one grid per lead, RA to V6.
        /// </summary>
        private const int TABLE_LEN = 9;
        /// <summary>
        /// Every lead uses 80 % of the row's reference as the pass threshold.
        /// </summary>
        private const double PASS_RANGE = 0.8;

        /// <summary>
        /// Lead names for the XML result titles. SaveTestResult and LoadTestResult build the same
        /// title from these names, which is how a load finds each lead's rows.
        /// </summary>
        private string[] LeadTexts = { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        /// <summary>
        /// Changes when the tab selection changes and starts at (OutputLead)0. Every per-lead
        /// lookup indexes by (int)currentLead, so OutputLead RA to V6 must be 0 to 8 in tab order.
        /// </summary>
        private OutputLead currentLead;
        /// <summary>
        /// Grids in tab order, RA first; the index matches tableData and the tab Tag.
        /// </summary>
        private List<DataGridView> datatGridViewList;                 // 程式持有DataGridView List, 對於該物件才可直接使用 
        private Table225_103_sine[] tableData;
        #endregion
        #region For Designer

        /// <summary>
        /// Tags each tab with its lead, builds and initialises one table per grid, and wires the
        /// grid events. InitTable must run before CurrentCell is set, because the rows exist only
        /// after it.
        /// </summary>
        public TestSettingViewer_IEC_60601_2_25_201_12_4_103_sine()
        {
            InitializeComponent();

            tabPageRA.Tag = OutputLead.RA;
            tabPageLA.Tag = OutputLead.LA;
            tabPageLL.Tag = OutputLead.LL;
            tabPageV1.Tag = OutputLead.V1;
            tabPageV2.Tag = OutputLead.V2;
            tabPageV3.Tag = OutputLead.V3;
            tabPageV4.Tag = OutputLead.V4;
            tabPageV5.Tag = OutputLead.V5;
            tabPageV6.Tag = OutputLead.V6;

            datatGridViewList = new List<DataGridView>();
            datatGridViewList.Add(dataGridViewRA);
            datatGridViewList.Add(dataGridViewLA);
            datatGridViewList.Add(dataGridViewLL);
            datatGridViewList.Add(dataGridViewV1);
            datatGridViewList.Add(dataGridViewV2);
            datatGridViewList.Add(dataGridViewV3);
            datatGridViewList.Add(dataGridViewV4);
            datatGridViewList.Add(dataGridViewV5);
            datatGridViewList.Add(dataGridViewV6);

            tableData = new Table225_103_sine[TABLE_LEN];
            for (int i = 0; i < TABLE_LEN; i++)
            {
                tableData[i] = new Table225_103_sine((OutputLead)i, datatGridViewList[i], PASS_RANGE);
                tableData[i].InitTable(true);
                datatGridViewList[i].Tag = i;
                datatGridViewList[i].CellEnter += onDataGridViewCellEnter;
                datatGridViewList[i].CellEndEdit += onDataCellEndEdit;
                datatGridViewList[i].CellValidating += onDataGridViewCellValidating;
                // Starts each grid on the Vref cell of the first row, so Frequence and DCOffset
                // have a current cell to read.
                datatGridViewList[i].CurrentCell = datatGridViewList[i].Rows[0].Cells[1];

                foreach (DataGridViewColumn col in datatGridViewList[i].Columns)
                {
                    // Sorting is off because rows are matched to datas entries by position.
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }

            // Owner drawing lets each tab header show its table's verdict colour.
            tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlLead.DrawItem += onTabControlLeadDrawItem;

            EnableUI(true);
        }

        /// <summary>
        /// Sizes the control to show one whole grid without scrolling. The height is the panel
        /// height, tab strip height, column header height, the sum of the row heights, the tab
        /// control's bottom margin and 3 more pixels. The RA grid stands in for all nine, since
        /// they are built the same way.
        /// </summary>
        public void RecalculateLayout()
        {
            int params1, params2, params3, params4 = 0;
            params1 = this.panelSignal.Height;
            params2 = this.tabControlLead.DisplayRectangle.Top;
            params3 = this.dataGridViewRA.ColumnHeadersHeight;

            foreach(DataGridViewRow row in this.dataGridViewRA.Rows)
            {
                params4 += row.Height;
            }

            params4 = params4 + this.tabControlLead.Margin.Bottom;

            this.Height = params1 + params2 + params3 + params4 + 3;
        }

        public void EnableUI(bool enable)
        {
            tabControlLead.Enabled = enable;
        }


        #endregion

        /// <summary>
        /// Keeps currentLead in step with the visible tab; a page without a Tag is ignored.
        /// </summary>
        private void onTabPageSelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage seledtedPage = tabControlLead.SelectedTab;

            if (seledtedPage != null && seledtedPage.Tag != null)
            {
                currentLead = (OutputLead)seledtedPage.Tag;
            }
        }

        /// <summary>
        /// Keeps the selection out of the label column by moving it to the Vref cell of the same
        /// row. The move is posted with BeginInvoke because WinForms does not allow CurrentCell to
        /// change inside CellEnter.
        /// </summary>
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Header cell
            if (e.ColumnIndex != 0)
                return;

            // Action cell
            DataGridView currentGrid = datatGridViewList[(int)currentLead];

            if (e.RowIndex < currentGrid.Rows.Count)
                this.BeginInvoke((Action)(() =>
                {
                    currentGrid.CurrentCell = currentGrid.Rows[e.RowIndex].Cells[1];
                }));
        }

        /// <summary>
        /// 數值輸入後檢查數值是否合理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            sender.ValidateDataGridViewCellNonNegativeFloat(e);
        }

        /// <summary>
        /// 確認輸入後, 即更新 table data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Re-reads only the selected lead's grid, then invalidates and repaints the tab strip
            // at once so its header shows the new colour.
            tableData[(int)currentLead].UpdateAllData();

            tabControlLead.Invalidate();
            tabControlLead.Update();
        }

        /// <summary>
        /// Paints a white background behind the selected tab and a light grey one behind the
        /// others. The text uses the colour of the table indexed by the page's Tag, which the
        /// constructor sets to the lead.
        /// </summary>
        private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl ctrl = sender as TabControl;
            TabPage page = ctrl.TabPages[e.Index];

            int tabIdx = (int)page.Tag;
            Rectangle rect = ctrl.GetTabRect(e.Index);
            using (SolidBrush backBrush = new SolidBrush((e.State & DrawItemState.Selected) == DrawItemState.Selected ? Color.White : Color.FromArgb(240, 240, 240)))
            {
                e.Graphics.FillRectangle(backBrush, rect);
            }

            Color foreColor = Color.Black;
            foreColor = tableData[tabIdx].TextColor;

            TextRenderer.DrawText(e.Graphics, page.Text, e.Font, rect, foreColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// Builds one result node holding a TestResult element. Inside are the amplitude setting
        /// and, for each of the nine leads, a Results element titled "Sine Lead: " plus the lead
        /// name, with a Header and one Data element per grid row. The node is appended to xmlRoot
        /// and true is returned.
        /// </summary>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement item = controller.CreateTestResultNode(xmlDoc);
            XmlElement item_t = xmlDoc.CreateElement("TestResult");
            item.AppendChild(item_t);

            // Step: Setting
            Dictionary<string, string> settings = new Dictionary<string, string>();
            settings["amplitude"] = numAmplitude.Value.ToString();
            item_t.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));

            // Step: Results
            for (int i = 0; i < tableData.Length; i++)
            {
                XmlElement item_r = xmlDoc.CreateElement("Results");
                item_r.SetAttribute("title", "Sine Lead: " + LeadTexts[i]);
                string[] column_header = tableData[i].ColHeaderText;

                // Step: Header
                XmlElement item_h = xmlDoc.CreateElement("Header");
                for (int j = 0; j < column_header.Length; j++)
                {
                    item_h.SetAttribute("header" + j.ToString(), column_header[j]);
                    // Appending the same Header again only moves it, so each Results element ends
                    // up with one Header carrying header0 to header5.
                    item_r.AppendChild(item_h);
                }
                item_t.AppendChild(item_r);

                // AllData re-reads the grid first, so the saved values and verdicts match what is
                // on screen.
                var col_data_list = tableData[i].AllData;
                for (int j = 0; j < col_data_list.Count; j++)
                {
                    item_h = xmlDoc.CreateElement("Data");
                    item_h.SetAttribute("name", col_data_list[j].Name);
                    // Zero is saved as an empty attribute, which LoadTestResult reads back as 0;
                    // numbers are written in the current culture.
                    item_h.SetAttribute("index1", col_data_list[j].Vref == 0 ? "" : col_data_list[j].Vref.ToString());
                    item_h.SetAttribute("index2", col_data_list[j].V_pos_300.value == 0 ? "" : col_data_list[j].V_pos_300.value.ToString()); // 毫伏
                    // An empty cell keeps passed true, so it is saved as "True" with an empty
                    // index.
                    item_h.SetAttribute("verdict2", col_data_list[j].V_pos_300.passed ? "True" : "Fail");
                    item_h.SetAttribute("index3", col_data_list[j].V_pos_300_r.value == 0 ? "" : col_data_list[j].V_pos_300_r.value.ToString()); // 毫伏
                    item_h.SetAttribute("verdict3", col_data_list[j].V_pos_300_r.passed ? "True" : "Fail");
                    item_h.SetAttribute("index4", col_data_list[j].V_neg_300.value == 0 ? "" : col_data_list[j].V_neg_300.value.ToString()); // 毫伏
                    item_h.SetAttribute("verdict4", col_data_list[j].V_neg_300.passed ? "True" : "Fail");
                    item_h.SetAttribute("index5", col_data_list[j].V_neg_300_r.value == 0 ? "" : col_data_list[j].V_neg_300_r.value.ToString()); // 毫伏
                    item_h.SetAttribute("verdict5", col_data_list[j].V_neg_300_r.passed ? "True" : "Fail");
                    item_r.AppendChild(item_h);
                }
                // item_r is already the last child, so this second append leaves the order
                // unchanged.
                item_t.AppendChild(item_r);
            }

            xmlRoot.AppendChild(item);
            return true;
        }

        /// <summary>
        /// Finds each lead's Data elements by the title SaveTestResult wrote and hands them to that
        /// lead's table, which refills the grid and recomputes the verdicts. Saved verdict
        /// attributes are not read. A lead with no matching elements keeps its current data.
        /// </summary>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            for (int i = 0; i < tableData.Length; i++)
            {
                // The path is relative to xmlRoot, so xmlRoot must be the node that directly
                // contains TestResult.
                string xmlpath = string.Format("./TestResult/Results[@title=\"{0}\"]/Data", "Sine Lead: " + LeadTexts[i]);
                XmlNodeList itemList = xmlRoot.SelectNodes(xmlpath);
                if (itemList == null) return true;
                if (itemList.Count == 0) continue;

                // 取得所有的項目：0.67 Hz, 40 Hz
                IList<ColData225_103_sine> tmplist = new List<ColData225_103_sine>();
                double v = 0;

                // Data elements must come in row order, 0.67 Hz then 40 Hz, because the table
                // matches them to grid rows by position.
                foreach (XmlElement node in itemList)
                {
                    ColData225_103_sine item = new ColData225_103_sine();
                    item.Name = node.GetAttribute("name");

                    // An empty attribute becomes 0, and a value that TryParse rejects also leaves
                    // v at 0, since TryParse sets its out value to 0 on failure.
                    double.TryParse(node.GetAttribute("index1") == "" ? "0" : node.GetAttribute("index1"), out v);
                    item.Vref = v;

                    double.TryParse(node.GetAttribute("index2") == "" ? "0" : node.GetAttribute("index2"), out v);
                    item.V_pos_300.value = v;

                    double.TryParse(node.GetAttribute("index3") == "" ? "0" : node.GetAttribute("index3"), out v);
                    item.V_pos_300_r.value = v;

                    double.TryParse(node.GetAttribute("index4") == "" ? "0" : node.GetAttribute("index4"), out v);
                    item.V_neg_300.value = v;

                    double.TryParse(node.GetAttribute("index5") == "" ? "0" : node.GetAttribute("index5"), out v);
                    item.V_neg_300_r.value = v;

                    tmplist.Add(item);
                }
                tableData[i].AllData = tmplist;
            }
            return true;

        }

        /// <summary>
        /// Clears every lead's values; tab colours change only on the next edit or load.
        /// </summary>
        public void ClearAll()
        {
            for (int i = 0; i < TABLE_LEN; i++)
                tableData[i].ClearAll();
        }

        /// <summary>
        /// Resets the amplitude to its start value of 3 and enables the tabs.
        /// </summary>
        public void CheckLicense()
        {
            numAmplitude.Value = 3;
            EnableUI(true);
        }

        #region Designer
        private IContainer components = null;
        private Label labelAmplitude;
        private NumericUpDown numAmplitude;
        private Panel panelSignal;
        private Label labelAmpUnit;
        private TabControl tabControlLead;
        private TabPage tabPageRA;
        private DataGridView dataGridViewRA;
        private TabPage tabPageLA;
        private DataGridView dataGridViewLA;
        private TabPage tabPageLL;
        private DataGridView dataGridViewLL;
        private TabPage tabPageV1;
        private DataGridView dataGridViewV1;
        private TabPage tabPageV2;
        private DataGridView dataGridViewV2;
        private TabPage tabPageV3;
        private DataGridView dataGridViewV3;
        private TabPage tabPageV4;
        private DataGridView dataGridViewV4;
        private TabPage tabPageV5;
        private DataGridView dataGridViewV5;
        private TabPage tabPageV6;
        private DataGridView dataGridViewV6;

        /// <summary>
        /// Disposes the designer container when called from Dispose(), then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the hidden amplitude row and nine tab pages, each holding one grid. The grids
        /// are configured in one loop with the same settings: no added, deleted or resized rows,
        /// single-cell selection, and editing that starts on a keystroke.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAmplitude = new Label();
            this.numAmplitude = new NumericUpDown();
            this.panelSignal = new Panel();
            this.labelAmpUnit = new Label();
            this.tabControlLead = new TabControl();
            this.tabPageRA = new TabPage();
            this.dataGridViewRA = new DataGridView();
            this.tabPageLA = new TabPage();
            this.dataGridViewLA = new DataGridView();
            this.tabPageLL = new TabPage();
            this.dataGridViewLL = new DataGridView();
            this.tabPageV1 = new TabPage();
            this.dataGridViewV1 = new DataGridView();
            this.tabPageV2 = new TabPage();
            this.dataGridViewV2 = new DataGridView();
            this.tabPageV3 = new TabPage();
            this.dataGridViewV3 = new DataGridView();
            this.tabPageV4 = new TabPage();
            this.dataGridViewV4 = new DataGridView();
            this.tabPageV5 = new TabPage();
            this.dataGridViewV5 = new DataGridView();
            this.tabPageV6 = new TabPage();
            this.dataGridViewV6 = new DataGridView();

            TabPage[] pages = { tabPageRA, tabPageLA, tabPageLL, tabPageV1, tabPageV2, tabPageV3, tabPageV4, tabPageV5, tabPageV6 };
            DataGridView[] grids = { dataGridViewRA, dataGridViewLA, dataGridViewLL, dataGridViewV1, dataGridViewV2, dataGridViewV3, dataGridViewV4, dataGridViewV5, dataGridViewV6 };
            string[] suffixes = { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
            string[] pageTexts = { "R(RA)", "L(LA)", "F(LL)", "C1(V1)", "C2(V2)", "C3(V3)", "C4(V4)", "C5(V5)", "C6(V6)" };

            ((ISupportInitialize)this.numAmplitude).BeginInit();
            this.panelSignal.SuspendLayout();
            this.tabControlLead.SuspendLayout();
            for (int i = 0; i < pages.Length; i++)
            {
                pages[i].SuspendLayout();
                ((ISupportInitialize)grids[i]).BeginInit();
            }
            this.SuspendLayout();

            // labelAmplitude
            this.labelAmplitude.AutoSize = true;
            this.labelAmplitude.Location = new Point(2, 8);
            this.labelAmplitude.Name = "labelAmplitude";
            this.labelAmplitude.Size = new Size(66, 15);
            this.labelAmplitude.TabIndex = 2;
            this.labelAmplitude.Text = "Amplitude:";
            this.labelAmplitude.Visible = false;

            // numAmplitude
            this.numAmplitude.DecimalPlaces = 2;
            this.numAmplitude.Increment = 0.1m;
            this.numAmplitude.Location = new Point(69, 4);
            this.numAmplitude.Margin = new Padding(3, 4, 3, 4);
            this.numAmplitude.Maximum = 40m;
            this.numAmplitude.Minimum = -40m;
            this.numAmplitude.Name = "numAmplitude";
            this.numAmplitude.Size = new Size(54, 23);
            this.numAmplitude.TabIndex = 3;
            this.numAmplitude.TextAlign = HorizontalAlignment.Right;
            this.numAmplitude.Value = 3m;
            this.numAmplitude.Visible = false;

            // panelSignal
            this.panelSignal.Controls.Add(this.labelAmpUnit);
            this.panelSignal.Controls.Add(this.numAmplitude);
            this.panelSignal.Controls.Add(this.labelAmplitude);
            this.panelSignal.Dock = DockStyle.Top;
            this.panelSignal.Location = new Point(3, 0);
            this.panelSignal.Name = "panelSignal";
            this.panelSignal.Size = new Size(571, 30);
            this.panelSignal.TabIndex = 7;

            // labelAmpUnit
            this.labelAmpUnit.AutoSize = true;
            this.labelAmpUnit.Location = new Point(126, 8);
            this.labelAmpUnit.Name = "labelAmpUnit";
            this.labelAmpUnit.Size = new Size(25, 15);
            this.labelAmpUnit.TabIndex = 6;
            this.labelAmpUnit.Text = "mV";
            this.labelAmpUnit.Visible = false;

            // tabControlLead
            foreach (TabPage page in pages)
                this.tabControlLead.Controls.Add(page);
            this.tabControlLead.Dock = DockStyle.Fill;
            this.tabControlLead.Location = new Point(3, 30);
            this.tabControlLead.Name = "tabControlLead";
            this.tabControlLead.SelectedIndex = 0;
            this.tabControlLead.Size = new Size(571, 172);
            this.tabControlLead.TabIndex = 8;
            this.tabControlLead.SelectedIndexChanged += new EventHandler(this.onTabPageSelectedIndexChanged);

            // lead pages and grids
            for (int i = 0; i < pages.Length; i++)
            {
                TabPage page = pages[i];
                DataGridView grid = grids[i];

                page.Controls.Add(grid);
                page.Location = new Point(4, 24);
                page.Name = "tabPage" + suffixes[i];
                page.Size = new Size(563, 144);
                page.TabIndex = i;
                page.Text = pageTexts[i];
                page.UseVisualStyleBackColor = true;

                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.AllowUserToResizeRows = false;
                grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                grid.Dock = DockStyle.Fill;
                grid.EditMode = DataGridViewEditMode.EditOnKeystroke;
                grid.Location = new Point(0, 0);
                grid.MultiSelect = false;
                grid.Name = "dataGridView" + suffixes[i];
                grid.RowHeadersVisible = false;
                grid.RowHeadersWidth = 62;
                grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                grid.RowTemplate.Height = 24;
                grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
                grid.Size = new Size(563, 144);
                grid.TabIndex = (grid == dataGridViewLA) ? 1 : 0;
            }

            // this
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLead);
            this.Controls.Add(this.panelSignal);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_IEC_60601_2_25_201_12_4_103_sine";
            this.Padding = new Padding(3, 0, 10, 0);
            this.Size = new Size(584, 202);

            ((ISupportInitialize)this.numAmplitude).EndInit();
            this.panelSignal.ResumeLayout(false);
            this.panelSignal.PerformLayout();
            this.tabControlLead.ResumeLayout(false);
            for (int i = 0; i < pages.Length; i++)
            {
                pages[i].ResumeLayout(false);
                ((ISupportInitialize)grids[i]).EndInit();
            }
            this.ResumeLayout(false);
        }
        #endregion
    }
}
