/*
 * A WinForms control that shows a grid of amplitude checks. The read-only first column labels each
 * row with a DC offset, and nine lead columns hold measured values. Row 0, the 0 mV row, is the
 * reference. Each filled entry in another row is judged against the reference value in its own
 * column: black with Tag 1 when within ±5%, red with Tag 0 otherwise. The properties read the
 * current cell to report the selected output lead, measured lead and offset, and verdicts are
 * recomputed after loading or editing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_1139_4_2_3 : UserControl, ITestSettingViewer
    {
        private IContainer components;
        private DataGridView dataGridView;

        /// <summary>
        /// Both lead arrays are indexed by column index minus one, because column 0 is the label
        /// column. For example, column 1 gives output "RA" and measured "II", while column 4 gives
        /// "V1" for both.
        /// </summary>
        private string[] outputLead = { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        private string[] measureLead = { "II" , "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };
        /// <summary>
        /// The order of this array sets the row order: row i shows dcOffset[i] followed by "mV".
        /// Index 0, which is 0 mV, is the reference row that IsRef and CalculateVerdict test for.
        /// </summary>
        private int[] dcOffset = { 0, 150, -150, 300, -300 };

        public TestSettingViewer_YY_1139_4_2_3()
        {
            InitializeComponent();
            InitDataGridView();
        }

        public bool IsRef
        {
            get
            {
                // With no cell selected, the selection is not treated as the reference row.
                if (dataGridView.CurrentCell == null)
                {
                    return false;
                }
                return dataGridView.CurrentCell.RowIndex == 0;
            }
        }

        public string OutputLead
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return "";
                }

                return outputLead[dataGridView.CurrentCell.ColumnIndex - 1];
            }
        }

        public string MeasureLead {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return "";
                }

                return measureLead[dataGridView.CurrentCell.ColumnIndex - 1];
            }
        }

        public int DCOffset{
            get
            {
                // Maps the selected row back to its offset, so row 2 gives -150. Unlike the other
                // properties, this one does not check for a missing current cell.
                return dcOffset[dataGridView.CurrentCell.RowIndex];
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
            {
                return false;
            }

            // Verdicts are not part of the loaded data, so colours and Tags are rebuilt cell by
            // cell. Reaching a row-0 cell also re-judges its whole column.
            foreach (DataGridViewRow dataGridViewRow in dataGridView.Rows)
            {
                foreach (DataGridViewCell dataGridViewCell in dataGridViewRow.Cells)
                {
                    CalculateVerdict(dataGridViewCell);
                }
            }
            return true;
        }

        public void ClearAll()
        {
            dataGridView.ClearTestResultTable1();
        }

        public void CheckLicense()
        {
        }

        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow dataGridViewRow in dataGridView.Rows)
            {
                height += dataGridViewRow.Height;
            }

            // Sizes the control to fit the header and all rows, so every offset is shown at once.
            Height = height + 2;
        }

        private void InitDataGridView()
        {
            string[] headerText = { "信号幅度(mV)", "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
            for (int col = 0; col < headerText.Length; col++)
            {
                dataGridView.Columns.Add("col" + headerText[col], headerText[col]);
                dataGridView.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                // The label column gets weight 1.2 against 0.8 for each lead, so it is one and a
                // half times as wide.
                dataGridView.Columns[col].FillWeight = col == 0 ? 1.2f : 0.8f;
                dataGridView.Columns[col].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dataGridView.Columns[0].ReadOnly = true;

            foreach (int dcValue in dcOffset)
            {
                string rowHeader = dcValue.ToString() + "mV";
                dataGridView.Rows.Add(new object[] { rowHeader });
            }
            dataGridView.Columns[0].ReadOnly = true;
            dataGridView.Columns[0].Resizable = DataGridViewTriState.False;
        }

        private void CalculateVerdict(DataGridViewCell cell)
        {
            // Label cells and empty non-reference cells are skipped and keep whatever colour and Tag they had.
            if (cell.ColumnIndex == 0 || ((cell.Value == null || cell.Value.ToString() == "") && cell.RowIndex != 0))
            {
                return;
            }

            // A change to the reference value affects every row below it, so each row in that
            // column is judged again.
            if (cell.RowIndex == 0)
            {
                for (int row = 1; row < dataGridView.RowCount; row++)
                {
                    CalculateVerdict(dataGridView[cell.ColumnIndex, row]);
                }
            }
            else
            {
                var refCell = dataGridView[cell.ColumnIndex, 0];
                if (refCell.Value == null || refCell.Value.ToString() == "")
                {
                    // With no reference value there is nothing to compare against, so the entry is
                    // shown as passing.
                    cell.Style.ForeColor = Color.Black;
                    cell.Tag = 1;
                    return;
                }

                var amplitude = double.Parse(refCell.Value.ToString());
                var measureValue = double.Parse(cell.Value.ToString());
                // For example, a reference of 1000 accepts values from 950 to 1050. A value of
                // 1060 fails and turns red.
                bool pass = measureValue <= amplitude * 1.05 && measureValue >= amplitude * 0.95;
                cell.Style.ForeColor = pass ? Color.Black : Color.Red;
                cell.Tag = pass ? 1 : 0;
            }

        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            sender.ValidateDataGridViewCellDouble(e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            sender.DisableColumn0Selection(e, this);
        }

        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            // The cell that was just edited is judged once editing ends. A reference cell also
            // re-judges its column.
            CalculateVerdict(dataGridView.CurrentCell);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            dataGridView = new DataGridView();
            ((ISupportInitialize)dataGridView).BeginInit();
            SuspendLayout();

            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToResizeRows = false;
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView.Dock = DockStyle.Fill;
            dataGridView.EditMode = DataGridViewEditMode.EditOnKeystroke;
            dataGridView.Location = new Point(3, 0);
            dataGridView.MultiSelect = false;
            dataGridView.Name = "dataGridView";
            dataGridView.RowHeadersVisible = false;
            dataGridView.RowHeadersWidth = 62;
            dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView.RowTemplate.Height = 24;
            dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dataGridView.Size = new Size(676, 402);
            dataGridView.TabIndex = 0;
            dataGridView.CellEndEdit += new DataGridViewCellEventHandler(onDataGridViewCellEndEdit);
            dataGridView.CellEnter += new DataGridViewCellEventHandler(onDataGridViewCellEnter);
            dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(onDataGridViewCellValidating);

            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(dataGridView);
            Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Margin = new Padding(3, 4, 3, 4);
            Name = "TestSettingViewer_YY_1139_4_2_3";
            Padding = new Padding(3, 0, 10, 0);
            Size = new Size(689, 402);

            ((ISupportInitialize)dataGridView).EndInit();
            ResumeLayout(false);
        }
    }
}
