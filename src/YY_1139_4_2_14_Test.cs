/*
 * Defines three yy_1139_4_2_14 controllers, each with its own viewer type and empty run hooks. _1
 * supplies no procedure items of its own. _3_a sends both leads and chooses its ProcedureItems
 * group by the viewer's IsRef flag. _3_b sends only the output lead and reads every group under
 * its TestItem.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

using QuanoRa;

namespace MivoZa
{
    /// <summary>
    /// It has no ProcedureItem override, so whatever the base class provides is used for this item.
    /// </summary>
    class TestController_YY_1139_4_2_14_1 : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_14_1(XmlDocument xmlDocument)
            :base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_14_1);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_14_1"; }
        }

        /// <summary>
        /// Empty overrides replace the base hooks without calling them, so nothing runs before or
        /// after this test.
        /// </summary>
        public override void PreRun()
        {
        }

        public override void PostRun()
        {
        }
    }

    class TestController_YY_1139_4_2_14_3_a : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_14_3_a(XmlDocument xmlDocument)
            :base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_14_3_a);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_14_3_a"; }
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
                // The viewer must be a TestSettingViewer_YY_1139_4_2_14_3_a, or the cast yields
                // null and OutputLead throws NullReferenceException.
                TestSettingViewer_YY_1139_4_2_14_3_a viewer = this.viewer as TestSettingViewer_YY_1139_4_2_14_3_a;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("lead", viewer.OutputLead);
                parameters.Add("measureLead", viewer.MeasureLead);
                bool isref = viewer.IsRef;
                // IsRef is formatted as "True" or "False", so with IsRef set only
                // ProcedureItems[@ref="True"] is parsed.
                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@ref=\"{2}\"]/ProcedureItem", StandardName, Id, isref);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlProcedureItems, parameters, true);
            }
        }
    }

    class TestController_YY_1139_4_2_14_3_b : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_14_3_b(XmlDocument xmlDocument)
            :base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_14_3_b);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_14_3_b"; }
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
                // This requires a TestSettingViewer_YY_1139_4_2_14_3_b; any other viewer type
                // makes the next line throw.
                TestSettingViewer_YY_1139_4_2_14_3_b viewer = this.viewer as TestSettingViewer_YY_1139_4_2_14_3_b;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                // Only the output lead is sent here, and the query below has no ref filter, unlike
                // _3_a.
                parameters.Add("lead", viewer.OutputLead);
                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlProcedureItems, parameters, true);
            }
        }
    }
}
