/*
 * Builds the procedure steps for one GB 9706 test item by reading the selected calibration and
 * pass range from its settings viewer and passing them as parameters to the matching ProcedureItem
 * nodes of the XML document. PreRun and PostRun hand straight over to the viewer.
 */
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MivoZa {
	public class TestController_GB_9706_225_201_12_4_102_3_2 : TestController_GB_9706_225 {
		private TestSettingViewer_GB_9706_225_201_12_4_102_3_2 viewerCast;

		public TestController_GB_9706_225_201_12_4_102_3_2(XmlDocument xmlDocument)
			: base(xmlDocument) {
			TestViewerType = typeof(TestSettingViewer_GB_9706_225_201_12_4_102_3_2);
			// The cast yields null if TestViewer is not this viewer type, and every later member
			// then throws a NullReferenceException.
			viewerCast = TestViewer as TestSettingViewer_GB_9706_225_201_12_4_102_3_2;
		}

		protected override string Id {
			get { return "gb_9706_225_201_12_4_102_3_2"; }
		}

		public override void PreRun() {
			viewerCast.PreRun();
		}

		public override void PostRun() {
			viewerCast.PostRun();
		}
		
		public override ProcedureItem[] ProcedureItem {
			get {
				var paramDict = new Dictionary<string, string>();
				paramDict.Add("cal", viewerCast.Selected);
				// The ".##" format rounds to two decimals and drops a zero integer part: 12.345
				// gives "12.35" and 0.5 gives ".5".
				paramDict.Add("range-min", viewerCast.PassMin.ToString(".##"));
				paramDict.Add("range-max", viewerCast.PassMax.ToString(".##"));
				var xpath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
				var procedureItemsNode = xmlDocument.SelectNodes(xpath);
				return ParseProcedureItems(procedureItemsNode, paramDict, true);
			}
		}

	}
}
