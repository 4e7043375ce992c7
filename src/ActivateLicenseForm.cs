namespace MivoZa
{
    using System;
    using System.Windows.Forms;
    using QuanoRa;
    using FormControlEx;

    /// <summary>
    /// Activates a licence key issued for the connected device's hardware id, and shows what is
    /// licensed through ActivatedFeatureForm.
    /// </summary>
    public partial class ActivateLicenseForm : Form
    {
        // Kept as the caller passes it; no caller gives it a use yet.
        private readonly bool flag;

        /// <param name="feature">The feature the dialog was opened for; None for no particular one.</param>
        public ActivateLicenseForm(AssistantFeatureSECG_E feature, bool flag)
        {
            InitializeComponent();
            this.UpdateFormIcon();
            this.flag = flag;
            if (feature != AssistantFeatureSECG_E.None)
            {
                this.Text += " - " + feature;
            }
            // The id and the activation need a device.
            if (MainForm.Instance.Connected)
            {
                this.textBoxHardwareID.Text = Device._GetHardwareID();
            }
            this.buttonActivate.Enabled = MainForm.Instance.Connected;
        }

        private void onActivateClick(object sender, EventArgs e)
        {
            // Licence.ActivateLicence refuses any key that is not 64 characters before the device
            // is asked.
            if (Licence.ActivateLicence(this.textBoxKey.Text.Trim()))
            {
                Program.ShowMessageBox(this, "The licence key was activated.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                Program.ShowMessageBox(this, "The licence key was not accepted. A key has 64 characters and is issued for this hardware ID.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void onFeaturesClick(object sender, EventArgs e)
        {
            using (ActivatedFeatureForm featureForm = new ActivatedFeatureForm())
            {
                featureForm.ShowDialog(this);
            }
        }
    }
}
