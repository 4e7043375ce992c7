namespace MivoZa
{
    partial class ActivateLicenseForm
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
            this.labelHardwareID = new System.Windows.Forms.Label();
            this.textBoxHardwareID = new System.Windows.Forms.TextBox();
            this.labelKey = new System.Windows.Forms.Label();
            this.textBoxKey = new System.Windows.Forms.TextBox();
            this.buttonActivate = new System.Windows.Forms.Button();
            this.buttonFeatures = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHardwareID
            // 
            this.labelHardwareID.AutoSize = true;
            this.labelHardwareID.Location = new System.Drawing.Point(12, 15);
            this.labelHardwareID.Name = "labelHardwareID";
            this.labelHardwareID.Text = "Hardware ID:";
            // 
            // textBoxHardwareID
            // 
            this.textBoxHardwareID.Location = new System.Drawing.Point(100, 12);
            this.textBoxHardwareID.Name = "textBoxHardwareID";
            this.textBoxHardwareID.ReadOnly = true;
            this.textBoxHardwareID.Size = new System.Drawing.Size(440, 23);
            this.textBoxHardwareID.TabStop = false;
            // 
            // labelKey
            // 
            this.labelKey.AutoSize = true;
            this.labelKey.Location = new System.Drawing.Point(12, 47);
            this.labelKey.Name = "labelKey";
            this.labelKey.Text = "Licence key:";
            // 
            // textBoxKey
            // 
            this.textBoxKey.Location = new System.Drawing.Point(100, 44);
            this.textBoxKey.Name = "textBoxKey";
            this.textBoxKey.Size = new System.Drawing.Size(440, 23);
            this.textBoxKey.TabIndex = 0;
            // 
            // buttonActivate
            // 
            this.buttonActivate.Location = new System.Drawing.Point(12, 80);
            this.buttonActivate.Name = "buttonActivate";
            this.buttonActivate.Size = new System.Drawing.Size(100, 25);
            this.buttonActivate.TabIndex = 1;
            this.buttonActivate.Text = "Activate";
            this.buttonActivate.Click += new System.EventHandler(this.onActivateClick);
            // 
            // buttonFeatures
            // 
            this.buttonFeatures.Location = new System.Drawing.Point(118, 80);
            this.buttonFeatures.Name = "buttonFeatures";
            this.buttonFeatures.Size = new System.Drawing.Size(150, 25);
            this.buttonFeatures.TabIndex = 2;
            this.buttonFeatures.Text = "Activated Features...";
            this.buttonFeatures.Click += new System.EventHandler(this.onFeaturesClick);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(440, 80);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 25);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "Close";
            // 
            // ActivateLicenseForm
            // 
            this.AcceptButton = this.buttonActivate;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(552, 117);
            this.Controls.Add(this.labelHardwareID);
            this.Controls.Add(this.textBoxHardwareID);
            this.Controls.Add(this.labelKey);
            this.Controls.Add(this.textBoxKey);
            this.Controls.Add(this.buttonActivate);
            this.Controls.Add(this.buttonFeatures);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivateLicenseForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "License";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelHardwareID;
        private System.Windows.Forms.TextBox textBoxHardwareID;
        private System.Windows.Forms.Label labelKey;
        private System.Windows.Forms.TextBox textBoxKey;
        private System.Windows.Forms.Button buttonActivate;
        private System.Windows.Forms.Button buttonFeatures;
        private System.Windows.Forms.Button buttonClose;
    }
}
