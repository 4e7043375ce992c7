/*
 * Builds procedure steps for this item from a single DC offset value taken from the viewer. Steps
 * are taken from every ProcedureItems block under the item. PreRun and PostRun disable and then
 * re-enable the viewer's inputs.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
	public class TestController_IEC_60601_2_25_201_12_4_102_4 : TestController_IEC_60601_2_25
	{
		public TestController_IEC_60601_2_25_201_12_4_102_4(XmlDocument xmlDocument) : base(xmlDocument)
		{
			TestViewerType = typeof(TestSettingViewer_IEC_60601_2_25_201_12_4_102_4);
		}

        protected override string Id
		{
			get
			{
				return "iec_60601_2_25_201_12_4_102_4";
			}
		}

		public override void PreRun()
		{
			(TestViewer as TestSettingViewer_IEC_60601_2_25_201_12_4_102_4).EnableUI(false);
		}

		public override void PostRun()
		{
			(TestViewer as TestSettingViewer_IEC_60601_2_25_201_12_4_102_4).EnableUI(true);
		}

		public override ProcedureItem[] ProcedureItem
		{
			get
			{
				TestSettingViewer_IEC_60601_2_25_201_12_4_102_4 viewer = this.viewer as TestSettingViewer_IEC_60601_2_25_201_12_4_102_4;
				Dictionary<string, string> paras = new Dictionary<string, string>();
				// This is the only parameter here, formatted with DCOffset's ToString.
				paras.Add("dcOffset", viewer.DCOffset.ToString());
				// There is no attribute filter, so all ProcedureItem nodes under this TestItem are
				// returned in document order.
				string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem",
					this.StandardName, this.Id);
				XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
				return this.ParseProcedureItems(nodeList, paras, true);
			}
		}
	}
}
