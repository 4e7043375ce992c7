/*
 * Assembles item 101.8 a. Amplitude, frequency and the test message from the viewer become
 * parameters, and the viewer's Type chooses which ProcedureItems block under id
 * gb_9706_227_201_12_1_101_8_a is parsed. The viewer's controls are disabled between PreRun and
 * PostRun.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_8_a : TestController_GB_9706_227
    {
        public TestController_GB_9706_227_201_12_1_101_8_a(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_8_a);
        }

        protected override string Id
        {
            get { return "gb_9706_227_201_12_1_101_8_a"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_8_a).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_8_a).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_227_201_12_1_101_8_a setting = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_8_a;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("amplitude", setting.Amplitude.ToString());
                // Frequency is the only addition over item 8 b; both items share the typed
                // ProcedureItems selection.
                parameters.Add("frequency", setting.Frequency.ToString());
                parameters.Add("testMessage", setting.TestMessage);

                // The query is rebuilt on every get, so if Type changes between two reads of this
                // getter, the second read uses a different block.
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems[@type=""{2}""]/ProcedureItem", StandardName, Id, setting.Type);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(xmlNodeList, parameters, true);

            }
        }
    }
}
