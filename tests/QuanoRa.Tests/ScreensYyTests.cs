/*
 * Each test builds YY 1079 or YY 1139 controllers from a steps document and makes cells of their
 * single grid current. It then checks the step values and description that the current column and
 * row produce. RoundTrip writes "Fail" into a cell, saves the screen and loads the result into a
 * controller built from an empty document. The loaded cell must show "Fail" with Tag 0. The last
 * test also checks that a reading emptied after loading saves no old verdict.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using MivoZa;
using Xunit;

namespace QuanoRa.Tests
{
    /// <summary>
    /// The YY 1079 and YY 1139 Pass/Fail screens: the current cell's case reaches the controller's
    /// steps, and a saved verdict loads back, judged, into a fresh screen.
    /// </summary>
    public class ScreensYyTests
    {
        /// <summary>
        /// The steps text is passed through unchanged; callers give ProcedureItems XML or an empty
        /// string.
        /// </summary>
        private static T Open<T>(string standard, string id, string procedureItems) where T : ITestController
        {
            return (T)Activator.CreateInstance(typeof(T), Stub.Document(standard, id, procedureItems));
        }

        private static DataGridViewCell Select(ITestController controller, int column, int row)
        {
            // All these screens keep their cases in one grid named dataGridView.
            DataGridView grid = (DataGridView)controller.TestViewer.Controls.Find("dataGridView", true)[0];
            grid.CurrentCell = grid[column, row];
            return grid.CurrentCell;
        }

        private static string Description(ITestController controller)
        {
            return controller.ProcedureItem[0].Description;
        }

        /// <summary>
        /// Marks the cell Fail, saves, and returns the same cell of a fresh screen loaded from the
        /// saved document.
        /// </summary>
        private static DataGridViewCell RoundTrip<T>(string standard, T saved, int column, int row) where T : ITestController
        {
            // The verdict is written before saving, so the loaded cell can show that the save
            // carried it.
            Select(saved, column, row).Value = "Fail";
            XmlDocument results = new XmlDocument();
            results.LoadXml("<Standards><Standard name=\"" + standard + "\"><TestItems/></Standard></Standards>");
            saved.SaveToDocument(results, results.SelectSingleNode("//TestItems"));
            // Built from an empty document, so the loaded verdict can come only from the saved
            // results.
            T loaded = (T)Activator.CreateInstance(typeof(T), new XmlDocument());
            Assert.True(((ITestSettingViewer)loaded.TestViewer).LoadTestResult(loaded, results, loaded.FindTestResultNode(results)));
            return Select(loaded, column, row);
        }

        private static void AssertFailLoaded(DataGridViewCell cell)
        {
            Assert.Equal("Fail", cell.Value);
            Assert.Equal(0, cell.Tag);
        }

        [Fact]
        public void LeadScreensPassTheCurrentLeadAndCase()
        {
            Ui.Run(() =>
            {
                const string yy1079 = "YY 1079:2008";
                var c8 = Open<TestController_YY_1139_4_2_8_triangle>("YY 1139:2013", "yy_1139_4_2_8_triangle",
                    "<ProcedureItems><ProcedureItem name=\"SetOutputLead\" value=\"{outputLead}, on\" description=\"{measureLead}\"/></ProcedureItems>");
                // Column 2 of row 0 gives output lead LA and measure lead I. The step value
                // "{outputLead}, on" is split at the comma into "LA" and "on".
                Select(c8, 2, 0);
                Assert.Equal(new[] { "LA", "on" }, c8.ProcedureItem[0].Value);
                Assert.Equal("I", Description(c8));
                AssertFailLoaded(RoundTrip("YY 1139:2013", c8, 2, 0));

                var c2 = Open<TestController_YY_1079_4_2_2>(yy1079, "yy_1079_4_2_2", "<ProcedureItems><ProcedureItem name=\"WaitNext\" description=\"{outputLead}\"/></ProcedureItems>");
                // Column 4 gives output lead V1.
                Select(c2, 4, 0);
                Assert.Equal("V1", Description(c2));

                // Rows are the pulse widths; a run locks the grid until PostRun.
                var c3 = Open<TestController_YY_1079_4_1_4_3>(yy1079, "yy_1079_4_1_4_3", "<ProcedureItems><ProcedureItem name=\"WaitNext\" description=\"{outputLead} {pulseWidth}\"/></ProcedureItems>");
                // Column 3 of row 2 gives lead LL and pulse width 1.
                Select(c3, 3, 2);
                Assert.Equal("LL 1", Description(c3));
                // PreRun disables the grid. PostRun comes before RoundTrip, which has to edit a
                // cell.
                c3.PreRun();
                Assert.False(c3.TestViewer.Controls.Find("dataGridView", true)[0].Enabled);
                c3.PostRun();
                AssertFailLoaded(RoundTrip(yy1079, c3, 3, 2));

                // Row 0 runs the reference group, later rows the test amplitudes.
                var g = Open<TestController_YY_1079_4_2_8_8_g>(yy1079, "yy_1079_4_2_8_8_g",
                    "<ProcedureItems testItem=\"vref\"><ProcedureItem name=\"WaitNext\" description=\"vref {amplitude}\"/></ProcedureItems>"
                    + "<ProcedureItems testItem=\"vpp\"><ProcedureItem name=\"WaitNext\" description=\"{outputLead} {measureLead} {amplitude}\"/></ProcedureItems>");
                // Row 0 takes its steps from the vref group, with amplitude 1. Row 2 takes them
                // from the vpp group, with RA, II and 2.
                Select(g, 1, 0);
                Assert.Equal("vref 1", Description(g));
                Select(g, 1, 2);
                Assert.Equal("RA II 2", Description(g));
                AssertFailLoaded(RoundTrip(yy1079, g, 1, 2));
            });
        }

        [Fact]
        public void CaseScreensPassTheCurrentColumn()
        {
            Ui.Run(() =>
            {
                var a = Open<TestController_YY_1139_4_2_7_4_a>("YY 1139:2013", "yy_1139_4_2_7_4_a", "<ProcedureItems><ProcedureItem name=\"SetAmplitude\" value=\"{amp}mV\"/></ProcedureItems>");
                // Column 3 gives an amplitude of 2, so "{amp}mV" becomes "2mV".
                Select(a, 3, 0);
                Assert.Equal(new[] { "2mV" }, a.ProcedureItem[0].Value);
                AssertFailLoaded(RoundTrip("YY 1139:2013", a, 3, 0));

                var e = Open<TestController_YY_1079_4_2_8_8_e>("YY 1079:2008", "yy_1079_4_2_8_8_e",
                    "<ProcedureItems testItem=\"vref\"><ProcedureItem name=\"WaitNext\" description=\"vref\"/></ProcedureItems>"
                    + "<ProcedureItems testItem=\"vpp\"><ProcedureItem name=\"WaitNext\" description=\"vpp\"/></ProcedureItems>");
                // Even in row 0, column 2 takes the vpp group.
                Select(e, 2, 0);
                Assert.Equal("vpp", Description(e));

                // The screens without parameters open and keep their verdict too.
                var c = Open<TestController_YY_1079_4_2_8_5_c>("YY 1079:2008", "yy_1079_4_2_8_5_c", "");
                AssertFailLoaded(RoundTrip("YY 1079:2008", c, 1, 0));
                foreach (Type type in new[] { typeof(TestController_YY_1139_4_2_4_4), typeof(TestController_YY_1139_4_2_6_3), typeof(TestController_YY_1139_4_2_6_4),
                    typeof(TestController_YY_1139_4_2_7_4_b), typeof(TestController_YY_1079_4_2_8_5_b), typeof(TestController_YY_1079_4_2_8_6_a), typeof(TestController_YY_1079_4_2_8_8_f) })
                {
                    // Each of the seven is built from an empty document. Only the label cell of
                    // row 0 is checked for its prefix.
                    var controller = (ITestController)Activator.CreateInstance(type, new XmlDocument());
                    Assert.StartsWith("符合 4.2.", Select(controller, 1, 0).OwningRow.Cells[0].Value.ToString());
                }
            });
        }

        [Fact]
        public void LoadedReadingsAreJudgedAndAnEmptiedOneSavesNoOldVerdict()
        {
            Ui.Run(() =>
            {
                const string yy1139 = "YY 1139:2013";
                var saved = Open<TestController_YY_1139_4_2_7_3>(yy1139, "yy_1139_4_2_7_3", "");
                // Row 0 passes from 19 to 21.
                Select(saved, 1, 0).Value = "30";
                XmlDocument results = new XmlDocument();
                results.LoadXml("<Standards><Standard name=\"" + yy1139 + "\"><TestItems/></Standard></Standards>");
                saved.SaveToDocument(results, results.SelectSingleNode("//TestItems"));
                var loaded = Open<TestController_YY_1139_4_2_7_3>(yy1139, "yy_1139_4_2_7_3", "");
                Assert.True(((ITestSettingViewer)loaded.TestViewer).LoadTestResult(loaded, results, loaded.FindTestResultNode(results)));
                DataGridViewCell cell = Select(loaded, 1, 0);
                Assert.Equal(0, cell.Tag);

                // Once the loaded reading is emptied, the resave writes verdict1 as "True" rather
                // than the earlier failing verdict.
                cell.Value = "";
                XmlDocument resaved = new XmlDocument();
                resaved.LoadXml("<Standards><Standard name=\"" + yy1139 + "\"><TestItems/></Standard></Standards>");
                loaded.SaveToDocument(resaved, resaved.SelectSingleNode("//TestItems"));
                Assert.Equal("True", ((XmlElement)resaved.SelectSingleNode("//Result")).GetAttribute("verdict1"));
            });
        }
    }
}
