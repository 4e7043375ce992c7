/*
 * Drives test item yy_9706_247_201_15_4_3_101_1. It parses every ProcedureItem under its TestItem
 * with an empty parameter set and forwards each counter tick to its settings viewer. It inherits
 * both run hooks from the base class.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using QuanoRa;

namespace MivoZa
{
    public class TestController_YY_9706_247_15_4_3_101_1 : TestController_YY_9706_247
    {
        public TestController_YY_9706_247_15_4_3_101_1(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_9706_247_15_4_3_101_1);
        }

        protected override String Id
        {
            // The XML TestItem must use this id, which includes a 201 segment not present in the
            // class name.
            get { return "yy_9706_247_201_15_4_3_101_1"; }
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                QuanoRa.ViewerBase viewer = this.viewer;
                Dictionary<string, string> parameters = new Dictionary<string, string>();

                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlProcedureItems, parameters, true);
            }
        }

        /// <summary>
        /// TestViewer must be a TestSettingViewer_YY_9706_247_15_4_3_101_1; the elapsed seconds
        /// from the counter event go to SetNextItem.
        /// </summary>
        public override void onCounterTimeTick(Object sender, AssistantCounterEventArgs e)
        {
            (this.TestViewer as TestSettingViewer_YY_9706_247_15_4_3_101_1).SetNextItem(e.timeInSeconds);
        }
    }
}
