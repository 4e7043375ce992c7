using System.Windows.Forms;

namespace MivoZa
{
    /// <summary>
    /// TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_nonpermanent
    /// </summary>
    public class TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_nonpermanent : TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_permanent
    {
        #region Constructors 

        /// <summary>
        /// TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_nonpermanent
        /// </summary>
        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_6_nonpermanent() { }

        #endregion
    }
}
