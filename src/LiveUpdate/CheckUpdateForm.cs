using System;
using System.Windows.Forms;
using FormControlEx;
using QuanoRa;
using QuanoRa.Properties;

namespace LiveUpdate
{
    /// <summary>
    /// Shows the tool's and the firmware's versions, checks both against the update server when
    /// shown (without the ignore settings) and offers a newer version as the automatic check does.
    /// </summary>
    public partial class CheckUpdateForm : Form
    {
        public CheckUpdateForm()
        {
            InitializeComponent();
            this.UpdateFormIcon();
            this.labelToolVersion.Text = "Tool version: " + Program.AssemblyFileVersion;
            this.labelFWVersion.Text = "Firmware version: " + MainForm.Instance.FWVersion;
        }

        private void onShown(object sender, EventArgs e)
        {
            // Paint the versions before the check runs.
            Refresh();
            this.labelToolStatus.Text = Check(new ToolLiveUpdate(), "IgnoreVersionAP");
            this.labelFWStatus.Text = Check(new FirmwareLiveUpdate(), "IgnoreVersionFW");
        }

        /// <summary>
        /// Checks one kind of update and returns the line to show for it.
        /// </summary>
        private string Check(LiveUpdateBase liveUpdate, string ignoreSetting)
        {
            if (liveUpdate.LocalVersion == "")
            {
                return "No device connected.";
            }
            string version;
            try
            {
                version = liveUpdate.NewerVersion("");
            }
            catch (Exception)
            {
                return "The update server cannot be reached.";
            }
            if (version == null)
            {
                return "Up to date.";
            }
            liveUpdate.PromptUpdate = v => Prompt(v, ignoreSetting);
            liveUpdate.Offer(version);
            return "Version " + version + " is available.";
        }

        /// <summary>
        /// Like MainForm's prompts: No stores the version in the ignore setting when "ignore" is
        /// ticked and clears the setting otherwise.
        /// </summary>
        private DialogResult Prompt(string version, string ignoreSetting)
        {
            LiveUpdateConfirmForm confirmForm = new LiveUpdateConfirmForm("Version " + version + " is available. Update now?", "Update", MessageBoxIcon.Question);
            DialogResult result = confirmForm.ShowDialog(this);
            if (result == DialogResult.No)
            {
                Settings.Default[ignoreSetting] = confirmForm.IgnoreUpdate ? version : "";
                Settings.Default.Save();
            }
            return result;
        }
    }
}
