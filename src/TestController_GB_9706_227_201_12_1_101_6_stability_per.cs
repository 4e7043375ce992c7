/*
 * Selects procedure steps for this item by the viewer's Type value and passes no parameters.
 * PreRun and PostRun are not overridden here, so the viewer is not locked during a run by this
 * class.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
	public class TestController_GB_9706_227_201_12_1_101_6_stability_per : TestController_GB_9706_227
	{
		public TestController_GB_9706_227_201_12_1_101_6_stability_per(XmlDocument xmlDocument) : base(xmlDocument)
		{
			TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_6_stability_per);
		}

        protected override string Id
		{
			get
			{
				return "gb_9706_227_201_12_1_101_6_stability_per";
			}
		}

		public override ProcedureItem[] ProcedureItem
		{
			get
			{
				TestSettingViewer_GB_9706_227_201_12_1_101_6_stability_per viewer = this.viewer as TestSettingViewer_GB_9706_227_201_12_1_101_6_stability_per;
				// Left empty, so the steps get no substituted values from this controller.
				Dictionary<string, string> paras = new Dictionary<string, string>();
				// Type picks a single ProcedureItems block by its type attribute. An unmatched
				// value yields no steps.
				string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@type=\"{2}\"]/ProcedureItem",
					this.StandardName, this.Id, viewer.Type);
				XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
				return this.ParseProcedureItems(nodeList, paras, true);
			}
		}
	}
}
