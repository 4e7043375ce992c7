/*
 * Sets up the aspect test item. Controls on the setting viewer are switched off in PreRun and back
 * on in PostRun. The ProcedureItem getter reads amplitude, output lead, lead text and output
 * function into a parameter map, then selects this item's ProcedureItem nodes and passes both to
 * ParseProcedureItems.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_16_aspect : TestController_GB_9706_227
    {
        public TestController_GB_9706_227_201_12_1_101_16_aspect(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_16_aspect);
        }

        protected override string Id
        {
            get { return "gb_9706_227_201_12_1_101_16_aspect"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_16_aspect).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_16_aspect).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_227_201_12_1_101_16_aspect setting = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_16_aspect;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                // The amplitude is stored under the key "ampitude", and with the default comparer
                // any lookup of it must use exactly that key.
                parameters.Add("ampitude", setting.Amplitude.ToString());
                parameters.Add("lead", setting.OutputLead.ToString());
                parameters.Add("leadText", setting.LeadText.ToString());
                parameters.Add("outputFunction", setting.OutputFunction);

                // Unlike the height item, this query has no type filter, so every ProcedureItems
                // block under the item is searched.
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(xmlNodeList, parameters, true);
            }
        }
    }
}
