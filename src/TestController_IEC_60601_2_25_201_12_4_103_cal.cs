/*
 * Builds procedure steps for the calibration variant of this item from lead, impedance and pass
 * range settings. The ProcedureItems block is chosen by a table attribute equal to the viewer's
 * current signal type. PreRun and PostRun lock and unlock the viewer.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
	public class TestController_IEC_60601_2_25_201_12_4_103_cal : TestController_IEC_60601_2_25
	{
		public TestController_IEC_60601_2_25_201_12_4_103_cal(XmlDocument xmlDocument) : base(xmlDocument)
		{
			TestViewerType = typeof(TestSettingViewer_IEC_60601_2_25_201_12_4_103_cal);
		}

        protected override string Id
		{
			get
			{
				return "iec_60601_2_25_201_12_4_103_cal";
			}
		}

		public override void PreRun()
		{
			(TestViewer as TestSettingViewer_IEC_60601_2_25_201_12_4_103_cal).EnableUI(false);
		}

		public override void PostRun()
		{
			(TestViewer as TestSettingViewer_IEC_60601_2_25_201_12_4_103_cal).EnableUI(true);
		}

		public override ProcedureItem[] ProcedureItem
		{
			get
			{
				TestSettingViewer_IEC_60601_2_25_201_12_4_103_cal viewer = this.viewer as TestSettingViewer_IEC_60601_2_25_201_12_4_103_cal;
				Dictionary<string, string> paras = new Dictionary<string, string>();
				// Two lead keys are passed: "lead" from OutputLead and "_lead" from Lead.
				paras.Add("lead", viewer.OutputLead.ToString());
				paras.Add("_lead", viewer.Lead.ToString());
				paras.Add("impedance", viewer.Impedance.ToString());
				paras.Add("passRange", viewer.PassRange.ToString());
				// CurrentSignalType is matched against a table attribute here, not type or signal
				// as in other items.
				string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@table=\"{2}\"]/ProcedureItem",
					this.StandardName, this.Id, viewer.CurrentSignalType);
				XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
				return this.ParseProcedureItems(nodeList, paras, true);
			}
		}
	}
}
