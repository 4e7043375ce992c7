/*
 * Controls the stability_non test item. Its getter passes only the two pass limits, with no
 * amplitude, along with the ProcedureItem nodes for id gb_9706_227_201_12_1_101_6_stability_non.
 * PreRun and PostRun disable and re-enable the viewer around a run.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_6_statbility_non : TestController_GB_9706_227
    {
        public TestController_GB_9706_227_201_12_1_101_6_statbility_non(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_6_stability_non);
        }

        protected override string Id
        {
            get { return "gb_9706_227_201_12_1_101_6_stability_non"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_6_stability_non).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_6_stability_non).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                // If viewer is not this stability viewer, the as-cast yields null and the first
                // property read throws.
                TestSettingViewer_GB_9706_227_201_12_1_101_6_stability_non setting = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_6_stability_non;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("passMin", setting.PassMin.ToString());
                parameters.Add("passMax", setting.PassMax.ToString());

                // Nodes are selected by the Id string, not by the class name, so renaming the
                // class leaves the XML lookup unchanged.
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(xmlNodeList, parameters, true);
            }
        }
    }
}
