/*
 * Builds the test steps for this item from the viewer's lead and test message. PreRun and PostRun
 * disable and re-enable the settings viewer around a run. The ProcedureItem getter selects every
 * ProcedureItem under this standard and test item, with no table filter, and passes them with the
 * two values to ParseProcedureItems.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

using QuanoRa;

namespace MivoZa
{
    public class TestController_GB_9706_225_201_12_4_105_3 : TestController_GB_9706_225
    {
        public TestController_GB_9706_225_201_12_4_105_3(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_225_201_12_4_105_3);
        }

        protected override String Id
        {
            get { return "gb_9706_225_201_12_4_105_3"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_105_3).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_105_3).EnableUI(true);
        }
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_225_201_12_4_105_3 view = viewer as TestSettingViewer_GB_9706_225_201_12_4_105_3;

                Dictionary<String, String> parameter = new Dictionary<String, String>();
                parameter.Add("lead", view.Lead.ToString());
                // TestMessage is already text, so it goes into the map unchanged, while the lead
                // is converted with ToString.
                parameter.Add("testMessage", view.TestMessage);

                //根据使用的标准获取对应的测试项目
                string xpath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);//获取测试步骤
                return ParseProcedureItems(xmlNodeList, parameter, true);
            }
        }
    }
}
