/*
 * Follows the same flow as the adult controller for the item with id
 * gb_9706_227_201_12_1_101_14_paediatric. Amplitude and QRSDuration from the paediatric setting
 * viewer become the "amplitude" and "qrsDuration" parameters, which are passed along with the
 * matched nodes.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_14_paediatric : TestController_GB_9706_227
    {
        public TestController_GB_9706_227_201_12_1_101_14_paediatric(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_14_paediatric);
        }

        protected override string Id
        {
            get { return "gb_9706_227_201_12_1_101_14_paediatric"; }
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                // The as-cast gives null when viewer is another type, and the next property read
                // then throws NullReferenceException, so viewer must be this paediatric viewer.
                TestSettingViewer_GB_9706_227_201_12_1_101_14_paediatric setting = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_14_paediatric;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("amplitude", setting.Amplitude.ToString());
                parameters.Add("qrsDuration", setting.QRSDuration.ToString());

                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xPath);
                // Every selected ProcedureItem node is handed over with the same parameter map,
                // with the flag set to true as in the other controllers.
                return ParseProcedureItems(xmlNodeList, parameters, true);
            }
        }
    }
}
