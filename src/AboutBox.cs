namespace MivoZa
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Diagnostics;
    using QuanoRa;
    using ISP;
    using FormControlEx;

    /// <summary>
    /// About dialog.
    /// </summary>
    internal class AboutBox : Form
    {
        /// <summary>
        /// Constructor. 
        /// </summary>
        public AboutBox()
        {
            // Must run first because it creates every control the following lines assign to;
            // moving it later would make those assignments throw NullReferenceException.
            InitializeComponent();
            this.UpdateFormIcon();
            this.labelProductName.Text = Program.AssemblyProductName;
            this.labelVersion.Text = String.Format("Version: {0}", Program.AssemblyFileVersion);
            this.labelCopyright.Text = AssemblyCopyright;

            // The version strings are copied once here, so the dialog shows the values current
            // when it is constructed, not ones that change while it is open.
            this.hwVersion = MainForm.Instance.HWVersion;
            this.fwMajorVersion = MainForm.Instance.FWMajorVersion;
            this.fwMinorVersion = MainForm.Instance.FWMinorVersion;
            this.fwBuildVersion = MainForm.Instance.FWBuildVersion;
            // All three parts must be non-empty, so major "1", minor "2" and build "" give no F/W
            // line and no update button.
            if (!String.IsNullOrEmpty(this.fwMajorVersion) && !String.IsNullOrEmpty(this.fwMinorVersion) && !String.IsNullOrEmpty(this.fwBuildVersion))
            {
                this.label_FWVer.Text = String.Format("F/W Version: {0}.{1}.{2}", fwMajorVersion, fwMinorVersion, fwBuildVersion);
                this.label_FWVer.Visible = true;
                this.buttonUpdateFW.Visible = true;
            }
            // The hardware label is handled on its own, so it can show even when the firmware
            // version is incomplete and the firmware line stays hidden.
            if (!String.IsNullOrEmpty(this.hwVersion))
            {
                this.label_HWVer.Text = "H/W Version: " + hwVersion;
                this.label_HWVer.Visible = true;
            }

            // These three labels are made visible unconditionally, whatever the designer resources
            // set.
            this.labelProductName.Visible = true;
            this.labelVersion.Visible = true;
            this.labelCopyright.Visible  = true ;

            // yt
            this.btnYoutube.NormalImage = QuanoRa.Properties.Resources.YT_normal;
            this.btnYoutube.HoverImage = QuanoRa.Properties.Resources.YT_mouseOn;
            this.btnYoutube.PressImage = QuanoRa.Properties.Resources.YT_mouseDown;

            // linkin
            this.btnLinkin.NormalImage = QuanoRa.Properties.Resources.in_normal;
            this.btnLinkin.HoverImage = QuanoRa.Properties.Resources.in_mouseOn;
            this.btnLinkin.PressImage = QuanoRa.Properties.Resources.in_mouseDown;

            // fb 
            this.btnFB.NormalImage = QuanoRa.Properties.Resources.FB_normal;
            this.btnFB.HoverImage = QuanoRa.Properties.Resources.FB_mouseOn;
            this.btnFB.PressImage = QuanoRa.Properties.Resources.FB_mouseDown;

            // web
            this.btnWeb.NormalImage = QuanoRa.Properties.Resources.Web_normal;
            this.btnWeb.HoverImage = QuanoRa.Properties.Resources.Web_mouseOn;
            this.btnWeb.PressImage = QuanoRa.Properties.Resources.Web_mouseDown;
        }

        /// <summary>
        /// Gets the AssemblyCopyright property.
        /// </summary>
        public string AssemblyCopyright
        {
            get
            {
                // Passing false skips inherited attributes, and only the first match is read.
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }

                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        private void onUrlLinkClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The link is marked visited before opening, so it stays marked even when opening
                // fails.
                this.labelUrlLink.LinkVisited = true;
                Utils.OpenUrl(this.labelUrlLink.Text);
            }
            catch (Exception ex)
            {
                // Any failure while opening is reported in a message box instead of escaping the
                // event handler.
                MessageBox.Show("Unable to open link that was clicked.", ex.ToString());
            }
        }

        private void onUpdateFWClick(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "Specify F/W BIN File";
            ofd.Filter = "FW files (*.bin)|*.bin|All files (*.*)|*.*";
            // Cancelling or closing the picker returns without starting any update.
            if (ofd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            /// the path and filename of FW
            string fwpath = ofd.FileName;

            // The filter only preselects .bin files; the "All files" entry lets any path reach the
            // update call.
            FirmwareUpdate.Update(fwpath);
        }

        private void onWebClick(object sender, EventArgs e)
        {
            Utils.OpenUrl("https://www.vendor.example/en");
        }

        private void onFBClick(object sender, EventArgs e)
        {
            Utils.OpenUrl("https://www.facebook.com/examplevendor/");
        }

        private void onLinkinClick(object sender, EventArgs e)
        {
            Utils.OpenUrl("https://www.linkedin.com/company/examplevendor");
        }

        private void onYoutubeClick(object sender, EventArgs e)
        {
            Utils.OpenUrl("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose call and only if it
            // exists; base.Dispose then releases the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBox));
            this.labelUrlLink = new System.Windows.Forms.LinkLabel();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.labelProductName = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.label_HWVer = new System.Windows.Forms.Label();
            this.label_FWVer = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.buttonUpdateFW = new System.Windows.Forms.Button();
            this.btnWeb = new ImageButton();
            this.btnFB = new ImageButton();
            this.btnLinkin = new ImageButton();
            this.btnYoutube = new ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // labelUrlLink
            // 
            resources.ApplyResources(this.labelUrlLink, "labelUrlLink");
            this.labelUrlLink.Name = "labelUrlLink";
            this.labelUrlLink.TabStop = true;
            this.labelUrlLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.onUrlLinkClick);
            // 
            // textBoxDescription
            // 
            resources.ApplyResources(this.textBoxDescription, "textBoxDescription");
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.TabStop = false;
            // 
            // logoPictureBox
            // 
            resources.ApplyResources(this.logoPictureBox, "logoPictureBox");
            this.logoPictureBox.Image = global::QuanoRa.Properties.Resources.About;
            this.logoPictureBox.InitialImage = global::QuanoRa.Properties.Resources.About;
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.TabStop = false;
            // 
            // labelProductName
            // 
            resources.ApplyResources(this.labelProductName, "labelProductName");
            this.labelProductName.Name = "labelProductName";
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Name = "labelVersion";
            // 
            // labelCopyright
            // 
            resources.ApplyResources(this.labelCopyright, "labelCopyright");
            this.labelCopyright.Name = "labelCopyright";
            // 
            // label_HWVer
            // 
            resources.ApplyResources(this.label_HWVer, "label_HWVer");
            this.label_HWVer.Name = "label_HWVer";
            // 
            // label_FWVer
            // 
            resources.ApplyResources(this.label_FWVer, "label_FWVer");
            this.label_FWVer.Name = "label_FWVer";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            // 
            // buttonUpdateFW
            // 
            resources.ApplyResources(this.buttonUpdateFW, "buttonUpdateFW");
            this.buttonUpdateFW.Name = "buttonUpdateFW";
            this.buttonUpdateFW.Click += new System.EventHandler(this.onUpdateFWClick);
            // 
            // btnWeb
            // 
            resources.ApplyResources(this.btnWeb, "btnWeb");
            this.btnWeb.BackColor = System.Drawing.Color.Transparent;
            this.btnWeb.HoverImage = null;
            this.btnWeb.Name = "btnWeb";
            this.btnWeb.NormalImage = null;
            this.btnWeb.PressImage = null;
            this.btnWeb.Click += new System.EventHandler(this.onWebClick);
            // 
            // btnFB
            // 
            resources.ApplyResources(this.btnFB, "btnFB");
            this.btnFB.BackColor = System.Drawing.Color.Transparent;
            this.btnFB.HoverImage = null;
            this.btnFB.Name = "btnFB";
            this.btnFB.NormalImage = null;
            this.btnFB.PressImage = null;
            this.btnFB.Click += new System.EventHandler(this.onFBClick);
            // 
            // btnLinkin
            // 
            resources.ApplyResources(this.btnLinkin, "btnLinkin");
            this.btnLinkin.BackColor = System.Drawing.Color.Transparent;
            this.btnLinkin.HoverImage = null;
            this.btnLinkin.Name = "btnLinkin";
            this.btnLinkin.NormalImage = null;
            this.btnLinkin.PressImage = null;
            this.btnLinkin.Click += new System.EventHandler(this.onLinkinClick);
            // 
            // btnYoutube
            // 
            resources.ApplyResources(this.btnYoutube, "btnYoutube");
            this.btnYoutube.BackColor = System.Drawing.Color.Transparent;
            this.btnYoutube.HoverImage = null;
            this.btnYoutube.Name = "btnYoutube";
            this.btnYoutube.NormalImage = null;
            this.btnYoutube.PressImage = null;
            this.btnYoutube.Click += new System.EventHandler(this.onYoutubeClick);
            // 
            // AboutBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnWeb);
            this.Controls.Add(this.btnFB);
            this.Controls.Add(this.btnLinkin);
            this.Controls.Add(this.btnYoutube);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label_HWVer);
            this.Controls.Add(this.label_FWVer);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.buttonUpdateFW);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.labelUrlLink);
            this.Controls.Add(this.logoPictureBox);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Fields

        /// <summary>
        /// InitializeComponent never assigns this container, which is why Dispose checks it for
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.LinkLabel labelUrlLink;
        private System.Windows.Forms.Label labelProductName;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.Label label_HWVer;
        private System.Windows.Forms.Label label_FWVer;
        private System.Windows.Forms.Button btnClose;
        private ImageButton btnYoutube;
        private ImageButton btnLinkin;
        private ImageButton btnFB;
        private ImageButton btnWeb;
        private System.Windows.Forms.Button buttonUpdateFW;

        /// <summary>
        /// Copied from the main form in the constructor; an empty or null value keeps the matching
        /// label hidden.
        /// </summary>
        string hwVersion;
        string fwMajorVersion;
        string fwMinorVersion;
        string fwBuildVersion;

        #endregion
    }
}
