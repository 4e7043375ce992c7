/*
 * Holds three sensing-function controllers: nonpermanent, permanent and stability_per. The first
 * two are identical apart from Id and viewer type. They disable the viewer's inputs in PreRun and
 * re-enable them in PostRun. On each read of ProcedureItem, they pass amplitude and a pass range
 * from the viewer, together with the matching XML ProcedureItem nodes, to ParseProcedureItems.
 * stability_per defines no run hooks and passes an empty variable set; instead, the viewer's Type
 * picks which ProcedureItems group is parsed.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using IAssistantDevice = QuanoRa.IAssistantDevice;

namespace MivoZa
{
    /// 感知功能-非持續感知失敗功能
    public class TestController_IEC_60601_2_27_201_12_1_101_6_nonpermanent : TestController_IEC_60601_2_27
    {
        public TestController_IEC_60601_2_27_201_12_1_101_6_nonpermanent(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            // Registers the viewer that the ProcedureItem getter casts to; changing one without
            // the other makes the cast yield null.
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_nonpermanent);
        }

        /// <summary>
        /// 獲取節點編號 (對應標準文件內的id. i.e. /Standards/Standard[@name="xxx"]/TestItems/TestItem)
        /// </summary>
        protected override string Id
        {
            // Must equal a TestItem id in the standard XML; no match leaves SelectNodes with an
            // empty list.
            get { return "iec_60601_2_27_201_12_1_101_6_nonpermanent"; }
        }

        /// <summary>
        /// 測試之前需執行的方法
        /// </summary>
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_nonpermanent).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_nonpermanent).EnableUI(true);
        }

        /// <summary>
        /// 獲取程序項目
        /// </summary>
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_nonpermanent viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_nonpermanent;
                Dictionary<string, string> variables = new Dictionary<string, string>();
                variables.Add("amplitude", viewer.Amplitude.ToString());
                // PassMin and PassMax are read straight from the viewer, unlike the noise
                // controller, which derives its range through GetPassRange.
                variables.Add("passMin", viewer.PassMin.ToString());
                variables.Add("passMax", viewer.PassMax.ToString());
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodeList, variables, true);
            }
        }
    }


    /// 感知功能-持續感知失敗功能
    public class TestController_IEC_60601_2_27_201_12_1_101_6_permanent : TestController_IEC_60601_2_27
    {
        public TestController_IEC_60601_2_27_201_12_1_101_6_permanent(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            // Same wiring as nonpermanent, pointing at the permanent viewer type.
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_permanent);
        }

        /// <summary>
        /// 獲取節點編號 (對應標準文件內的id. i.e. /Standards/Standard[@name="xxx"]/TestItems/TestItem)
        /// </summary>
        protected override string Id
        {
            get { return "iec_60601_2_27_201_12_1_101_6_permanent"; }
        }

        /// <summary>
        /// 測試之前需執行的方法
        /// </summary>
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_permanent).EnableUI(false);
        }

        /// <summary>
        /// Re-enables the inputs disabled in PreRun; if a run never reaches PostRun, they stay
        /// disabled.
        /// </summary>
        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_permanent).EnableUI(true);
        }

        /// <summary>
        /// 獲取程序項目
        /// </summary>
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_permanent viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_permanent;
                // A new dictionary is built on each read, so values reflect the viewer at that
                // moment. Add would throw on a repeated key.
                Dictionary<string, string> variables = new Dictionary<string, string>();
                variables.Add("amplitude", viewer.Amplitude.ToString());
                variables.Add("passMin", viewer.PassMin.ToString());
                variables.Add("passMax", viewer.PassMax.ToString());
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodeList, variables, true);
            }
        }
    }


    /// 感知功能-穩定性
    public class TestController_IEC_60601_2_27_201_12_1_101_6_stability_per : TestController_IEC_60601_2_27
    {
        public TestController_IEC_60601_2_27_201_12_1_101_6_stability_per(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            // This controller has no PreRun or PostRun override, so its viewer's inputs are not
            // toggled here around a run.
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_stability_per);
        }

        /// <summary>
        /// 獲取節點編號 (對應標準文件內的id. i.e. /Standards/Standard[@name="xxx"]/TestItems/TestItem)
        /// </summary>
        protected override string Id
        {
            get { return "iec_60601_2_27_201_12_1_101_6_stability_per"; }
        }

        /// <summary>
        /// 獲取程序項目
        /// </summary>
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_stability_per viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_stability_per;
                // Left empty: no viewer values are passed, so the only per-read input is the node
                // group chosen below.
                Dictionary<string, string> variables = new Dictionary<string, string>();

                // viewer.Type fills the type attribute filter on ProcedureItems, so changing the
                // selection in the viewer switches which step group is read. A Type with no
                // matching group yields an empty node list.
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems[@type=""{2}""]/ProcedureItem", StandardName, Id, viewer.Type);
                XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodeList, variables, true);
            }
        }
    }
}
