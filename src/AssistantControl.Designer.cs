namespace MivoZa
{
    partial class AssistantControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (QuanoRa.MainForm.Instance != null)
                {
                    QuanoRa.MainForm.Instance.ConnectChanged -= onConnectChanged;
                }
                if (handler != null)
                {
                    handler.FreeResource();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelLeft = new System.Windows.Forms.Panel();
            this.listClauses = new System.Windows.Forms.ListBox();
            this.labelClause = new System.Windows.Forms.Label();
            this.comboStandard = new System.Windows.Forms.ComboBox();
            this.labelStandard = new System.Windows.Forms.Label();
            this.panelViewer = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.textDescription = new System.Windows.Forms.TextBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnReport = new System.Windows.Forms.Button();
            this.btnSpec = new System.Windows.Forms.Button();
            this.panelLeft.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.listClauses);
            this.panelLeft.Controls.Add(this.labelClause);
            this.panelLeft.Controls.Add(this.comboStandard);
            this.panelLeft.Controls.Add(this.labelStandard);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Padding = new System.Windows.Forms.Padding(4);
            this.panelLeft.Width = 260;
            // 
            // labelStandard
            // 
            this.labelStandard.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelStandard.Height = 20;
            this.labelStandard.Name = "labelStandard";
            // 
            // comboStandard
            // 
            this.comboStandard.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStandard.Name = "comboStandard";
            this.comboStandard.SelectedIndexChanged += new System.EventHandler(this.onStandardSelected);
            // 
            // labelClause
            // 
            this.labelClause.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelClause.Height = 20;
            this.labelClause.Name = "labelClause";
            // 
            // listClauses
            // 
            this.listClauses.DisplayMember = "Caption";
            this.listClauses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listClauses.IntegralHeight = false;
            this.listClauses.Name = "listClauses";
            this.listClauses.SelectedIndexChanged += new System.EventHandler(this.onClauseSelected);
            // 
            // panelViewer
            // 
            this.panelViewer.AutoScroll = true;
            this.panelViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelViewer.Name = "panelViewer";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.textDescription);
            this.panelBottom.Controls.Add(this.labelStatus);
            this.panelBottom.Controls.Add(this.panelButtons);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Height = 120;
            this.panelBottom.Name = "panelBottom";
            // 
            // textDescription
            // 
            this.textDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textDescription.Multiline = true;
            this.textDescription.Name = "textDescription";
            this.textDescription.ReadOnly = true;
            this.textDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // labelStatus
            // 
            this.labelStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelStatus.Height = 20;
            this.labelStatus.Name = "labelStatus";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnRun);
            this.panelButtons.Controls.Add(this.btnNext);
            this.panelButtons.Controls.Add(this.btnStop);
            this.panelButtons.Controls.Add(this.btnClear);
            this.panelButtons.Controls.Add(this.btnSave);
            this.panelButtons.Controls.Add(this.btnLoad);
            this.panelButtons.Controls.Add(this.btnReport);
            this.panelButtons.Controls.Add(this.btnSpec);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Height = 34;
            this.panelButtons.Name = "panelButtons";
            // 
            // buttons
            // 
            this.btnRun.Name = "btnRun";
            this.btnRun.Click += new System.EventHandler(this.onRunClick);
            this.btnNext.Enabled = false;
            this.btnNext.Name = "btnNext";
            this.btnNext.Click += new System.EventHandler(this.onNextClick);
            this.btnStop.Enabled = false;
            this.btnStop.Name = "btnStop";
            this.btnStop.Click += new System.EventHandler(this.onStopClick);
            this.btnClear.Name = "btnClear";
            this.btnClear.Click += new System.EventHandler(this.onClearClick);
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.onSaveClick);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Click += new System.EventHandler(this.onLoadClick);
            this.btnReport.Name = "btnReport";
            this.btnReport.Click += new System.EventHandler(this.onReportClick);
            this.btnSpec.AutoSize = true;
            this.btnSpec.Name = "btnSpec";
            this.btnSpec.Click += new System.EventHandler(this.onSpecClick);
            // 
            // AssistantControl
            // 
            this.Controls.Add(this.panelViewer);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelBottom);
            this.Name = "AssistantControl";
            this.Size = new System.Drawing.Size(873, 536);
            this.panelLeft.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.ListBox listClauses;
        private System.Windows.Forms.Label labelClause;
        private System.Windows.Forms.ComboBox comboStandard;
        private System.Windows.Forms.Label labelStandard;
        private System.Windows.Forms.Panel panelViewer;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.TextBox textDescription;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Button btnSpec;
    }
}
