/*
 * Sets up one YY_1079 test item that forwards PreRun and PostRun to its viewer. It reads the
 * ProcedureItems group named by the viewer's TestItem from the xmlDocument field. It supplies the
 * leads and the InitDC, EndDC, DCStep and TimeStep values.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace MivoZa
{
    class TestController_YY_1079_4_2_8_1_c : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_8_1_c(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_8_1_c);
        }

        protected override string Id
        {
            get
            {
                return "yy_1079_4_2_8_1_c";
            }
        }

        public override void PreRun()
        {
            var viewer = this.viewer as TestSettingViewer_YY_1079_4_2_8_1_c;
            viewer.PreRun();
        }

        public override void PostRun()
        {
            var viewer = this.viewer as TestSettingViewer_YY_1079_4_2_8_1_c;
            viewer.PostRun();
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                // A viewer of another type makes imp null, and building the mapping then throws a
                // NullReferenceException.
                var imp = this.viewer as TestSettingViewer_YY_1079_4_2_8_1_c;

                // The four numeric-named settings are turned to text with ToString; the two leads
                // are used as they are.
                Dictionary<string, string> cmdMapping = new Dictionary<string, string>
                {
                        { "outputLead", imp.OutputLead },
                        { "measureLead", imp.MeasureLead },
                        { "initDC", imp.InitDC.ToString() },
                        { "endDC", imp.EndDC.ToString() },
                        { "dcStep", imp.DCStep.ToString() },
                        { "timeStep", imp.TimeStep.ToString() },
                };

                // Steps are filtered by both this Id and the viewer's TestItem, so switching
                // TestItem on the viewer changes which group is parsed on the next read.
                string xpath = @"/Standards/Standard[@name=""" + this.StandardName + @"""]/TestItems/TestItem[@id=""" + this.Id + @"""]/ProcedureItems[@testItem=""" + imp.TestItem + @"""]/ProcedureItem";
                XmlNodeList procedureList = xmlDocument.SelectNodes(xpath);
                return this.ParseProcedureItems(procedureList, cmdMapping, true);
            }
        }
    }
}
