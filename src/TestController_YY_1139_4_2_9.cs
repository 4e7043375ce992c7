/*
 * Builds procedure items for yy_1139_4_2_9 from five viewer settings: DC offset, output and
 * measure leads, frequency and impedance mode. The viewer's IsRef flag picks which of two
 * ProcedureItems groups is read.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using QuanoRa;

namespace MivoZa
{
    class TestController_YY_1139_4_2_9 : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_9(XmlDocument xmlDocument)
            :base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_9);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_9"; }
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
                // The viewer must be a TestSettingViewer_YY_1139_4_2_9; otherwise the null cast
                // result makes reading DCOffset throw NullReferenceException.
                TestSettingViewer_YY_1139_4_2_9 viewer = this.viewer as TestSettingViewer_YY_1139_4_2_9;
                Dictionary<String, String> parameters = new Dictionary<String, String>();
                parameters.Add("dcOffset", viewer.DCOffset.ToString());
                parameters.Add("lead", viewer.OutputLead);
                parameters.Add("measureLead", viewer.MeasureLead);
                parameters.Add("frequency", viewer.Frequency.ToString());
                // The boolean is sent as "On" or "Off" rather than as True or False.
                parameters.Add("impedance", viewer.ImpedanceMode?"On":"Off");
                bool isref = viewer.IsRef;
                // A bool formats as "True" or "False", so the XML groups must carry @ref="True" or
                // @ref="False" with that capitalisation, since XPath comparison is case sensitive.
                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@ref=\"{2}\"]/ProcedureItem", StandardName, Id, isref);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlProcedureItems, parameters, true);
            }
        }
    }
}
