/*
 * The permanent form of item 101.9, with the same two parameters as the nonpermanent2 controller:
 * amplitude and outputLead. The start and end of a run are handed to the viewer's PreRun and
 * PostRun. The viewer's TestItem value filters the ProcedureItems blocks by type before
 * ParseProcedureItems is called.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_9_permanent2 : TestController_GB_9706_227
    {
        public TestController_GB_9706_227_201_12_1_101_9_permanent2(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_9_permanent2);
        }

        protected override string Id
        {
            get { return "gb_9706_227_201_12_1_101_9_permanent2"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_9_permanent2).PreRun();
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_9_permanent2).PostRun();
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                // viewer must be the permanent2 setting viewer; a different type makes the as-cast
                // null, and the initializer below then throws.
                TestSettingViewer_GB_9706_227_201_12_1_101_9_permanent2 setting = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_9_permanent2;

                Dictionary<string, string> parameters = new Dictionary<string, string>
                {
                    {"amplitude", setting.Amplitude.ToString()},
                    {"outputLead", setting.OutputLead}
                };

                // An unmatched TestItem value leaves SelectNodes with an empty list rather than
                // null.
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems[@type=""{2}""]/ProcedureItem",
                    StandardName, Id, setting.TestItem);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(xmlNodeList, parameters, true);
            }
        }
    }
}
