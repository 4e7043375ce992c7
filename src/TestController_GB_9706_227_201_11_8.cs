/*
 * Supplies the test steps for this item. It overrides neither PreRun nor PostRun. Its
 * ProcedureItem getter selects this test item's ProcedureItem nodes and passes them to
 * ParseProcedureItems with an empty parameter map, so no viewer setting reaches the steps.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

using QuanoRa;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_11_8 : TestController_GB_9706_227
    {
        public TestController_GB_9706_227_201_11_8(XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_11_8);
        }

        protected override String Id
        {
            get { return "gb_9706_227_201_11_8"; }
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_227_201_11_8 view = viewer as TestSettingViewer_GB_9706_227_201_11_8;
                // Left empty, so the steps come from the XML document alone.
                Dictionary<String, String> parameter = new Dictionary<String, String>();
                string xpath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);//获取测试步骤
                return ParseProcedureItems(xmlNodeList, parameter, true);
            }
        }
    }
}
