/*
 * Result of EnSokModule.Compute: Px is the computed X, and Pz is the computed Z plus the caller's
 * height.
 */
namespace Melvovex.TotalStation.Calc.EnSok
{
    /// <summary>
    /// 遠隔点計算結果
    /// </summary>
    public class EnSokResult
    {
        #region プロパティ
        public double Px { get; private set; }      // ローカル水平座標 X
        public double Pz { get; private set; }      // ローカル鉛直座標 Z
        #endregion //---プロパティ

        #region コンストラクタ
        public EnSokResult(double px, double pz)
        {
            Px = px;
            Pz = pz;
        }
        #endregion //---+--コンストラクタ 
    }
}
