/*
 * Builds procedure steps for this item from the viewer's lead and a test message string, using
 * every ProcedureItems block under the item. The viewer is locked in PreRun and unlocked in
 * PostRun.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
	public class TestController_IEC_60601_2_25_201_12_4_105_3 : TestController_IEC_60601_2_25
	{
		public TestController_IEC_60601_2_25_201_12_4_105_3(XmlDocument xmlDocument) : base(xmlDocument)
		{
			TestViewerType = typeof(TestSettingViewer_IEC_60601_2_25_201_12_4_105_3);
		}

        protected override string Id
		{
			get
			{
				return "iec_60601_2_25_201_12_4_105_3";
			}
		}

		public override void PreRun()
		{
			(TestViewer as TestSettingViewer_IEC_60601_2_25_201_12_4_105_3).EnableUI(false);
		}

		public override void PostRun()
		{
			(TestViewer as TestSettingViewer_IEC_60601_2_25_201_12_4_105_3).EnableUI(true);
		}

		public override ProcedureItem[] ProcedureItem
		{
			get
			{
				TestSettingViewer_IEC_60601_2_25_201_12_4_105_3 viewer = this.viewer as TestSettingViewer_IEC_60601_2_25_201_12_4_105_3;
				Dictionary<string, string> paras = new Dictionary<string, string>();
				paras.Add("lead", viewer.Lead.ToString());
				// TestMessage is passed as it is, without a ToString call.
				paras.Add("testMessage", viewer.TestMessage);
				// Without a filter, steps from every ProcedureItems block of this item are
				// combined into one list.
				string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem",
					this.StandardName, this.Id);
				XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
				return this.ParseProcedureItems(nodeList, paras, true);
			}
		}
	}
}
