/*
 * Holds two lead-related controllers, aspect and height. Each registers a settings viewer and, on
 * each read of ProcedureItem, passes viewer values with the matching XML ProcedureItem nodes to
 * ParseProcedureItems. The aspect controller disables and re-enables its viewer's UI around a run.
 * The height controller delegates PreRun and PostRun to its viewer and picks a ProcedureItems
 * group by the viewer's RunProcedureType. It also starts the assistant device whenever its viewer
 * raises TestRun, using the control object stored through SetAissistantControl.
 */
using System.Collections.Generic;
using System.Xml;
using IAssistantDevice = QuanoRa.IAssistantDevice;

namespace MivoZa
{
    /// 導程功能
    public class TestController_IEC_60601_2_27_201_12_1_101_16_aspect : TestController_IEC_60601_2_27
    {
        public TestController_IEC_60601_2_27_201_12_1_101_16_aspect(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_16_aspect);
        }

        /// <summary>
        /// 獲取節點編號 (對應標準文件內的id. i.e. /Standards/Standard[@name="xxx"]/TestItems/TestItem)
        /// </summary>
        protected override string Id
        {
            get { return "iec_60601_2_27_201_12_1_101_16_aspect"; }
        }

        /// <summary>
        /// 測試之前需執行的方法
        /// </summary>
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_16_aspect).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_16_aspect).EnableUI(true);
        }

        /// <summary>
        /// 獲取程序項目
        /// </summary>
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_16_aspect viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_16_aspect;
                Dictionary<string, string> variables = new Dictionary<string, string>();
                // The key is spelled ampitude. Dictionary keys are compared exactly, so any
                // consumer must use this same spelling.
                variables.Add("ampitude", viewer.Amplitude.ToString());
                variables.Add("lead", viewer.OutputLead.ToString());
                variables.Add("leadText", viewer.LeadText.ToString());
                // Added as is, since OutputFunction is already a string.
                variables.Add("outputFunction", viewer.OutputFunction);

                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodeList, variables, true);
            }
        }
    }


    /// 心律高度與導程
    public class TestController_IEC_60601_2_27_201_12_1_101_16_height : TestController_IEC_60601_2_27
    {
        /// <summary>
        /// 跳錶與儀器交互控制物件
        /// </summary>
        private IAssistantControl assistantControl;

        public TestController_IEC_60601_2_27_201_12_1_101_16_height(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            // The TestRun subscription on the next line reads TestViewer right after this
            // assignment, so the type must be registered first. Nothing shown removes the handler,
            // so it stays attached.
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_16_height);
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_16_height).TestRun += new System.EventHandler(onTestRun);
        }

        /// <summary>
        /// 獲取節點編號 (對應標準文件內的id. i.e. /Standards/Standard[@name="xxx"]/TestItems/TestItem)
        /// </summary>
        protected override string Id
        {
            get { return "iec_60601_2_27_201_12_1_101_16_height"; }
        }

        /// <summary>
        /// 測試之前需執行的方法
        /// </summary>
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_16_height).PreRun();
        }

        /// <summary>
        /// Both run hooks are handed to the viewer instead of toggling its UI as the sibling
        /// controllers do.
        /// </summary>
        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_16_height).PostRun();
        }

        /// <summary>
        /// 設定跳錶與儀器交互控制物件
        /// </summary>
        /// <param name="control"></param>
        public override void SetAissistantControl(IAssistantControl control)
        {
            // onTestRun passes this stored reference to the assistant device, so this must be
            // called before the viewer raises TestRun; until then the field is null.
            assistantControl = control;
        }

        /// <summary>
        /// 獲取程序項目
        /// </summary>
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_16_height viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_16_height;
                Dictionary<string, string> variables = new Dictionary<string, string>();
                variables.Add("frequency", viewer.Frequency.ToString());
                variables.Add("ampitude", viewer.Amplitude.ToString());
                variables.Add("outputLead", viewer.OutputLead);
                variables.Add("measureLead", viewer.MeasureLead);
                variables.Add("outputFunction", viewer.OutputFunction);

                // Unlike most controllers, this path also filters ProcedureItems by its type
                // attribute, so the viewer's RunProcedureType chooses which group of steps is
                // parsed. A type with no matching group yields an empty node list.
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems[@type=""{2}""]/ProcedureItem", StandardName, Id, viewer.RunProcedureType);
                XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodeList, variables, true);
            }
        }

        /// <summary>
        /// 心律高度與導程事件 (跳錶啟動)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onTestRun(object sender, System.EventArgs e)
        {
            // Runs on whichever thread raises TestRun and hands the device the control object set
            // through SetAissistantControl.
            IAssistantDevice.Instance.InvokeRun(assistantControl);
        }
    }
}
