/*
 * Defines two YY_1079 test controllers that share one settings viewer type and build the same
 * mapping of output lead, pass_min and pass_max. They differ only in Id, so each selects the
 * procedure steps of its own TestItem node in the xmlDocument field. Both forward PreRun and
 * PostRun to the shared viewer.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace MivoZa
{
    class TestController_YY_1079_4_2_7_7_nonlatched : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_7_7_nonlatched(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_7_7);
        }

        protected override string Id
        {
            get
            {
                // This id is what keeps this controller's steps apart from the latched one's. If
                // no TestItem carries it, the query finds nothing and an empty list goes to
                // ParseProcedureItems.
                return "yy_1079_4_2_7_7_nonlatched";
            }
        }

        public override void PreRun()
        {
            // The viewer must be a TestSettingViewer_YY_1079_4_2_7_7; any other type makes viewer
            // null and the call throws.
            var viewer = this.viewer as TestSettingViewer_YY_1079_4_2_7_7;
            viewer.PreRun();
        }

        public override void PostRun()
        {
            var viewer = this.viewer as TestSettingViewer_YY_1079_4_2_7_7;
            viewer.PostRun();
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                var imp = this.viewer as TestSettingViewer_YY_1079_4_2_7_7;
                // The viewer's PASS_MIN and PASS_MAX go in under the lowercase keys pass_min and
                // pass_max. The dictionary is rebuilt on each read of the property.
                Dictionary<string, string> cmdMapping = new Dictionary<string, string>
                {
                    { "outputLead", imp.OutputLead },
                    { "pass_min", imp.PASS_MIN.ToString()},
                    { "pass_max", imp.PASS_MAX.ToString() },
                };

                string xpath = @"/Standards/Standard[@name=""" + this.StandardName + @"""]/TestItems/TestItem[@id=""" + this.Id + @"""]/ProcedureItems/ProcedureItem";
                XmlNodeList simpleProcedureItems = xmlDocument.SelectNodes(xpath);
                return this.ParseProcedureItems(simpleProcedureItems, cmdMapping, true);
            }
        }
    }

    class TestController_YY_1079_4_2_7_7_latched : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_7_7_latched(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_7_7);
        }

        protected override string Id
        {
            get
            {
                // Selects the TestItem with id yy_1079_4_2_7_7_latched. Giving it the nonlatched
                // id would make both controllers produce the same steps.
                return "yy_1079_4_2_7_7_latched";
            }
        }

        public override void PreRun()
        {
            var viewer = this.viewer as TestSettingViewer_YY_1079_4_2_7_7;
            viewer.PreRun();
        }

        public override void PostRun()
        {
            var viewer = this.viewer as TestSettingViewer_YY_1079_4_2_7_7;
            viewer.PostRun();
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                // The viewer is read afresh here, so settings changed on the shared viewer type
                // after an earlier read are picked up.
                var imp = this.viewer as TestSettingViewer_YY_1079_4_2_7_7;
                Dictionary<string, string> cmdMapping = new Dictionary<string, string>
                {
                    { "outputLead", imp.OutputLead },
                    { "pass_min", imp.PASS_MIN.ToString()},
                    { "pass_max", imp.PASS_MAX.ToString() },
                };

                string xpath = @"/Standards/Standard[@name=""" + this.StandardName + @"""]/TestItems/TestItem[@id=""" + this.Id + @"""]/ProcedureItems/ProcedureItem";
                XmlNodeList simpleProcedureItems = xmlDocument.SelectNodes(xpath);
                return this.ParseProcedureItems(simpleProcedureItems, cmdMapping, true);
            }
        }
    }
}
