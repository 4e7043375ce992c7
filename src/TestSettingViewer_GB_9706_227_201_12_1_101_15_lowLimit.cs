/*
 * A WinForms settings panel and result grid: the rows are QRS widths, the columns are heart rates,
 * and each cell holds the rate read back at that combination. Each cell is coloured and tagged
 * pass or fail against its column's rate and the low heart-rate limit from numLowHR. Editing a
 * cell turns its text into an integer or NOT_SHOW and re-judges that one cell. Changing the limit,
 * or loading a saved result, re-judges every cell. Saving and loading go through the
 * TestSettingViewerExtensions table helpers, with the amplitude and the low limit as named
 * settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_GB_9706_227_201_12_1_101_15_lowLimit : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Marker for a cell where no rate was shown; any entry that is not a number is replaced by
        /// it.
        /// </summary>
        const string NOT_SHOW = "--";
        /// <summary>
        /// Allowed deviation in BPM, on either side of the column's heart rate.
        /// </summary>
        const double PASS_RANGE = 5;


        public double Amplitude { get { return (double)numAmplitude.Value; } }
        public double QRSDuration
        {
            // Parses the number before the first space in column 0 of the current row, so "70 ms"
            // gives 70; gives 40 when nothing is selected.
            get { return dataGridView.CurrentCell == null ? 40 : double.Parse(dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[0].Value.ToString().Split(' ')[0]); }
        }
        public double Frequency {
            // Parses the column header's leading number and converts it to beats per second, so
            // "20 BPM" gives 20/60.0 ≈ 0.333. It gives 10 when nothing is selected.
            get { return dataGridView.CurrentCell == null ? 10 : int.Parse(dataGridView.CurrentCell.OwningColumn.HeaderText.Split(' ')[0].ToString())/60.0; }
        }
        int LowHR { get { return int.Parse(numLowHR.Value.ToString()); } }
        
        public TestSettingViewer_GB_9706_227_201_12_1_101_15_lowLimit()
        {
            InitializeComponent();
            // Column 0 text must start with the number and a space, because QRSDuration parses it
            // that way.
            dataGridView.Rows.Add("40 ms");
            dataGridView.Rows.Add("70 ms");
            dataGridView.Rows.Add("120 ms");

            dataGridView.CellEnter += onDataGridViewCellEnter;
            dataGridView.CellEndEdit += onDataCellEndEdit;
            dataGridView.CellValidating += onDataGridViewCellValidating;

            // Selects the first heart-rate cell, so QRSDuration and Frequency read real grid
            // values instead of their fallbacks.
            dataGridView.CurrentCell = dataGridView.Rows[0].Cells[1];

            this.EnableUI(true);
        }

        public void RecalculateLayout()
        {
            int heigth=dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                heigth += row.Height;
            }
            // Sizes the control to fit the settings panel, the header and every row, so the grid
            // needs no scrollbar.
            this.Height=panelSignal.Height+heigth+2;
        }

        public void EnableUI(bool enable)
        {
            // Amplitude is editable only under the premium licence flag. Without it CheckLicense
            // pins the amplitude to 1.
            numAmplitude.Enabled = enable && Licence.SupportAssistantGB9706_227_2021_premium;
            numLowHR.Enabled = enable;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement xmlTestSetting = controller.CreateTestResultNode(xmlDoc);
            XmlElement xmlTestResult = xmlDoc.CreateElement("TestResult");
            xmlTestSetting.AppendChild(xmlTestResult);
            // These keys must match the Setting names that LoadTestResult queries.
            Dictionary<string, string> tests = new Dictionary<string, string>() { { "amplitude", numAmplitude.Value.ToString() }, { "lowHeartRate", numLowHR.Value.ToString() } };
            return TestSettingViewerExtensions.SaveTestResultTable1(this, dataGridView, controller, xmlDoc, xmlRoot, tests);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlNode node;

            // Without the premium flag the saved amplitude is ignored, and the current value is
            // kept.
            if (Licence.SupportAssistantGB9706_227_2021_premium)
            {
                node = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"amplitude\"]");
                if (node != null)
                {
                    try
                    {
                        // A value that fails to parse, or that the control rejects as out of
                        // range, is silently skipped and the previous value stays.
                        numAmplitude.Value = (decimal)double.Parse(node.InnerText);
                    }
                    catch (Exception) { }
                }
            }
            node = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"lowHeartRate\"]");
            if (node != null)
            {
                try
                {
                    numLowHR.Value = (decimal)int.Parse(node.InnerText);
                }
                catch (Exception) { }
            }
            // The table is judged only after both settings are restored, so the colours use the
            // loaded low limit.
            if (!TestSettingViewerExtensions.LoadTestResultTable1(this, dataGridView, controller, xmlDoc, xmlRoot)) return false;

            VerdictAll();

            return true;
        }
        public void ClearAll()
        {
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                // Cleared cells get Tag 1 and black text, the same marks a passing cell gets.
                if (row.Cells == null) return;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.ColumnIndex == 0) continue;
                    cell.Style.ForeColor = Color.Black;
                    cell.Tag = 1;
                    cell.Value = "";
                }
            }
        }

        public void CheckLicense()
        {
            if (!Licence.SupportAssistantGB9706_227_2021_premium)
            {
                numAmplitude.Value = 1;
            }
            this.EnableUI(true);
        }

        int CalculateVerdict(DataGridViewCell cell)
        {
            // Column 0 and empty cells return 0 without their style being changed.
            if (cell.ColumnIndex == 0) return 0;
            if (cell == null || cell.Value == null || cell.Value.ToString() == "") return 0;
            bool pass;
            int hr = int.Parse(cell.OwningColumn.HeaderText.Split(' ')[0].ToString());
            // A "--" entry passes only when the column's rate is below the limit. With a limit of
            // 30, "--" passes under "29 BPM" and fails under "30 BPM".
            if (cell.Value.ToString() == NOT_SHOW)
            {
                pass = hr < LowHR;
            }
            else
            {
                int currentHR = int.Parse(cell.Value.ToString());
                // Any displayed reading below the limit fails, whatever the column.
                if (currentHR < LowHR)
                {
                    pass = false;
                }
                else
                {
                    // Otherwise the reading must lie within ±5 BPM of the column. Under "20 BPM",
                    // 15 and 25 pass but 26 fails.
                    pass = (hr - PASS_RANGE) <= currentHR && currentHR <= (hr + PASS_RANGE);
                }
            }
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            // The Tag holds the verdict as 1 or 0 for other code to read.
            cell.Tag = pass ? 1 : 0;
            return pass ? 1 : 0;
        }

        void VerdictAll()
        {
            foreach (var row in dataGridView.Rows)
            {
                foreach (var cell in ((DataGridViewRow)row).Cells)
                {
                    CalculateVerdict((DataGridViewCell)cell);
                }
            }


        }
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is read-only labels; the shared helper handles selection entering it.
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == 0) return;
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            double val;
            // Numbers are truncated to integers, so "29.7" becomes "29". Empty or other text
            // becomes NOT_SHOW.
            if (double.TryParse(Convert.ToString(dataGridView.CurrentCell.Value), out val))
            {
                dataGridView.CurrentCell.Value = ((int)val).ToString();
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

        private void onMinHRValueChanged(object sender, EventArgs e)
        {
            // The low limit affects "--" cells and below-limit readings, so every cell is judged
            // again.
            VerdictAll();
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private Label labelAmp;
        private NumericUpDown numAmplitude;
        private Panel panelSignal;
        private Label labelAmpUnit;
        private DataGridView dataGridView;
        private Label labelHRUnit;
        private NumericUpDown numLowHR;
        private Label labelLowHR;
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewTextBoxColumn col10;
        private DataGridViewTextBoxColumn col20;
        private DataGridViewTextBoxColumn Col29;
        private DataGridViewTextBoxColumn Col30;

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAmp = new System.Windows.Forms.Label();
            this.numAmplitude = new System.Windows.Forms.NumericUpDown();
            this.panelSignal = new System.Windows.Forms.Panel();
            this.labelHRUnit = new System.Windows.Forms.Label();
            this.numLowHR = new System.Windows.Forms.NumericUpDown();
            this.labelLowHR = new System.Windows.Forms.Label();
            this.labelAmpUnit = new System.Windows.Forms.Label();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.numAmplitude)).BeginInit();
            this.panelSignal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLowHR)).BeginInit();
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
            this.numAmplitude.Location = new System.Drawing.Point(93, 4);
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
            this.panelSignal.Controls.Add(this.labelHRUnit);
            this.panelSignal.Controls.Add(this.numLowHR);
            this.panelSignal.Controls.Add(this.labelLowHR);
            this.panelSignal.Controls.Add(this.labelAmpUnit);
            this.panelSignal.Controls.Add(this.numAmplitude);
            this.panelSignal.Controls.Add(this.labelAmp);
            this.panelSignal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSignal.Location = new System.Drawing.Point(3, 0);
            this.panelSignal.Name = "panelSignal";
            this.panelSignal.Size = new System.Drawing.Size(571, 57);
            this.panelSignal.TabIndex = 7;
            // 
            // labelHRUnit
            // 
            this.labelHRUnit.AutoSize = true;
            this.labelHRUnit.Location = new System.Drawing.Point(150, 33);
            this.labelHRUnit.Name = "labelHRUnit";
            this.labelHRUnit.Size = new System.Drawing.Size(32, 15);
            this.labelHRUnit.TabIndex = 9;
            this.labelHRUnit.Text = "BPM";
            // 
            // numLowHR
            // 
            this.numLowHR.Location = new System.Drawing.Point(93, 29);
            this.numLowHR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numLowHR.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numLowHR.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numLowHR.Name = "numLowHR";
            this.numLowHR.Size = new System.Drawing.Size(54, 23);
            this.numLowHR.TabIndex = 8;
            this.numLowHR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numLowHR.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numLowHR.ValueChanged += new System.EventHandler(this.onMinHRValueChanged);
            // 
            // labelLowHR
            // 
            this.labelLowHR.AutoSize = true;
            this.labelLowHR.Location = new System.Drawing.Point(2, 34);
            this.labelLowHR.Name = "labelLowHR";
            this.labelLowHR.Size = new System.Drawing.Size(88, 15);
            this.labelLowHR.TabIndex = 7;
            this.labelLowHR.Text = "最低显示心率:";
            // 
            // labelAmpUnit
            // 
            this.labelAmpUnit.AutoSize = true;
            this.labelAmpUnit.Location = new System.Drawing.Point(150, 8);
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
            this.col10,
            this.col20,
            this.Col29,
            this.Col30});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(3, 57);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.Size = new System.Drawing.Size(571, 145);
            this.dataGridView.TabIndex = 8;
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 200F;
            this.colHeader.HeaderText = "QRS波宽度";
            this.colHeader.Name = "colHeader";
            this.colHeader.ReadOnly = true;
            this.colHeader.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col10
            // 
            this.col10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col10.HeaderText = "10 BPM";
            this.col10.Name = "col10";
            this.col10.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col20
            // 
            this.col20.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col20.HeaderText = "20 BPM";
            this.col20.Name = "col20";
            this.col20.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col29
            // 
            this.Col29.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col29.HeaderText = "29 BPM";
            this.Col29.Name = "Col29";
            this.Col29.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col29.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col30
            // 
            this.Col30.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col30.HeaderText = "30 BPM";
            this.Col30.Name = "Col30";
            this.Col30.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col30.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_GB_9706_227_201_12_1_101_15_lowLimit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelSignal);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_227_201_12_1_101_15_lowLimit";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(584, 202);
            ((System.ComponentModel.ISupportInitialize)(this.numAmplitude)).EndInit();
            this.panelSignal.ResumeLayout(false);
            this.panelSignal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLowHR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
