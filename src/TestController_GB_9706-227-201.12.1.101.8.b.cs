/*
 * Builds the steps for item 101.8 b, where the setting viewer's Type decides which ProcedureItems
 * block is used. Amplitude and the viewer's TestMessage go into the parameter map. The viewer's
 * controls are disabled in PreRun and enabled in PostRun.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_8_b : TestController_GB_9706_227
    {
        public TestController_GB_9706_227_201_12_1_101_8_b(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_8_b);
        }

        protected override string Id
        {
            get { return "gb_9706_227_201_12_1_101_8_b"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_8_b).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_8_b).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                // viewer must be the 8 b setting viewer; otherwise the cast gives null and the
                // next property read throws.
                TestSettingViewer_GB_9706_227_201_12_1_101_8_b setting = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_8_b;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("amplitude", setting.Amplitude.ToString());
                parameters.Add("testMessage", setting.TestMessage);

                // Type fills the type attribute of ProcedureItems, so changing the viewer's Type
                // switches between blocks under the same item. A Type with no matching block
                // yields an empty node list.
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems[@type=""{2}""]/ProcedureItem", StandardName, Id, setting.Type);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(xmlNodeList, parameters, true);
            }
        }
    }
}
