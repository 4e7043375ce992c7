/*
 * Builds procedure items for yy_9706_247_201_12_4_4_112 from all ProcedureItem nodes under its
 * TestItem. It overrides neither run hook, so the base class's PreRun and PostRun apply.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using QuanoRa;

namespace MivoZa
{
    public class TestController_YY_9706_247_12_4_4_112 : TestController_YY_9706_247
    {
        public TestController_YY_9706_247_12_4_4_112(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_9706_247_12_4_4_112);
        }

        protected override String Id
        {
            // The TestItem id in the XML must contain the 201 segment shown here.
            get { return "yy_9706_247_201_12_4_4_112"; }
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                QuanoRa.ViewerBase viewer = this.viewer;
                // The dictionary stays empty, so ParseProcedureItems receives no viewer values for
                // this item.
                Dictionary<string, string> parameters = new Dictionary<string, string>();

                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlProcedureItems, parameters, true);
            }
        }
    }
}
