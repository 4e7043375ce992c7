/*
 * Builds procedure steps for the sine variant of this item. Lead, impedance, amplitude, frequency,
 * DC offset and pass range settings are read from the viewer. Steps come from the ProcedureItems
 * block whose table attribute equals the current signal type. PreRun and PostRun lock and unlock
 * the viewer.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
	public class TestController_IEC_60601_2_25_201_12_4_103_sine : TestController_IEC_60601_2_25
	{
		public TestController_IEC_60601_2_25_201_12_4_103_sine(XmlDocument xmlDocument) : base(xmlDocument)
		{
			TestViewerType = typeof(TestSettingViewer_IEC_60601_2_25_201_12_4_103_sine);
		}

        protected override string Id
		{
			get
			{
				return "iec_60601_2_25_201_12_4_103_sine";
			}
		}

		public override void PreRun()
		{
			(TestViewer as TestSettingViewer_IEC_60601_2_25_201_12_4_103_sine).EnableUI(false);
		}

		public override void PostRun()
		{
			(TestViewer as TestSettingViewer_IEC_60601_2_25_201_12_4_103_sine).EnableUI(true);
		}

		public override ProcedureItem[] ProcedureItem
		{
			get
			{
				TestSettingViewer_IEC_60601_2_25_201_12_4_103_sine viewer = this.viewer as TestSettingViewer_IEC_60601_2_25_201_12_4_103_sine;
				Dictionary<string, string> paras = new Dictionary<string, string>();
				// "lead" comes from OutputLead and "_lead" from Lead. This item uses the short
				// keys "amp" and "freq".
				paras.Add("lead", viewer.OutputLead.ToString());
				paras.Add("_lead", viewer.Lead.ToString());
				paras.Add("impedance", viewer.Impedance.ToString());
				paras.Add("amp", viewer.Amplitude.ToString());
				paras.Add("freq", viewer.Frequency.ToString());
				paras.Add("dcOffset", viewer.DCOffset.ToString());
				paras.Add("passRange", viewer.PassRange.ToString());
				// If the table value is not present in the XML, no steps are produced.
				string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@table=\"{2}\"]/ProcedureItem",
					this.StandardName, this.Id, viewer.CurrentSignalType);
				XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
				return this.ParseProcedureItems(nodeList, paras, true);
			}
		}
	}
}
