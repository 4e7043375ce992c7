using System.Windows.Forms;

namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_27_201_12_1_101_12 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// One grid row. Both cells start at value 0 with passed true, the same state
        /// CalculateVerdict sets for an empty cell.
        /// </summary>
        public class ColData227_101_12
        {
            public string Name { get; set; }
            public TableCell Amplitude700 { get; set; }
            public TableCell Amplitude2 { get; set; }

            public ColData227_101_12()
            {
                Amplitude700 = new TableCell();
                Amplitude700.passed = true;

                Amplitude2 = new TableCell();
                Amplitude2.passed = true;
            }
            public void ClearAll()
            {
                Amplitude700.value = 0;
                Amplitude700.passed = true;
                Amplitude2.value = 0;
                Amplitude2.passed = true;
            }
        }

    }
}
