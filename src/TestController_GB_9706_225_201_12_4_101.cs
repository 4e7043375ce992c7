/*
 * Configures one test item: it names the settings viewer type and the XML item id, and disables
 * the viewer's UI in PreRun and re-enables it in PostRun. ProcedureItem reads amplitude, duration
 * and a DC offset sweep from the viewer and normalises the sweep so its sign matches Direction. It
 * then selects the matching ProcedureItem nodes from the shared XML document and parses them with
 * those values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace MivoZa
{    
    public class TestController_GB_9706_225_201_12_4_101 : TestController_GB_9706_225
    {
        public TestController_GB_9706_225_201_12_4_101(System.Xml.XmlDocument xmlDocument) : base(xmlDocument)
        {
            // ProcedureItem, PreRun and PostRun cast their viewers to this type. Any other viewer
            // makes the as-cast null and the next member access throw.
            TestViewerType = typeof(TestSettingViewer_GB_9706_225_201_12_4_101);
        }

        protected override string Id
        {
            get
            {
                // Used as the TestItem id attribute in the XPath query, so it must match the XML
                // text exactly.
                return "gb_9706_225_201_12_4_101";
            }
        }

        public override void PreRun()
        {
            (this.TestViewer as TestSettingViewer_GB_9706_225_201_12_4_101).EnableUI(false);
        }

        public override void PostRun()
        {
            (this.TestViewer as TestSettingViewer_GB_9706_225_201_12_4_101).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                var viewer = this.viewer as TestSettingViewer_GB_9706_225_201_12_4_101;
                var para = new System.Collections.Generic.Dictionary<string, string>();
                para.Add("amplitude", viewer.Amplitude.ToString());
                para.Add("duration", viewer.Duration.ToString());
                // Orders the bounds whatever order the user typed them in. Example: Begin 50, End
                // -50, Step -10 gives from -50, to 50, step 10.
                int from = Math.Min(viewer.DCOffsetBegin, viewer.DCOffsetEnd);
                int to = Math.Max(viewer.DCOffsetBegin, viewer.DCOffsetEnd);
                int step = Math.Abs(viewer.DCOffsetStep);
                // With Direction > 0 the sweep above becomes -50 to 50 by 10. Otherwise it becomes
                // 50 to -50 by -10, so the step sign always points from begin to end.
                if(viewer.Direction > 0)
                {
                    para.Add("dcOffsetBegin", from.ToString());
                    para.Add("dcOffsetEnd", to.ToString());
                    para.Add("dcOffsetStep", step.ToString());
                }
                else
                {
                    para.Add("dcOffsetBegin", to.ToString());
                    para.Add("dcOffsetEnd", from.ToString());
                    para.Add("dcOffsetStep", (-step).ToString());
                }
                // Direction goes into the query as its string form, so only ProcedureItems whose
                // direction attribute equals that text are chosen.
                string cmd = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@direction=\"{2}\"]/ProcedureItem", this.StandardName, this.Id, viewer.Direction);
                var result = this.xmlDocument.SelectNodes(cmd);
                return this.ParseProcedureItems(result, para, true);
            }
        }
    }
}
