/*
 * Turns the sine-signal settings into test steps. The constructor sets TestViewerType to the
 * settings viewer class that PreRun, PostRun and the getter cast back to. PreRun turns that
 * viewer's controls off, and PostRun turns them on again. The ProcedureItem getter copies seven
 * viewer values into a name/value map, selects the matching ProcedureItem nodes from the shared
 * XML document and passes both to ParseProcedureItems.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

using QuanoRa;

namespace MivoZa
{
    public class TestController_GB_9706_225_201_12_4_103_sine : TestController_GB_9706_225
    {
        public TestController_GB_9706_225_201_12_4_103_sine(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_225_201_12_4_103_sine);
        }

        /// <summary>
        /// The getter's XPath matches the TestItem id attribute against this value, so it must
        /// equal the id in the XML document or no steps are selected.
        /// </summary>
        protected override String Id
        {
            get { return "gb_9706_225_201_12_4_103_sine"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_103_sine).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_225_201_12_4_103_sine).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_225_201_12_4_103_sine view = viewer as TestSettingViewer_GB_9706_225_201_12_4_103_sine;
                Dictionary<String, String> parameter = new Dictionary<String, String>();
                parameter.Add("lead", view.OutputLead.ToString());//输出导联
                parameter.Add("_lead", view.Lead.ToString());//测量导联
                parameter.Add("impedance", view.Impedance.ToString());
                parameter.Add("amp", view.Amplitude.ToString());
                parameter.Add("freq", view.Frequency.ToString());
                parameter.Add("dcOffset", view.DCOffset.ToString());
                parameter.Add("passRange", view.PassRange.ToString());

                // The table attribute must also equal the viewer's CurrentSignalType, so only the
                // step group for the chosen signal type is read.
                string xpath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@table=\"{2}\"]/ProcedureItem", StandardName, Id, view.CurrentSignalType);
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);//获取测试步骤
                return ParseProcedureItems(xmlNodeList, parameter, true);
            }
        }
    }
}
