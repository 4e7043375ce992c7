/*
 * Maps test items of IEC 60601-2-25:2011 to their procedure steps. The abstract base fixes the
 * standard, and the 201.12.4.107.1.1.2 controller builds an XPath from StandardName and its Id,
 * selects the matching ProcedureItem nodes from the XML document, and hands them to
 * ParseProcedureItems with an empty value dictionary. Its PreRun and PostRun call the viewer's
 * EnableUI with false and then true around a run.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
    public abstract class TestController_IEC_60601_2_25 : ITestController
    {
        public TestController_IEC_60601_2_25(XmlDocument xmlDocument) : base(xmlDocument)
        { Standard = StandardAssistant.IEC_60601_2_25_2011; }
        /// <summary>
        /// This string must equal the name attribute of a Standard element in the XML, because
        /// every derived controller's XPath filters on it.
        /// </summary>
        public override string StandardName { get { return "IEC 60601-2-25:2011"; } }
    }

    public class TestController_IEC_60601_2_25_201_12_4_107_1_1_2 : TestController_IEC_60601_2_25
    {
        public TestController_IEC_60601_2_25_201_12_4_107_1_1_2(XmlDocument xmlDocument) : base(xmlDocument) 
        { TestViewerType = typeof (TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_2); }

        protected override string Id { get { return "iec_60601_2_25_201_12_4_107_1_1_2"; } }
        public override void PreRun()
        { (TestViewer as TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_2).EnableUI(false); }
        public override void PostRun()
        { (TestViewer as TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_2).EnableUI(true); }
        public override ProcedureItem[] ProcedureItem
        {
            get{
                var viewerCast = viewer as TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_2;
                Dictionary<string, string> ID_Value = new Dictionary<string, string>{
                };
                var nodesXPath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                var nodeList = base.xmlDocument.SelectNodes(nodesXPath);
                return base.ParseProcedureItems(nodeList, ID_Value, true);
            }
        }
    }
}
