/*
 * Controller for the lead-sensing test. It registers its settings viewer, turns the viewer's
 * inputs off in PreRun and on in PostRun, and on each read of ProcedureItem passes amplitude, two
 * output leads and a pass range from the viewer, with the matching XML ProcedureItem nodes, to
 * ParseProcedureItems.
 */
using System.Collections.Generic;
using System.Xml;
using IAssistantDevice = QuanoRa.IAssistantDevice;

namespace MivoZa
{
    /// 感知功能-導程
    public class TestController_IEC_60601_2_27_201_12_1_101_5 : TestController_IEC_60601_2_27
    {
        public TestController_IEC_60601_2_27_201_12_1_101_5(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_5);
        }

        /// <summary>
        /// 獲取節點編號 (對應標準文件內的id. i.e. /Standards/Standard[@name="xxx"]/TestItems/TestItem)
        /// </summary>
        protected override string Id
        {
            get { return "iec_60601_2_27_201_12_1_101_5"; }
        }

        /// <summary>
        /// 測試之前需執行的方法
        /// </summary>
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_5).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_5).EnableUI(true);
        }

        /// <summary>
        /// 獲取程序項目
        /// </summary>
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_5 viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_5;
                Dictionary<string, string> variables = new Dictionary<string, string>();
                variables.Add("amplitude", viewer.Amplitude.ToString());
                string lead1, lead2;
                // Both leads come back through out parameters in one call, so the viewer decides
                // the pair together. They are added as strings without ToString.
                viewer.GetOutputLeads(out lead1, out lead2);
                variables.Add("lead1", lead1);
                variables.Add("lead2", lead2);
                // Passes a single PassRange value, unlike the min and max pair that other
                // controllers pass.
                variables.Add("passRange", viewer.PassRange.ToString());
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodeList, variables, true);
            }
        }
    }
}
