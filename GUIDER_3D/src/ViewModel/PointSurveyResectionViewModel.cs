/*
 * Runs a resection setup: each known point is sighted and recorded, the instrument coordinates are
 * solved from the recorded observations, and the result is stored as a new station. OnRecord
 * checks the input and starts a measurement, and OnMeasure turns the reading into a
 * ResectionMeasurement. On a record, OnMeasure appends that measurement to MeasuredPoints or
 * replaces an entry there, then advances CurrentIndex. Clac enters setup mode, where CalcResult
 * solves the position, and each ResectionObject calls CalcResult again whenever its IsUse flag
 * changes. Setup writes the instrument coordinate, station, photos and resection rows. OnStart
 * saves the model's instrument height and notch flag, and OnEnd restores them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using Melvovex.Database;
using Melvovex.TotalStation.Calc;
using Melvovex.TotalStation.Calc.Resection;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Device;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Ssi;
using static ProjectSally.Utility;
using ProjectSally.View;
using Melvovex.Calc;
using VALTAVIO_GUIDER_3D;
using DbScanResectionMeasurement = ProjectSally.DatabaseExtensions.DbScanResectionMeasurement;

namespace ProjectSally.ViewModel
{
    public class PointSurveyResectionViewModel : PointSurveyBaseViewModel
    {
        #region Constants

        /// <summary>
        /// Values of DistanceGetIndex; ANGLE_AND_DISTANCE builds measurements with the slope
        /// distance, ANGLE_ONLY builds them without it.
        /// </summary>
        private const int ANGLE_AND_DISTANCE = 0;
        private const int ANGLE_ONLY         = 1;

        #endregion

        #region Fields

        /// <summary>
        /// Set by OnRecord just before StartMeasure and cleared at the end of every OnMeasure, so
        /// only the reading that follows a record request is stored; a plain measure only refreshes
        /// CurrentData.
        /// </summary>
        private bool _isRecord;

        private int _distanceGetIndex = 0;

        /// <summary>
        /// One-based position in MeasuredPoints; equal to _totalCount when the screen is on the
        /// empty slot after the last recorded point.
        /// </summary>
        private int _currentIndex     = 1;

        /// <summary>
        /// OnStart sets it to 1 with an empty list, and OnMeasure raises it by one per appended
        /// point, so it stays MeasuredPoints.Count + 1.
        /// </summary>
        private int _totalCount       = 1;

        /// <summary>
        /// Instrument height and notch flag captured by OnStart and written back by OnEnd, so
        /// changes made on this screen do not outlast it.
        /// </summary>
        private double _instHeightTmp;

        private bool   _instNotchTmp;

        private DbCoordinateExt _knownPoint;

        private ResectionMeasurement _currentData;

        private double _targetHeight;

        /// <summary>
        /// Photos keyed by the known point's Id; recording the same point again adds another photo
        /// to its list, and Setup keeps the photos of used points and deletes the files of unused
        /// ones.
        /// </summary>
        private Dictionary<int, List<PhotoResult>> _photoResults = new Dictionary<int, List<PhotoResult>>();

        private ObservableCollection<ResectionObject> _measuredPoints = new ObservableCollection<ResectionObject>();

        private ResectionResult _calcData;

        /// <summary>
        /// Proposed coordinate for the instrument; CalcResult fills it only while it is null, and
        /// Setup writes the solved X, Y and Z into it.
        /// </summary>
        private DbCoordinateExt _instrumentPoint;

        private bool _isSetupMode;

        private bool _canSetup;

        #endregion

        #region Properties

        public SyncCommand PrevCommand { get; }
        public SyncCommand CalcCommand { get; }
        public SyncCommand PrevPointCommand { get; }
        public SyncCommand NextPointCommand { get; }

        public bool IsEnablePrevPoint => CurrentIndex > 1;
        public bool IsEnableNextPoint => CurrentIndex < TotalCount;
        /// <summary>
        /// True once at least one point has been recorded.
        /// </summary>
        public bool IsAlreadyMeasured => TotalCount > 1;

        /// <summary>
        /// Sdの取得方法 0：角度&距離、1：角度のみ
        /// </summary>
        public int DistanceGetIndex
        {
            get => _distanceGetIndex;
            set => Set(ref _distanceGetIndex, value);
        }

        /// <summary>
        /// データ番号
        /// </summary>
        public int CurrentIndex
        {
            get => _currentIndex;
            set
            {
                // The value is stored before the branches below, which read CurrentIndex and
                // TotalCount to decide what to show.
                Set(ref _currentIndex, value);


                // CurrentIndex を TotalCountから代入したとき
                if (CurrentIndex == TotalCount)
                {
                    // On the new slot the display is cleared and the next point after the last
                    // recorded point's number is proposed; with no recorded points there is
                    // nothing to propose, so KnownPoint becomes null.
                    CurrentData = null;
                    KnownPoint = MeasuredPoints.Count > 0 ? CoordDataModel.GetNextPoint(MeasuredPoints.Last().MeasurePoint.No): null ;
                }
                else
                {
                    // Entries are one-based on screen: CurrentIndex 2 shows MeasuredPoints[1].
                    CurrentData = MeasuredPoints[CurrentIndex - 1].ResectionData;
                    // The distance mode is inferred from the stored entry: an empty slope distance
                    // means it was measured as angle only.
                    DistanceGetIndex = CurrentData.Sd.IsEmpty() ? ANGLE_ONLY : ANGLE_AND_DISTANCE;
                    // Setting TargetHeight here goes through its setter, which rebuilds the stored
                    // entry with this same height because the index is not the new slot.
                    TargetHeight = CurrentData.Th;
                    KnownPoint = MeasuredPoints[CurrentIndex - 1].MeasurePoint;

                    // Turns the instrument back to the stored angles so the recorded target can be
                    // sighted again.
                    if (CurrentData != null) ServoManager.TurnToAngles(CurrentData.Ha, CurrentData.Va);
                }

                // Raised by name because IsNewRecord depends on both CurrentIndex and TotalCount.
                RaisePropertyChanged("IsNewRecord");

                RaisePropertyChanged(nameof(IsEnablePrevPoint));
                RaisePropertyChanged(nameof(IsEnableNextPoint));
                RaisePropertyChanged(nameof(IsAlreadyMeasured));
            }
        }

        /// <summary>
        /// 測定した点の数
        /// </summary>
        public int TotalCount
        {
            get => _totalCount;
            set => Set(ref _totalCount, value);
        }

        /// <summary>
        /// 測定中の点の既知点情報
        /// </summary>
        public DbCoordinateExt KnownPoint
        {
            get => _knownPoint;
            set
            {
                Set(ref _knownPoint, value);
                RaisePropertyChanged(nameof(KnownPointX));
                RaisePropertyChanged(nameof(KnownPointY));
                RaisePropertyChanged(nameof(KnownPointZ));
            }
        }

        /// <summary>
        /// Blank when there is no point, the point has Id 0, or the coordinate is empty; otherwise
        /// four decimals. KnownPointY and KnownPointZ follow the same rule.
        /// </summary>
        public string KnownPointX => KnownPoint == null || KnownPoint.X.IsEmpty() || KnownPoint.Id == 0 ? "" : KnownPoint.X.ToString("F4");

        public string KnownPointY => KnownPoint == null || KnownPoint.Y.IsEmpty() || KnownPoint.Id == 0 ? "" : KnownPoint.Y.ToString("F4");

        public string KnownPointZ => KnownPoint == null || KnownPoint.Z.IsEmpty() || KnownPoint.Id == 0 ? "" : KnownPoint.Z.ToString("F4");

        /// <summary>
        /// 測定中の点の観測情報
        /// </summary>
        public ResectionMeasurement CurrentData
        {
            get => _currentData;
            set
            {
                // Every display string below is derived from CurrentData, so each one is raised
                // when it changes.
                Set(ref _currentData, value);
                RaisePropertyChanged("HaStr");
                RaisePropertyChanged("VaStr");
                RaisePropertyChanged("SdStr");
                RaisePropertyChanged("HdStr");
                RaisePropertyChanged("VdStr");
            }
        }

        /// <summary>
        /// 目標高
        /// </summary>
        public double TargetHeight
        {
            get => _targetHeight;
            set
            {
                Set(ref _targetHeight, value);

                // A stored measurement is replaced with a copy that carries the new target height
                // and keeps its face flag, so editing the height of a recorded point changes its
                // entry in the list. A new point has no entry yet; recording it takes the height.
                if(CurrentData != null && !IsNewRecord)
                {
                    // The entry is replaced first and CurrentData is then pointed at it, so the
                    // display and the list hold the same new object.
                    MeasuredPoints[CurrentIndex - 1].ResectionData = new ResectionMeasurement(new Xyz(CurrentData.X, CurrentData.Y, CurrentData.Z),
                                                                                              CurrentData.Ha, CurrentData.Va, CurrentData.Sd, TargetHeight) { IsFace2 = CurrentData.IsFace2 };
                    CurrentData = MeasuredPoints[CurrentIndex - 1].ResectionData;
                }
            }
        }

        /// <summary>
        /// True on the slot after the last recorded point, where a record appends instead of
        /// replacing.
        /// </summary>
        public bool IsNewRecord => TotalCount == CurrentIndex;
        public string HaStr => CurrentData == null ? string.Empty : AngUtil.RadToDms(CurrentData.Ha).ToString("F4");
        public string VaStr => CurrentData?.Va == null ? string.Empty : AngUtil.RadToDms(CurrentData.Va).ToString("F4");
        public string SdStr => CurrentData?.Sd == null ? string.Empty : CurrentData.Sd.IsEmpty() ? string.Empty : CurrentData.Sd.ToString("F3");
        /// <summary>
        /// Horizontal and vertical distances come from CalcCurrentDataHD and CalcCurrentDataVD and
        /// are blank for angle-only measurements, whose slope distance is empty.
        /// </summary>
        public string HdStr => CurrentData?.Sd == null ? string.Empty : CurrentData.Sd.IsEmpty() ? string.Empty : RoundUtility.Distance(CalcCurrentDataHD()).ToString("F3");
        public string VdStr => CurrentData?.Sd == null ? string.Empty : CurrentData.Sd.IsEmpty() ? string.Empty : RoundUtility.Height(CalcCurrentDataVD()).ToString("F3");

        public SyncCommand BackObsCommand { get; }

        public SyncCommand SetupCommand { get;}

        public SyncCommand<ResectionObject> DoubleClickCommand { get;}

        public ObservableCollection<ResectionObject> MeasuredPoints
        {
            get => _measuredPoints;
            set => Set(ref _measuredPoints, value);
        }

        public ResectionResult CalcData
        {
            get => _calcData;
            set => Set(ref _calcData, value);
        }

        /// <summary>
        /// 自動登録機械点
        /// </summary>
        public DbCoordinateExt InstrumentPoint
        {
            get => _instrumentPoint;
            set => Set(ref _instrumentPoint, value);
        }

        /// <summary>
        /// 機械点の登録
        /// </summary>
        public bool IsSetupMode
        {
            get => _isSetupMode;
            set
            {
                Set(ref _isSetupMode, value);
                // Entering setup mode solves immediately; leaving it does not clear CalcData.
                if (value) CalcResult();
            }
        }

        public bool CanSetup
        {
            get => _canSetup;
            set => Set(ref _canSetup, value);
        }
        #endregion

        #region Constractors

        public PointSurveyResectionViewModel()
        {
            // Each command maps to a private method; CalcCommand runs Clac, which switches to
            // setup mode.
            PrevCommand = new SyncCommand(Prev);
            CalcCommand = new SyncCommand(Clac);
            SetupCommand = new SyncCommand(Setup);
            BackObsCommand = new SyncCommand(BackObservation);
            PrevPointCommand = new SyncCommand(PrevPoint);
            NextPointCommand = new SyncCommand(NextPoint);
            DoubleClickCommand = new SyncCommand<ResectionObject>(DoubleClick);
        }

        #endregion

        #region Private Functions
        /// <summary>
        /// Solves the instrument position from the points whose IsUse is set, writes each used
        /// point's gap back, sets CalcData and CanSetup, and proposes an instrument point number on
        /// the first successful pass.
        /// </summary>
        private void CalcResult()
        {
            // ToArray copies references, so tmp[i] and MeasuredPoints[i] are the same object
            // throughout the loop.
            ResectionObject[] tmp = MeasuredPoints.ToArray();

            for(int i = 0; i < tmp.Length; i++)
            {
                // Each entry's measurement is rebuilt from its own values with IsFace2 carried
                // over; Gap is not passed to the constructor, so gaps are not taken from the
                // previous run.
                tmp[i].ResectionData = new ResectionMeasurement(new Xyz(MeasuredPoints[i].ResectionData.X, MeasuredPoints[i].ResectionData.Y, MeasuredPoints[i].ResectionData.Z),
                                                                MeasuredPoints[i].ResectionData.Ha, MeasuredPoints[i].ResectionData.Va, MeasuredPoints[i].ResectionData.Sd, MeasuredPoints[i].ResectionData.Th);
                tmp[i].ResectionData.IsFace2 = MeasuredPoints[i].ResectionData.IsFace2;
            }

            // With no point in use, the else branch clears the result and disables setup.
            if (tmp.Where(x => x.IsUse).Count() > 0)
            {
                var container = new ResectionContainer();
                List<ResectionMeasurement> resecs = new List<ResectionMeasurement>();

                foreach(var resec in tmp.Where(x => x.IsUse).Select(x => x.ResectionData))
                {
                    // Empty values go to the solver as NaN; for example an angle-only point's
                    // slope distance becomes NaN.
                    resecs.Add(new ResectionMeasurement(new Xyz(resec.X.IsEmpty() ? double.NaN : resec.X, resec.Y.IsEmpty() ? double.NaN : resec.Y, resec.Z.IsEmpty() ? double.NaN : resec.Z),
                                                        resec.Ha.IsEmpty() ? double.NaN : resec.Ha, resec.Va.IsEmpty() ? double.NaN : resec.Va, resec.Sd.IsEmpty() ? double.NaN : resec.Sd, resec.Th.IsEmpty() ? double.NaN : resec.Th));
                }

                container.AddMeasurements(resecs);
                // With a bottom notch the height is first converted by CalcTrueHeight; otherwise
                // the entered height is passed as it is.
                if (container.Compute(Model.IsBottomNotch ? ProjectSally.DatabaseExtensions.DbScanStation.CalcTrueHeight(Model.InstrumentHeight) : Model.InstrumentHeight, out var result))
                {
                    // resecs holds only used points, in list order, so cnt advances in step with
                    // them: with use flags true, false, true, resecs[0] goes to tmp[0] and
                    // resecs[1] to tmp[2].
                    int cnt = 0;

                    foreach(var i in tmp)
                    {
                        if (i.IsUse)
                        {
                            i.ResectionData.Gap = resecs[cnt++].Gap;
                        }
                    }

                    // The solved coordinates are rounded before display and before Setup copies
                    // them.
                    CalcData = new ResectionResult(RoundUtility.Coordinate(new Xyz(result.Result.X, result.Result.Y, result.Result.Z)), result.Gap);
                }

                // Setup is allowed only when a result exists and all three coordinates are
                // numbers; otherwise the result is cleared below.
                CanSetup = result != null && !double.IsNaN(result.Result.X) && !double.IsNaN(result.Result.Y) && !double.IsNaN(result.Result.Z);

                if (!CanSetup)
                {
                    CalcData = null;
                }
                    
                // Chosen once per session. GetNextPoint is called from the last recorded number
                // upward until it returns a coordinate whose IsValid is false or last + cnt
                // reaches RegInput.MaxNo, and the last returned coordinate becomes the proposal.
                if(InstrumentPoint == null)
                {
                    int cnt = 0, last = MeasuredPoints.Last().MeasurePoint.No;
                    DbCoordinateExt tmpCoord;
                    while((tmpCoord = CoordDataModel.GetNextPoint(last + cnt++)).IsValid && last + cnt < RegInput.MaxNo)
                    {

                    }

                    InstrumentPoint = tmpCoord;
                }
            }
            else
            {
                CalcData = null;
                CanSetup = false;
            }

            // A new collection over the same objects is assigned so the bound list is replaced and
            // shows the new gap values.
            MeasuredPoints = new ObservableCollection<ResectionObject>(tmp);
        }

        private void DoubleClick(ResectionObject provider)
        {
            // The IsUse setter calls CalcChangedAction, so each double click recomputes the
            // solution with that point added or removed.
            provider.IsUse = !provider.IsUse;
        }

        #endregion

        #region Override

        public override async void OnRecord()
        {
            // Recording is ignored while the solution screen is shown.
            if (IsSetupMode) return;

            if (KnownPoint == null)
            {
                await App.Error(Resources.InputError, Resources.KnownPoint + Resources.AlertInput, IconType.Error, true);

                return;
            }

            // A point with Id 0 is rejected with the not-registered-coordinate message.
            if(KnownPoint.Id == 0)
            {
                await App.Error(Resources.InputError, Resources.KnownPoint + Resources.AlertNotRegistCoord, IconType.Error, true);

                return;
            }

            // Duplicates are checked only on the new slot; measuring an existing entry again keeps
            // its point.
            if (CurrentIndex == TotalCount && MeasuredPoints.Where(x => x.MeasurePoint.No == KnownPoint.No).Count() > 0)
            {
                await App.Error(Resources.InputError, "観測済みの既知点が選択されています。", IconType.Error, true);

                return;
            }

            if (double.IsNaN(TargetHeight))
            {
                await App.Error(Resources.InputError, Resources.AlertInputForesightHeight, IconType.Error, true);

                return;
            }

            // The flag must be set before StartMeasure so that the OnMeasure triggered by this
            // measurement stores the reading.
            _isRecord = true;
            StartMeasure();
            base.OnRecord();
        }

        public override async void OnMeasure()
        {
            if (IsSetupMode) return;
            if (double.IsNaN(TargetHeight))
            {
                StopMeasure();

                await App.Error(Resources.InputError, Resources.AlertInputForesightHeight, IconType.Error, true);

                return;
            }

            double ha = MeasureData.HA;
            double va = MeasureData.VA;
            double sd = MeasureData.SD;

            // The distance mode picks the constructor; angle-only readings leave the slope
            // distance out.
            if (DistanceGetIndex == ANGLE_AND_DISTANCE)
            {
                CurrentData = new ResectionMeasurement(KnownPoint?.GetPoint(), ha, va, sd, TargetHeight);
            }
            else
            {
                CurrentData = new ResectionMeasurement(KnownPoint?.GetPoint(), ha, va, TargetHeight);
            }

            // A flipped camera image marks the observation as face 2.
            if(VisionManager.Container.IsImageFlipped)
            {
                CurrentData.IsFace2 = true;
            }

            // The measurement is stopped before the photo so the reading stays fixed while it is
            // stored.
            if (_isRecord && KnownPoint != null)
            {
                StopMeasure();
                var photoResult = await RecAndShot("任意点設置",KnownPoint);

                if (photoResult != null)
                {
                    if (!_photoResults.ContainsKey(KnownPoint.Id))
                    {
                        _photoResults.Add(KnownPoint.Id, new List<PhotoResult>());
                    }

                    _photoResults[KnownPoint.Id].Add(photoResult);
                }

                SoundManager.Play(SoundType.RecData);

                // On the new slot the point is appended; otherwise the entry at CurrentIndex is
                // overwritten with the new reading and target settings.
                if (TotalCount == CurrentIndex)
                {
                    // CalcChangedAction ties the entry to CalcResult, and the prism constant is
                    // taken from the instrument settings that match the current target type.
                    MeasuredPoints.Add(new ResectionObject { MeasurePoint = KnownPoint, ResectionData = CurrentData, CalcChangedAction = new Action(CalcResult),
                        IsPrismTarget = TargetsManager.IsPrism, PrismConstant = TargetsManager.IsPrism ? ProjectManager.GetContainer<RegInst>().PrismConst : ProjectManager.GetContainer<RegInst>().NonPrismConst
                    });
                }
                else
                {
                    MeasuredPoints[CurrentIndex - 1].ResectionData = CurrentData;
                    MeasuredPoints[CurrentIndex - 1].IsPrismTarget = TargetsManager.IsPrism;
                    MeasuredPoints[CurrentIndex - 1].PrismConstant = TargetsManager.IsPrism ? ProjectManager.GetContainer<RegInst>().PrismConst : ProjectManager.GetContainer<RegInst>().NonPrismConst;
                }

                // TotalCount is raised before CurrentIndex, so the CurrentIndex setter sees both
                // equal and prepares the next point: TotalCount 3 and CurrentIndex 3 become 4 and
                // 4. Recording again at entry 1 of 2 moves to entry 2 without adding.
                if (TotalCount == CurrentIndex)
                {
                    TotalCount++;
                }

                CurrentIndex++;
            }

            _isRecord = false;
            
            base.OnMeasure();
        }

        public override void OnStart()
        {
            SetTitle?.Invoke(Resources.AnyPointSetup + " - " + Resources.KnownPoint + Resources.Observation);
            // Starting the screen drops all earlier observations, photos and results.
            TotalCount = 1;
            CurrentIndex = 1;
            _photoResults.Clear();
            MeasuredPoints.Clear();
            KnownPoint = null;
            DistanceGetIndex = 0;
            InstrumentPoint = null;
            IsSetupMode = false;
            CanSetup = false;

            _instHeightTmp = Model.InstrumentHeight;
            _instNotchTmp = Model.IsBottomNotch;

            // A height below the model's minimum is raised to that minimum; OnEnd restores the
            // saved value.
            if (Model.InstrumentHeight < Model.InstrumentHeightMinimum)
            {
                Model.InstrumentHeight = Model.InstrumentHeightMinimum;
            }
        }

        public override void OnEnd()
        {
            // Detaches CalcResult from the model, which Clac attached.
            Model.Calculate = null;

            Model.IsBottomNotch = _instNotchTmp;
            Model.InstrumentHeight = _instHeightTmp;
        }
        #endregion

        #region Command

        /// <summary>
        /// 前の画面に戻る
        /// </summary>
        private void Prev()
        {
            // OnEnd runs before the jump so the saved height and notch flag are restored.
            OnEnd();
            Jump(typeof(PointSurveyMainViewModel));
        }

        /// <summary>
        /// Horizontal distance from slope distance and vertical angle, corrected in turn for
        /// curvature and refraction, projection and scale, then rounded.
        /// </summary>
        private double CalcCurrentDataHD()
        {
            double ret = BasicCalc.HorizontalDistance(CurrentData.Sd, CurrentData.Va);
            ret = CorrectionCalc.CurvatureRefractionToHD(ret, CurrentData.Sd, CurrentData.Va);
            ret = CorrectionCalc.ProjectionToHD(ret);
            ret = CorrectionCalc.ScaleToHD(ret);

            return RoundUtility.Distance(ret);
        }

        private double CalcCurrentDataVD()
        {
            // The vertical distance gets only the curvature and refraction correction before
            // rounding.
            double ret = BasicCalc.VerticalDistance(CurrentData.Sd, CurrentData.Va);
            ret = CorrectionCalc.CurvatureRefractionToVD(ret, CurrentData.Sd, CurrentData.Va);

            return RoundUtility.Distance(ret);
        }

        private void Clac()
        {
            // Setting IsSetupMode computes the solution, and registering CalcResult as
            // Model.Calculate lets the model run it again.
            IsSetupMode = true;
            SetTitle?.Invoke(Resources.AnyPointSetup + " - " + Resources.InstrumentPoint + Resources.Coordinate + Resources.Calculate);
            Model.Calculate = CalcResult;
        }

        private async void Setup()
        {
            // Stops with an input error when no instrument point has been proposed.
            if(InstrumentPoint == null)
            {
                await App.Error(Resources.InputError, Resources.InstrumentPoint + Resources.AlertInput, IconType.Error, true);
                return;
            }

            // The horizontal gap is the length of the X and Y gaps: X 0.06 and Y 0.08 give 0.1,
            // which does not trigger the warning; a larger horizontal or Z gap asks the user to
            // confirm.
            var gap = Math.Sqrt(CalcData.Gap.X * CalcData.Gap.X + CalcData.Gap.Y * CalcData.Gap.Y);

            if (gap > 0.1 || CalcData.Gap.Z > 0.1)
            {
                if (!await App.Warning(Resources.Warning, Resources.WarningHugeXyzGap, IconType.Warning, true)) return;
            }

            var reg = ProjectManager.GetContainer<RegInput>();

            // With overwrite enabled, an existing coordinate is looked up by number or by name,
            // following the input mode, and overwriting one that has coordinates needs
            // confirmation.
            if (reg.Overwrite)
            {
                var coord = reg.Input == InputType.Number ? 
                    Melvovex.Database.Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen(nameof(DbCoordinateExt.No), InstrumentPoint.No, Comparison.Equal)) :
                    Melvovex.Database.Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen(nameof(DbCoordinateExt.Name), InstrumentPoint.Name, Comparison.Equal));

                if (coord != null)
                {
                    if ((reg.Input == InputType.Number && (!coord.X.IsDeleted() && !coord.Y.IsDeleted())) ||
                        (reg.Input == InputType.Name && (!coord.X.IsDeleted() && !coord.Y.IsDeleted() && !coord.X.IsEmpty() && !coord.Y.IsEmpty())))
                    {
                        if (!await App.Warning(Resources.UpdateConfirm + "(" + coord.No.ToString().PadLeft(4) + ":" + coord.Name.PadLeft(16) + ")", Resources.ConfirmUpdateCoord, IconType.Warning, true))
                        {
                            return;
                        }
                    }
                }
            }

            // With a bottom notch and a height below the minimum, the height is set to 0.3.
            if(Model.IsBottomNotch && Model.InstrumentHeight < Model.InstrumentHeightMinimum)
            {
                Model.InstrumentHeight = 0.3;
            }


            // The solved coordinates are copied into the proposed point before it is added to the
            // database.
            InstrumentPoint.X = CalcData.Result.X;
            InstrumentPoint.Y = CalcData.Result.Y;
            InstrumentPoint.Z = CalcData.Result.Z;


            // Add To DB
            CoordDataModel.AddCoord(InstrumentPoint);

            // The first used point in list order becomes the backsight.
            var backsight = MeasuredPoints.Where(x => x.IsUse).First();

            Model.InstrumentPoint = CoordDataModel.GetPoint(InstrumentPoint.No);
            Model.BacksightPoint = backsight.MeasurePoint;
            Model.ResectionPoints = MeasuredPoints.Where(x => x.IsUse).Select(x => x.MeasurePoint).ToList();

            InstrumentData.LastInstrumentPoint = Model.InstrumentPoint;
            InstrumentData.LastBacksightPoint = Model.BacksightPoint;

            // Orientation: the offset between the model's direction angle and the backsight's
            // observed angle is added to the current reading. For example, direction 1.0 rad,
            // observed 0.4 and current 0.5 give a target of 1.1, then normalized.
            var offset = Model.DirectionAngle - backsight.ResectionData.Ha;

            double current = MeasureData.HA;

            double target = current + offset;

            target = AngUtil.Normalize(target);

            AngleManager.SetHorizontalAngle(MeasureData.HA, target, true);

            // The station is created before the photos, which are stored against Model.Station.Id.
            Model.CreateStation();

            if (_photoResults.Count > 0)
            {
                // Photos of used points are stored as resection shots; photo files of unused
                // points are deleted from the project's files folder.
                for(int i = 0; i < MeasuredPoints.Count; i++)
                {
                    if(MeasuredPoints[i].IsUse)
                    {
                        if (_photoResults.ContainsKey(MeasuredPoints[i].MeasurePoint.Id))
                        {
                            foreach (var photoResult in _photoResults[MeasuredPoints[i].MeasurePoint.Id])
                            {
                                InsertShotData(ShotType.Resection, Model.Station.Id, MeasuredPoints[i].MeasurePoint.Id, photoResult);
                            }
                        }
                    }
                    else
                    {
                        if (_photoResults.ContainsKey(MeasuredPoints[i].MeasurePoint.Id))
                        {
                            foreach (var photoResult in _photoResults[MeasuredPoints[i].MeasurePoint.Id])
                            {
                                var path = Path.Combine(App.RootDir, ProjectManager.CurrentProject.Name, ProjectManager.CurrentProject.Name + " Files", photoResult.File);

                                if (File.Exists(path))
                                {
                                    File.Delete(path);
                                }
                            }
                        }
                    }
                }
            }

            InstrumentData.LastInstrumentHeight = Model.Station.GetTrueHeight();
            // The stored horizontal angle of the first used point is passed to SetGz together with
            // the notch flag.
            InstrumentData.SetGz(MeasuredPoints.Where(x => x.IsUse).First().ResectionData.Ha, Model.IsBottomNotch, false);

            // The resection row is inserted first, and its Id is then read to link each
            // measurement row.
            var calc = new DbScanResection(Model.Station.Id, Model.InstrumentPoint.Id, Model.InstrumentHeight);

            Melvovex.Database.Database.Insert(calc);

            List<DbScanResectionMeasurement> resecs = new List<DbScanResectionMeasurement>();

            foreach (var m in MeasuredPoints.Where(x => x.IsUse))
            {
                var tmp = new DbScanResectionMeasurement(calc.Id, m.MeasurePoint.Id, m.IsPrismTarget, m.PrismConstant, m.ResectionData.Ha, m.ResectionData.Va,  m.ResectionData.Sd, m.ResectionData.Th);
                resecs.Add(tmp);
            }

            Melvovex.Database.Database.Insert(resecs);

            // Clears the calculation hook before leaving, as OnEnd does.
            Model.Calculate = null;

            Jump(typeof(PointSurveyMainViewModel));
        }

        /// <summary>
        /// 観測に戻る
        /// </summary>
        private void BackObservation()
        {
            // Leaves setup mode and restores the observation title; the list and its results stay
            // as they are.
            Model.Calculate = null;
            IsSetupMode = false;
            SetTitle?.Invoke(Resources.AnyPointSetup + " - " + Resources.KnownPoint + Resources.Observation);
        }

        private void PrevPoint()
        {
            // No bounds check here; the commands are limited only by IsEnablePrevPoint and
            // IsEnableNextPoint.
            CurrentIndex--;
        }

        private void NextPoint()
        {
            CurrentIndex++;
        }
        #endregion
    }

    /// <summary>
    /// 三点法の計算に使われるクラス
    /// </summary>
    public class ResectionObject : BaseModel
    {
        /// <summary>
        /// New entries take part in the solution until the user excludes them.
        /// </summary>
        private bool _isUse = true;

        /// <summary>
        /// 計算に利用するかどうか
        /// </summary>
        public bool IsUse
        {
            get => _isUse;
            set
            {
                // The value is stored before the callback so that CalcResult sees the new flag.
                Set(ref _isUse, value);
                CalcChangedAction?.Invoke();
            }
        }

        /// <summary>
        /// 測定した既知点情報
        /// </summary>
        public DbCoordinateExt MeasurePoint { get; set; }
        /// <summary>
        /// 測定データ
        /// </summary>
        public ResectionMeasurement ResectionData { get; set; }
        /// <summary>
        /// 三点法の誤差
        /// </summary>
        public string HaGapDms => GetHaGap();
        /// <summary>
        /// HdGap and VdGap show three decimals and are blank until the solver has set a gap.
        /// </summary>
        public string HdGap => GetHdGap();
        public string VdGap => GetVdGap();

        public bool IsPrismTarget { get; set; }

        /// <summary>
        /// Chosen by OnMeasure from the prism or non-prism constant, and saved with each resection
        /// measurement row in Setup.
        /// </summary>
        public int PrismConstant { get; set; }

        /// <summary>
        /// 変更されたことをビューモデルに通知するアクション
        /// </summary>
        public Action       CalcChangedAction;


        #region Private Functions
        private string GetHaGap()
        {
           // Blank while Gap is missing or its angle is NaN; otherwise the angle is rounded,
           // converted to DMS and shown with four decimals.
           if(ResectionData.Gap != null && !double.IsNaN(ResectionData.Gap.Ha))
                return AngUtil.RadToDms(RoundUtility.Angle(ResectionData.Gap.Ha)).ToString("F4");
            else return string.Empty;
        }

        private string GetHdGap()
        {
            // Same rule for the horizontal distance gap, rounded as a distance.
            if (ResectionData.Gap != null && !double.IsNaN(ResectionData.Gap.Hd))
                return RoundUtility.Distance(ResectionData.Gap.Hd).ToString("F3");
            else return string.Empty;
        }
        
        private string GetVdGap()
        {
            // Same rule for the vertical distance gap, also rounded as a distance.
            if (ResectionData.Gap != null && !double.IsNaN(ResectionData.Gap.Vd))
                return RoundUtility.Distance(ResectionData.Gap.Vd).ToString("F3");
            else return string.Empty;
        }
        

        #endregion

    }
}
