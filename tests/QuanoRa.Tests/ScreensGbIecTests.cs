/*
 * Drives GB, IEC and YY measurement screens inside Ui.Run. Each test builds a controller from a
 * Stub.Document standard, changes its DataGridView by setting CurrentCell or cell values, and
 * checks either the resulting ProcedureItem or the saved verdicts. The step templates are
 * ProcedureItems XML whose {placeholders} the tests expect to be filled from the screen, and whose
 * signal or testItem attributes choose which group applies. Round-trip tests save one controller
 * and load the result into a second one built from the same standard, then read each cell's Tag as
 * its verdict, where 0 means the value failed.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using MivoZa;
using Xunit;

namespace QuanoRa.Tests
{
    public class ScreensGbIecTests
    {
        /// <summary>
        /// Searches all nested child controls and takes the first match, so a wrong name throws
        /// IndexOutOfRangeException and a control that is not a grid throws InvalidCastException.
        /// </summary>
        private static DataGridView Grid(ITestController controller, string name)
        {
            return (DataGridView)controller.TestViewer.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Saves the first controller's screen and loads the result into the second's.
        /// </summary>
        private static void SaveAndLoad(ITestController saved, ITestController loaded)
        {
            XmlDocument results = new XmlDocument();
            // The skeleton holds one Standard named after the saved controller, with an empty
            // TestItems node that SaveToDocument fills.
            results.LoadXml("<Standards><Standard name=\"" + saved.StandardName + "\"><TestItems/></Standard></Standards>");
            saved.SaveToDocument(results, results.SelectSingleNode("//TestItems"));
            // Asserting the load's return value makes a missing or mismatched result node fail
            // here rather than in the later cell checks.
            Assert.True(((ITestSettingViewer)loaded.TestViewer).LoadTestResult(loaded, results, loaded.FindTestResultNode(results)));
        }

        [Fact]
        public void DriftScreenPicksStepsBySignalAndFillsThem()
        {
            // The vref group fills its value and description from screen placeholders, and the vpp
            // group puts three placeholders into a comma-separated value that becomes three Value
            // entries.
            const string steps =
                "<ProcedureItems signal=\"vref\"><ProcedureItem name=\"SetAmplitude\" value=\"{ampitude}\" description=\"{frequency} {lead} {testLead} {passRange} {dcOffset} {impedanceMode}\"/></ProcedureItems>" +
                "<ProcedureItems signal=\"vpp\"><ProcedureItem name=\"SetDCOffset\" value=\"{dcOffset}, {impedanceMode}, {frequency}\"/></ProcedureItems>";
            Ui.Run(() =>
            {
                var controller = new TestController_GB_9706_227_201_12_1_101_3(Stub.Document("GB 9706.227:2021", "gb_9706_227_201_12_1_101_3", steps));
                // Single() requires exactly one step, so only the vref group may apply to the
                // screen as first shown.
                ProcedureItem item = controller.ProcedureItem.Single();
                Assert.Equal(new[] { "3.2" }, item.Value);
                // The expected description holds the six placeholders in the order they appear in
                // the template.
                Assert.Equal("0.67 RA II 2.56 0 Off", item.Description);

                DataGridView grid = Grid(controller, "dataGridViewRA");
                // Selecting column 3 of row 1 must switch the screen to the vpp group, which
                // splits into the offset, impedance and frequency values checked below.
                grid.CurrentCell = grid[3, 1];
                Assert.Equal(new[] { "-300", "On", "40" }, controller.ProcedureItem.Single().Value);
            });
        }

        [Fact]
        public void DriftResultsLoadBackWithTheirVerdicts()
        {
            Ui.Run(() =>
            {
                XmlDocument standard = Stub.Document("IEC 60601-2-27:2011", "iec_60601_2_27_201_12_1_101_3", "");
                var saved = new TestController_IEC_60601_2_27_201_12_1_101_3(standard);
                DataGridView grid = Grid(saved, "dataGridViewLA");
                // Column 1 holds the reference Vref and column 2 the measured value in the first
                // row.
                grid[1, 0].Value = "1";
                grid[2, 0].Value = "0.5";

                // A second controller on the same standard document gives the load a fresh screen,
                // so the values below can only come from the saved XML.
                var loaded = new TestController_IEC_60601_2_27_201_12_1_101_3(standard);
                SaveAndLoad(saved, loaded);
                DataGridView loadedGrid = Grid(loaded, "dataGridViewLA");
                Assert.Equal("0.5", loadedGrid[2, 0].Value);
                // 0.5 is not above 80% of the Vref 1.
                Assert.Equal(0, (int)loadedGrid[2, 0].Tag);
            });
        }

        [Fact]
        public void SyncPulseScreenTakesAmplitudeAndWidthFromTheCell()
        {
            const string steps = "<ProcedureItems><ProcedureItem name=\"SetQRSDuration\" value=\"{qrsDuration}\" description=\"{amplitude}\"/></ProcedureItems>";
            Ui.Run(() =>
            {
                // The template's placeholders are expected to become the width and amplitude of
                // the currently selected cell.
                var controller = new TestController_IEC_60601_2_27_201_12_1_101_14_paediatric(Stub.Document("IEC 60601-2-27:2011", "iec_60601_2_27_201_12_1_101_14_paediatric", steps));
                DataGridView grid = Grid(controller, "dataGridView");
                grid.CurrentCell = grid[2, 0];
                ProcedureItem item = controller.ProcedureItem.Single();
                Assert.Equal(new[] { "40" }, item.Value);
                Assert.Equal("5", item.Description);
            });
        }

        [Fact]
        public void SyncPulseDelaysLoadBackWithTheirVerdicts()
        {
            Ui.Run(() =>
            {
                XmlDocument standard = Stub.Document("GB 9706.227:2021", "gb_9706_227_201_12_1_101_14_adult", "");
                var saved = new TestController_GB_9706_227_201_12_1_101_14_adult(standard);
                DataGridView grid = Grid(saved, "dataGridView");
                // Row 1 gets 35 in column 1 and 36 in column 2; the test expects the first to pass
                // (Tag 1) and the second to fail (Tag 0) after reloading.
                grid[1, 1].Value = "35";
                grid[2, 1].Value = "36";

                var loaded = new TestController_GB_9706_227_201_12_1_101_14_adult(standard);
                SaveAndLoad(saved, loaded);
                DataGridView loadedGrid = Grid(loaded, "dataGridView");
                Assert.Equal("36", loadedGrid[2, 1].Value);
                Assert.Equal(1, (int)loadedGrid[1, 1].Tag);
                Assert.Equal(0, (int)loadedGrid[2, 1].Tag);
            });
        }

        [Fact]
        public void FrequencyResponseScreenPicksTheTestByColumn()
        {
            // Two single-step groups keyed by testItem; the selected column decides which one is
            // active.
            const string steps = "<ProcedureItems testItem=\"A\"><ProcedureItem name=\"A\"/></ProcedureItems><ProcedureItems testItem=\"B\"><ProcedureItem name=\"B\"/></ProcedureItems>";
            Ui.Run(() =>
            {
                var controller = new TestController_YY_0782_51_107_1_1_1_D(Stub.Document("YY 0782:2010", "yy_0782_51_107_1_1_1_D", steps));
                // The first group is expected before any cell is selected.
                Assert.Equal("A", controller.ProcedureItem.Single().Name);
                DataGridView grid = Grid(controller, "dataGridView");
                grid.CurrentCell = grid[2, 0];
                Assert.Equal("B", controller.ProcedureItem.Single().Name);
            });
        }

        [Fact]
        public void PulseResponseLoadsBackFailingAboveTheReference()
        {
            Ui.Run(() =>
            {
                XmlDocument standard = Stub.Document("YY 0782:2010", "yy_0782_51_107_1_1_1_E", "");
                var saved = new TestController_YY_0782_51_107_1_1_1_E(standard);
                DataGridView grid = Grid(saved, "dataGridView");
                // The measured 2.1 against a reference of 2 is 2.1 / 2 = 105%.
                grid[1, 0].Value = "2";
                grid[2, 0].Value = "2.1";

                var loaded = new TestController_YY_0782_51_107_1_1_1_E(standard);
                SaveAndLoad(saved, loaded);
                DataGridView loadedGrid = Grid(loaded, "dataGridView");
                Assert.Equal("2.1", loadedGrid[2, 0].Value);
                // E allows 90% to 100% of A, so 105% fails.
                Assert.Equal(0, (int)loadedGrid[2, 0].Tag);
            });
        }

        [Fact]
        public void Gb225TwinFillsItsStepsFromTheIecScreen()
        {
            const string steps = "<ProcedureItems><ProcedureItem name=\"SetSpecialWave251\" value=\"{cal}\" description=\"{checkCondition}\"/></ProcedureItems>";
            Ui.Run(() =>
            {
                var controller = new TestController_GB_9706_225_201_12_4_107_1_2(Stub.Document("GB 9706.225:2021", "gb_9706_225_201_12_4_107_1_2", steps));
                // The concrete viewer type exposes Selected and TestString, which the step's {cal}
                // and {checkCondition} are expected to match.
                var screen = (TestSettingViewer_GB_9706_225_201_12_4_107_1_2)controller.TestViewer;
                ProcedureItem item = controller.ProcedureItem.Single();
                Assert.Equal(new[] { screen.Selected }, item.Value);
                Assert.Equal(screen.TestString, item.Description);
            });
        }

        [Fact]
        public void Gb225SineTableTakesTheOffsetFromItsColumn()
        {
            Ui.Run(() =>
            {
                // The grid is placed in a form that is disposed at the end, and the table is built
                // and initialised on it without a controller.
                var form = new Form();
                var grid = new DataGridView();
                form.Controls.Add(grid);
                var table = new Table225_103_sine(OutputLead.RA, grid, 0.1);
                table.InitTable(true);
                // Column 3 is expected to map to an offset of +300 and column 4 to −300,
                // regardless of the row.
                grid.CurrentCell = grid[3, 0];
                Assert.Equal(300, table.DCOffset);
                grid.CurrentCell = grid[4, 1];
                Assert.Equal(-300, table.DCOffset);
                form.Dispose();
            });
        }

        [Fact]
        public void ClearedAspectScreenSavesNoFailVerdicts()
        {
            Ui.Run(() =>
            {
                var controller = new TestController_GB_9706_227_201_12_1_101_16_aspect(Stub.Document("GB 9706.227:2021", "gb_9706_227_201_12_1_101_16_aspect", ""));
                ((ITestSettingViewer)controller.TestViewer).ClearAll();
                XmlDocument results = new XmlDocument();
                results.LoadXml("<Standards><Standard name=\"GB 9706.227:2021\"><TestItems/></Standard></Standards>");
                controller.SaveToDocument(results, results.SelectSingleNode("//TestItems"));
                // The query matches every attribute on any Result element whose local name starts
                // with "verdict".
                XmlNodeList verdicts = results.SelectNodes("//Result/@*[starts-with(local-name(), 'verdict')]");
                // NotEmpty is checked first because Assert.All passes on an empty list, which
                // would let a save that writes no verdicts go unnoticed.
                Assert.NotEmpty(verdicts.Cast<XmlAttribute>());
                Assert.All(verdicts.Cast<XmlAttribute>(), verdict => Assert.Equal("True", verdict.Value));
            });
        }
    }
}
