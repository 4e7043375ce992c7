/*
 * Builds an English-labelled form of the inherited settings viewer: the constructor relabels the
 * base controls, fills grid headers from the two arrays, hides the amplitude controls, then calls
 * TuneLayout.
 */
namespace MivoZa
{
    class TestSettingViewer_IEC_60601_2_25_201_12_4_101 : TestSettingViewer_GB_9706_225_201_12_4_101
    {
        private readonly string[] colHeaderEn = new string[] {
            "indicating Device",
            "positive DC offset (mV)",
            "negative DC offset (mV)"
        };

        private readonly string[] rowHeaderEn = new string[] {
            "Indicate inoperable",
        };


        public TestSettingViewer_IEC_60601_2_25_201_12_4_101()
            : base()
        {
            this.labelAmplitude.Text="Amplitude";
            this.labelPosDCOffsetBegin.Text = "Positive DC Offset Start:";
            this.labelPosDCOffsetEnd.Text = "Positive DC Offset End:";
            this.labelNegDCOffsetBegin.Text = "Negative DC Offset Start:";
            this.labelNegDCOffsetEnd.Text = "Negative DC Offset End:";
            this.labelDCOffsetStep.Text = "Loop Step:";
            this.labelDCDuration.Text = "Duration:";

            // Index i must exist among the columns the base constructor created.
            for (int i = 0; i < colHeaderEn.Length; ++i)
            {
                this.dataGridView.Columns[i].HeaderText = colHeaderEn[i];
            }
            for (int i = 0; i < rowHeaderEn.Length; ++i)
            {
                // Fills column 0 of row i, so the grid needs at least as many rows as labels.
                this.dataGridView[0, i].Value = rowHeaderEn[i];
            }

            // The chained assignment sets all three controls to false.
            labelAmplitude.Visible = numAmplitude.Visible = labelAmpUnit.Visible = false;

            // Called last, after every text and visibility change above.
            TuneLayout();

        }
    }
}
