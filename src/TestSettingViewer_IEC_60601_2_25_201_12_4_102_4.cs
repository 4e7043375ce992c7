/*
 * A settings panel that records one measured offset, colours it by a pass limit, and writes it to
 * or reads it from XML. Editing the offset triggers Verdict, which sets the text colour;
 * SaveTestResult stores the offset with its verdict and the DC offset setting, and LoadTestResult
 * restores the offset.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_25_201_12_4_102_4 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Pass limit, strict: the offset passes only if its absolute value is below this.
        /// </summary>
        public double PASS_VP = 3;

        public TestSettingViewer_IEC_60601_2_25_201_12_4_102_4()
        {
            InitializeComponent();
            EnableUI(true);
        }

        public void RecalculateLayout()
        {

        }

        public int DCOffset { get { return (int)numDCOffset.Value; } }

        public double OffsetVp { get { return (double)numOffsetVp.Value; } }

        public void EnableUI(bool enable)
        {
            // The DC offset stays read-only whatever enable is.
            numDCOffset.Enabled = false;
            numOffsetVp.Enabled = enable;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            var xmlNodeTestItem = controller.CreateTestResultNode(xmlDoc);

            var xmlNodeTestResult = xmlDoc.CreateElement("TestResult");
            xmlNodeTestItem.AppendChild(xmlNodeTestResult);

            var dic = new Dictionary<string, string>() { { "dcOffset", this.DCOffset.ToString() } };
            xmlNodeTestResult.AppendChild(controller.CreateSettingsNode(xmlDoc, dic));

            var xmlNodeResults = xmlDoc.CreateElement("Results");

            var xmlNodeResult = xmlDoc.CreateElement("Result");
            xmlNodeResult.SetAttribute("name", "offset");
            xmlNodeResult.SetAttribute("value", OffsetVp.ToString());
            // The verdict is computed at save time from the current offset.
            xmlNodeResult.SetAttribute("verdict", Verdict() ? "Pass" : "Fail");

            xmlNodeResults.AppendChild(xmlNodeResult);

            xmlNodeTestResult.AppendChild(xmlNodeResults);

            xmlRoot.AppendChild(xmlNodeTestItem);

            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The path is relative, so xmlRoot must be the element that holds TestResult.
            var xmlNodeResults = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (xmlNodeResults == null)
            {
                return true;
            }

            // If there are several Result elements, the last one wins.
            foreach (XmlElement xmlNodeResult in xmlNodeResults)
            {
                // Setting Value raises ValueChanged, which recolours the field; text outside the
                // range 0–10 makes the setter throw.
                numOffsetVp.Value = decimal.Parse(xmlNodeResult.GetAttribute("value"));
            }

            return true;
        }

        public void ClearAll()
        {
            numOffsetVp.Value = decimal.Zero;
            numOffsetVp.ForeColor = System.Drawing.Color.Black;
        }

        public void CheckLicense()
        {
        }

        private bool Verdict()
        {
            // For example, 2.9 passes and 3.0 fails.
            return Math.Abs(OffsetVp) < PASS_VP;
        }

        private void onOffsetVpValueChanged(object sender, EventArgs e)
        {
            numOffsetVp.ForeColor = Verdict() ? System.Drawing.Color.Black : System.Drawing.Color.Red;
        }

        private delegate void UpdateUIEnable(bool enable);
    }
}
