/*
 * Feeds the item with id gb_9706_227_201_12_1_101_17. PreRun and PostRun toggle the viewer's
 * controls off and on around a run. The ProcedureItem getter turns TAmplitude, PassMin and PassMax
 * into parameters for that item's ProcedureItem nodes.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_17 : TestController_GB_9706_227
    {
        public TestController_GB_9706_227_201_12_1_101_17(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_17);
        }

        protected override string Id
        {
            get { return "gb_9706_227_201_12_1_101_17"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_17).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_17).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_227_201_12_1_101_17 setting = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_17;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                // The pass limits here come straight from viewer properties rather than being
                // derived from another value. The key "TAmplitude" keeps its capital letters,
                // because dictionary keys are case-sensitive by default.
                parameters.Add("TAmplitude", setting.TAmplitude.ToString());
                parameters.Add("passMin", setting.PassMin.ToString());
                parameters.Add("passMax", setting.PassMax.ToString());

                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(xmlNodeList, parameters, true);
            }
        }
    }
}
