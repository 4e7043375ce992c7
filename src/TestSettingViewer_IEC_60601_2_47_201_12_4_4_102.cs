/*
 * Shows one grid of four rows and four columns: column 0 holds read-only row labels and columns 1
 * to 3 are the three channels. The selected cell answers the ITestSettingViewer properties. Its
 * column picks the output and measure leads, and its row picks the test item, DC offset and
 * impedance mode. Row 0 holds each channel's reference reading. The other rows hold measured
 * readings, judged against 94% of the reference in the same column and coloured red and tagged 0
 * when they fall short. Verdicts are recomputed after each edit and after a load.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_IEC_60601_2_47_201_12_4_4_102 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Fraction of the column's row-0 reference that a measured value must reach: with a
        /// reference of 10, values of 9.4 and above pass.
        /// </summary>
        public const double PASS_RANGE = 0.94;

        private IContainer components;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewTextBoxColumn col1;
        private DataGridViewTextBoxColumn col2;
        private DataGridViewTextBoxColumn col3;

        /// <summary>
        /// The lead arrays are indexed by grid column; their blank entry 0 pairs with the label
        /// column.
        /// </summary>
        private readonly string[] outputLeads = new string[]        { "",   "RA",  "V1",  "V3" };
        private readonly string[] measureLeads = new string[]       { "",   "Channel 1",  "Channel 2",  "Channel 3" };
        /// <summary>
        /// Indexed by grid row in parallel with dcOffsets and impedanceModes, so all three must
        /// keep the same length and order.
        /// </summary>
        private readonly string[] rowHeaders = new string[]         { "0 mV (Vref)", "0 mV + 620 KΩ", "300 mV + 620 KΩ", "-300 mV + 620 KΩ" };
        private readonly int[] dcOffsets = new int[]                { 0,    0,  300, -300 };
        private readonly ImpedanceMode[] impedanceModes = new ImpedanceMode[]    
                                                                    { ImpedanceMode.OFF, ImpedanceMode.ON, ImpedanceMode.ON, ImpedanceMode.ON };

        public TestSettingViewer_IEC_60601_2_47_201_12_4_4_102()
        {
            InitializeComponent();
            // Adds one row per header with only the label cell filled, so every measurement cell
            // starts empty.
            foreach (string header in rowHeaders)
                dataGridView.Rows.Add(new object[] { header });
        }

        //to make the table fit the content
        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }
            // Header height plus every row height, plus 2, makes the control tall enough to show
            // all rows without scrolling.
            this.Height = height + 2;
        }

        //implements ITestSettingViewer interface
        public string OutputLead 
        { 
            get
            {
                if (dataGridView.CurrentCell == null)
                    return "";
                // Column 0 maps to the blank lead entry.
                return outputLeads[dataGridView.CurrentCell.ColumnIndex];
            } 
        }

        public string MeasureLead 
        { 
            get
            {
                if (dataGridView.CurrentCell == null)
                    return "";
                return measureLeads[dataGridView.CurrentCell.ColumnIndex]; 
            }
        }

        public string TestItem 
        { 
            get 
            {
                if (dataGridView.CurrentCell == null)
                    return "";
                // Row 0 is the reference measurement; every other row asks for a peak-to-peak
                // reading.
                if (dataGridView.CurrentCell.RowIndex == 0)
                    return "vref";
                return "vpp"; 
            } 
        }

        public int DC_Offset { 
            get {
                if (dataGridView.CurrentCell == null)
                    return 0;
                // For example, a cell in row 2 gives an offset of 300.
                return dcOffsets[dataGridView.CurrentCell.RowIndex];
            } 
        }

        public ImpedanceMode Impedance { 
            get
            {
                if (dataGridView.CurrentCell == null)
                    return ImpedanceMode.OFF;
                return impedanceModes[dataGridView.CurrentCell.RowIndex];
            } 
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Verdicts are recomputed so colours and tags match the loaded values;
            // CalculateVerdict skips the label column, row 0 and empty cells.
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
                return false;
            
            foreach(DataGridViewRow row in dataGridView.Rows)
                foreach (DataGridViewCell cell in row.Cells)  
                    CalculateVerdict(cell);

            return true;
        }

        public void ClearAll()
        {
            TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
        }

        public void CheckLicense()
        {

        }

        /// <summary>
        /// A null or empty reference in row 0 leaves the cell's earlier colour and Tag untouched.
        /// </summary>
        private void CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0)
                return;
            if (cell.Value == null || cell.Value.ToString() == "")
                return;
            if (cell.RowIndex == 0)
                return;
            // double.Parse throws FormatException if the cell text is not a number.
            double vpp = double.Parse(cell.Value.ToString());

            DataGridViewCell vrefCell = dataGridView[cell.ColumnIndex, 0];

            if (vrefCell.Value == null || vrefCell.Value.ToString() == "")
                return;
            double vref = double.Parse(vrefCell.Value.ToString());

            bool passed = (vpp >= PASS_RANGE * vref);
            cell.Style.ForeColor = passed ? Color.Black : Color.Red;
            // The Tag of 1 or 0 records the pass or fail verdict alongside the red or black
            // colour.
            cell.Tag = passed ? 1 : 0;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
                return;
            // Editing a reference changes the threshold for every measured row in that column, so
            // all of them are re-judged.
            if (dataGridView.CurrentCell.RowIndex == 0)
            {   
                int columnIndex = dataGridView.CurrentCell.ColumnIndex;
                for (int i = 1; i < rowHeaders.Length; i++)
                {
                    CalculateVerdict(dataGridView[columnIndex, i]);
                }
            }
            else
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

        private void InitializeComponent()
        {
            this.dataGridView = new DataGridView();
            this.colHeader = new DataGridViewTextBoxColumn();
            this.col1 = new DataGridViewTextBoxColumn();
            this.col2 = new DataGridViewTextBoxColumn();
            this.col3 = new DataGridViewTextBoxColumn();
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
                this.colHeader,
                this.col1,
                this.col2,
                this.col3});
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
            this.dataGridView.Size = new Size(821, 177);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEndEdit += new DataGridViewCellEventHandler(this.onDataCellEndEdit);
            this.dataGridView.CellEnter += new DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 1F;
            this.colHeader.HeaderText = "";
            this.colHeader.MinimumWidth = 8;
            this.colHeader.Name = "colHeader";
            this.colHeader.ReadOnly = true;
            this.colHeader.Resizable = DataGridViewTriState.False;
            this.colHeader.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // col1
            // 
            this.col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.col1.FillWeight = 1F;
            this.col1.HeaderText = "Channel 1";
            this.col1.Name = "col1";
            this.col1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // col2
            // 
            this.col2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.col2.FillWeight = 1F;
            this.col2.HeaderText = "Channel 2";
            this.col2.Name = "col2";
            this.col2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // col3
            // 
            this.col3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.col3.FillWeight = 1F;
            this.col3.HeaderText = "Channel 3";
            this.col3.Name = "col3";
            this.col3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_IEC_60601_2_47_201_12_4_4_102
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_IEC_60601_2_47_201_12_4_4_102";
            this.Padding = new Padding(3, 0, 10, 0);
            this.Size = new Size(834, 177);
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
