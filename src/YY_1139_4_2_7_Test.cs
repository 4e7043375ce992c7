/*
 * Defines seven yy_1139_4_2_7 controllers that all follow one pattern. Each constructor records a
 * viewer type, and each ProcedureItem getter copies chosen viewer values into a string dictionary.
 * The getter then selects ProcedureItem nodes for its Id and passes both to ParseProcedureItems.
 * Items _2_a, _2_b1, _2_b2, _2_c and _2_d also filter the ProcedureItems group by the viewer's
 * IsRef flag. _1 and _2_e read every group under their TestItem.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using QuanoRa;

namespace MivoZa
{
    class TestController_YY_1139_4_2_7_1 : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_7_1(XmlDocument xmlDocument)
            :base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_7_1);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_7_1"; }
        }

        /// <summary>
        /// Every controller here leaves PreRun and PostRun empty, so the base versions of these
        /// hooks are replaced and never called.
        /// </summary>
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
                // The viewer must be a TestSettingViewer_YY_1139_4_2_7_1; otherwise the cast
                // returns null and reading Amplitude throws NullReferenceException.
                TestSettingViewer_YY_1139_4_2_7_1 viewer = this.viewer as TestSettingViewer_YY_1139_4_2_7_1;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                // Four numeric settings are passed as strings from ToString, so fractional values
                // follow the current culture's decimal separator.
                parameters.Add("amplitude", viewer.Amplitude.ToString());
                parameters.Add("fullScale", viewer.FullScale.ToString());
                parameters.Add("gain", viewer.Gain.ToString());
                parameters.Add("tolerance", viewer.Tolerance.ToString());

                // There is no attribute filter here, so the ProcedureItem nodes of every
                // ProcedureItems group under yy_1139_4_2_7_1 are included.
                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlProcedureItems, parameters, true);
            }
        }

    }

    class TestController_YY_1139_4_2_7_2_a : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_7_2_a(XmlDocument xmlDocument)
            :base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_7_2_a);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_7_2_a"; }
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
                // The viewer must be a TestSettingViewer_YY_1139_4_2_7_2_a for OutputLead and
                // MeasureLead to be read.
                TestSettingViewer_YY_1139_4_2_7_2_a viewer = this.viewer as TestSettingViewer_YY_1139_4_2_7_2_a;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                // Both leads are added as the viewer returns them, without ToString, so they are
                // strings.
                parameters.Add("lead", viewer.OutputLead);
                parameters.Add("measureLead", viewer.MeasureLead);
                // The flag is captured once and formatted into @ref as "True" or "False".
                bool isref = viewer.IsRef;
                // With IsRef false only ProcedureItems[@ref="False"] is read, and a document with
                // no such group yields an empty node list.
                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@ref=\"{2}\"]/ProcedureItem", StandardName, Id, isref);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlProcedureItems, parameters, true);
            }
        }
    }

    class TestController_YY_1139_4_2_7_2_b1 : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_7_2_b1(XmlDocument xmlDocument)
            :base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_7_2_b1);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_7_2_b1"; }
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
                // It mirrors _2_a: the same lead keys and IsRef filter, but with its own viewer
                // type and Id.
                TestSettingViewer_YY_1139_4_2_7_2_b1 viewer = this.viewer as TestSettingViewer_YY_1139_4_2_7_2_b1;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("lead", viewer.OutputLead);
                parameters.Add("measureLead", viewer.MeasureLead);
                bool isref = viewer.IsRef;
                // The same ref filter applies, so the XML for b1 needs groups marked "True" and
                // "False" to cover both viewer states.
                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@ref=\"{2}\"]/ProcedureItem", StandardName, Id, isref);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlProcedureItems, parameters, true);
            }
        }
    }

    class TestController_YY_1139_4_2_7_2_b2 : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_7_2_b2(XmlDocument xmlDocument)
            :base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_7_2_b2);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_7_2_b2"; }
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
                // It mirrors _2_b1 with its own viewer type; Id "yy_1139_4_2_7_2_b2" is what
                // selects its TestItem.
                TestSettingViewer_YY_1139_4_2_7_2_b2 viewer = this.viewer as TestSettingViewer_YY_1139_4_2_7_2_b2;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("lead", viewer.OutputLead);
                parameters.Add("measureLead", viewer.MeasureLead);
                bool isref = viewer.IsRef;
                // Only the group whose @ref equals the formatted IsRef is parsed for b2.
                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@ref=\"{2}\"]/ProcedureItem", StandardName, Id, isref);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlProcedureItems, parameters, true);
            }
        }
    }

    class TestController_YY_1139_4_2_7_2_c : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_7_2_c(XmlDocument xmlDocument)
            :base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_7_2_c);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_7_2_c"; }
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
                // This cast requires a TestSettingViewer_YY_1139_4_2_7_2_c, or reading OutputLead
                // on the null result throws.
                TestSettingViewer_YY_1139_4_2_7_2_c viewer = this.viewer as TestSettingViewer_YY_1139_4_2_7_2_c;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("lead", viewer.OutputLead);
                parameters.Add("measureLead", viewer.MeasureLead);
                bool isref = viewer.IsRef;
                // IsRef true gives ProcedureItems[@ref="True"] under TestItem yy_1139_4_2_7_2_c.
                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@ref=\"{2}\"]/ProcedureItem", StandardName, Id, isref);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlProcedureItems, parameters, true);
            }
        }
    }

    class TestController_YY_1139_4_2_7_2_d : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_7_2_d(XmlDocument xmlDocument)
            :base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_7_2_d);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_7_2_d"; }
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
                TestSettingViewer_YY_1139_4_2_7_2_d viewer = this.viewer as TestSettingViewer_YY_1139_4_2_7_2_d;
                // The dictionary stays empty for _2_d; only IsRef is read from the viewer.
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                // A null cast result from a viewer of another type would throw on this read.
                bool isref = viewer.IsRef;
                // The ref filter is kept even though no parameters are sent.
                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@ref=\"{2}\"]/ProcedureItem", StandardName, Id, isref);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlProcedureItems, parameters, true);
            }
        }
    }

    class TestController_YY_1139_4_2_7_2_e : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_7_2_e(XmlDocument xmlDocument)
            :base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_7_2_e);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_7_2_e"; }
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
                // This item reads no settings from the viewer.
                QuanoRa.ViewerBase viewer = this.viewer;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                // Every ProcedureItem under yy_1139_4_2_7_2_e is read, with an empty parameter
                // dictionary.
                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlProcedureItems, parameters, true);
            }
        }
    }

}
