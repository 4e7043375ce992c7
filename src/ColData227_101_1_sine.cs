/*
 * Holds one row's name and amplitude cell; a new or cleared record has value zero and is marked
 * passed.
 */
using System;

namespace MivoZa
{
    public class ColData227_101_1_sine
    {
        public String Name { get; set; }

        public TableCell Amplitude_mm { get; set; }

        public ColData227_101_1_sine()
        {
            Amplitude_mm = new TableCell();
            Amplitude_mm.passed = true;
        }

        public void ClearAll()
        {
            // Zero marks the value as not entered, so the table's verdict skips it.
            Amplitude_mm.value = 0.0;
            Amplitude_mm.passed = true;
        }
    }
}
