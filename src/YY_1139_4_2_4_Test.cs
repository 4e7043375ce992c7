/*
 * Defines two yy_1139_4_2_4 controllers. _1 turns the viewer's integer gain into a gain parameter
 * plus limits 5% below and above it. _4 parses its ProcedureItem nodes with no parameters at all.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using QuanoRa;

namespace MivoZa
{
    class TestController_YY_1139_4_2_4_1 : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_4_1(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_4_1);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_4_1"; }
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
                // The viewer must be a TestSettingViewer_YY_1139_4_2_4_1, or reading Gain on the
                // null cast result throws.
                TestSettingViewer_YY_1139_4_2_4_1 viewer = this.viewer as
                    TestSettingViewer_YY_1139_4_2_4_1;
                Dictionary<String, String> parameters = new Dictionary<string, string>();
                int gain = viewer.Gain;
                parameters.Add("gain", gain.ToString());
                // The int gain is multiplied as a double. For gain 100, lower is "95" and upper is
                // "105", and ToString follows the current culture for any fractional part.
                parameters.Add("lower", (gain * 0.95).ToString());
                parameters.Add("upper", (gain * 1.05).ToString());

                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlProcedureItems, parameters, true);
            }
        }
    }

    class TestController_YY_1139_4_2_4_4 : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_4_4(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_4_4);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_4_4"; }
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
                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                // Null is passed instead of a parameter dictionary, so no viewer values reach
                // ParseProcedureItems for this item.
                return ParseProcedureItems(xmlProcedureItems, null, true);
            }
        }
    }
}
