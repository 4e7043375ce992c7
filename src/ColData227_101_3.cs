/*
 * Holds one grid row's values: a name, a reference voltage and two DC readings, each with a pass
 * flag that starts true.
 */
namespace MivoZa
{
    public class ColData227_101_3
    {
        public string Name { get; set; }
        public double Vref { get; set; }
        public TableCell DCPositive { get; set; }
        public TableCell DCNegative { get; set; }

        public ColData227_101_3()
        {
            this.DCPositive = new TableCell();
            this.DCPositive.passed = true;

            this.DCNegative = new TableCell();
            this.DCNegative.passed = true;
        }

        /// <summary>
        /// Resets to the state the constructor creates, reusing the existing cells.
        /// </summary>
        public void ClearAll()
        {
            this.Vref = 0;
            this.DCPositive.value = 0;
            this.DCPositive.passed = true;

            this.DCNegative.value = 0;
            this.DCNegative.passed = true;
        }

    }
}
