/*
 * Defines triangle and rectangle controllers for yy_1139_4_2_8 that share one settings viewer
 * type. Their ProcedureItem getters have the same logic: they send the output and measure leads
 * and read every ProcedureItem under their TestItem. Only Id tells them apart, and so which XML
 * node each reads. Both leave the run hooks empty.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using QuanoRa;

namespace MivoZa
{
    class TestController_YY_1139_4_2_8_triangle : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_8_triangle(XmlDocument xmlDocument)
            :base(xmlDocument)
        {
            // This viewer type is the same one the rectangle controller uses.
            this.TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_8);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_8_triangle"; }
        }

        /// <summary>
        /// The empty hooks replace the base versions without calling them.
        /// </summary>
        public override void PreRun()
        {            
        }

        public override void PostRun()
        {
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                // The viewer must be a TestSettingViewer_YY_1139_4_2_8, or the cast gives null and
                // OutputLead throws NullReferenceException.
                TestSettingViewer_YY_1139_4_2_8 viwer = this.viewer as TestSettingViewer_YY_1139_4_2_8;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                // The keys are "outputLead" and "measureLead", unlike the "lead" key used by
                // several yy_1139 items, and ParseProcedureItems receives them as written.
                parameters.Add("outputLead", viwer.OutputLead);
                parameters.Add("measureLead", viwer.MeasureLead);

                // With Id "yy_1139_4_2_8_triangle" the query reads
                // TestItem[@id="yy_1139_4_2_8_triangle"] and all its ProcedureItems groups.
                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlProcedureItems, parameters, true);
            }
        }
    }

    /// <summary>
    /// It has the same code as the triangle controller; only Id differs, so changing one getter
    /// does not change the other.
    /// </summary>
    class TestController_YY_1139_4_2_8_rectangle : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_8_rectangle(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_8);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_8_rectangle"; }
        }

        public override void PreRun()
        {
        }

        public override void PostRun()
        {
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                // This has the same cast requirement as the triangle getter: a
                // TestSettingViewer_YY_1139_4_2_8 is needed.
                TestSettingViewer_YY_1139_4_2_8 viwer = this.viewer as TestSettingViewer_YY_1139_4_2_8;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("outputLead", viwer.OutputLead);
                parameters.Add("measureLead", viwer.MeasureLead);

                // Here Id "yy_1139_4_2_8_rectangle" selects a different TestItem from the same
                // document.
                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlProcedureItems, parameters, true);
            }
        }
    }
}
