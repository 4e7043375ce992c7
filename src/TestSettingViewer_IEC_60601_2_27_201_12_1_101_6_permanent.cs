using System.Windows.Forms;

namespace MivoZa
{
    /// <summary>
    /// TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_permanent
    /// </summary>
    public class TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_permanent : TestSettingViewer_GB_9706_227_201_12_1_101_6_permanent
    {
        #region Constructors 

        /// <summary>
        /// TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_permanent
        /// </summary>
        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_permanent()
            : base() 
        { 
            // 단위가  Amplitude (mm) 로 바뀜
            dataGridView[0, 0].Value = ("Amplitude (mm)");

            // 진폭을 측정하는 단위가 10 mm/mV 이상임.
            dataGridView.Columns[3].HeaderText = ("10 mm/mV (shall provide)");
        }
        #endregion
    }
}
