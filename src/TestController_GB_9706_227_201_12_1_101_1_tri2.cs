/*
 * Controls the item with id gb_9706_227_201_12_1_101_1_triangle2, where the viewer's testItem
 * selects both the procedure block and which amplitude is sent. The constructor hooks onTestRun to
 * the viewer's TestRun event. A run started from the viewer then goes to
 * IAssistantDevice.Instance.InvokeRun with the control stored by SetAissistantControl.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using IAssistantDevice = QuanoRa.IAssistantDevice;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_1_tri2 : TestController_GB_9706_227
    {
        /// <summary>
        /// Remains null until SetAissistantControl is called, so a TestRun event raised earlier
        /// passes null to InvokeRun.
        /// </summary>
        private IAssistantControl assistantControl;

        public TestController_GB_9706_227_201_12_1_101_1_tri2(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            // The subscription below needs TestViewer to already be this viewer type; otherwise
            // the as-cast is null and subscribing throws.
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_1_tri2);
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_1_tri2).TestRun += new EventHandler(onTestRun);
        }

        protected override string Id
        {
            get { return "gb_9706_227_201_12_1_101_1_triangle2"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_1_tri2).PreRun();
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_1_tri2).PostRun();
        }

        public override void SetAissistantControl(IAssistantControl control)
        {
            this.assistantControl = control;
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_227_201_12_1_101_1_tri2 setting = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_1_tri2;
                // testItem is read once so that the amplitude choice and the XPath filter below
                // both see the same value.
                TestSettingViewer_GB_9706_227_201_12_1_101_1_tri2.TestItem testItem = setting.testItem;
                // For FullScaleVoltage the "ampitude" entry carries FullScaleAmplitude, and every
                // other testItem sends Amplitude. PASS_MIN and PASS_MAX go in as the pass limits.
                Dictionary<string, string> parameters = new Dictionary<string, string>
                {
                    {"testItem", testItem.ToString()},
                    {"outputLead", setting.OutputLead},
                    {"measureLead", setting.MeasureLead},
                    {"ampitude", testItem == TestSettingViewer_GB_9706_227_201_12_1_101_1_tri2.TestItem.FullScaleVoltage ? setting.FullScaleAmplitude.ToString() : setting.Amplitude.ToString()},
                    {"passMin", setting.PASS_MIN.ToString()},
                    {"passMax", setting.PASS_MAX.ToString()}
                };

                // string.Format renders testItem as text for the testItem attribute, so the block
                // names in the XML must match that text.
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems[@testItem=""{2}""]/ProcedureItem", StandardName, Id, testItem);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(xmlNodeList, parameters, true);
            }
        }

        private void onTestRun(object sender, EventArgs e)
        {
            IAssistantDevice.Instance.InvokeRun(assistantControl);
        }
    }
}
