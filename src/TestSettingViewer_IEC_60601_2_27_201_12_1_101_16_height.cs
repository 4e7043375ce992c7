/*
 * Adapts the GB 9706 display height settings viewer for the IEC standard. The constructor first
 * sets the English captions and grid labels. It then regroups three control sets, each anchored at
 * its first control's location: the full-scale measurement row, the three display height check
 * boxes, and the full-scale and frequency input rows.
 */
using System.Windows.Forms;

namespace MivoZa {
	public class TestSettingViewer_IEC_60601_2_27_201_12_1_101_16_height : TestSettingViewer_GB_9706_227_201_12_1_101_16_height {

		protected override string[] OutputFunctionTitle {
			get { return new string[] { "Triangle", "Sine" }; }
		}

		public TestSettingViewer_IEC_60601_2_27_201_12_1_101_16_height() {
			this.labelFull.Text = "Full Scale (F):";
			this.labelFrequency.Text = "Frequency:";
			this.radioBtnTriangle.Text = "Triangle";
			this.radioBtnSine.Text = "Sine";
			this.btnTest.Text = "Measure the 100% full scale";
			this.labelFullTest.Text = "100% full scale peak to valley amplitude R:";
			this.checkBox20.Text = "Permanent (Height 20 mm)";
			this.checkBox10.Text = "Non-permanent (Height 10 mm)";
			this.checkBox30.Text = "Non-permanent (Height 30 mm)";
			this.dataGridView.Columns[0].HeaderText = "Vertical Height Required (mm)";
			// Rows 0 to 2 follow the same 20, 10, 30 mm order as the check boxes.
			this.dataGridView[0, 0].Value = "Permanent Displays 20 mm";
			this.dataGridView[0, 1].Value = "Non-permanent Displays 10 mm";
			this.dataGridView[0, 2].Value = "Non-permanent Displays 30 mm";

			// This is set before the regrouping, so the button already sizes to its longer
			// caption.
			this.btnTest.AutoSize = true;

			TestSettingViewerExtensions.TurnWindowsControlGridLocation(new Control[][] {
				new Control[] { btnTest, labelFullTest, numReal, labelFullTestUnit },
			}, btnTest.Location, 1, 2);

			TestSettingViewerExtensions.TurnWindowsControlGridLocation(new Control[][] {
				new Control[]{
					checkBox20, checkBox10, checkBox30
				}
			}, this.checkBox20.Location, 1, 2);

			TestSettingViewerExtensions.TurnWindowsControlGridLocation(new Control[][] {
				new Control[]{
					labelFull, numAmplitude, labelFullUnit
				},
				new Control[]{
					labelFrequency, numFrequency, labelFreqUnit
				}
			}, labelFull.Location, 1, 2);
		}
	}
}
