/*
 * Builds the test steps for this item from the viewer's frequency, amplitude, two output leads and
 * two lead labels. The settings viewer is disabled in PreRun and re-enabled in PostRun. The
 * ProcedureItem getter gathers the six values into a map, selects this test item's ProcedureItem
 * nodes from the XML document and passes both to ParseProcedureItems.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

using QuanoRa;

namespace MivoZa
{
    public class TestController_GB_9706_225_201_12_4_106_2 : TestController_GB_9706_225
    {
        public TestController_GB_9706_225_201_12_4_106_2(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_225_201_12_4_106_2);
        }

        protected override String Id
        {
            get { return "gb_9706_225_201_12_4_106_2"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_106_2).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_106_2).EnableUI(true);
        }
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_225_201_12_4_106_2 view = viewer as TestSettingViewer_GB_9706_225_201_12_4_106_2;

                Dictionary<String, String> parameter = new Dictionary<String, String>();
                parameter.Add("frequency", view.Frequency.ToString());
                parameter.Add("amplitude", view.Amplitude.ToString());
                string lead1, lead2;
                // The viewer fills both leads through out parameters, and they go into the map
                // under lead1 and lead2 as strings, with no further conversion.
                view.GetOutputLeads(out lead1, out lead2);
                parameter.Add("lead1", lead1);
                parameter.Add("lead2", lead2);
                // Display labels for the output and test leads, added beside the lead values
                // themselves.
                parameter.Add("outputLeadText", view.OutputLeadText);
                parameter.Add("testLeadText", view.TestLeadText);

                //根据使用的标准获取对应的测试项目
                string xpath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);//获取测试步骤
                return ParseProcedureItems(xmlNodeList, parameter, true);
            }
        }
    }
}
