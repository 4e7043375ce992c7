namespace LiveUpdate
{
    partial class CheckUpdateForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelToolVersion = new System.Windows.Forms.Label();
            this.labelToolStatus = new System.Windows.Forms.Label();
            this.labelFWVersion = new System.Windows.Forms.Label();
            this.labelFWStatus = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelToolVersion
            // 
            this.labelToolVersion.AutoSize = true;
            this.labelToolVersion.Location = new System.Drawing.Point(12, 12);
            this.labelToolVersion.Name = "labelToolVersion";
            // 
            // labelToolStatus
            // 
            this.labelToolStatus.AutoSize = true;
            this.labelToolStatus.Location = new System.Drawing.Point(24, 34);
            this.labelToolStatus.Name = "labelToolStatus";
            this.labelToolStatus.Text = "Checking...";
            // 
            // labelFWVersion
            // 
            this.labelFWVersion.AutoSize = true;
            this.labelFWVersion.Location = new System.Drawing.Point(12, 64);
            this.labelFWVersion.Name = "labelFWVersion";
            // 
            // labelFWStatus
            // 
            this.labelFWStatus.AutoSize = true;
            this.labelFWStatus.Location = new System.Drawing.Point(24, 86);
            this.labelFWStatus.Name = "labelFWStatus";
            this.labelFWStatus.Text = "Checking...";
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Location = new System.Drawing.Point(237, 116);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 25);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "Close";
            // 
            // CheckUpdateForm
            // 
            this.AcceptButton = this.buttonClose;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(324, 153);
            this.Controls.Add(this.labelToolVersion);
            this.Controls.Add(this.labelToolStatus);
            this.Controls.Add(this.labelFWVersion);
            this.Controls.Add(this.labelFWStatus);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckUpdateForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Check for Updates";
            this.Shown += new System.EventHandler(this.onShown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelToolVersion;
        private System.Windows.Forms.Label labelToolStatus;
        private System.Windows.Forms.Label labelFWVersion;
        private System.Windows.Forms.Label labelFWStatus;
        private System.Windows.Forms.Button buttonClose;
    }
}
