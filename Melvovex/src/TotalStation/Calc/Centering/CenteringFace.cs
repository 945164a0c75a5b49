namespace Melvovex.TotalStation.Calc.Centering
{
    /// <summary>
    /// 心出し面: the reading (angles and slope distance) on the front face of the object whose
    /// centre is sought.
    /// </summary>
    public class CenteringFace : Melvovex.Calc.IAvd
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
        /// 斜距離
        /// </summary>
        public double Sd { get; private set; }

        /// <summary>
        /// データを作成する
        /// </summary>
        /// <param name="ha">水平回転角</param>
        /// <param name="va">鉛直角</param>
        /// <param name="sd">斜距離</param>
        public CenteringFace(double ha, double va, double sd)
        {
            Ha = ha;
            Va = va;
            Sd = sd;
        }
    }
}
