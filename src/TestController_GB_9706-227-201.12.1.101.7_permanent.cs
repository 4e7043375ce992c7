/*
 * The permanent counterpart of the 101.7 nonpermanent controller, using the same parameter set:
 * amplitude, outputFunction, passMin and passMax. The viewer's controls are disabled in PreRun and
 * restored in PostRun. The getter loads the ProcedureItem nodes whose TestItem id is
 * gb_9706_227_201_12_1_101_7_peermanent.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_7_permanent : TestController_GB_9706_227
    {
        public TestController_GB_9706_227_201_12_1_101_7_permanent(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_7_permanent);
        }

        protected override string Id
        {
            // This string is matched character for character in the XPath predicate, so changing
            // it here without changing the XML yields an empty node list.
            get { return "gb_9706_227_201_12_1_101_7_peermanent"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_7_permanent).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_7_permanent).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_227_201_12_1_101_7_permanent setting = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_7_permanent;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("amplitude", setting.Amplitude.ToString());
                parameters.Add("outputFunction", setting.OutputFunction);
                parameters.Add("passMin", setting.PassMin.ToString());
                parameters.Add("passMax", setting.PassMax.ToString());

                // The ProcedureItems step has no attribute filter, so nodes from every
                // ProcedureItems element under the item are returned in document order.
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(xmlNodeList, parameters, true);
            }
        }
    }
}
