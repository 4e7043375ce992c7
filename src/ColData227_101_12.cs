/*
 * Holds one table row: a name plus two TableCell results, one for the 700 mV column and one for
 * the 2 mV column.
 */
using System.Windows.Forms;

namespace MivoZa
{
    public class ColData227_101_12
    {
        public string Name { get; set; }
        public TableCell Amplitude700 { get; set; }
        public TableCell Amplitude2 { get; set; }
        public ColData227_101_12()
        {
            // Each cell starts with passed set, matching the state ClearAll restores.
            Amplitude700 = new TableCell();
            Amplitude700.passed = true;
            Amplitude2 = new TableCell();
            Amplitude2.passed = true;
        }
        /// <summary>
        /// Resets both cells in place to value 0 and passed true, so anything holding this object
        /// sees the cleared state.
        /// </summary>
        public void ClearAll()
        {
            Amplitude700.value = 0;
            Amplitude700.passed = true;
            Amplitude2.value = 0;
            Amplitude2.passed = true;
        }
    }


}
