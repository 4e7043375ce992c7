/*
 * Sets up one YY_1079 test item. PreRun and PostRun are handed to its settings viewer. Its
 * procedure steps are read from the xmlDocument field together with the viewer's output lead,
 * InitialBPM, Pass_Min and Pass_Max.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace MivoZa
{
    class TestController_YY_1079_4_2_7_3_UpperBound120 : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_7_3_UpperBound120(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_7_3_UpperBound120);
        }

        protected override string Id
        {
            get
            {
                return "yy_1079_4_2_7_3_UpperBound120";
            }
        }

        public override void PreRun()
        {
            var viewer = this.viewer as TestSettingViewer_YY_1079_4_2_7_3_UpperBound120;
            viewer.PreRun();
        }

        public override void PostRun()
        {
            var viewer = this.viewer as TestSettingViewer_YY_1079_4_2_7_3_UpperBound120;
            viewer.PostRun();
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                // The viewer must be of this type; otherwise imp is null and reading OutputLead
                // throws a NullReferenceException.
                var imp = this.viewer as TestSettingViewer_YY_1079_4_2_7_3_UpperBound120;
                Dictionary<string, string> cmdMapping = new Dictionary<string, string>
                {
                    { "outputLead", imp.OutputLead },
                    { "initialBPM", imp.InitialBPM.ToString()},
                    { "pass_min", imp.Pass_Min.ToString() },
                    { "pass_max", imp.Pass_Max.ToString() },
                };

                // With StandardName "S", the query is
                // /Standards/Standard[@name="S"]/TestItems/TestItem[@id="yy_1079_4_2_7_3_UpperBound120"]/ProcedureItems/ProcedureItem.
                // A name containing a double quote would break the expression.
                string xpath = @"/Standards/Standard[@name=""" + this.StandardName + @"""]/TestItems/TestItem[@id=""" + this.Id + @"""]/ProcedureItems/ProcedureItem";
                XmlNodeList simpleProcedureItems = xmlDocument.SelectNodes(xpath);
                // false is passed here as the last argument, as in the LowerBound30 controller.
                return this.ParseProcedureItems(simpleProcedureItems, cmdMapping, false);
            }
        }
    }
}
