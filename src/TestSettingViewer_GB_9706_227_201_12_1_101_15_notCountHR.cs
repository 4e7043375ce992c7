/*
 * A grid control picks one QRS test setting from the current cell and records pass or fail marks
 * per cell. Rows are QRS width and amplitude pairs, and columns are heart rates read from the
 * header text. The current cell feeds QRSDuration, QRSAmplitude and Frequency. Edited cells get a
 * colour and a Tag (1 pass, 0 fail) from CalculateVerdict. Saving and loading hand the grid to
 * table helpers, and loading recolours every cell afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_227_201_12_1_101_15_notCountHR : UserControl, ITestSettingViewer
    {

        const string NOT_SHOW = "--";

        /// <summary>
        /// These lists are index-aligned with the rows added in the constructor, so row i means
        /// durations[i] and amplitudes[i]; for example, row 3 is 10 ms and 1 mV. Keep both lists in
        /// step with the row labels.
        /// </summary>
        List<int> durations = new List<int>() { 70, 100, 120, 10 };
        List<double> amplitudes = new List<double>() { 0.15, 0.15, 0.15, 1};

   
        public double QRSDuration
        {
            get {
                if (dataGridView.CurrentCell == null) return 40;
                
                return durations[dataGridView.CurrentCell.RowIndex];
            }
        }

        public double QRSAmplitude
        {
            get
            {
                if (dataGridView.CurrentCell == null) return 0.15;
                return amplitudes[dataGridView.CurrentCell.RowIndex];
            }
        }

        public double Frequency
        {

            get
            {

                if (dataGridView.CurrentCell == null)
                    return 30d;
                // Takes the integer before the first space of the column header and divides it by
                // 60. For example, "120 BPM" gives 120 / 60.0 = 2.0.
                return (int.Parse(dataGridView.CurrentCell.OwningColumn.HeaderText.Split(' ')[0].ToString())) / 60.0;
            }
        }

        public TestSettingViewer_GB_9706_227_201_12_1_101_15_notCountHR()
        {
            InitializeComponent();

            dataGridView.Rows.Add("70 ms, 0.15 mV");
            dataGridView.Rows.Add("100 ms, 0.15 mV");
            dataGridView.Rows.Add("120 ms, 0.15 mV");
            dataGridView.Rows.Add("10 ms, 1 mV");
            dataGridView.CellEnter += onDataGridViewCellEnter;
            dataGridView.CellEndEdit += onDataCellEndEdit;
            dataGridView.CellValidating += onDataGridViewCellValidating;

            // This is set after the handlers are attached, so CellEnter fires for it. It starts on
            // 70 ms, 0.15 mV at 30 BPM, which gives a Frequency of 0.5.
            dataGridView.CurrentCell = dataGridView.Rows[0].Cells[1];
            EnableUI(true);
        }

        public void RecalculateLayout()
        {
            int sumHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                sumHeight += row.Height;
            }
            // For example, a 25-pixel header and four 24-pixel rows give 25 + 96 + 2 = 123.
            this.Height = sumHeight + 2;  //Determine the height of the table control according to the actual table height
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement testrecord = controller.CreateTestResultNode(xmlDoc);
            XmlElement TestResult = xmlDoc.CreateElement("TestResult");
            testrecord.AppendChild(TestResult);
            // The result comes from the table helper alone; the TestResult element added above
            // stays empty.
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot)) return false;
           
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Recolouring here makes the loaded values show the same marks they had when
                    // edited.
                    CalculateVerdict(cell);
                }
            }

            return true;
        }

        public void EnableUI(bool enable)
        {
            
        }

        public void ClearAll()
        {
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (row.Cells == null) return;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Column 0 holds the row labels, so it is left untouched.
                    if (cell.ColumnIndex == 0) continue;
                    cell.Style.ForeColor = Color.Black;
                    cell.Tag = 1;
                    cell.Value = "";
                }
            }
        }

        public void CheckLicense()
        {

        }

        private int CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0 || cell == null || cell.Value == null || cell.Value.ToString() == "") return 0;

            // A cell passes only when it holds "--". Any other non-empty text, including a number,
            // turns red with Tag 0.
            bool passed = cell.Value.ToString().Equals(NOT_SHOW);
            if (cell != null)
            {
                cell.Style.ForeColor = passed ? Color.Black : Color.Red;
                cell.Tag = passed ? 1 : 0;
            }

            return passed ? 1 : 0;
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            sender.DisableColumn0Selection(e, this);
        }
       
        void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Nothing is marked while the edited cell is empty.
            if (dataGridView.CurrentCell.Value == null) return;
            double output = 0;
            // Text that does not parse as a number becomes "--" and so counts as passed. For
            // example, "abc" turns black, while "72" stays as typed and turns red.
            if (!double.TryParse(dataGridView.CurrentCell.Value.ToString(), out output))
            {
                dataGridView.CurrentCell.Value = NOT_SHOW;
            }
            CalculateVerdict(dataGridView.CurrentCell);
        }
    }
}
