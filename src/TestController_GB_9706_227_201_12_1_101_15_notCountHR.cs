/*
 * Builds the test steps for this item from the viewer's QRS amplitude, QRS duration and frequency.
 * PreRun and PostRun disable and re-enable the settings viewer, and SetAissistantControl keeps the
 * control it is given in a private field. The ProcedureItem getter maps the three values, selects
 * this test item's ProcedureItem nodes and passes both to ParseProcedureItems.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

using QuanoRa;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_15_notCountHR : TestController_GB_9706_227
    {
        private IAssistantControl assistantControl;//辅机控制接口

        public TestController_GB_9706_227_201_12_1_101_15_notCountHR(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_15_notCountHR);
        }

        protected override String Id
        {
            get { return "gb_9706_227_201_12_1_101_15_notCountHR"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_15_notCountHR).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_15_notCountHR).EnableUI(true);
        }


        public override void SetAissistantControl(IAssistantControl control)
        {
            this.assistantControl = control;
        }
        /// <summary>
        /// Rebuilt on every read, so changes made in the viewer before a run reach the next list of
        /// steps.
        /// </summary>
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_227_201_12_1_101_15_notCountHR view = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_15_notCountHR;

                Dictionary<String, String> parameter = new Dictionary<String, String>();
                // The amplitude goes in under the key qrsAmplitude, not under the amplitude key
                // that the lowLimit and upperLimit items use.
                parameter.Add("qrsAmplitude", view.QRSAmplitude.ToString());
                parameter.Add("qrsDuration", view.QRSDuration.ToString());
                parameter.Add("frequency", view.Frequency.ToString());

                //根据使用的标准获取对应的测试项目
                string xpath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);//获取测试步骤
                return ParseProcedureItems(xmlNodeList, parameter, true);
            }
        }
    }
}
