/*
 * Selects heart-rate procedure steps by HRType with no parameters. PreRun refreshes the viewer's
 * column index before locking it. A completed run unlocks the viewer and passes CounterTime to it,
 * while a cancelled run unlocks it and clears the time.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
	public class TestController_GB_9706_227_201_7_9_2_9_101_b_6 : TestController_GB_9706_227
	{
		public TestController_GB_9706_227_201_7_9_2_9_101_b_6(XmlDocument xmlDocument) : base(xmlDocument)
		{
			TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_6);
		}

        protected override string Id
		{
			get
			{
				return "gb_9706_227_201_7_9_2_9_101_b_6";
			}
		}

		public override void PreRun()
		{
			var v = TestViewer as TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_6;
			// UpdateColIndex is called before the inputs are disabled, so it runs while the viewer
			// is still editable.
			v.UpdateColIndex();
			v.EnableUI(false);
		}

		public override void PostRun()
		{
			var v = TestViewer as TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_6;
			v.EnableUI(true);
			v.SetTime(this.CounterTime);
		}

		/// <summary>
		/// Used on cancel in place of PostRun: ClearTime replaces SetTime.
		/// </summary>
		public override void PostRunCancel()
		{
			var v = TestViewer as TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_6;
			v.EnableUI(true);
			v.ClearTime();
		}

		public override ProcedureItem[] ProcedureItem
		{
			get
			{
				TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_6 viewer = this.viewer as TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_6;
				// Empty, because this item takes all its values from the XML steps.
				Dictionary<string, string> paras = new Dictionary<string, string>();
				string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@type=\"{2}\"]/ProcedureItem",
					this.StandardName, this.Id, viewer.HRType);
				XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
				return this.ParseProcedureItems(nodeList, paras, true);
			}
		}
	}
}
