/*
 * Controller for the T-wave detection test. It registers its settings viewer, disables the
 * viewer's inputs in PreRun and re-enables them in PostRun, and on each read of ProcedureItem
 * passes the viewer's TAmplitude, PassMin and PassMax with the matching XML ProcedureItem nodes to
 * ParseProcedureItems.
 */
using System.Collections.Generic;
using System.Xml;
using IAssistantDevice = QuanoRa.IAssistantDevice;

namespace MivoZa
{
    /// T波偵測
    public class TestController_IEC_60601_2_27_201_12_1_101_17 : TestController_IEC_60601_2_27
    {
        public TestController_IEC_60601_2_27_201_12_1_101_17(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            // ProcedureItem casts this.viewer to this type; a mismatch makes the cast return null.
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_17);
        }

        /// <summary>
        /// 獲取節點編號 (對應標準文件內的id. i.e. /Standards/Standard[@name="xxx"]/TestItems/TestItem)
        /// </summary>
        protected override string Id
        {
            get { return "iec_60601_2_27_201_12_1_101_17"; }
        }

        /// <summary>
        /// 測試之前需執行的方法
        /// </summary>
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_17).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_17).EnableUI(true);
        }

        /// <summary>
        /// 獲取程序項目
        /// </summary>
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_17 viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_17;
                Dictionary<string, string> variables = new Dictionary<string, string>();
                // The key TAmplitude starts with a capital T, and dictionary keys are
                // case-sensitive, so anything reading it must match that case.
                variables.Add("TAmplitude", viewer.TAmplitude.ToString());
                variables.Add("passMin", viewer.PassMin.ToString());
                variables.Add("passMax", viewer.PassMax.ToString());
                // No match for StandardName and Id leaves SelectNodes with an empty list, not
                // null.
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodeList, variables, true);
            }
        }
    }
}
