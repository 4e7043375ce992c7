/*
 * Sets up item 101.9 nonpermanent2. Unlike most controllers here, its PreRun and PostRun are
 * forwarded to the viewer's own PreRun and PostRun rather than to EnableUI. The getter puts
 * amplitude and output lead into the map and uses the viewer's TestItem value to choose the
 * ProcedureItems block by its type attribute.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_9_nonpermanent2 : TestController_GB_9706_227
    {
        public TestController_GB_9706_227_201_12_1_101_9_nonpermanent2(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_9_nonpermanent2);
        }

        protected override string Id
        {
            get { return "gb_9706_227_201_12_1_101_9_nonpermanent2"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_9_nonpermanent2).PreRun();
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_9_nonpermanent2).PostRun();
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_227_201_12_1_101_9_nonpermanent2 setting = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_9_nonpermanent2;
    
                // The collection initializer calls Add for each pair, so a repeated key would
                // throw just as an explicit Add does.
                Dictionary<string, string> parameters = new Dictionary<string, string>
                {
                    {"amplitude", setting.Amplitude.ToString()},
                    {"outputLead", setting.OutputLead}
                };

                // Here TestItem, not Type, supplies the type attribute.
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems[@type=""{2}""]/ProcedureItem",
                    StandardName, Id, setting.TestItem);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(xmlNodeList, parameters, true);
            }
        }
    }
}
