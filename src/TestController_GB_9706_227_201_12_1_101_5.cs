/*
 * Builds item 101.5 from the viewer's amplitude, a pair of output leads and a pass range. These
 * are passed with the ProcedureItem nodes for id gb_9706_227_201_12_1_101_5 to
 * ParseProcedureItems. The viewer's controls are off from PreRun until PostRun.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_5 : TestController_GB_9706_227
    {
        public TestController_GB_9706_227_201_12_1_101_5(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_5);
        }

        protected override string Id
        {
            get { return "gb_9706_227_201_12_1_101_5"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_5).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_5).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_227_201_12_1_101_5 setting = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_5;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("amplitude", setting.Amplitude.ToString());
                string lead1, lead2;
                // The two leads come back through the out parameters of GetOutputLeads and are
                // stored as "lead1" and "lead2" in that order.
                setting.GetOutputLeads(out lead1, out lead2);
                parameters.Add("lead1", lead1);
                parameters.Add("lead2", lead2);
                // The pass range is sent as one "passRange" entry rather than as separate min and
                // max limits.
                parameters.Add("passRange", setting.PassRange.ToString());

                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(xmlNodeList, parameters, true);
            }
        }
    }
}
