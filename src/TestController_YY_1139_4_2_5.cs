/*
 * Defines three controllers, yy_1139_4_2_5 a, b and c, that share one settings viewer type. Only
 * _a builds procedure items. _b and _c derive from _a and change only Id. Because the inherited
 * getter reads the virtual Id, each subclass selects its own TestItem node with the same lead
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using QuanoRa;

namespace MivoZa
{
    class TestController_YY_1139_4_2_5_a : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_5_a(XmlDocument xmlDocument)
            :base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_5);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_5_a"; }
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
                // The getter requires a TestSettingViewer_YY_1139_4_2_5; with any other viewer the
                // cast gives null and the Add calls throw NullReferenceException.
                TestSettingViewer_YY_1139_4_2_5 viewer = this.viewer as
                    TestSettingViewer_YY_1139_4_2_5;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                // OutputLead and MeasureLead are added without ToString, so they are passed to
                // ParseProcedureItems as strings.
                parameters.Add("lead", viewer.OutputLead);
                parameters.Add("measureLead", viewer.MeasureLead);

                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlProcedureItems, parameters, true);
            }
        }
    }

    class TestController_YY_1139_4_2_5_b : TestController_YY_1139_4_2_5_a
    {
        public TestController_YY_1139_4_2_5_b(XmlDocument xmlDocument)
            :base(xmlDocument)
        {
            // _a's constructor has already run and set this same viewer type before this
            // assignment.
            this.TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_5);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_5_b"; }
        }

        public override void PreRun()
        {
        }

        public override void PostRun()
        {
        }
    }

    /// <summary>
    /// It is the same as _b except that Id "yy_1139_4_2_5_c" selects the c TestItem through the
    /// inherited getter.
    /// </summary>
    class TestController_YY_1139_4_2_5_c : TestController_YY_1139_4_2_5_a
    {
        public TestController_YY_1139_4_2_5_c(XmlDocument xmlDocument)
            :base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_5);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_5_c"; }
        }

        public override void PreRun()
        {
        }

        public override void PostRun()
        {
        }
    }
}
