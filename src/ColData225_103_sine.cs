namespace MivoZa
{
    public class ColData225_103_sine
    {
        /// <summary>
        /// 交流信号名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 交流信号振幅
        /// </summary>
        public double Vref { get; set; }

        #region 四栏测试电压
        /// <summary>
        /// 正直流偏压
        /// </summary>
        public TableCell V_pos_300 { get; set; }

        /// <summary>
        /// 正直流偏压 + 620kΩ
        /// </summary>
        public TableCell V_pos_300_r { get; set; }

        /// <summary>
        /// 负直流偏压
        /// </summary>
        public TableCell V_neg_300 { get; set; }

        /// <summary>
        /// 负直流偏压 + 620kΩ
        /// </summary>
        public TableCell V_neg_300_r { get; set; }
        #endregion

        /// <summary>
        /// Each of the four condition cells starts with passed set to true; Verdict later sets it
        /// from the outcome, and leaves it true for a zero entry.
        /// </summary>
        public ColData225_103_sine()
        {
            V_pos_300 = new TableCell(); V_pos_300.passed = true;
            V_pos_300_r = new TableCell(); V_pos_300_r.passed = true;
            V_neg_300 = new TableCell(); V_neg_300.passed = true;
            V_neg_300_r = new TableCell(); V_neg_300_r.passed = true;
        }

    }
}
