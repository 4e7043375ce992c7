/*
 * Builds the procedure steps for each GB 9706.225 clause that the shown controllers cover. The
 * abstract base fixes the standard, and each subclass adds three things: the settings screen type
 * it pairs with, an Id, and UI locking around a run. Its ProcedureItem getter reads the screen's
 * current settings into a string dictionary. It then selects ProcedureItem nodes from the shared
 * XML document under the Standard node named by StandardName and the TestItem whose id is Id. Some
 * clauses also filter by a table attribute taken from the screen's signal type. Nodes and values
 * then go to ParseProcedureItems.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using IAssistantDevice = QuanoRa.IAssistantDevice;

namespace MivoZa
{
    /// <summary>
    /// Base for every GB 9706.225 controller. It fixes the standard name used in each XPath, so all
    /// subclasses look under the same Standard node.
    /// </summary>
    public abstract class TestController_GB_9706_225 : ITestController
    {
        /// <summary>
        /// Standard is set here, in the base constructor, so no subclass has to set it; subclass
        /// constructors only add their TestViewerType after this runs.
        /// </summary>
        public TestController_GB_9706_225(XmlDocument xmlDocument) : base(xmlDocument)
        { Standard = StandardAssistant.GB_9706_225_2021; }
        /// <summary>
        /// The XPath in every subclass compares this text with the Standard node's name attribute
        /// exactly, so it must match the XML character for character or the selection returns no
        /// nodes.
        /// </summary>
        public override string StandardName { get { return "GB 9706.225:2021"; } }
    }

	/// <summary>
	/// Chooses its table by the screen's signal type and passes four settings: two lead values, the
	/// impedance and the pass range.
	/// </summary>
	public class TestController_GB_9706_225_201_12_4_103_cal : TestController_GB_9706_225
	{
		public TestController_GB_9706_225_201_12_4_103_cal(XmlDocument xmlDocument) : base(xmlDocument)
		{
			// Records which settings screen type goes with this clause; PreRun, PostRun and
			// ProcedureItem each cast the screen to this same type.
			TestViewerType = typeof(TestSettingViewer_GB_9706_225_201_12_4_103_cal);
		}

        /// <summary>
        /// Matched against the TestItem id attribute in the XPath, so it must equal the id spelled
        /// in the XML, including case.
        /// </summary>
        protected override string Id
		{
			get
			{
				return "gb_9706_225_201_12_4_103_cal";
			}
		}

		/// <summary>
		/// Turns off the screen's inputs so the settings that ProcedureItem read cannot be edited
		/// while the steps run.
		/// </summary>
		public override void PreRun()
		{
			(TestViewer as TestSettingViewer_GB_9706_225_201_12_4_103_cal).EnableUI(false);
		}

		/// <summary>
		/// Turns the screen's inputs back on once the run is over.
		/// </summary>
		public override void PostRun()
		{
			(TestViewer as TestSettingViewer_GB_9706_225_201_12_4_103_cal).EnableUI(true);
		}

		/// <summary>
		/// Built anew on every read, so it reflects the screen's settings at the moment it is read,
		/// not at construction.
		/// </summary>
		public override ProcedureItem[] ProcedureItem
		{
			get
			{
				// The settings are read from the viewer field, while PreRun and PostRun go through
				// the TestViewer property.
				TestSettingViewer_GB_9706_225_201_12_4_103_cal viewer = this.viewer as TestSettingViewer_GB_9706_225_201_12_4_103_cal;
				// Each setting goes to ParseProcedureItems as text under a fixed key; a key
				// spelled differently from the one the XML uses is simply another entry.
				Dictionary<string, string> paras = new Dictionary<string, string>();
				// Two separate keys come from two properties: "lead" from OutputLead and "_lead"
				// from Lead.
				paras.Add("lead", viewer.OutputLead.ToString());
				paras.Add("_lead", viewer.Lead.ToString());
				paras.Add("impedance", viewer.Impedance.ToString());
				paras.Add("passRange", viewer.PassRange.ToString());
				// For a signal type whose text is, say, T, this selects the ProcedureItem children
				// of the ProcedureItems node whose table attribute is "T"; string.Format uses
				// CurrentSignalType.ToString() for {2}, so that text must equal the attribute
				// exactly.
				string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@table=\"{2}\"]/ProcedureItem",
					this.StandardName, this.Id, viewer.CurrentSignalType);
				// SelectNodes returns the matches in document order, so the steps keep the order
				// they have in the XML.
				XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
				return this.ParseProcedureItems(nodeList, paras, true);
			}
		}
	}

    /// <summary>
    /// Passes only the amplitude and selects its table by the screen's signal type, like the 103
    /// clause.
    /// </summary>
    public class TestController_GB_9706_225_201_12_4_107_1_1_1_D : TestController_GB_9706_225
    {
        public TestController_GB_9706_225_201_12_4_107_1_1_1_D(XmlDocument xmlDocument) : base(xmlDocument)
        { TestViewerType = typeof(TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_D); }

        protected override string Id { get { return "gb_9706_225_201_12_4_107_1_1_1_D"; } }
        public override void PreRun()
        { (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_D).EnableUI(false); }
        public override void PostRun()
        { (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_D).EnableUI(true); }

        public override ProcedureItem[] ProcedureItem
        {
            get{
                var viewerCast = viewer as TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_D;
                // A single value is passed: the screen's Amplitude as text under "amplitude".
                Dictionary<string, string> ID_Value = new Dictionary<string, string>{
                    {"amplitude", viewerCast.Amplitude.ToString()}
                };
                var nodesXPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@table=\"{2}\"]/ProcedureItem", StandardName, Id, viewerCast.CurrentSignalType);
                var nodeList = base.xmlDocument.SelectNodes(nodesXPath);
                return base.ParseProcedureItems(nodeList, ID_Value, true);
            }
        }
    }

    /// <summary>
    /// Built the same way as the D clause; only the screen type and Id differ.
    /// </summary>
    public class TestController_GB_9706_225_201_12_4_107_1_1_1_E : TestController_GB_9706_225
    {
        public TestController_GB_9706_225_201_12_4_107_1_1_1_E(XmlDocument xmlDocument) : base(xmlDocument) 
        { TestViewerType = typeof(TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_E); }

        protected override string Id { get { return "gb_9706_225_201_12_4_107_1_1_1_E"; } }
        public override void PreRun()
        { (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_E).EnableUI(false); }
        public override void PostRun()
        { (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_E).EnableUI(true); }

        public override ProcedureItem[] ProcedureItem
        {
            get{
                var viewerCast = viewer as TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_E;
                Dictionary<string, string> ID_Value = new Dictionary<string, string>{
                    {"amplitude", viewerCast.Amplitude.ToString()}
                };
                var nodesXPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@table=\"{2}\"]/ProcedureItem", StandardName, Id, viewerCast.CurrentSignalType);
                var nodeList = base.xmlDocument.SelectNodes(nodesXPath);
                return base.ParseProcedureItems(nodeList, ID_Value, true);
            }
        }
    }

    /// <summary>
    /// Passes an empty dictionary and has no table filter, so the steps come from the XML alone.
    /// </summary>
    public class TestController_GB_9706_225_201_12_4_107_1_1_2 : TestController_GB_9706_225
    {
        public TestController_GB_9706_225_201_12_4_107_1_1_2(XmlDocument xmlDocument) : base(xmlDocument) 
        { TestViewerType = typeof (TestSettingViewer_GB_9706_225_201_12_4_107_1_1_2); }

        protected override string Id { get { return "gb_9706_225_201_12_4_107_1_1_2"; } }
        public override void PreRun()
        { (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_107_1_1_2).EnableUI(false); }
        public override void PostRun()
        { (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_107_1_1_2).EnableUI(true); }
        public override ProcedureItem[] ProcedureItem
        {
            get{
                var viewerCast = viewer as TestSettingViewer_GB_9706_225_201_12_4_107_1_1_2;
                Dictionary<string, string> ID_Value = new Dictionary<string, string>{
                };
                // With no table predicate, every ProcedureItems node under this TestItem matches;
                // if the XML held several, their items would be joined in document order.
                var nodesXPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                var nodeList = base.xmlDocument.SelectNodes(nodesXPath);
                return base.ParseProcedureItems(nodeList, ID_Value, true);
            }
        }
    }

    /// <summary>
    /// Passes the screen's Selected value as "cal" and its TestString as "checkCondition", and
    /// takes every ProcedureItems node under the TestItem.
    /// </summary>
    public class TestController_GB_9706_225_201_12_4_107_1_2 : TestController_GB_9706_225
    {
        public TestController_GB_9706_225_201_12_4_107_1_2(XmlDocument xmlDocument) : base(xmlDocument) 
        { TestViewerType = typeof(TestSettingViewer_GB_9706_225_201_12_4_107_1_2); }

        protected override string Id { get { return "gb_9706_225_201_12_4_107_1_2"; } }
        public override void PreRun()
        { (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_107_1_2).EnableUI(false); }
        public override void PostRun()
        { (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_107_1_2).EnableUI(true); }

        public override ProcedureItem[] ProcedureItem
        {
            get{
                var viewerCast = viewer as TestSettingViewer_GB_9706_225_201_12_4_107_1_2;
                // Selected goes through ToString while TestString is passed as the string it
                // already is.
                Dictionary<string, string> ID_Value = new Dictionary<string, string>{
                    { "cal", viewerCast.Selected.ToString()},
                    { "checkCondition", viewerCast.TestString}
                };
                var nodesXPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                var nodeList = base.xmlDocument.SelectNodes(nodesXPath);
                return base.ParseProcedureItems(nodeList, ID_Value, true);
            }
        }
    }

    /// <summary>
    /// Passes four square wave settings. The amplitude, DC offset and dynamic amplitude are
    /// converted with ToString, and the common mode is passed as the string the screen holds.
    /// </summary>
    public class TestController_GB_9706_225_201_12_4_107_2_square : TestController_GB_9706_225
    {
        public TestController_GB_9706_225_201_12_4_107_2_square(XmlDocument xmlDocument) : base(xmlDocument) 
        { TestViewerType = typeof(TestSettingViewer_GB_9706_225_201_12_4_107_2_square); }

        protected override string Id { get { return "gb_9706_225_201_12_4_107_2_square"; } }
        public override void PreRun()
        { (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_107_2_square).EnableUI(false); }
        public override void PostRun()
        { (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_107_2_square).EnableUI(true); }

        public override ProcedureItem[] ProcedureItem
        {
            get{
                var viewerCast = viewer as TestSettingViewer_GB_9706_225_201_12_4_107_2_square;
                Dictionary<string, string> ID_Value = new Dictionary<string, string>{
                    { "amplitude", viewerCast.Amplitude.ToString()},
                    { "dcOffset", viewerCast.DCOffset.ToString()},
                    { "dynamicAmplitude", viewerCast.DynamicAmplitude.ToString()},
                    { "commonMode", viewerCast.CommonMode}
                };
                var nodesXPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                var nodeList = base.xmlDocument.SelectNodes(nodesXPath);
                return base.ParseProcedureItems(nodeList, ID_Value, true);
            }
        }
    }

    /// <summary>
    /// Passes the DC offset, the common mode, the signal type's text as "cal" and the pass limits.
    /// The signal type goes in as a value, not as a table filter.
    /// </summary>
    public class TestController_GB_9706_225_201_12_4_107_2_cal : TestController_GB_9706_225
    {
        public TestController_GB_9706_225_201_12_4_107_2_cal(XmlDocument xmlDocument) : base(xmlDocument) 
        { TestViewerType = typeof(TestSettingViewer_GB_9706_225_201_12_4_107_2_cal); }

        protected override string Id { get { return "gb_9706_225_201_12_4_107_2_cal"; } }
        public override void PreRun()
        { (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_107_2_cal).EnableUI(false); }
        public override void PostRun()
        { (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_107_2_cal).EnableUI(true); }

        public override ProcedureItem[] ProcedureItem
        {
            get{
                var viewerCast = viewer as TestSettingViewer_GB_9706_225_201_12_4_107_2_cal;
                // Here "cal" comes from CurrentSignalTypeStr, whereas the 1_2 clause fills the
                // same key from Selected; each clause's XML decides what the value means.
                Dictionary<string, string> ID_Value = new Dictionary<string, string>{
                    {"dcOffset", viewerCast.DCOffset.ToString()},
                    {"commonMode", viewerCast.CommonMode},
                    {"cal", viewerCast.CurrentSignalTypeStr},
                    {"passMin", viewerCast.PassMin.ToString()},
                    {"passMax", viewerCast.PassMax.ToString()}
                };
                var nodesXPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                var nodeList = base.xmlDocument.SelectNodes(nodesXPath);
                return base.ParseProcedureItems(nodeList, ID_Value, true);
            }
        }
    }

    /// <summary>
    /// Passes the amplitude and the screen's TestString as "passDesc"; the B clause builds the same
    /// pair from its own screen.
    /// </summary>
    public class TestController_GB_9706_225_201_12_4_108_3_2_A : TestController_GB_9706_225
    {
        public TestController_GB_9706_225_201_12_4_108_3_2_A(XmlDocument xmlDocument) : base(xmlDocument) 
        { TestViewerType = typeof(TestSettingViewer_GB_9706_225_201_12_4_108_3_2_A); }

        protected override string Id { get { return "gb_9706_225_201_12_4_108_3_2_A"; } }
        public override void PreRun()
        { (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_108_3_2_A).EnableUI(false); }
        public override void PostRun()
        { (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_108_3_2_A).EnableUI(true); }

        public override ProcedureItem[] ProcedureItem
        {
            get{
                var viewerCast = viewer as TestSettingViewer_GB_9706_225_201_12_4_108_3_2_A;
                Dictionary<string, string> ID_Value = new Dictionary<string, string>{
                    {"amplitude", viewerCast.Amplitude.ToString()},
                    {"passDesc", viewerCast.TestString}
                };
                var nodesXPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                var nodeList = base.xmlDocument.SelectNodes(nodesXPath);
                return base.ParseProcedureItems(nodeList, ID_Value, true);
            }
        }
    }

    /// <summary>
    /// Same two values as the A clause; only the screen type and Id differ, so the XML picks which
    /// steps run.
    /// </summary>
    public class TestController_GB_9706_225_201_12_4_108_3_2_B : TestController_GB_9706_225
    {
        public TestController_GB_9706_225_201_12_4_108_3_2_B(XmlDocument xmlDocument) : base(xmlDocument) 
        { TestViewerType = typeof(TestSettingViewer_GB_9706_225_201_12_4_108_3_2_B); }

        protected override string Id { get { return "gb_9706_225_201_12_4_108_3_2_B"; } }
        public override void PreRun()
        { (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_108_3_2_B).EnableUI(false); }
        public override void PostRun()
        { (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_108_3_2_B).EnableUI(true); }

        public override ProcedureItem[] ProcedureItem
        {
            get{
                var viewerCast = viewer as TestSettingViewer_GB_9706_225_201_12_4_108_3_2_B;
                Dictionary<string, string> ID_Value = new Dictionary<string, string>{
                    {"amplitude", viewerCast.Amplitude.ToString()},
                    {"passDesc", viewerCast.TestString}
                };
                var nodesXPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                var nodeList = base.xmlDocument.SelectNodes(nodesXPath);
                return base.ParseProcedureItems(nodeList, ID_Value, true);
            }
        }
    }

    /// <summary>
    /// Passes four values: the amplitude, the output lead from OuputLead, the measuring lead and
    /// the pass description.
    /// </summary>
    public class TestController_GB_9706_225_201_12_4_109_A : TestController_GB_9706_225
    {
        public TestController_GB_9706_225_201_12_4_109_A(XmlDocument xmlDocument) : base(xmlDocument) 
        { TestViewerType = typeof(TestSettingViewer_GB_9706_225_201_12_4_109_A); }

        protected override string Id { get { return "gb_9706_225_201_12_4_109_A"; } }
        public override void PreRun()
        { (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_109_A).EnableUI(false); }
        public override void PostRun()
        { (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_109_A).EnableUI(true); }

        public override ProcedureItem[] ProcedureItem
        {
            get{
                var viewerCast = viewer as TestSettingViewer_GB_9706_225_201_12_4_109_A;
                // Both lead values are already strings on the screen and are passed without
                // conversion, unlike the amplitude.
                Dictionary<string, string> ID_Value = new Dictionary<string, string>{
                    {"amplitude", viewerCast.Amplitude.ToString()},
                    {"lead", viewerCast.OuputLead},
                    {"measureLead", viewerCast.MeasureLead},
                    { "passDesc", viewerCast.TestString}
                };
                var nodesXPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                var nodeList = base.xmlDocument.SelectNodes(nodesXPath);
                return base.ParseProcedureItems(nodeList, ID_Value, true);
            }
        }
    }
}
