/*
 * Sets up one test item of the YY_1079 family. The constructor names its settings viewer type, and
 * PreRun and PostRun pass straight through to that viewer. ProcedureItem reads the item's steps
 * from the xmlDocument field and hands ParseProcedureItems the viewer's output lead and its
 * BPMBound under the key bpmLowerBound.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace MivoZa
{
    class TestController_YY_1079_4_2_7_3_LowerBound : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_7_3_LowerBound(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_7_3_LowerBound);
        }

        protected override string Id
        {
            get
            {
                return "yy_1079_4_2_7_3_LowerBound";
            }
        }

        public override void PreRun()
        {
            // If this.viewer is not this viewer type, the as cast gives null and the call throws a
            // NullReferenceException.
            var viewer = this.viewer as TestSettingViewer_YY_1079_4_2_7_3_LowerBound;
            viewer.PreRun();
        }

        public override void PostRun()
        {
            var viewer = this.viewer as TestSettingViewer_YY_1079_4_2_7_3_LowerBound;
            viewer.PostRun();
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                var imp = this.viewer as TestSettingViewer_YY_1079_4_2_7_3_LowerBound;
                Dictionary<string, string> cmdMapping = new Dictionary<string, string>
                {
                    { "outputLead", imp.OutputLead },
                    { "bpmLowerBound", imp.BPMBound.ToString()},
                };

                // If no node matches, SelectNodes returns an empty list, not null.
                string xpath = @"/Standards/Standard[@name=""" + this.StandardName + @"""]/TestItems/TestItem[@id=""" + this.Id + @"""]/ProcedureItems/ProcedureItem";
                XmlNodeList simpleProcedureItems = xmlDocument.SelectNodes(xpath);
                return this.ParseProcedureItems(simpleProcedureItems, cmdMapping, true);
            }
        }
    }
}
