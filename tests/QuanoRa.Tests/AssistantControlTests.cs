/*
 * UI tests that drive the shared AssistantControl the way a tester would, reaching every control
 * through Ui.Run. Each test picks a standard and a clause, optionally edits the screen, then
 * starts a run. It answers Next until the Run button is enabled again, and checks either the
 * device calls logged by Stub or the screen state. The last test saves results, reloads them into
 * a new control and builds the report and spec pages from them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MivoZa;
using Xunit;

namespace QuanoRa.Tests
{
    public class AssistantControlTests
    {
        /// <summary>
        /// Each call returns the first AssistantControl on the shared form, so all tests act on one
        /// control and see what earlier tests left on it.
        /// </summary>
        private static AssistantControl Main
        {
            get { return Ui.Run(() => Ui.Form.Controls.OfType<AssistantControl>().First()); }
        }

        /// <summary>
        /// Searches all descendants by name and takes the first match; with no match the empty
        /// array makes [0] throw IndexOutOfRangeException.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Picks a standard and the clause whose caption starts with the clause number, as the
        /// tester does, and returns the clause's screen.
        /// </summary>
        private static UserControl Select(AssistantControl control, string standard, string clause)
        {
            return Ui.Run(() =>
            {
                // Selecting the standard first refills the clause list that the next lines search.
                Find<ComboBox>(control, "comboStandard").SelectedItem = standard;
                ListBox clauses = Find<ListBox>(control, "listClauses");
                // The trailing space stops "201.12.4.102.4" from also matching a caption such as
                // "201.12.4.102.40 …"; First throws if no caption matches.
                clauses.SelectedItem = clauses.Items.Cast<ITestController>().First(c => c.Caption.StartsWith(clause + " "));
                // Selecting the list item sets CurrentController, whose viewer is the clause's
                // screen.
                return control.CurrentController.TestViewer;
            });
        }

        private static void WaitForNext(AssistantControl control)
        {
            // Polls until Next is enabled, meaning the run is waiting at a step for the tester.
            Ui.WaitFor(() => Ui.Run(() => Find<Button>(control, "btnNext").Enabled));
        }

        private static void WaitForEnd(AssistantControl control)
        {
            // Run becomes enabled again only when the run has finished or been stopped.
            Ui.WaitFor(() => Ui.Run(() => Find<Button>(control, "btnRun").Enabled));
        }

        [Fact]
        public void RunTellsTheDeviceTheScreensValueAndNextFinishesIt()
        {
            AssistantControl control = Main;
            UserControl screen = Select(control, "GB 9706.225:2021", "201.12.4.102.4");
            // This value must reach the device unchanged, as SECGSetDCOffset(500) in the expected
            // log.
            Ui.Run(() => Find<NumericUpDown>(screen, "numDCOffset").Value = 500);
            // Started after the screen is edited, so only calls made from Run onward are compared.
            string log = Stub.StartLog();

            Ui.Run(() => Find<Button>(control, "btnRun").PerformClick());
            WaitForNext(control);
            Ui.Run(() => Find<Button>(control, "btnNext").PerformClick());
            WaitForEnd(control);

            // The final reset comes only after Next, so it proves that Next let the run finish.
            Assert.Equal(new[] { "SECGResetAllLeadOff()", "SECGSetOutputLead(0,1)", "SECGSetDCOffsetVariableMode(1)", "SECGSetDCOffset(500)", "SECGResetAllLeadOff()" }, Stub.ReadLog(log));
        }

        /// <summary>
        /// One clause of each standard, run from its screen through the engine against the device
        /// stand-in with the screen's default settings, answering Next until the run ends.
        /// </summary>
        [Theory]
        [InlineData("GB 9706.225:2021", "201.12.4.105.3", "SECGResetAllLeadOff()|SECGSetOutputFunction(17)|SECGSetANE20000Lead(0)|SECGSetOutputLead(0,1)|SECGResetAllLeadOff()")]
        [InlineData("GB 9706.227:2021", "201.12.1.101.1", "SECGResetAllLeadOff()|SECGSetOutputFunction(2)|SECGSetFrequency(2)|SECGSetAmplitude(2)|SECGSetOutputLead(0,1)|SECGResetAllLeadOff()")]
        [InlineData("IEC 60601-2-25:2011", "201.12.4.102.4", "SECGResetAllLeadOff()|SECGSetOutputLead(0,1)|SECGSetDCOffsetVariableMode(1)|SECGSetDCOffset(300)|SECGResetAllLeadOff()")]
        [InlineData("IEC 60601-2-27:2011", "201.12.1.101.16", "SECGResetAllLeadOff()|SECGSetOutputFunction(2)|SECGSetFrequency(10)|SECGSetAmplitude(4)|SECGSetOutputLead(0,1)|SECGResetAllLeadOff()")]
        [InlineData("IEC 60601-2-47:2012", "201.12.4.4.104", "SECGResetAllLeadOff()|SECGSetOutputFunction(1)|SECGSetFrequency(10)|SECGSetAmplitude(2)|SECGSetOutputLead(0,1)|SECGResetAllLeadOff()")]
        [InlineData("YY 0782:2010", "51.106.5", "SECGResetAllLeadOff()|SECGSetOutputFunction(1)|SECGSetFrequency(10)|SECGSetAmplitude(2)|SECGSetOutputLead(0,1)|SECGResetAllLeadOff()")]
        [InlineData("YY 0885:2013", "51.5.10", "SECGResetAllLeadOff()|SECGSetOutputFunction(1)|SECGSetFrequency(10)|SECGSetAmplitude(0.02)|SECGSetOutputLead(0,1)|SECGResetAllLeadOff()")]
        [InlineData("YY 1079:2008", "4.2.5.1 a)", "SECGResetAllLeadOff()|SECGSetOutputFunction(7)|SECGSetAmplitude(0.5)|SECGSetQRSDuration(40)|SECGSetFrequency(0.5)|SECGSetOutputLead(0,1)|SECGResetAllLeadOff()")]
        [InlineData("YY 1139:2013", "4.2.7.1", "SECGResetAllLeadOff()|SECGSetOutputFunction(2)|SECGSetFrequency(2)|SECGSetAmplitude(10)|SECGSetOutputLead(0,1)|SECGResetAllLeadOff()")]
        [InlineData("YY 9706.247:2021", "201.12.4.4.104", "SECGResetAllLeadOff()|SECGSetOutputFunction(1)|SECGSetFrequency(10)|SECGSetAmplitude(2)|SECGSetOutputLead(0,1)|SECGResetAllLeadOff()")]
        public void EachStandardsClauseRunsItsScreensSettings(string standard, string clause, string expected)
        {
            AssistantControl control = Main;
            Select(control, standard, clause);
            string log = Stub.StartLog();

            // Calls Run directly rather than clicking, so no screen value is changed and the
            // defaults drive the run.
            Ui.Run(() => control.Run());
            // Loops with no time limit: each pass answers Next if the run is waiting, then sleeps
            // 50 ms before checking whether Run is enabled again.
            while (!Ui.Run(() => Find<Button>(control, "btnRun").Enabled))
            {
                if (Ui.Run(() => Find<Button>(control, "btnNext").Enabled))
                {
                    Ui.Run(() => control.Next());
                }
                System.Threading.Thread.Sleep(50);
            }

            // Shows that the run ended on its own rather than through Stop.
            Assert.False(IAssistantDevice.Stopped);
            Assert.Equal(expected, string.Join("|", Stub.ReadLog(log)));
        }

        [Fact]
        public void StopMidRunUnlocksTheScreen()
        {
            AssistantControl control = Main;
            UserControl screen = Select(control, "GB 9706.225:2021", "201.12.4.101");
            NumericUpDown step = Ui.Run(() => Find<NumericUpDown>(screen, "numDCOffsetStep"));

            Ui.Run(() => control.Run());
            // Stop is enabled only while a run is in progress; at that point the screen's inputs
            // must be locked.
            Ui.WaitFor(() => Ui.Run(() => Find<Button>(control, "btnStop").Enabled));
            Assert.False(Ui.Run(() => step.Enabled));
            Ui.Run(() => Find<Button>(control, "btnStop").PerformClick());
            WaitForEnd(control);

            // After Stop both the screen input and the device's Stopped flag must show the run
            // ended.
            Assert.True(Ui.Run(() => step.Enabled));
            Assert.True(IAssistantDevice.Stopped);
        }

        [Fact]
        public void SavedResultsLoadIntoAFreshControlAndMakeReports()
        {
            string results = Path.GetTempFileName();
            AssistantControl control = Main;
            UserControl screen = Select(control, "GB 9706.225:2021", "201.12.4.102.4");
            Ui.Run(() => Find<NumericUpDown>(screen, "numOffsetVp").Value = 2.5m);
            // A second clause on another standard, so the saved file must hold results from two
            // standards.
            UserControl grid = Select(control, "IEC 60601-2-25:2011", "201.12.4.107.1.1.1 B");
            Ui.Run(() => Find<DataGridView>(grid, "dataGridView").Rows[0].Cells[1].Value = "1.23");
            Ui.Run(() => control.SaveResults(results));

            // A new control starts with default values, so the assertions below can only pass
            // through LoadResults.
            AssistantControl fresh = Ui.Run(() => new AssistantControl());
            Ui.Run(() => fresh.LoadResults(results));
            Assert.Equal(2.5m, Ui.Run(() => Find<NumericUpDown>(Select(fresh, "GB 9706.225:2021", "201.12.4.102.4"), "numOffsetVp").Value));
            Assert.Equal("1.23", Ui.Run(() => Find<DataGridView>(Select(fresh, "IEC 60601-2-25:2011", "201.12.4.107.1.1.1 B"), "dataGridView").Rows[0].Cells[1].Value));
            Ui.Run(() => fresh.Dispose());

            // The stylesheet as Program.Main deploys it.
            Directory.CreateDirectory(Utils.AssistantDataFolder());
            // Overwrites any earlier copy so that the report uses the deployed stylesheet.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assistant.xslt"), UtilConfig.AssistantXsltFilePath, true);
            string report = results + ".html";
            // The report is made from the saved file, so the grid value must survive saving and
            // the transform.
            Ui.Run(() => control.MakeReport(results, report));
            Assert.Contains("1.23", File.ReadAllText(report));

            // ExportSpec's output is read below by a relative name, which resolves against this
            // directory.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Ui.Run(() => control.ExportSpec());
            Assert.Contains("201.12.4.102.4", File.ReadAllText("AssistantSpec.html"));
        }
    }
}
