/*
 * A WinForms user control with a grid where the user enters a measured value for each row lead
 * under each output-lead column, and each entry is judged against a fraction of the amplitude
 * setting. The constructor adds the fixed rows, greys out the cells that take no entry, and tags
 * each column with a code for its output leads. The selected cell decides what TestLeadText,
 * OutputLeadText and GetOutputLeads report. SaveTestResult writes the settings, column headers and
 * cell values to XML. LoadTestResult refills the cells, matching Result elements to rows by their
 * order, and recomputes each verdict from the current amplitude.
 */
namespace MivoZa
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Xml;
    using System.Drawing;

    public partial class TestSettingViewer_IEC_60601_2_25_201_12_4_106_2 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// A fraction of Amplitude, not a percentage. A value passes when it is at most Amplitude ×
        /// 0.2.
        /// </summary>
        const double PASS_RANGE = 0.200;  // 20%

        /// <summary>
        /// Assigned in order to grid columns 1 to 9 as their Tag. A code above 8 packs two indexes
        /// into outputLeadTexts, tens digit and units digit, which GetOutputLeads splits apart.
        /// </summary>
        int[] outputLeads = new int[]{32, 30, 31, 3, 4, 5, 6, 7, 8, };
        string[] outputLeadTexts = new string[]{"RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6", };

        public TestSettingViewer_IEC_60601_2_25_201_12_4_106_2()
        {
            InitializeComponent();

            // Rows are added with only their name cell filled. SetNotUseCell and TestLeadText rely
            // on this exact row order: I, III, II, V1 to V6.
            dataGridView.Rows.Add(new object[]{"I"});
            dataGridView.Rows.Add(new object[]{"III"});
            dataGridView.Rows.Add(new object[]{"II"});
            dataGridView.Rows.Add(new object[]{"V1"});
            dataGridView.Rows.Add(new object[]{"V2"});
            dataGridView.Rows.Add(new object[]{"V3"});
            dataGridView.Rows.Add(new object[]{"V4"});
            dataGridView.Rows.Add(new object[]{"V5"});
            dataGridView.Rows.Add(new object[]{"V6"});

            // This must run after the rows exist, because it marks cells by row and column index
            // and then selects row 0, column 1.
            SetNotUseCell();

            // Column 0 holds the row names and gets no tag. Column i receives outputLeads[i-1], so
            // the nine codes cover the nine lead columns.
            for (int i = 1; i < dataGridView.ColumnCount; i++){
                dataGridView.Columns[i].Tag = outputLeads[i-1];
            }

            EnableUI(true);

        }

        /// <summary>
        /// Sizes the control to the header, every row and the parameter panel, so the whole grid
        /// shows without a scrollbar.
        /// </summary>
        public void RecalculateLayout(){
            int h = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows){
                h += row.Height;
            }
            this.Height = panelParameter.Height + h + 2;

        }

        public double Frequency{
            get{
                return (double)numFreq.Value;
            }
        }

        /// <summary>
        /// This is read from the hidden numAmp control. It sets the pass limit in CalculateVerdict
        /// and is written into the saved settings.
        /// </summary>
        public double Amplitude{
            get{
                return (double)numAmp.Value;
            }
        }

        public string TestLeadText{
            get{

                if (dataGridView.CurrentCell == null){
                    return "";
                }

                // The column index minus one is used as a row index, pairing output column k with
                // row k-1. For example, column 4 (V1) gives row 3 ("V1").
                var row = dataGridView.CurrentCell.ColumnIndex - 1;
                var lead = dataGridView.Rows[row].Cells[0].Value.ToString();


                // For a precordial column, the text lists the limb leads and every V lead except
                // the one under test. Column 4 gives row 3, so the result is "I, II, III, V2, V3,
                // V4, V5, V6".
                if (row >= 3){
                    lead = "I, II, III";
                    for (int col = 3; col <=8; ++col){
                        if (row != col){
                            lead += ", ";
                            lead += outputLeadTexts[col];
                        }
                    }
                }

                return lead;
                
            }
        }

        public string OutputLeadText{
            get{

                if (dataGridView.CurrentCell == null){
                    return "";
                }

                return dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].HeaderText;
            }
        }

        public void EnableUI(bool enable){
            dataGridView.Enabled = enable;
        }

        void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e){

            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
           
        }

        public bool GetOutputLeads(out string lead1, out string lead2){

            lead1 = "off";
            lead2 = "off";

            int leadIndex1 = -1;
            int leadIndex2 = -1;

            if (dataGridView.CurrentCell == null){
                return false;
            }

            // The column tag decides the output leads. For example, tag 32 gives index 2 (LL) for
            // lead1 and index 3 (V1) for lead2. Tag 5 gives V3 for both leads.
            int tag = (int) dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Tag;

            if (tag > 8){

                leadIndex1 = tag % 10;
                leadIndex2 = tag / 10;

                lead2 = outputLeadTexts[leadIndex2];
            }
            else{
                leadIndex1 = tag;
                lead2 = outputLeadTexts[leadIndex1];
            }

            lead1 = outputLeadTexts[leadIndex1];

            return true;

        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot){

            var controllerNode = controller.CreateTestResultNode(xmlDoc);
            var resultNode = xmlDoc.CreateElement("TestResult");

            controllerNode.AppendChild(resultNode);

            var settings = new Dictionary<string, string>{
                {"frequency", Frequency.ToString()},
                {"amplitude", Amplitude.ToString()},
            };

            resultNode.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));

            var columns = xmlDoc.CreateElement("Columns");

            for (int i = 0; i < dataGridView.ColumnCount; ++i){
                var elem = xmlDoc.CreateElement("Column");
                elem.SetAttribute("name", dataGridView.Columns[i].HeaderText);
                columns.AppendChild(elem);
            }

            resultNode.AppendChild(columns);

            // Commits any edit in progress, so the value being typed is included in the saved
            // results.
            dataGridView.EndEdit();

            var results = xmlDoc.CreateElement("Results");

            for (int i = 0; i < dataGridView.RowCount; ++i){
                var result = xmlDoc.CreateElement("Result");
                result.SetAttribute("name", dataGridView.Rows[i].Cells[0].Value.ToString());
                for (int j = 1; j < dataGridView.ColumnCount; ++j){
                    var cell = dataGridView.Rows[i].Cells[j];
                    // Read-only cells are saved as "--" so the loader can skip them. Editable
                    // cells with no value get no attribute at all.
                    if (cell.ReadOnly){
                        result.SetAttribute("index" + j.ToString(), "--");
                    }
                    else{
                        if (cell.Value != null){
                            result.SetAttribute("index" + j.ToString(), cell.Value.ToString());

                            if (cell.Tag != null){
                                // The verdict comes from the Tag that CalculateVerdict stores: 1
                                // means pass, and anything else means fail.
                                result.SetAttribute("verdict" + j.ToString(), ((int)cell.Tag == 1) ? "True" : "Fail");
                            }
                        }
                    }
                }
                results.AppendChild(result);
            }

            resultNode.AppendChild(results);

            xmlRoot.AppendChild(controllerNode);

            return true;

        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot){

            var results = xmlRoot.SelectNodes("./TestResult/Results/Result");

            if (results == null){
                return true;
            }

            // Result elements are matched to grid rows by position, not by their name attribute.
            var i = 0;
            foreach (XmlElement elem in results){

                for (int j = 1; j < dataGridView.ColumnCount; ++j){

                    var cell = dataGridView.Rows[i].Cells[j];

                    // A missing attribute reads as an empty string, not "--". That cell is then
                    // set to empty, and CalculateVerdict leaves its style alone.
                    if (elem.GetAttribute("index"+j.ToString()) != "--"){
                        cell.Value = elem.GetAttribute("index"+j.ToString());
                        // Verdicts are recomputed with the current Amplitude rather than read from
                        // the saved verdict attributes.
                        CalculateVerdict(cell);
                    }
                }

                ++i;

            }

            return true;
        }

        public void ClearAll(){
            dataGridView.ClearTestResultTable1();
        }

        public void CheckLicense(){
            numAmp.Value = 2.5M;
            numFreq.Value = 30M;
            EnableUI(true);
        }

        void SetNotUseCell(){

            for (int j = 0; j < dataGridView.ColumnCount; ++j){
                for (int i = 0; i < dataGridView.RowCount; ++i){
                    var cell = dataGridView.Rows[i].Cells[j];
                    // Columns 1 to 3 are editable only in rows 0, 1 and 2 respectively. Columns 4
                    // to 9 are greyed only where their own V lead meets the same V-lead row.
                    if (((i != 0) && (j == 1)) ||
                        ((i != 1) && (j == 2)) ||
                        ((i != 2) && (j == 3)) ||
                        ((i == 3) && (j == 4)) ||
                        ((i == 4) && (j == 5)) ||
                        ((i == 5) && (j == 6)) ||
                        ((i == 6) && (j == 7)) ||
                        ((i == 7) && (j == 8)) ||
                        ((i == 8) && (j == 9))){
                        cell.ReadOnly = true;
                        cell.Style.BackColor = Color.LightGray;
                        cell.Style.SelectionBackColor = Color.LightGray;
                        // Keeping the selection colours equal to the normal ones means a greyed
                        // cell does not look selected.
                        cell.Style.SelectionForeColor = cell.Style.ForeColor;
                    }
                }
            }

            dataGridView.CurrentCell = dataGridView.Rows[0].Cells[1];
        }

        bool CalculateVerdict(DataGridViewCell cell){

            if (cell.Value == null){
                return false;
            }

            // An empty or missing value returns false without changing the cell's colour or Tag.
            // Any earlier verdict stays.
            if (cell.Value.ToString() == ""){
                return false;
            }

            // double.Parse uses the current culture. With Amplitude 2.5 the limit is 0.5, so "0.4"
            // passes (black, Tag 1) and "0.6" fails (red, Tag 0).
            bool pass = (double.Parse(cell.Value.ToString()) <= (Amplitude * PASS_RANGE));  

            if (cell != null){
                cell.Style.ForeColor = pass ? Color.Black : Color.Red;
                cell.Tag = pass ? 1 : 0;
            }

            return pass;
        }

        void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e){
            // The name column is never a target. The move to column 1 of the same row is posted
            // with BeginInvoke, so it runs after the current cell-change event has finished
            // instead of changing CurrentCell inside it.
            if ((e.ColumnIndex == 0) && (e.RowIndex < dataGridView.Rows.Count)){
                BeginInvoke(new Action(
                    () => dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1]
                ));
            }

            // When a greyed cell is entered, a deferred search moves selection to the first
            // editable row in that column. For example, entering column 1 at row 5 moves to row 0.
            if (dataGridView.CurrentCell.ReadOnly){
                BeginInvoke(new Action(
                    delegate(){
                        for (int i = 0; i < dataGridView.RowCount; ++i){
                            if (!dataGridView[e.ColumnIndex, i].ReadOnly){
                                dataGridView.CurrentCell = dataGridView[e.ColumnIndex, i];
                                break;
                            }
                        }
                    }
                ));

            }

        }
            
        void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e){
            if (dataGridView.CurrentCell == null){
                return;
            }

            // Recolours the cell and updates its verdict Tag as soon as editing ends, so
            // SaveTestResult sees the new verdict.
            CalculateVerdict(dataGridView.CurrentCell);

        }

        void onAmpValueChanged(object sender, EventArgs e){
        }

    }
}
