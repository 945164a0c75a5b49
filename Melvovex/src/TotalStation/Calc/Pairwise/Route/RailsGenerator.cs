/*
 * Computes a chain of points from a start point and backsight. Each container's averaged angle and
 * distance gives the next leg from the previous point. Direction angles begin at the
 * start-to-backsight direction, and the last point is compared with GoalPoint for the closing
 * differences. A MountPoint, when present, also gives a closing angle difference.
 */
using System.Collections.Generic;
using Melvovex.Calc;

namespace Melvovex.TotalStation.Calc.Pairwise.Route
{
    #region class: 線路作画計算
    /// <summary>
    /// 線路作画計算
    /// </summary>
    public class RailsGenerator
    {
        #region プロパティ
        /// <summary>
        /// 作画開始基準点
        /// </summary>
        public Xyz StartPoint { get; private set; }

        /// <summary>
        /// 作画開始方向点
        /// </summary>
        public Xyz BacksightPoint { get; private set; }

        /// <summary>
        /// 作画終了点
        /// </summary>
        public Xyz GoalPoint { get; private set; }

        /// <summary>
        /// 中線杭位置点
        /// </summary>
        public Xyz MountPoint { get; private set; }

        /// <summary>
        /// データ
        /// </summary>
        public List<PairwiseContainer> RouteData
        {
            // Builds a new list copy on every read, including each access inside Generate's loop.
            get { return new List<PairwiseContainer>(_containers); }
        }
        #endregion //---プロパティ

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sp">作画開始基準点</param>
        /// <param name="bp">作画開始方向点</param>
        /// <param name="gp">作画終了点</param>
        public RailsGenerator(Xyz sp, Xyz bp, Xyz gp)
            : this(sp, bp, gp, null)
        {
        }
        /// <summary>
        /// Filled only by AddContainer and AddContainers, and the order of those calls sets the leg
        /// order.
        /// </summary>
        private List<PairwiseContainer> _containers = new List<PairwiseContainer>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sp">作画開始基準点</param>
        /// <param name="bp">作画開始方向点</param>
        /// <param name="gp">作画終了点</param>
        /// <param name="mp">中線杭位置点</param>
        public RailsGenerator(Xyz sp, Xyz bp, Xyz gp, Xyz mp)
        {
            StartPoint = sp;
            BacksightPoint = bp;
            GoalPoint = gp;
            MountPoint = mp;
        }
        #endregion //---コンストラクタ

        #region メソッド: AddContainers 線路データを追加する
        /// <summary>
        /// 線路データを追加する
        /// </summary>
        /// <param name="containers">線路データ</param>
        public void AddContainers(IEnumerable<PairwiseContainer> containers)
        {
            // AddRange throws ArgumentNullException for a null sequence.
            _containers.AddRange(containers);
        }
        #endregion //---メソッド

        #region メソッド: AddContainer 線路データを追加する
        /// <summary>
        /// 線路データを追加する
        /// </summary>
        /// <param name="container">線路データ</param>
        public void AddContainer(PairwiseContainer container)
        {
            _containers.Add(container);
        }
        #endregion //---メソッド

        #region メソッド: Generate 線路作画結果を取得する
        /// <summary>
        /// 線路作画結果を取得する
        /// </summary>
        /// <returns>線路作画結果</returns>
        public RailsGenerateResult Generate()
        {
            // hokokaku_pre is the previous leg's direction, hokokaku1 the current one and
            // hokokaku2 the direction from GoalPoint to MountPoint. pai_flg tells _direction_angle
            // whether the first leg is done.
            double hokokaku_pre = 0;
            double hokokaku1 = 0;
            double hokokaku2 = 0;
            double total = 0;
            bool pai_flg = false;

            //作画開始方向角を得る
            hokokaku_pre = BasicCalc.DirectionAngle(StartPoint, BacksightPoint);

            //複線中線作画終了方向角を得る
            if (MountPoint != null)
                hokokaku2 = BasicCalc.DirectionAngle(GoalPoint, MountPoint);

            //作画結果を作成
            RailsGenerateResult result = new RailsGenerateResult(hokokaku_pre, hokokaku2);

            // zhy is each leg's start and zhy2 its end; after the loop zhy2 is the last point, so
            // at least one container is needed for the closing differences.
            Xyz zhy = null;
            Xyz zhy2 = null;

            //回数分繰り返す
            for (int i = 0; i < RouteData.Count; i++)
            {
                //角度を得る
                double kakudo;
                this.RouteData[i].AverageHa(out kakudo);

                //鉛直角を得る
                double va;
                this.RouteData[i].AverageVa(out va);

                //斜距離を得る
                double sd;
                // The slope distance becomes a horizontal distance and is corrected for projection
                // with the container's Elevation and for ScaleFactor. It is then rounded to
                // Digit.D3 before it is totalled and used for the coordinates.
                this.RouteData[i].AverageSd(out sd);

                //水平距離を得る
                double kyori = BasicCalc.HorizontalDistance(sd, va);

                //投影正規化
                kyori = CorrectionCalc.ForceProjectionToHD(kyori, RouteData[i].Elevation);

                //尺度正規化
                kyori = CorrectionCalc.ForceScaleToHD(kyori, RouteData[i].ScaleFactor);

                //小数点以下３桁に丸める
                kyori = RndUtil.Numeric(kyori, Digit.D3, Rounding.FDFU);

                //合計距離に足す
                total = total + kyori;

                //前トラバースの方向角を得る
                if (i > 0)
                    hokokaku_pre = hokokaku1;

                //方向角を得る
                hokokaku1 = _direction_angle(hokokaku_pre, kakudo, ref pai_flg);

                //作画結果に記録
                result._directionAngles.Add(hokokaku1);

                //始点なら
                if (i == 0)
                {
                    //始点
                    zhy = StartPoint;
                }
                else
                {
                    //前回の座標点
                    zhy = zhy2;
                }

                //新座標点を得る
                zhy2 = _coordinate(zhy, hokokaku1, kyori);

                //結果に記録
                result.Points.Add(zhy2);
            }

            //偏角を得る
            if (MountPoint != null)
                result.DeltaAngle = hokokaku1 - hokokaku2;
            else
                result.DeltaAngle = double.NaN;

            //結合点での座標間距離を得る
            result.DeltaX = System.Math.Round(zhy2.X - GoalPoint.X, 3);
            // DeltaDistance is the hypotenuse of the already rounded differences; for example,
            // 0.003 and 0.004 give 0.005.
            result.DeltaY = System.Math.Round(zhy2.Y - GoalPoint.Y, 3);
            result.DeltaDistance = System.Math.Round(System.Math.Sqrt(System.Math.Pow(result.DeltaX, 2) + System.Math.Pow(result.DeltaY, 2)), 3);

            //総延長を記録する
            result.TotalDistance = System.Math.Round(total, 3);

            return result;
        }
        #endregion //---メソッド

        #region メソッド: _direction_angle 方向角を計算する
        /// <summary>
        /// 方向角を計算する
        /// </summary>
        /// <param name="hoko_kaku">前の方向角</param>
        /// <param name="alpha">観測角</param>
        /// <param name="paiflg">π加算フラグ</param>
        /// <returns>方向角</returns>
        private static double _direction_angle(double hoko_kaku, double alpha, ref bool paiflg)
        {
            double angle;

            //初回以外はπを加える
            if (paiflg)
            {
                // Adding π turns the previous leg's direction around before the observed angle is
                // applied. For example, with a start direction 0 and two angles of π/2, the first
                // leg is π/2 and the second is π/2 + π/2 + π = 2π before AngUtil.Normalize.
                angle = hoko_kaku + alpha + System.Math.PI;
            }
            else
            {
                angle = hoko_kaku + alpha;
                // The flag is set through the caller's ref variable, so only the first leg goes
                // without π.
                paiflg = true;
            }

            return AngUtil.Normalize(angle);
        }
        #endregion //---メソッド

        #region メソッド: _coordinate 新座標点を計算する
        /// <summary>
        /// 新座標点を計算する
        /// </summary>
        /// <param name="zhy">前の座標点</param>
        /// <param name="hoko_kaku">方向角</param>
        /// <param name="kyori">水平距離</param>
        /// <returns>新座標点</returns>
        private static Xyz _coordinate(Xyz zhy, double hoko_kaku, double kyori)
        {
            //方向余弦を小数点以下６桁に丸める
            double cos = RndUtil.Numeric(System.Math.Cos(hoko_kaku), Digit.D6, Rounding.FDFU);
            double sin = RndUtil.Numeric(System.Math.Sin(hoko_kaku), Digit.D6, Rounding.FDFU);

            //座標を小数点以下３桁に丸める
            double x = RndUtil.Numeric(zhy.X + kyori * cos, Digit.D3, Rounding.FDFU);
            double y = RndUtil.Numeric(zhy.Y + kyori * sin, Digit.D3, Rounding.FDFU);

            // The two-argument Xyz constructor is used, so no height value is passed on from zhy.
            return new Xyz(x, y);
        }
        #endregion //---メソッド
    }
    #endregion //---class: 線路作画計算
}
