/*
 * Builds procedure steps for the sine variant of this item. The steps come from the ProcedureItems
 * block whose type matches the viewer's current signal type. The viewer's TestRun event is wired
 * in the constructor and invokes the shared assistant device with the control stored by
 * SetAissistantControl. That control must be supplied before the viewer raises TestRun.
 */
using System.Collections.Generic;
using System.Xml;
using IAssistantDevice = QuanoRa.IAssistantDevice;

namespace MivoZa
{
	public class TestController_GB_9706_227_201_12_1_101_2_sine : TestController_GB_9706_227
	{
		/// <summary>
		/// Holds the control handed in by SetAissistantControl; it stays null until that call.
		/// </summary>
		private IAssistantControl assistantControl;

		public TestController_GB_9706_227_201_12_1_101_2_sine(XmlDocument xmlDocument) : base(xmlDocument)
		{
			// TestViewerType is assigned before TestViewer is read on the next line, and the
			// TestRun handler is attached to that viewer.
			TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_2_sine);
			(TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_2_sine).TestRun += this.onTestRun;
		}

        protected override string Id
		{
			get
			{
				return "gb_9706_227_201_12_1_101_2_sine";
			}
		}

		public override void PreRun()
		{
			(TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_2_sine).EnableUI(false);
		}

		public override void PostRun()
		{
			(TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_2_sine).EnableUI(true);
		}

		public override void SetAissistantControl(IAssistantControl control)
		{
			this.assistantControl = control;
		}

		public override ProcedureItem[] ProcedureItem
		{
			get
			{
				TestSettingViewer_GB_9706_227_201_12_1_101_2_sine viewer = this.viewer as TestSettingViewer_GB_9706_227_201_12_1_101_2_sine;
				Dictionary<string, string> paras = new Dictionary<string, string>()
				{
					{"ampitude", viewer.Amplitude.ToString()},
					{"lead", viewer.OutputLead.ToString()},
					{"testLead", viewer.TestLead},
					{"dcOffset", viewer.DCOffset.ToString()},
				};
				// CurrentSignalType selects one ProcedureItems block by its type attribute. If no
				// block carries that value, the node list is empty.
				string xPath = "/Standards/Standard[@name=\"" + this.StandardName + "\"]/TestItems/TestItem[@id=\"" +
					this.Id + "\"]/ProcedureItems[@type=\"" + viewer.CurrentSignalType + "\"]/ProcedureItem";
				XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
				return this.ParseProcedureItems(nodeList, paras, true);
			}
		}

		/// <summary>
		/// Forwards whatever control is stored at the time TestRun fires, which may still be null.
		/// </summary>
		private void onTestRun(object sender, System.EventArgs e)
		{
			IAssistantDevice.Instance.InvokeRun(this.assistantControl);
		}
	}
}
