/*
 * Defines a base for YY 1139:2013 test controllers that fixes their standard, and one test item
 * that chooses between procedure sets in the XML by the viewer's reference flag. Output lead,
 * measurement lead and DC offset become step parameters, and the run hooks do nothing.
 */
using System.Xml;
using System.Collections.Generic;

namespace MivoZa {
	abstract public class TestController_YY_1139 : ITestController {
		public TestController_YY_1139(XmlDocument xmlDocument) : base(xmlDocument) {
			Standard = StandardAssistant.YY_1139_2013;
		}

		/// <summary>
		/// This text must equal the name attribute of the Standard node that the subclasses' XPath
		/// queries select.
		/// </summary>
		public override string StandardName { get { return "YY 1139:2013"; } }
	}

	class TestController_YY_1139_4_2_3 : TestController_YY_1139	{
		public TestController_YY_1139_4_2_3(XmlDocument xmlDocument) : base(xmlDocument) {
			TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_3);
		}

		protected override string Id { get { return "yy_1139_4_2_3"; } }
		public override void PreRun() { }
		public override void PostRun() { }
		public override ProcedureItem[] ProcedureItem {
			get {
				var viewerCast = viewer as TestSettingViewer_YY_1139_4_2_3;
				var paramDict = new Dictionary<string, string>();
				paramDict.Add("dcOffset", viewerCast.DCOffset.ToString());
				paramDict.Add("lead", viewerCast.OutputLead);
				paramDict.Add("measureLead", viewerCast.MeasureLead);
				var isRef = viewerCast.IsRef;
				// IsRef is written into the ref filter as text, so the XML value must match it
				// exactly (a bool gives True or False); with no match, no steps are selected.
				var xpath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@ref=\"{2}\"]/ProcedureItem", StandardName, Id, isRef);
				var procedureItemsNode = xmlDocument.SelectNodes(xpath);
				return ParseProcedureItems(procedureItemsNode, paramDict, true);
			}
		}
	}
}
