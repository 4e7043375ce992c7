/*
 * Builds procedure steps for the triangle variant of this item, following the same pattern as the
 * sine controller. Viewer settings become parameters, and the steps are picked from the
 * ProcedureItems block whose type matches the current signal type. The viewer's TestRun event
 * invokes the assistant device with the control set through SetAissistantControl.
 */
using System.Collections.Generic;
using System.Xml;
using IAssistantDevice = QuanoRa.IAssistantDevice;

namespace MivoZa
{
	public class TestController_GB_9706_227_201_12_1_101_2_tri : TestController_GB_9706_227
	{
		/// <summary>
		/// Set only through SetAissistantControl and read when TestRun fires.
		/// </summary>
		private IAssistantControl assistantControl;

		public TestController_GB_9706_227_201_12_1_101_2_tri(XmlDocument xmlDocument) : base(xmlDocument)
		{
			TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_2_tri);
			(TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_2_tri).TestRun += this.onTestRun;
		}

        protected override string Id
		{
			get
			{
				// This literal, not the class name, is what the TestItem id attribute in the XML
				// must equal. Note that it ends in "triange".
				return "gb_9706_227_201_12_1_101_2_triange";
			}
		}

		public override void PreRun()
		{
			(TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_2_tri).EnableUI(false);
		}

		public override void PostRun()
		{
			(TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_2_tri).EnableUI(true);
		}

		public override void SetAissistantControl(IAssistantControl control)
		{
			this.assistantControl = control;
		}

		public override ProcedureItem[] ProcedureItem
		{
			get
			{
				TestSettingViewer_GB_9706_227_201_12_1_101_2_tri viewer = this.viewer as TestSettingViewer_GB_9706_227_201_12_1_101_2_tri;
				Dictionary<string, string> paras = new Dictionary<string, string>()
				{
					{"ampitude", viewer.Amplitude.ToString()},
					{"lead", viewer.OutputLead.ToString()},
					{"testLead", viewer.TestLead},
					{"dcOffset", viewer.DCOffset.ToString()},
				};
				// The type attribute must equal CurrentSignalType exactly, or no steps are
				// selected.
				string xPath = "/Standards/Standard[@name=\"" + this.StandardName + "\"]/TestItems/TestItem[@id=\"" +
					this.Id + "\"]/ProcedureItems[@type=\"" + viewer.CurrentSignalType + "\"]/ProcedureItem";
				XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
				return this.ParseProcedureItems(nodeList, paras, true);
			}
		}
		
		/// <summary>
		/// Passes the stored control, possibly null, to the shared assistant device.
		/// </summary>
		private void onTestRun(object sender, System.EventArgs e)
		{
			IAssistantDevice.Instance.InvokeRun(this.assistantControl);
		}
	}
}
