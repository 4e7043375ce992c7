/*
 * Presents a grid of pacing-pulse test rows together with checkboxes for six parameters
 * (amplitude, width, sync, pulse count, overshoot time, QRS/T). It also runs the save, load and
 * row-jump hooks of the test-setting viewer interface. Each checkbox adds its value to, or removes
 * it from, that parameter's list in defaultSettings. CreateSampleRows then rebuilds the grid as
 * every combination of the checked values, keeping rows that already existed. Before a run,
 * TestDataList picks the checked rows and records where each sits in the grid; SelectRow later
 * relies on that map to jump to the row being tested. Settings and grid results are written to and
 * read from XML under fixed per-checkbox report names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// GB 9706.227-2021+GB 9706.201-2020+IEC 60601-2-12-2020+IEC 60601-2-30-2017/EN+UL 60601-2-12
    /// </summary>
    public partial class TestSettingViewer_GB_9706_227_201_12_1_101_13 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Groups the checkboxes of one parameter. The arrays and Values are indexed in step, so
        /// entry i of each refers to the same option.
        /// </summary>
        private class Settings
        {
            /// <summary>
            /// Index of this parameter in the Parameters enum; it equals the parameter part of each
            /// of its checkboxes' tags.
            /// </summary>
            public int parametersIndex;
            /// <summary>
            /// Checkboxes in the same order as the parameter's full option list, which is also the
            /// order of the setting index encoded in each tag.
            /// </summary>
            public CheckBox[] checkBoxs;
            /// <summary>
            /// XML setting names used by SaveTestResult and LoadTestResult. They must be unique
            /// across all parameters, because SaveTestResult adds them as dictionary keys.
            /// </summary>
            public string[] reportNames;
            /// <summary>
            /// Checkbox texts taken in InitSettings. They are compared with, or parsed into, the
            /// entries of the defaultSettings lists, so each text must match its option-list value.
            /// </summary>
            public List<string> Values;

            /// <summary>
            /// Allocates the arrays with one slot per option; InitSettings fills every slot before
            /// any loop reads them.
            /// </summary>
            public Settings(int checkBoxLen)
            {
                checkBoxs = new CheckBox[checkBoxLen];
                reportNames = new string[checkBoxLen];
                Values = new List<string>();
            }
        }

        /// <summary>
        /// 起搏脉冲设置参数索引
        /// </summary>
        private enum Parameters
        {
            /// <summary>
            /// 起搏脉冲振幅
            /// </summary>
            Amplitude = 0,
            /// <summary>
            /// 起搏脉冲宽度
            /// </summary>
            Duration,
            /// <summary>
            /// 心率值与起搏率
            /// </summary>
            Sync,
            /// <summary>
            /// 脉冲数
            /// </summary>
            Mode,
            /// <summary>
            /// 过冲时间
            /// </summary>
            OvershootTime,
            /// <summary>
            /// QRS/T signal on or off.
            /// </summary>
            QRST,
            /// <summary>
            /// Count of parameters; sizes the settings array. It must stay last so that it equals
            /// the number of parameters.
            /// </summary>
            End,
        }

        /// <summary>
        /// Column index of the first result column. LoadTestResult restores cells from this column
        /// onward, and row selection puts the current cell here.
        /// </summary>
        const int COL_RESULT_INDEX = 7;

        /// <summary>
        /// Rows bound to the grid. CreateSampleRows swaps in a new list each time it runs, so hold
        /// no long-lived reference to an old instance.
        /// </summary>
        BindingList<TestData227_13> _testDataList;

        /// <summary>
        /// Maps a position in the last list returned by TestDataList to its grid row index. It
        /// stays null until that getter has been read once.
        /// </summary>
        List<int> checkedRowIndices;
        /// <summary>
        /// Lets SelectRow re-post itself to the UI thread through BeginInvoke.
        /// </summary>
        delegate void SelectRowHandler(int rowIndex);

        /// <summary>
        /// Full option lists. Their order sets the order of the rows and of the checkboxes in
        /// InitSettings; the numeric and string values must equal the matching checkbox texts.
        /// </summary>
        private List<double> amplitudes = new List<double>() { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 };
        private List<double> durations = new List<double>() { 0.1, 0.5, 1.0, 2.0 };
        private List<string> syncs = new List<string>() { "同步", "不同步，设在80bpm" };
        private List<string> modes = new List<string>() { "单一", "双脉冲 - 超前150ms", "双脉冲 - 超前250ms" };
        private List<double> overshoots = new List<double>() { 0.0, 4.0, 10.0, 20.0, 50.0, 100.0 };
        private List<string> qrsts = new List<string>() { "开", "关" };
        /// <summary>
        /// Currently checked values per parameter, indexed by the Parameters enum. Double lists
        /// hold numeric parameters and string lists hold Sync, Mode and QRST. The constructor
        /// starts them as copies of the full lists, matching the designer's all-checked boxes.
        /// </summary>
        private List<object> defaultSettings = new List<object>();

        private const double PASS_RANGE = 3;
        /// <summary>
        /// Parameter indices whose values are kept as strings; every other parameter's checkbox
        /// text is parsed as a double.
        /// </summary>
        private int[] stringParameterIndex;

        /// <summary>
        /// The designer limits this control to 5 through 999 with a default of 10, so the cast
        /// never truncates a fraction.
        /// </summary>
        public int IntervalTime { get { return (int)numIntervalTime.Value; } }
        public List<TestData227_13> TestDataList
        {
            // This getter has side effects: it may show a dialog, may move the selection to row 0,
            // and it rewrites checkedRowIndices. Read it once per run.
            get
            {
                // Without a selected row the run starts from the first row.
                int startIndex = 0;
                //如果有选中行,并且选中行不是第一行弹出选择对话框
                if (dataGridView.SelectedRows.Count > 0)
                {
                    startIndex = dataGridView.SelectedRows[0].Index;
                }
                // When the selection is past the first row, the user picks between starting there
                // or at the top; answering No also moves the grid selection back to row 0.
                if (startIndex != 0)
                {
                    if (QuanoRa.Program.ShowMessageBox(null, "从当前选项开始？\n\nYes: 当前选项开始\nNo: 从头开始", null, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        startIndex = 0;
                        dataGridView.Rows[0].Selected = true;
                        dataGridView.CurrentCell = dataGridView.Rows[0].Cells[COL_RESULT_INDEX];
                    }
                }
                // Rows before startIndex are dropped even if checked. For example, with row 3
                // selected and RunOrNot set on rows 1, 3, 4 and 6, the run holds rows 3, 4 and 6.
                List<TestData227_13> runningList = _testDataList.Skip<TestData227_13>(startIndex).Where<TestData227_13>(item => item.RunOrNot).ToList();
                // Records the grid index of each row the running list contains, in grid order. In
                // the example above this gives [3, 4, 6], so SelectRow(1) goes to grid row 4.
                checkedRowIndices = _testDataList.Select((item, index) => new { Item = item, Index = index }).Where(x => runningList.Contains(x.Item)).Select(x => x.Index).ToList();
                return runningList;
            }
        }

        /// <summary>
        /// 各参数的设置项
        /// </summary>
        Settings[] settings;

        public TestSettingViewer_GB_9706_227_201_12_1_101_13()
        {
            InitializeComponent();

            // The order of these additions must follow the Parameters enum, because
            // defaultSettings is read by (int)Parameters index.
            defaultSettings.Add(new List<double>(amplitudes));
            defaultSettings.Add(new List<double>(durations));
            defaultSettings.Add(new List<string>(syncs));
            defaultSettings.Add(new List<string>(modes));
            defaultSettings.Add(new List<double>(overshoots));
            defaultSettings.Add(new List<string>(qrsts));

            // Must be set before any checkbox handler runs, since the handlers use it to tell
            // string parameters from numeric ones.
            stringParameterIndex = new int[] {
                (int)Parameters.Sync,
                (int)Parameters.Mode,
                (int)Parameters.QRST
            };

            // Order matters here. The grid is built from defaultSettings, which is filled above.
            // InitSettings must run before InitCheckBoxEvent and EnableUI, because both loop over
            // the settings array it creates.
            InitializeDataGridView();
            InitSettings();
            InitCheckBoxEvent();
            EnableUI(true);
        }

        /// <summary>
        /// 重新计算布局
        /// </summary>
        public void RecalculateLayout()
        {

        }

        /// <summary>
        /// Turns every parameter checkbox, the interval box and both bulk buttons on or off
        /// together.
        /// </summary>
        public void EnableUI(bool enable)
        {
            //所有切换checkbox全部可否
            foreach (Settings item in settings)
            {
                foreach (CheckBox ck in item.checkBoxs)
                {
                    ck.Enabled = enable;
                }
            }
            numIntervalTime.Enabled = btnCancelAll.Enabled = btnSelectAll.Enabled = enable;
        }

        #region 编码函数

        /// <summary>
        /// 获取脉冲模式
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public string GetPulseMode(string mode)
        {
            // Matches against the checkbox texts. Any text other than the single or 150 ms
            // entries, including unknown text, yields the 250 ms code; a null mode throws.
            if (mode.Equals(checkBoxSingle.Text))
            {
                return "SinglePulse";
            }
            else if (mode.Equals(checkBoxDouble150.Text))
            {
                return "DoublePulse-150ms";
            }
            else
            {
                return "DoublePulse-250ms";
            }
        }

        /// <summary>
        /// 获取心率值 根据是否同步 
        /// </summary>
        /// <param name="sync"></param>
        /// <returns></returns>
        public double GetFrequency(string sync)
        {
            // Only the exact synchronous text gives 1.0; every other string, including the
            // asynchronous option, gives 0.5.
            if (sync.Equals("同步"))
            {
                return 1.0;
            }
            else
            {
                return 0.5;
            }
        }
        /// <summary>
        /// 获取起搏率 根据是否同步
        /// </summary>
        /// <param name="sync"></param>
        /// <returns></returns>
        public int GetPacingRate(string sync)
        {
            // Same test as GetFrequency: the synchronous text gives 60 and anything else gives 80.
            if (sync.Equals("同步"))
            {
                return 60;
            }
            else
            {
                return 80;
            }
        }
        /// <summary>
        /// 过冲时间幅值
        /// </summary>
        /// <param name="amplitude"></param>
        /// <returns></returns>
        public double GetOvershootAmplitude(double amplitude)
        {
            // The result has the opposite sign to the amplitude. 2 gives -0.5, -2 gives 0.5, 100
            // through 700 give -2, and every other value, such as -300, gives 2.
            if (amplitude == 2)
            {
                return -0.5;
            }
            else if (amplitude == -2)
            {
                return 0.5;
            }
            else if (amplitude >= 100)
            {
                return -2;
            }
            else
            {
                return 2;
            }
        }
        #endregion

        /// <summary>
        /// 跳行功能
        /// </summary>
        /// <param name="rowIndex"></param>
        public void SelectRow(int rowIndex)
        {
            // Callers may run on a worker thread. The call is queued to the UI thread and this
            // thread returns without waiting.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SelectRowHandler(SelectRow), rowIndex);
                return;
            }
            // rowIndex is a position in the running list, not a grid row. TestDataList must have
            // been read first; otherwise checkedRowIndices is null and this line throws.
            rowIndex = checkedRowIndices[rowIndex];
            dataGridView.Rows[rowIndex].Selected = true;
            dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells[COL_RESULT_INDEX];
            // Clears the verdict and result of the row about to be tested, so the grid no longer
            // shows an outcome from an earlier run.
            dataGridView.CurrentRow.Cells["TestVerdict"].Value = "";
            dataGridView.CurrentRow.Cells["Result"].Value = 0;
        }

        /// <summary>
        /// 报告保存
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlRoot"></param>
        /// <returns></returns>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Builds a TestResult element under the controller-made node.
            XmlElement testResult = controller.CreateTestResultNode(xmlDoc);
            XmlElement results = xmlDoc.CreateElement("TestResult");
            testResult.AppendChild(results);

            //保存设置项
            Dictionary<string, string> otherResult = new Dictionary<string, string>();
            // Gathers every checkbox state as "True"/"False" under its report name; a duplicate
            // report name would make Add throw.
            foreach (Settings item in settings)
            {
                for (int i = 0; i < item.checkBoxs.Length; i++)
                {
                    otherResult.Add(item.reportNames[i], item.checkBoxs[i].Checked.ToString());
                }

            }
            // The grid and the collected settings are handed to SaveTestResultTable1 together, and
            // its return value is returned unchanged.
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, otherResult);
        }

        /// <summary>
        /// 报告读取
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlRoot"></param>
        /// <returns></returns>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Unchecks everything and empties the grid first, with the handlers detached during
            // the bulk change and reattached afterwards. A setting missing from the XML therefore
            // stays unchecked.
            btnCancelAll.PerformClick();
            //加载设置项
            XmlNode node, setting;
            foreach (Settings item in settings)
            {
                for (int i = 0; i < item.checkBoxs.Length; i++)
                {
                    // Looks up the saved setting by the same report name that SaveTestResult
                    // wrote.
                    node = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"" + item.reportNames[i] + "\"]");
                    if (node != null)
                    {
                        try
                        {
                            // The handlers are attached again, so each restored True adds its
                            // value and rebuilds the rows. Text that bool.Parse rejects leaves the
                            // box unchecked.
                            item.checkBoxs[i].Checked = bool.Parse(node.InnerText);
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }
                }

            }
            // Commits any pending cell edit before the cell values are overwritten below.
            dataGridView.EndEdit();
            // Settings are restored first, so the grid already holds the restored combinations
            // when the saved result rows are copied in by position.
            XmlNodeList rows = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (rows == null)
            {
                return true;
            }

            int rowIndex = 0;
            foreach (XmlElement item in rows)
            {
                // Saved rows beyond the grid's current row count are ignored; if fewer were saved,
                // the remaining grid rows keep their values.
                if (rowIndex >= dataGridView.RowCount)
                {
                    break;
                }
                // Only the result columns are restored, each from the attribute named "col" plus
                // the column index. A missing attribute reads as an empty string.
                for (int i = COL_RESULT_INDEX; i < dataGridView.ColumnCount; i++)
                {
                    DataGridViewCell cell = dataGridView.Rows[rowIndex].Cells[i];
                    cell.Value = item.GetAttribute("col" + i.ToString());
                }
                rowIndex++;
            }

            return true;
        }

        /// <summary>
        /// 清除测试结果
        /// </summary>
        public void ClearAll()
        {
            // Clears the result of every row, whether or not it is checked to run.
            foreach (TestData227_13 item in _testDataList)
            {
                item.ClearResult();
            }
        }

        public void CheckLicense()
        {
        }

        #region 表格控件

        /// <summary>
        /// Creates an empty list so that CreateSampleRows finds no rows to reuse and makes all of
        /// them new. The columns are configured afterwards because they come from binding the list.
        /// </summary>
        void InitializeDataGridView()
        {
            // Create the new list.
            _testDataList = new BindingList<TestData227_13>();
            CreateSampleRows();
            SetColumnsBehavior();
        }

        /// <summary>
        /// Locks the width and lets the column share the grid width. RunOrNot and Result are the
        /// only columns left editable.
        /// </summary>
        void SetColumnMode(DataGridViewColumn cell, bool readOnly)
        {
            cell.ReadOnly = readOnly;
            cell.Resizable = DataGridViewTriState.False;
            cell.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            cell.SortMode = DataGridViewColumnSortMode.Automatic;
        }

        void SetColumnsBehavior()
        {
            //每一行最早添加一个判定
            if (dataGridView.Columns.Contains("TestVerdict"))
            {
                // Swaps the bound verdict column for a combo box column bound to the same
                // property. It offers blank, Pass and Fail and is moved to the far right.
                dataGridView.Columns.Remove("TestVerdict");
                DataGridViewComboBoxColumn dgvColumn = new DataGridViewComboBoxColumn();
                dgvColumn.HeaderText = "判定";
                dgvColumn.Name = "TestVerdict";
                dgvColumn.DataPropertyName = "TestVerdict";
                dgvColumn.Items.Add("");
                dgvColumn.Items.Add("Pass");
                dgvColumn.Items.Add("Fail");
                // Blank is shown when the property value is null, so rows that have not been run
                // display as empty.
                dgvColumn.DefaultCellStyle.NullValue = "";
                dataGridView.Columns.Insert(dataGridView.Columns.Count, dgvColumn);
            }

            // The checkbox column has no header text; it selects which rows TestDataList returns.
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
                dataGridView.Columns["Sync"].FillWeight = 200;
                dataGridView.Columns["Sync"].HeaderText = "心率值与起搏率";
                SetColumnMode(dataGridView.Columns["Sync"], true);
            }
            if (dataGridView.Columns.Contains("Mode"))
            {
                dataGridView.Columns["Mode"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridView.Columns["Mode"].FillWeight = 200;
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

            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToResizeRows = false;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // With EditOnEnter a single click starts editing the checkbox and verdict cells.
            dataGridView.EditMode = DataGridViewEditMode.EditOnEnter;
        }

        /// <summary>
        /// 按参数组合生成行
        /// </summary>
        void CreateSampleRows()
        {
            // Builds the rows into a new list and only then replaces the bound one, so the grid is
            // rebound in a single step.
            BindingList<TestData227_13> newList = new BindingList<TestData227_13>();
            int index = 0;
            // Nests the loops over the checked values of each parameter, each sorted by its full
            // option list. Row order is therefore fixed however boxes were toggled. With all boxes
            // checked this gives 10×4×2×3×6×2 = 2880 rows; if any parameter has nothing checked,
            // no rows are made.
            foreach (double amplitude in ((List<double>)defaultSettings[(int)Parameters.Amplitude]).OrderBy(x => amplitudes.IndexOf(x)))
                foreach (double duration in ((List<double>)defaultSettings[(int)Parameters.Duration]).OrderBy(x => durations.IndexOf(x)))
                    foreach (string sync in ((List<string>)defaultSettings[(int)Parameters.Sync]).OrderBy(x => syncs.IndexOf(x)))
                        foreach (string mode in ((List<string>)defaultSettings[(int)Parameters.Mode]).OrderBy(x => modes.IndexOf(x)))
                            foreach (double overshoot in ((List<double>)defaultSettings[(int)Parameters.OvershootTime]).OrderBy(x => overshoots.IndexOf(x)))
                                foreach (string qrst in ((List<string>)defaultSettings[(int)Parameters.QRST]).OrderBy(x => qrsts.IndexOf(x)))
                                {
                                    TestData227_13 probeRow = new TestData227_13(true, amplitude, duration, sync, mode, overshoot, qrst, 0.0, "");
                                    // A row equal to the probe, as judged by
                                    // TestData227_13.Equals, is reused. This keeps its run flag
                                    // and results when other boxes change.
                                    TestData227_13 sameData = _testDataList.FirstOrDefault<TestData227_13>(item => item.Equals(probeRow));
                                    if (sameData != null)
                                    {
                                        newList.Add(sameData);
                                    }
                                    else
                                    {
                                        newList.Add(probeRow);
                                    }
                                    index++;
                                }

            // Reused items have already been copied into newList, so clearing the old list does
            // not affect them.
            _testDataList.Clear();

            _testDataList = newList;
            dataGridView.DataSource = _testDataList;

            // Selects the first row so that TestDataList starts from the top by default.
            if (_testDataList.Count > 0)
            {
                dataGridView.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// //事件注册
        /// </summary>
        void InitCheckBoxEvent()
        {
            // Subscribes onCheckedChanged once per checkbox; calling this twice without
            // RemoveCheckBoxEvent would make each change rebuild the rows twice.
            foreach (Settings item in settings)
            {
                foreach (CheckBox itemCheckbox in item.checkBoxs)
                {
                    itemCheckbox.CheckedChanged += new EventHandler(onCheckedChanged);
                }
            }
        }
        /// <summary>
        /// /事件清除
        /// </summary>
        void RemoveCheckBoxEvent()
        {
            foreach (Settings item in settings)
            {
                foreach (CheckBox itemCheckbox in item.checkBoxs)
                {
                    // Removing with a new delegate for the same method on the same instance
                    // detaches the earlier subscription.
                    itemCheckbox.CheckedChanged -= new EventHandler(onCheckedChanged);
                }
            }
        }
        #endregion

        #region 初始化参数控件

        /// <summary>
        /// Packs both indices into one tag. For example, Duration (1) with its third option (2)
        /// gives 12. The setting index must stay below 10; the ten amplitudes fill 0 to 9.
        /// </summary>
        int EncodeTag(int parameterIndex, int settingIndex)
        {
            return parameterIndex * 10 + settingIndex;
        }

        /// <summary>
        /// Reverses EncodeTag: 12 gives parameter 1 and setting 2.
        /// </summary>
        void DecodeTag(int tag, out int parameterIndex, out int settingIndex)
        {
            parameterIndex = tag / 10;
            settingIndex = tag % 10;
        }
        /// <summary>
        /// 初始化参数设置
        /// </summary>
        void InitSettings()
        {
            // One entry per parameter, indexed by the Parameters enum.
            settings = new Settings[(int)Parameters.End];

            int parameterIndex, settingIndex;


            parameterIndex = (int)Parameters.Amplitude;
            settings[parameterIndex] = new Settings(amplitudes.Count);
            settings[parameterIndex].parametersIndex = parameterIndex;

            // Checkbox order must match the amplitudes list. Values are read from these texts, so
            // "-500" is parsed back to -500 to match that list.
            settings[parameterIndex].checkBoxs[0] = checkBoxAmp2;
            settings[parameterIndex].checkBoxs[1] = checkBoxAmp_neg2;
            settings[parameterIndex].checkBoxs[2] = checkBoxAmp100;
            settings[parameterIndex].checkBoxs[3] = checkBoxAmp_neg100;
            settings[parameterIndex].checkBoxs[4] = checkBoxAmp300;
            settings[parameterIndex].checkBoxs[5] = checkBoxAmp_neg300;
            settings[parameterIndex].checkBoxs[6] = checkBoxAmp500;
            settings[parameterIndex].checkBoxs[7] = checkBoxAmp_neg500;
            settings[parameterIndex].checkBoxs[8] = checkBoxAmp700;
            settings[parameterIndex].checkBoxs[9] = checkBoxAmp_neg700;

            settingIndex = 0;
            foreach (CheckBox ck in settings[parameterIndex].checkBoxs)
            {
                ck.Tag = EncodeTag(parameterIndex, settingIndex);
                // Report names come from the text: "-2" becomes "checkbox_neg2" and "700" becomes
                // "checkbox700".
                settings[parameterIndex].reportNames[settingIndex] = "checkbox" + ck.Text.Replace("-", "_neg");
                settings[parameterIndex].Values.Add(ck.Text);
                settingIndex++;
            }

            parameterIndex = (int)Parameters.Duration;
            settings[parameterIndex] = new Settings(durations.Count);
            settings[parameterIndex].parametersIndex = parameterIndex;
            settings[parameterIndex].checkBoxs[0] = checkBoxDuration0_1;
            settings[parameterIndex].checkBoxs[1] = checkBoxDuration0_5;
            settings[parameterIndex].checkBoxs[2] = checkBoxDuration1_0;
            settings[parameterIndex].checkBoxs[3] = checkBoxDuration2_0;

            settingIndex = 0;
            foreach (CheckBox ck in settings[parameterIndex].checkBoxs)
            {
                ck.Tag = EncodeTag(parameterIndex, settingIndex);
                // "0.5" becomes "checkbox0_5". The overshoot box "100.0" becomes "checkbox100_0",
                // which differs from the amplitude "checkbox100".
                settings[parameterIndex].reportNames[settingIndex] = "checkbox" + ck.Text.Replace(".", "_");
                settings[parameterIndex].Values.Add(ck.Text);
                settingIndex++;
            }

            parameterIndex = (int)Parameters.Sync;
            settings[parameterIndex] = new Settings(syncs.Count);
            settings[parameterIndex].parametersIndex = parameterIndex;
            settings[parameterIndex].checkBoxs[0] = checkBoxSync;
            settings[parameterIndex].checkBoxs[1] = checkBoxAsync;

            settingIndex = 0;
            foreach (CheckBox ck in settings[parameterIndex].checkBoxs)
            {
                ck.Tag = EncodeTag(parameterIndex, settingIndex);
                settings[parameterIndex].Values.Add(ck.Text);
                settingIndex++;
            }
            // Sync, mode and QRS/T report names are fixed strings rather than being derived from
            // the checkbox text.
            settings[parameterIndex].reportNames[0] = "checkboxSync";
            settings[parameterIndex].reportNames[1] = "checkboxAsync";

            parameterIndex = (int)Parameters.Mode;
            settings[parameterIndex] = new Settings(modes.Count);
            settings[parameterIndex].parametersIndex = parameterIndex;
            settings[parameterIndex].checkBoxs[0] = checkBoxSingle;
            settings[parameterIndex].checkBoxs[1] = checkBoxDouble150;
            settings[parameterIndex].checkBoxs[2] = checkBoxDouble250;

            settingIndex = 0;
            foreach (CheckBox ck in settings[parameterIndex].checkBoxs)
            {
                ck.Tag = EncodeTag(parameterIndex, settingIndex);
                settings[parameterIndex].Values.Add(ck.Text);
                settingIndex++;
            }
            // Changing any report name means settings saved under the old name are no longer found
            // by LoadTestResult.
            settings[parameterIndex].reportNames[0] = "checkboxSingle";
            settings[parameterIndex].reportNames[1] = "checkboxDouble150";
            settings[parameterIndex].reportNames[2] = "checkboxDouble250";

            parameterIndex = (int)Parameters.OvershootTime;
            settings[parameterIndex] = new Settings(overshoots.Count);
            settings[parameterIndex].parametersIndex = parameterIndex;
            settings[parameterIndex].checkBoxs[0] = checkBoxOvershoot0;
            settings[parameterIndex].checkBoxs[1] = checkBoxOvershoot4;
            settings[parameterIndex].checkBoxs[2] = checkBoxOvershoot10;
            settings[parameterIndex].checkBoxs[3] = checkBoxOvershoot20;
            settings[parameterIndex].checkBoxs[4] = checkBoxOvershoot50;
            settings[parameterIndex].checkBoxs[5] = checkBoxOvershoot100;

            settingIndex = 0;
            foreach (CheckBox ck in settings[parameterIndex].checkBoxs)
            {
                ck.Tag = EncodeTag(parameterIndex, settingIndex);
                settings[parameterIndex].reportNames[settingIndex] = "checkbox" + ck.Text.Replace(".", "_");
                settings[parameterIndex].Values.Add(ck.Text);
                settingIndex++;
            }

            parameterIndex = (int)Parameters.QRST;
            settings[parameterIndex] = new Settings(qrsts.Count);
            settings[parameterIndex].parametersIndex = parameterIndex;
            settings[parameterIndex].checkBoxs[0] = checkBoxQRSTOn;
            settings[parameterIndex].checkBoxs[1] = checkBoxQRSTOff;
            settingIndex = 0;
            foreach (CheckBox ck in settings[parameterIndex].checkBoxs)
            {
                ck.Tag = EncodeTag(parameterIndex, settingIndex);
                settings[parameterIndex].Values.Add(ck.Text);
                settingIndex++;
            }
            // These two names are distinct from every other parameter's report names.
            settings[parameterIndex].reportNames[0] = "checkboxOn";
            settings[parameterIndex].reportNames[1] = "checkboxOff";

        }
        #endregion

        #region 参数设置控件联动事件

        /// <summary>
        /// 参数设置全选/反选
        /// </summary>
        /// <param name="check"></param>
        void AllCheckBoxCheckedChanged(bool check)
        {
            // Empties the current list first, so CreateSampleRows reuses no rows. Selecting or
            // clearing everything therefore resets all run flags and results.
            _testDataList.Clear();
            int i = 0;
            foreach (Settings item in settings)
            {
                for (i = 0; i < item.checkBoxs.Length; i++)
                {
                    //注意：如果有事件绑定，需要先移除事件
                    item.checkBoxs[i].Checked = check;
                    // Tags were stored as ints in InitSettings and are read back through their
                    // text.
                    int tag = int.Parse(item.checkBoxs[i].Tag.ToString());

                    int parameterIndex;
                    int settingIndex;
                    DecodeTag(tag, out parameterIndex, out settingIndex);

                    bool isString = false;
                    // String parameters update their list with the checkbox text itself; the rest
                    // parse the text as a double.
                    foreach (int idx in this.stringParameterIndex)
                    {
                        if (parameterIndex == idx)
                        {
                            /** string type **/
                            this.UpdateParametersList<string>(check, (List<string>)(this.defaultSettings[item.parametersIndex]), item.Values[i]);
                            isString = true;
                            break;
                        }
                    }
                    if (!isString)
                    {
                        // Invariant culture parses "0.5" the same way under any locale, so the
                        // result equals the literal in the option list.
                        this.UpdateParametersList<double>(check, (List<double>)(this.defaultSettings[item.parametersIndex]), double.Parse(item.Values[i], System.Globalization.CultureInfo.InvariantCulture));
                    }

                }
            }

            // The rows are rebuilt once after all boxes are set, rather than once per box.
            CreateSampleRows();
        }

        /// <summary>
        /// 当参数列表中不存在该值donothing,当参数列表中存在该值，选中则让项存在列表，不选中则清除
        /// 函数化减少代码量
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="check"></param>
        /// <param name="list"></param>
        /// <param name="changeValue"></param>
        private void UpdateParametersList<T>(bool check, List<T> list, T changeValue)
        {
            // The Contains guard keeps each value once, so no combination is listed twice. A
            // re-checked value goes to the end of its list; CreateSampleRows still builds the rows
            // in the order of the full option lists.
            if (check)
            {
                //存在则不用管，不存在则加入
                if (!list.Contains(changeValue))
                {
                    list.Add(changeValue);
                }
            }
            else
            {
                // Removing a value that is not in the list changes nothing. Doubles match here
                // because both sides come from the same decimal text.
                list.Remove(changeValue);
            }
        }

        /// <summary>
        /// 当选中checkbox时更新Row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void onCheckedChanged(object sender, EventArgs e)
        {
            // Handles one box at a time. For example, unchecking "-2" (tag 1) drops -2 from the
            // amplitude list, and the grid shrinks from 2880 to 2592 rows.
            bool isCheck = (sender as CheckBox).Checked;
            int tag = int.Parse((sender as CheckBox).Tag.ToString());
            int parameterIndex, settingIndex;
            DecodeTag(tag, out parameterIndex, out settingIndex);

            bool isString = false;
            foreach (int idx in this.stringParameterIndex)
            {
                if (parameterIndex == idx)
                {
                    /** string type **/
                    this.UpdateParametersList<string>(isCheck, (List<string>)(this.defaultSettings[parameterIndex]), settings[parameterIndex].Values[settingIndex]);
                    isString = true;
                    break;
                }
            }
            if (!isString)
            {
                // Parsed with invariant culture so the value matches the double stored in
                // defaultSettings.
                this.UpdateParametersList<double>(isCheck, (List<double>)(this.defaultSettings[parameterIndex]), double.Parse(settings[parameterIndex].Values[settingIndex], System.Globalization.CultureInfo.InvariantCulture));
            }

            // Rebuilds the grid, reusing existing rows so that rows unaffected by this box keep
            // their state.
            CreateSampleRows();
        }

        /// <summary>
        /// 全选绑定事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void onSelectAllClick(object sender, EventArgs e)
        {
            // Handlers are detached while every box changes, so that AllCheckBoxCheckedChanged
            // rebuilds the rows only once. They are attached again afterwards.
            RemoveCheckBoxEvent();
            AllCheckBoxCheckedChanged(true);
            InitCheckBoxEvent();
        }
        /// <summary>
        /// 全部取消绑定事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void onCancelAllClick(object sender, EventArgs e)
        {
            // Same detach, change and reattach sequence as select-all, with every box unchecked.
            // The result is an empty grid.
            RemoveCheckBoxEvent();
            AllCheckBoxCheckedChanged(false);
            InitCheckBoxEvent();
        }
        /// <summary>
        /// 改变间隔时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void onIntervalValuehanged(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
