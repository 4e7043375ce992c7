/*
 * Controllers for IEC 60601-2-27:2011 test items, one subclass per item, each naming a settings
 * viewer type and a fixed Id, with the abstract base at the end supplying Standard and
 * StandardName. Every ProcedureItem getter copies the current viewer settings into a string
 * dictionary. It then builds an XPath that selects the ProcedureItem nodes of the TestItem whose
 * id equals Id, inside the Standard named StandardName, in some cases narrowed by a type or signal
 * attribute read from the viewer. Nodes and dictionary then go to ParseProcedureItems. Most PreRun
 * and PostRun overrides call EnableUI(false) and EnableUI(true) on the viewer. Three controllers
 * forward the viewer's TestRun event to IAssistantDevice.Instance.InvokeRun with a control stored
 * by SetAissistantControl, which has to be set before the event fires.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using IAssistantDevice = QuanoRa.IAssistantDevice;


namespace MivoZa
{
    /// <summary>
    /// Builds its procedure from only the viewer's PassMin and PassMax. It selects every
    /// ProcedureItem of its test item with no attribute filter on ProcedureItems, so all procedure
    /// entries under that TestItem are loaded.
    /// </summary>
    public class TestController_IEC_60601_2_27_201_12_1_101_6_statbility_non : TestController_IEC_60601_2_27
    {
        public TestController_IEC_60601_2_27_201_12_1_101_6_statbility_non(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            // PreRun, PostRun and ProcedureItem all cast the viewer to this type with as. If the
            // viewer is of another type, the cast gives null and the next member access throws
            // NullReferenceException.
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_stability_non);
        }

        protected override string Id
        {
            get
            {
                // Inserted verbatim into the id predicate of the XPath, so it must match the
                // TestItem id attribute in the XML character for character; the class name plays
                // no part in the lookup.
                return "iec_60601_2_27_201_12_1_101_6_stability_non";
            }
        }

        /// <summary>
        /// Disables the viewer's controls for the run and PostRun re-enables them, so if PostRun is
        /// not reached the viewer stays disabled.
        /// </summary>
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_stability_non).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_stability_non).EnableUI(true);
        }


        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                // Reads the base class's viewer field, while PreRun and PostRun go through
                // TestViewer; both are cast to the same viewer type.
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_stability_non viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_stability_non;

                // A new dictionary is built on each get, so every read of ProcedureItem picks up
                // the viewer's values at that moment rather than at construction.
                Dictionary<string, string> properties = new Dictionary<string, string>();
                properties.Add("passMin", viewer.PassMin.ToString());
                properties.Add("passMax", viewer.PassMax.ToString());

                // Example: with StandardName "IEC 60601-2-27:2011" and the Id above, the query is
                // /Standards/Standard[@name="IEC
                // 60601-2-27:2011"]/TestItems/TestItem[@id="iec_60601_2_27_201_12_1_101_6_stability_non"]/ProcedureItems/ProcedureItem.
                string selectEquipmentXq = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                // SelectNodes gives an empty list rather than null when nothing matches, so a
                // mismatched Id or StandardName reaches ParseProcedureItems as an empty node list.
                XmlNodeList nodeList = xmlDocument.SelectNodes(selectEquipmentXq);
                // Every controller here calls ParseProcedureItems with true as the third argument;
                // they differ only in the node list and the dictionary they pass.
                ProcedureItem[] items = ParseProcedureItems(nodeList, properties, true);
                return items;
            }
        }
    }

    /// <summary>
    /// Sends the viewer's Amplitude and OutputFunction along with the pass limits. The query has no
    /// attribute filter, so all ProcedureItem nodes of its TestItem are selected.
    /// </summary>
    public class TestController_IEC_60601_2_27_201_12_1_101_7_nonpermanent : TestController_IEC_60601_2_27
    {
        public TestController_IEC_60601_2_27_201_12_1_101_7_nonpermanent(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_7_nonpermanent);
        }

        protected override string Id
        {
            get
            {
                // This exact string, not the class name, must appear as the TestItem id in the XML
                // for the query to match.
                return "iec_60601_2_27_201_12_1_101_7_nonpeermanent";
            }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_7_nonpermanent).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_7_nonpermanent).EnableUI(true);
        }
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_7_nonpermanent viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_7_nonpermanent;

                Dictionary<string, string> properties = new Dictionary<string, string>();
                properties.Add("amplitude", viewer.Amplitude.ToString());
                // OutputFunction is added without ToString because Dictionary<string, string>.Add
                // takes a string value; the other three values are converted.
                properties.Add("outputFunction", viewer.OutputFunction);
                properties.Add("passMin", viewer.PassMin.ToString());
                properties.Add("passMax", viewer.PassMax.ToString());

                string selectEquipmentXq = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList nodeList = xmlDocument.SelectNodes(selectEquipmentXq);
                ProcedureItem[] items = ParseProcedureItems(nodeList, properties, true);
                return items;
            }
        }
    }

    /// <summary>
    /// Same behaviour as the non-permanent controller, with the same four property keys and the
    /// same unfiltered query shape; only the viewer type and Id differ.
    /// </summary>
    public class TestController_IEC_60601_2_27_201_12_1_101_7_permanent : TestController_IEC_60601_2_27
    {
        public TestController_IEC_60601_2_27_201_12_1_101_7_permanent(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_7_permanent);
        }

        protected override string Id
        {
            get
            {
                // Matched verbatim against the TestItem id in the XML. It differs from the
                // non-permanent Id, which keeps the two item lookups apart.
                return "iec_60601_2_27_201_12_1_101_7_peermanent";
            }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_7_permanent).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_7_permanent).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_7_permanent viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_7_permanent;

                Dictionary<string, string> properties = new Dictionary<string, string>();
                properties.Add("amplitude", viewer.Amplitude.ToString());
                properties.Add("outputFunction", viewer.OutputFunction);
                properties.Add("passMin", viewer.PassMin.ToString());
                properties.Add("passMax", viewer.PassMax.ToString());

                string selectEquipmentXq = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList nodeList = xmlDocument.SelectNodes(selectEquipmentXq);
                ProcedureItem[] items = ParseProcedureItems(nodeList, properties, true);
                return items;
            }
        }
    }

    /// <summary>
    /// Unlike the 101_6 and 101_7 controllers, its query narrows ProcedureItems by a type attribute
    /// taken from viewer.Type, so the viewer's current Type picks which procedure set is loaded.
    /// </summary>
    public class TestController_IEC_60601_2_27_201_12_1_101_8_a : TestController_IEC_60601_2_27
    {
        public TestController_IEC_60601_2_27_201_12_1_101_8_a(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_8_a);
        }

        protected override string Id
        {
            get
            {
                return "iec_60601_2_27_201_12_1_101_8_a";
            }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_8_a).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_8_a).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_8_a viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_8_a;

                // Three entries: amplitude and frequency go through ToString, while TestMessage is
                // stored as is.
                Dictionary<string, string> properties = new Dictionary<string, string>();
                properties.Add("amplitude", viewer.Amplitude.ToString());
                properties.Add("frequency", viewer.Frequency.ToString());
                properties.Add("testMessage", viewer.TestMessage);

                // Example: if viewer.Type is "x", the path ends in
                // TestItem[@id="iec_60601_2_27_201_12_1_101_8_a"]/ProcedureItems[@type="x"]/ProcedureItem,
                // and ProcedureItems elements with any other type value are skipped.
                string selectEquipmentXq = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@type=\"{2}\"]/ProcedureItem", StandardName, Id, viewer.Type);
                XmlNodeList nodeList = xmlDocument.SelectNodes(selectEquipmentXq);
                ProcedureItem[] items = ParseProcedureItems(nodeList, properties, true);
                return items;
            }
        }
    }
    /// <summary>
    /// Same shape as the 8_a controller without frequency: it sends amplitude and testMessage and
    /// filters ProcedureItems by viewer.Type.
    /// </summary>
    public class TestController_IEC_60601_2_27_201_12_1_101_8_b : TestController_IEC_60601_2_27
    {
        public TestController_IEC_60601_2_27_201_12_1_101_8_b(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_8_b);
        }

        protected override string Id
        {
            get
            {
                return "iec_60601_2_27_201_12_1_101_8_b";
            }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_8_b).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_8_b).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_8_b viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_8_b;

                Dictionary<string, string> properties = new Dictionary<string, string>();
                properties.Add("amplitude", viewer.Amplitude.ToString());
                properties.Add("testMessage", viewer.TestMessage);

                string selectEquipmentXq = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@type=\"{2}\"]/ProcedureItem", StandardName, Id, viewer.Type);
                XmlNodeList nodeList = xmlDocument.SelectNodes(selectEquipmentXq);
                ProcedureItem[] items = ParseProcedureItems(nodeList, properties, true);
                return items;
            }
        }
    }
    /// <summary>
    /// Sends amplitude with the PassBaseline and PassPulse values instead of a test message. Like
    /// the other 101_8 controllers, it filters ProcedureItems by viewer.Type.
    /// </summary>
    public class TestController_IEC_60601_2_27_201_12_1_101_8_c : TestController_IEC_60601_2_27
    {
        public TestController_IEC_60601_2_27_201_12_1_101_8_c(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_8_c);
        }

        protected override string Id
        {

            get
            {
                return "iec_60601_2_27_201_12_1_101_8_c";
            }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_8_c).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_8_c).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_8_c viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_8_c;

                Dictionary<string, string> properties = new Dictionary<string, string>();
                properties.Add("amplitude", viewer.Amplitude.ToString());
                properties.Add("passBaseline", viewer.PassBaseline.ToString());
                properties.Add("passPulse", viewer.PassPulse.ToString());

                string selectEquipmentXq = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@type=\"{2}\"]/ProcedureItem", StandardName, Id, viewer.Type);
                XmlNodeList nodeList = xmlDocument.SelectNodes(selectEquipmentXq);
                ProcedureItem[] items = ParseProcedureItems(nodeList, properties, true);
                return items;
            }
        }
    }

    /// <summary>
    /// Adds an assistant hook: the viewer's TestRun event is routed to
    /// IAssistantDevice.Instance.InvokeRun with the control held in assistantControl. PreRun and
    /// PostRun defer to the viewer's own PreRun and PostRun instead of EnableUI.
    /// </summary>
    public class TestController_IEC_60601_2_27_201_12_1_101_3 : TestController_IEC_60601_2_27
    {
        /// <summary>
        /// Null until SetAissistantControl is called. onTestRun reads it only when the event fires,
        /// so a later call to SetAissistantControl changes the control used by later runs.
        /// </summary>
        IAssistantControl assistantControl;

        public TestController_IEC_60601_2_27_201_12_1_101_3(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            // The TestRun handler is attached in the constructor, so the viewer can trigger it at
            // any time after construction. If SetAissistantControl has not run by then, a null
            // control is passed on.
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_3);
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_3).TestRun += new EventHandler(onTestRun);
        }

        protected override string Id
        {
            get
            {
                return "iec_60601_2_27_201_12_1_101_3";
            }
        }

        /// <summary>
        /// Calls the viewer's PreRun, so the viewer decides which controls, if any, are disabled.
        /// </summary>
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_3).PreRun();
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_3).PostRun();
        }

        public override void SetAissistantControl(IAssistantControl control)
        {
            assistantControl = control;
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_3 viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_3;

                // Seven entries, the most of any controller here. TestLead and ImpedanceMode are
                // added as strings, while the other five go through ToString. Keys are literal,
                // e.g. "ampitude", and are passed exactly as written.
                Dictionary<string, string> properties = new Dictionary<string, string>
                {
                    {"ampitude",viewer.Amplitude.ToString()},
                    {"frequency",viewer.Frequency.ToString()},
                    {"lead",viewer.OutputLead.ToString()},
                    {"testLead",viewer.TestLead},
                    {"passRange",viewer.PassRange.ToString()},
                    {"dcOffset",viewer.DCOffset.ToString()},
                    {"impedanceMode",viewer.ImpedanceMode}
                };

                // Filters on a signal attribute, not type. With CurrentSignalType "s" the path
                // ends in ProcedureItems[@signal="s"]/ProcedureItem, so ProcedureItems elements
                // marked only with a type attribute are not matched.
                string selectEquipmentXq = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@signal=\"{2}\"]/ProcedureItem", 
                    StandardName, Id, viewer.CurrentSignalType);
                XmlNodeList nodeList = xmlDocument.SelectNodes(selectEquipmentXq);
                ProcedureItem[] items = ParseProcedureItems(nodeList, properties, true);
                return items;
            }
        }

        /// <summary>
        /// Ignores sender and arguments; each TestRun leads to one InvokeRun call with whatever
        /// control is stored at that moment.
        /// </summary>
        void onTestRun(object sender, EventArgs e)
        {
            IAssistantDevice.Instance.InvokeRun(assistantControl);
        }
    }
    /// <summary>
    /// Same assistant wiring as the 101_3 controller. Here, though, PreRun and PostRun toggle
    /// EnableUI, and the query filters ProcedureItems by a type attribute taken from
    /// CurrentSignalType.
    /// </summary>
    public class TestController_IEC_60601_2_27_201_12_1_101_2_sine : TestController_IEC_60601_2_27
    {
        IAssistantControl assistantControl;

        public TestController_IEC_60601_2_27_201_12_1_101_2_sine(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_2_sine);
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_2_sine).TestRun += new EventHandler(onTestRun);
        }

        protected override string Id
        {
            get
            {
                return "iec_60601_2_27_201_12_1_101_2_sine";
            }
        }

        public override void PreRun()
        {
            
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_2_sine).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_2_sine).EnableUI(true);
        }

        public override void SetAissistantControl(IAssistantControl control)
        {
            assistantControl = control;
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_2_sine viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_2_sine;

                // Four entries, a subset of the 101_3 keys: ampitude, lead, testLead and dcOffset.
                Dictionary<string, string> properties = new Dictionary<string, string>
                {
                    {"ampitude",viewer.Amplitude.ToString()},
                    {"lead",viewer.OutputLead.ToString()},
                    {"testLead",viewer.TestLead},
                    {"dcOffset",viewer.DCOffset.ToString()}
                };

                // Built by concatenation, giving the same shape as the string.Format queries. With
                // CurrentSignalType "s" it ends in ProcedureItems[@type="s"]/ProcedureItem.
                string selectEquipmentXq =  "/Standards/Standard[@name=\"" + StandardName + "\"]/TestItems/TestItem[@id=\"" + Id + "\"]/ProcedureItems[@type=\"" + viewer.CurrentSignalType + "\"]/ProcedureItem";
                XmlNodeList nodeList = xmlDocument.SelectNodes(selectEquipmentXq);
                ProcedureItem[] items = ParseProcedureItems(nodeList, properties, true);
                return items;
            }
        }

        /// <summary>
        /// Same forwarding as in 101_3; a null assistantControl is passed through unchanged if
        /// SetAissistantControl has not been called.
        /// </summary>
        void onTestRun(object sender, EventArgs e)
        {
            IAssistantDevice.Instance.InvokeRun(assistantControl);
        }
    }

    /// <summary>
    /// Mirrors the 101_2 sine controller with its own viewer type and Id; the properties and the
    /// type-filtered query are built the same way.
    /// </summary>
    public class TestController_IEC_60601_2_27_201_12_1_101_2_tri : TestController_IEC_60601_2_27
    {
        IAssistantControl assistantControl;

        public TestController_IEC_60601_2_27_201_12_1_101_2_tri(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_2_tri);
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_2_tri).TestRun += new EventHandler(onTestRun);
        }

        protected override string Id
        {
            get
            {
                // Matched verbatim against the TestItem id in the XML; this string, not the class
                // name, decides which item is loaded.
                return "iec_60601_2_27_201_12_1_101_2_triange";
            }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_2_tri).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_2_tri).EnableUI(true);
        }

        public override void SetAissistantControl(IAssistantControl control)
        {
            assistantControl = control;
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_2_tri viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_2_tri;

                Dictionary<string, string> properties = new Dictionary<string, string>
                {
                    {"ampitude",viewer.Amplitude.ToString()},
                    {"lead",viewer.OutputLead.ToString()},
                    {"testLead",viewer.TestLead},
                    {"dcOffset",viewer.DCOffset.ToString()}
                };

                string selectEquipmentXq = "/Standards/Standard[@name=\"" + StandardName + "\"]/TestItems/TestItem[@id=\"" + Id + "\"]/ProcedureItems[@type=\"" + viewer.CurrentSignalType + "\"]/ProcedureItem";
                XmlNodeList nodeList = xmlDocument.SelectNodes(selectEquipmentXq);
                ProcedureItem[] items = ParseProcedureItems(nodeList, properties, true);
                return items;
            }
        }

        void onTestRun(object sender, EventArgs e)
        {
            IAssistantDevice.Instance.InvokeRun(assistantControl);
        }
    }

    /// <summary>
    /// Has no assistant wiring. It sends amplitude, OutputLead and TestLead plus PassMin and
    /// PassMax, and selects all ProcedureItem nodes of its TestItem without an attribute filter.
    /// </summary>
    public class TestController_IEC_60601_2_27_201_12_1_101_1_sine : TestController_IEC_60601_2_27
    {
        public TestController_IEC_60601_2_27_201_12_1_101_1_sine(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_1_sine);
        }

        protected override string Id
        {
            get
            {
                return "iec_60601_2_27_201_12_1_101_1_sine";
            }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_1_sine).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_1_sine).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_1_sine viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_1_sine;

                Dictionary<string, string> properties = new Dictionary<string, string>();
                properties.Add("ampitude", viewer.Amplitude.ToString());
                properties.Add("lead", viewer.OutputLead.ToString());
                properties.Add("testLead", viewer.TestLead);
                properties.Add("passMin", viewer.PassMin.ToString());
                properties.Add("passMax", viewer.PassMax.ToString());

                string selectEquipmentXq = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList nodeList = xmlDocument.SelectNodes(selectEquipmentXq);
                ProcedureItem[] items = ParseProcedureItems(nodeList, properties, true);
                return items;
            }
        }
    }

    /// <summary>
    /// Passes an empty dictionary, so every value the procedure uses comes from the XML, and
    /// ProcedureItems are filtered by viewer.HRType. It overrides neither PreRun nor PostRun, so
    /// whatever the base class does there applies.
    /// </summary>
    public class TestController_IEC_60601_2_27_201_7_9_2_9_101_b_4 : TestController_IEC_60601_2_27
    {

        public TestController_IEC_60601_2_27_201_7_9_2_9_101_b_4(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_4);
        }

        protected override string Id
        {
            get
            {
                return "iec_60601_2_27_201_7_9_2_9_101_b_4";
            }
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                // The viewer is read only for HRType.
                TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_4 viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_4;

                Dictionary<string, string> properties = new Dictionary<string, string>();
                string selectEquipmentXq = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@type=\"{2}\"]/ProcedureItem", StandardName, Id, viewer.HRType);
                XmlNodeList nodeList = xmlDocument.SelectNodes(selectEquipmentXq);
                ProcedureItem[] items = ParseProcedureItems(nodeList, properties, true);
                return items;
            }
        }
    }
    /// <summary>
    /// Adds PostRunCancel. PostRun re-enables the UI and passes CounterTime to the viewer, while
    /// PostRunCancel re-enables it and calls ClearTime instead, so a cancelled run does not hand a
    /// time to the viewer.
    /// </summary>
    public class TestController_IEC_60601_2_27_201_7_9_2_9_101_b_5 : TestController_IEC_60601_2_27
    {

        public TestController_IEC_60601_2_27_201_7_9_2_9_101_b_5(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_5);
        }

        protected override string Id
        {
            get
            {
                return "iec_60601_2_27_201_7_9_2_9_101_b_5";
            }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_5).EnableUI(false);
        }

        public override void PostRun()
        {
            TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_5 viewer = TestViewer as TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_5;
            viewer.EnableUI(true);
            // CounterTime is read from the base class at the moment PostRun runs, and SetTime
            // comes after EnableUI(true).
            viewer.SetTime(CounterTime);
        }

        public override void PostRunCancel()
        {
            TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_5 viewer = TestViewer as TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_5;
            viewer.EnableUI(true);
            viewer.ClearTime();
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_5 viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_5;

                Dictionary<string, string> properties = new Dictionary<string, string>();
                properties.Add("amplitude", viewer.Amplitude.ToString());
                // BPMTarget is sent alongside amplitude; both are read from the viewer when
                // ProcedureItem is read.
                properties.Add("BPMTarget", viewer.BPMTarget.ToString());
                // Example: with HRType "h" the path ends in
                // TestItem[@id="iec_60601_2_27_201_7_9_2_9_101_b_5"]/ProcedureItems[@type="h"]/ProcedureItem.
                string selectEquipmentXq = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@type=\"{2}\"]/ProcedureItem", StandardName, Id, viewer.HRType);
                XmlNodeList nodeList = xmlDocument.SelectNodes(selectEquipmentXq);
                ProcedureItem[] items = ParseProcedureItems(nodeList, properties, true);

                return items;
            }
        }
    }
    /// <summary>
    /// Like b_5 in its PostRun and PostRunCancel, but it sends an empty dictionary like b_4 and
    /// calls UpdateColIndex on the viewer before disabling its UI.
    /// </summary>
    public class TestController_IEC_60601_2_27_201_7_9_2_9_101_b_6 : TestController_IEC_60601_2_27
    {

        public TestController_IEC_60601_2_27_201_7_9_2_9_101_b_6(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_6);
        }

        protected override string Id
        {
            get
            {
                return "iec_60601_2_27_201_7_9_2_9_101_b_6";
            }
        }
        public override void PreRun()
        {
            TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_6 viewer = TestViewer as TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_6;
            // Runs while the viewer's controls are still enabled; EnableUI(false) follows.
            viewer.UpdateColIndex();
            viewer.EnableUI(false);
        }

        public override void PostRun()
        {
            TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_6 viewer = TestViewer as TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_6;
            viewer.EnableUI(true);
            viewer.SetTime(CounterTime);
        }

        public override void PostRunCancel()
        {
            TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_6 viewer = TestViewer as TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_6;
            viewer.EnableUI(true);
            viewer.ClearTime();
        }
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_6 viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_6;

                Dictionary<string, string> properties = new Dictionary<string, string>();
                // Empty dictionary: all values come from the XML nodes selected by HRType.
                string selectEquipmentXq = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@type=\"{2}\"]/ProcedureItem", StandardName, Id, viewer.HRType);
                XmlNodeList nodeList = xmlDocument.SelectNodes(selectEquipmentXq);
                ProcedureItem[] items = ParseProcedureItems(nodeList, properties, true);

                return items;
            }
        }
    }

    /// <summary>
    /// Base of every controller above. It fixes Standard and StandardName, which each subclass
    /// inserts into the name predicate of its XPath.
    /// </summary>
    public abstract class TestController_IEC_60601_2_27 : ITestController
    {
        public TestController_IEC_60601_2_27(XmlDocument xmlDocument):base(xmlDocument)
        {
            Standard = StandardAssistant.IEC_60601_2_27_2011;
        }

        public override string StandardName
        {
            get
            {
                // Must equal the name attribute of the Standard element exactly, e.g.
                // Standard[@name="IEC 60601-2-27:2011"]; any other spelling makes every subclass
                // query select nothing.
                return "IEC 60601-2-27:2011";
            }
        }
    }
}
