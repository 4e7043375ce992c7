/*
 * Builds a test plan grid from six groups of check boxes (amplitude, pulse width, sync, pulse
 * count, overshoot time and QRS/T), where every combination of the ticked values becomes one row
 * of a bound DataGridView. Each check box change edits the matching value list held in
 * defaultSettings and rebuilds the rows through CreateSampleRows, which reuses any old row that
 * equals a new one so its results survive. A runner reads TestDataList to get the ticked rows from
 * a start point, then calls SelectRow with positions in that list, which checkedRowIndices maps
 * back to grid rows. PreRun and PostRun lock and unlock the inputs around a run, and the XML save
 * and load methods store the check box states and the result cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// Only SelectRow marshals itself onto the UI thread; every other member touches controls
    /// directly and must be called on the thread that owns the control.
    /// </summary>
    public class TestSettingViewer_YY_1079_4_1_4 : UserControl, ITestSettingViewer
    {
        private System.ComponentModel.IContainer components = null;
        Label labelIntervalUnit;
        Label labelWaitTime;
        Label labelQRST;
        Label labelOverShootTime;
        Label labelPulseNumber;
        Label labelBPMSync;
        Label labelPulseDuration;
        Label labelPulseAmp;
        DataGridView dataGridView;
        NumericUpDown numIntervalTime;
        Panel panelSignal;
        CheckBox checkBoxOvershoot50;
        CheckBox checkBoxOvershoot100;
        CheckBox checkBoxQRSTOn;
        CheckBox checkBoxQRSTOff;
        CheckBox checkBoxOvershoot0;
        CheckBox checkBoxOvershoot20;
        CheckBox checkBoxDouble250;
        CheckBox checkBoxOvershoot4;
        CheckBox checkBoxOvershoot10;
        CheckBox checkBoxAmp_neg500;
        CheckBox checkBoxAmp_neg700;
        CheckBox checkBoxAmp700;
        CheckBox checkBoxDuration0_1;
        CheckBox checkBoxDuration0_5;
        CheckBox checkBoxDuration1_0;
        CheckBox checkBoxDuration2_0;
        CheckBox checkBoxSync;
        CheckBox checkBoxAsync;
        CheckBox checkBoxSingle;
        CheckBox checkBoxDouble150;
        CheckBox checkBoxAmp100;
        CheckBox checkBoxAmp_neg300;
        CheckBox checkBoxAmp_neg100;
        CheckBox checkBoxAmp_neg2;
        CheckBox checkBoxAmp500;
        CheckBox checkBoxAmp300;
        CheckBox checkBoxAmp2;
        /// <summary>
        /// Grid column that LoadTestResult starts filling from, and where the selection code puts
        /// the current cell; it must stay in step with the column order the bound row type
        /// produces.
        /// </summary>
        private const int COL_RESULT_INDEX = 7;
        /// <summary>
        /// Replaced by a fresh list on each rebuild in CreateSampleRows, so code holding an old
        /// reference sees a stale or cleared list.
        /// </summary>
        private BindingList<TestData1079_4_1_4> _testDataList = null;
        Button btnCancelAll;
        Button btnSelectAll;

        // 这里要记录一下选中的行数
        List<int> checkedRowIndices;

        /// <summary>
        /// The spinner is limited to 5..999 with a default of 10, and the label beside it shows
        /// seconds.
        /// </summary>
        public int IntervalTime => (int)numIntervalTime.Value ;

        /// <summary>
        /// Each read can show a dialog and move the selection, so read it once per run on the UI
        /// thread.
        /// </summary>
        public List<TestData1079_4_1_4> TestDataList
        {
            get
            {
                // 如果选中了任何行
                int StartIndex = 0;
                if (dataGridView.SelectedRows.Count > 0)
                {
                    // 获取选中的第一行的索引  
                    StartIndex = dataGridView.SelectedRows[0].Index;
                }
                // Only a selection below the first row asks the question; with no selection or row
                // 0 selected the run starts from the top without a prompt.
                if (StartIndex != 0)
                {
                   if (QuanoRa.Program.ShowMessageBox(null, "从当前选项开始？\n\nYes: 当前选项开始\nNo: 从头开始", null,MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                        == DialogResult.No)
                    {
                        StartIndex = 0;

                        // Moving the selection back to row 0 keeps the grid in step with the
                        // chosen start point.
                        dataGridView.Rows[0].Selected = true;
                        dataGridView.CurrentCell = dataGridView.Rows[0].Cells[COL_RESULT_INDEX];
                    }
                }
                // Example: if row 3 is selected and the user answers Yes, rows 0..2 are skipped
                // and only rows from 3 on whose RunOrNot box is ticked are returned.
                var runningList = _testDataList.Skip(StartIndex).Where(item => item.RunOrNot).ToList();
                // Records the grid index of each returned row; continuing the example, if rows 3
                // and 5 are ticked this holds [3, 5], so SelectRow(1) selects grid row 5.
                checkedRowIndices = _testDataList
                    .Select((item, index) => new { Item = item, Index = index })
                    .Where(x => runningList.Contains(x.Item))
                    .Select(x => x.Index)
                    .ToList();
                
                return runningList;
            }
        }
        /// <summary>
        /// The check box handlers edit these lists in place, so they always hold the ticked values.
        /// A value ticked again is put back at its check box position, so row order always matches
        /// the start-up order.
        /// </summary>
        List<double> amplitudes = new List<double> { 2.0, -2.0, 100.0, -100.0, 300.0, -300.0, 500.0, -500.0, 700.0, -700.0 };
        List<double> durations = new List<double> { 0.1, 0.5, 1.0, 2.0 };
        /// <summary>
        /// These strings must equal the check box texts exactly, since the handlers add and remove
        /// values taken from those texts and GetFrequency and GetPacingRate compare against the
        /// first one.
        /// </summary>
        List<string> syncs = new List<string> { "同步", "不同步，设在80bpm" };
        List<string> modes = new List<string> { "单一", "双脉冲 - 超前150ms", "双脉冲 - 超前250ms" };
        /// <summary>
        /// Values here must equal double.Parse of the overshoot check box texts ("0.0" gives 0.0),
        /// or un-ticking a box would not find its value to remove.
        /// </summary>
        List<double> overshoots = new List<double> { 0.0, 4.0, 10.0, 20.0, 50.0, 100.0 };
        public readonly List<string> qrsts = new List<string> { "开", "关" };
        /// <summary>
        /// Holds the six value lists in Parameters order; the handlers index it by parameter number
        /// and cast each entry to List&lt;string&gt; or List&lt;double&gt;.
        /// </summary>
        private List<object> defaultSettings = new List<object>();
        /// <summary>
        /// The order matters: the controls must exist before rows are built, the lists must be
        /// registered before InitSettings, and Tags must be set by InitSettings before
        /// InitCheckBoxEvent, because the designer leaves each Tag empty and the handler parses it
        /// as a number.
        /// </summary>
        public TestSettingViewer_YY_1079_4_1_4()
        {
            InitializeComponent();
            // All check boxes start ticked in the designer, so the first build uses the full
            // lists: 10 x 4 x 2 x 3 x 6 x 2 = 2880 rows.
            InitializeDataGridView();

            defaultSettings.Add(amplitudes);
            defaultSettings.Add(durations);
            defaultSettings.Add(syncs);
            defaultSettings.Add(modes);
            defaultSettings.Add(overshoots);
            defaultSettings.Add(qrsts);
            // Marks the parameters whose lists hold strings; every other parameter's list holds
            // doubles and its check box text is parsed as a number.
            stringParameterIndex = new int[] { (int)Parameters.Sync, (int)Parameters.Mode, (int)Parameters.QRST };
            InitSettings(); 
            InitCheckBoxEvent();
            EnableUI(true);
        }

        public void RecalculateLayout()
        {
        }

        public void PreRun()
        {
            EnableUI(false);
        }

        public void PostRun()
        {
            EnableUI(true);
        }

        /// <summary>
        /// Switches the check boxes, the select-all and cancel-all buttons and the interval. PreRun
        /// and PostRun call it around a run.
        /// </summary>
        public void EnableUI(bool enable)
        {
            foreach (var setting in settings)
            {
                foreach (var checkBox in setting.checkBoxs)
                {
                    checkBox.Enabled = enable;
                }
            }
            btnSelectAll.Enabled = enable;
            btnCancelAll.Enabled = enable;
            numIntervalTime.Enabled = enable;  
        }

        /// <summary>
        /// Any text other than the single-pulse and 150 ms texts falls through to the 250 ms
        /// identifier.
        /// </summary>
        public string GetPulseMode(string mode)
        {
            if (mode.Equals(checkBoxSingle.Text))
                return "SinglePulse";
            else if (mode.Equals(checkBoxDouble150.Text))
                return "DoublePulse-150ms";
            else
                return "DoublePulse-250ms";
        }
        /// <summary>
        /// The sync text gives 1.0; any other text, including the unsynchronised one, gives 0.5.
        /// </summary>
        public double GetFrequency(string sync)
        {
            if (sync.Equals("同步"))
            {
                return 1.0;
            }
            return 0.5;
        }

        /// <summary>
        /// Same test as GetFrequency: the sync text gives 60, anything else 80.
        /// </summary>
        public int GetPacingRate(string sync)
        {
            if (sync.Equals("同步"))
            {
                return 60;
            }

            return 80;
        }

        /// <summary>
        /// Example: 2.0 gives -0.5, -2.0 gives 0.5, 300.0 gives -2.0, and -300.0 falls to the last
        /// branch and gives 2.0.
        /// </summary>
        public double GetOvershootAmplitude(double amplitude)
        {
            if (amplitude == 2.0)
                return -0.5;
            else if (amplitude == -2.0)
                return 0.5;
            else if (amplitude >= 100.0)
                return -2.0;
            else
                return 2.0;
        }

        private delegate void SelectRowHandler(int rowIndex);
        /// <summary>
        /// rowIndex is a position in the list last returned by TestDataList, not a grid row index.
        /// </summary>
        public void SelectRow(int rowIndex)
        {
            if (InvokeRequired)
            {
               // BeginInvoke queues the call and returns at once, so the selection happens later
               // on the UI thread.
               BeginInvoke(new SelectRowHandler(SelectRow), new object[] { rowIndex });
            }
            else
            {
                // Throws if rowIndex is outside the list recorded by the last TestDataList read.
                int realRowIndex = checkedRowIndices[rowIndex];

                // 在DataGridView中选择行
                dataGridView.Rows[realRowIndex].Selected = true;

                // 可选：滚动到选中的行
                dataGridView.CurrentCell = dataGridView.Rows[realRowIndex].Cells[COL_RESULT_INDEX];

                // Clears the old verdict and result of the row about to run.
                dataGridView.CurrentRow.Cells["TestVerdict"].Value = "" ;
                dataGridView.CurrentRow.Cells["Result"].Value = 0 ;

            }
        }

        /// <summary>
        /// Writes each check box state under its report name, then hands the grid and those pairs
        /// to SaveTestResultTable1 to write the result table.
        /// </summary>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement xmlRowRecords = controller.CreateTestResultNode(xmlDoc);

            XmlElement xmlTestResults = xmlDoc.CreateElement("TestResult");
            xmlRowRecords.AppendChild(xmlTestResults);

            Dictionary<string, string> listContent = new Dictionary<string, string>();
            foreach (var setting in settings)
            {
                for (int i = 0; i < setting.checkBoxs.Length; ++i)
                {
                    // Dictionary.Add throws on a repeated key, so report names must be unique
                    // across all six groups.
                    listContent.Add(setting.reportNames[i], setting.checkBoxs[i].Checked.ToString());
                }
            }

            return this.SaveTestResultTable1(dataGridView, controller,xmlDoc, xmlRoot, listContent);
        }

        /// <summary>
        /// Restores check boxes first, which rebuilds the rows, and then copies saved cells into
        /// those rows by position.
        /// </summary>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Cancel all empties every value list and leaves zero rows, and its handler
            // re-attaches the per-box events, so each box ticked below adds its value and rebuilds
            // the grid.
            btnCancelAll.PerformClick();
            foreach (var setting in settings)
            {
                for (int i = 0; i < setting.checkBoxs.Length; ++i)
                {
                    XmlNode xmlReportSettings = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"" + setting.reportNames[i] + "\"]");
                    if (xmlReportSettings != null)
                    {
                        try
                        {
                            // A value that is not "True" or "False" makes bool.Parse throw; the
                            // catch leaves that box unchecked.
                            setting.checkBoxs[i].Checked = bool.Parse(xmlReportSettings.InnerText);
                        }
                        catch(Exception)
                        {

                        }
                    }
                }
            }

           // Commits any cell still in edit mode before cells are overwritten.
           dataGridView.EndEdit();

            XmlNodeList xmlRows = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (xmlRows == null)
            {
                return true;
            }
            int i1 = 0;
            // Saved rows are matched to grid rows by order, so the rows rebuilt from the restored
            // check boxes must come out in the same order as when saved.
            foreach (XmlElement xmlRow in xmlRows)
            {
                for (int j = COL_RESULT_INDEX; j < dataGridView.ColumnCount; ++j)
                {
                    DataGridViewCell cell = dataGridView.Rows[i1].Cells[j];
                    _ = xmlRow.GetAttribute("col" + j);
                    // A missing attribute yields an empty string, so that cell is set to empty
                    // rather than left unchanged.
                    cell.Value = xmlRow.GetAttribute("col" + j);
                }
                i1++;
            }
            return true;
        }

        /// <summary>
        /// Clears results on the row objects only; the check boxes and the row set stay as they
        /// are.
        /// </summary>
        public void ClearAll()
        {
            foreach (var item in _testDataList)
            {
                item.ClearResult();
            }
        }

        public void CheckLicense()
        {
        }

        /// <summary>
        /// Runs once from the constructor, before the check box events are attached.
        /// </summary>
        void InitializeDataGridView()
        {
            _testDataList = new BindingList<TestData1079_4_1_4>();

            CreateSampleRows();

            SetColumnsBehavior();
        }

        void SetColumnMode(DataGridViewColumn cell, bool readOnly)
        {
            cell.ReadOnly = readOnly;
            cell.Resizable = DataGridViewTriState.False;
            cell.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            cell.SortMode = DataGridViewColumnSortMode.Automatic;
        }

        void SetColumnsBehavior()
        {
            // Replaces the generated verdict column with a drop-down holding "", Pass and Fail,
            // bound to the same property and placed last.
            if (dataGridView.Columns.Contains("TestVerdict"))
            {
                dataGridView.Columns.Remove("TestVerdict");
                DataGridViewComboBoxColumn cellColumn = new DataGridViewComboBoxColumn();
                cellColumn.HeaderText = "判定";
                cellColumn.Name = "TestVerdict";
                cellColumn.DataPropertyName = "TestVerdict";
                cellColumn.Items.Add("");
                cellColumn.Items.Add("Pass");
                cellColumn.Items.Add("Fail");
                cellColumn.DefaultCellStyle.NullValue = "";
                dataGridView.Columns.Insert(dataGridView.Columns.Count, cellColumn);
            }

            // Only the run box and the result column stay editable; the parameter columns are
            // read-only.
            if (dataGridView.Columns.Contains("RunOrNot"))
            {
                dataGridView.Columns["RunOrNot"].HeaderText = "";
                SetColumnMode(dataGridView.Columns["RunOrNot"], false);
            }
            if (dataGridView.Columns.Contains("Amplitude"))
            {
                dataGridView.Columns["Amplitude"].HeaderText = "起搏脉冲振幅(mV)";
                SetColumnMode(dataGridView.Columns["Amplitude"], true);
            }
            if (dataGridView.Columns.Contains("Duration"))
            {
                dataGridView.Columns["Duration"].HeaderText = "起搏脉冲宽度(ms)";
                SetColumnMode(dataGridView.Columns["Duration"], true);
            }
            if (dataGridView.Columns.Contains("Sync"))
            {
                dataGridView.Columns["Sync"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridView.Columns["Sync"].FillWeight = 200.0f;
                dataGridView.Columns["Sync"].HeaderText = "心率值与起搏率";
                SetColumnMode(dataGridView.Columns["Sync"], true);
            }
            if (dataGridView.Columns.Contains("Mode"))
            {
                dataGridView.Columns["Mode"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridView.Columns["Mode"].FillWeight = 200.0f;
                dataGridView.Columns["Mode"].HeaderText = "脉冲数";
                SetColumnMode(dataGridView.Columns["Mode"], true);
            }
            if (dataGridView.Columns.Contains("OvershootTime"))
            {
                dataGridView.Columns["OvershootTime"].HeaderText = "过冲时间(ms)";
                SetColumnMode(dataGridView.Columns["OvershootTime"], true);
            }
            if (dataGridView.Columns.Contains("QRST"))
            {
                dataGridView.Columns["QRST"].HeaderText = "QRS/T信号";
                SetColumnMode(dataGridView.Columns["QRST"], true);
            }
            if (dataGridView.Columns.Contains("Result"))
            {
                dataGridView.Columns["Result"].HeaderText = "结果";
                SetColumnMode(dataGridView.Columns["Result"], false);
            }

            if (dataGridView.Columns.Contains("Interval"))
            {
                dataGridView.Columns["Interval"].HeaderText = "改变间格时间";
                SetColumnMode(dataGridView.Columns["Interval"], true);
            }

            // Rows come only from the check boxes, so the user cannot add, delete or resize them.
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToResizeRows = false;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView.EditMode = DataGridViewEditMode.EditOnEnter;
        }

        /// <summary>
        /// Builds the cartesian product of the current value lists, amplitude outermost and QRS/T
        /// innermost; if any list is empty no rows are made.
        /// </summary>
        private void CreateSampleRows()
        {
            var newTestDataList = new BindingList<TestData1079_4_1_4>();
            int index = 0;
            foreach (var amplitude in amplitudes)
            {
                foreach (var duration in durations)
                {
                    foreach (var sync in syncs)
                    {
                        foreach (var mode in modes)
                        {
                            foreach (var overshoot in overshoots)
                            {
                                foreach (var qrst in qrsts)
                                {
                                    var probeRow = new TestData1079_4_1_4(true, amplitude, duration, sync, mode, overshoot, qrst, 0.0, "");
                                    // Reusing an equal old row keeps its run box, result and
                                    // verdict when another box is ticked or un-ticked.
                                    var existing = _testDataList.FirstOrDefault(item => item.Equals(probeRow));
                                    if (existing != null)
                                    {
                                        newTestDataList.Add(existing);
                                    }
                                    else
                                    {
                                        newTestDataList.Add(probeRow);
                                    }
                                    index++;
                                }
                            }
                        }
                    }
                }
            }
            // The reused rows are already in the new list, so clearing the old one does not lose
            // them.
            _testDataList.Clear();
            _testDataList = newTestDataList;
            // Rebinding replaces the grid rows, so grid indices from before the rebuild no longer
            // hold.
            dataGridView.DataSource = _testDataList;

            // 默认选中第一行
            if (_testDataList.Count > 0)
            {
                dataGridView.Rows[0].Selected = true;
            }
        }
        private void InitCheckBoxEvent()
        {
            foreach (var setting in settings)
            {
                foreach (var checkBox in setting.checkBoxs)
                {
                    checkBox.CheckedChanged += onCheckedChanged;
                }
            }
        }

        /// <summary>
        /// Detached during select all and cancel all so the bulk changes rebuild the rows once
        /// instead of once per box.
        /// </summary>
        private void RemoveCheckBoxEvent()
        {
            foreach (var setting in settings)
            {
                foreach (var checkBox in setting.checkBoxs)
                {
                    checkBox.CheckedChanged -= onCheckedChanged;
                }
            }

        }

        // 将参数和设置的索引编码到CheckBox的Tag中
        int EncodeTag(int parameterIndex, int settingIndex)
        {
            // The setting index must stay below 10; for example overshoot (4) with its sixth box
            // (5) encodes to 45 and decodes back to 4 and 5.
            return parameterIndex * 10 + settingIndex;
        }
        // 解码Tag
        void DecodeTag(int tag, out int parameterIndex, out int settingIndex)
        {
            parameterIndex = tag / 10;
            settingIndex = tag % 10;
        }
        /// <summary>
        /// The member order must match both the settings array and the order of lists in
        /// defaultSettings; End gives the count, 6.
        /// </summary>
        private enum Parameters
        {
            Amplitude,
            Duration,
            Sync,
            Mode,
            OvershootTime,
            QRST,
            End
        }
        /// <summary>
        /// One entry per parameter: its check boxes, the report names used in saved XML, and each
        /// box's text as a value, all by the same index.
        /// </summary>
        private class Settings
        {
            public int parametersIndex;
            public CheckBox[] checkBoxs;
            public string[] reportNames;
            public List<string> Values;
            public Settings(int checkBoxLen)
            {
                checkBoxs = new CheckBox[checkBoxLen];
                reportNames = new string[checkBoxLen];
                Values = new List<string>();
            }
        }
        /// <summary>
        /// The check box order in each group must match the order of the matching default list,
        /// since the list order sets the start-up row order.
        /// </summary>
        private void InitSettings()
        {
            settings = new Settings[(int)Parameters.End];

            ///////////////////
            int index = 0;
            settings[index] = new Settings(amplitudes.Count);
            settings[index].parametersIndex = index;
            settings[index].checkBoxs[0] = checkBoxAmp2;
            settings[index].checkBoxs[1] = checkBoxAmp_neg2;
            settings[index].checkBoxs[2] = checkBoxAmp100;
            settings[index].checkBoxs[3] = checkBoxAmp_neg100;
            settings[index].checkBoxs[4] = checkBoxAmp300;
            settings[index].checkBoxs[5] = checkBoxAmp_neg300;
            settings[index].checkBoxs[6] = checkBoxAmp500;
            settings[index].checkBoxs[7] = checkBoxAmp_neg500;
            settings[index].checkBoxs[8] = checkBoxAmp700;
            settings[index].checkBoxs[9] = checkBoxAmp_neg700;

            int j = 0;
            foreach (var checkbox in settings[index].checkBoxs)
            {
                checkbox.Tag = EncodeTag(index, j);
                // For example "-500" becomes "checkbox_neg500" and "2" becomes "checkbox2".
                settings[index].reportNames[j] = "checkbox" + checkbox.Text.Replace("-", "_neg");
                settings[index].Values.Add(checkbox.Text);
                j++;
            }

            /////////////////
            index = (int)Parameters.Duration;
            settings[index] = new Settings(durations.Count);
            settings[index].parametersIndex = index;
            settings[index].checkBoxs[0] = checkBoxDuration0_1;
            settings[index].checkBoxs[1] = checkBoxDuration0_5;
            settings[index].checkBoxs[2] = checkBoxDuration1_0;
            settings[index].checkBoxs[3] = checkBoxDuration2_0;
            j = 0;
            foreach (var checkbox in settings[index].checkBoxs)
            {
                checkbox.Tag = EncodeTag(index, j);
                // For example "0.5" becomes "checkbox0_5"; the overshoot group below uses the same
                // rule, giving names like "checkbox50_0".
                settings[index].reportNames[j] = "checkbox" + checkbox.Text.Replace(".", "_");
                settings[index].Values.Add(checkbox.Text);
                j++;
            }

            ///////////////////
            index = (int)Parameters.Sync;
            settings[index] = new Settings(syncs.Count);
            settings[index].parametersIndex = index;
            settings[index].checkBoxs[0] = checkBoxSync;
            settings[index].checkBoxs[1] = checkBoxAsync;
            j=0;
            foreach (var checkbox in settings[index].checkBoxs)
            {
                checkbox.Tag = EncodeTag(index, j);
                settings[index].Values.Add(checkbox.Text);
                j++;
            }
            // Fixed names are used here instead of names built from the box text.
            settings[index].reportNames[0] = "checkboxSync";
            settings[index].reportNames[1] = "checkboxAsync";

            //////////////////
            index = (int)Parameters.Mode;
            settings[index] = new Settings(modes.Count);
            settings[index].parametersIndex = index;
            settings[index].checkBoxs[0] = checkBoxSingle;
            settings[index].checkBoxs[1] = checkBoxDouble150;
            settings[index].checkBoxs[2] = checkBoxDouble250;
            j = 0;
            foreach (var checkbox in settings[index].checkBoxs)
            {
                checkbox.Tag = EncodeTag(index, j);
                settings[index].Values.Add(checkbox.Text);
                j++;
            }
            settings[index].reportNames[0] = "checkboxSingle";
            settings[index].reportNames[1] = "checkboxDouble150";
            settings[index].reportNames[2] = "checkboxDouble250";

            //////////////////
            index = (int)Parameters.OvershootTime;
            settings[index] = new Settings(overshoots.Count);
            settings[index].parametersIndex = index;
            settings[index].checkBoxs[0] = checkBoxOvershoot0;
            settings[index].checkBoxs[1] = checkBoxOvershoot4; 
            settings[index].checkBoxs[2] = checkBoxOvershoot10; 
            settings[index].checkBoxs[3] = checkBoxOvershoot20; 
            settings[index].checkBoxs[4] = checkBoxOvershoot50;
            settings[index].checkBoxs[5] = checkBoxOvershoot100;

            j = 0;
            foreach (var checkbox in settings[index].checkBoxs)
            {
                checkbox.Tag = EncodeTag(index, j);
                settings[index].reportNames[j] = "checkbox" + checkbox.Text.Replace(".", "_");
                settings[index].Values.Add(checkbox.Text);
                j++;
            }
            ////////////////
            index = (int)Parameters.QRST;
            settings[index] = new Settings(qrsts.Count);
            settings[index].parametersIndex = index;
            settings[index].checkBoxs[0] = checkBoxQRSTOn;
            settings[index].checkBoxs[1] = checkBoxQRSTOff;
            j = 0;
            foreach (var checkbox in settings[index].checkBoxs)
            {
                checkbox.Tag = EncodeTag(index, j);
                settings[index].Values.Add(checkbox.Text);
                j++;
            }
            settings[index].reportNames[0] = "checkboxOn";
            settings[index].reportNames[1] = "checkboxOff";
        }
        int[] stringParameterIndex;
        Settings[] settings;

        /// <summary>
        /// Sets every box to the same state and refills each list from scratch, then rebuilds the
        /// rows once.
        /// </summary>
        private void AllCheckBoxCheckedChanged(bool check)
        {
            // Emptying the old list first means CreateSampleRows finds nothing to reuse, so select
            // all and cancel all drop every earlier result.
            _testDataList.Clear();

            int i = 0;
            List<int> checkIndex = new List<int>();
            foreach (var setting in settings)
            {
                // Refilled in check box order, so a select-all keeps the start-up row order.
                ((System.Collections.IList)defaultSettings[setting.parametersIndex]).Clear();
                i = 0;
                for (; i < setting.checkBoxs.Length; ++i)
                {
                    // Callers detach the handlers first, so this does not trigger a rebuild per
                    // box.
                    setting.checkBoxs[i].Checked = check;

                    int tag = int.Parse(setting.checkBoxs[i].Tag.ToString());
                    int parameterIndex, settingIndex;
                    DecodeTag(tag, out parameterIndex, out settingIndex);

                    bool IsString = false;
                    foreach (var str  in stringParameterIndex)
                    {
                        if (parameterIndex == str)
                        {
                            UpdateParametersList(check, (List<string>)defaultSettings[setting.parametersIndex],
                                setting.Values[i]);
                            IsString = true;
                            break;
                        }
                    }

                    if (IsString == false)
                    {
                        UpdateParametersList(check, (List<double>)defaultSettings[setting.parametersIndex],
                                double.Parse(setting.Values[i]));
                     }
                }
            }
            CreateSampleRows();
        }
        /// <summary>
        /// Adding skips a value already present, and removing a value that is absent does nothing.
        /// </summary>
        private void UpdateParametersList<T>(bool check,List<T> list, T changeValue)
        {
            if (check)
            {
                if (!list.Contains(changeValue))
                    list.Add(changeValue);
            }
            else
            {
                list.Remove(changeValue);
            }
        }
        /// <summary>
        /// Updates one list from the box that changed, restores check box order in that list, then
        /// rebuilds the rows.
        /// </summary>
        private void onCheckedChanged(object sender, EventArgs e)
        {
            bool check = (sender as CheckBox).Checked;
            int tag = int.Parse((sender as CheckBox).Tag.ToString());
            int parameterIndex, settingIndex;
            DecodeTag(tag, out parameterIndex, out settingIndex);

            bool IsString = false;
            foreach (var str in stringParameterIndex)
            {
                if (parameterIndex == str)
                {
                    UpdateParametersList(check, (List<string>)defaultSettings[parameterIndex],
                        settings[parameterIndex].Values[settingIndex]);
                    ((List<string>)defaultSettings[parameterIndex]).Sort((a, b) =>
                        settings[parameterIndex].Values.IndexOf(a).CompareTo(settings[parameterIndex].Values.IndexOf(b)));
                    IsString = true;
                    break;
                }
            }

            if (IsString == false)
            {
                UpdateParametersList(check, (List<double>)defaultSettings[parameterIndex],
                        double.Parse(settings[parameterIndex].Values[settingIndex]));
                ((List<double>)defaultSettings[parameterIndex]).Sort((a, b) =>
                    settings[parameterIndex].Values.FindIndex(v => double.Parse(v) == a)
                        .CompareTo(settings[parameterIndex].Values.FindIndex(v => double.Parse(v) == b)));
            }
            CreateSampleRows();
        }

        /// <summary>
        /// Detach, bulk change, re-attach: without the detach every box would rebuild the grid on
        /// its own.
        /// </summary>
        private void onSelectAllClick(object sender, EventArgs e)
        {
            RemoveCheckBoxEvent();
            AllCheckBoxCheckedChanged(true);
            InitCheckBoxEvent();
        }

        private void onCancelAllClick(object sender, EventArgs e)
        {
            RemoveCheckBoxEvent();
            AllCheckBoxCheckedChanged(false);
            InitCheckBoxEvent();
        }

        private void onIntervalValuehanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: every check box starts ticked with an empty Tag that InitSettings
        /// overwrites, and the interval spinner runs from 5 to 999 with a default of 10.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelSignal = new System.Windows.Forms.Panel();
            this.btnCancelAll = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.checkBoxOvershoot50 = new System.Windows.Forms.CheckBox();
            this.checkBoxOvershoot100 = new System.Windows.Forms.CheckBox();
            this.checkBoxQRSTOn = new System.Windows.Forms.CheckBox();
            this.checkBoxQRSTOff = new System.Windows.Forms.CheckBox();
            this.checkBoxOvershoot0 = new System.Windows.Forms.CheckBox();
            this.checkBoxOvershoot20 = new System.Windows.Forms.CheckBox();
            this.checkBoxDouble250 = new System.Windows.Forms.CheckBox();
            this.checkBoxOvershoot4 = new System.Windows.Forms.CheckBox();
            this.checkBoxOvershoot10 = new System.Windows.Forms.CheckBox();
            this.checkBoxAmp_neg500 = new System.Windows.Forms.CheckBox();
            this.checkBoxAmp_neg700 = new System.Windows.Forms.CheckBox();
            this.checkBoxAmp700 = new System.Windows.Forms.CheckBox();
            this.checkBoxDuration0_1 = new System.Windows.Forms.CheckBox();
            this.checkBoxDuration0_5 = new System.Windows.Forms.CheckBox();
            this.checkBoxDuration1_0 = new System.Windows.Forms.CheckBox();
            this.checkBoxDuration2_0 = new System.Windows.Forms.CheckBox();
            this.checkBoxSync = new System.Windows.Forms.CheckBox();
            this.checkBoxAsync = new System.Windows.Forms.CheckBox();
            this.checkBoxSingle = new System.Windows.Forms.CheckBox();
            this.checkBoxDouble150 = new System.Windows.Forms.CheckBox();
            this.checkBoxAmp100 = new System.Windows.Forms.CheckBox();
            this.checkBoxAmp_neg300 = new System.Windows.Forms.CheckBox();
            this.checkBoxAmp_neg100 = new System.Windows.Forms.CheckBox();
            this.checkBoxAmp_neg2 = new System.Windows.Forms.CheckBox();
            this.labelQRST = new System.Windows.Forms.Label();
            this.labelOverShootTime = new System.Windows.Forms.Label();
            this.labelPulseNumber = new System.Windows.Forms.Label();
            this.labelBPMSync = new System.Windows.Forms.Label();
            this.labelPulseDuration = new System.Windows.Forms.Label();
            this.labelPulseAmp = new System.Windows.Forms.Label();
            this.checkBoxAmp500 = new System.Windows.Forms.CheckBox();
            this.checkBoxAmp300 = new System.Windows.Forms.CheckBox();
            this.checkBoxAmp2 = new System.Windows.Forms.CheckBox();
            this.numIntervalTime = new System.Windows.Forms.NumericUpDown();
            this.labelIntervalUnit = new System.Windows.Forms.Label();
            this.labelWaitTime = new System.Windows.Forms.Label();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.panelSignal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIntervalTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panelSignal
            // 
            this.panelSignal.Controls.Add(this.btnCancelAll);
            this.panelSignal.Controls.Add(this.btnSelectAll);
            this.panelSignal.Controls.Add(this.checkBoxOvershoot50);
            this.panelSignal.Controls.Add(this.checkBoxOvershoot100);
            this.panelSignal.Controls.Add(this.checkBoxQRSTOn);
            this.panelSignal.Controls.Add(this.checkBoxQRSTOff);
            this.panelSignal.Controls.Add(this.checkBoxOvershoot0);
            this.panelSignal.Controls.Add(this.checkBoxOvershoot20);
            this.panelSignal.Controls.Add(this.checkBoxDouble250);
            this.panelSignal.Controls.Add(this.checkBoxOvershoot4);
            this.panelSignal.Controls.Add(this.checkBoxOvershoot10);
            this.panelSignal.Controls.Add(this.checkBoxAmp_neg500);
            this.panelSignal.Controls.Add(this.checkBoxAmp_neg700);
            this.panelSignal.Controls.Add(this.checkBoxAmp700);
            this.panelSignal.Controls.Add(this.checkBoxDuration0_1);
            this.panelSignal.Controls.Add(this.checkBoxDuration0_5);
            this.panelSignal.Controls.Add(this.checkBoxDuration1_0);
            this.panelSignal.Controls.Add(this.checkBoxDuration2_0);
            this.panelSignal.Controls.Add(this.checkBoxSync);
            this.panelSignal.Controls.Add(this.checkBoxAsync);
            this.panelSignal.Controls.Add(this.checkBoxSingle);
            this.panelSignal.Controls.Add(this.checkBoxDouble150);
            this.panelSignal.Controls.Add(this.checkBoxAmp100);
            this.panelSignal.Controls.Add(this.checkBoxAmp_neg300);
            this.panelSignal.Controls.Add(this.checkBoxAmp_neg100);
            this.panelSignal.Controls.Add(this.checkBoxAmp_neg2);
            this.panelSignal.Controls.Add(this.labelQRST);
            this.panelSignal.Controls.Add(this.labelOverShootTime);
            this.panelSignal.Controls.Add(this.labelPulseNumber);
            this.panelSignal.Controls.Add(this.labelBPMSync);
            this.panelSignal.Controls.Add(this.labelPulseDuration);
            this.panelSignal.Controls.Add(this.labelPulseAmp);
            this.panelSignal.Controls.Add(this.checkBoxAmp500);
            this.panelSignal.Controls.Add(this.checkBoxAmp300);
            this.panelSignal.Controls.Add(this.checkBoxAmp2);
            this.panelSignal.Controls.Add(this.numIntervalTime);
            this.panelSignal.Controls.Add(this.labelIntervalUnit);
            this.panelSignal.Controls.Add(this.labelWaitTime);
            this.panelSignal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSignal.Location = new System.Drawing.Point(3, 0);
            this.panelSignal.Name = "panelSignal";
            this.panelSignal.Size = new System.Drawing.Size(948, 254);
            this.panelSignal.TabIndex = 7;
            // 
            // btnCancelAll
            // 
            this.btnCancelAll.Location = new System.Drawing.Point(112, 0);
            this.btnCancelAll.Name = "btnCancelAll";
            this.btnCancelAll.Size = new System.Drawing.Size(78, 24);
            this.btnCancelAll.TabIndex = 47;
            this.btnCancelAll.Text = "全部取消";
            this.btnCancelAll.UseVisualStyleBackColor = true;
            this.btnCancelAll.Click += new System.EventHandler(this.onCancelAllClick);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(0, 0);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(77, 24);
            this.btnSelectAll.TabIndex = 46;
            this.btnSelectAll.Text = "全部选择";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.onSelectAllClick);
            // 
            // checkBoxOvershoot50
            // 
            this.checkBoxOvershoot50.AutoSize = true;
            this.checkBoxOvershoot50.Checked = true;
            this.checkBoxOvershoot50.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOvershoot50.Location = new System.Drawing.Point(358, 160);
            this.checkBoxOvershoot50.Name = "checkBoxOvershoot50";
            this.checkBoxOvershoot50.Size = new System.Drawing.Size(47, 19);
            this.checkBoxOvershoot50.TabIndex = 45;
            this.checkBoxOvershoot50.Tag = "";
            this.checkBoxOvershoot50.Text = "50.0";
            this.checkBoxOvershoot50.UseVisualStyleBackColor = true;
            // 
            // checkBoxOvershoot100
            // 
            this.checkBoxOvershoot100.AutoSize = true;
            this.checkBoxOvershoot100.Checked = true;
            this.checkBoxOvershoot100.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOvershoot100.Location = new System.Drawing.Point(414, 160);
            this.checkBoxOvershoot100.Name = "checkBoxOvershoot100";
            this.checkBoxOvershoot100.Size = new System.Drawing.Size(53, 19);
            this.checkBoxOvershoot100.TabIndex = 44;
            this.checkBoxOvershoot100.Tag = "";
            this.checkBoxOvershoot100.Text = "100.0";
            this.checkBoxOvershoot100.UseVisualStyleBackColor = true;
            // 
            // checkBoxQRSTOn
            // 
            this.checkBoxQRSTOn.AutoSize = true;
            this.checkBoxQRSTOn.Checked = true;
            this.checkBoxQRSTOn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxQRSTOn.Location = new System.Drawing.Point(140, 192);
            this.checkBoxQRSTOn.Name = "checkBoxQRSTOn";
            this.checkBoxQRSTOn.Size = new System.Drawing.Size(39, 19);
            this.checkBoxQRSTOn.TabIndex = 43;
            this.checkBoxQRSTOn.Tag = "";
            this.checkBoxQRSTOn.Text = "开";
            this.checkBoxQRSTOn.UseVisualStyleBackColor = true;
            // 
            // checkBoxQRSTOff
            // 
            this.checkBoxQRSTOff.AutoSize = true;
            this.checkBoxQRSTOff.Checked = true;
            this.checkBoxQRSTOff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxQRSTOff.Location = new System.Drawing.Point(188, 192);
            this.checkBoxQRSTOff.Name = "checkBoxQRSTOff";
            this.checkBoxQRSTOff.Size = new System.Drawing.Size(39, 19);
            this.checkBoxQRSTOff.TabIndex = 42;
            this.checkBoxQRSTOff.Tag = "";
            this.checkBoxQRSTOff.Text = "关";
            this.checkBoxQRSTOff.UseVisualStyleBackColor = true;
            // 
            // checkBoxOvershoot0
            // 
            this.checkBoxOvershoot0.AutoSize = true;
            this.checkBoxOvershoot0.Checked = true;
            this.checkBoxOvershoot0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOvershoot0.Location = new System.Drawing.Point(138, 160);
            this.checkBoxOvershoot0.Name = "checkBoxOvershoot0";
            this.checkBoxOvershoot0.Size = new System.Drawing.Size(41, 19);
            this.checkBoxOvershoot0.TabIndex = 41;
            this.checkBoxOvershoot0.Tag = "";
            this.checkBoxOvershoot0.Text = "0.0";
            this.checkBoxOvershoot0.UseVisualStyleBackColor = true;
            // 
            // checkBoxOvershoot20
            // 
            this.checkBoxOvershoot20.AutoSize = true;
            this.checkBoxOvershoot20.Checked = true;
            this.checkBoxOvershoot20.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOvershoot20.Location = new System.Drawing.Point(294, 160);
            this.checkBoxOvershoot20.Name = "checkBoxOvershoot20";
            this.checkBoxOvershoot20.Size = new System.Drawing.Size(47, 19);
            this.checkBoxOvershoot20.TabIndex = 40;
            this.checkBoxOvershoot20.Tag = "";
            this.checkBoxOvershoot20.Text = "20.0";
            this.checkBoxOvershoot20.UseVisualStyleBackColor = true;
            // 
            // checkBoxDouble250
            // 
            this.checkBoxDouble250.AutoSize = true;
            this.checkBoxDouble250.Checked = true;
            this.checkBoxDouble250.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDouble250.Location = new System.Drawing.Point(533, 128);
            this.checkBoxDouble250.Name = "checkBoxDouble250";
            this.checkBoxDouble250.Size = new System.Drawing.Size(136, 19);
            this.checkBoxDouble250.TabIndex = 39;
            this.checkBoxDouble250.Tag = "";
            this.checkBoxDouble250.Text = "双脉冲 - 超前250ms";
            this.checkBoxDouble250.UseVisualStyleBackColor = true;
            // 
            // checkBoxOvershoot4
            // 
            this.checkBoxOvershoot4.AutoSize = true;
            this.checkBoxOvershoot4.Checked = true;
            this.checkBoxOvershoot4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOvershoot4.Location = new System.Drawing.Point(188, 160);
            this.checkBoxOvershoot4.Name = "checkBoxOvershoot4";
            this.checkBoxOvershoot4.Size = new System.Drawing.Size(41, 19);
            this.checkBoxOvershoot4.TabIndex = 38;
            this.checkBoxOvershoot4.Tag = "";
            this.checkBoxOvershoot4.Text = "4.0";
            this.checkBoxOvershoot4.UseVisualStyleBackColor = true;
            // 
            // checkBoxOvershoot10
            // 
            this.checkBoxOvershoot10.AutoSize = true;
            this.checkBoxOvershoot10.Checked = true;
            this.checkBoxOvershoot10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOvershoot10.Location = new System.Drawing.Point(238, 160);
            this.checkBoxOvershoot10.Name = "checkBoxOvershoot10";
            this.checkBoxOvershoot10.Size = new System.Drawing.Size(47, 19);
            this.checkBoxOvershoot10.TabIndex = 37;
            this.checkBoxOvershoot10.Tag = "";
            this.checkBoxOvershoot10.Text = "10.0";
            this.checkBoxOvershoot10.UseVisualStyleBackColor = true;
            // 
            // checkBoxAmp_neg500
            // 
            this.checkBoxAmp_neg500.AutoSize = true;
            this.checkBoxAmp_neg500.Checked = true;
            this.checkBoxAmp_neg500.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAmp_neg500.Location = new System.Drawing.Point(533, 34);
            this.checkBoxAmp_neg500.Name = "checkBoxAmp_neg500";
            this.checkBoxAmp_neg500.Size = new System.Drawing.Size(49, 19);
            this.checkBoxAmp_neg500.TabIndex = 36;
            this.checkBoxAmp_neg500.Tag = "";
            this.checkBoxAmp_neg500.Text = "-500";
            this.checkBoxAmp_neg500.UseVisualStyleBackColor = true;
            // 
            // checkBoxAmp_neg700
            // 
            this.checkBoxAmp_neg700.AutoSize = true;
            this.checkBoxAmp_neg700.Checked = true;
            this.checkBoxAmp_neg700.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAmp_neg700.Location = new System.Drawing.Point(650, 34);
            this.checkBoxAmp_neg700.Name = "checkBoxAmp_neg700";
            this.checkBoxAmp_neg700.Size = new System.Drawing.Size(49, 19);
            this.checkBoxAmp_neg700.TabIndex = 35;
            this.checkBoxAmp_neg700.Tag = "";
            this.checkBoxAmp_neg700.Text = "-700";
            this.checkBoxAmp_neg700.UseVisualStyleBackColor = true;
            // 
            // checkBoxAmp700
            // 
            this.checkBoxAmp700.AutoSize = true;
            this.checkBoxAmp700.Checked = true;
            this.checkBoxAmp700.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAmp700.Location = new System.Drawing.Point(595, 34);
            this.checkBoxAmp700.Name = "checkBoxAmp700";
            this.checkBoxAmp700.Size = new System.Drawing.Size(44, 19);
            this.checkBoxAmp700.TabIndex = 34;
            this.checkBoxAmp700.Tag = "";
            this.checkBoxAmp700.Text = "700";
            this.checkBoxAmp700.UseVisualStyleBackColor = true;
            // 
            // checkBoxDuration0_1
            // 
            this.checkBoxDuration0_1.AutoSize = true;
            this.checkBoxDuration0_1.Checked = true;
            this.checkBoxDuration0_1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDuration0_1.Location = new System.Drawing.Point(138, 66);
            this.checkBoxDuration0_1.Name = "checkBoxDuration0_1";
            this.checkBoxDuration0_1.Size = new System.Drawing.Size(41, 19);
            this.checkBoxDuration0_1.TabIndex = 33;
            this.checkBoxDuration0_1.Tag = "";
            this.checkBoxDuration0_1.Text = "0.1";
            this.checkBoxDuration0_1.UseVisualStyleBackColor = true;
            // 
            // checkBoxDuration0_5
            // 
            this.checkBoxDuration0_5.AutoSize = true;
            this.checkBoxDuration0_5.Checked = true;
            this.checkBoxDuration0_5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDuration0_5.Location = new System.Drawing.Point(188, 66);
            this.checkBoxDuration0_5.Name = "checkBoxDuration0_5";
            this.checkBoxDuration0_5.Size = new System.Drawing.Size(41, 19);
            this.checkBoxDuration0_5.TabIndex = 32;
            this.checkBoxDuration0_5.Tag = "";
            this.checkBoxDuration0_5.Text = "0.5";
            this.checkBoxDuration0_5.UseVisualStyleBackColor = true;
            // 
            // checkBoxDuration1_0
            // 
            this.checkBoxDuration1_0.AutoSize = true;
            this.checkBoxDuration1_0.Checked = true;
            this.checkBoxDuration1_0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDuration1_0.Location = new System.Drawing.Point(238, 66);
            this.checkBoxDuration1_0.Name = "checkBoxDuration1_0";
            this.checkBoxDuration1_0.Size = new System.Drawing.Size(41, 19);
            this.checkBoxDuration1_0.TabIndex = 31;
            this.checkBoxDuration1_0.Tag = "";
            this.checkBoxDuration1_0.Text = "1.0";
            this.checkBoxDuration1_0.UseVisualStyleBackColor = true;
            // 
            // checkBoxDuration2_0
            // 
            this.checkBoxDuration2_0.AutoSize = true;
            this.checkBoxDuration2_0.Checked = true;
            this.checkBoxDuration2_0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDuration2_0.Location = new System.Drawing.Point(294, 66);
            this.checkBoxDuration2_0.Name = "checkBoxDuration2_0";
            this.checkBoxDuration2_0.Size = new System.Drawing.Size(41, 19);
            this.checkBoxDuration2_0.TabIndex = 30;
            this.checkBoxDuration2_0.Tag = "";
            this.checkBoxDuration2_0.Text = "2.0";
            this.checkBoxDuration2_0.UseVisualStyleBackColor = true;
            // 
            // checkBoxSync
            // 
            this.checkBoxSync.AutoSize = true;
            this.checkBoxSync.Checked = true;
            this.checkBoxSync.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSync.Location = new System.Drawing.Point(138, 96);
            this.checkBoxSync.Name = "checkBoxSync";
            this.checkBoxSync.Size = new System.Drawing.Size(52, 19);
            this.checkBoxSync.TabIndex = 29;
            this.checkBoxSync.Tag = "";
            this.checkBoxSync.Text = "同步";
            this.checkBoxSync.UseVisualStyleBackColor = true;
            // 
            // checkBoxAsync
            // 
            this.checkBoxAsync.AutoSize = true;
            this.checkBoxAsync.Checked = true;
            this.checkBoxAsync.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAsync.Location = new System.Drawing.Point(294, 96);
            this.checkBoxAsync.Name = "checkBoxAsync";
            this.checkBoxAsync.Size = new System.Drawing.Size(141, 19);
            this.checkBoxAsync.TabIndex = 28;
            this.checkBoxAsync.Tag = "";
            this.checkBoxAsync.Text = "不同步，设在80bpm";
            this.checkBoxAsync.UseVisualStyleBackColor = true;
            // 
            // checkBoxSingle
            // 
            this.checkBoxSingle.AutoSize = true;
            this.checkBoxSingle.Checked = true;
            this.checkBoxSingle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSingle.Location = new System.Drawing.Point(138, 128);
            this.checkBoxSingle.Name = "checkBoxSingle";
            this.checkBoxSingle.Size = new System.Drawing.Size(52, 19);
            this.checkBoxSingle.TabIndex = 27;
            this.checkBoxSingle.Tag = "";
            this.checkBoxSingle.Text = "单一";
            this.checkBoxSingle.UseVisualStyleBackColor = true;
            // 
            // checkBoxDouble150
            // 
            this.checkBoxDouble150.AutoSize = true;
            this.checkBoxDouble150.Checked = true;
            this.checkBoxDouble150.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDouble150.Location = new System.Drawing.Point(294, 128);
            this.checkBoxDouble150.Name = "checkBoxDouble150";
            this.checkBoxDouble150.Size = new System.Drawing.Size(136, 19);
            this.checkBoxDouble150.TabIndex = 26;
            this.checkBoxDouble150.Tag = "";
            this.checkBoxDouble150.Text = "双脉冲 - 超前150ms";
            this.checkBoxDouble150.UseVisualStyleBackColor = true;
            // 
            // checkBoxAmp100
            // 
            this.checkBoxAmp100.AutoSize = true;
            this.checkBoxAmp100.Checked = true;
            this.checkBoxAmp100.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAmp100.Location = new System.Drawing.Point(238, 34);
            this.checkBoxAmp100.Name = "checkBoxAmp100";
            this.checkBoxAmp100.Size = new System.Drawing.Size(44, 19);
            this.checkBoxAmp100.TabIndex = 25;
            this.checkBoxAmp100.Tag = "";
            this.checkBoxAmp100.Text = "100";
            this.checkBoxAmp100.UseVisualStyleBackColor = true;
            // 
            // checkBoxAmp_neg300
            // 
            this.checkBoxAmp_neg300.AutoSize = true;
            this.checkBoxAmp_neg300.Checked = true;
            this.checkBoxAmp_neg300.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAmp_neg300.Location = new System.Drawing.Point(414, 34);
            this.checkBoxAmp_neg300.Name = "checkBoxAmp_neg300";
            this.checkBoxAmp_neg300.Size = new System.Drawing.Size(49, 19);
            this.checkBoxAmp_neg300.TabIndex = 24;
            this.checkBoxAmp_neg300.Tag = "";
            this.checkBoxAmp_neg300.Text = "-300";
            this.checkBoxAmp_neg300.UseVisualStyleBackColor = true;
            // 
            // checkBoxAmp_neg100
            // 
            this.checkBoxAmp_neg100.AutoSize = true;
            this.checkBoxAmp_neg100.Checked = true;
            this.checkBoxAmp_neg100.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAmp_neg100.Location = new System.Drawing.Point(294, 34);
            this.checkBoxAmp_neg100.Name = "checkBoxAmp_neg100";
            this.checkBoxAmp_neg100.Size = new System.Drawing.Size(49, 19);
            this.checkBoxAmp_neg100.TabIndex = 23;
            this.checkBoxAmp_neg100.Tag = "";
            this.checkBoxAmp_neg100.Text = "-100";
            this.checkBoxAmp_neg100.UseVisualStyleBackColor = true;
            // 
            // checkBoxAmp_neg2
            // 
            this.checkBoxAmp_neg2.AutoSize = true;
            this.checkBoxAmp_neg2.Checked = true;
            this.checkBoxAmp_neg2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAmp_neg2.Location = new System.Drawing.Point(188, 34);
            this.checkBoxAmp_neg2.Name = "checkBoxAmp_neg2";
            this.checkBoxAmp_neg2.Size = new System.Drawing.Size(37, 19);
            this.checkBoxAmp_neg2.TabIndex = 22;
            this.checkBoxAmp_neg2.Tag = "";
            this.checkBoxAmp_neg2.Text = "-2";
            this.checkBoxAmp_neg2.UseVisualStyleBackColor = true;
            // 
            // labelQRST
            // 
            this.labelQRST.AutoSize = true;
            this.labelQRST.Location = new System.Drawing.Point(0, 196);
            this.labelQRST.Name = "labelQRST";
            this.labelQRST.Size = new System.Drawing.Size(67, 15);
            this.labelQRST.TabIndex = 21;
            this.labelQRST.Text = "QRS/T信号";
            // 
            // labelOverShootTime
            // 
            this.labelOverShootTime.AutoSize = true;
            this.labelOverShootTime.Location = new System.Drawing.Point(0, 164);
            this.labelOverShootTime.Name = "labelOverShootTime";
            this.labelOverShootTime.Size = new System.Drawing.Size(86, 15);
            this.labelOverShootTime.TabIndex = 20;
            this.labelOverShootTime.Text = "过冲时间 (ms)";
            // 
            // labelPulseNumber
            // 
            this.labelPulseNumber.AutoSize = true;
            this.labelPulseNumber.Location = new System.Drawing.Point(0, 132);
            this.labelPulseNumber.Name = "labelPulseNumber";
            this.labelPulseNumber.Size = new System.Drawing.Size(46, 15);
            this.labelPulseNumber.TabIndex = 19;
            this.labelPulseNumber.Text = "脉冲数";
            // 
            // labelBPMSync
            // 
            this.labelBPMSync.AutoSize = true;
            this.labelBPMSync.Location = new System.Drawing.Point(0, 100);
            this.labelBPMSync.Name = "labelBPMSync";
            this.labelBPMSync.Size = new System.Drawing.Size(98, 15);
            this.labelBPMSync.TabIndex = 18;
            this.labelBPMSync.Text = "心率值与起搏率";
            // 
            // labelPulseDuration
            // 
            this.labelPulseDuration.AutoSize = true;
            this.labelPulseDuration.Location = new System.Drawing.Point(0, 68);
            this.labelPulseDuration.Name = "labelPulseDuration";
            this.labelPulseDuration.Size = new System.Drawing.Size(112, 15);
            this.labelPulseDuration.TabIndex = 17;
            this.labelPulseDuration.Text = "起搏脉冲宽度 (ms)";
            // 
            // labelPulseAmp
            // 
            this.labelPulseAmp.AutoSize = true;
            this.labelPulseAmp.Location = new System.Drawing.Point(0, 36);
            this.labelPulseAmp.Name = "labelPulseAmp";
            this.labelPulseAmp.Size = new System.Drawing.Size(114, 15);
            this.labelPulseAmp.TabIndex = 16;
            this.labelPulseAmp.Text = "起搏脉冲振幅 (mV)";
            // 
            // checkBoxAmp500
            // 
            this.checkBoxAmp500.AutoSize = true;
            this.checkBoxAmp500.Checked = true;
            this.checkBoxAmp500.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAmp500.Location = new System.Drawing.Point(476, 34);
            this.checkBoxAmp500.Name = "checkBoxAmp500";
            this.checkBoxAmp500.Size = new System.Drawing.Size(44, 19);
            this.checkBoxAmp500.TabIndex = 15;
            this.checkBoxAmp500.Tag = "";
            this.checkBoxAmp500.Text = "500";
            this.checkBoxAmp500.UseVisualStyleBackColor = true;
            // 
            // checkBoxAmp300
            // 
            this.checkBoxAmp300.AutoSize = true;
            this.checkBoxAmp300.Checked = true;
            this.checkBoxAmp300.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAmp300.Location = new System.Drawing.Point(358, 34);
            this.checkBoxAmp300.Name = "checkBoxAmp300";
            this.checkBoxAmp300.Size = new System.Drawing.Size(44, 19);
            this.checkBoxAmp300.TabIndex = 14;
            this.checkBoxAmp300.Tag = "";
            this.checkBoxAmp300.Text = "300";
            this.checkBoxAmp300.UseVisualStyleBackColor = true;
            // 
            // checkBoxAmp2
            // 
            this.checkBoxAmp2.AutoSize = true;
            this.checkBoxAmp2.Checked = true;
            this.checkBoxAmp2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAmp2.Location = new System.Drawing.Point(138, 34);
            this.checkBoxAmp2.Name = "checkBoxAmp2";
            this.checkBoxAmp2.Size = new System.Drawing.Size(32, 19);
            this.checkBoxAmp2.TabIndex = 13;
            this.checkBoxAmp2.Tag = "";
            this.checkBoxAmp2.Text = "2";
            this.checkBoxAmp2.UseVisualStyleBackColor = true;
            // 
            // numIntervalTime
            // 
            this.numIntervalTime.Location = new System.Drawing.Point(140, 220);
            this.numIntervalTime.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numIntervalTime.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numIntervalTime.Name = "numIntervalTime";
            this.numIntervalTime.Size = new System.Drawing.Size(54, 23);
            this.numIntervalTime.TabIndex = 12;
            this.numIntervalTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numIntervalTime.ValueChanged += new System.EventHandler(this.onIntervalValuehanged);
            // 
            // labelIntervalUnit
            // 
            this.labelIntervalUnit.AutoSize = true;
            this.labelIntervalUnit.Location = new System.Drawing.Point(196, 223);
            this.labelIntervalUnit.Name = "labelIntervalUnit";
            this.labelIntervalUnit.Size = new System.Drawing.Size(12, 15);
            this.labelIntervalUnit.TabIndex = 9;
            this.labelIntervalUnit.Text = "s";
            // 
            // labelWaitTime
            // 
            this.labelWaitTime.AutoSize = true;
            this.labelWaitTime.Location = new System.Drawing.Point(0, 228);
            this.labelWaitTime.Name = "labelWaitTime";
            this.labelWaitTime.Size = new System.Drawing.Size(85, 15);
            this.labelWaitTime.TabIndex = 8;
            this.labelWaitTime.Text = "改变间格时间";
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(3, 254);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(948, 255);
            this.dataGridView.TabIndex = 8;
            // 
            // TestSettingViewer_YY_1079_4_1_4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelSignal);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1079_4_1_4";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(961, 509);
            this.panelSignal.ResumeLayout(false);
            this.panelSignal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIntervalTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
