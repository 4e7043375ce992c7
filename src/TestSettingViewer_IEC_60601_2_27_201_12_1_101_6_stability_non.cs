/*
 * Relabels the stability settings grid that the base constructor builds. The first two rows of
 * column 0 get new labels, and the column 3 header is replaced. The base grid must supply at least
 * two rows and four columns.
 */
using System.Windows.Forms;

namespace MivoZa
{
    /// <summary>
    /// TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_stability_non
    /// </summary>
    public class TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_stability_non : TestSettingViewer_GB_9706_227_201_12_1_101_6_stability_non
    {
        #region Constructors 

        /// <summary>
        /// TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_stability_non
        /// </summary>
        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_stability_non()
            : base() 
        {
            // 단위가 바뀜
            dataGridView[0, 0].Value = ("Amplitude variation (mm)");
            // Row 1 now states its limit as a percentage per minute rather than a length.
            dataGridView[0, 1].Value = ("Variation per minute (%)");

            // 진폭을 측정하는 단위가 10 mm/mV 이상임.
            dataGridView.Columns[3].HeaderText = ("10 mm/mV (shall provide)");
        }

        #endregion
    }
}
