/*
 * Builds the test steps for this item from the viewer's amplitude, output lead, measurement lead
 * and pass text. PreRun and PostRun disable and re-enable the settings viewer around a run. The
 * ProcedureItem getter maps the four values, selects this test item's ProcedureItem nodes and
 * passes both to ParseProcedureItems.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

using QuanoRa;

namespace MivoZa
{
    public class TestController_GB_9706_225_201_12_4_109_B : TestController_GB_9706_225
    {
        public TestController_GB_9706_225_201_12_4_109_B(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_225_201_12_4_109_B);
        }

        protected override String Id
        {
            get { return "gb_9706_225_201_12_4_109_B"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_109_B).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_109_B).EnableUI(true);
        }
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_225_201_12_4_109_B view = viewer as TestSettingViewer_GB_9706_225_201_12_4_109_B;

                Dictionary<String, String> parameter = new Dictionary<String, String>();
                parameter.Add("amplitude", view.Amplitude.ToString());
                // The map keys differ from the viewer's names: the output lead goes in as lead and
                // TestString goes in as passDesc. These keys, not the property names, are what
                // ParseProcedureItems receives.
                parameter.Add("lead", view.OuputLead);
                parameter.Add("measureLead", view.MeasureLead);
                parameter.Add("passDesc", view.TestString);

                //根据使用的标准获取对应的测试项目
                string xpath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);//获取测试步骤
                return ParseProcedureItems(xmlNodeList, parameter, true);
            }
        }
    }
}
