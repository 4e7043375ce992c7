/*
 * Builds the test steps for this item from a single setting, the viewer's frequency. The
 * constructor fixes the settings viewer class, and PreRun and PostRun disable and re-enable that
 * viewer around a run. The ProcedureItem getter pairs the frequency with every ProcedureItem node
 * under this standard and test item and hands both to ParseProcedureItems.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

using QuanoRa;

namespace MivoZa
{
    public class TestController_GB_9706_225_201_12_4_105_2 : TestController_GB_9706_225
    {
        public TestController_GB_9706_225_201_12_4_105_2(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_225_201_12_4_105_2);
        }

        protected override String Id
        {
            get { return "gb_9706_225_201_12_4_105_2"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_105_2).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_105_2).EnableUI(true);
        }
        public override ProcedureItem[] ProcedureItem
        {
            // Rebuilt on each read, so a frequency changed in the viewer shows up in the next list
            // of steps.
            get
            {
                TestSettingViewer_GB_9706_225_201_12_4_105_2 view = viewer as TestSettingViewer_GB_9706_225_201_12_4_105_2;

                Dictionary<String, String> parameter = new Dictionary<String, String>();
                parameter.Add("frequency", view.Frequency.ToString());

                //根据使用的标准获取对应的测试项目
                string xpath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);//获取测试步骤
                return ParseProcedureItems(xmlNodeList, parameter, true);
            }
        }
    }
}
