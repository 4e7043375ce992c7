/*
 * Sets up one YY_1079 test item whose settings viewer gets the PreRun and PostRun calls. The
 * procedure steps come from the xmlDocument field, joined with the viewer's output lead,
 * InitialBPM and pass limits. The mapping has the same four keys as the UpperBound120 controller;
 * only Id and viewer type differ.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace MivoZa
{
    class TestController_YY_1079_4_2_7_3_UpperBound200 : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_7_3_UpperBound200(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_7_3_UpperBound200);
        }

        protected override string Id
        {
            get
            {
                return "yy_1079_4_2_7_3_UpperBound200";
            }
        }

        public override void PreRun()
        {
            var viewer = this.viewer as TestSettingViewer_YY_1079_4_2_7_3_UpperBound200;
            viewer.PreRun();
        }

        public override void PostRun()
        {
            var viewer = this.viewer as TestSettingViewer_YY_1079_4_2_7_3_UpperBound200;
            viewer.PostRun();
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                // A viewer of any other type makes imp null, so the first member access throws a
                // NullReferenceException.
                var imp = this.viewer as TestSettingViewer_YY_1079_4_2_7_3_UpperBound200;
                // A new dictionary is made on each read, so a changed viewer setting shows up the
                // next time ProcedureItem is read.
                Dictionary<string, string> cmdMapping = new Dictionary<string, string>
                {
                    { "outputLead", imp.OutputLead },
                    { "initialBPM", imp.InitialBPM.ToString()},
                    { "pass_min", imp.Pass_Min.ToString() },
                    { "pass_max", imp.Pass_Max.ToString() },
                };

                // Only the Id differs from the UpperBound120 query, so each controller finds the
                // steps of its own TestItem node.
                string xpath = @"/Standards/Standard[@name=""" + this.StandardName + @"""]/TestItems/TestItem[@id=""" + this.Id + @"""]/ProcedureItems/ProcedureItem";
                XmlNodeList simpleProcedureItems = xmlDocument.SelectNodes(xpath);
                return this.ParseProcedureItems(simpleProcedureItems, cmdMapping, false);
            }
        }
    }
}
