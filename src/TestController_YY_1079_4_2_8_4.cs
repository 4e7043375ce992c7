/*
 * Builds the procedure list for test item yy_1079_4_2_8_4 from the XML document passed to the
 * constructor. The constructor records which settings viewer type this item uses. The
 * ProcedureItem getter then reads the output and measure leads from that viewer, selects the
 * ProcedureItem nodes for the viewer's chosen TestItem, and hands both to ParseProcedureItems.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using QuanoRa;

namespace MivoZa
{
    public class TestController_YY_1079_4_2_8_4 : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_8_4(XmlDocument xmlDocument)
            : base(xmlDocument) 
        {
            TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_8_4);
        }

        protected override String Id
        {
            get { return "yy_1079_4_2_8_4"; }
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
                // this.viewer must be a TestSettingViewer_YY_1079_4_2_8_4; any other type makes
                // the as cast null, and the next line throws NullReferenceException.
                TestSettingViewer_YY_1079_4_2_8_4 viewer = this.viewer as TestSettingViewer_YY_1079_4_2_8_4;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("outputLead", viewer.OutputLead.ToString());
                parameters.Add("measureLead", viewer.MeasureLead.ToString());

                // The query is built by concatenation and filters the groups on @testItem, so a
                // viewer TestItem of 3 gives ProcedureItems[@testItem="3"]/ProcedureItem, and no
                // group matching gives an empty node list.
                String xpath = "/Standards/Standard[@name=\"" + StandardName + "\"]/TestItems/TestItem[@id=\"" + Id + "\"]/ProcedureItems[@testItem=\"" + viewer.TestItem + "\"]/ProcedureItem";
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlProcedureItems, parameters, true);
            }
        }
    }
}
