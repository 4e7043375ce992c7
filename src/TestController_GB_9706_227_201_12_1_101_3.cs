/*
 * Builds procedure steps for this test item from seven viewer settings, including frequency, pass
 * range and impedance mode. The ProcedureItems block is chosen by its signal attribute. Unlike the
 * sibling controllers, run start and end are delegated to the viewer's own PreRun and PostRun
 * instead of EnableUI. TestRun events from the viewer invoke the assistant device with the control
 * set through SetAissistantControl.
 */
using System.Collections.Generic;
using System.Xml;
using IAssistantDevice = QuanoRa.IAssistantDevice;

namespace MivoZa
{
	public class TestController_GB_9706_227_201_12_1_101_3 : TestController_GB_9706_227
	{
		private IAssistantControl assistantControl;

		public TestController_GB_9706_227_201_12_1_101_3(XmlDocument xmlDocument) : base(xmlDocument)
		{
			TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_3);
			(TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_3).TestRun += this.onTestRun;
		}

        protected override string Id
		{
			get
			{
				return "gb_9706_227_201_12_1_101_3";
			}
		}

		/// <summary>
		/// The viewer's PreRun decides what to lock, rather than EnableUI(false) being called here.
		/// </summary>
		public override void PreRun()
		{
			(TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_3).PreRun();
		}

		public override void PostRun()
		{
			(TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_3).PostRun();
		}
		
		public override void SetAissistantControl(IAssistantControl control)
		{
			this.assistantControl = control;
		}

		public override ProcedureItem[] ProcedureItem
		{
			get
			{
				TestSettingViewer_GB_9706_227_201_12_1_101_3 viewer = this.viewer as TestSettingViewer_GB_9706_227_201_12_1_101_3;
				Dictionary<string, string> paras = new Dictionary<string, string>()
				{
					{"ampitude", viewer.Amplitude.ToString()},
					{"frequency", viewer.Frequency.ToString()},
					{"lead", viewer.OutputLead.ToString()},
					{"testLead", viewer.TestLead},
					{"passRange", viewer.PassRange.ToString()},
					{"dcOffset", viewer.DCOffset.ToString()},
					{"impedanceMode", viewer.ImpedanceMode},
				};
				// This item filters on a signal attribute, not on type, so the XML blocks for this
				// item must use that attribute name.
				string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@signal=\"{2}\"]/ProcedureItem",
					this.StandardName, this.Id, viewer.CurrentSignalType);
				XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
				return this.ParseProcedureItems(nodeList, paras, true);
			}
		}
		
		/// <summary>
		/// Hands the stored control, null until SetAissistantControl runs, to the assistant device.
		/// </summary>
		private void onTestRun(object sender, System.EventArgs e)
		{
			IAssistantDevice.Instance.InvokeRun(this.assistantControl);
		}
	}
}
