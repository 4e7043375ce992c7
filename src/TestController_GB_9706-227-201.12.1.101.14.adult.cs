/*
 * Builds the procedure steps for one test item. The viewer's amplitude and QRS duration become
 * named text parameters, and the ProcedureItem nodes under this item's id are selected from the
 * XML document. Both are then passed to ParseProcedureItems.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_14_adult : TestController_GB_9706_227
    {
        public TestController_GB_9706_227_201_12_1_101_14_adult(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_14_adult);
        }

        protected override string Id
        {
            get { return "gb_9706_227_201_12_1_101_14_adult"; }
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_227_201_12_1_101_14_adult setting = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_14_adult;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("amplitude", setting.Amplitude.ToString());
                parameters.Add("qrsDuration", setting.QRSDuration.ToString());

                // StandardName and Id are placed inside double-quoted XPath literals, so neither
                // may contain a double quote. A query that matches nothing gives an empty node
                // list rather than null.
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(xmlNodeList, parameters, true);
            }
        }
    }
}
