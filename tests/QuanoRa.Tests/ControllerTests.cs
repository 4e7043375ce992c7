/*
 * Tests that a controller fills the procedure steps from its screen's values, and that a saved
 * grid result loads back into a new screen. Steps gives three items covering a trimmed value, a
 * comma-split value with an alarm, and a step with no value.
 */
using System.Xml;
using MivoZa;
using Xunit;

namespace QuanoRa.Tests
{
    public class ControllerTests
    {
        /// <summary>
        /// {missing} is a placeholder that no screen supplies, so it must survive substitution
        /// unchanged.
        /// </summary>
        private const string Steps =
            "<ProcedureItems>" +
            "<ProcedureItem name=\"SetDCOffset\" value=\" {dcOffset}mV \" description=\"offset {dcOffset}, {missing}\"/>" +
            "<ProcedureItem name=\"SetOutputLead\" value=\"RA, on\" alarm=\"{dcOffset}\"/>" +
            "<ProcedureItem name=\"WaitNext\"/>" +
            "</ProcedureItems>";

        [Fact]
        public void ProcedureItemSubstitutesTheScreensValuesStepForStep()
        {
            // Stub.Document builds the standard's document around these steps.
            var controller = Ui.Run(() => new TestController_GB_9706_225_201_12_4_102_4(Stub.Document("GB 9706.225:2021", "gb_9706_225_201_12_4_102_4", Steps)));
            int dcOffset = Ui.Run(() => ((TestSettingViewer_GB_9706_225_201_12_4_102_4)controller.TestViewer).DCOffset);
            ProcedureItem[] items = Ui.Run(() => controller.ProcedureItem);

            Assert.Equal(3, items.Length);
            // Value is trimmed around the substituted text: if DCOffset were 300, " {dcOffset}mV "
            // would give "300mV".
            Assert.Equal(new[] { dcOffset + "mV" }, items[0].Value);
            Assert.Equal("offset " + dcOffset + ", {missing}", items[0].Description);
            // A comma-separated value is split, and each part is trimmed.
            Assert.Equal(new[] { "RA", "on" }, items[1].Value);
            Assert.Equal(dcOffset.ToString(), items[1].Alarm);
            // A step with no value attribute yields an empty array, not an array holding "".
            Assert.Empty(items[2].Value);
        }

        [Fact]
        public void DefaultProcedureItemKeepsPlaceholdersWithoutValues()
        {
            // This 1139 clause's controller supplies no screen values, so placeholders stay as
            // written.
            ProcedureItem[] items = Ui.Run(() => new TestController_YY_1139_4_2_13_1(Stub.Document("YY 1139:2013", "yy_1139_4_2_13_1", Steps)).ProcedureItem);

            Assert.Equal(3, items.Length);
            Assert.Equal(new[] { "{dcOffset}mV" }, items[0].Value);
        }

        [Fact]
        public void SavedResultLoadsBackIntoAFreshScreen()
        {
            Ui.Run(() =>
            {
                // Empty steps, since only the result table is exercised.
                XmlDocument standard = Stub.Document("IEC 60601-2-25:2011", "iec_60601_2_25_201_12_4_107_1_1_1_B", "");
                var saved = new TestController_IEC_60601_2_25_201_12_4_107_1_1_1_B(standard);
                var grid = (System.Windows.Forms.DataGridView)saved.TestViewer.Controls.Find("dataGridView", true)[0];
                grid.Rows[0].Cells[1].Value = "1.23";

                XmlDocument results = new XmlDocument();
                results.LoadXml("<Standards><Standard name=\"IEC 60601-2-25:2011\"><TestItems/></Standard></Standards>");
                saved.SaveToDocument(results, results.SelectSingleNode("//TestItems"));

                var loaded = new TestController_IEC_60601_2_25_201_12_4_107_1_1_1_B(standard);
                ((ITestSettingViewer)loaded.TestViewer).LoadTestResult(loaded, results, loaded.FindTestResultNode(results));
                var loadedGrid = (System.Windows.Forms.DataGridView)loaded.TestViewer.Controls.Find("dataGridView", true)[0];
                Assert.Equal("1.23", loadedGrid.Rows[0].Cells[1].Value);
            });
        }
    }
}
