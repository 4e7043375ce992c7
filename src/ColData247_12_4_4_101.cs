/*
 * Holds a named set of five TableCell entries. Each entry starts with passed set to true, and
 * ClearAll returns every entry to a value of zero with passed true.
 */
using System.Windows.Forms;

namespace MivoZa
{
    public class ColData247_12_4_4_101
    {
        public string Name { get; set; }
        public TableCell[] DCoffset { get; set; }
        public ColData247_12_4_4_101()
        {
            DCoffset = new TableCell[5];
            for (int i = 0; i < DCoffset.Length; i++)
            {
                DCoffset[i] = new TableCell();
                DCoffset[i].passed = true;
            }
        }
        /// <summary>
        /// Resets the existing cells in place, so any references to them stay valid.
        /// </summary>
        public void ClearAll()
        {
            foreach (TableCell tableCell in DCoffset)
            {
                tableCell.value = 0;
                tableCell.passed = true;
            }
        }
    }
}
