/*
 * Builds procedure items for yy_1139_4_2_7_4_a. The getter takes one amplitude value from its
 * viewer and passes it with every ProcedureItem node under this item's TestItem to
 * ParseProcedureItems.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using QuanoRa;

namespace MivoZa
{
    public class TestController_YY_1139_4_2_7_4_a : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_7_4_a(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_7_4_a);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_7_4_a"; }
        }

        public override void PreRun()
        {
        }

        public override void PostRun()
        {
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                // This requires the viewer to be a TestSettingViewer_YY_1139_4_2_7_4_a, or the
                // null from the cast makes the next Add throw.
                TestSettingViewer_YY_1139_4_2_7_4_a viewer = this.viewer as TestSettingViewer_YY_1139_4_2_7_4_a;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                // Amplitude is converted with ToString under the current culture, so a fractional
                // value such as 1.5 may appear as "1,5" on some systems.
                parameters.Add("amp", viewer.Amplitude.ToString());

                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlProcedureItems, parameters, true);
            }
        }
    }
}
