/*
 * Sets up one YY_1079 test item. PreRun and PostRun are forwarded to its settings viewer. The
 * item's procedure steps are read from the xmlDocument field, with the viewer's output lead and
 * its BPMBound, stored under the key bpmUpperBound.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace MivoZa
{
    class TestController_YY_1079_4_2_7_3_UpperBoundAdult : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_7_3_UpperBoundAdult(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_7_3_UpperBoundAdult);
        }

        protected override string Id
        {
            get
            {
                return "yy_1079_4_2_7_3_UpperBoundAdult";
            }
        }

        public override void PreRun()
        {
            var viewer = this.viewer as TestSettingViewer_YY_1079_4_2_7_3_UpperBoundAdult;
            viewer.PreRun();
        }

        public override void PostRun()
        {
            var viewer = this.viewer as TestSettingViewer_YY_1079_4_2_7_3_UpperBoundAdult;
            viewer.PostRun();
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                // The viewer must be of this type; otherwise imp is null and the call throws.
                var imp = this.viewer as TestSettingViewer_YY_1079_4_2_7_3_UpperBoundAdult;
                // BPMBound goes in under bpmUpperBound, where the LowerBound controller uses
                // bpmLowerBound for the same property name.
                Dictionary<string, string> cmdMapping = new Dictionary<string, string>
                {
                    { "outputLead", imp.OutputLead },
                    { "bpmUpperBound", imp.BPMBound.ToString()},
                };

                // If no TestItem under the named Standard has this Id, the list is empty and
                // ParseProcedureItems receives no nodes.
                string xpath = @"/Standards/Standard[@name=""" + this.StandardName + @"""]/TestItems/TestItem[@id=""" + this.Id + @"""]/ProcedureItems/ProcedureItem";
                XmlNodeList simpleProcedureItems = xmlDocument.SelectNodes(xpath);
                return this.ParseProcedureItems(simpleProcedureItems, cmdMapping, true);
            }
        }
    }
}
