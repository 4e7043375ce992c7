/*
 * Turns the lead-by-lead settings into negative voltages. After the base constructor builds the
 * controls, each item of the start, end and step voltage lists gets a leading minus sign, so
 * InitDC parses "-300 mV" as -300. The time step list stays positive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MivoZa
{
    public partial class TestSettingViewer_YY_1079_4_2_8_1_c : TestSettingViewer_YY_1079_4_2_8_1_b
    {
        public TestSettingViewer_YY_1079_4_2_8_1_c()
        {
            this.ProcessComboBox(this.comboBoxDCStep);
            this.ProcessComboBox(this.comboBoxEndDC);
            this.ProcessComboBox(this.comboBoxInitDC);           
        }

        private void ProcessComboBox(ComboBox comboBox)
        {
            List<string> itemList = new List<string>();

            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                String item = (string)comboBox.Items[i];
                itemList.Add("-" +item);
            }
            comboBox.Items.Clear();
            comboBox.Items.AddRange(itemList.ToArray());
            // Selecting the first item replaces the designer's default text, which is no longer in
            // the list.
            comboBox.SelectedIndex = 0;

        }

    }
}
