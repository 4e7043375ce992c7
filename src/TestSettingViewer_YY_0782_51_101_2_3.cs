/*
 * A WinForms control for a single offset check: the user enters a measured offset in mV, and it
 * passes when its magnitude is below PASS_VP. Any change to the value recolors the input at once.
 * SaveTestResult writes the DC-offset setting plus the offset and its verdict to XML, and
 * LoadTestResult reads the offset back into the same input.
 */
using System;
using System.Xml;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MivoZa
{
    public class TestSettingViewer_YY_0782_51_101_2_3 : UserControl, ITestSettingViewer
    {
        private IContainer components;
        private Label label1;
        private NumericUpDown numOffsetVp;
        private Label labelDCOffsetBegin;
        private Label labelDCOffset;
        private NumericUpDown numDCOffset;
        private Label labelDCOffsetUnit;

        /// <summary>
        /// Exclusive pass limit for the offset: 0.29 passes, while 0.30 and -0.30 fail.
        /// </summary>
        public double PASS_VP = 0.3;

        public TestSettingViewer_YY_0782_51_101_2_3()
        {
            InitializeComponent();
            EnableUI(true);
        }

        public void RecalculateLayout()
        {
        }

        /// <summary>
        /// Read from a hidden input with a range of -1000 to 1000 and a default of 300.
        /// </summary>
        public int DCOffset { get { return (int)numDCOffset.Value; } }
        
        public double OffsetVp { get { return (double)numOffsetVp.Value; } }

        /// <summary>
        /// Only the DC-offset input is toggled; the offset input stays editable.
        /// </summary>
        public void EnableUI(bool enable)
        {
            numDCOffset.Enabled = enable;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement nodeTest = controller.CreateTestResultNode(xmlDoc);
            xmlRoot.AppendChild(nodeTest);

            var elementTestResult = xmlDoc.CreateElement("TestResult");
            nodeTest.AppendChild(elementTestResult);

            // Setting and result share one TestResult element under the controller's node: the
            // settings come first, then Results holding a single Result.
            var setting = new Dictionary<string, string>()
            {
                {"dcOffset", DCOffset.ToString()},
            };
            var elementSetting = controller.CreateSettingsNode(xmlDoc, setting);
            elementTestResult.AppendChild(elementSetting);

            var elementResult = xmlDoc.CreateElement("Results");

            var element = xmlDoc.CreateElement("Result");
            element.SetAttribute("name", "offset");
            // The value string follows the current culture, as decimal.Parse does on load.
            element.SetAttribute("value", OffsetVp.ToString());
            element.SetAttribute("verdict", Verdict() ? "Pass" : "Fail");

            elementResult.AppendChild(element);
            elementTestResult.AppendChild(elementResult);

            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The path is relative to the node passed in; with several Result elements the last
            // one wins, and each assignment raises ValueChanged, which recolors the input.
            XmlNodeList nodes = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (nodes == null) { return true; }

            foreach (XmlElement node in nodes)
            {
                string value = node.GetAttribute("value");
                // Throws on text that is not a decimal or on a value outside -10 to 10.
                numOffsetVp.Value = decimal.Parse(value);
            }
            return true;
        }

        public void ClearAll()
        {
            // Setting 0 raises ValueChanged only if the value actually changes, so the color is
            // also reset explicitly.
            numOffsetVp.Value = 0;
            numOffsetVp.ForeColor = Color.Black;
        }

        public void CheckLicense()
        {
            // Disables only the DC-offset input.
            EnableUI(false);
        }

        private bool Verdict()
        {
            return Math.Abs(OffsetVp) < PASS_VP;
        }
        private void onOffsetVpValueChanged(object sender, EventArgs e)
        {
            numOffsetVp.ForeColor = Verdict() ? Color.Black : Color.Red;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The offset input spans -10 to 10 with two decimals and starts at 1; its handler is
        /// attached after that value is set, so it starts without a verdict color.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.numOffsetVp = new NumericUpDown();
            this.labelDCOffsetBegin = new Label();
            this.labelDCOffset = new Label();
            this.numDCOffset = new NumericUpDown();
            this.labelDCOffsetUnit = new Label();
            ((ISupportInitialize)(this.numOffsetVp)).BeginInit();
            ((ISupportInitialize)(this.numDCOffset)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(173, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(27, 19);
            this.label1.TabIndex = 7;
            this.label1.Text = "mV";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numOffsetVp
            // 
            this.numOffsetVp.AccessibleName = "numOffsetVp";
            this.numOffsetVp.DecimalPlaces = 2;
            this.numOffsetVp.Location = new Point(114, 5);
            this.numOffsetVp.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numOffsetVp.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
            this.numOffsetVp.Name = "numOffsetVp";
            this.numOffsetVp.Size = new Size(58, 23);
            this.numOffsetVp.TabIndex = 6;
            this.numOffsetVp.TextAlign = HorizontalAlignment.Right;
            this.numOffsetVp.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numOffsetVp.ValueChanged += new EventHandler(this.onOffsetVpValueChanged);
            // 
            // labelDCOffsetBegin
            // 
            this.labelDCOffsetBegin.Location = new Point(5, 7);
            this.labelDCOffsetBegin.Name = "labelDCOffsetBegin";
            this.labelDCOffsetBegin.Size = new Size(107, 19);
            this.labelDCOffsetBegin.TabIndex = 5;
            this.labelDCOffsetBegin.Text = "导联切换后2s内:";
            this.labelDCOffsetBegin.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelDCOffset
            // 
            this.labelDCOffset.AutoSize = true;
            this.labelDCOffset.Location = new Point(230, 9);
            this.labelDCOffset.Name = "labelDCOffset";
            this.labelDCOffset.Size = new Size(62, 15);
            this.labelDCOffset.TabIndex = 8;
            this.labelDCOffset.Text = "直流偏压:";
            this.labelDCOffset.Visible = false;
            // 
            // numDCOffset
            // 
            this.numDCOffset.AccessibleName = "numDCOffset";
            this.numDCOffset.Location = new Point(339, 5);
            this.numDCOffset.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numDCOffset.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.numDCOffset.Name = "numDCOffset";
            this.numDCOffset.Size = new Size(58, 23);
            this.numDCOffset.TabIndex = 9;
            this.numDCOffset.TextAlign = HorizontalAlignment.Right;
            this.numDCOffset.Value = new decimal(new int[] { 300, 0, 0, 0 });
            this.numDCOffset.Visible = false;
            // 
            // labelDCOffsetUnit
            // 
            this.labelDCOffsetUnit.Location = new Point(398, 5);
            this.labelDCOffsetUnit.Name = "labelDCOffsetUnit";
            this.labelDCOffsetUnit.Size = new Size(27, 19);
            this.labelDCOffsetUnit.TabIndex = 10;
            this.labelDCOffsetUnit.Text = "mV";
            this.labelDCOffsetUnit.TextAlign = ContentAlignment.MiddleLeft;
            this.labelDCOffsetUnit.Visible = false;
            // 
            // TestSettingViewer_YY_0782_51_101_2_3
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labelDCOffsetUnit);
            this.Controls.Add(this.numDCOffset);
            this.Controls.Add(this.labelDCOffset);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numOffsetVp);
            this.Controls.Add(this.labelDCOffsetBegin);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_0782_51_101_2_3";
            this.Size = new Size(451, 34);
            ((ISupportInitialize)(this.numOffsetVp)).EndInit();
            ((ISupportInitialize)(this.numDCOffset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
