/*
 * Holds, as one shared instance, the settings of a scan setup screen: the frame type and the angle
 * points picked for it, the one-of density and panorama camera choices, and the station's
 * instrument point, backsight point and instrument height. Plot turns a clicked image pixel into
 * angles and adds it to the working point list by the frame's rules. Each change to that list ends
 * in Estimate, which on a worker thread decides IsAreaReady and fills the count and time strings
 * for every density and camera. AreaEdit saves a copy of the points that CancelAreaEdit puts back
 * through Restore, and StartFreeScan saves station values that EndFreeScan restores. Setting
 * either station point reruns Calc for the direction angle and horizontal distance, and
 * CreateStation writes the station and its details to the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Melvovex.Calc;
using Melvovex.Database;
using Melvovex.Framework.Extension;
using Melvovex.TotalStation.Calc;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Ssi;
using ProjectSally.ViewModel;
using Brimeto.Jxl.Types;
using Brimeto.Ssi.DeviceInterface.Base.Types;
using Brimeto.Ssi.Interfaces.Utilities.Frame;
using Brimeto.Ssi.Interfaces.Utilities.Point;
using Brimeto.Ssi.Interfaces.Utilities.Types;
using Brimeto.Ssi.Interfaces.Vision.Camera;

namespace  ProjectSally.Model
{
    /// <summary>
    /// 定義確認画面
    /// </summary>
    public class ScanParameterModel : BaseModel
    {
        #region フィールド

        /// <summary>
        /// シングルトンロジック
        /// </summary>
        private static ScanParameterModel _instance;

        /// <summary>
        /// フィールド
        /// </summary>
        private List<Avd> _tmp = new List<Avd>();
        /// <summary>
        /// True while the dome frame carries the extra second point added by Reverse; Plot on a
        /// dome frame and every VisibleChange set it back to false.
        /// </summary>
        private bool _isReverseDome;
        /// <summary>
        /// _tmpFrame is recorded on every AreaEdit, _tmpRingRange only when the same frame type is
        /// reopened; Restore puts both back on cancel.
        /// </summary>
        private FrameType _tmpFrame = FrameType.Undefined;
        private double _tmpRingRange;
        /// <summary>
        /// Station values saved by StartFreeScan and put back by EndFreeScan; a full Clear nulls
        /// them.
        /// </summary>
        private DbCoordinateExt _tmpInstrumentPoint = null;
        private DbCoordinateExt _tmpBacksightPoint = null;
        /// <summary>
        /// Kept as a true height: StartFreeScan converts a bottom-notch height with CalcTrueHeight,
        /// and EndFreeScan converts back with CalcNotchHeight if bottom-notch mode is on at that
        /// time.
        /// </summary>
        private double _tmpInstrumentHeight = 0;
        private DbScanStation _tmpStation = null;
        /// <summary>
        /// Guards EndFreeScan so the saved station values are restored only after a StartFreeScan,
        /// and only once per start.
        /// </summary>
        private bool _freeScanFlag = false;
        private bool _isScanProgram;
        private bool _isAreaEdit;
        private bool _isAreaReady;
        private FrameType _frameType = FrameType.Undefined;
        private bool _isCoarse;
        /// <summary>
        /// The four density flags act as one choice, Standard at start; DensityCheck keeps one of
        /// them on.
        /// </summary>
        private bool _isStandard = true;
        private bool _isFine;
        private bool _isSuperfine;
        private bool _isNone;
        /// <summary>
        /// Panorama camera choice, wide angle at start; the three flags act as one choice through
        /// PanoramaCameraCheck.
        /// </summary>
        private bool _isWideAngle = true;
        private bool _isTelephoto;
        /// <summary>
        /// Working point list, changed in place by Plot, Undo and the ring commands; after each
        /// change a new copy is given to AngleList, whose setter passes this field to Set by ref.
        /// </summary>
        private List<Avd> _angleList = new List<Avd>();
        /// <summary>
        /// Distance in metres used only for the PointSpacing strings; 100 until set.
        /// </summary>
        private double _distance = 100;
        private DbCoordinateExt _instrumentPoint;
        private double _instrumentHeight = 0;
        /// <summary>
        /// Starts from the bottom-notch setting stored in the project's RegInstExt container, the
        /// same place CreateStation writes it back to.
        /// </summary>
        private bool _isBottomNotch = ProjectManager.GetContainer<RegInstExt>().IsBottomNotch;
        private DbCoordinateExt _backsightPoint;

        /// <summary>
        /// Angular step per density, in radians since the PointSpacing strings pass them to
        /// Math.Tan; each level halves the one before, from 0.001 down to 0.000125.
        /// </summary>
        private const double DENSITY_COARSE = 0.001;
        private const double DENSITY_STANDARD = 0.0005;
        private const double DENSITY_FINE = 0.00025;
        private const double DENSITY_SUPER_FINE = 0.000125;

        #endregion

        #region プロパティ

        /// <summary>
        /// NaN means not computed; Calc sets DirectionAngle and HorizontalDistance, DiffCalc sets
        /// DiffHorizontalDistance, and the Str and Dms properties show NaN as an empty string.
        /// </summary>
        public double HorizontalDistance { get; private set; } = double.NaN;
        public double DiffHorizontalDistance { get; private set; } = double.NaN;
        public double DirectionAngle { get; private set; } = double.NaN;

        // 矩形枠
        public bool IsVisibleRectangularFrame => FrameType == FrameType.RectangularFrame && IsScanProgram;
        // 多角枠
        public bool IsVisiblePolygonalFrame => FrameType == FrameType.PolygonalFrame && IsScanProgram;
        // リング枠
        public bool IsVisibleRingFrame => FrameType == FrameType.RingFrame && IsScanProgram;
        // ドーム枠
        public bool IsVisibleDomeFrame => FrameType == FrameType.DomeFrame && IsScanProgram;
        // 平面枠
        public bool IsVisiblePlanarFrame => FrameType == FrameType.PlanarFrame && IsScanProgram;

        /// <summary>
        /// A frame's ready flag needs both its visible flag (matching FrameType while IsScanProgram
        /// is on) and IsAreaReady from Estimate; ReadyChange refreshes these five.
        /// </summary>
        public bool IsRectangularReady => IsVisibleRectangularFrame && IsAreaReady;
        public bool IsPolygonalReady => IsVisiblePolygonalFrame && IsAreaReady;
        public bool IsRingReady => IsVisibleRingFrame && IsAreaReady;
        public bool IsDomeReady => IsVisibleDomeFrame && IsAreaReady;
        public bool IsPlanarReady => IsVisiblePlanarFrame && IsAreaReady;



        /// <summary>
        /// 走査プログラムとは？
        /// </summary>
        public bool IsScanProgram
        {
            get => _isScanProgram;
            set
            {
                // The visible flags read IsScanProgram, so VisibleChange refreshes them after the
                // store; it also resets the dome reverse flag.
                Set(ref _isScanProgram, value);
                VisibleChange();
            }
        }

        /// <summary>
        /// 編集モードとは？
        /// </summary>
        public bool IsAreaEdit
        {
            get => _isAreaEdit;
            set => Set(ref _isAreaEdit, value);
        }

        /// <summary>
        /// 枠設定中とは？
        /// </summary>
        public bool IsAreaReady
        {
            get => _isAreaReady;
            set
            {
                // ReadyChange refreshes the five per-frame ready flags, which combine this value
                // with the visible flags.
                Set(ref _isAreaReady, value);
                ReadyChange();
            }
        }

        /// <summary>
        /// 枠種類
        /// </summary>
        public FrameType FrameType
        {
            get => _frameType;
            set
            {
                // Changing the frame refreshes visibility but leaves the point list alone;
                // AreaEdit and Clear handle the points.
                Set(ref _frameType, value);
                VisibleChange();
            }
        }

        /// <summary>
        /// 密度（粗）
        /// </summary>
        public bool IsCoarse
        {
            get => _isCoarse;
            set
            {
                // Every density setter clears the other three flags and stores its own value
                // without Set, and DensityCheck then raises the changes. Clearing the flag that is
                // on would leave none on, so DensityCheck turns the caller's flag back on; e.g.
                // IsStandard = false while Standard is on keeps Standard on.
                _isCoarse = value;
                _isStandard = false;
                _isFine = false;
                _isSuperfine = false;

                DensityCheck();
            }
        }

        /// <summary>
        /// 密度（標準）
        /// </summary>
        public bool IsStandard
        {
            get => _isStandard;
            set
            {
                _isCoarse = false;
                _isStandard = value;
                _isFine = false;
                _isSuperfine = false;

                DensityCheck();
            }
        }

        /// <summary>
        /// 密度（密）
        /// </summary>
        public bool IsFine
        {
            get => _isFine;
            set
            {
                _isCoarse = false;
                _isStandard = false;
                _isFine = value;
                _isSuperfine = false;

                DensityCheck();
            }
        }

        /// <summary>
        /// 密度（超密）
        /// </summary>
        public bool IsSuperfine
        {
            get => _isSuperfine;
            set
            {
                _isCoarse = false;
                _isStandard = false;
                _isFine = false;
                _isSuperfine = value;

                DensityCheck();
            }
        }

        /// <summary>
        /// パノラマ写真（なし）
        /// </summary>
        public bool IsNone
        {
            get => _isNone;
            set
            {
                // Same one-choice pattern as the density flags, checked by PanoramaCameraCheck;
                // IsNone skips the panorama part of the Estimate ready check.
                _isNone = value;
                _isWideAngle = false;
                _isTelephoto = false;

                PanoramaCameraCheck();
            }
        }

        /// <summary>
        /// パノラマ写真（広角）
        /// </summary>
        public bool IsWideAngle
        {
            get => _isWideAngle;
            set
            {
                _isNone = false;
                _isWideAngle = value;
                _isTelephoto = false;

                PanoramaCameraCheck();
            }
        }

        /// <summary>
        /// パノラマ写真（望遠）
        /// </summary>
        public bool IsTelephoto
        {
            get => _isTelephoto;
            set
            {
                _isNone = false;
                _isWideAngle = false;
                _isTelephoto = value;

                PanoramaCameraCheck();
            }
        }

        /// <summary>
        /// 角度リスト
        /// </summary>
        public List<Avd> AngleList
        {
            get => _angleList;
            // Private setter: the points change only through Plot, Undo, Reverse, AllDelete,
            // Restore, Clear, RingRange and the ring commands.
            private set => Set(ref _angleList, value);
        }

        /// <summary>
        /// 入力された値を使って計算した距離
        /// </summary>
        public double Distance
        {
            get => _distance;
            set
            {
                // A NaN input is dropped and the previous distance kept.
                if (double.IsNaN(value))
                {
                    return;
                }
                Set(ref _distance, Math.Round(value, 3)); // 0.0009といった値が入ってしまうので、そこを補正する.
                // The four spacing strings depend on Distance, so each is raised here; e.g.
                // Distance 100 with the standard step gives tan(0.0005) × 100 ≈ 0.05 m, which
                // MeterFormat plus the appended m shows as 5.0 cm.
                RaisePropertyChanged(nameof(PointSpacing1));
                RaisePropertyChanged(nameof(PointSpacing2));
                RaisePropertyChanged(nameof(PointSpacing3));
                RaisePropertyChanged(nameof(PointSpacing4));
            }
        }

        /// <summary>
        /// シーン画像から算出した測点間隔 粗
        /// </summary>
        public string PointSpacing1 => MeterFormat(Math.Tan(DENSITY_COARSE) * Distance) + "m";

        /// <summary>
        /// シーン画像から算出した測点間隔 標準
        /// </summary>
        public string PointSpacing2 => MeterFormat(Math.Tan(DENSITY_STANDARD) * Distance) + "m";

        /// <summary>
        /// シーン画像から算出した測点間隔 密
        /// </summary>
        public string PointSpacing3 => MeterFormat(Math.Tan(DENSITY_FINE) * Distance) + "m";

        /// <summary>
        /// シーン画像から算出した測点間隔 超密
        /// </summary>
        public string PointSpacing4 => MeterFormat(Math.Tan(DENSITY_SUPER_FINE) * Distance) + "m";

        /// <summary>
        /// 器械点（座標）
        /// </summary>
        public DbCoordinateExt InstrumentPoint
        {
            get => _instrumentPoint;
            set
            {
                // Raises the three display strings and reruns Calc, since the direction angle and
                // horizontal distance depend on this point.
                Set(ref _instrumentPoint, value);
                RaisePropertyChanged(nameof(InstrumentPointX));
                RaisePropertyChanged(nameof(InstrumentPointY));
                RaisePropertyChanged(nameof(InstrumentPointZ));
                Calc();
            }
        }

        /// <summary>
        /// Empty when there is no point, the coordinate is empty, or Id is 0; otherwise four
        /// decimals, e.g. 12.3 gives 12.3000. Y and Z follow the same rule.
        /// </summary>
        public string InstrumentPointX
        {
            get => InstrumentPoint == null || InstrumentPoint.X.IsEmpty() || InstrumentPoint.Id == 0 ? "" : InstrumentPoint.X.ToString("F4");
        }

        public string InstrumentPointY
        {
            get => InstrumentPoint == null || InstrumentPoint.Y.IsEmpty() || InstrumentPoint.Id == 0 ? "" : InstrumentPoint.Y.ToString("F4");
        }

        public string InstrumentPointZ
        {
            get => InstrumentPoint == null || InstrumentPoint.Z.IsEmpty() || InstrumentPoint.Id == 0 ? "" : InstrumentPoint.Z.ToString("F4");
        }

        /// <summary>
        /// 器械高さ
        /// </summary>
        public double InstrumentHeight
        {
            get => _instrumentHeight;
            set
            {
                // When bottom-notch mode is on and the value is below the minimum, the setter
                // calls itself with the minimum; that inner call raises InstrumentTrueHeight and
                // invokes Calculate, so the outer call skips them. E.g. 0.1 is stored, then
                // replaced by 0.3.
                Set(ref _instrumentHeight, value);

                // 下げ振りは最小0.3m.
                if (IsBottomNotch && InstrumentHeight < InstrumentHeightMinimum)
                {
                    InstrumentHeight = InstrumentHeightMinimum;
                }
                else
                {
                    RaisePropertyChanged(nameof(InstrumentTrueHeight));
                    // Calculate is a hook set from outside; this setter invokes it but does not
                    // run Calc, which only the two point setters call.
                    Calculate?.Invoke();
                }
            }
        }

        /// <summary>
        /// 器械高さ（真高表示）
        /// </summary>
        public string InstrumentTrueHeight
        {
            // In bottom-notch mode the entered height is converted with CalcTrueHeight before
            // display; either way it shows three decimals and an m unit.
            get => IsBottomNotch ? $"{DbScanStation.CalcTrueHeight(InstrumentHeight):F3} m" : $"{InstrumentHeight:F3} m";
        }

        /// <summary>
        /// 0.3 in bottom-notch mode, else 0; the floor used by both the InstrumentHeight and
        /// IsBottomNotch setters.
        /// </summary>
        public double InstrumentHeightMinimum
        {
            get => IsBottomNotch ? 0.3d : 0d;
        }

        /// <summary>
        /// 下げ振りモードか？
        /// </summary>
        public bool IsBottomNotch
        {
            get => _isBottomNotch;
            set
            {
                // IsTrueHeight and InstrumentHeightMinimum derive from this flag. If the clamp
                // below sets InstrumentHeight, that setter already invokes Calculate, so Calculate
                // can run twice on one change.
                Set(ref _isBottomNotch, value);
                RaisePropertyChanged(nameof(IsTrueHeight));
                RaisePropertyChanged(nameof(InstrumentHeightMinimum));

                //下げ振りの場合、最小値を確認して、入力されていたら入れ直す
                if (value && InstrumentHeight < InstrumentHeightMinimum)
                {
                    InstrumentHeight = InstrumentHeightMinimum;
                }

                RaisePropertyChanged(nameof(InstrumentTrueHeight));
                Calculate?.Invoke();
            }
        }

        /// <summary>
        /// The negation of IsBottomNotch, with no setter of its own.
        /// </summary>
        public bool IsTrueHeight
        {
            get => !IsBottomNotch;
        }

        /// <summary>
        /// 後視点（座標）
        /// </summary>
        public DbCoordinateExt BacksightPoint
        {
            get => _backsightPoint;
            set
            {
                // Only X and Y are shown for the backsight, so no Z string is raised; Calc reruns
                // as for InstrumentPoint.
                Set(ref _backsightPoint, value);
                RaisePropertyChanged(nameof(BacksightPointX));
                RaisePropertyChanged(nameof(BacksightPointY));
                Calc();
            }
        }

        /// <summary>
        /// 後方交回法の参照点リスト
        /// </summary>
        public List<DbCoordinateExt> ResectionPoints { get; set; }

        public string BacksightPointX
        {
            get => BacksightPoint == null || BacksightPoint.X.IsEmpty() || BacksightPoint.Id == 0 ? "" : BacksightPoint.X.ToString("F4");
        }

        public string BacksightPointY
        {
            get => BacksightPoint == null || BacksightPoint.Y.IsEmpty() || BacksightPoint.Id == 0 ? "" : BacksightPoint.Y.ToString("F4");
        }

        /// <summary>
        /// Three decimals with an m suffix, e.g. 12.3456 gives 12.346m; empty while NaN.
        /// </summary>
        public string HorizontalDistanceStr
        {
            get => double.IsNaN(HorizontalDistance) ? "" : HorizontalDistance.ToString("F3") + "m";
        }

        /// <summary>
        /// The difference row shows only after DiffCalc has found a value.
        /// </summary>
        public bool IsVisibleDiff
        {
            get => !double.IsNaN(DiffHorizontalDistance);
        }

        public string DiffHorizontalDistanceStr
        {
            get => double.IsNaN(DiffHorizontalDistance) ? "" : DiffHorizontalDistance.ToString("F3") + "m";
        }

        /// <summary>
        /// DirectionAngle is in radians; AngUtil.RadToDmsHyphen turns it into degree-minute-second
        /// text.
        /// </summary>
        public string DirectionAngleDms
        {
            get => double.IsNaN(DirectionAngle) ? "" : AngUtil.RadToDmsHyphen(DirectionAngle);
        }

        /// <summary>
        /// 走査回数表示フラグ
        /// </summary>
        public bool IsVisibleScanCount
        {
            // Scan count and scan time share one display slot; IsVisibleScanTime is the negation
            // of this flag, so it is raised with every change.
            get => _isVisibleScanCount;
            set
            {
                Set(ref _isVisibleScanCount, value);
                RaisePropertyChanged(nameof(IsVisibleScanTime));
            }
        }

        /// <summary>
        /// 走査時間表示フラグ
        /// </summary>
        public bool IsVisibleScanTime
        {
            get => !IsVisibleScanCount;
        }

        /// <summary>
        /// パノラマ写真撮影回数表示フラグ
        /// </summary>
        public bool IsVisiblePanoramaCount
        {
            // Same pairing for the panorama count and time.
            get => _isVisiblePanoramaCount;
            set
            {
                Set(ref _isVisiblePanoramaCount, value);
                RaisePropertyChanged(nameof(IsVisiblePanoramaTime));
            }
        }

        /// <summary>
        /// パノラマ写真撮影時間表示フラグ
        /// </summary>
        public bool IsVisiblePanoramaTime
        {
            get => !IsVisiblePanoramaCount;
        }

        #endregion

        #region コマンド

        /// <summary>
        /// Each command runs the method wired to it in the constructor; AreaEditCommand takes a
        /// frame index from 0 to 4.
        /// </summary>
        public SyncCommand UndoCommand { get; }
        public SyncCommand AllDeleteCommand { get; }
        public SyncCommand ReverseCommand { get; }
        public SyncCommand<int> AreaEditCommand { get; }
        public SyncCommand CancelAreaEditCommand { get; }
        public SyncCommand FinishAreaEditCommand { get; }
        public SyncCommand TrueHeightCommand { get; }
        public SyncCommand BottomNotchCommand { get; }
        public SyncCommand Ring360Command { get; }
        public SyncCommand Ring270Command { get; }
        public SyncCommand Ring180Command { get; }
        public SyncCommand Ring90Command { get; }

        #endregion

        #region その他

        /// <summary>
        /// 水平角
        /// </summary>
        private double _ringRange = 360d;

        /// <summary>
        /// Ring角を取得・設定
        /// </summary>
        
        public double RingRange
        {
            // The ring range is held in DMS form, as the ring commands store AngUtil.DegToDms
            // values, and is turned into radians with DmsToRad where used.
            get => _ringRange;
            set
            {
                Set(ref _ringRange, value);

                // 2個しかないはずだから、チェックは簡素に済ませる.
                if (_angleList.Count == 2)
                {
                    // With two points, the second point's horizontal angle is moved to the first
                    // one's plus the range and the estimate rerun; NaN counts as 360. E.g. a first
                    // Ha of 0 and a range of 90° give a second Ha of π/2.
                    double range = double.IsNaN(_ringRange) ? 360d : _ringRange;
                    _angleList[1].Ha = AngUtil.Normalize(_angleList[0].Ha + AngUtil.DmsToRad(range));
                    AngleList = new List<Avd>(_angleList);
                    Estimate();
                }
            }
        }

        /// <summary>
        /// 再計算イベント
        /// </summary>
        public Action Calculate { get; set; }

        #endregion

        /// <summary>
        /// 器械点
        /// </summary>
        public DbScanStation Station
        {
            // Set by CreateStation after the database insert or by EndFreeScan from the saved
            // value, and nulled by a full Clear.
            get;
            private set;
        }

        /// <summary>
        /// プライベートコンストラクタ
        /// </summary>
        private ScanParameterModel()
        {
            UndoCommand = new SyncCommand(Undo);
            AllDeleteCommand = new SyncCommand(AllDelete);
            ReverseCommand = new SyncCommand(Reverse);
            AreaEditCommand = new SyncCommand<int>(AreaEdit);
            CancelAreaEditCommand = new SyncCommand(CancelAreaEdit);
            FinishAreaEditCommand = new SyncCommand(FinishAreaEdit);
            TrueHeightCommand = new SyncCommand(ToBottomNotch); //TrueHeightCommandはInstrumentHeightを変える
            BottomNotchCommand = new SyncCommand(ToTrueHeight); //BottomNotchCommandはInstrumentHeightを変える
            Ring360Command = new SyncCommand(ToRing360);
            Ring270Command = new SyncCommand(ToRing270);
            Ring180Command = new SyncCommand(ToRing180);
            Ring90Command = new SyncCommand(ToRing90);

            // Clear runs Estimate once, so the count and time strings start empty and IsAreaReady
            // false; density, camera and ring range keep their field defaults.
            Clear();
        }

        /// <summary>
        /// シングルトン化メソッド
        /// </summary>

        public static ScanParameterModel Instance()
        {
            // Created on the first call and the same instance returned after that; the constructor
            // is private, so this is the only way to get one.
            if (_instance == null)
            {
                _instance = new ScanParameterModel();
            }
            return _instance;
        }

        /// <summary>
        /// データベース用器械点を作成する
        /// </summary>
        public void CreateStation()
        {
            // Needs both points; without them nothing is written and Station keeps its old value.
            if (InstrumentPoint != null && BacksightPoint != null)
            {
                // The station takes the two point Ids, the height as entered, and the
                // DirectionAngle from Calc, plus the sensor model, serial and firmware numbers
                // from SensorManager.
                var station = new DbScanStation(InstrumentPoint.Id, InstrumentHeight, BacksightPoint.Id, DirectionAngle, 
                    Ssi.SensorManager.Model, Ssi.SensorManager.SerialNumber, Ssi.SensorManager.FwNumber);
                Database.Insert(station);
                Station = station;

                // The details row refers to Station.Id, so it is built after the station insert.
                // The compensator state is recorded only when the instrument point Id is not 0;
                // otherwise false is stored.
                var stationInfo = new DbScanStationDetails(Station.Id, 
                    IsBottomNotch ? HeightMeasurementType.BottomNotch : HeightMeasurementType.TrueHeight,
                    (InstrumentPoint.Id != 0) ? Ssi.TiltManager.IsEnabledCompensator : false);
                Database.Insert(stationInfo);

                //setしないと、InstrumentHeightはIsBottomNotchがsetされたタイミングで作られるDbScanStationに変更前の値しか入らない
                var container = ProjectManager.GetContainer<RegInstExt>();
                container.IsBottomNotch = this.IsBottomNotch;
                ProjectManager.SetContainer(container, false);
            }
        }

        /// <summary>
        /// Both switches go through the IsBottomNotch setter, which clamps the height and invokes
        /// Calculate.
        /// </summary>
        public void ToTrueHeight()
        {
            IsBottomNotch = false;
        }

        public void ToBottomNotch()
        {
            IsBottomNotch = true;
        }

        #region インタフェースメソッド

        /// <summary>
        /// プロット
        /// </summary>
        /// <param name="point">座標(カメラ撮影領域)</param>
        public void Plot(Xyz point)
        {
            // Reads the current camera image to convert the clicked pixel. The image slope
            // distance is clamped to 1 to 900 first, e.g. 0.4 becomes 1 and 1200 becomes 900.
            ImageContainer frame = VisionManager.Container;

            var distance = frame.ImageSlopeDistance;
            if (distance < 1)
            {
                distance = 1;
            }
            if (distance > 900)
            {
                distance = 900;
            }

            // Writing the field skips the setter and its VisibleChange, so _isReverseDome is not
            // reset here; the five visible flags are raised below either way.
            if (!_isScanProgram)
            {
                _isScanProgram = true;
                RaisePropertyChanged(nameof(IsScanProgram));
            }
            RaisePropertyChanged(nameof(IsVisibleRectangularFrame));
            RaisePropertyChanged(nameof(IsVisiblePolygonalFrame));
            RaisePropertyChanged(nameof(IsVisibleRingFrame));
            RaisePropertyChanged(nameof(IsVisibleDomeFrame));
            RaisePropertyChanged(nameof(IsVisiblePlanarFrame));

            // Pixel coordinates are divided by the capture image size to give fractions of the
            // image, e.g. x 960 on a 1920-wide capture gives 0.5.
            var angles = frame.PixelToAngles(point.X / App.CaptureImageWidth, point.Y / App.CaptureImageHeight, distance);
            var pointVec = new Avd(angles.HorizontalAngle, angles.VerticalAngle, angles.SlopeDistance);

            // Rectangle, ring and planar frames hold exactly two points: a third click empties the
            // list and starts a new pair.
            if (FrameType == FrameType.RectangularFrame || FrameType == FrameType.RingFrame || FrameType == FrameType.PlanarFrame)
            {
                // 既に2点ある場合はクリアする.
                if (_angleList.Count == 2)
                {
                    _angleList.Clear();
                }
                // リング枠は追加点数が2点目以降であったら、1点目の水平角からRingRange加算する.
                if (FrameType == FrameType.RingFrame && _angleList.Count == 1)
                {
                    // Only the second ring point's Va and Sd come from the click; its Ha is
                    // derived, e.g. a first Ha of 1.0 rad with a 180° range gives 1.0 + π,
                    // normalized.
                    double range = double.IsNaN(RingRange) ? 360d : RingRange;
                    pointVec.Ha = AngUtil.Normalize(_angleList[0].Ha + AngUtil.DmsToRad(range));
                }
                _angleList.Add(pointVec);
            }
            else if (FrameType == FrameType.PolygonalFrame)
            {
                // Polygon points have no upper limit; Estimate needs at least three.
                _angleList.Add(pointVec);
            }
            else if (FrameType == FrameType.DomeFrame)
            {
                // A dome keeps one clicked point; each click replaces it and drops any second
                // point added by Reverse.
                _isReverseDome = false;
                _angleList.Clear();
                _angleList.Add(pointVec);
            }

            // With FrameType Undefined nothing is added, but the list is still republished and
            // Estimate run.
            AngleList = new List<Avd>(_angleList);
            Estimate();
        }

        /// <summary>
        /// 編集前の状態に戻します
        /// </summary>
        public void Restore()
        {
            // RingRange is set before AngleList, so its setter adjusts the current list, which the
            // copy of _tmp then replaces. _tmp is emptied afterwards, so a second Restore gives an
            // empty list.
            FrameType = _tmpFrame;
            RingRange = _tmpRingRange;
            AngleList = new List<Avd>(_tmp);
            Estimate();
            _tmp = new List<Avd>();
        }

        /// <summary>
        /// 最後に登録した点を削除します。
        /// </summary>
        public void Undo()
        {
            // Removing from an empty list is skipped, but Estimate runs in every case.
            if(_angleList.Count > 0)
            {
                _angleList.RemoveAt(_angleList.Count - 1);
                AngleList = new List<Avd>(_angleList);
            }
            Estimate();
        }

        /// <summary>
        /// 一巡目と二巡目を切り替えます。
        /// </summary>
        public void Reverse()
        {
            // Acts only when the area is ready. For a rectangle, the two corners swap order in a
            // new list that becomes the working list.
            if (IsRectangularReady)
            {
                var swapAngles = new List<Avd>(_angleList);
                swapAngles.Reverse();
                AngleList = swapAngles;
                Estimate();
            }
            else if (IsDomeReady)
            {
                // For a dome, each call toggles a fixed second point on or off: on appends Avd(0,
                // 2.6, 0) after the clicked point, off removes index 1. Estimate accepts one or
                // two dome points, so both states pass its point-count check.
                _isReverseDome = !_isReverseDome;
                List<Avd> addAngles = new List<Avd>(_angleList);
                if (_isReverseDome)
                {
                    addAngles.Add(new Avd(0d, 2.6d, 0d));
                    AngleList = addAngles;
                }
                else
                {
                    addAngles.RemoveAt(1);
                    AngleList = addAngles;
                }
                Estimate();
            }
        }

        /// <summary>
        /// 全て削除します。
        /// </summary>
        public void AllDelete()
        {
            // Replaces the list with an empty one; with no points every frame fails the count
            // check, so Estimate blanks the strings and clears IsAreaReady.
            AngleList = new List<Avd>();
            Estimate();
        }

        /// <summary>
        /// Ring角を360度にします。
        /// </summary>
        public void ToRing360()
        {
            // The RingRange setter already moves the second point; for 360° the second Ha is then
            // set equal to the first outright, so start and end match. With two points Estimate
            // runs twice.
            RingRange = AngUtil.DegToDms(360d);

            // Ringで開始方向と終了方向が等しい場合は画角なしなはず
            if (_angleList.Count == 2)
            {
                _angleList[1].Ha = _angleList[0].Ha;
                AngleList = new List<Avd>(_angleList);
                Estimate();
            }
        }

        /// <summary>
        /// Ring角を270度にします。
        /// </summary>
        public void ToRing270()
        {
            RingRange = AngUtil.DegToDms(270d);

            if (_angleList.Count == 2)
            {
                // The second Ha is written again from the radian constant 1.5π, which is 270°.
                _angleList[1].Ha = AngUtil.Normalize(_angleList[0].Ha + Math.PI * 1.5);
                AngleList = new List<Avd>(_angleList);
                Estimate();
            }
        }

        /// <summary>
        /// Ring角を180度にします。
        /// </summary>
        public void ToRing180()
        {
            RingRange = AngUtil.DegToDms(180d);

            if (_angleList.Count == 2)
            {
                _angleList[1].Ha = AngUtil.Normalize(_angleList[0].Ha + Math.PI);
                AngleList = new List<Avd>(_angleList);
                Estimate();
            }
        }

        /// <summary>
        /// Ring角を90度にします。
        /// </summary>
        public void ToRing90()
        {
            RingRange = AngUtil.DegToDms(90d);

            if (_angleList.Count == 2)
            {
                _angleList[1].Ha = AngUtil.Normalize(_angleList[0].Ha + Math.PI / 2);
                AngleList = new List<Avd>(_angleList);
                Estimate();
            }
        }

        /// <summary>
        /// 差分実行します
        /// </summary>
        /// <param name="hd"></param>
        public void DiffCalc(double hd)
        {
            // Starts from NaN and computes only when both values are numbers; e.g. hd 12.345
            // against HorizontalDistance 12.300 gives 0.045, shown as 0.045m.
            DiffHorizontalDistance = double.NaN;
            if (!double.IsNaN(hd) && !double.IsNaN(HorizontalDistance))
            {
                DiffHorizontalDistance = Math.Abs(hd - HorizontalDistance);
            }
            RaisePropertyChanged(nameof(DiffHorizontalDistanceStr));
            RaisePropertyChanged(nameof(IsVisibleDiff));
        }

        /// <summary>
        /// 簡易器械点用のフラグを立てる
        /// </summary>
        public void StartFreeScan()
        {
            // Saves the station state so a free scan can change it; the height is saved as a true
            // height.
            _tmpInstrumentPoint = InstrumentPoint;
            _tmpBacksightPoint = BacksightPoint;
            _tmpInstrumentHeight = IsBottomNotch ? DbScanStation.CalcTrueHeight(InstrumentHeight) : InstrumentHeight;
            _tmpStation = Station;
            _freeScanFlag = true;
        }

        /// <summary>
        /// 簡易器械点用のフラグを落とす
        /// </summary>
        public void EndFreeScan()
        {
            // Without a prior StartFreeScan nothing is restored.
            if (!_freeScanFlag)
            {
                return;
            }

            _freeScanFlag = false;

            // Reassigning the points runs Calc again, and the InstrumentHeight setter applies the
            // bottom-notch clamp.
            InstrumentPoint = _tmpInstrumentPoint;
            BacksightPoint = _tmpBacksightPoint;
            InstrumentHeight = IsBottomNotch ? DbScanStation.CalcNotchHeight(_tmpInstrumentHeight) : _tmpInstrumentHeight;
            Station = _tmpStation;

            // The saved values, with the height as a true height, are also handed to
            // InstrumentDataModel as its last values.
            InstrumentDataModel.Instance().LastInstrumentPoint = _tmpInstrumentPoint;
            InstrumentDataModel.Instance().LastInstrumentHeight = _tmpInstrumentHeight;
            InstrumentDataModel.Instance().LastBacksightPoint = _tmpBacksightPoint;
        }

        #endregion

        #region 内部処理


        private string _scanCount1 = string.Empty;
        private string _scanCount2 = string.Empty;
        private string _scanCount3 = string.Empty;
        private string _scanCount4 = string.Empty;
        private string _scanTime1 = string.Empty;
        private string _scanTime2 = string.Empty;
        private string _scanTime3 = string.Empty;
        private string _scanTime4 = string.Empty;
        private bool _isVisibleScanCount = false;
        private bool _isVisiblePanoramaCount = false;
        private string _panoramaCount1 = string.Empty;
        private string _panoramaCount2 = string.Empty;
        private string _panoramaTime1 = string.Empty;
        private string _panoramaTime2 = string.Empty;

        /// <summary>
        /// 選択クリア
        /// </summary>
        public void Clear(bool isFullClear = false)
        {
            // Resets the frame, points and results; density, camera, ring range, distance and
            // IsScanProgram are left as they are.
            AngleList = new List<Avd>();
            IsAreaReady = false;
            IsAreaEdit = false;
            FrameType = FrameType.Undefined;
            ScanCount1 = "";
            ScanCount2 = "";
            ScanCount3 = "";
            ScanCount4 = "";
            ScanTime1 = "";
            ScanTime2 = "";
            ScanTime3 = "";
            ScanTime4 = "";
            PanoramaCount1 = "";
            PanoramaCount2 = "";
            PanoramaTime1 = "";
            PanoramaTime2 = "";
            Estimate();

            DiffHorizontalDistance = double.NaN;
            RaisePropertyChanged(nameof(IsVisibleDiff));

            // A full clear also drops the station data and the free-scan backup; with bottom-notch
            // on, InstrumentHeight = 0 is clamped to 0.3.
            if (isFullClear)
            {
                InstrumentPoint = null;
                InstrumentHeight = 0;
                BacksightPoint = null;
                Station = null;

                _tmpInstrumentPoint = null;
                _tmpBacksightPoint = null;
                _tmpInstrumentHeight = 0;
                _tmpStation = null;
            }
        }

        #region 見積計算

        /// <summary>
        /// 密度値
        /// </summary>
        public double GetDensityValue()
        {
            // Returns the step of the first flag that is on; with none on, coarse is the fallback.
            if (IsCoarse) return DENSITY_COARSE;
            else if (IsStandard) return DENSITY_STANDARD;
            else if (IsFine) return DENSITY_FINE;
            else if (IsSuperfine) return DENSITY_SUPER_FINE;
            return DENSITY_COARSE;
        }

        /// <summary>
        /// パノラマ写真撮影するカメラ
        /// </summary>
        public CameraInformation GetPanoramaCamera()
        {
            // Anything but wide angle, including the no-panorama choice, yields Telephoto.
            if (IsWideAngle) return CameraInformation.WideAngle;
            else return CameraInformation.Telephoto;
        }

        /// <summary>
        /// 見積実施
        /// </summary>
        public void Estimate()
        {
            // The estimate runs on a worker thread on a copy of _angleList, so a Plot or Undo that
            // runs meanwhile does not change the points being estimated.
            var angles = new List<Avd>(_angleList);
            Task.Run(() =>
            {
                int scanCount = 0;
                int panoCount = 0;
                TimeSpan scanTime = TimeSpan.FromSeconds(0);
                TimeSpan panoTime = TimeSpan.FromSeconds(0);

                // 算出結果.
                var isReady = false;
                // The area counts as ready only when the point count fits the frame: rectangle and
                // ring and planar need exactly 2, polygon at least 3, dome 1 or 2.
                isReady = (FrameType == FrameType.RectangularFrame && angles.Count == 2) ||
                    (FrameType == FrameType.PolygonalFrame && angles.Count >= 3) ||
                    (FrameType == FrameType.RingFrame && angles.Count == 2) ||
                    (FrameType == FrameType.PlanarFrame && angles.Count == 2) ||
                    (FrameType == FrameType.DomeFrame && (angles.Count == 1 || angles.Count == 2));

                // The chosen density is estimated first as a check: a failed call or zero scan
                // points mean not ready.
                if (isReady)
                {
                    isReady = ScanManager.Estimate(FrameType, angles, GetDensityValue(), out scanCount, out scanTime);
                    if (scanCount == 0)
                    {
                        isReady = false;
                    }
                    if (isReady && !IsNone) // 撮影しないにします.
                    {
                        // When a panorama is wanted, the check uses the wide-angle camera with the
                        // project's overlap and exposure setting; zero images mean not ready.
                        isReady = VisionManager.Estimate(FrameType, angles, ProjectManager.GetContainer<RegScan>().Overlap, ProjectManager.GetContainer<RegScan>().FixExposure, CameraInformation.WideAngle, out panoCount, out panoTime);
                        if (panoCount == 0)
                        {
                            isReady = false;
                        }
                    }
                }
                // Set from the worker thread; its setter refreshes the five ready flags.
                IsAreaReady = isReady;

                // 成功の場合は、見積処理を実行する.
                if (IsAreaReady)
                {
                    // 密度でループ.
                    ScanManager.Estimate(FrameType, angles, DENSITY_COARSE, out scanCount, out scanTime);
                    // Each density gets its own estimate, 1 for coarse through 4 for superfine.
                    // Counts use group separators, e.g. 12345 gives 12,345, and times use
                    // hh:mm:ss, e.g. 1 h 5 min 3 s gives 01:05:03.
                    ScanCount1 = $"{scanCount:#,0}";
                    ScanTime1 = scanTime.ToString(@"hh\:mm\:ss") ?? "";
                    ScanManager.Estimate(FrameType, angles, DENSITY_STANDARD, out scanCount, out scanTime);
                    ScanCount2 = $"{scanCount:#,0}";
                    ScanTime2 = scanTime.ToString(@"hh\:mm\:ss") ?? "";
                    ScanManager.Estimate(FrameType, angles, DENSITY_FINE, out scanCount, out scanTime);
                    ScanCount3 = $"{scanCount:#,0}";
                    ScanTime3 = scanTime.ToString(@"hh\:mm\:ss") ?? "";
                    ScanManager.Estimate(FrameType, angles, DENSITY_SUPER_FINE, out scanCount, out scanTime);
                    ScanCount4 = $"{scanCount:#,0}";
                    ScanTime4 = scanTime.ToString(@"hh\:mm\:ss") ?? "";

                    // パノラマ.
                    IFrame frame = ScanManager.CreateFrame(FrameType, angles);
                    // Overlap and exposure come from the project's RegScan container, the same
                    // values the ready check used; result 1 is the wide-angle camera and 2
                    // telephoto.
                    int overlap = ProjectManager.GetContainer<RegScan>().Overlap;
                    bool fixedExposure = ProjectManager.GetContainer<RegScan>().FixExposure;
                    VisionManager.Estimate(FrameType, angles, overlap, fixedExposure, CameraInformation.WideAngle, out panoCount, out panoTime);
                    PanoramaCount1 = $"{panoCount:#,0}";
                    PanoramaTime1 = panoTime.ToString(@"hh\:mm\:ss") ?? "";
                    VisionManager.Estimate(FrameType, angles, overlap, fixedExposure, CameraInformation.Telephoto, out panoCount, out panoTime);
                    PanoramaCount2 = $"{panoCount:#,0}";
                    PanoramaTime2 = panoTime.ToString(@"hh\:mm\:ss") ?? "";
                }
                else
                {
                    // A not-ready area blanks every string, so no result from an earlier estimate
                    // stays shown.
                    ScanCount1 = "";
                    ScanCount2 = "";
                    ScanCount3 = "";
                    ScanCount4 = "";
                    ScanTime1 = "";
                    ScanTime2 = "";
                    ScanTime3 = "";
                    ScanTime4 = "";
                    PanoramaCount1 = "";
                    PanoramaCount2 = "";
                    PanoramaTime1 = "";
                    PanoramaTime2 = "";
                }
            });
        }

        /// <summary>
        /// String results written by Estimate; the number follows the density order coarse,
        /// standard, fine, superfine.
        /// </summary>
        public string ScanCount1
        {
            get => _scanCount1;
            set => Set(ref _scanCount1, value);
        }
        public string ScanCount2
        {
            get => _scanCount2;
            set => Set(ref _scanCount2, value);
        }
        public string ScanCount3
        {
            get => _scanCount3;
            set => Set(ref _scanCount3, value);
        }
        public string ScanCount4
        {
            get => _scanCount4;
            set => Set(ref _scanCount4, value);
        }
        public string ScanTime1
        {
            get => _scanTime1;
            set => Set(ref _scanTime1, value);
        }
        public string ScanTime2
        {
            get => _scanTime2;
            set => Set(ref _scanTime2, value);
        }
        public string ScanTime3
        {
            get => _scanTime3;
            set => Set(ref _scanTime3, value);
        }
        public string ScanTime4
        {
            get => _scanTime4;
            set => Set(ref _scanTime4, value);
        }
        /// <summary>
        /// Panorama results: 1 for the wide-angle camera, 2 for telephoto.
        /// </summary>
        public string PanoramaCount1
        {
            get => _panoramaCount1;
            set => Set(ref _panoramaCount1, value);
        }
        public string PanoramaCount2
        {
            get => _panoramaCount2;
            set => Set(ref _panoramaCount2, value);
        }
        public string PanoramaTime1
        {
            get => _panoramaTime1;
            set => Set(ref _panoramaTime1, value);
        }
        public string PanoramaTime2
        {
            get => _panoramaTime2;
            set => Set(ref _panoramaTime2, value);
        }

        #endregion

        #region 画面切替処理

        /// <summary>
        /// 枠種類
        /// </summary>
        private void VisibleChange()
        {
            _isReverseDome = false; // 枠切り替わったら、ドーム枠逆回転は元に戻しておく
            // Raises all five frame visibility flags, since each depends on both FrameType and
            // IsScanProgram.
            RaisePropertyChanged(nameof(IsVisibleRectangularFrame));
            RaisePropertyChanged(nameof(IsVisiblePolygonalFrame));
            RaisePropertyChanged(nameof(IsVisibleRingFrame));
            RaisePropertyChanged(nameof(IsVisibleDomeFrame));
            RaisePropertyChanged(nameof(IsVisiblePlanarFrame));
        }

        /// <summary>
        /// 枠設定よう
        /// </summary>
        private void ReadyChange()
        {
            // Called only from the IsAreaReady setter.
            RaisePropertyChanged(nameof(IsRectangularReady));
            RaisePropertyChanged(nameof(IsPolygonalReady));
            RaisePropertyChanged(nameof(IsRingReady));
            RaisePropertyChanged(nameof(IsDomeReady));
            RaisePropertyChanged(nameof(IsPlanarReady));
        }

        /// <summary>
        /// 密度チェック
        /// </summary>
        private void DensityCheck([CallerMemberName] string prop = null)
        {
            // Runs after a setter cleared the other flags; if the caller's own flag was set false
            // too, none is left on, so the flag of the calling property, named by
            // CallerMemberName, is turned back on. All four are then raised because the setters
            // bypass Set.
            if (!_isCoarse && !_isStandard && !_isFine && !_isSuperfine)
            {
                switch (prop)
                {
                    case nameof(IsCoarse):
                        _isCoarse = true;
                        break;
                    case nameof(IsStandard):
                        _isStandard = true;
                        break;
                    case nameof(IsFine):
                        _isFine = true;
                        break;
                    case nameof(IsSuperfine):
                        _isSuperfine = true;
                        break;
                }
            }
            RaisePropertyChanged(nameof(IsCoarse));
            RaisePropertyChanged(nameof(IsStandard));
            RaisePropertyChanged(nameof(IsFine));
            RaisePropertyChanged(nameof(IsSuperfine));
        }

        /// <summary>
        /// パノラマチェック
        /// </summary>
        private void PanoramaCameraCheck([CallerMemberName] string prop = null)
        {
            // Same rule for the three panorama choices: the calling property's flag is restored if
            // all are off.
            if (!_isNone && !_isWideAngle && !_isTelephoto)
            {
                switch (prop)
                {
                    case nameof(IsNone):
                        _isNone = true;
                        break;
                    case nameof(IsWideAngle):
                        _isWideAngle = true;
                        break;
                    case nameof(IsTelephoto):
                        _isTelephoto = true;
                        break;
                }
            }
            RaisePropertyChanged(nameof(IsNone));
            RaisePropertyChanged(nameof(IsWideAngle));
            RaisePropertyChanged(nameof(IsTelephoto));
        }
        #endregion

        #region コマンド呼び出し

        /// <summary>
        /// 設定再開処理
        /// </summary>
        private void AreaEdit(int frame)
        {
            // Frame indexes map 0 to rectangle, 1 polygon, 2 ring, 3 dome and 4 planar; any other
            // value gives Undefined.
            _tmpFrame = FrameType;
            var type = (frame == 0) ? FrameType.RectangularFrame :
                        (frame == 1) ? FrameType.PolygonalFrame :
                        (frame == 2) ? FrameType.RingFrame :
                        (frame == 3) ? FrameType.DomeFrame :
                        (frame == 4) ? FrameType.PlanarFrame : FrameType.Undefined;

            // Reopening the same frame type copies each point into a new Avd, so in-place Ha
            // changes by the ring commands do not reach the backup, and keeps the ring range for
            // Restore.
            if (_tmpFrame == type)
            {
                _tmp = new List<Avd>();
                AngleList.ForEach(x => _tmp.Add(new Avd(x.Ha, x.Va, x.Sd)));
                _tmpRingRange = RingRange;
            }
            else
            {
                // A different frame type starts from an empty selection at a 360° ring range;
                // Clear sets FrameType to Undefined, and the new type is set right after.
                Clear();
                ToRing360();
            }
            FrameType = type;

            IsAreaEdit = true;
        }

        /// <summary>
        /// 変更キャンセル
        /// </summary>
        private void CancelAreaEdit()
        {
            // Restore puts back the saved frame, ring range and points before edit mode ends.
            Restore();
            IsAreaEdit = false;
        }

        /// <summary>
        /// 変更確定
        /// </summary>
        private void FinishAreaEdit()
        {
            // Keeps the current points; the backup in _tmp stays until the next Restore or
            // same-type AreaEdit.
            IsAreaEdit = false;
        }
        #endregion

        /// <summary>
        /// 方向角と水平距離を算出
        /// </summary>
        private void Calc()
        {
            // All three values start as NaN, so a missing point leaves the texts empty.
            DirectionAngle = double.NaN;
            HorizontalDistance = double.NaN;
            DiffHorizontalDistance = double.NaN;

            if (InstrumentPoint != null && BacksightPoint != null)
            {
                // With both points valid, the instrument is placed at InstrumentHeight and the
                // backsight at height 0 before BasicCalc works out the direction angle and
                // horizontal distance. With either invalid both are set to 0, so the distance
                // shows as 0.000m.
                if (InstrumentPoint.IsValid && BacksightPoint.IsValid)
                {
                    var instrument = InstrumentPoint.GetPoint(InstrumentHeight);
                    var backsight = BacksightPoint.GetPoint(0d);
                    DirectionAngle = BasicCalc.DirectionAngle(instrument, backsight);
                    HorizontalDistance = BasicCalc.HorizontalDistance(instrument, backsight);
                }
                else
                {
                    DirectionAngle = 0;
                    HorizontalDistance = 0;
                }
            }
            RaisePropertyChanged(nameof(DirectionAngleDms));
            RaisePropertyChanged(nameof(HorizontalDistanceStr));
            RaisePropertyChanged(nameof(DiffHorizontalDistanceStr));
            RaisePropertyChanged(nameof(IsVisibleDiff));
        }

        /// <summary>
        /// メートル表記にフォーマットする
        /// </summary>
        /// <param name="value">数値</param>
        /// <returns>フォーマット後文字列</returns>
        private string MeterFormat(double value)
        {
            // Picks the unit by size: under 10 mm it uses mm, under 100 cm it uses cm, otherwise
            // m. The returned suffix is one letter or blank and callers append m, so 0.05 gives
            // 5.0 cm, 0.004 gives 4.0 mm and 1.5 gives 1.5 m.
            var mm = value * 1000;
            if (mm < 10)
            {
                return RndUtil.Numeric(value * 1000, Digit.D1, Rounding.FDFU).ToString("F1") + " m";
            }

            var cm = value * 100;
            if (cm < 100)
            {
                return RndUtil.Numeric(value * 100, Digit.D1, Rounding.FDFU).ToString("F1") + " c";
            }

            return RndUtil.Numeric(value, Digit.D1, Rounding.FDFU).ToString("F1") + " ";
        }

        #endregion
    }
}
