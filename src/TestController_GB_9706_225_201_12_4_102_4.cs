/*
 * Supplies the procedure steps for another GB 9706 test item, with the viewer's DC offset as the
 * only parameter. PreRun locks the viewer's controls for a run and PostRun unlocks them.
 */
using System.Xml;
using System.Collections.Generic;

namespace MivoZa {
	public class TestController_GB_9706_225_201_12_4_102_4 : TestController_GB_9706_225 {
		public TestController_GB_9706_225_201_12_4_102_4(XmlDocument xmlDocument) : base(xmlDocument) {
			TestViewerType = typeof(TestSettingViewer_GB_9706_225_201_12_4_102_4);
		}
		protected override string Id { get { return "gb_9706_225_201_12_4_102_4"; } }
		public override void PreRun() {
			(TestViewer as TestSettingViewer_GB_9706_225_201_12_4_102_4).EnableUI(false);
		}
		public override void PostRun() {
			(TestViewer as TestSettingViewer_GB_9706_225_201_12_4_102_4).EnableUI(true);
		}
		public override ProcedureItem[] ProcedureItem {
			get {
				// A failed cast leaves viewerCast null, so reading DCOffset throws a
				// NullReferenceException.
				var viewerCast = viewer as TestSettingViewer_GB_9706_225_201_12_4_102_4;
				var paramDict = new Dictionary<string, string>();
				// ToString() with no format follows the current culture, so the decimal separator
				// can differ between machines.
				paramDict.Add("dcOffset", viewerCast.DCOffset.ToString());
				var xpath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
				var procedureItemsNode = xmlDocument.SelectNodes(xpath);
				return ParseProcedureItems(procedureItemsNode, paramDict, true);
			}
		}
	}
}
