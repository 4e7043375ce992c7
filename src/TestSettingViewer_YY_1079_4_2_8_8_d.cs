/*
 * A WinForms settings panel for one signal amplitude test. It shows a one-row grid with a
 * reference value in column 1 and a measured value in column 2, plus a scan-duration number box.
 * When a cell finishes editing, after a load, or when the scan duration changes, the verdict is
 * recalculated: column 2 passes if it is at most 110% of column 1. Saving and loading go through
 * the TestSettingViewerExtensions table helpers, with the scan duration stored as the named
 * setting "numScanDuration".
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace MivoZa
{
    public class TestSettingViewer_YY_1079_4_2_8_8_d : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Fractional tolerance above the column 1 reference; 0.1 gives a limit of 1.1 times the
        /// reference.
        /// </summary>
        const double PASS_RANGE = 0.1;
        private System.ComponentModel.IContainer components;

        // VREF仕様の各2周波数のVref測定単位
        // 1．5Hz（Vｒｅｆ）点のｐｐ値
        // 2．0.67～40Hz帯の最大Ｖｐｐ
        private readonly string[] rowHeaders = { "信号振幅（Vpp）" };

        public decimal ScanDuration { get { return numScanDuration.Value; } }
        public string TestItem
        {
            get
            {
                // With no current cell, "vref" is returned. Column 1 also gives "vref", and any
                // other column gives "vpp".
                if (dataGridView.CurrentCell == null) return "vref";
                if (dataGridView.CurrentCell.ColumnIndex == 1) return "vref";
                return "vpp";
            }
        }

        public TestSettingViewer_YY_1079_4_2_8_8_d()
        {
            InitializeComponent();
            InitializeDataGridView();
        }

        /// <summary>
        ///  DataGridView(Cell含む)のサイズに応じて、サイズを再計算する
        /// </summary>
        public void RecalculateLayout()
        {
            // for MultiLine cell
            int h = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow r in dataGridView.Rows)
            {
                h += r.Height;
            }
            // Header height plus every row's height, plus 2 and the top panel, so the control fits
            // the grid without scrolling.
            this.Height = h + 2 + panelSignal.Height;
        }

        public void PreRun()
        {
            // The scan duration is locked between PreRun and PostRun so it cannot change while a
            // test runs.
            numScanDuration.Enabled = false;
        }

        public void PostRun()
        {
            numScanDuration.Enabled = true;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            Dictionary<string, string> setting = new Dictionary<string, string>()
            {
                {"numScanDuration", numScanDuration.Value.ToString() },
            };
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, setting);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            string numScanDurationValue = TestSettingViewerExtensions.LoadTestResultSetting(xmlRoot, "numScanDuration");
            // The setting is restored before the table. If this changes the value, ValueChanged
            // runs a verdict pass on the old grid contents, which the pass after the table load
            // then replaces.
            if (numScanDurationValue != null) numScanDuration.Value = Decimal.Parse(numScanDurationValue);

            // When the table load fails, false is returned before any verdict pass; otherwise
            // every cell is recolored to match the loaded values.
            if (this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot) == false) return false;
            CalculateVerdictAll();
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
        /// DataGridViewの初期設定
        /// </summary>
        private void InitializeDataGridView()
        {
            foreach (string header in rowHeaders)
            {
                // Each header string becomes one row, with the text in column 0; the other columns
                // start empty.
                dataGridView.Rows.Add(header);
            }

            dataGridView.CellEndEdit += onDataGridViewCellEndEdit;
            dataGridView.CellValidating += onDataGridViewCellValidating;
        }

        /// <summary>
        /// Cell単位の合否判定計算処理
        /// </summary>
        /// <param name="cell"></param>
        private void CalculateVerdict(DataGridViewCell cell)
        {
            // Only column 2 cells get a verdict: column 0 labels, column 1 references and empty
            // cells are skipped, leaving their color and Tag unchanged.
            if (cell.ColumnIndex == 0) return;
            if (cell.Value == null) return;
            if (cell.Value.ToString() == "") return;

            if (cell.ColumnIndex == 1) return;

            DataGridViewCell size = dataGridView[1, cell.RowIndex];
            Boolean Verdict;
            // An empty reference counts as a pass, so a measured value alone is never flagged.
            if (size.ColumnIndex == 0 || size.Value == null || size.Value.ToString() == "")
            {
                Verdict = true;
            }
            else
            {
                double sizeV = double.Parse(size.Value.ToString());
                // Example: reference 10 gives a limit of about 11, so 10.5 passes (black, Tag 1)
                // and 11.5 fails (red, Tag 0).
                Verdict = double.Parse(cell.Value.ToString()) <= sizeV * (PASS_RANGE + 1);
            }

            cell.Style.ForeColor = Verdict ? Color.Black : Color.Red;
            cell.Tag = Verdict ? 1 : 0;
        }

        /// <summary>
        /// 全Cell単位の合否判定計算処理
        /// </summary>
        private void CalculateVerdictAll()
        {
            foreach (DataGridViewRow r in dataGridView.Rows)
            {
                foreach (DataGridViewCell c in r.Cells)
                {
                    CalculateVerdict(c);
                }
            }
        }

        /// <summary>
        /// バリデーションチェック
        /// ・入力がブランク(null)でないこと
        /// ・入力が半角数字(整数部0～3桁+小数部0～3桁)であること
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        /// <summary>
        /// DataGridViewのEndEditイベントにフックさせるイベント通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onDataGridViewCellEndEdit(Object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv.CurrentCell == null) return;
            // Column 2 of the edited row is always rechecked, so editing the column 1 reference
            // also updates the measured cell's verdict.
            CalculateVerdict(dgv[2, dgv.CurrentCell.RowIndex]);
        }

        private void onAlertTimeValueChanged(Object sender, EventArgs e)
        {
            // Scan duration changes rerun the verdict for every cell in the grid.
            CalculateVerdictAll();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelSignal = new System.Windows.Forms.Panel();
            this.labelbpm = new System.Windows.Forms.Label();
            this.numScanDuration = new System.Windows.Forms.NumericUpDown();
            this.labelScan = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panelSignal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numScanDuration)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colHeader,
            this.col1,
            this.col2});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(3, 34);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(821, 143);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 1F;
            this.colHeader.HeaderText = "";
            this.colHeader.MinimumWidth = 8;
            this.colHeader.Name = "colHeader";
            this.colHeader.ReadOnly = true;
            this.colHeader.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col1
            // 
            this.col1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col1.FillWeight = 1F;
            this.col1.HeaderText = "5 Hz (Vref)";
            this.col1.Name = "col1";
            this.col1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col2
            // 
            this.col2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col2.FillWeight = 1F;
            this.col2.HeaderText = "0.67 ~ 40 Hz 最大振幅";
            this.col2.Name = "col2";
            this.col2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panelSignal
            // 
            this.panelSignal.Controls.Add(this.labelbpm);
            this.panelSignal.Controls.Add(this.numScanDuration);
            this.panelSignal.Controls.Add(this.labelScan);
            this.panelSignal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSignal.Location = new System.Drawing.Point(3, 0);
            this.panelSignal.Name = "panelSignal";
            this.panelSignal.Size = new System.Drawing.Size(821, 34);
            this.panelSignal.TabIndex = 8;
            // 
            // labelbpm
            // 
            this.labelbpm.AutoSize = true;
            this.labelbpm.Location = new System.Drawing.Point(141, 8);
            this.labelbpm.Name = "labelbpm";
            this.labelbpm.Size = new System.Drawing.Size(12, 15);
            this.labelbpm.TabIndex = 9;
            this.labelbpm.Text = "s";
            // 
            // numScanDuration
            // 
            this.numScanDuration.Location = new System.Drawing.Point(81, 6);
            this.numScanDuration.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numScanDuration.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numScanDuration.Name = "numScanTime";
            this.numScanDuration.Size = new System.Drawing.Size(54, 23);
            this.numScanDuration.TabIndex = 8;
            this.numScanDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numScanDuration.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numScanDuration.ValueChanged += new System.EventHandler(this.onAlertTimeValueChanged);
            // 
            // labelScan
            // 
            this.labelScan.AutoSize = true;
            this.labelScan.Location = new System.Drawing.Point(3, 8);
            this.labelScan.Name = "labelScan";
            this.labelScan.Size = new System.Drawing.Size(72, 15);
            this.labelScan.TabIndex = 7;
            this.labelScan.Text = "扫描间期：";
            // 
            // TestSettingViewer_YY_1079_4_2_8_8_d
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelSignal);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1079_4_2_8_8_d";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(834, 177);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelSignal.ResumeLayout(false);
            this.panelSignal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numScanDuration)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DataGridView dataGridView;
        private Panel panelSignal;
        private Label labelbpm;
        /// <summary>
        /// Protected, unlike the grid, so subclasses can reach the scan-duration box. Its designer
        /// minimum and start value are both 10.
        /// </summary>
        protected NumericUpDown numScanDuration;
        protected Label labelScan;
        /// <summary>
        /// CalculateVerdict and TestItem use fixed indexes: colHeader is 0, col1 is 1 and col2 is
        /// 2. Reordering these columns changes which cells are judged.
        /// </summary>
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewTextBoxColumn col1;
        private DataGridViewTextBoxColumn col2;
    }
}
