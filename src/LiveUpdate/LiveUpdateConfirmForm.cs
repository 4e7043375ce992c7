using System.Drawing;
using System.Windows.Forms;
using FormControlEx;

namespace LiveUpdate
{
    /// <summary>
    /// Asks whether to install an update: Yes or No, with "ignore this version" for No.
    /// </summary>
    public partial class LiveUpdateConfirmForm : Form
    {
        public LiveUpdateConfirmForm(string message, string caption, MessageBoxIcon icon)
        {
            InitializeComponent();
            this.UpdateFormIcon();
            this.Text = caption;
            this.labelMessage.Text = message;
            Icon systemIcon = null;
            switch (icon)
            {
                case MessageBoxIcon.Question:
                    systemIcon = SystemIcons.Question;
                    break;
                case MessageBoxIcon.Warning:
                    systemIcon = SystemIcons.Warning;
                    break;
                case MessageBoxIcon.Error:
                    systemIcon = SystemIcons.Error;
                    break;
                case MessageBoxIcon.Information:
                    systemIcon = SystemIcons.Information;
                    break;
            }
            if (systemIcon != null)
            {
                this.pictureBoxIcon.Image = systemIcon.ToBitmap();
            }
        }

        /// <summary>
        /// True when the tester ticked "ignore this version".
        /// </summary>
        public bool IgnoreUpdate
        {
            get { return this.checkBoxIgnore.Checked; }
        }
    }
}
