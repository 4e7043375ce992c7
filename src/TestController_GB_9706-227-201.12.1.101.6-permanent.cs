/*
 * Handles the permanent variant of item 101.6 with the same layout as the nonpermanent one,
 * differing only in viewer type and id. Controls are off between PreRun and PostRun. The getter
 * maps Amplitude, PassMin and PassMax to "amplitude", "passMin" and "passMax", then selects the
 * ProcedureItem nodes for id gb_9706_227_201_12_1_101_6_permanent.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_6_permanent : TestController_GB_9706_227
    {
        public TestController_GB_9706_227_201_12_1_101_6_permanent(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_6_permanent);
        }

        protected override string Id
        {
            get { return "gb_9706_227_201_12_1_101_6_permanent"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_6_permanent).EnableUI(false);
        }

        /// <summary>
        /// Must follow PreRun; otherwise the viewer is left with its controls disabled.
        /// </summary>
        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_6_permanent).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_227_201_12_1_101_6_permanent setting = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_6_permanent;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("amplitude", setting.Amplitude.ToString());
                parameters.Add("passMin", setting.PassMin.ToString());
                parameters.Add("passMax", setting.PassMax.ToString());

                // The Standard name and the item id together decide which test item's steps are
                // loaded.
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(xmlNodeList, parameters, true);
            }
        }
    }
}
