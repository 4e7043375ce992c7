/*
 * Sets up one YY_1079 test item whose procedure steps come from the xmlDocument field. Its
 * settings viewer receives the PreRun and PostRun calls. The viewer also supplies the output lead,
 * InitialBPM and the Pass_Min and Pass_Max limits for ParseProcedureItems.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace MivoZa
{
    class TestController_YY_1079_4_2_7_3_LowerBound30 : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_7_3_LowerBound30(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_7_3_LowerBound30);
        }

        protected override string Id
        {
            get
            {
                return "yy_1079_4_2_7_3_LowerBound30";
            }
        }

        public override void PreRun()
        {
            var viewer = this.viewer as TestSettingViewer_YY_1079_4_2_7_3_LowerBound30;
            viewer.PreRun();
        }

        public override void PostRun()
        {
            var viewer = this.viewer as TestSettingViewer_YY_1079_4_2_7_3_LowerBound30;
            viewer.PostRun();
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                var imp = this.viewer as TestSettingViewer_YY_1079_4_2_7_3_LowerBound30;
                // The mapping is built again on every read of the property, so it carries whatever
                // the viewer holds at that moment. Keys must stay distinct because the initializer
                // calls Add, which throws on a duplicate.
                Dictionary<string, string> cmdMapping = new Dictionary<string, string>
                {
                    { "outputLead", imp.OutputLead },
                    { "initialBPM", imp.InitialBPM.ToString()},
                    { "pass_min", imp.Pass_Min.ToString() },
                    { "pass_max", imp.Pass_Max.ToString() },
                };

                string xpath = @"/Standards/Standard[@name=""" + this.StandardName + @"""]/TestItems/TestItem[@id=""" + this.Id + @"""]/ProcedureItems/ProcedureItem";
                XmlNodeList simpleProcedureItems = xmlDocument.SelectNodes(xpath);
                // The last argument is false here, while the LowerBound controller passes true
                // with the same kind of query.
                return this.ParseProcedureItems(simpleProcedureItems, cmdMapping, false);
            }
        }
    }
}
