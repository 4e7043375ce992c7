/*
 * Each test builds a clause's controller from a one-step or two-group steps document and sets
 * readings in the channel grids. It then checks the filled description and values of the first
 * step. RoundTrip saves the screen into a results skeleton and loads it into a controller built
 * from an empty document. The reading and its Tag then show how the loaded screen judged it: Tag 0
 * for a failed reading and Tag 1 for a passed one, as the tests' limits show. The last test drives
 * the amplitude table directly on a bare grid.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using MivoZa;
using Xunit;

namespace QuanoRa.Tests
{
    /// <summary>
    /// The YY 9706.247 screens of 12.4.4.101 digital and 102 to 108: the selected channel and row
    /// reach the controller's steps, and a saved result loads back, judged, into a fresh screen.
    /// </summary>
    public class ScreensYy247Tests
    {
        /// <summary>
        /// Used both in the controller's document and as the name of the results document's
        /// Standard element.
        /// </summary>
        private const string Standard = "YY 9706.247:2021";

        /// <summary>
        /// A controller of the clause with one step whose description is the given text.
        /// </summary>
        private static T Open<T>(string id, string description) where T : ITestController
        {
            // The description goes into an attribute without escaping, so it must not contain
            // quotes, '<' or '&'.
            string steps = "<ProcedureItems><ProcedureItem name=\"WaitNext\" description=\"" + description + "\"/></ProcedureItems>";
            return (T)Activator.CreateInstance(typeof(T), Stub.Document(Standard, id, steps));
        }

        /// <summary>
        /// Selects the channel's tab and the row's data cell.
        /// </summary>
        private static DataGridViewCell Select(ITestController controller, int channel, int row)
        {
            ((TabControl)controller.TestViewer.Controls.Find("tabControlLead", true)[0]).SelectedIndex = channel;
            // Grids are numbered from 1, so channel 0 is dataGridViewCH1. Column 1 holds the data
            // and column 0 the label.
            DataGridView grid = (DataGridView)controller.TestViewer.Controls.Find("dataGridViewCH" + (channel + 1), true)[0];
            grid.CurrentCell = grid[1, row];
            return grid.CurrentCell;
        }

        private static string Description(ITestController controller)
        {
            return controller.ProcedureItem[0].Description;
        }

        /// <summary>
        /// Saves the screen and loads the result into a fresh screen of the same clause.
        /// </summary>
        private static T RoundTrip<T>(T saved) where T : ITestController
        {
            XmlDocument results = new XmlDocument();
            // The screen writes under TestItems, the only node that SaveToDocument is given.
            results.LoadXml("<Standards><Standard name=\"" + Standard + "\"><TestItems/></Standard></Standards>");
            saved.SaveToDocument(results, results.SelectSingleNode("//TestItems"));
            // Built from an empty document, so everything the screen shows after LoadTestResult
            // must come from the saved results.
            T loaded = (T)Activator.CreateInstance(typeof(T), new XmlDocument());
            Assert.True(((ITestSettingViewer)loaded.TestViewer).LoadTestResult(loaded, results, loaded.FindTestResultNode(results)));
            return loaded;
        }

        [Fact]
        public void VrefScreensPassTheirRowAndJudgeReadingsAgainstVref()
        {
            Ui.Run(() =>
            {
                // The type filter picks the steps of the selected row: with impedance below Vref.
                string groups = "<ProcedureItems type=\"vref\"><ProcedureItem name=\"WaitNext\" description=\"vref\"/></ProcedureItems>"
                    + "<ProcedureItems type=\"vpp\"><ProcedureItem name=\"SetDCOffset\" value=\"{dcoffset}mV\" description=\"{lead} {amplitude} {testLeadText} {passRange}\"/></ProcedureItems>";
                var c102 = new TestController_YY_9706_247_12_4_4_102(Stub.Document(Standard, "yy_9706_247_201_12_4_4_102", groups));
                // Before any row is selected, the steps come from the vref group.
                Assert.Equal("vref", Description(c102));
                // In channel 1, row 0 takes the Vref reading 2 and row 2 the reading 1.8.
                // Selecting row 2 switches to the vpp group, whose {dcoffset} becomes 300.
                Select(c102, 1, 0).Value = "2";
                Select(c102, 1, 2).Value = "1.8";
                Assert.Equal(new[] { "300mV" }, c102.ProcedureItem[0].Value);
                Assert.Equal("V1 2 通道 2 (V1+，V2-) 0.94", Description(c102));
                DataGridViewCell loaded = Select(RoundTrip(c102), 1, 2);
                Assert.Equal("1.8", loaded.Value);
                // The reading 1.8 loads back with Tag 0.
                Assert.Equal(0, loaded.Tag);

                var b = Open<TestController_YY_9706_247_12_4_4_108_b>("yy_9706_247_201_12_4_4_108_b", "{frequency} {amplitude} {lead}{passText}");
                // With Vref 1, the reading 1.4 is exactly 140 %, the upper edge of the band, and
                // loads back passed with Tag 1.
                Select(b, 2, 0).Value = "1";
                Select(b, 2, 1).Value = "1.4";
                Assert.Equal("0.67 1 V3测量通道 3 (V3+，V4-)，验证振幅在 Vref 的 70% 到 140% 之间。", Description(b));
                Assert.Equal(1, Select(RoundTrip(b), 2, 1).Tag);

                // An infant device raises the lower limit from 70 % to 80 % of Vref.
                var c = Open<TestController_YY_9706_247_12_4_4_108_c>("yy_9706_247_201_12_4_4_108_c", "{pulseWidth} {amplitude} {lead}{passText}");
                ((CheckBox)c.TestViewer.Controls.Find("checkSupportBaby", true)[0]).Checked = true;
                // With Vref 2, the reading 1.5 is 75 %, under the 80 % infant limit, so it loads
                // back with Tag 0.
                Select(c, 0, 0).Value = "2";
                Select(c, 0, 1).Value = "1.5";
                Assert.Equal("40 1 RA测量通道 1 (RA+，LA-)，验证振幅在 Vref 的 80% 到 110% 之间。", Description(c));
                Assert.Equal(0, Select(RoundTrip(c), 0, 1).Tag);
            });
        }

        [Fact]
        public void LimitScreensPassTheirChannelsAndJudgeReadingsAgainstLimits()
        {
            Ui.Run(() =>
            {
                // 104: the band is the test amplitude ± 10 %.
                var c104 = Open<TestController_YY_9706_247_12_4_4_104>("yy_9706_247_201_12_4_4_104", "{amplitude} {lead} {testLeadText} {passMin} {passMax}");
                // With a test amplitude of 2, the band is 1.8 to 2.2. The reading 2.3 is above it
                // and loads back with Tag 0.
                Select(c104, 1, 2).Value = "2.3";
                Assert.Equal("2 V1 通道 2 (V1+，V2-) 1.8 2.2", Description(c104));
                Assert.Equal(0, Select(RoundTrip(c104), 1, 2).Tag);

                // 107: the rows of a channel's tab are the two other channels.
                var c107 = Open<TestController_YY_9706_247_12_4_4_107>("yy_9706_247_201_12_4_4_107", "{amplitude} {lead} {outputLeadText}/{testLeadText} {passMax}");
                // The reading 0.2 equals {passMax} 0.2 and still passes with Tag 1, so the limit
                // includes its end.
                Select(c107, 0, 1).Value = "0.2";
                Assert.Equal("5 RA 通道 1 (RA+，LA-)/通道 3 (V3+，V4-) 0.2", Description(c107));
                Assert.Equal(1, Select(RoundTrip(c107), 0, 1).Tag);

                // 108 a): each row has its own limit; 0.2 fails the 0.1 mV displacement limit.
                var a = Open<TestController_YY_9706_247_12_4_4_108_a>("yy_9706_247_201_12_4_4_108_a", "{amplitude} {lead} {testLeadText}|{passText}");
                // Row 0's limit is 0.1, so 0.2 fails with Tag 0. Row 1's limit is 0.3, so the same
                // 0.2 passes with Tag 1.
                Select(a, 2, 0).Value = "0.2";
                Select(a, 2, 1).Value = "0.2";
                Assert.Equal("3 V3 通道 3 (V3+，V4-)|测量通道 3 (V3+，V4-)，验证脉冲后的斜率不大于 0.3 mV/s。", Description(a));
                var loaded = RoundTrip(a);
                Assert.Equal(0, Select(loaded, 2, 0).Tag);
                Assert.Equal(1, Select(loaded, 2, 1).Tag);
            });
        }

        [Fact]
        public void DigitalScreenRunsItsTenMillivoltRow()
        {
            Ui.Run(() =>
            {
                // The placeholder {ampitude} is used as written. Only selecting row 3 puts 10 into
                // the description.
                var digital = Open<TestController_YY_9706_247_12_4_4_101_digital>("yy_9706_247_201_12_4_4_101_digital", "{ampitude} {lead}");
                Select(digital, 0, 3);
                Assert.Equal("10 RA", Description(digital));
            });
        }

        [Fact]
        public void PacingScreenWithTheLabelColumnCurrentGivesTheDefaultPacing()
        {
            Ui.Run(() =>
            {
                var c = Open<TestController_YY_9706_247_12_4_4_109_visible>("yy_9706_247_201_12_4_4_109_visible", "{pacingAmplitude} {pacingDuration}");
                DataGridView grid = (DataGridView)c.TestViewer.Controls.Find("dataGridViewCH1", true)[0];
                // Column 0 is the label column. With it current, the description shows the default
                // pacing amplitude 0.5 and duration 0.
                grid.CurrentCell = grid[0, 0];
                Assert.Equal("0.5 0", Description(c));
            });
        }

        [Fact]
        public void AmplitudeTableTurnsGreenWhenEveryReadingPasses()
        {
            Ui.Run(() =>
            {
                // No new-row line is added, so the grid holds just the five rows the table
                // creates.
                DataGridView grid = new DataGridView { AllowUserToAddRows = false };
                var table = new Table247_12_4_4_101(grid);
                // Five row labels, five column headers with an empty first header over the label
                // column, and five column names.
                table.InitTable(true, new[] { "Amp 0.5 mV", "Amp 1 mV", "Amp 2 mV", "Amp 10 mV", "Amp 5 mV" },
                    new[] { "", "DC 0 mV", "DC 300 mV", "DC -300 mV", "DC 100 mV" }, new[] { "c0", "c1", "c2", "c3", "c4" });
                for (int row = 0; row < 5; row++)
                {
                    for (int column = 1; column < 5; column++)
                    {
                        // Every data cell in columns 1 to 4 gets its row's own amplitude, so every
                        // reading matches.
                        grid[column, row].Value = table.GetAmplitude(row).ToString();
                    }
                }
                table.UpdateAllData();
                // After UpdateAllData judges all cells, the text turns green.
                Assert.Equal(System.Drawing.Color.Green, table.TextColor);
            });
        }
    }
}
