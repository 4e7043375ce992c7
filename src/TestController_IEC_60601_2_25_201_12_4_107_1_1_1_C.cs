/*
 * Builds procedure steps for variant C of this item, passing only the amplitude. The
 * ProcedureItems block is chosen by its table attribute, which must equal the viewer's current
 * signal type. PreRun and PostRun lock and unlock the viewer.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
	public class TestController_IEC_60601_2_25_201_12_4_107_1_1_1_C : TestController_IEC_60601_2_25
	{
		public TestController_IEC_60601_2_25_201_12_4_107_1_1_1_C(XmlDocument xmlDocument) : base(xmlDocument)
		{
			TestViewerType = typeof(TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_1_C);
		}

        protected override string Id
		{
			get
			{
				// The XML TestItem id must equal this literal, including the upper-case C.
				return "iec_60601_2_25_201_12_4_107_1_1_1_C";
			}
		}

		public override void PreRun()
		{
			(TestViewer as TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_1_C).EnableUI(false);
		}

		public override void PostRun()
		{
			(TestViewer as TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_1_C).EnableUI(true);
		}

		public override ProcedureItem[] ProcedureItem
		{
			get
			{
				TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_1_C viewer = this.viewer as TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_1_C;
				Dictionary<string, string> paras = new Dictionary<string, string>();
				paras.Add("amplitude", viewer.Amplitude.ToString());
				// The table attribute must match CurrentSignalType, or the node list is empty.
				string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@table=\"{2}\"]/ProcedureItem",
					this.StandardName, this.Id, viewer.CurrentSignalType);
				XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
				return this.ParseProcedureItems(nodeList, paras, true);
			}
		}
	}
}
