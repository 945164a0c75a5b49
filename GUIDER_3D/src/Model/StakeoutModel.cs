/*
 * Holds the one shared state of an instrument setup: instrument, backsight and stakeout points
 * from the database, their heights, a 2D or 3D mode and offset values. Setting a point raises
 * change notices for its derived Xyz property. Setting the stakeout point also refreshes the
 * horizontal angle, horizontal distance and relative height strings, which are recomputed on every
 * read. Initialize clears the points and returns to 3D mode.
 */
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using System;
using Melvovex.Calc;
using Melvovex.TotalStation.Calc;
using Melvovex.TotalStation.Def;
using Melvovex.Vision.Interface;
using Brimeto.Contracts;

namespace ProjectSally.Model
{
    /// <summary>
    /// 据付モデル
    /// </summary>
    public class StakeoutModel : BaseModel
    {
        /// <summary>
        /// 器械高
        /// </summary>
        public double InstrumentHeight { get => _instrumentHeight; set => Set(ref _instrumentHeight, value); }
        private double _instrumentHeight;

        /// <summary>
        /// 器械局
        /// </summary>
        public DbCoordinateExt InstrumentPoint { get => _instrumentPoint; set { Set(ref _instrumentPoint, value); RaisePropertyChanged(nameof(InstrumentXyz)); } }
        private DbCoordinateExt _instrumentPoint;

        /// <summary>
        /// 器械点
        /// </summary>
        public Xyz InstrumentXyz => InstrumentPoint?.GetPoint(0.0);

        /// <summary>
        /// 後視局
        /// </summary>
        public DbCoordinateExt BacksightPoint { get => _backsightPoint; set { Set(ref _backsightPoint, value); RaisePropertyChanged(nameof(BacksightXyz)); } }
        private DbCoordinateExt _backsightPoint;

        /// <summary>
        /// 後視点
        /// </summary>
        public Xyz BacksightXyz => BacksightPoint?.GetPoint(0.0);

        /// <summary>
        /// 対空局の高さ
        /// </summary>
        public double StakeoutHeight { get => _stakeoutHeight; set => Set(ref _stakeoutHeight, value); }
        private double _stakeoutHeight;

        /// <summary>
        /// 対空局
        /// </summary>
        public DbCoordinateExt StakeoutPoint
        {
            get => _stakeoutPoint;
            set
            {
                // The derived strings depend on all three points, but only this setter raises
                // them. After InstrumentPoint or BacksightPoint changes, bindings see the new
                // angle and distance only when this point is set again.
                Set(ref _stakeoutPoint, value);
                RaisePropertyChanged(nameof(HorizontalAngle));
                RaisePropertyChanged(nameof(HorizontalDistance));
                RaisePropertyChanged(nameof(RelativeHeight));
                RaisePropertyChanged(nameof(StakeoutXyz));
                // SubTitle is a plain auto-property with no notification, so it is raised after
                // the callback to publish any value set during the callback.
                SetSubTitleAction?.Invoke();
                RaisePropertyChanged(nameof(SubTitle));
            }
        }
        private DbCoordinateExt _stakeoutPoint;

        /// <summary>
        /// タイトルのせるためのやつ
        /// </summary>
        public System.Action SetSubTitleAction;

        /// <summary>
        /// 据付局
        /// </summary>
        public string SubTitle { get; set; }

        /// <summary>
        /// 対空局点
        /// </summary>
        public Xyz StakeoutXyz => StakeoutPoint?.GetPoint(0.0);

        /// <summary>
        /// 水平角
        /// </summary>
        public string HorizontalAngle => StakeoutPoint != null ? _calc_horizontal_angle() : string.Empty;

        /// <summary>
        /// 水平距離
        /// </summary>
        public string HorizontalDistance => StakeoutPoint != null ? _calc_horizontal_distance() : string.Empty;

        /// <summary>
        /// 比高
        /// </summary>
        public string RelativeHeight => StakeoutPoint != null ? (Is3DStakeout ? _calc_relative_height() : string.Empty) : string.Empty;

        /// <summary>
        /// 3D(true)or2D(false) 据付
        /// </summary>
        public bool Is3DStakeout
        {
            get => _is3DStakeout;
            set
            {
                Set(ref _is3DStakeout, value);
                // RelativeHeight is shown only in 3D mode, so it is raised again here; returning
                // to 3D does not restore heights that were zeroed.
                RaisePropertyChanged(nameof(RelativeHeight));

                // 2Dが選択された場合は器械高と対空高を0にする
                if (!_is3DStakeout)
                {
                    InstrumentHeight = 0;
                    StakeoutHeight = 0;
                }
            }
        }
        private bool _is3DStakeout;

        /// <summary>
        /// 据付中か
        /// </summary>
        public bool IsStakeouting { get; set; }

        /// <summary>
        /// 追加計画
        /// </summary>
        public DbTsuikaiInfo CurrentTsuikaiInfo { get; set; } = null;

        /// <summary>
        /// 追加工程
        /// </summary>
        public DbTsuikaiStation CurrentStation { get; set; } = null;

        /// <summary>
        /// 左右暫値
        /// </summary>
        public double ZanLeftRight { get; set; } = 0.0;
        /// <summary>
        /// 前後暫値
        /// </summary>
        public double ZanFrontBack { get; set; } = 0.0;
        /// <summary>
        /// 上下暫値
        /// </summary>
        public double ZanUpDown { get; set; } = 0.0;

        #region インスタンス処理
        private static StakeoutModel _instance;
        private StakeoutModel()
        { }
        /// <summary>
        /// Creates the instance on the first call, so all callers share one setup state.
        /// </summary>
        public static StakeoutModel Instance()
        {
            if (_instance == null)
                _instance = new StakeoutModel();
            return _instance;
        }
        #endregion
        public void Initialize()
        {
            // Resets only this height, the three points and the mode. StakeoutHeight, the Zan
            // values, IsStakeouting and the Tsuikai fields keep their values. Because the mode is
            // set to true, the 2D zeroing does not run here.
            InstrumentHeight = 0;
            InstrumentPoint = null;
            BacksightPoint = null;
            StakeoutPoint = null;
            Is3DStakeout = true;
        }

        /// <summary>
        /// InstrumentPoint and BacksightPoint must already be set, because HorizontalAngle checks
        /// only StakeoutPoint before calling this. The result is the direction to the stakeout
        /// point minus the direction to the backsight, each rounded, then normalized, rounded again
        /// and formatted as DMS with four decimals.
        /// </summary>
        private string _calc_horizontal_angle()
        {
            var st = InstrumentPoint.GetPoint(0.0);
            var ba = BacksightPoint.GetPoint(0.0);
            var tg = StakeoutPoint.GetPoint(0.0);
            var rad1 = BasicCalc.DirectionAngle(st, tg);
            rad1 = RoundUtility.Angle(rad1);
            var rad2 = BasicCalc.DirectionAngle(st, ba);
            rad2 = RoundUtility.Angle(rad2);
            var angle = AngUtil.Normalize(rad1 - rad2);
            angle = RoundUtility.Angle(angle);
            return AngUtil.RadToDms(angle).ToString("F4");
        }

        private string _calc_horizontal_distance()
        {
            var horizontalDist = BasicCalc.HorizontalDistance(InstrumentPoint.GetPoint(0.0), StakeoutPoint.GetPoint(0.0)).ToString("F3");
            // A result longer than eight characters becomes the eight-character OVER text. For
            // example, 1234.567 fits, but 12345.678 has nine characters and does not.
            if (horizontalDist.Length > 8) { horizontalDist = "  OVER  "; }
            return horizontalDist;
        }

        private string _calc_relative_height()
        {
            // Uses only the Z difference of the two stored points, not InstrumentHeight or
            // StakeoutHeight. The minus sign counts toward the limit, so -1234.567 already shows
            // OVER.
            var relativeHeight = (StakeoutPoint.Z - InstrumentPoint.Z).ToString("F3");
            if (relativeHeight.Length > 8) { relativeHeight = "  OVER  "; }
            return relativeHeight;
        }
    }
}
