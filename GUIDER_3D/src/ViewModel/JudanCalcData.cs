using Melvovex.Calc;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 標高算出情報
    /// </summary>
    public class CalJkn
    {
        public int Va_Kbn { get; set; }
        public int Hosei { get; set; }
        public int T_Keta { get; set; }
        public Rounding T_Hoho { get; set; }
        public int K_Keta { get; set; }
        public Rounding K_Hoho { get; set; }
    }

    /// <summary>
    /// 計算結果バインド値
    /// </summary>
    public class Value_Data
    {
        public string Name { get; set; }
        public double Value { get; set; }
    }
}
