/*
 * Prepares item 101.7 in its nonpermanent form. The viewer's amplitude, output function and pass
 * limits become parameters, and the ProcedureItem nodes under this controller's Id are passed with
 * them to ParseProcedureItems. PreRun and PostRun switch the viewer's controls off and on around a
 * run.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_7_nonpermanent : TestController_GB_9706_227
    {
        public TestController_GB_9706_227_201_12_1_101_7_nonpermanent(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_7_nonpermanent);
        }

        protected override string Id
        {
            // This exact string is matched against the TestItem id attribute in the XML, so it
            // must stay identical to the document's entry.
            get { return "gb_9706_227_201_12_1_101_7_nonpeermanent"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_7_nonpermanent).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_7_nonpermanent).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_227_201_12_1_101_7_nonpermanent setting = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_7_nonpermanent;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("amplitude", setting.Amplitude.ToString());
                // OutputFunction is already text and is added unchanged. The four keys are
                // distinct, so none of the Add calls throws for a duplicate.
                parameters.Add("outputFunction", setting.OutputFunction);
                parameters.Add("passMin", setting.PassMin.ToString());
                parameters.Add("passMax", setting.PassMax.ToString());

                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(xmlNodeList, parameters, true);
            }
        }
    }
}
