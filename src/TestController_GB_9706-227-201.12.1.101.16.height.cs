/*
 * Drives the height test item, which can also hand a run to an external assistant device. The
 * constructor subscribes onTestRun to the viewer's TestRun event. When that event fires, the
 * control stored by SetAissistantControl is passed to IAssistantDevice.Instance.InvokeRun. PreRun
 * and PostRun are forwarded to the viewer, and the ProcedureItem getter picks the ProcedureItems
 * block that matches the viewer's RunProcedureType.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using IAssistantDevice = QuanoRa.IAssistantDevice;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_16_height : TestController_GB_9706_227
    {
        /// <summary>
        /// Stays null until SetAissistantControl is called, so a TestRun event that fires before
        /// then passes null to InvokeRun.
        /// </summary>
        private IAssistantControl assistantControl;

        public TestController_GB_9706_227_201_12_1_101_16_height(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            // TestViewer must already be this viewer type when the subscription below runs;
            // otherwise the as-cast yields null and subscribing throws.
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_16_height);
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_16_height).TestRun += new EventHandler(onTestRun);
        }

        protected override string Id
        {
            get { return "gb_9706_227_201_12_1_101_16_height"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_16_height).PreRun();
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_16_height).PostRun();
        }

        public override void SetAissistantControl(IAssistantControl control)
        {
            this.assistantControl = control;
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_227_201_12_1_101_16_height setting = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_16_height;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("frequency", setting.Frequency.ToString());
                parameters.Add("ampitude", setting.Amplitude.ToString());
                parameters.Add("outputLead", setting.OutputLead);
                parameters.Add("measureLead", setting.MeasureLead);
                parameters.Add("outputFunction", setting.OutputFunction);

                // RunProcedureType fills the type attribute, so only the matching ProcedureItems
                // block is read, and a value with no matching block gives an empty list.
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems[@type=""{2}""]/ProcedureItem", StandardName, Id, setting.RunProcedureType);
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
