/*
 * A WinForms panel with two numeric boxes: a DC offset setting, editable only while the premium
 * licence flag is set, and a measured offset, judged Pass when its absolute value is below
 * PASS_VP. Every change to the measured value recolours its box black or red. SaveTestResult
 * writes the setting, plus the measured value with its verdict, into a TestResult element under a
 * node the controller creates, and LoadTestResult reads them back from the same paths.
 * CheckLicense resets the setting to 300 and disables it when the licence is missing.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_GB_9706_225_201_12_4_102_4 : UserControl, ITestSettingViewer
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private NumericUpDown numOffsetVp;
        private Label labelDCOffsetBegin;
        private Label labelDCOffset;
        private NumericUpDown numDCOffset;
        private Label labelDCOffsetUnit;

        /// <summary>
        /// Strict threshold used by Verdict: with 3.0, a measured 2.9 passes and 3.0 fails.
        /// </summary>
        public double PASS_VP = 3.0;

        public TestSettingViewer_GB_9706_225_201_12_4_102_4()
        {
            InitializeComponent();
            EnableUI(true);
        }

        public void RecalculateLayout()
        {
        }

        /// <summary>
        /// Cast to int, dropping any fractional part.
        /// </summary>
        public int DCOffset => (int)numDCOffset.Value;

        public double OffsetVp => (double)numOffsetVp.Value;

        /// <summary>
        /// Only the DC offset box is affected, and the measured box stays editable either way.
        /// Without the licence, the setting stays locked even when enable is true.
        /// </summary>
        public void EnableUI(bool enable)
        {
            bool licensed = Licence.SupportAssistantGB9706_225_2021_premium;
            numDCOffset.Enabled = enable && licensed;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Resulting XML: the controller's node holds TestResult, which holds the Settings node
            // and Results/Result with name, value and verdict attributes.
            XmlElement eTestResult = controller.CreateTestResultNode(xmlDoc);
            XmlElement xTestResult = xmlDoc.CreateElement("TestResult");
            eTestResult.AppendChild(xTestResult);

            var settings = new System.Collections.Generic.Dictionary<string, string> {
                { "dcOffset", DCOffset.ToString() },
            };
            var settingsNode = controller.CreateSettingsNode(xmlDoc, settings);
            xTestResult.AppendChild(settingsNode);

            XmlElement eResults = xmlDoc.CreateElement("Results");
            XmlElement eResult = xmlDoc.CreateElement("Result");
            eResult.SetAttribute("name", "offset");
            eResult.SetAttribute("value", OffsetVp.ToString());
            // The verdict is recomputed from the current value, not read from the box colour.
            eResult.SetAttribute("verdict", Verdict() ? "Pass" : "Fail");
            eResults.AppendChild(eResult);

            xTestResult.AppendChild(eResults);

            xmlRoot.AppendChild(eTestResult);

            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Without the licence, the saved setting is not applied and the box keeps its current
            // value.
            if (Licence.SupportAssistantGB9706_225_2021_premium)
            {
                var dcOffset = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"dcOffset\"]");
                if (dcOffset != null)
                {
                    // A malformed number, or one outside the box's range that NumericUpDown
                    // rejects, is swallowed and leaves the previous value in place.
                    try
                    {
                        numDCOffset.Value = decimal.Parse(dcOffset.InnerText);
                    }
                    catch (System.Exception)
                    {
                        // ignored
                    }
                }
            }

            var resultNodeList = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (resultNodeList == null)
                return true;

            // Each Result overwrites the box, so with several entries the last one wins. Setting
            // Value also fires the recolouring handler whenever the value changes.
            foreach (XmlElement result in resultNodeList)
            {
                numOffsetVp.Value = decimal.Parse(result.GetAttribute("value"));
            }

            return true;
        }

        public void ClearAll()
        {
            // Zero passes. The colour is restored directly because ValueChanged does not fire if
            // the value was already zero.
            numOffsetVp.Value = decimal.Zero;
            numOffsetVp.ForeColor = System.Drawing.Color.Black;
        }

        public void CheckLicense()
        {
            bool licensed = Licence.SupportAssistantGB9706_225_2021_premium;
            if (!licensed)
            {
                // Same value as the designer default.
                numDCOffset.Value = 300;
            }

            EnableUI(licensed);
        }

        private delegate void UpdateUIEnable(bool enable);

        private bool Verdict()
        {
            // Absolute value, so a negative offset would be judged by size. The box's Minimum is
            // left at its default of zero, so in practice this compares the entry itself.
            return Math.Abs(OffsetVp) < PASS_VP;
        }

        private void onOffsetVpValueChanged(object sender, EventArgs e)
        {
            numOffsetVp.ForeColor = Verdict() ? System.Drawing.Color.Black : System.Drawing.Color.Red;
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.numOffsetVp = new System.Windows.Forms.NumericUpDown();
            this.labelDCOffsetBegin = new System.Windows.Forms.Label();
            this.labelDCOffset = new System.Windows.Forms.Label();
            this.numDCOffset = new System.Windows.Forms.NumericUpDown();
            this.labelDCOffsetUnit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetVp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDCOffset)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(171, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 19);
            this.label1.TabIndex = 7;
            this.label1.Text = "mm";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numOffsetVp
            // 
            this.numOffsetVp.AccessibleName = "numOffsetVp";
            this.numOffsetVp.DecimalPlaces = 1;
            this.numOffsetVp.Location = new System.Drawing.Point(112, 36);
            this.numOffsetVp.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numOffsetVp.Name = "numOffsetVp";
            this.numOffsetVp.Size = new System.Drawing.Size(58, 23);
            this.numOffsetVp.TabIndex = 6;
            this.numOffsetVp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numOffsetVp.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numOffsetVp.ValueChanged += new System.EventHandler(this.onOffsetVpValueChanged);
            // 
            // labelDCOffsetBegin
            // 
            this.labelDCOffsetBegin.Location = new System.Drawing.Point(3, 38);
            this.labelDCOffsetBegin.Name = "labelDCOffsetBegin";
            this.labelDCOffsetBegin.Size = new System.Drawing.Size(107, 19);
            this.labelDCOffsetBegin.TabIndex = 5;
            this.labelDCOffsetBegin.Text = "导联切换后2s内:";
            this.labelDCOffsetBegin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDCOffset
            // 
            this.labelDCOffset.AutoSize = true;
            this.labelDCOffset.Location = new System.Drawing.Point(3, 9);
            this.labelDCOffset.Name = "labelDCOffset";
            this.labelDCOffset.Size = new System.Drawing.Size(62, 15);
            this.labelDCOffset.TabIndex = 8;
            this.labelDCOffset.Text = "直流偏压:";
            // 
            // numDCOffset
            // 
            this.numDCOffset.AccessibleName = "numDCOffset";
            this.numDCOffset.Location = new System.Drawing.Point(112, 5);
            this.numDCOffset.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numDCOffset.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.numDCOffset.Name = "numDCOffset";
            this.numDCOffset.Size = new System.Drawing.Size(58, 23);
            this.numDCOffset.TabIndex = 9;
            this.numDCOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDCOffset.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // labelDCOffsetUnit
            // 
            this.labelDCOffsetUnit.Location = new System.Drawing.Point(171, 5);
            this.labelDCOffsetUnit.Name = "labelDCOffsetUnit";
            this.labelDCOffsetUnit.Size = new System.Drawing.Size(27, 19);
            this.labelDCOffsetUnit.TabIndex = 10;
            this.labelDCOffsetUnit.Text = "mV";
            this.labelDCOffsetUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TestSettingViewer_GB_9706_225_201_12_4_102_4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelDCOffsetUnit);
            this.Controls.Add(this.numDCOffset);
            this.Controls.Add(this.labelDCOffset);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numOffsetVp);
            this.Controls.Add(this.labelDCOffsetBegin);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_225_201_12_4_102_4";
            this.Size = new System.Drawing.Size(315, 69);
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetVp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDCOffset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
