/*
 * Provides a WinForms control where an operator types the heart rates a device displays for three
 * QRS widths at four target rates, and each entry is marked pass or fail. Grid rows are QRS
 * widths, and result columns 1 to 4 map to a target BPM through OutputBPM; two of those targets
 * come from the upper rate X entered in numUpperHR. When a cell edit ends, onDataCellEndEdit turns
 * the text into an integer or "--" and CalculateVerdict colors the cell and stores 1 or 0 in its
 * Tag; changing X re-judges every cell. The adult or baby radio choice decides which cells are
 * editable, and CheckCurrentCell moves the selection off disabled cells. Saving and loading keep
 * amplitude, X and the radio choice as settings next to the table, and loading re-runs all
 * verdicts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Windows.Forms.Design;

namespace MivoZa
{
    /// <summary>
    /// QRS特性（QRS波宽度）
    /// </summary>
    public class TestSettingViewer_GB_9706_227_201_12_1_101_15_upperLimit : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Marks "no reading shown". It is the only non-numeric text a result cell keeps after
        /// editing, and it passes only when the column's target rate exceeds X.
        /// </summary>
        private const string NOT_SHOW = "--";
        /// <summary>
        /// The tolerance is the larger of PASS_RANGE times the target and PASS_ERR BPM; at 300 BPM
        /// that is max(5, 30) = 30, and PASS_ERR only wins for targets below 50 BPM.
        /// </summary>
        private const double PASS_RANGE = 0.1;
        private const int PASS_ERR = 5;

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Label labelAmp;
        protected System.Windows.Forms.NumericUpDown numAmplitude;
        protected Panel panelSignal;
        protected Label labelAmpUnit;
        protected DataGridView dataGridView;
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewTextBoxColumn col300;
        private DataGridViewTextBoxColumn col300_x_avg;
        private DataGridViewTextBoxColumn col350;
        private DataGridViewTextBoxColumn col350_x_avg;
        protected Label labelHRUnit;
        protected NumericUpDown numUpperHR;
        protected Label labelUpperHR;

        public double Amplitude
        {
            get { return (double)numAmplitude.Value; }
        }

        /// <summary>
        /// Parses the number before the space in the current row's header, so "70 ms" gives 70.
        /// Returns 40 when no cell is current.
        /// </summary>
        public double QRSDuration
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return 40;
                }
                return double.Parse(dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[0].Value.ToString().Split(' ')[0]);
            }
        }

        /// <summary>
        /// Target rate of the current cell's column, or 350 when no cell is current. A current cell
        /// in the header column yields 300 through OutputBPM's fallback.
        /// </summary>
        public int BPM
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return 350;
                }
                return OutputBPM(dataGridView.CurrentCell.ColumnIndex);
            }
        }

        /// <summary>
        /// With the 300 BPM target this gives 5 Hz.
        /// </summary>
        public double Frequency //Hz
        {
            get
            {
                return BPM / 60.0;
            }
        }

        /// <summary>
        /// Column 1 maps to 300, column 2 to (300+X)/2, column 3 to 350, column 4 to (350+X)/2, and
        /// any other index to 300.
        /// </summary>
        public int OutputBPM(int col)
        {
            if (col == 1)
            {
                return 300;
            }
            else if (col == 2)
            {
                var upperHR = (int)numUpperHR.Value;
                // Integer division truncates, so X = 360 gives 330 and X = 301 gives 300.
                return (300 + upperHR) / 2;
            }
            else if (col == 3)
            {
                return 350;
            }
            else if (col == 4)
            {
                var upperHR = (int)numUpperHR.Value;
                return (350 + upperHR) / 2;
            }
            return 300;
        }

        /// <summary>
        /// One grid row per QRS width. QRSDuration parses these strings back, so they must keep the
        /// "&lt;number&gt; ms" form.
        /// </summary>
        private readonly string[] rowHeaders = new string[] {
           "40 ms", "70 ms", "120 ms"   
        };
        protected RadioButton radioBtnBaby;
        protected RadioButton radioBtnAdult;

        /// <summary>
        /// UI初始化
        /// </summary>
        public TestSettingViewer_GB_9706_227_201_12_1_101_15_upperLimit()
        {
            InitializeComponent();

            // init DataGridView
            foreach (var header in rowHeaders)
            {
                // Only column 0 is filled; result cells start out null, and CalculateVerdict skips
                // them.
                dataGridView.Rows.Add(header);
            }

            // Layout-3
            TestSettingViewerExtensions.TurnWindowsControlGridLocation(new Control[][] 
            {
                new Control[]{ labelAmp, numAmplitude, labelAmpUnit },//25+28+20
                new Control[]{ labelUpperHR,  numUpperHR, labelHRUnit},
            }, labelAmp.Location, 1, 2);

            // event
            dataGridView.CellEnter += new DataGridViewCellEventHandler(onDataGridViewCellEnter);
            dataGridView.CellEndEdit += new DataGridViewCellEventHandler(onDataCellEndEdit);
            dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(onDataGridViewCellValidating);

            // Starts the selection at row 0 in column 1. No cell is read-only yet because
            // SetCellEnable runs afterwards.
            dataGridView.CurrentCell = dataGridView.Rows[0].Cells[1];
            dataGridView.TabIndex = 0; // To avoid editing cell with space key

            EnableUI(true);
            // Applies the editable pattern for the default adult choice. CheckCurrentCell is not
            // called here, so the initial current cell stays where it was set.
            SetCellEnable();
        }

        /// <summary>
        /// 重新计算布局（包含实际数据表行数）
        /// </summary>
        public void RecalculateLayout()
        {
            // Totals the header height and every row height so the whole table fits below the
            // settings panel. For example, three 24-pixel rows add 72 plus the header.
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
                height += row.Height;

            Height = panelSignal.Height + height + 2; // add border
        }

        public void EnableUI(bool enable)
        {
            // Amplitude is editable only when the premium licence flag is set, even when enable is
            // true.
            numAmplitude.Enabled = enable && Licence.SupportAssistantGB9706_227_2021_premium;
            numUpperHR.Enabled = enable;
            radioBtnAdult.Enabled = radioBtnBaby.Enabled = enable;
        }

        /// <summary>
        /// 保存当前测试设置及测试结果
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlRoot"></param>
        /// <returns></returns>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
            var resNode = controller.CreateTestResultNode(xmlDoc);

            // 保存设置参数
            var testResultNode = xmlDoc.CreateElement("TestResult");
            resNode.AppendChild(testResultNode);

            // These keys must match the names LoadTestResult queries. The boolean is lower-cased
            // so Load's comparison with "true" matches.
            var settings = new Dictionary<string, string> {
                { "amplitude", this.numAmplitude.Value.ToString()},
                { "upperHeartRate", this.numUpperHR.Value.ToString()},
                { "radioBtnAdult", this.radioBtnAdult.Checked.ToString().ToLower()},
            };

            // 保存测试数据
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, settings);
        }

        /// <summary>
        /// 从Xml节点中加载测试设置及测试结果
        /// </summary>
        /// <param name="xmlRoot"></param>
        /// <returns>返回测试记录中的装置是否匹配</returns>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
            XmlNode settingNode;
            // 加载设置参数
            if (Licence.SupportAssistantGB9706_227_2021_premium)
            {
                // Amplitude is restored only under the premium licence; otherwise it keeps its
                // current value. A parse failure or a value outside the control's -20..20 range
                // throws inside the try, and the old value stays.
                settingNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"amplitude\"]");
                if (settingNode != null)
                {
                    try
                    {
                        this.numAmplitude.Value = (decimal)double.Parse(settingNode.InnerText);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            settingNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"upperHeartRate\"]");
            if (settingNode != null)
            {
                try
                {
                    // Setting a new value raises ValueChanged, which runs VerdictAll before the
                    // table itself is loaded. A value outside 200..360 throws and is ignored.
                    this.numUpperHR.Value = (decimal)int.Parse(settingNode.InnerText);
                }
                catch (Exception)
                {
                }
            }

            // Any text other than "true" selects the baby option. Either assignment can flip
            // radioBtnAdult.Checked and fire onRadioBtnCheckedChanged, which re-applies the
            // editable cells.
            settingNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"radioBtnAdult\"]");
            if (settingNode != null)
            {
                try
                {
                    if (settingNode.InnerText.ToLower() == "true")
                    {
                        this.radioBtnAdult.Checked = true;
                    }
                    else
                    {
                        this.radioBtnBaby.Checked = true;
                    }
                }
                catch (Exception)
                {
                }
            }

            // 加载测试结果
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
            {
                // When the table loader reports failure, the method returns before recomputing
                // verdicts, so the cells keep whatever colors they had.
                return false;
            }

            // 计算测试结果，判断是否合格
            VerdictAll();
            // VerdictAll above judges the loaded values against the X that was just restored.
            return true;
        }

        /// <summary>
        /// Blanks every result cell, resets it to black and sets Tag to 1 (pass); column 0 headers
        /// are kept.
        /// </summary>
        public void ClearAll()
        {
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (row.Cells == null)
                {
                    return;
                }
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.ColumnIndex == 0)
                    {
                        continue;
                    }
                    cell.Style.ForeColor = Color.Black;
                    cell.Tag = 1; //verdcit pass
                    cell.Value = "";
                }
            }
        }

        /// <summary>
        /// Without the licence, amplitude is forced to 1 (mV, per the unit label), and EnableUI
        /// keeps it disabled.
        /// </summary>
        public void CheckLicense()
        {
            //此功能没有授权时,振幅固定为1mV
            if (!Licence.SupportAssistantGB9706_227_2021_premium)
            {
                this.numAmplitude.Value = 1;
            }
            EnableUI(true);
        }

        /// <summary>
        /// 计算实测数据合格与否
        /// </summary>
        /// <param name="cell"></param>
        private void CalculateVerdict(DataGridViewCell cell)
        {
            // Header cells and empty cells are skipped and keep their existing color and Tag.
            if (cell == null || cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
            {
                return;
            }
            // 当前列期望的心率
            var bpm = OutputBPM(cell.ColumnIndex);
            
            // 最高心率
            var upperHR = (int)numUpperHR.Value; 
            
            var res = false;
            var txt = cell.Value.ToString();
            // If X is below the target, the device is not expected to show a rate, so only "--"
            // passes. For example, X = 320 in column 3 (350) passes only on "--".
            if (upperHR < bpm)
            {
                res = txt.Equals(NOT_SHOW); //最大心率不足,必须为"--"
            }
            else
            {
                //给定心率的合格范围(bpm的前后 PASS_RANGE %或+-PASS_ERR bpm 之间的最大值
                var passTolerance = Math.Max(PASS_ERR, bpm * PASS_RANGE);
                var hrLower = bpm - passTolerance; //合格范围下限,
                // The upper bound is capped at X because a displayed rate above X fails.
                var hrUpper = Math.Min(bpm + passTolerance, upperHR);
                if (txt.Equals(NOT_SHOW))
                {
                    res = false;
                }
                else
                {
                    // Relies on the cell text being an integer string, as onDataCellEndEdit
                    // produces.
                    var value = int.Parse(txt);
                    res = hrLower <= value && value <= hrUpper;
                }
            }

            // Tag uses the same convention as ClearAll: 1 for pass, 0 for fail.
            cell.Style.ForeColor = res ? Color.Black : Color.Red;
            cell.Tag = res ? 1 : 0;
        }

        private void VerdictAll()
        {
            // Starts at column 1 to skip headers and visits every result cell, including disabled
            // ones.
            for (var col = 1; col < dataGridView.ColumnCount; col++)
            {
                for (var row = 0; row < dataGridView.RowCount; row++)
                {
                    CalculateVerdict(dataGridView[col, row]);
                }
            }
        }

        /// <summary>
        /// A disabled cell is read-only and gray, with selection colors matched so it does not look
        /// highlighted when selected. Enabling restores white and the system highlight colors.
        /// </summary>
        private void EnableCell(DataGridViewCell cell, bool enable)
        {
            if (!enable)
            {
                cell.ReadOnly = true;
                cell.Style.BackColor = Color.LightGray;
                cell.Style.SelectionBackColor = Color.LightGray;
                cell.Style.SelectionForeColor = cell.Style.ForeColor;
            }
            else
            {
                cell.ReadOnly = false;
                cell.Style.BackColor = Color.White;
                cell.Style.SelectionBackColor = SystemColors.Highlight;
                cell.Style.SelectionForeColor = SystemColors.HighlightText;
            }
        }

        /// <summary>
        /// In adult mode the editable result cells are rows 1–2 (70 and 120 ms) in columns 1–2. In
        /// baby mode they are rows 0 and 2 in columns 3–4.
        /// </summary>
        private void SetCellEnable()
        {
            for (var row = 0; row < dataGridView.RowCount; row++)
            {
                for (var col = 0; col < dataGridView.ColumnCount; col++)
                {
                    var cell = dataGridView[col, row];
                    if (radioBtnAdult.Checked)
                    {
                        if (row == 0)
                        {
                            EnableCell(cell, false);
                        }
                        else if (col >= 3)
                        {
                            //后面2列不可用
                            EnableCell(cell, false);
                        }
                        else
                        {
                            EnableCell(cell, true);
                        }
                    }
                    else
                    {
                        if (row == 1)
                        {
                            EnableCell(cell, false);
                        }
                        else if (col == 1)
                        {
                            EnableCell(cell, false);
                        }
                        else if (col == 2)
                        {
                            EnableCell(cell, false);
                        }
                        else
                        {
                            EnableCell(cell, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When the current cell is missing, a header or read-only, this scans column by column and
        /// then row by row for the first editable result cell. The selection is set through
        /// BeginInvoke because setting CurrentCell directly from inside a CellEnter handler is a
        /// reentrant call that WinForms rejects. The method returns right after scheduling, so the
        /// captured j and r do not change. In adult mode the target is column 1, row 1.
        /// </summary>
        private void CheckCurrentCell()
        {
            if (dataGridView.CurrentCell == null
                || dataGridView.CurrentCell.ColumnIndex == 0
                || dataGridView.CurrentCell.ReadOnly)
            {
                //设置可用列
                for (int j = 1; j < dataGridView.ColumnCount; ++j)
                {
                    for (int r = 0; r < dataGridView.RowCount; ++r)
                    {
                        if (dataGridView[j, r].ReadOnly == false)
                        {
                            try
                            {
                                this.BeginInvoke(new Action(() =>
                                {
                                    dataGridView.CurrentCell = dataGridView[j, r];
                                }));
                            }
                            catch (Exception)
                            {
                            }
                            return;
                        }
                    }
                }
            }
        }
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            CheckCurrentCell();
        }

        /// <summary>
        /// Never sets e.Cancel, so every input is accepted here; normalization happens in
        /// onDataCellEndEdit.
        /// </summary>
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                return;
            }
            var txt = e.FormattedValue.ToString();
            if (txt == "")
            {
                return;
            }
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //强制数值转换
            double hr;
            // Numeric text is truncated to an integer, so "298.7" becomes "298". Non-numeric or
            // empty text becomes "--". The method uses CurrentCell rather than the indices in e.
            if (double.TryParse(Convert.ToString(dataGridView.CurrentCell.Value), out hr))
            {
                dataGridView.CurrentCell.Value = ((int)hr).ToString();
            }
            else
            {
                dataGridView.CurrentCell.Value = NOT_SHOW;
            }
            CalculateVerdict(dataGridView.CurrentCell);
        }

        private void onAmpValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// X changes both derived targets and every upper bound, so all cells are judged again.
        /// </summary>
        private void onUpperHRValueChanged(object sender, EventArgs e)
        {
            VerdictAll();
        }
        /// <summary>
        /// Wired only to radioBtnAdult. Because the two buttons share a panel, choosing either one
        /// changes radioBtnAdult.Checked and fires this handler.
        /// </summary>
        private void onRadioBtnCheckedChanged(object sender, EventArgs e)
        {
            SetCellEnable();
            CheckCurrentCell();
        }

        #region 自动生成代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only on an explicit dispose, then lets the base
            // class release the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAmp = new System.Windows.Forms.Label();
            this.numAmplitude = new System.Windows.Forms.NumericUpDown();
            this.panelSignal = new System.Windows.Forms.Panel();
            this.radioBtnBaby = new System.Windows.Forms.RadioButton();
            this.radioBtnAdult = new System.Windows.Forms.RadioButton();
            this.labelHRUnit = new System.Windows.Forms.Label();
            this.numUpperHR = new System.Windows.Forms.NumericUpDown();
            this.labelUpperHR = new System.Windows.Forms.Label();
            this.labelAmpUnit = new System.Windows.Forms.Label();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col300 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col300_x_avg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col350 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col350_x_avg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.numAmplitude)).BeginInit();
            this.panelSignal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpperHR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // labelAmp
            // 
            this.labelAmp.AutoSize = true;
            this.labelAmp.Location = new System.Drawing.Point(2, 8);
            this.labelAmp.Name = "labelAmp";
            this.labelAmp.Size = new System.Drawing.Size(62, 15);
            this.labelAmp.TabIndex = 2;
            this.labelAmp.Text = "测试振幅:";
            // 
            // numAmplitude
            // 
            this.numAmplitude.DecimalPlaces = 2;
            this.numAmplitude.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numAmplitude.Location = new System.Drawing.Point(106, 4);
            this.numAmplitude.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numAmplitude.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numAmplitude.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.numAmplitude.Name = "numAmplitude";
            this.numAmplitude.Size = new System.Drawing.Size(54, 23);
            this.numAmplitude.TabIndex = 3;
            this.numAmplitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAmplitude.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAmplitude.ValueChanged += new System.EventHandler(this.onAmpValueChanged);
            // 
            // panelSignal
            // 
            this.panelSignal.Controls.Add(this.radioBtnBaby);
            this.panelSignal.Controls.Add(this.radioBtnAdult);
            this.panelSignal.Controls.Add(this.labelHRUnit);
            this.panelSignal.Controls.Add(this.numUpperHR);
            this.panelSignal.Controls.Add(this.labelUpperHR);
            this.panelSignal.Controls.Add(this.labelAmpUnit);
            this.panelSignal.Controls.Add(this.numAmplitude);
            this.panelSignal.Controls.Add(this.labelAmp);
            this.panelSignal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSignal.Location = new System.Drawing.Point(3, 0);
            this.panelSignal.Name = "panelSignal";
            this.panelSignal.Size = new System.Drawing.Size(571, 84);
            this.panelSignal.TabIndex = 7;
            // 
            // radioBtnBaby
            // 
            this.radioBtnBaby.AutoSize = true;
            this.radioBtnBaby.Location = new System.Drawing.Point(96, 59);
            this.radioBtnBaby.Name = "radioBtnBaby";
            this.radioBtnBaby.Size = new System.Drawing.Size(103, 19);
            this.radioBtnBaby.TabIndex = 18;
            this.radioBtnBaby.Tag = "0";
            this.radioBtnBaby.Text = "新生儿及小儿";
            this.radioBtnBaby.UseVisualStyleBackColor = true;
            // 
            // radioBtnAdult
            // 
            this.radioBtnAdult.AutoSize = true;
            this.radioBtnAdult.Checked = true;
            this.radioBtnAdult.Location = new System.Drawing.Point(5, 59);
            this.radioBtnAdult.Name = "radioBtnAdult";
            this.radioBtnAdult.Size = new System.Drawing.Size(51, 19);
            this.radioBtnAdult.TabIndex = 17;
            this.radioBtnAdult.TabStop = true;
            this.radioBtnAdult.Tag = "0";
            this.radioBtnAdult.Text = "成人";
            this.radioBtnAdult.UseVisualStyleBackColor = true;
            this.radioBtnAdult.CheckedChanged += new System.EventHandler(this.onRadioBtnCheckedChanged);
            // 
            // labelHRUnit
            // 
            this.labelHRUnit.AutoSize = true;
            this.labelHRUnit.Location = new System.Drawing.Point(163, 33);
            this.labelHRUnit.Name = "labelHRUnit";
            this.labelHRUnit.Size = new System.Drawing.Size(32, 15);
            this.labelHRUnit.TabIndex = 9;
            this.labelHRUnit.Text = "BPM";
            // 
            // numUpperHR
            // 
            this.numUpperHR.Location = new System.Drawing.Point(106, 29);
            this.numUpperHR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numUpperHR.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numUpperHR.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numUpperHR.Name = "numUpperHR";
            this.numUpperHR.Size = new System.Drawing.Size(54, 23);
            this.numUpperHR.TabIndex = 8;
            this.numUpperHR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUpperHR.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numUpperHR.ValueChanged += new System.EventHandler(this.onUpperHRValueChanged);
            // 
            // labelUpperHR
            // 
            this.labelUpperHR.AutoSize = true;
            this.labelUpperHR.Location = new System.Drawing.Point(2, 34);
            this.labelUpperHR.Name = "labelUpperHR";
            this.labelUpperHR.Size = new System.Drawing.Size(103, 15);
            this.labelUpperHR.TabIndex = 7;
            this.labelUpperHR.Text = "最高显示心率(X):";
            // 
            // labelAmpUnit
            // 
            this.labelAmpUnit.AutoSize = true;
            this.labelAmpUnit.Location = new System.Drawing.Point(163, 8);
            this.labelAmpUnit.Name = "labelAmpUnit";
            this.labelAmpUnit.Size = new System.Drawing.Size(25, 15);
            this.labelAmpUnit.TabIndex = 6;
            this.labelAmpUnit.Text = "mV";
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colHeader,
            this.col300,
            this.col300_x_avg,
            this.col350,
            this.col350_x_avg});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(3, 84);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.Size = new System.Drawing.Size(571, 159);
            this.dataGridView.TabIndex = 8;
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.HeaderText = "QRS波宽度";
            this.colHeader.Name = "colHeader";
            this.colHeader.ReadOnly = true;
            this.colHeader.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col300
            // 
            this.col300.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col300.HeaderText = "300 BPM";
            this.col300.Name = "col300";
            this.col300.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col300.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col300_x_avg
            // 
            this.col300_x_avg.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col300_x_avg.HeaderText = "(300+X)/2 BPM";
            this.col300_x_avg.Name = "col300_x_avg";
            this.col300_x_avg.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col300_x_avg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col350
            // 
            this.col350.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col350.HeaderText = "350 BPM";
            this.col350.Name = "col350";
            this.col350.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col350.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col350_x_avg
            // 
            this.col350_x_avg.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col350_x_avg.HeaderText = "(350+X)/2 BPM";
            this.col350_x_avg.Name = "col350_x_avg";
            this.col350_x_avg.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col350_x_avg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_GB_9706_227_201_12_1_101_15_upperLimit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelSignal);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_227_201_12_1_101_15_upperLimit";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(584, 243);
            ((System.ComponentModel.ISupportInitialize)(this.numAmplitude)).EndInit();
            this.panelSignal.ResumeLayout(false);
            this.panelSignal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpperHR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
