/*
 * Builds procedure steps for a DC offset sweep. The begin, end and step values are normalised so
 * that the sign of Direction alone sets the sweep order. The ProcedureItems block is chosen by a
 * direction attribute. PreRun and PostRun lock and unlock the viewer's inputs.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
	public class TestController_IEC_60601_2_25_201_12_4_101 : TestController_IEC_60601_2_25
	{
		public TestController_IEC_60601_2_25_201_12_4_101(XmlDocument xmlDocument) : base(xmlDocument)
		{
			TestViewerType = typeof(TestSettingViewer_IEC_60601_2_25_201_12_4_101);
		}

        protected override string Id
		{
			get
			{
				return "iec_60601_2_25_201_12_4_101";
			}
		}

		public override void PreRun()
		{
			(TestViewer as TestSettingViewer_IEC_60601_2_25_201_12_4_101).EnableUI(false);
		}

		public override void PostRun()
		{
			(TestViewer as TestSettingViewer_IEC_60601_2_25_201_12_4_101).EnableUI(true);
		}

		public override ProcedureItem[] ProcedureItem
		{
			get
			{
				TestSettingViewer_IEC_60601_2_25_201_12_4_101 viewer = this.viewer as TestSettingViewer_IEC_60601_2_25_201_12_4_101;
				Dictionary<string, string> paras = new Dictionary<string, string>();
				paras.Add("amplitude", viewer.Amplitude.ToString());
				paras.Add("duration", viewer.Duration.ToString());
				// Min, Max and Abs make the result independent of the order or sign the user
				// entered. For example, begin 10, end -20 and step -5 give tmpBegin -20, tmpEnd 10
				// and tmpStep 5.
				int tmpBegin = Math.Min(viewer.DCOffsetBegin, viewer.DCOffsetEnd);
				int tmpEnd = Math.Max(viewer.DCOffsetBegin, viewer.DCOffsetEnd);
				int tmpStep = Math.Abs(viewer.DCOffsetStep);
				// With a positive Direction the sweep goes up (-20 to 10, step 5). A zero or
				// negative Direction goes down (10 to -20, step -5).
				if(viewer.Direction > 0)
				{
					paras.Add("dcOffsetBegin", tmpBegin.ToString());
					paras.Add("dcOffsetEnd", tmpEnd.ToString());
					paras.Add("dcOffsetStep", tmpStep.ToString());
				}
				else
				{
					paras.Add("dcOffsetBegin", tmpEnd.ToString());
					paras.Add("dcOffsetEnd", tmpBegin.ToString());
					paras.Add("dcOffsetStep", (-tmpStep).ToString());
				}
				// Direction is formatted into the path as is, so the XML direction attribute must
				// match its string form, for example "1" or "-1".
				string xPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@direction=\"{2}\"]/ProcedureItem",
					this.StandardName, this.Id, viewer.Direction);
				XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
				return this.ParseProcedureItems(nodeList, paras, true);
			}
		}
	}
}
