/*
 * Provides controllers for several IEC 60601-2-27 test items. Each pairs a settings viewer type
 * with an Id and produces procedure items from XPath-selected XML nodes plus a dictionary of the
 * viewer's current values, passed to ParseProcedureItems. The 101.9 variants filter ProcedureItems
 * by a type attribute and the triangle variant by a testItem attribute, so the chosen viewer
 * setting decides which block of steps is returned. The triangle controller also subscribes to its
 * viewer's TestRun event and forwards it to the QuanoRa assistant device with the control handed
 * over through SetAissistantControl, so that control must be set before a run is triggered.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using IAssistantDevice = QuanoRa.IAssistantDevice;

namespace MivoZa
{
    /// <summary>
    /// Controller for item 101.9 non-permanent. PreRun and PostRun delegate to the viewer's own
    /// methods rather than calling EnableUI.
    /// </summary>
    public class TestController_IEC_60601_2_27_201_12_1_101_9_nonpermanent2 : TestController_IEC_60601_2_27
    {
        public TestController_IEC_60601_2_27_201_12_1_101_9_nonpermanent2(XmlDocument xmlDocument) : base(xmlDocument) 
        { TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_9_nonpermanent2); }

        protected override string Id { get { return "iec_60601_2_27_201_12_1_101_9_nonpermanent2"; } }
        public override void PreRun()
        { (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_9_nonpermanent2).PreRun(); }
        public override void PostRun()
        { (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_9_nonpermanent2).PostRun(); }
        public override ProcedureItem[] ProcedureItem
        {
            get{
                var viewerCast = viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_9_nonpermanent2;
                Dictionary<string, string> ID_Value = new Dictionary<string, string>{
                    {"amplitude", viewerCast.Amplitude.ToString()},
                    {"outputLead", viewerCast.OutputLead}
                };
                // ProcedureItems is picked by a type attribute equal to the viewer's TestItem
                // text. For example, a TestItem rendering as T selects ProcedureItems[@type="T"],
                // and a value with no such block selects no nodes.
                var nodesXPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@type=\"{2}\"]/ProcedureItem", StandardName, Id, viewerCast.TestItem);
                var nodeList = base.xmlDocument.SelectNodes(nodesXPath);
                return base.ParseProcedureItems(nodeList, ID_Value, true);
            }
        }
    }
    
    /// <summary>
    /// Controller for item 101.9 permanent. It has the same value set and type filter as the
    /// non-permanent variant, with its own Id and viewer type.
    /// </summary>
    public class TestController_IEC_60601_2_27_201_12_1_101_9_permanent2 : TestController_IEC_60601_2_27
    {
        public TestController_IEC_60601_2_27_201_12_1_101_9_permanent2(XmlDocument xmlDocument) : base(xmlDocument) 
        { TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_9_permanent2); }

        protected override string Id { get { return "iec_60601_2_27_201_12_1_101_9_permanent2"; } }
        public override void PreRun()
        { (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_9_permanent2).PreRun(); }
        public override void PostRun()
        { (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_9_permanent2).PostRun(); }
        public override ProcedureItem[] ProcedureItem
        {
            get{
                var viewerCast = viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_9_permanent2;
                Dictionary<string, string> ID_Value = new Dictionary<string, string>{
                    { "amplitude", viewerCast.Amplitude.ToString()},
                    {"outputLead", viewerCast.OutputLead}
                };
                var nodesXPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@type=\"{2}\"]/ProcedureItem", StandardName, Id, viewerCast.TestItem);
                var nodeList = base.xmlDocument.SelectNodes(nodesXPath);
                return base.ParseProcedureItems(nodeList, ID_Value, true);
            }
        }
    }

    public class TestController_IEC_60601_2_27_201_12_1_101_1_tri2 : TestController_IEC_60601_2_27
    {
        /// <summary>
        /// Null until SetAissistantControl runs. onTestRun passes whatever this field holds when
        /// the event fires.
        /// </summary>
        IAssistantControl assistantControl;
        public TestController_IEC_60601_2_27_201_12_1_101_1_tri2(XmlDocument xmlDocument) 
            : base(xmlDocument)
        { 
            // The viewer type is set first and the TestRun handler is attached right after, so
            // TestRun events from this viewer reach onTestRun from construction onward.
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_1_tri2);
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_1_tri2).TestRun +=
                new EventHandler(onTestRun);
        }

        /// <summary>
        /// The Id ends in triangle2 while the class name ends in tri2. The XPath uses this string,
        /// so it must match the TestItem id in the XML.
        /// </summary>
        protected override string Id 
        { get { return "iec_60601_2_27_201_12_1_101_1_triangle2"; } }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_1_tri2).PreRun();
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_1_tri2).PostRun();
        }

        /// <summary>
        /// Stores the control for onTestRun. Calling this again replaces the previous control.
        /// </summary>
        public override void SetAissistantControl(IAssistantControl control)
        {
            assistantControl = control;
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                var viewerCast = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_1_tri2;
                // testItem is read once and drives both the amplitude choice and the XPath filter,
                // so both reflect the same selection.
                var testItem = viewerCast.testItem;

                // Worked case: when testItem is FullScaleVoltage, the "ampitude" entry takes
                // FullScaleAmplitude; for every other item it takes Amplitude. PASS_MIN and
                // PASS_MAX are added as text in all cases.
                Dictionary<string, string> ID_Value = new Dictionary<string, string>{
                    {"testItem", testItem.ToString()},
                    {"outputLead", viewerCast.OutputLead},
                    {"measureLead", viewerCast.MeasureLead},
                    {"ampitude", testItem == TestSettingViewer_GB_9706_227_201_12_1_101_1_tri2.TestItem.FullScaleVoltage ? viewerCast.FullScaleAmplitude.ToString() : viewerCast.Amplitude.ToString()},
                    {"passMin", viewerCast.PASS_MIN.ToString()},
                    {"passMax", viewerCast.PASS_MAX.ToString()}
                };
                // string.Format renders testItem with ToString(). An item rendering as
                // FullScaleVoltage selects ProcedureItems[@testItem="FullScaleVoltage"], so each
                // item needs a block whose attribute equals that text.
                var nodesXPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@testItem=\"{2}\"]/ProcedureItem",
                    StandardName, Id,
                    testItem);
                var nodeList = base.xmlDocument.SelectNodes(nodesXPath);
                return base.ParseProcedureItems(nodeList, ID_Value, true);
            }
        }


        /// <summary>
        /// Handles the viewer's TestRun event by starting a run through the assistant device's
        /// static Instance with the stored control. That control is null if SetAissistantControl
        /// has not been called yet.
        /// </summary>
        void onTestRun(object sender, EventArgs e)
        {
            IAssistantDevice.Instance.InvokeRun(assistantControl);
        }
    }
    /// <summary>
    /// Controller for item 201.11.8. It keeps the inherited PreRun and PostRun and passes an empty
    /// dictionary, so no viewer values reach the parser.
    /// </summary>
    public class TestController_IEC_60601_2_27_201_11_8 : TestController_IEC_60601_2_27
    {
        public TestController_IEC_60601_2_27_201_11_8(XmlDocument xmlDocument) : base(xmlDocument) 
        { TestViewerType = typeof (TestSettingViewer_IEC_60601_2_27_201_11_8); }

        protected override string Id { get { return "iec_60601_2_27_201_11_8"; } }
        public override ProcedureItem[] ProcedureItem
        {
            get{
                var viewerCast = viewer as TestSettingViewer_IEC_60601_2_27_201_11_8;
                Dictionary<string, string> ID_Value = new Dictionary<string, string>{
                };
                var nodesXPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                var nodeList = base.xmlDocument.SelectNodes(nodesXPath);
                return base.ParseProcedureItems(nodeList, ID_Value, true);
            }
        }
    }

    /// <summary>
    /// Controller for item 101.11. It toggles the viewer's UI around a run and stores an assistant
    /// control the same way the triangle controller does.
    /// </summary>
    public class TestController_IEC_60601_2_27_201_12_1_101_11 : TestController_IEC_60601_2_27
    {
        private IAssistantControl assistantControl;
        public TestController_IEC_60601_2_27_201_12_1_101_11(XmlDocument xmlDocument) 
            : base(xmlDocument) 
        { 
            TestViewerType = typeof (TestSettingViewer_IEC_60601_2_27_201_12_1_101_11);
        }

        protected override string Id { get { return "iec_60601_2_27_201_12_1_101_11"; } }
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_11).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_11).EnableUI(true);
        }

        public override void SetAissistantControl(IAssistantControl control)
        {
            assistantControl = control;
        }
        public override ProcedureItem[] ProcedureItem
        {
            get{
                var viewerCast = viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_11;
                // Amplitude and WaitTime become culture-formatted text, and BaselineMode is passed
                // as the viewer's own string. All three are read when the getter runs.
                Dictionary<string, string> ID_Value = new Dictionary<string, string>{
                    {"amplitude", viewerCast.Amplitude.ToString()},
                    {"waitTime", viewerCast.WaitTime.ToString()},
                    {"baselineMode", viewerCast.BaselineMode}
                };
                var nodesXPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                var nodeList = base.xmlDocument.SelectNodes(nodesXPath);
                return base.ParseProcedureItems(nodeList, ID_Value, true);
            }
        }
    }

    /// <summary>
    /// Controller for item 101.12. It supplies the viewer's lead selection and its pacing amplitude
    /// and duration.
    /// </summary>
    public class TestController_IEC_60601_2_27_201_12_1_101_12 : TestController_IEC_60601_2_27
    {
        public TestController_IEC_60601_2_27_201_12_1_101_12(XmlDocument xmlDocument) : base(xmlDocument) 
        { TestViewerType = typeof (TestSettingViewer_IEC_60601_2_27_201_12_1_101_12); }

        protected override string Id { get { return "iec_60601_2_27_201_12_1_101_12"; } }
        public override void PreRun()
        { (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_12).EnableUI(false); }
        public override void PostRun()
        { (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_12).EnableUI(true); }
        public override ProcedureItem[] ProcedureItem
        {
            get{
                var viewerCast = viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_12;
                // Lead is converted with ToString(), while MeasureLead is used as the viewer's own
                // string. All four values are read each time the getter runs.
                Dictionary<string, string> ID_Value = new Dictionary<string, string>{
                    {"lead", viewerCast.Lead.ToString()},
                    {"measureLead", viewerCast.MeasureLead},
                    {"pacingAmplitude", viewerCast.PacingAmplitude.ToString()},
                    {"pacingDuration", viewerCast.PacingDuration.ToString()}
                };
                var nodesXPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                var nodeList = base.xmlDocument.SelectNodes(nodesXPath);
                return base.ParseProcedureItems(nodeList, ID_Value, true);
            }
        }
    }
}
