/*
 * Builds procedure steps for this item from one frequency value set in the viewer, using every
 * ProcedureItems block under the item. PreRun and PostRun switch the viewer's inputs off and on
 * again.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
	public class TestController_IEC_60601_2_25_201_12_4_105_2 : TestController_IEC_60601_2_25
	{
		public TestController_IEC_60601_2_25_201_12_4_105_2(XmlDocument xmlDocument) : base(xmlDocument)
		{
			TestViewerType = typeof(TestSettingViewer_IEC_60601_2_25_201_12_4_105_2);
		}

        protected override string Id
		{
			get
			{
				return "iec_60601_2_25_201_12_4_105_2";
			}
		}

		public override void PreRun()
		{
			(TestViewer as TestSettingViewer_IEC_60601_2_25_201_12_4_105_2).EnableUI(false);
		}

		public override void PostRun()
		{
			(TestViewer as TestSettingViewer_IEC_60601_2_25_201_12_4_105_2).EnableUI(true);
		}

		public override ProcedureItem[] ProcedureItem
		{
			get
			{
				TestSettingViewer_IEC_60601_2_25_201_12_4_105_2 viewer = this.viewer as TestSettingViewer_IEC_60601_2_25_201_12_4_105_2;
				Dictionary<string, string> paras = new Dictionary<string, string>();
				// The only parameter, taken from Frequency's string form.
				paras.Add("frequency", viewer.Frequency.ToString());
				// No attribute filter is applied, so every ProcedureItem under this TestItem is
				// selected.
				string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem",
					this.StandardName, this.Id);
				XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
				return this.ParseProcedureItems(nodeList, paras, true);
			}
		}
	}
}
