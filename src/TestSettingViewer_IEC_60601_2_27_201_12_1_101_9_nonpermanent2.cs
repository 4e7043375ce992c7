/*
 * Reuses the permanent variant unchanged; its empty constructor leaves every label and header to
 * the base constructor.
 */
using System.Windows.Forms;


namespace MivoZa {
	class TestSettingViewer_IEC_60601_2_27_201_12_1_101_9_nonpermanent2: TestSettingViewer_IEC_60601_2_27_201_12_1_101_9_permanent2 {
		
		// English messages
		// Inherit from parents
		
		public TestSettingViewer_IEC_60601_2_27_201_12_1_101_9_nonpermanent2()
		{
		}
	}
}
