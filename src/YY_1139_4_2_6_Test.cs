/*
 * Registers controllers yy_1139_4_2_6_3 and yy_1139_4_2_6_4, each with its own viewer type and
 * empty run hooks. Neither adds a ProcedureItem override.
 */
using System;
using System.Xml;
using QuanoRa;

namespace MivoZa
{
    class TestController_YY_1139_4_2_6_3 : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_6_3(XmlDocument xmlDocument)
            :base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_6_3);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_6_3"; }
        }

        /// <summary>
        /// The empty body replaces the base PreRun without calling it.
        /// </summary>
        public override void PreRun()
        {
        }

        public override void PostRun()
        {
        }
    }
    /// <summary>
    /// It has the same shape as _6_3; only its viewer type and Id differ.
    /// </summary>
    class TestController_YY_1139_4_2_6_4 : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_6_4(XmlDocument xmlDocument)
            :base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_6_4);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_6_4"; }
        }

        public override void PreRun()
        {
        }

        public override void PostRun()
        {
        }
    }
}
