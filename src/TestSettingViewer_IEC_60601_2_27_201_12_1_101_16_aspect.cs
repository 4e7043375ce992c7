/*
 * Adapts the GB 9706 display aspect settings viewer for the IEC standard, giving English captions
 * and waveform titles, hiding the amplitude inputs and regrouping the two waveform buttons from
 * their own position.
 */
using System.Windows.Forms;

namespace MivoZa {
	public class TestSettingViewer_IEC_60601_2_27_201_12_1_101_16_aspect : TestSettingViewer_GB_9706_227_201_12_1_101_16_aspect {
		protected override string[] OutputFunctionTitle {
			// Builds a new array on each read.
			get { return new string[] { "Triangle", "Sine" }; }
		}

		public TestSettingViewer_IEC_60601_2_27_201_12_1_101_16_aspect() {
			this.labelAmp.Text = "Amplitude";
			this.labelAmp.Visible = this.numAmplitude.Visible = this.labelAmpUnit.Visible = false;

			this.radioBtnTriangle.Text = "Triangle";
			this.radioBtnSine.Text = "Sine";

			this.dataGridView[0, 0].Value = "Amplitude / Length";

			TestSettingViewerExtensions.TurnWindowsControlGridLocation(new Control[][] {
				new Control[]{
					this.radioBtnTriangle, this.radioBtnSine
				}
			}, this.radioBtnTriangle.Location, 1, 2);
		}
	}
}
