/*
 * Drives item 101.8 c, whose parameters are amplitude plus two pass values, PassBaseline and
 * PassPulse, in place of a test message. The ProcedureItems block is again picked by the viewer's
 * Type. PreRun and PostRun disable and re-enable the viewer's controls around a run.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_8_c : TestController_GB_9706_227
    {
        public TestController_GB_9706_227_201_12_1_101_8_c(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_8_c);
        }

        protected override string Id
        {
            get { return "gb_9706_227_201_12_1_101_8_c"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_8_c).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_8_c).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_227_201_12_1_101_8_c setting = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_8_c;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("amplitude", setting.Amplitude.ToString());
                // The two pass values are kept as separate entries under "passBaseline" and
                // "passPulse" rather than as a min and max pair.
                parameters.Add("passBaseline", setting.PassBaseline.ToString());
                parameters.Add("passPulse", setting.PassPulse.ToString());

                // Type, StandardName and Id all land in double-quoted XPath literals, so none of
                // them may contain a double quote.
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems[@type=""{2}""]/ProcedureItem", StandardName, Id, setting.Type);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(xmlNodeList, parameters, true);
            }
        }
    }
}
