/*
 * A WinForms control that shows a table of nine fixed rows (I, III, II, V1–V6) against a read-only
 * label column and nine value columns. Each value column maps to an OutputLead through
 * outputLeads. The constructor builds the rows, locks and greys the cells that take no value, and
 * tags each value column with its lead. Entering a cell keeps the cursor off locked cells, and
 * ending an edit colours the amplitude by a fixed limit. Saving, loading and clearing hand the
 * grid to shared table helpers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_0782_51_106_6 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Indexed by grid column, so entry 0 belongs to the label column and entries 1–9 match the
        /// LL, RA, LA and V1–V6 columns in designer order.
        /// </summary>
        OutputLead[] outputLeads = {OutputLead.LL, OutputLead.LL, OutputLead.RA, OutputLead.LA, OutputLead.V1, OutputLead.V2, OutputLead.V3, OutputLead.V4, OutputLead.V5, OutputLead.V6 };
        /// <summary>
        /// Reads CurrentCell directly, so a current cell must exist; the constructor sets one at
        /// row 0, column 1.
        /// </summary>
        public OutputLead outputLead { get { return this.outputLeads[dataGridView.CurrentCell.ColumnIndex]; } }

        /// <summary>
        /// Only an upper limit: 0.5 and any smaller value, negatives included, pass.
        /// </summary>
        private const double PASS_AMP_MAX = 0.5;

        private IContainer components = null;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn colFrequency;
        private DataGridViewTextBoxColumn ColLLV1;
        private DataGridViewTextBoxColumn ColRAV1;
        private DataGridViewTextBoxColumn ColLAV1;
        private DataGridViewTextBoxColumn ColV1;
        private DataGridViewTextBoxColumn ColV2;
        private DataGridViewTextBoxColumn ColV3;
        private DataGridViewTextBoxColumn ColV4;
        private DataGridViewTextBoxColumn ColV5;
        private DataGridViewTextBoxColumn ColV6;

        public TestSettingViewer_YY_0782_51_106_6()
        {
            InitializeComponent();

            // Rows 0–2 are I, III, II and rows 3–8 are V1–V6; SetNotUseCell locks cells by these
            // row indexes.
            dataGridView.Rows.Add(new object[] { "I" });
            dataGridView.Rows.Add(new object[] { "III" });
            dataGridView.Rows.Add(new object[] { "II" });
            dataGridView.Rows.Add(new object[] { "V1" });
            dataGridView.Rows.Add(new object[] { "V2" });
            dataGridView.Rows.Add(new object[] { "V3" });
            dataGridView.Rows.Add(new object[] { "V4" });
            dataGridView.Rows.Add(new object[] { "V5" });
            dataGridView.Rows.Add(new object[] { "V6" });
            this.SetNotUseCell();

            // Starts at 1 so the label column gets no lead tag.
            for (int columnIndex = 1; columnIndex < dataGridView.ColumnCount; ++columnIndex)
            {
                dataGridView.Columns[columnIndex].Tag = this.outputLeads[columnIndex];
            }

            this.EnableUI(true);
        }

        /// <summary>
        /// Header height plus every row height plus 2 pixels; nine rows at the 24-pixel template
        /// add 216.
        /// </summary>
        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height = height + row.Height;
            }
            this.Height = height + 2;
        }

        /// <summary>
        /// Header text of the current cell's column, such as "V3", or an empty string when no cell
        /// is current.
        /// </summary>
        public string OutputLeadText 
        {  
            get 
            {
                if(dataGridView.CurrentCell == null)
                {
                    return "";
                }
                return dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].HeaderText;
            } 
        }

        public void EnableUI(bool enable)
        {
            dataGridView.Enabled = enable;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
           return  this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot);
        }

        public void ClearAll()
        {
            TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
        }

        public void CheckLicense()
        {
            EnableUI(true);
        }

        private void SetNotUseCell()
        {
            for (int i = 0; i < dataGridView.ColumnCount; ++i)
            {
                for (int j = 0; j < dataGridView.RowCount; ++j)
                {
                 
                    DataGridViewCell currentCell = dataGridView.Rows[j].Cells[i];
                    // Columns 1–3 (LL, RA, LA) stay open in one row each: column 1 in row 0,
                    // column 2 in row 1, column 3 in row 2. Columns 4–9 (V1–V6) are locked only in
                    // row i − 1, the row of the same lead, so column 4 is locked in row 3. Column
                    // 0 matches no clause because it is read-only at column level.
                    if ((j != 0 && (i == 1)) ||
                        (j != 1 && (i == 2)) ||
                        (j != 2 && (i == 3)) ||
                        (j==3 && (i ==4)) ||
                        (j == 4 && (i == 5)) ||
                        (j == 5 && (i == 6)) ||
                        (j == 6 && (i == 7)) ||
                        (j == 7 && (i == 8)) ||
                        (j == 8 && (i == 9)) )
                    {
                        currentCell.ReadOnly = true;
                        currentCell.Style.BackColor = Color.LightGray;
                        currentCell.Style.SelectionBackColor = Color.LightGray;
                        // Keeps the text colour unchanged on selection so a selected locked cell
                        // looks like an unselected one.
                        currentCell.Style.SelectionForeColor = currentCell.Style.ForeColor;
                    }
                }
            }
            // Row 0 is the only open row of column 1, so the cursor starts on an editable cell.
            dataGridView.CurrentCell = dataGridView.Rows[0].Cells[1];
        }

        /// <summary>
        /// A null or empty value returns false and leaves earlier colour and tag in place.
        /// Otherwise the text is parsed with double.Parse and passes at or below PASS_AMP_MAX,
        /// giving black text and Tag 1, or red and Tag 0; 0.5 passes, 0.51 fails.
        /// </summary>
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.Value == null)
                return false;
            if (cell.Value.ToString() == "")
                return false;

            double amp = double.Parse(cell.Value.ToString());
            bool success = amp <= PASS_AMP_MAX;
            if (cell != null)
            {
                cell.Style.ForeColor = success ? Color.Black : Color.Red;
                cell.Tag = success ? 1 : 0;
            }
            return success;
        }

        /// <summary>
        /// Setting CurrentCell inside CellEnter is a reentrant call the DataGridView rejects, so
        /// each move is queued with BeginInvoke. Entering the label column moves to column 1 of
        /// that row, which raises CellEnter again; a row whose column-1 cell is locked is then sent
        /// to row 0. Entering a locked cell moves to the first open row of its column, so column 4,
        /// row 3 goes to row 0.
        /// </summary>
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
                this.BeginInvoke(new Action(delegate () { dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1]; }));

            if (dataGridView.CurrentCell.ReadOnly)
                this.BeginInvoke(new Action(delegate () {
                    for (int i = 0; i < dataGridView.RowCount; ++i)
                    {
                        if (!dataGridView[e.ColumnIndex, i].ReadOnly)
                        {
                            dataGridView.CurrentCell = dataGridView[e.ColumnIndex, i];
                            break;
                        }
                    }
                }));
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
                return;
            CalculateVerdict(dataGridView.CurrentCell);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Typing in an open cell starts an edit at once (EditOnKeystroke), and the three handlers
        /// are attached at the end of the grid setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new DataGridView();
            this.colFrequency = new DataGridViewTextBoxColumn();
            this.ColLLV1 = new DataGridViewTextBoxColumn();
            this.ColRAV1 = new DataGridViewTextBoxColumn();
            this.ColLAV1 = new DataGridViewTextBoxColumn();
            this.ColV1 = new DataGridViewTextBoxColumn();
            this.ColV2 = new DataGridViewTextBoxColumn();
            this.ColV3 = new DataGridViewTextBoxColumn();
            this.ColV4 = new DataGridViewTextBoxColumn();
            this.ColV5 = new DataGridViewTextBoxColumn();
            this.ColV6 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.colFrequency,
            this.ColLLV1,
            this.ColRAV1,
            this.ColLAV1,
            this.ColV1,
            this.ColV2,
            this.ColV3,
            this.ColV4,
            this.ColV5,
            this.ColV6});
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new Point(3, 0);
            this.dataGridView.Margin = new Padding(3, 3, 10, 3);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new Size(574, 191);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEndEdit += new DataGridViewCellEventHandler(this.onDataCellEndEdit);
            this.dataGridView.CellEnter += new DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // colFrequency
            // 
            this.colFrequency.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colFrequency.FillWeight = 20F;
            this.colFrequency.HeaderText = "测量导联 (mm)";
            this.colFrequency.MinimumWidth = 8;
            this.colFrequency.Name = "colFrequency";
            this.colFrequency.ReadOnly = true;
            this.colFrequency.Resizable = DataGridViewTriState.False;
            this.colFrequency.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColLLV1
            // 
            this.ColLLV1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColLLV1.FillWeight = 10F;
            this.ColLLV1.HeaderText = "LL";
            this.ColLLV1.MinimumWidth = 8;
            this.ColLLV1.Name = "ColLLV1";
            this.ColLLV1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColRAV1
            // 
            this.ColRAV1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColRAV1.FillWeight = 10F;
            this.ColRAV1.HeaderText = "RA";
            this.ColRAV1.MinimumWidth = 8;
            this.ColRAV1.Name = "ColRAV1";
            this.ColRAV1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColLAV1
            // 
            this.ColLAV1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColLAV1.FillWeight = 10F;
            this.ColLAV1.HeaderText = "LA";
            this.ColLAV1.MinimumWidth = 8;
            this.ColLAV1.Name = "ColLAV1";
            this.ColLAV1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV1
            // 
            this.ColV1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColV1.FillWeight = 10F;
            this.ColV1.HeaderText = "V1";
            this.ColV1.MinimumWidth = 8;
            this.ColV1.Name = "ColV1";
            this.ColV1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV2
            // 
            this.ColV2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColV2.FillWeight = 10F;
            this.ColV2.HeaderText = "V2";
            this.ColV2.MinimumWidth = 8;
            this.ColV2.Name = "ColV2";
            this.ColV2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV3
            // 
            this.ColV3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColV3.FillWeight = 10F;
            this.ColV3.HeaderText = "V3";
            this.ColV3.MinimumWidth = 8;
            this.ColV3.Name = "ColV3";
            this.ColV3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV4
            // 
            this.ColV4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColV4.FillWeight = 10F;
            this.ColV4.HeaderText = "V4";
            this.ColV4.MinimumWidth = 8;
            this.ColV4.Name = "ColV4";
            this.ColV4.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV5
            // 
            this.ColV5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColV5.FillWeight = 10F;
            this.ColV5.HeaderText = "V5";
            this.ColV5.MinimumWidth = 8;
            this.ColV5.Name = "ColV5";
            this.ColV5.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColV6
            // 
            this.ColV6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColV6.FillWeight = 10F;
            this.ColV6.HeaderText = "V6";
            this.ColV6.MinimumWidth = 8;
            this.ColV6.Name = "ColV6";
            this.ColV6.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_YY_0782_51_106_6
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_0782_51_106_6";
            this.Padding = new Padding(3, 0, 10, 0);
            this.Size = new Size(587, 191);
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
