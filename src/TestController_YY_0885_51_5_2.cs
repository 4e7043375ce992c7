/*
 * Builds the steps for yy_0885_51_5_2 under YY 0885:2013. The DC offset, impedance and both leads
 * come from the settings viewer, and pass_range is fixed at 0.94. The XPath picks the
 * ProcedureItems group named by the viewer's TestItem.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    public class TestController_YY_0885_51_5_2 : TestController_YY_0885 {

        public TestController_YY_0885_51_5_2(XmlDocument xmlDocument)
            : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_0885_51_5_2);
        }//end constructor

        protected override string Id {
            get {
                return "yy_0885_51_5_2";
            }//end get
        }//end Id

        public override void PreRun() {


        }//end PreRun

        public override void PostRun() {

        }//end PostRun

        public override ProcedureItem[] ProcedureItem {

            get {

                TestSettingViewer_YY_0885_51_5_2 testSettingViewer = viewer as TestSettingViewer_YY_0885_51_5_2;
                // DC_Offset and Impedance are converted with ToString, so any numeric formatting
                // follows the current culture.
                Dictionary<string, string> dic = new Dictionary<string, string>() {
                    { "dcOffset",testSettingViewer.DC_Offset.ToString()},
                    { "impedance",testSettingViewer.Impedance.ToString()},
                    { "outputLead",testSettingViewer.OutputLead},
                     { "measureLead",testSettingViewer.MeasureLead},
                    { "pass_range",0.94.ToString()}
                };

                // This query is built by concatenation rather than string.Format, but has the same
                // shape as the other filtered queries. TestItem must hold no double quote.
                string xpath_procedure = "/Standards/Standard[@name=\"" + StandardName + "\"]/TestItems/TestItem[@id=\"" + Id + "\"]/ProcedureItems[@testItem=\"" + testSettingViewer.TestItem + "\"]/ProcedureItem";
                XmlNodeList Root = xmlDocument.SelectNodes(xpath_procedure);
                return ParseProcedureItems(Root, dic,true);

            }//end get
        }//end ProcedureItems

    }//end TestController_YY_0885_51_5_2
}//end namespace
