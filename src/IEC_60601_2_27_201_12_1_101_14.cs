/*
 * Defines two test controllers, one adult and one paediatric, that differ only in the Id they
 * report and the settings viewer type they register. Each builds its procedure list when
 * ProcedureItem is read. The getter takes amplitude and QRS duration from its viewer and selects
 * the ProcedureItem nodes under the TestItem whose id equals Id, in the Standard named
 * StandardName. It then hands the nodes and the values to the inherited ParseProcedureItems.
 */
using System.Collections.Generic;
using System.Xml;
using IAssistantDevice = QuanoRa.IAssistantDevice;

namespace MivoZa
{
    /// 227.14
    public class TestController_IEC_60601_2_27_201_12_1_101_14_adult : TestController_IEC_60601_2_27
    {
        public TestController_IEC_60601_2_27_201_12_1_101_14_adult(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            // Registers the viewer type. The ProcedureItem getter later casts this.viewer to this
            // same type, so the two must stay in step; otherwise the cast yields null and the
            // getter throws.
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_14_adult);
        }

        /// <summary>
        /// 獲取節點編號 (對應標準文件內的id. i.e. /Standards/Standard[@name="xxx"]/TestItems/TestItem)
        /// </summary>
        protected override string Id
        {
            // Must equal the id attribute of a TestItem in the loaded XML. If nothing matches,
            // SelectNodes returns an empty list rather than null.
            get { return "iec_60601_2_27_201_12_1_101_14_adult"; }
        }

        /// <summary>
        /// 獲取程序項目
        /// </summary>
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_14_adult viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_14_adult;
                // A fresh dictionary is built on each read, so ProcedureItem reflects the viewer's
                // current values. Add throws if a key repeats.
                Dictionary<string, string> variables = new Dictionary<string, string>();
                variables.Add("amplitude", viewer.Amplitude.ToString());
                variables.Add("qrsDuration", viewer.QRSDuration.ToString());

                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodeList, variables, true);
            }
        }
    }


    /// 227.14
    public class TestController_IEC_60601_2_27_201_12_1_101_14_paediatric : TestController_IEC_60601_2_27
    {
        public TestController_IEC_60601_2_27_201_12_1_101_14_paediatric(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            // Same wiring as the adult class; only this viewer type and the Id below differ.
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_14_paediatric);
        }

        /// <summary>
        /// 獲取節點編號 (對應標準文件內的id. i.e. /Standards/Standard[@name="xxx"]/TestItems/TestItem)
        /// </summary>
        protected override string Id
        {
            get { return "iec_60601_2_27_201_12_1_101_14_paediatric"; }
        }

        /// <summary>
        /// 獲取程序項目
        /// </summary>
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_14_paediatric viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_14_paediatric;
                Dictionary<string, string> variables = new Dictionary<string, string>();
                variables.Add("amplitude", viewer.Amplitude.ToString());
                variables.Add("qrsDuration", viewer.QRSDuration.ToString());

                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodeList, variables, true);
            }
        }
    }
}
