/*
 * Builds procedure steps for this item from frequency, amplitude, two output leads and two lead
 * labels. The steps are taken from every ProcedureItems block under the item. PreRun and PostRun
 * lock and unlock the viewer.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
	public class TestController_IEC_60601_2_25_201_12_4_106_2 : TestController_IEC_60601_2_25
	{
		public TestController_IEC_60601_2_25_201_12_4_106_2(XmlDocument xmlDocument) : base(xmlDocument)
		{
			TestViewerType = typeof(TestSettingViewer_IEC_60601_2_25_201_12_4_106_2);
		}

        protected override string Id
		{
			get
			{
				return "iec_60601_2_25_201_12_4_106_2";
			}
		}

		public override void PreRun()
		{
			(TestViewer as TestSettingViewer_IEC_60601_2_25_201_12_4_106_2).EnableUI(false);
		}

		public override void PostRun()
		{
			(TestViewer as TestSettingViewer_IEC_60601_2_25_201_12_4_106_2).EnableUI(true);
		}

		public override ProcedureItem[] ProcedureItem
		{
			get
			{
				TestSettingViewer_IEC_60601_2_25_201_12_4_106_2 viewer = this.viewer as TestSettingViewer_IEC_60601_2_25_201_12_4_106_2;
				Dictionary<string, string> paras = new Dictionary<string, string>();
				paras.Add("frequency", viewer.Frequency.ToString());
				paras.Add("amplitude", viewer.Amplitude.ToString());
				string lead1, lead2;
				// The viewer supplies both leads through out parameters, and they are passed as
				// "lead1" and "lead2".
				viewer.GetOutputLeads(out lead1, out lead2);
				paras.Add("lead1", lead1);
				paras.Add("lead2", lead2);
				// The lead display texts are passed alongside the lead values.
				paras.Add("outputLeadText", viewer.OutputLeadText);
				paras.Add("testLeadText", viewer.TestLeadText);
				// No attribute filter is applied, so all steps of this item are selected.
				string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem",
					this.StandardName, this.Id);
				XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
				return this.ParseProcedureItems(nodeList, paras, true);
			}
		}
	}
}
