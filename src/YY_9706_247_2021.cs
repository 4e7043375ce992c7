/*
 * Builds, for each test item of the YY 9706.247:2021 standard handled here, the list of procedure
 * steps a run will execute. It does this by reading step templates from a shared XML document and
 * pairing them with values taken from that item's settings viewer. Every concrete controller
 * extends the abstract base at the bottom, which fixes the standard name and maps a channel index
 * to an output lead and a display text. Each controller records its viewer type in its
 * constructor, locks the viewer UI in PreRun and unlocks it in PostRun. Its ProcedureItem getter
 * fills a placeholder dictionary from the viewer, selects the ProcedureItem nodes under the
 * standard name and the controller Id, and passes both to ParseProcedureItems. The controllers
 * differ only in Id, viewer type and dictionary keys, plus extra run hooks in one and an extra
 * XPath filter in another.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuanoRa;

namespace MivoZa
{
    public class TestController_YY_9706_247_12_4_4_109_visible : TestController_YY_9706_247
    {
        /// <summary>
        /// The base constructor receives the document and also sets Standard; afterwards
        /// TestViewerType names the viewer class. Every override below casts the viewer to exactly
        /// this class, so the two must stay in step.
        /// </summary>
        public TestController_YY_9706_247_12_4_4_109_visible(System.Xml.XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_9706_247_12_4_4_109_visible);
        }
        protected override string Id
        {
            get { return "yy_9706_247_201_12_4_4_109_visible"; }
        }
        /// <summary>
        /// PreRun and PostRun bracket a run: the viewer UI is disabled before and re-enabled after.
        /// With the as cast, a viewer of another type gives null and this call throws.
        /// </summary>
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_109_visible).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_109_visible).EnableUI(true);
        }

        /// <summary>
        /// The getter builds a fresh dictionary on every read, so the steps reflect whatever the
        /// viewer holds at that moment rather than a cached copy.
        /// </summary>
        public override ProcedureItem[] ProcedureItem
        {

            get
            {
                // This reads the viewer field, while PreRun and PostRun use the TestViewer
                // property; both are cast to the same viewer class.
                TestSettingViewer_YY_9706_247_12_4_4_109_visible viewer = this.viewer as TestSettingViewer_YY_9706_247_12_4_4_109_visible;
                // Dictionary.Add throws ArgumentException on a repeated key, so each placeholder
                // name is added only once per getter.
                var replacements = new Dictionary<string, string>();
                // The channel index is mapped by the base class: 0 gives RA, 1 gives V1, and any
                // other value gives V3.
                replacements.Add("lead", GetLeadByChannel(viewer.SelectedChannel).ToString());
                replacements.Add("pacingAmplitude", viewer.PacingAmplitude.ToString());
                replacements.Add("pacingDuration", viewer.PacingDuration.ToString());
                // The pass text joins a fixed prefix, the channel description and the viewer pass
                // text with no separator. For channel 0 the middle part is the channel-1 text with
                // RA+ and LA-.
                replacements.Add("passText", "测量" + LeadDescription(viewer.SelectedChannel) + viewer.PassText.ToString());
                // With the base StandardName and this Id, the path becomes
                // /Standards/Standard[@name="YY
                // 9706.247:2021"]/TestItems/TestItem[@id="yy_9706_247_201_12_4_4_109_visible"]/ProcedureItems/ProcedureItem.
                string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", this.StandardName, this.Id);
                var nodes = this.xmlDocument.SelectNodes(xPath);
                // The third argument is true in every controller here; the placeholder dictionary
                // travels with the matched nodes into the shared parser.
                return ParseProcedureItems(nodes, replacements, true);
            }
        }
    }
    /// <summary>
    /// Affected variant of 12.4.4.109. It shares the lead and pacing amplitude keys with the
    /// visible variant but sends no duration and no pass text; instead it sends testLeadText.
    /// </summary>
    public class TestController_YY_9706_247_12_4_4_109_affected : TestController_YY_9706_247
    {
        /// <summary>
        /// Same pattern as the other constructors: the base stores the document and standard, then
        /// this picks the matching viewer class.
        /// </summary>
        public TestController_YY_9706_247_12_4_4_109_affected(System.Xml.XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_9706_247_12_4_4_109_affected);
        }
        protected override string Id
        {
            get { return "yy_9706_247_201_12_4_4_109_affected"; }
        }
        /// <summary>
        /// Only toggles the viewer UI; there is no other state to prepare for this item.
        /// </summary>
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_109_affected).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_109_affected).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {

            get
            {
                TestSettingViewer_YY_9706_247_12_4_4_109_affected viewer = this.viewer as TestSettingViewer_YY_9706_247_12_4_4_109_affected;
                var replacements = new Dictionary<string, string>();
                replacements.Add("lead", GetLeadByChannel(viewer.SelectedChannel).ToString());
                replacements.Add("pacingAmplitude", viewer.PacingAmplitude.ToString());
                // Unlike passText, testLeadText is the bare channel description with no prefix and
                // no viewer text.
                replacements.Add("testLeadText", LeadDescription(viewer.SelectedChannel));
                string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", this.StandardName, this.Id);
                var nodes = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodes, replacements, true);
            }
        }
    }
    public class TestController_YY_9706_247_12_4_4_108_c : TestController_YY_9706_247
    {
        public TestController_YY_9706_247_12_4_4_108_c(System.Xml.XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_9706_247_12_4_4_108_c);
        }
        protected override string Id
        {
            get { return "yy_9706_247_201_12_4_4_108_c"; }
        }
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_108_c).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_108_c).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {

            get
            {

                TestSettingViewer_YY_9706_247_12_4_4_108_c viewer = this.viewer as TestSettingViewer_YY_9706_247_12_4_4_108_c;
                var replacements = new Dictionary<string, string>();
                // Amplitude is added before lead here. The order of Add calls does not matter,
                // since lookups in a dictionary go by key.
                replacements.Add("amplitude", viewer.Amplitude.ToString());
                replacements.Add("lead", GetLeadByChannel(viewer.SelectedChannel).ToString());
                // pulseWidth is specific to this variant; the b variant sends frequency in its
                // place.
                replacements.Add("pulseWidth", viewer.PulseWidth.ToString());
                replacements.Add("passText", "测量" + LeadDescription(viewer.SelectedChannel) + viewer.PassText.ToString());
                string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", this.StandardName, this.Id);
                var nodes = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodes, replacements, true);
            }
        }
    }
    public class TestController_YY_9706_247_12_4_4_108_b : TestController_YY_9706_247
    {
        public TestController_YY_9706_247_12_4_4_108_b(System.Xml.XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_9706_247_12_4_4_108_b);
        }
        protected override string Id
        {
            get { return "yy_9706_247_201_12_4_4_108_b"; }
        }
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_108_b).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_108_b).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {

            get
            {
                TestSettingViewer_YY_9706_247_12_4_4_108_b viewer = this.viewer as TestSettingViewer_YY_9706_247_12_4_4_108_b;
                var replacements = new Dictionary<string, string>();
                replacements.Add("amplitude", viewer.Amplitude.ToString());
                // Frequency comes from this variant's own viewer class; no other controller here
                // fills a frequency key.
                replacements.Add("frequency", viewer.Frequency.ToString());
                replacements.Add("lead", GetLeadByChannel(viewer.SelectedChannel).ToString());
                replacements.Add("passText", "测量" + LeadDescription(viewer.SelectedChannel) + viewer.PassText.ToString());
                string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", this.StandardName, this.Id);
                var nodes = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodes, replacements, true);
            }
        }
    }
    public class TestController_YY_9706_247_12_4_4_108_a : TestController_YY_9706_247
    {
        public TestController_YY_9706_247_12_4_4_108_a(System.Xml.XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_9706_247_12_4_4_108_a);
        }
        protected override string Id
        {
            get { return "yy_9706_247_201_12_4_4_108_a"; }
        }
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_108_a).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_108_a).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {

            get
            {
                TestSettingViewer_YY_9706_247_12_4_4_108_a viewer = this.viewer as TestSettingViewer_YY_9706_247_12_4_4_108_a;
                var replacements = new Dictionary<string, string>();
                replacements.Add("amplitude", viewer.Amplitude.ToString());
                replacements.Add("lead", GetLeadByChannel(viewer.SelectedChannel).ToString());
                // testLeadText comes from the viewer's parameterless LeadDescription, not from the
                // base-class method keyed by channel, so it can differ from the text in passText.
                replacements.Add("testLeadText", viewer.LeadDescription());
                // Unlike the other pass texts, this one puts a full-width comma between the
                // channel description and the viewer pass text.
                replacements.Add("passText", "测量" + this.LeadDescription(viewer.SelectedChannel) + "，" + viewer.PassText.ToString());
                string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", this.StandardName, this.Id);
                var nodes = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodes, replacements, true);
            }
        }
    }
    /// <summary>
    /// Controller for 12.4.4.107. It separates the output lead text, taken from the channel, from
    /// the test lead text, taken from the viewer, and passes an upper pass limit.
    /// </summary>
    public class TestController_YY_9706_247_12_4_4_107 : TestController_YY_9706_247
    {
        public TestController_YY_9706_247_12_4_4_107(System.Xml.XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_9706_247_12_4_4_107);
        }
        protected override string Id
        {
            get { return "yy_9706_247_201_12_4_4_107"; }
        }
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_107).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_107).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {

            get
            {
                TestSettingViewer_YY_9706_247_12_4_4_107 viewer = this.viewer as TestSettingViewer_YY_9706_247_12_4_4_107;
                var replacements = new Dictionary<string, string>();
                replacements.Add("amplitude", viewer.Amplitude.ToString());
                replacements.Add("lead", GetLeadByChannel(viewer.SelectedChannel).ToString());
                // outputLeadText uses the base-class mapping of SelectedChannel, for example index
                // 2 gives the channel-3 text with V3+ and V4-.
                replacements.Add("outputLeadText", this.LeadDescription(viewer.SelectedChannel));
                // testLeadText is the viewer's own description, so the output and test leads can
                // be described independently.
                replacements.Add("testLeadText", viewer.LeadDescription());
                replacements.Add("passMax", viewer.PassMax.ToString());
                string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", this.StandardName, this.Id);
                var nodes = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodes, replacements, true);
            }
        }

    }
    public class TestController_YY_9706_247_12_4_4_105 : TestController_YY_9706_247
    {
        public TestController_YY_9706_247_12_4_4_105(System.Xml.XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_9706_247_12_4_4_105);
        }
        protected override string Id
        {
            get { return "yy_9706_247_201_12_4_4_105"; }
        }
        public override void PreRun()
        {
            // One cast serves both calls below; if the viewer is of another type, viewer is null
            // and the first call throws.
            var viewer = TestViewer as TestSettingViewer_YY_9706_247_12_4_4_105;
            viewer.EnableUI(false);
            // The UI is disabled first, then the running gain is applied to the viewer.
            viewer.SetRunningGain();
        }

        public override void PostRun()
        {
            // PostRun undoes PreRun in two parts: it re-enables the UI and clears the table
            // backgrounds.
            var viewer = TestViewer as TestSettingViewer_YY_9706_247_12_4_4_105;
            viewer.EnableUI(true);
            viewer.ClearTableBG();
        }
        public override ProcedureItem[] ProcedureItem
        {

            get
            {
                TestSettingViewer_YY_9706_247_12_4_4_105 viewer = this.viewer as TestSettingViewer_YY_9706_247_12_4_4_105;
                var replacements = new Dictionary<string, string>();
                replacements.Add("amplitude", viewer.Amplitude.ToString());
                replacements.Add("lead", GetLeadByChannel(viewer.SelectedChannel).ToString());
                replacements.Add("testLeadText", LeadDescription(viewer.SelectedChannel));
                string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", this.StandardName, this.Id);
                var nodes = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodes, replacements, true);
            }
        }

        /// <summary>
        /// Counter tick handler; each tick passes the elapsed seconds from the event args to the
        /// viewer's SetNextItem.
        /// </summary>
        public override void onCounterTimeTick(object sender, AssistantCounterEventArgs e)
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_105).SetNextItem(e.timeInSeconds);
        }
    }
    /// <summary>
    /// Controller for 12.4.4.104. Its steps get amplitude, lead, test lead text and a lower and
    /// upper pass bound.
    /// </summary>
    public class TestController_YY_9706_247_12_4_4_104 : TestController_YY_9706_247
    {
        public TestController_YY_9706_247_12_4_4_104(System.Xml.XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_9706_247_12_4_4_104);
        }
        protected override string Id
        {
            get { return "yy_9706_247_201_12_4_4_104"; }
        }
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_104).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_104).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {

            get
            {

                var viewer = (this.viewer as TestSettingViewer_YY_9706_247_12_4_4_104);
                var replacements = new Dictionary<string, string>();
                replacements.Add("amplitude", viewer.Amplitude.ToString());
                replacements.Add("lead", GetLeadByChannel(viewer.SelectedChannel).ToString());
                replacements.Add("testLeadText", LeadDescription(viewer.SelectedChannel));
                // passMin and passMax are both passed as strings, so the parsed steps receive the
                // bounds only as text.
                replacements.Add("passMin", viewer.PassMin.ToString());
                replacements.Add("passMax", viewer.PassMax.ToString());
                string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", this.StandardName, this.Id);
                var nodes = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodes, replacements, true);
            }
        }


    }
    /// <summary>
    /// Controller for 12.4.4.102. It is the only one whose XPath also filters by a type chosen in
    /// the viewer, so one test item can hold several step groups.
    /// </summary>
    public class TestController_YY_9706_247_12_4_4_102 : TestController_YY_9706_247
    {
        public TestController_YY_9706_247_12_4_4_102(System.Xml.XmlDocument xmlDocument) : base(xmlDocument)
        {
            // The viewer class name ends in an underscore. Each cast in this class uses that exact
            // name, so it must stay identical to the declared type.
            TestViewerType = typeof(TestSettingViewer_YY_9706_247_12_4_4_102_);
        }
        protected override string Id
        {
            get { return "yy_9706_247_201_12_4_4_102"; }
        }
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_102_).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_102_).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {

            get
            {
                TestSettingViewer_YY_9706_247_12_4_4_102_ viewer = (this.viewer as TestSettingViewer_YY_9706_247_12_4_4_102_);
                var replacements = new Dictionary<string, string>();
                replacements.Add("lead", GetLeadByChannel(viewer.SelectedChannel).ToString());
                replacements.Add("amplitude", viewer.Amplitude.ToString());
                replacements.Add("dcoffset", viewer.DCOffset.ToString());
                replacements.Add("testLeadText", LeadDescription(viewer.SelectedChannel));
                // passRange is a single value here, where other items send separate minimum and
                // maximum values.
                replacements.Add("passRange", viewer.PassRange.ToString());
                // The third format argument selects ProcedureItems[@type=...] from viewer.Type. A
                // Type value with no matching group in the XML gives an empty node list.
                string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@type=\"{2}\"]/ProcedureItem", this.StandardName, this.Id, viewer.Type);
                var nodes = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodes, replacements, true);
            }
        }

    }
    /// <summary>
    /// Controller for the 4 Hz digital variant of 12.4.4.101. It shares the digital viewer class
    /// and the exact dictionary with the plain digital controller; only the Id differs.
    /// </summary>
    public class TestController_YY_9706_247_12_4_4_101_digital_4hz : TestController_YY_9706_247
    {
        public TestController_YY_9706_247_12_4_4_101_digital_4hz(System.Xml.XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_9706_247_12_4_4_101_digital);
        }
        protected override string Id
        {
            // The Id alone separates this controller's step group from the plain digital one in
            // the XML.
            get { return "yy_9706_247_201_12_4_4_101_digital_4hz"; }
        }
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_101_digital).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_101_digital).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {

            get
            {

                TestSettingViewer_YY_9706_247_12_4_4_101_digital viewer = this.viewer as TestSettingViewer_YY_9706_247_12_4_4_101_digital;
                var replacements = new Dictionary<string, string>();
                replacements.Add("lead", GetLeadByChannel(viewer.SelectedChannel).ToString());
                replacements.Add("ampitude", viewer.Amplitude.ToString());
                // The value comes from the viewer property DCOffsest, spelled that way on the
                // viewer class.
                replacements.Add("dcOffset", viewer.DCOffsest.ToString());
                replacements.Add("passMin", viewer.PassMin.ToString());
                replacements.Add("passMax", viewer.PassMax.ToString());
                replacements.Add("testLeadText", LeadDescription(viewer.SelectedChannel));
                string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", this.StandardName, this.Id);
                var nodes = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodes, replacements, true);
            }
        }
    }

    public class TestController_YY_9706_247_12_4_4_101_digital : TestController_YY_9706_247
    {
        public TestController_YY_9706_247_12_4_4_101_digital(System.Xml.XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_9706_247_12_4_4_101_digital);
        }
        protected override string Id
        {
            get { return "yy_9706_247_201_12_4_4_101_digital"; }
        }
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_101_digital).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_101_digital).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {

            get
            {

                TestSettingViewer_YY_9706_247_12_4_4_101_digital viewer = this.viewer as TestSettingViewer_YY_9706_247_12_4_4_101_digital;
                var replacements = new Dictionary<string, string>();
                // The six keys here are identical to the 4 Hz digital controller's keys, so the
                // same placeholders are available to both step groups.
                replacements.Add("lead", GetLeadByChannel(viewer.SelectedChannel).ToString());
                replacements.Add("ampitude", viewer.Amplitude.ToString());
                replacements.Add("dcOffset", viewer.DCOffsest.ToString());
                replacements.Add("passMin", viewer.PassMin.ToString());
                replacements.Add("passMax", viewer.PassMax.ToString());
                replacements.Add("testLeadText", LeadDescription(viewer.SelectedChannel));
                string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", this.StandardName, this.Id);
                var nodes = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodes, replacements, true);
            }
        }
    }
    public class TestController_YY_9706_247_12_4_4_101_analogy_4hz : TestController_YY_9706_247
    {
        public TestController_YY_9706_247_12_4_4_101_analogy_4hz(System.Xml.XmlDocument xmlDocument) : base(xmlDocument)
        {
            // Both analogy controllers share this viewer class, as the two digital ones share
            // theirs.
            TestViewerType = typeof(TestSettingViewer_YY_9706_247_12_4_4_101_analogy);
        }
        protected override string Id
        {
            get { return "yy_9706_247_201_12_4_4_101_analogy_4hz"; }
        }
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_101_analogy).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_101_analogy).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {

            get
            {

                TestSettingViewer_YY_9706_247_12_4_4_101_analogy viewer = this.viewer as TestSettingViewer_YY_9706_247_12_4_4_101_analogy;
                var replacements = new Dictionary<string, string>();
                replacements.Add("lead", GetLeadByChannel(viewer.SelectedChannel).ToString());
                replacements.Add("ampitude", viewer.Amplitude.ToString());
                replacements.Add("dcOffset", viewer.DCOffsest.ToString());
                replacements.Add("passMin", viewer.PassMin.ToString());
                replacements.Add("passMax", viewer.PassMax.ToString());
                replacements.Add("testLeadText", LeadDescription(viewer.SelectedChannel));
                string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", this.StandardName, this.Id);
                var nodes = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodes, replacements, true);
            }
        }
    }

    public class TestController_YY_9706_247_12_4_4_101_analogy : TestController_YY_9706_247
    {
        public TestController_YY_9706_247_12_4_4_101_analogy(System.Xml.XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_9706_247_12_4_4_101_analogy);
        }
        protected override string Id
        {
            // The Id lacks the _4hz suffix, so it selects a separate TestItem from the 4 Hz
            // variant.
            get { return "yy_9706_247_201_12_4_4_101_analogy"; }
        }
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_101_analogy).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_YY_9706_247_12_4_4_101_analogy).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {

            get
            {

                TestSettingViewer_YY_9706_247_12_4_4_101_analogy viewer = this.viewer as TestSettingViewer_YY_9706_247_12_4_4_101_analogy;
                var replacements = new Dictionary<string, string>();
                replacements.Add("lead", GetLeadByChannel(viewer.SelectedChannel).ToString());
                replacements.Add("ampitude", viewer.Amplitude.ToString());
                replacements.Add("dcOffset", viewer.DCOffsest.ToString());
                replacements.Add("passMin", viewer.PassMin.ToString());
                replacements.Add("passMax", viewer.PassMax.ToString());
                replacements.Add("testLeadText", LeadDescription(viewer.SelectedChannel));
                string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", this.StandardName, this.Id);
                var nodes = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodes, replacements, true);
            }
        }
    }

    /// <summary>
    /// Shared base for every controller above: it fixes the standard, supplies the standard name
    /// used in XPath, and turns a channel index into a lead and a readable description.
    /// </summary>
    public abstract class TestController_YY_9706_247 : ITestController
    {
        /// <summary>
        /// The members take the default values CH1 = 0, CH2 = 1, CH3 = 2 and End = 3. The mapping
        /// methods compare the int channel against these after a cast.
        /// </summary>
        public enum Channels
        {
            CH1,
            CH2,
            CH3,
            End
        }
        /// <summary>
        /// Runs before each subclass constructor body, so Standard is already set when a subclass
        /// assigns TestViewerType.
        /// </summary>
        public TestController_YY_9706_247(System.Xml.XmlDocument xmlDocument) : base(xmlDocument)
        {
            Standard = StandardAssistant.YY_9706_247_2021;
        }
        /// <summary>
        /// Matched against the Standard name attribute in every XPath above, so this text must
        /// equal the XML attribute exactly, including the space and colon.
        /// </summary>
        public override string StandardName
        {
            get { return "YY 9706.247:2021"; }
        }

        /// <summary>
        /// Maps a channel index to its display text, which names the channel and its plus and minus
        /// electrodes.
        /// </summary>
        public string LeadDescription(int channel)
        {
            // Only 0 and 1 are tested explicitly; every other value, including CH3, End and
            // negative numbers, falls through to the last branch.
            if (channel == (int)TestController_YY_9706_247.Channels.CH1)
            {
                return "通道 1 (RA+，LA-)";
            }
            else if (channel == (int)TestController_YY_9706_247.Channels.CH2)
            {
                return "通道 2 (V1+，V2-)";
            }
            else
            {
                // This fallback makes any index other than 0 or 1 read as channel 3.
                return "通道 3 (V3+，V4-)";
            }
        }

        /// <summary>
        /// Uses the same branch order as LeadDescription, so the lead and the text chosen for one
        /// index always agree: 0 gives RA, 1 gives V1, else V3.
        /// </summary>
        public OutputLead GetLeadByChannel(int channel)
        {
            if (channel == (int)TestController_YY_9706_247.Channels.CH1)
            {
                return OutputLead.RA;
            }
            else if (channel == (int)TestController_YY_9706_247.Channels.CH2)
            {
                return OutputLead.V1;
            }
            else
            {
                // As in LeadDescription, every index other than 0 or 1 ends here and gives V3.
                return OutputLead.V3;
            }
        }
    }
}
