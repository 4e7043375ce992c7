/*
 * Relabels two column headers of the stability settings grid that the base class builds. The base
 * parameterless constructor runs implicitly before this body, so the columns already exist when
 * they are renamed.
 */
using System.Windows.Forms;

namespace MivoZa
{
    /// <summary>
    /// TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_stability_per
    /// </summary>
    public class TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_stability_per : TestSettingViewer_GB_9706_227_201_12_1_101_6_stability_per
    {
        #region Constructors 

        /// <summary>
        /// TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_stability_per
        /// </summary>
        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_stability_per()
        {
            dataGridView.Columns[0].HeaderText = ("Gain");

            // Indexing column 5 needs at least six columns from the base grid.
            dataGridView.Columns[5].HeaderText = ("In any 1 min (amplitude variation %)");
        }
        #endregion
    }
}
