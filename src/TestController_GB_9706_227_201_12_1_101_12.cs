/*
 * Prepares item 101.12 from the viewer's lead, measuring lead, pacing amplitude and pacing
 * duration. These become four named parameters for the ProcedureItem nodes of id
 * gb_9706_227_201_12_1_101_12. PreRun disables the viewer's controls and PostRun enables them
 * again.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_12 : TestController_GB_9706_227
    {
        public TestController_GB_9706_227_201_12_1_101_12(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_12);
        }

        protected override string Id
        {
            get { return "gb_9706_227_201_12_1_101_12"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_12).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_12).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_227_201_12_1_101_12 setting = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_12;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                // Lead and MeasureLead are already text and are added unchanged; only the two
                // pacing values go through ToString.
                parameters.Add("lead", setting.Lead);
                parameters.Add("measureLead", setting.MeasureLead);
                parameters.Add("pacingAmplitude", setting.PacingAmplitude.ToString());
                parameters.Add("pacingDuration", setting.PacingDuration.ToString());

                // No type filter is used, so every ProcedureItem under the item is parsed
                // regardless of the chosen leads.
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(xmlNodeList, parameters, true);
            }
        }
    }
}
