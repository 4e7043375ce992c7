/*
 * Registers test item yy_1139_4_2_13_1 with its viewer type and empty run hooks, and adds no
 * ProcedureItem override of its own.
 */
using System;
using System.Xml;
using QuanoRa;

namespace MivoZa
{
    class TestController_YY_1139_4_2_13_1 : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_13_1(XmlDocument xmlDocument)
            :base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_13_1);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_13_1"; }
        }

        public override void PreRun()
        {
        }

        public override void PostRun()
        {
        }
    }
}
