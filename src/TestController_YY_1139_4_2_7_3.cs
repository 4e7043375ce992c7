/*
 * Builds procedure items for yy_1139_4_2_7_3 from three viewer settings: test amplitude, output
 * lead and the selected lead. The viewer's SelectedTest picks which ProcedureItems group is
 * parsed.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using QuanoRa;

namespace MivoZa
{
    public class TestController_YY_1139_4_2_7_3 : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_7_3(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_7_3);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_7_3"; }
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
                // The viewer must be a TestSettingViewer_YY_1139_4_2_7_3, or the cast yields null
                // and reading TestAmplitude throws NullReferenceException.
                TestSettingViewer_YY_1139_4_2_7_3 viewer = this.viewer as TestSettingViewer_YY_1139_4_2_7_3;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("amp", viewer.TestAmplitude.ToString());
                parameters.Add("outputLead", viewer.outputLead.ToString());
                // The measureLead value comes from SelectedGWLEAD, not from a property named
                // MeasureLead.
                parameters.Add("measureLead", viewer.SelectedGWLEAD.ToString());

                // SelectedTest is formatted into @ref, so a selection of 2 reads only
                // ProcedureItems[@ref="2"], and no matching group gives an empty list.
                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@ref=\"{2}\"]/ProcedureItem", StandardName, Id, viewer.SelectedTest);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlProcedureItems, parameters,true);
            }
        }
    }
}
