/*
 * Adapts the GB 9706 upper heart-rate limit settings viewer for the IEC standard by setting
 * English captions, regrouping the maximum heart-rate row and hiding the amplitude inputs.
 */
using System.Windows.Forms;

namespace MivoZa {
	public class TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_upperLimit : TestSettingViewer_GB_9706_227_201_12_1_101_15_upperLimit {
		public TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_upperLimit() {
			this.labelAmp.Text = "Amplitude";
			this.labelUpperHR.Text = "Maximum Heart Rate (X):";
			this.radioBtnAdult.Text = "Adult";
			this.radioBtnBaby.Text = "Neonatal / Paediatric";

			// The row is anchored at labelAmp's position, and the amplitude controls at that spot
			// are hidden just below.
			TestSettingViewerExtensions.TurnWindowsControlGridLocation(new Control[][] {
				new Control[]{
					this.labelUpperHR, this.numUpperHR, this.labelHRUnit
				}
			}, this.labelAmp.Location, 1, 2);

			this.labelAmp.Visible = this.numAmplitude.Visible = this.labelAmpUnit.Visible = false;

			this.dataGridView.Columns[0].HeaderText = "QRS Duration";
		}
	}
}
