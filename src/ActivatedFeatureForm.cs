/*
 * Shows which optional assistant features the licence enables, as fixed rows of labels with a
 * check-box picture beside each. The designer starts every indicator panel with the blank
 * check-box image. The constructor then pairs each panel with a Licence flag by array position and
 * swaps in the checked image where the flag is true. The flags are read once at construction, so
 * an open form does not follow later licence changes.
 */
namespace MivoZa
{
    using System.Drawing;
    using System.Windows.Forms;
    using QuanoRa;
    using FormControlEx;

    public class ActivatedFeatureForm : Form
    {
        public ActivatedFeatureForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.UpdateFormIcon();

            // ps and bs are parallel arrays of fourteen entries: the panel at index i shows the
            // flag at index i. A new feature needs its panel and its flag inserted at the same
            // position in both lists, or rows show the wrong state.
            Panel[] ps = new Panel[]{this.panelAssistantIEC225, this.panelAssistantIEC227, this.panelAssistantIEC247,
                this.panelAssistantYY1079, this.panelAssistantYY1139, this.panelAssistantYY0782, this.panelAssistantYY0885, this.panelAssistantSDKLog,
                this.panelAssistantGB225, this.panelAssistantGB225P, this.panelAssistantGB227, this.panelAssistantGB227P,
                this.panelAssistantYY247, this.panelAssistantYY247P};
            bool[] bs = new bool[]{Licence.SupportAssistantIEC225, Licence.SupportAssistantIEC227, Licence.SupportAssistantIEC247,
                Licence.SupportAssistantYY1079_2008, Licence.SupportAssistantYY1139_2013, Licence.SupportAssistantYY0782_2010, Licence.SupportAssistantYY0885_2013, Licence.SupportAssistantSDKLog,
                Licence.SupportAssistantGB9706_225_2021, Licence.SupportAssistantGB9706_225_2021_premium, Licence.SupportAssistantGB9706_227_2021, Licence.SupportAssistantGB9706_227_2021_premium,
                Licence.SupportAssistantYY9706_247, Licence.SupportAssistantYY9706_247_premium};

            // The bound is bs.Length, so ps must be at least as long or ps[i] throws; any extra
            // panels would keep the designer's blank image.
            for (int i = 0; i < bs.Length; ++i)
            {
                // Both branches assign an image, so every listed panel is set explicitly. For
                // example, when Licence.SupportAssistantSDKLog is true, index 7 gives
                // panelAssistantSDKLog the checked picture.
                ps[i].BackgroundImage = bs[i] ? QuanoRa.Properties.Resources.check_box_24 : QuanoRa.Properties.Resources.check_box_blank_24;
            }
        }

        private void onPaint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call and only if it exists;
            // base.Dispose still runs in every case and releases the form's controls.
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivatedFeatureForm));
            this.label1 = new System.Windows.Forms.Label();
            this.labelAssistantIEC225 = new System.Windows.Forms.Label();
            this.panelAssistantIEC225 = new System.Windows.Forms.Panel();
            this.panelAssistantIEC227 = new System.Windows.Forms.Panel();
            this.labelAssistantIEC227 = new System.Windows.Forms.Label();
            this.panelAssistantIEC247 = new System.Windows.Forms.Panel();
            this.labelAssistantIEC247 = new System.Windows.Forms.Label();
            this.panelAssistantYY1079 = new System.Windows.Forms.Panel();
            this.labelAssistantYY1079 = new System.Windows.Forms.Label();
            this.labelAssistantYY1139 = new System.Windows.Forms.Label();
            this.labelAssistantYY0782 = new System.Windows.Forms.Label();
            this.labelAssistantYY0885 = new System.Windows.Forms.Label();
            this.labelSDKLog = new System.Windows.Forms.Label();
            this.labelAssistantGB225 = new System.Windows.Forms.Label();
            this.labelAssistantGB227 = new System.Windows.Forms.Label();
            this.labelAssistantYY247 = new System.Windows.Forms.Label();
            this.panelAssistantYY1139 = new System.Windows.Forms.Panel();
            this.panelAssistantYY0782 = new System.Windows.Forms.Panel();
            this.panelAssistantYY0885 = new System.Windows.Forms.Panel();
            this.panelAssistantSDKLog = new System.Windows.Forms.Panel();
            this.panelAssistantGB225 = new System.Windows.Forms.Panel();
            this.panelAssistantGB227 = new System.Windows.Forms.Panel();
            this.panelAssistantYY247 = new System.Windows.Forms.Panel();
            this.labelAssistantGB225P = new System.Windows.Forms.Label();
            this.panelAssistantGB225P = new System.Windows.Forms.Panel();
            this.panelAssistantGB227P = new System.Windows.Forms.Panel();
            this.labelAssistantGB227P = new System.Windows.Forms.Label();
            this.labelAssistantYY247P = new System.Windows.Forms.Label();
            this.panelAssistantYY247P = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelAssistantIEC225
            // 
            resources.ApplyResources(this.labelAssistantIEC225, "labelAssistantIEC225");
            this.labelAssistantIEC225.Name = "labelAssistantIEC225";
            // 
            // panelAssistantIEC225
            // 
            this.panelAssistantIEC225.BackgroundImage = global::QuanoRa.Properties.Resources.check_box_blank_24;
            resources.ApplyResources(this.panelAssistantIEC225, "panelAssistantIEC225");
            this.panelAssistantIEC225.Name = "panelAssistantIEC225";
            // 
            // panelAssistantIEC227
            // 
            this.panelAssistantIEC227.BackgroundImage = global::QuanoRa.Properties.Resources.check_box_blank_24;
            resources.ApplyResources(this.panelAssistantIEC227, "panelAssistantIEC227");
            this.panelAssistantIEC227.Name = "panelAssistantIEC227";
            // 
            // labelAssistantIEC227
            // 
            resources.ApplyResources(this.labelAssistantIEC227, "labelAssistantIEC227");
            this.labelAssistantIEC227.Name = "labelAssistantIEC227";
            // 
            // panelAssistantIEC247
            // 
            this.panelAssistantIEC247.BackgroundImage = global::QuanoRa.Properties.Resources.check_box_blank_24;
            resources.ApplyResources(this.panelAssistantIEC247, "panelAssistantIEC247");
            this.panelAssistantIEC247.Name = "panelAssistantIEC247";
            // 
            // labelAssistantIEC247
            // 
            resources.ApplyResources(this.labelAssistantIEC247, "labelAssistantIEC247");
            this.labelAssistantIEC247.Name = "labelAssistantIEC247";
            // 
            // panelAssistantYY1079
            // 
            this.panelAssistantYY1079.BackgroundImage = global::QuanoRa.Properties.Resources.check_box_blank_24;
            resources.ApplyResources(this.panelAssistantYY1079, "panelAssistantYY1079");
            this.panelAssistantYY1079.Name = "panelAssistantYY1079";
            // 
            // labelAssistantYY1079
            // 
            resources.ApplyResources(this.labelAssistantYY1079, "labelAssistantYY1079");
            this.labelAssistantYY1079.Name = "labelAssistantYY1079";
            // 
            // labelAssistantYY1139
            // 
            resources.ApplyResources(this.labelAssistantYY1139, "labelAssistantYY1139");
            this.labelAssistantYY1139.Name = "labelAssistantYY1139";
            // 
            // labelAssistantYY0782
            // 
            resources.ApplyResources(this.labelAssistantYY0782, "labelAssistantYY0782");
            this.labelAssistantYY0782.Name = "labelAssistantYY0782";
            // 
            // labelAssistantYY0885
            // 
            resources.ApplyResources(this.labelAssistantYY0885, "labelAssistantYY0885");
            this.labelAssistantYY0885.Name = "labelAssistantYY0885";
            // 
            // labelSDKLog
            // 
            resources.ApplyResources(this.labelSDKLog, "labelSDKLog");
            this.labelSDKLog.Name = "labelSDKLog";
            // 
            // labelAssistantGB225
            // 
            resources.ApplyResources(this.labelAssistantGB225, "labelAssistantGB225");
            this.labelAssistantGB225.Name = "labelAssistantGB225";
            // 
            // labelAssistantGB227
            // 
            resources.ApplyResources(this.labelAssistantGB227, "labelAssistantGB227");
            this.labelAssistantGB227.Name = "labelAssistantGB227";
            // 
            // labelAssistantYY247
            // 
            resources.ApplyResources(this.labelAssistantYY247, "labelAssistantYY247");
            this.labelAssistantYY247.Name = "labelAssistantYY247";
            // 
            // panelAssistantYY1139
            // 
            this.panelAssistantYY1139.BackgroundImage = global::QuanoRa.Properties.Resources.check_box_blank_24;
            resources.ApplyResources(this.panelAssistantYY1139, "panelAssistantYY1139");
            this.panelAssistantYY1139.Name = "panelAssistantYY1139";
            // 
            // panelAssistantYY0782
            // 
            this.panelAssistantYY0782.BackgroundImage = global::QuanoRa.Properties.Resources.check_box_blank_24;
            resources.ApplyResources(this.panelAssistantYY0782, "panelAssistantYY0782");
            this.panelAssistantYY0782.Name = "panelAssistantYY0782";
            // 
            // panelAssistantYY0885
            // 
            this.panelAssistantYY0885.BackgroundImage = global::QuanoRa.Properties.Resources.check_box_blank_24;
            resources.ApplyResources(this.panelAssistantYY0885, "panelAssistantYY0885");
            this.panelAssistantYY0885.Name = "panelAssistantYY0885";
            // 
            // panelAssistantSDKLog
            // 
            this.panelAssistantSDKLog.BackgroundImage = global::QuanoRa.Properties.Resources.check_box_blank_24;
            resources.ApplyResources(this.panelAssistantSDKLog, "panelAssistantSDKLog");
            this.panelAssistantSDKLog.Name = "panelAssistantSDKLog";
            // 
            // panelAssistantGB225
            // 
            this.panelAssistantGB225.BackgroundImage = global::QuanoRa.Properties.Resources.check_box_blank_24;
            resources.ApplyResources(this.panelAssistantGB225, "panelAssistantGB225");
            this.panelAssistantGB225.Name = "panelAssistantGB225";
            // 
            // panelAssistantGB227
            // 
            this.panelAssistantGB227.BackgroundImage = global::QuanoRa.Properties.Resources.check_box_blank_24;
            resources.ApplyResources(this.panelAssistantGB227, "panelAssistantGB227");
            this.panelAssistantGB227.Name = "panelAssistantGB227";
            // 
            // panelAssistantYY247
            // 
            this.panelAssistantYY247.BackgroundImage = global::QuanoRa.Properties.Resources.check_box_blank_24;
            resources.ApplyResources(this.panelAssistantYY247, "panelAssistantYY247");
            this.panelAssistantYY247.Name = "panelAssistantYY247";
            // 
            // labelAssistantGB225P
            // 
            resources.ApplyResources(this.labelAssistantGB225P, "labelAssistantGB225P");
            this.labelAssistantGB225P.Name = "labelAssistantGB225P";
            // 
            // panelAssistantGB225P
            // 
            this.panelAssistantGB225P.BackgroundImage = global::QuanoRa.Properties.Resources.check_box_blank_24;
            resources.ApplyResources(this.panelAssistantGB225P, "panelAssistantGB225P");
            this.panelAssistantGB225P.Name = "panelAssistantGB225P";
            // 
            // panelAssistantGB227P
            // 
            this.panelAssistantGB227P.BackgroundImage = global::QuanoRa.Properties.Resources.check_box_blank_24;
            resources.ApplyResources(this.panelAssistantGB227P, "panelAssistantGB227P");
            this.panelAssistantGB227P.Name = "panelAssistantGB227P";
            // 
            // labelAssistantGB227P
            // 
            resources.ApplyResources(this.labelAssistantGB227P, "labelAssistantGB227P");
            this.labelAssistantGB227P.Name = "labelAssistantGB227P";
            // 
            // labelAssistantYY247P
            // 
            resources.ApplyResources(this.labelAssistantYY247P, "labelAssistantYY247P");
            this.labelAssistantYY247P.Name = "labelAssistantYY247P";
            // 
            // panelAssistantYY247P
            // 
            this.panelAssistantYY247P.BackgroundImage = global::QuanoRa.Properties.Resources.check_box_blank_24;
            resources.ApplyResources(this.panelAssistantYY247P, "panelAssistantYY247P");
            this.panelAssistantYY247P.Name = "panelAssistantYY247P";
            // 
            // ActivatedFeatureForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelAssistantYY247P);
            this.Controls.Add(this.labelAssistantYY247P);
            this.Controls.Add(this.panelAssistantGB227P);
            this.Controls.Add(this.labelAssistantGB227P);
            this.Controls.Add(this.panelAssistantGB225P);
            this.Controls.Add(this.labelAssistantGB225P);
            this.Controls.Add(this.panelAssistantYY247);
            this.Controls.Add(this.panelAssistantGB227);
            this.Controls.Add(this.panelAssistantGB225);
            this.Controls.Add(this.panelAssistantSDKLog);
            this.Controls.Add(this.panelAssistantYY0885);
            this.Controls.Add(this.panelAssistantYY0782);
            this.Controls.Add(this.panelAssistantYY1139);
            this.Controls.Add(this.labelAssistantYY247);
            this.Controls.Add(this.labelAssistantGB227);
            this.Controls.Add(this.labelAssistantGB225);
            this.Controls.Add(this.labelSDKLog);
            this.Controls.Add(this.labelAssistantYY0885);
            this.Controls.Add(this.labelAssistantYY0782);
            this.Controls.Add(this.labelAssistantYY1139);
            this.Controls.Add(this.labelAssistantYY1079);
            this.Controls.Add(this.panelAssistantYY1079);
            this.Controls.Add(this.labelAssistantIEC247);
            this.Controls.Add(this.panelAssistantIEC247);
            this.Controls.Add(this.labelAssistantIEC227);
            this.Controls.Add(this.panelAssistantIEC227);
            this.Controls.Add(this.panelAssistantIEC225);
            this.Controls.Add(this.labelAssistantIEC225);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ActivatedFeatureForm";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.onPaint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Fields

        /// <summary>
        /// InitializeComponent never assigns this container, so the null check in Dispose is what
        /// keeps disposal from throwing.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelAssistantIEC225;

        /// <summary>
        /// Each panel is only an indicator: its BackgroundImage holds the checked or blank picture,
        /// and the label beside it names the feature.
        /// </summary>
        private System.Windows.Forms.Panel panelAssistantIEC225;
        private System.Windows.Forms.Panel panelAssistantIEC227;
        private System.Windows.Forms.Label labelAssistantIEC227;
        private System.Windows.Forms.Panel panelAssistantIEC247;
        private System.Windows.Forms.Label labelAssistantIEC247;
        private System.Windows.Forms.Panel panelAssistantYY1079;
        private System.Windows.Forms.Label labelAssistantYY1079;
        private System.Windows.Forms.Label labelAssistantYY1139;
        private System.Windows.Forms.Label labelAssistantYY0782;
        private System.Windows.Forms.Label labelAssistantYY0885;
        private System.Windows.Forms.Label labelSDKLog;
        private System.Windows.Forms.Label labelAssistantGB225;
        private System.Windows.Forms.Label labelAssistantGB227;
        private System.Windows.Forms.Label labelAssistantYY247;
        private System.Windows.Forms.Panel panelAssistantYY1139;
        private System.Windows.Forms.Panel panelAssistantYY0782;
        private System.Windows.Forms.Panel panelAssistantYY0885;
        private System.Windows.Forms.Panel panelAssistantSDKLog;
        private System.Windows.Forms.Panel panelAssistantGB225;
        private System.Windows.Forms.Panel panelAssistantGB227;
        private System.Windows.Forms.Panel panelAssistantYY247;

        private System.Windows.Forms.Label labelAssistantGB225P;
        private System.Windows.Forms.Panel panelAssistantGB225P;
        private System.Windows.Forms.Panel panelAssistantGB227P;
        private System.Windows.Forms.Label labelAssistantGB227P;
        private System.Windows.Forms.Label labelAssistantYY247P;
        private System.Windows.Forms.Panel panelAssistantYY247P;
        #endregion
    }
}
