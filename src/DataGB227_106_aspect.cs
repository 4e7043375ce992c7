namespace MivoZa
{
    /// <summary>
    /// One grid row. Leads has one cell per lead column, stored at grid column minus one.
    /// </summary>
    public class DataGB227_106_aspect
    {
        public string Name { get; set; }
        public TableCell[] Leads { get; set; }

        public DataGB227_106_aspect(int length)
        {
            Leads = new TableCell[length];

            for (int i = 0; i < length; i++)
            {
                Leads[i] = new TableCell();

                // 默认为红色
                Leads[i].passed = true;
            }
        }

        /// <summary>
        /// This sets passed back to true, the default state used at construction.
        /// </summary>
        public void Clear()
        {
            foreach (var lead in Leads)
            {
                lead.value = 0;
                lead.passed = true;
            }
        }
    }
}
