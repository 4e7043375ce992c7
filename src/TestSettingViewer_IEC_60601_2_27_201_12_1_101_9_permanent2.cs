/*
 * Relabels the base viewer in English, one grid per lead tab, with column headers and first-column
 * row captions, then hides the amplitude controls.
 */
using System.Windows.Forms;


namespace MivoZa {
	class TestSettingViewer_IEC_60601_2_27_201_12_1_101_9_permanent2: TestSettingViewer_GB_9706_227_201_12_1_101_9_permanent2 {
		
		// English messages
		private readonly string[] colHeaderEn = {"Signal Amplitude (mm)", "R(RA)", "L(LA)", "F(LL)",
			 "C1(V1)", "C2(V2)", "C3(V3)", "C4(V4)", "C5(V5)", "C6(V6)" };
		private readonly string[] rowHeaderEn = {"Output signal amplitude",
			"1 mV Gain Indicator amplitude"};
		
		public TestSettingViewer_IEC_60601_2_27_201_12_1_101_9_permanent2()
		{
			// En
			labelAmplitude.Text = "Amplitude:";
			int i, j, k;
			for(i = 0; i < tabControlLead.TabCount; i ++) {
				for(j = 0; j < colHeaderEn.Length; j ++) {
					dataGridViews[i].Columns[j].HeaderText = colHeaderEn[j];
				}
				for(k = 0; k < rowHeaderEn.Length; k ++) {
					// Cell [0, k] is column 0, row k, so each grid needs at least two rows.
					dataGridViews[i][0, k].Value = rowHeaderEn[k];
				}
			}
			// The text set on labelAmplitude above stays hidden.
			labelAmplitude.Visible = numAmp.Visible = labelAmpUnit.Visible = false;
		}
	}
}
