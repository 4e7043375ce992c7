/*
 * Runs the nonpermanent variant of item 101.6, with the viewer's controls disabled by PreRun and
 * re-enabled by PostRun while a run is in progress. The ProcedureItem getter reads amplitude and
 * the pass limits, PassMin and PassMax, at the moment it is called. Changes made in the viewer
 * before the getter is read are therefore picked up.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_6_nonpermanent : TestController_GB_9706_227
    {
        public TestController_GB_9706_227_201_12_1_101_6_nonpermanent(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_6_nonpermanent);
        }

        protected override string Id
        {
            get { return "gb_9706_227_201_12_1_101_6_nonpermanent"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_6_nonpermanent).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_6_nonpermanent).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_227_201_12_1_101_6_nonpermanent setting = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_6_nonpermanent;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("amplitude", setting.Amplitude.ToString());
                parameters.Add("passMin", setting.PassMin.ToString());
                parameters.Add("passMax", setting.PassMax.ToString());

                // Each read of the getter repeats this XPath query with the current viewer values.
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(xmlNodeList, parameters, true);
            }
        }
    }
}
