/*
 * Builds procedure steps for this heart-rate item from amplitude and BPM target, selecting the
 * block whose type matches HRType. After a completed run the viewer is unlocked and given
 * CounterTime. After a cancelled run the viewer is unlocked and its time is cleared instead.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
	public class TestController_GB_9706_227_201_7_9_2_9_101_b_5 : TestController_GB_9706_227
	{
		public TestController_GB_9706_227_201_7_9_2_9_101_b_5(XmlDocument xmlDocument) : base(xmlDocument)
		{
			TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_5);
		}

        protected override string Id
		{
			get
			{
				return "gb_9706_227_201_7_9_2_9_101_b_5";
			}
		}

		public override void PreRun()
		{
			(TestViewer as TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_5).EnableUI(false);
		}

		public override void PostRun()
		{
			// EnableUI runs before SetTime, passing the CounterTime of the run that just finished.
			var v = TestViewer as TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_5;
			v.EnableUI(true);
			v.SetTime(this.CounterTime);
		}

		/// <summary>
		/// Cancel takes this path instead of PostRun, so no time is shown for a cancelled run.
		/// </summary>
		public override void PostRunCancel()
		{
			var v = TestViewer as TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_5;
			v.EnableUI(true);
			v.ClearTime();
		}

		public override ProcedureItem[] ProcedureItem
		{
			get
			{
				TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_5 viewer = this.viewer as TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_5;
				Dictionary<string, string> paras = new Dictionary<string, string>();
				// Here the key is "amplitude", unlike the "ampitude" key in the sine controllers.
				paras.Add("amplitude", viewer.Amplitude.ToString());
				paras.Add("BPMTarget", viewer.BPMTarget.ToString());
				// HRType selects the ProcedureItems block through its type attribute.
				string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@type=\"{2}\"]/ProcedureItem",
					this.StandardName, this.Id, viewer.HRType);
				XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
				return this.ParseProcedureItems(nodeList, paras, true);
			}
		}
	}
}
