using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace MivoZa
{
    public class TestSettingViewer_YY_1139_4_2_7_3 : UserControl, ITestSettingViewer
    {
        #region Components Initialization

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAVR;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAVL;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAVF;
        private System.Windows.Forms.DataGridViewTextBoxColumn colV1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colV2;
        private DataGridViewTextBoxColumn colV3;

        public TestSettingViewer_YY_1139_4_2_7_3()
        {
            InitializeComponent();
            dataGridView.Rows.Add("测试 1");
            dataGridView.Rows.Add("测试 2");
            InitialTestSetting();
        }

        public void RecalculateLayout()
        {
            int totalHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                totalHeight += row.Height;
            }

            this.Height = totalHeight + 2;
        }
        #endregion

        public enum GWLEAD
        {
            head = 0, aVR, aVL, aVF, V1, V2, V3
        }
        private readonly Dictionary<GWLEAD, Dictionary<int, int>> amplitudeSetting =
            new Dictionary<GWLEAD, Dictionary<int, int>>(); // mV
        private readonly Dictionary<GWLEAD, Dictionary<int, OutputLead>> leadSetting =
            new Dictionary<GWLEAD, Dictionary<int, OutputLead>>();
        public GWLEAD SelectedGWLEAD
        {
            get
            {
                if (dataGridView.CurrentCell != null)
                {
                    return (GWLEAD)dataGridView.CurrentCell.ColumnIndex;
                }
                else
                {
                    return GWLEAD.aVR;
                }
            }
        }
        public int SelectedTest
        {
            get
            {
                if (dataGridView.CurrentCell != null)
                {
                    return dataGridView.CurrentCell.RowIndex;
                }
                else
                {
                    return 0;
                }
            }
        }
        public int TestAmplitude
        {
            get
            {
                return amplitudeSetting[SelectedGWLEAD][SelectedTest];
            }
        }
        public OutputLead outputLead
        {
            get
            {
                return leadSetting[SelectedGWLEAD][SelectedTest];
            }
        }
        public bool SaveTestResult(ITestController controller, System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
        }
        public bool LoadTestResult(ITestController controller, System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlRoot)
        {
            return this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, cell => CalculateVerdict(cell));
        }
        public void ClearAll()
        {
            TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
        }
        public void CheckLicense()
        {

        }

        private bool CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.Value == null || cell.Value.ToString() == "")
            {
                return false;
            }

            double value = Double.Parse(cell.Value.ToString());
            bool pass = false;
            switch (cell.RowIndex)
            {
                case 0:
                    pass = 19 <= value && value <= 21;
                    break;
                case 1:
                    pass = -1 <= value && value <= 1;
                    break;
                default:
                    break;
            }

            cell.Style.ForeColor = pass ? System.Drawing.Color.Black : System.Drawing.Color.Red;
            cell.Tag = pass ? 1 : 0;
            return pass;
        }
        private void InitialTestSetting()
        {
            foreach (GWLEAD lead in Enum.GetValues(typeof(GWLEAD)))
            {
                amplitudeSetting[lead] = new Dictionary<int, int>();
                leadSetting[lead] = new Dictionary<int, OutputLead>();
            }
            amplitudeSetting[GWLEAD.aVR][0] = 2;
            amplitudeSetting[GWLEAD.aVR][1] = 4;
            amplitudeSetting[GWLEAD.aVL][0] = 2;
            amplitudeSetting[GWLEAD.aVL][1] = 4;
            amplitudeSetting[GWLEAD.aVF][0] = 2;
            amplitudeSetting[GWLEAD.aVF][1] = 4;
            amplitudeSetting[GWLEAD.V1][0] = 2;
            amplitudeSetting[GWLEAD.V1][1] = 6;
            amplitudeSetting[GWLEAD.V2][0] = 2;
            amplitudeSetting[GWLEAD.V2][1] = 6;
            amplitudeSetting[GWLEAD.V3][0] = 2;
            amplitudeSetting[GWLEAD.V3][1] = 6;

            leadSetting[GWLEAD.aVR][0] = OutputLead.RA;
            leadSetting[GWLEAD.aVR][1] = OutputLead.LA;
            leadSetting[GWLEAD.aVL][0] = OutputLead.LA;
            leadSetting[GWLEAD.aVL][1] = OutputLead.LL;
            leadSetting[GWLEAD.aVF][0] = OutputLead.LL;
            leadSetting[GWLEAD.aVF][1] = OutputLead.RA;
            leadSetting[GWLEAD.V1][0] = OutputLead.V1;
            leadSetting[GWLEAD.V1][1] = OutputLead.LA;
            leadSetting[GWLEAD.V2][0] = OutputLead.V2;
            leadSetting[GWLEAD.V2][1] = OutputLead.RA;
            leadSetting[GWLEAD.V3][0] = OutputLead.V3;
            leadSetting[GWLEAD.V3][1] = OutputLead.LL;
        }
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }
        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }
            CalculateVerdict(dataGridView.CurrentCell);
        }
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAVR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAVL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAVF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colV1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colV2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colV3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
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
            this.colAVR,
            this.colAVL,
            this.colAVF,
            this.colV1,
            this.colV2,
            this.colV3});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(3, 0);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(821, 177);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataCellEndEdit);
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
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
            // colAVR
            // 
            this.colAVR.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAVR.FillWeight = 1F;
            this.colAVR.HeaderText = "导联aVR";
            this.colAVR.Name = "colAVR";
            this.colAVR.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAVL
            // 
            this.colAVL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAVL.FillWeight = 1F;
            this.colAVL.HeaderText = "导联aVL";
            this.colAVL.Name = "colAVL";
            this.colAVL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAVF
            // 
            this.colAVF.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAVF.FillWeight = 1F;
            this.colAVF.HeaderText = "导联aVF";
            this.colAVF.Name = "colAVF";
            this.colAVF.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colV1
            // 
            this.colV1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colV1.FillWeight = 1F;
            this.colV1.HeaderText = "导联V1";
            this.colV1.Name = "colV1";
            this.colV1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colV2
            // 
            this.colV2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colV2.FillWeight = 1F;
            this.colV2.HeaderText = "导联V2";
            this.colV2.Name = "colV2";
            this.colV2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colV3
            // 
            this.colV3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colV3.FillWeight = 1F;
            this.colV3.HeaderText = "导联V3";
            this.colV3.Name = "colV3";
            this.colV3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_YY_1139_4_2_7_3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1139_4_2_7_3";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(834, 177);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
