/*
 * Supplies test item yy_1139_4_2_12_2 with its viewer type and a ProcedureItem getter. The getter
 * turns the viewer's outputLead into a single "lead" parameter and passes it to
 * ParseProcedureItems. It passes every ProcedureItem node under this item's ProcedureItems.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using QuanoRa;

namespace MivoZa
{
    public class TestController_YY_1139_4_2_12_2 : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_12_2(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_12_2);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_12_2"; }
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
                TestSettingViewer_YY_1139_4_2_12_2 viewer = this.viewer as TestSettingViewer_YY_1139_4_2_12_2;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                // The key is "lead" here, not "outputLead" as in the yy_1079 item, and
                // ParseProcedureItems receives the key as written.
                parameters.Add("lead", viewer.outputLead.ToString());

                // No attribute filter is applied, so the ProcedureItem nodes of all ProcedureItems
                // groups under this TestItem are returned together.
                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlProcedureItems, parameters, true);
            }
        }
    }
}
