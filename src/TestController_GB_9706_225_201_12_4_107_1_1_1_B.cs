/*
 * Builds the test steps for this item from the viewer's amplitude and reference frequency. PreRun
 * and PostRun disable and re-enable the settings viewer around a run. The ProcedureItem getter
 * puts both values into a map and reads only the ProcedureItems table named by the viewer's
 * current signal type. It then passes the nodes and the map to ParseProcedureItems.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

using QuanoRa;

namespace MivoZa
{
    public class TestController_GB_9706_225_201_12_4_107_1_1_1_B : TestController_GB_9706_225
    {
        public TestController_GB_9706_225_201_12_4_107_1_1_1_B(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_B);
        }

        protected override String Id
        {
            get { return "gb_9706_225_201_12_4_107_1_1_1_B"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_B).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_B).EnableUI(true);
        }
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_B view = viewer as TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_B;

                Dictionary<String, String> parameter = new Dictionary<String, String>();
                parameter.Add("amplitude", view.Amplitude.ToString());
                parameter.Add("vrefFrequency", view.VrefFrequency.ToString());

                //根据使用的标准获取对应的测试项目
                string xpath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@table=\"{2}\"]/ProcedureItem", StandardName, Id, view.CurrentSignalType);
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);//获取测试步骤
                return ParseProcedureItems(xmlNodeList, parameter, true);
            }
        }
    }
}
