/*
 * Builds the procedure steps for the sine variant of this test item. Amplitude, output lead, test
 * lead and pass limits are read from the settings viewer into named string parameters. The step
 * nodes are selected from the standards XML by standard name and item Id. PreRun and PostRun
 * switch the viewer's inputs off and back on around a run.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
	public class TestController_GB_9706_227_201_12_1_101_1_sine : TestController_GB_9706_227
	{
		public TestController_GB_9706_227_201_12_1_101_1_sine(XmlDocument xmlDocument) : base(xmlDocument)
		{
			TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_1_sine);
		}

        protected override string Id
		{
			get
			{
				return "gb_9706_227_201_12_1_101_1_sine";
			}
		}

		public override void PreRun()
		{
			(TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_1_sine).EnableUI(false);
		}

		public override void PostRun()
		{
			(TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_1_sine).EnableUI(true);
		}

		public override ProcedureItem[] ProcedureItem
		{
			get
			{
				TestSettingViewer_GB_9706_227_201_12_1_101_1_sine viewer = this.viewer as TestSettingViewer_GB_9706_227_201_12_1_101_1_sine;
				// The keys, including "ampitude" as it is spelled, are passed unchanged to
				// ParseProcedureItems, so renaming one changes the name it receives.
				Dictionary<string, string> paras = new Dictionary<string, string>();
				paras.Add("ampitude", viewer.Amplitude.ToString());
				paras.Add("lead", viewer.OutputLead.ToString());
				paras.Add("testLead", viewer.TestLead);
				paras.Add("passMin", viewer.PassMin.ToString());
				paras.Add("passMax", viewer.PassMax.ToString());
				// ProcedureItems has no attribute filter, so steps from every ProcedureItems block
				// under this TestItem are selected. A path that matches nothing gives an empty
				// node list.
				string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem",
					this.StandardName, this.Id);
				XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
				return this.ParseProcedureItems(nodeList, paras, true);
			}
		}
	}
}
