/*
 * Adapts the GB 9706 triangle-wave settings viewer for the IEC standard, placing the measure
 * button under the full-scale row, and derives each row's pass window from the full-scale length.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MivoZa {
	public class TestSettingViewer_IEC_60601_2_27_201_12_1_101_1_tri2 : TestSettingViewer_GB_9706_227_201_12_1_101_1_tri2 {
		public TestSettingViewer_IEC_60601_2_27_201_12_1_101_1_tri2() {
			this.labelFull.Text = "Full Scale (F):";
			this.labelFullTest.Text = "100% full scale peak to valley amplitude R:";
			this.btnTest.Text = "Measure the 100% full scale";

			this.btnTest.AutoSize = true;
			// Keeps the same X as labelFull and places Y 10 pixels past labelFull's bottom edge
			// plus its bottom margin.
			this.btnTest.Location = new Point(labelFull.Location.X, labelFull.Location.Y + labelFull.Height + labelFull.Margin.Bottom + 10);
			TestSettingViewerExtensions.TurnWindowsControlGridLocation(new Control[][] {
				new Control[]{
					labelFull, numFullLen, labelFullUnit
				}
			}, labelFull.Location, 1, 2);
			TestSettingViewerExtensions.TurnWindowsControlGridLocation(new Control[][] {
				new Control[] { btnTest, labelFullTest, numFullVol, labelFullTestUnit },
			}, btnTest.Location, 1, 2);
		}

		/// <summary>
		/// The expected value is the truncated full-scale length times the row percentage, and the
		/// tolerance is at least 1. For example, length 20 and percentage 0.5 give 10, so a
		/// tolerance under 1 yields a minimum of 9, clamped at 0.
		/// </summary>
		protected override double GetPassMin(int row) {
			int lt = (int)numFullLen.Value;
			double dt = lt * rowPercentages[row];
			double tmp = Math.Max(1, lt * PASS_RANGE);

			return Math.Max(0, dt - tmp);
		}
		/// <summary>
		/// Uses the same centre and tolerance as GetPassMin without clamping, so the example above
		/// yields 11.
		/// </summary>
		protected override double GetPassMax(int row) {
			int lt = (int)numFullLen.Value;
			double dt = lt * rowPercentages[row];
			double tmp = Math.Max(1, lt * PASS_RANGE);

			return dt + tmp;
		}
	}
}
