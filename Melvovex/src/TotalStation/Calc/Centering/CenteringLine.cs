namespace Melvovex.TotalStation.Calc.Centering
{
    /// <summary>
    /// 心出し線: an angle-only sight on the left or right edge of the object.
    /// </summary>
    public class CenteringLine
    {
        /// <summary>
        /// 水平回転角
        /// </summary>
        public double Ha { get; private set; }

        /// <summary>
        /// 天頂距離（鉛直角）
        /// </summary>
        public double Va { get; private set; }

        /// <summary>
        /// 左右どちらの端か
        /// </summary>
        public CenteringLineDirection Direction { get; private set; }

        /// <summary>
        /// データを作成する
        /// </summary>
        /// <param name="ha">水平回転角</param>
        /// <param name="va">鉛直角</param>
        /// <param name="direction">左右</param>
        public CenteringLine(double ha, double va, CenteringLineDirection direction)
        {
            Ha = ha;
            Va = va;
            Direction = direction;
        }
    }
}
