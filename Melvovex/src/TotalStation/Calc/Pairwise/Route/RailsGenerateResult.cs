/*
 * Carries the output of RailsGenerator.Generate: the computed points, each leg's direction angle,
 * the closing differences against the goal point and the total length. The generator writes the
 * internal list and the internal setters.
 */
using System.Collections.Generic;
using Melvovex.Calc;

namespace Melvovex.TotalStation.Calc.Pairwise.Route
{
    #region class: 線路作画結果
    /// <summary>
    /// 線路作画結果
    /// </summary>
    public class RailsGenerateResult
    {
        #region プロパティ
        /// <summary>
        /// 作画進行方向開始方向角
        /// </summary>
        public double StartDirectionAngle { get; private set; }

        /// <summary>
        /// 複線中線作画終了方向角
        /// </summary>
        public double MountDirectionAngle { get; private set; }

        /// <summary>
        /// 線路作画結果座標点
        /// </summary>
        public List<Xyz> Points { get; private set; } = new List<Xyz>();

        /// <summary>
        /// 各方向角
        /// </summary>
        public List<double> DirectionAngles
        {
            // Returns a fresh copy on each read, so changing it leaves _directionAngles untouched.
            get { return new List<double>(_directionAngles); }
        }

        /// <summary>
        /// 偏角
        /// </summary>
        public double DeltaAngle { get; internal set; }

        /// <summary>
        /// dX
        /// </summary>
        public double DeltaX { get; internal set; }

        /// <summary>
        /// dY
        /// </summary>
        public double DeltaY { get; internal set; }

        /// <summary>
        /// 経距差（結合点での座標間距離）
        /// </summary>
        public double DeltaDistance { get; internal set; }

        /// <summary>
        /// 総延長
        /// </summary>
        public double TotalDistance { get; internal set; }
        #endregion //---プロパティ

        #region フィールド
        /// <summary>
        /// RailsGenerator.Generate appends one entry per leg, in the same order as Points.
        /// </summary>
        internal List<double> _directionAngles = new List<double>();
        #endregion //---フィールド

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="startDirectionAngle">作画進行方向開始方向角</param>
        /// <param name="mountDirectionAngle">複線中線作画終了方向角</param>
        public RailsGenerateResult(double startDirectionAngle, double mountDirectionAngle)
        {
            // MountDirectionAngle is 0 when the generator had no MountPoint, and DeltaAngle is
            // then NaN.
            StartDirectionAngle = startDirectionAngle;
            MountDirectionAngle = mountDirectionAngle;
        }
        #endregion //---コンストラクタ
    } 
    #endregion //---class: 線路作画結果
}
