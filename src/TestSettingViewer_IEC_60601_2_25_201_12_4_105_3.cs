/*
 * Shows nine editable result tables, one per ECG output lead, each in its own tab, and judges each
 * lead by comparing two amplitude entries. The control builds one TableData_105_3 per grid and
 * tracks the selected tab's lead in currentLead; grid edit events push cell text into that lead's
 * table, which recomputes a verdict and colors the tab header through owner drawing.
 * SaveTestResult and LoadTestResult move the same per-lead rows to and from XML, keyed by the
 * "LEAD: " title built from LeadTexts. The three lead-indexed arrays, the grid list and tablesData
 * all share one index, which is also the integer value of OutputLead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_25_201_12_4_105_3 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Indexed like tablesData; these strings form the XML Results titles, so renaming one
        /// breaks loading of results saved earlier.
        /// </summary>
        private string[] LeadTexts = new string[] { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        private const int TABLE_LEN = 9;
        /// <summary>
        /// Largest allowed difference between the two entries; the comparison is strict, so a
        /// difference of exactly 50 fails.
        /// </summary>
        private const double PASS_RANGE = 50;
        /// <summary>
        /// Paired by index with the output lead, so lead index 0 is measured on lead II, index 1 on
        /// lead I, and so on.
        /// </summary>
        private readonly string[] MeasureLeads = new string[] { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };
        /// <summary>
        /// Holds the enum's zero value until the tab selection first changes; SelectedIndexChanged
        /// does not fire for the initial tab, so the first tab's lead must be value 0.
        /// </summary>
        private OutputLead currentLead;
        private List<DataGridView> datatGridViewList;
        private TableData_105_3[] tablesData;
        
        public TestSettingViewer_IEC_60601_2_25_201_12_4_105_3()
        {
            InitializeComponent();

            // Tab tags are cast back to int in onTabControlLeadDrawItem to index tablesData, so
            // OutputLead.RA through V6 must have the values 0 through 8 in this order.
            this.tabPageRA.Tag = OutputLead.RA;
            this.tabPageLA.Tag = OutputLead.LA;
            this.tabPageLL.Tag = OutputLead.LL;
            this.tabPageV1.Tag = OutputLead.V1;
            this.tabPageV2.Tag = OutputLead.V2;
            this.tabPageV3.Tag = OutputLead.V3;
            this.tabPageV4.Tag = OutputLead.V4;
            this.tabPageV5.Tag = OutputLead.V5;
            this.tabPageV6.Tag = OutputLead.V6;

            // Add order must match the tab tags and (OutputLead)i below, since the grid for a lead
            // is looked up as datatGridViewList[(int)lead].
            datatGridViewList = new List<DataGridView>();
            datatGridViewList.Add( this.dataGridViewRA );
            datatGridViewList.Add( this.dataGridViewLA );
            datatGridViewList.Add( this.dataGridViewLL );
            datatGridViewList.Add( this.dataGridViewV1 );
            datatGridViewList.Add( this.dataGridViewV2 );
            datatGridViewList.Add( this.dataGridViewV3 );
            datatGridViewList.Add( this.dataGridViewV4 );
            datatGridViewList.Add( this.dataGridViewV5 );
            datatGridViewList.Add( this.dataGridViewV6 );

            this.tablesData = new TableData_105_3[TABLE_LEN];
            for (int i = 0; i < TABLE_LEN; i++)
            {
                this.tablesData[i] = new TableData_105_3((OutputLead)i, this.datatGridViewList[i], PASS_RANGE);
                // Showing must be set before InitTable, because UpdateDataToView and UpdateAllData
                // do nothing while it is false.
                this.tablesData[i].Showing = true;
                this.tablesData[i].InitTable(true);
                // The grid's Tag holds its index in the list.
                this.datatGridViewList[i].Tag = i;
                this.datatGridViewList[i].CellEnter += onDataGridViewCellEnter;
                this.datatGridViewList[i].CellEndEdit += onDataCellEndEdit;
                this.datatGridViewList[i].CellValidating += onDataGridViewCellValidating;
            }
            
            // Owner drawing lets each tab header take the verdict color from its table.
            this.tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tabControlLead.DrawItem += new DrawItemEventHandler( onTabControlLeadDrawItem );
        
            for (int i = 0; i < TABLE_LEN; i++)
            {
                // Starts each grid on the first editable cell instead of the read-only name
                // column.
                this.datatGridViewList[i].CurrentCell = this.datatGridViewList[i].Rows[0].Cells[1];
            }
        }

        public OutputLead Lead
        {
            get { return currentLead; }
        }

        public string TestMessage
        {
            get
            {
                // Column 1 is the inactive-filter entry that serves as the reference, so the
                // message asks for it; any other column gets the pass criterion text.
                if( datatGridViewList[(int)this.currentLead].CurrentCell.ColumnIndex == 1 )
                    return string.Format( "Output ANE20000 to {0}, measure Lead {1} ST80 amplitude as Vref.", this.currentLead, this.MeasureLeads[(int)this.currentLead] );
                else
                    return "The ST80 amplitude difference between inactive and active line frequency filter do not exceed 50 μV.";
            }
        }

        public void RecalculateLayout()
        {
            // Height is the tab strip top plus the RA grid's header and rows plus the bottom
            // margin; for example a top of 34, a header of 50, one row of 24 and a margin of 3
            // give 111. All grids share the same layout, so RA stands for all.
            int height = (int)tabControlLead.DisplayRectangle.Top + this.dataGridViewRA.ColumnHeadersHeight;
            foreach (DataGridViewRow row in this.dataGridViewRA.Rows)
            {
                height += row.Height;
            }
            height += tabControlLead.Margin.Bottom;
            this.Height = height;
        }

        public void EnableUI(bool enable)
        {
            tabControlLead.Enabled = enable;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Every lead's results go under one node obtained from the controller, which is
            // appended to xmlRoot only after all leads are written.
            XmlElement parent = controller.CreateTestResultNode(xmlDoc);

            XmlElement rootTestResultNode = xmlDoc.CreateElement( "TestResult" );
            parent.AppendChild( rootTestResultNode );

            for (int j = 0; j < this.tablesData.Length; j++)
            {
                //root
                XmlElement rootNode = xmlDoc.CreateElement( "Results" );
                rootNode.SetAttribute( "title", "LEAD: " + this.LeadTexts[j] );
                //header
                string[] header = this.tablesData[j].ColHeaderText;

                XmlElement headerNode = xmlDoc.CreateElement( "Header" );
                for (int i = 0; i < header.Length; i++)
                {
                    // Writes attributes header0 to header2 from the column captions; appending a
                    // node that already has this parent moves it, so each Results keeps a single
                    // Header.
                    headerNode.SetAttribute( "header" + i, header[i] );
                    rootNode.AppendChild( headerNode );
                }
                rootTestResultNode.AppendChild( rootNode );
                //data

                IList<RowData_105_3> rows = this.tablesData[j].AllData;

                for (int i = 0; i < rows.Count; i++)
                {
                    headerNode = xmlDoc.CreateElement( "Data" );
                    headerNode.SetAttribute( "name", rows[i].Name );
                    // Zero is written as an empty attribute, matching the blank cell that
                    // UpdateDataToView shows for 0.
                    headerNode.SetAttribute( "index1", rows[i].VClose == 0 ? "" : rows[i].VClose.ToString() );
                    headerNode.SetAttribute( "index2", rows[i].VOpen.value == 0 ? "" : rows[i].VOpen.value.ToString() );
                    // A row whose entries were never both set keeps the passed value true from the
                    // RowData_105_3 constructor, so it is saved as "True".
                    headerNode.SetAttribute( "verdict2", rows[i].VOpen.passed ? "True" : "Fail" );

                    rootNode.AppendChild( headerNode );
                }
                rootTestResultNode.AppendChild( rootNode );
            }
            xmlRoot.AppendChild( parent );
            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            for (int j = 0; j < this.tablesData.Length; j++)
            {
                // The path is relative to xmlRoot, so xmlRoot must be the node that holds
                // TestResult, that is the node SaveTestResult got from the controller.
                string xpath = string.Format( "./TestResult/Results[@title=\"{0}\"]/Data", "LEAD: "+this.LeadTexts[j] );

                XmlNodeList list = xmlRoot.SelectNodes( xpath );
                if (list == null)
                    return true;

                IList<RowData_105_3> rows = new List<RowData_105_3>();
                double value = 0;
                foreach (XmlElement node in list)
                {
                    RowData_105_3 rowdata = new RowData_105_3();
                    rowdata.Name = (string)node.GetAttribute( "name" );
                    // On a failed parse TryParse sets value to 0, so an empty index1 loads as 0
                    // and nothing carries over from the previous row.
                    double.TryParse( (string)node.GetAttribute( "index1" ), out value );
                    rowdata.VClose = value;
                    double.TryParse( node.GetAttribute( "index2" ) == "" ? "0" : node.GetAttribute( "index2" ), out value );
                    rowdata.VOpen.value = value;
                    rows.Add( rowdata );
                }
                // The setter writes the rows into the grid by position and recolors the tab, so a
                // lead must not have more Data entries than its grid has rows.
                this.tablesData[j].AllData = rows;
            }
            return true;
        }
        public void ClearAll()
        {
            for (int i = 0; i < TABLE_LEN; i++)
            {
                this.tablesData[i].ClearAll();
                // With every value zeroed Verdict finds no result and resets the tab color to
                // black; Invalidate then repaints the headers.
                this.tablesData[i].Verdict();
            }
            this.tabControlLead.Invalidate();
        }

        public void CheckLicense()
        { 
        }

        private void onTabPageSelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage tab = this.tabControlLead.SelectedTab;

            if (tab != null && tab.Tag != null)
            {
                this.currentLead = (OutputLead)tab.Tag;
            }
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                // Uses the grid of the selected lead, which is the one receiving focus since only
                // the selected tab's grid is visible.
                DataGridView grid = this.datatGridViewList[(int)this.currentLead];
                if (e.RowIndex < grid.Rows.Count)
                {
                    // Setting CurrentCell inside CellEnter is a reentrant call that WinForms
                    // rejects, so the move off the read-only name column is posted to run after
                    // the event ends.
                    BeginInvoke((Action)(() => grid.CurrentCell = grid.Rows[e.RowIndex].Cells[1]));
                }
            }
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            // Each cell edit must pass this extension's non-negative number check before
            // CellEndEdit stores it.
            grid.ValidateDataGridViewCellNonNegativeFloat( e, "" );
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var tabpage = this.tabControlLead.SelectedTab;

            // Rebuilds the lead's model from its grid and reruns its verdict; Update after
            // Invalidate repaints the tab headers at once so the new color shows right after the
            // edit.
            this.tablesData[(int)this.currentLead].UpdateAllData();

            this.tabControlLead.Invalidate();
            this.tabControlLead.Update();
        }

        private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl tc = sender as TabControl;
                
            Graphics g = e.Graphics;
            TabPage curTab = tc.TabPages[e.Index];
            int leadIndex = (int)curTab.Tag;
            Rectangle rect = tc.GetTabRect( e.Index );

            // The selected tab is filled white and the others light grey before the text is drawn
            // over it.
            using (SolidBrush tabBackColorBrush = new SolidBrush(
                (e.State & DrawItemState.Selected) == DrawItemState.Selected
                    ? Color.White
                    : Color.FromArgb( 240, 240, 240 ) ))
            {
                g.FillRectangle(tabBackColorBrush, rect);
            }

            Color textc = Color.Black;
            // Green means the lead's single comparison passed, red that it failed, black that it
            // is incomplete or cleared.
            textc = this.tablesData[leadIndex].TextColor;
            TextRenderer.DrawText(g, curTab.Text, e.Font, rect, textc,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter );
        }

        /// <summary>
        /// One table row: the name from column 0, the inactive-filter value VClose and the
        /// active-filter value VOpen with its pass flag.
        /// </summary>
        public class RowData_105_3
        {
            public string Name { get; set; }
            public double VClose { get; set; }
            public TableCell VOpen { get; set; }

            public RowData_105_3()
            {
                // TableCell must be a reference type for VOpen.value to be assignable through the
                // property, and CalculateVerdict relies on that to set passed on this same object.
                this.VOpen = new TableCell();
                this.VOpen.passed = true;
            }
        }

        /// <summary>
        /// Binds one lead's DataGridView to its list of rows: UpdateAllData reads the grid into the
        /// list, UpdateDataToView writes the list into the grid, and Verdict compares each row's
        /// two values against pass_range.
        /// </summary>
        public class TableData_105_3
        {
            /// <summary>
            /// A lead counts as passed only when exactly this many rows produced a result and all
            /// of them passed.
            /// </summary>
            private const int ALL_PASS_COUNT = 1;
            private enum POSITION_COL
            {
                HEADER,
                VClose,
                VOpen,
                END
            }

            private enum POSITION_ROW
            {
                CLOSE,
                OPEN,
                END
            }

            private double pass_range;
            /// <summary>
            /// One grid row is created per entry, so each table has a single row.
            /// </summary>
            private string[] headerTextRow = new string[] { "peak-to-valley in the ST segment (μV)" };
            private string[] headerTextCol = new string[] { "", "Inactive line frequency filter", "active line frequency filter" };
            private string[] nameCol = new string[] { "header", "v_close", "V_open" };
            private IList<RowData_105_3> datas;
            private OutputLead lead;
            private DataGridView dataGridView;
            private bool showing;
            private Color textColor = Color.Black;

            public TableData_105_3(OutputLead lead, DataGridView dataGridView, double pass_range)
            {
                this.lead = lead;
                this.dataGridView = dataGridView;
                this.pass_range = pass_range;
                this.datas = new List<RowData_105_3>();
            }

            /// <summary>
            /// Rebuilds columns and rows from scratch, then pushes any existing data and recolors.
            /// </summary>
            public void InitTable(bool clearData)
            {
                this.dataGridView.Columns.Clear();
                this.dataGridView.Rows.Clear();
                for (int i = 0; i < this.headerTextCol.Length; i++)
                {
                    this.dataGridView.Columns.Add( this.nameCol[i], this.headerTextCol[i] );
                    // Equal fill weights share the grid width evenly among the three columns.
                    this.dataGridView.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    this.dataGridView.Columns[i].FillWeight = 1;
                    this.dataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                foreach (var item in this.headerTextRow)
                {
                    this.dataGridView.Rows.Add( item );
                }
                UpdateDataToView();
                this.dataGridView.Columns[0].ReadOnly = true;
                this.dataGridView.Columns[0].Resizable = DataGridViewTriState.False;

                Verdict();
            }

            public void UpdateAllData()
            {
                if (!this.showing)
                    return;

                datas.Clear();
                TableCell d = new TableCell();
                d.passed = false;

                foreach (DataGridViewRow row in this.dataGridView.Rows)
                {
                    RowData_105_3 data = new RowData_105_3();
                    // Reads column 0, the row caption, as the row name, or an empty string if the
                    // cell is null.
                    data.Name = (string)row.Cells[(int)POSITION_COL.HEADER].Value?.ToString() ?? "";

                    double buf;
                    // Blank or non-numeric text becomes 0, which the verdict treats as no entry.
                    data.VClose = double.TryParse( row.Cells[(int)POSITION_COL.VClose].Value?.ToString(), out buf ) ? buf : 0;
                    data.VOpen.value = double.TryParse( row.Cells[(int)POSITION_COL.VOpen].Value?.ToString(), out buf ) ? buf : 0;

                    datas.Add( data );
                }
                Verdict();
            }

            public void Verdict()
            {
                int count = 0;
                List<int> result = new List<int>();
                textColor = Color.Black;

                foreach (RowData_105_3 item in this.datas)
                {
                    var row = this.dataGridView.Rows[count];
                    // A row is judged only when both values are non-zero; for example VClose 120
                    // and VOpen 160 differ by 40 and pass, while VOpen 180 differs by 60 and
                    // fails.
                    if (item.VClose != 0 && item.VOpen.value != 0)
                    {
                        // Cell coloring happens only when the table is shown; otherwise only the
                        // pass flag is updated.
                        if (showing)
                            result.Add( CalculateVerdict( item.VClose, item.VOpen, row.Cells[(int)POSITION_COL.VOpen] ) );
                        else
                            result.Add( CalculateVerdict( item.VClose, item.VOpen, null ) );
                        count++;
                    }
                }

                if (result.Count == ALL_PASS_COUNT)
                {
                    // With the single row judged and passing, the tab turns green.
                    if (result.All( v => v == 1 ))
                    {
                        textColor = Color.Green;
                        return;
                    }
                }

                // Any failing comparison turns the tab red.
                if (result.Any( v => v == -1 ))
                {
                    this.textColor = Color.Red;
                    return;
                }

                textColor = Color.Black;
            }

            public void ClearRunCell()
            {
                // Blanks the selected cell and rereads the grid so the model and verdict follow.
                if (dataGridView.CurrentCell != null)
                {
                    this.dataGridView.CurrentCell.Value = "";
                    UpdateAllData();
                }
            }

            public bool Showing { set => this.showing = value; }
            public Color TextColor { get => textColor; }
            public string[] ColHeaderText { get { return this.headerTextCol; } }
            /// <summary>
            /// The getter rebuilds the list from the grid every time, so reading it also reruns
            /// Verdict and recolors cells and the tab.
            /// </summary>
            public IList<RowData_105_3> AllData
            {
                get
                {
                    UpdateAllData();
                    return this.datas;
                }
                set
                {
                    this.datas = value;
                    UpdateDataToView();
                    Verdict();
                }
            }

            public void ClearAll()
            {
                //model data
                foreach (RowData_105_3 item in this.datas)
                {
                    item.VClose = 0;
                    item.VOpen.value = 0;
                }
                //view data
                foreach (DataGridViewRow row in this.dataGridView.Rows)
                {
                    // Zeroes model values first, then blanks both value cells in each grid row,
                    // stopping once a row has fewer than the three columns.
                    if (row.Cells == null)
                        break;
                    if (row.Cells.Count < (int)POSITION_COL.END)
                        return;
                    row.Cells[(int)POSITION_COL.VClose].Value = "";
                    row.Cells[(int)POSITION_COL.VOpen].Value = "";
                }
            }

            private void UpdateDataToView()
            {
                if (!this.showing)
                    return;

                if (datas != null)
                {
                    int row = 0;
                    foreach (RowData_105_3 item in this.datas)
                    {
                        // Writes by list position into grid rows, showing 0 as an empty cell.
                        this.dataGridView.Rows[row].Cells[(int)POSITION_COL.VClose].Value = item.VClose == 0 ? "" : item.VClose.ToString();
                        this.dataGridView.Rows[row].Cells[(int)POSITION_COL.VOpen].Value = item.VOpen.value == 0 ? "" : item.VOpen.value.ToString();

                        row++;
                    }
                }
            }

            private int CalculateVerdict(double vref, TableCell vpp, DataGridViewCell cell)
            {
                // A zero VOpen is treated as not measured and counts as neither pass nor fail.
                if (vpp.value == 0)
                {
                    vpp.passed = true;
                    return 0;
                }

                var result = Math.Abs( vpp.value - vref ) < this.pass_range ? true : false;

                if (cell != null)
                {
                    // A failing cell is drawn red and tagged 0; a passing one is black and tagged
                    // 1.
                    cell.Style.ForeColor = result ? Color.Black : Color.Red;
                    cell.Tag = (result ? 1  :0);
                }

                // passed ends up holding the pass result, true for pass.
                vpp.passed = result;

                return result ? 1 : -1;

            }



            /// <summary>
            /// Returns the cell's text, with null and DBNull both read as an empty string.
            /// </summary>
            private string GetCellString(DataGridViewCell cell)
            {
                if (cell == null || cell.Value == null || cell.Value == System.DBNull.Value)
                    return "";
                return cell.Value.ToString();
            }
        }
    }
}
