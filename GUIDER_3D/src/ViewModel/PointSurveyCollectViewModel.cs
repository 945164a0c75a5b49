/*
 * Runs a coordinate-observation screen. Each instrument reading becomes the X, Y, Z of a point,
 * using the station's instrument point, backsight azimuth and instrument height plus the entered
 * target height. The result is saved as a coordinate and a DbScanCollect row. OnRecord validates
 * input and either records the loaded measurement at once or starts measuring with _isRecord set,
 * so that the next usable OnMeasure calls RecordMain. Recorded points live in two parallel lists
 * addressed by the 1-based CurrentIndex: index TotalCount is the slot for a new point, and lower
 * indexes reopen earlier records for re-measuring or target height edits.
 */
using System;
using ProjectSally.Model;
using System.Linq;
using ProjectSally.Properties;
using System.Threading.Tasks;
using Melvovex.Database;
using ProjectSally.View;
using System.Collections.Generic;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Ssi;
using ProjectSally.Calc;

namespace ProjectSally.ViewModel
{
    public class PointSurveyCollectViewModel : PointSurveyBaseViewModel
    {
        /// <summary>
        /// Set by OnRecord when it had to start a measurement, so OnMeasure records the next
        /// reading that has a distance; RecordMain clears it at its end.
        /// </summary>
        private bool _isRecord;
        /// <summary>
        /// Point numbers of recorded points, parallel to _recordObjects; entry k-1 belongs to
        /// CurrentIndex k.
        /// </summary>
        private List<int> _recordPoints = new List<int>();
        /// <summary>
        /// Measurement of each recorded point, carrying the Id of its DbScanCollect row so a
        /// re-measurement updates that row instead of inserting.
        /// </summary>
        private List<CollectObject> _recordObjects = new List<CollectObject>();
        /// <summary>
        /// 1-based position. CurrentIndex equal to TotalCount means the new-point slot, so
        /// TotalCount stays one more than the number of recorded points.
        /// </summary>
        private int _currentIndex = 1;
        private int _totalCount = 1;
        /// <summary>
        /// Points drawn on the overlay: index 0 is the backsight point added in OnStart, and index
        /// k is the k-th recorded point.
        /// </summary>
        private List<DbCoordinateExt> _overlayCoords;
        private DbCoordinateExt _registPoint;
        private CollectObject _currentCollect;
        private double _targetHeight;

        public SyncCommand PrevCommand { get; }

        public SyncCommand PrevPointCommand { get; }
        public bool IsEnablePrevPoint { get => CurrentIndex > 1; }

        public SyncCommand NextPointCommand { get; }
        public bool IsEnableNextPoint { get => CurrentIndex < TotalCount; }

        public int CurrentIndex
        {
            get { return _currentIndex; }
            set
            {
                Set(ref _currentIndex, value);
                // On the new-point slot, clears the measurement and proposes the point after the
                // last recorded number. Otherwise it reloads that record's measurement, target
                // height and point, and turns the instrument to its stored angles.
                if (CurrentIndex == TotalCount)
                {
                    CurrentCollect = null;
                    RegistPoint = _recordPoints.Count > 0
                        ? CoordDataModel.GetNextPoint(_recordPoints.Last())
                        : null;
                }
                else
                {
                    CurrentCollect = _recordObjects[CurrentIndex - 1];
                    TargetHeight = CurrentCollect.Th;
                    RegistPoint = CoordDataModel.GetPoint(_recordPoints[CurrentIndex - 1]);
                    if (CurrentCollect != null) ServoManager.TurnToAngles(CurrentCollect.Ha, CurrentCollect.Va);
                }

                // These properties depend on CurrentIndex but have no setter of their own, so
                // their change is raised here.
                RaisePropertyChanged(nameof(IsNewRecord));
                RaisePropertyChanged(nameof(IsEnablePrevPoint));
                RaisePropertyChanged(nameof(IsEnableNextPoint));
            }
        }

        public int TotalCount
        {
            get { return _totalCount; }
            set { Set(ref _totalCount, value); }
        }

        public DbCoordinateExt RegistPoint
        {
            get { return _registPoint; }
            set { Set(ref _registPoint, value); }
        }
        public CollectObject CurrentCollect
        {
            get { return _currentCollect; }
            set
            {
                // Every display string below reads CurrentCollect, so all are refreshed on each
                // change.
                Set(ref _currentCollect, value);
                RaisePropertyChanged(nameof(HaStr));
                RaisePropertyChanged(nameof(VaStr));
                RaisePropertyChanged(nameof(SdStr));
                RaisePropertyChanged(nameof(HdStr));
                RaisePropertyChanged(nameof(VdStr));
                RaisePropertyChanged(nameof(XStr));
                RaisePropertyChanged(nameof(YStr));
                RaisePropertyChanged(nameof(ZStr));
                RaisePropertyChanged(nameof(ThStr));
            }
        }
        public double TargetHeight
        {
            get { return _targetHeight; }
            set { Set(ref _targetHeight, value); }
        }

        public bool IsNewRecord { get => TotalCount == CurrentIndex; }

        /// <summary>
        /// Angles are held in radians and shown through RadToDms with four decimals; distances and
        /// coordinates use three decimals. Each string is empty when no measurement is loaded.
        /// </summary>
        public string HaStr => CurrentCollect == null ? string.Empty : Melvovex.Calc.AngUtil.RadToDms(CurrentCollect.Ha).ToString("F4");
        public string VaStr => CurrentCollect == null ? string.Empty : Melvovex.Calc.AngUtil.RadToDms(CurrentCollect.Va).ToString("F4");
        public string SdStr => CurrentCollect == null ? string.Empty : CurrentCollect.Sd.ToString("F3");
        public string HdStr => CurrentCollect == null ? string.Empty : CurrentCollect.Hd.ToString("F3");
        public string VdStr => CurrentCollect == null ? string.Empty : CurrentCollect.Vd.ToString("F3");
        public string XStr => CurrentCollect == null ? string.Empty : CurrentCollect.X.ToString("F3");
        public string YStr => CurrentCollect == null ? string.Empty : CurrentCollect.Y.ToString("F3");
        public string ZStr => CurrentCollect == null ? string.Empty : CurrentCollect.Z.ToString("F3");
        public string ThStr => CurrentCollect == null ? string.Empty : CurrentCollect.Th.ToString("F3");

        public PointSurveyCollectViewModel()
        {
            PrevCommand = new SyncCommand(Prev);
            PrevPointCommand = new SyncCommand(PrevPoint);
            NextPointCommand = new SyncCommand(NextPoint);
        }

        /// <summary>
        /// Refuses to record without a point, without a target height, or on the new-point slot
        /// when the number is already on the overlay (the backsight point or a point recorded since
        /// OnStart). With a measurement loaded it records now; otherwise it starts measuring and
        /// leaves the record to OnMeasure.
        /// </summary>
        public override async void OnRecord()
        {
            if (RegistPoint == null)
            {
                await App.Error(Resources.Confirm, Resources.RegistPoint + Resources.AlertInput, IconType.Error);
                return;
            }

            if (IsNewRecord && _overlayCoords.Exists(n => n.No == RegistPoint.No))
            {
                await App.Error(Resources.Confirm, Resources.RegistedPoint, IconType.Error);
                return;
            }

            if (double.IsNaN(TargetHeight))
            {
                await App.Error(Resources.InputError, Resources.AlertInputForesightHeight, IconType.Error);
                return;
            }

            _isRecord = true;

            if (CurrentCollect != null)
            {
                await RecordMain();
            }
            else
            {
                StartMeasure();
            }

            base.OnRecord();
        }

        /// <summary>
        /// Turns one reading into a CollectObject. A reading with an empty slope distance is
        /// ignored, so nothing is shown or recorded for it.
        /// </summary>
        public override async void OnMeasure()
        {
            if (double.IsNaN(TargetHeight))
            {
                StopMeasure();
                await App.Error(Resources.InputError, Resources.AlertInputForesightHeight, IconType.Error);
                return;
            }

            var ha = MeasureData.HA;
            var va = MeasureData.VA;
            var sd = MeasureData.SD;

            if (sd.IsEmpty()) return;

            var hd = MeasureData.HD;
            var vd = MeasureData.VD;

            // Azimuth to the target is the reading's angle relative to the backsight reading plus
            // the grid azimuth from the instrument to the backsight, normalized. Example:
            // backsight read at 0.5 rad, azimuth 1.0 rad and a reading of 0.8 rad give 1.3 rad.
            var backsightHa = Model.DirectionAngle;
            var cmp_a = Melvovex.TotalStation.Calc.BasicCalc.DirectionAngle(Model.InstrumentPoint.GetPoint(), Model.BacksightPoint.GetPoint());
            cmp_a = ha - backsightHa + cmp_a;
            cmp_a = Melvovex.Calc.AngUtil.Normalize(cmp_a);

            // X grows with the cosine and Y with the sine of the azimuth, offset from the
            // instrument point.
            var x = hd * Math.Cos(cmp_a) + Model.InstrumentPoint.X;
            var y = hd * Math.Sin(cmp_a) + Model.InstrumentPoint.Y;
            // Height adds the instrument's true height and subtracts the target height, each
            // rounded by RoundUtility.Height first.
            var z = vd + Model.InstrumentPoint.Z + RoundUtility.Height(Model.Station.GetTrueHeight()) - RoundUtility.Height(TargetHeight);

            CollectObject tmpCollect = new CollectObject
            {
                Ha = ha,
                Va = va,
                Sd = sd,
                Hd = hd,
                Vd = vd,
                Th = TargetHeight
            };
            var xyz = RoundUtility.Coordinate(new Melvovex.Calc.Xyz(x, y, z));
            tmpCollect.X = xyz.X;
            tmpCollect.Y = xyz.Y;
            tmpCollect.Z = xyz.Z;

            CurrentCollect = tmpCollect;
            // Saved only when OnRecord started this measurement; otherwise it is just shown.
            if (_isRecord)
            {
                await RecordMain();
            }

            base.OnMeasure();
        }

        /// <summary>
        /// Saves CurrentCollect for the point at CurrentIndex, inserting on the new-point slot and
        /// updating an earlier record otherwise, then advances CurrentIndex.
        /// </summary>
        private async Task RecordMain()
        {
            StopMeasure();
            // Z is recomputed from the stored vertical distance with the current TargetHeight, so
            // a target height changed after measuring still applies; X and Y are kept.
            var z = CurrentCollect.Vd + Model.InstrumentPoint.Z + RoundUtility.Height(Model.Station.GetTrueHeight()) - RoundUtility.Height(TargetHeight);
            var xyz = RoundUtility.Coordinate(new Melvovex.Calc.Xyz(CurrentCollect.X, CurrentCollect.Y, z));
            CurrentCollect.Z = z;
            RegistPoint.X = xyz.X;
            RegistPoint.Y = xyz.Y;
            RegistPoint.Z = xyz.Z;

            // Only for a new point with overwriting allowed: an existing non-deleted coordinate
            // with the same number (or, when input is by name, the same non-empty name) must be
            // confirmed. Declining ends without saving.
            if (TotalCount == CurrentIndex)
            {
                RegInput reg = ProjectManager.GetContainer<RegInput>();
                if (reg.Overwrite)
                {
                    var c = reg.Input == InputType.No
                        ? Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", RegistPoint.No))
                        : Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("Name", RegistPoint.Name));
                    if (c != null
                        && ((reg.Input == InputType.No && !c.X.IsDeleted() && !c.Y.IsDeleted())
                        || (reg.Input == InputType.Name && !c.X.IsDeleted() && !c.Y.IsDeleted() && !c.X.IsEmpty() && !c.Y.IsEmpty())))
                    {
                        if (!await App.Warning(Resources.UpdateConfirm
                            + "("
                            + c.No.ToString().PadLeft(4)
                            + ":"
                            + c.Name.PadLeft(16)
                            + ")", Resources.ConfirmUpdateCoord, IconType.Warning))
                        {
                            return;
                        }
                    }
                }
            }

            var photoResult = await RecAndShot("座標観測", RegistPoint);

            CoordDataModel.AddCoord(RegistPoint);

            if (photoResult != null)
            {
                // The point is read back by number so the shot refers to the stored coordinate's
                // Id.
                InsertShotData(ShotType.Collect, Model.Station.Id, CoordDataModel.GetPoint(RegistPoint.No).Id, photoResult);
            }

            // Overlay index CurrentIndex matches record CurrentIndex because index 0 holds the
            // backsight point; re-recording record 2 changes _overlayCoords[2].
            if (TotalCount == CurrentIndex)
            {
                _overlayCoords.Add(RegistPoint);
            }
            else
            {
                _overlayCoords[CurrentIndex].Z = RegistPoint.Z;
            }

            OverlayDataModel.Instance().DrawCoordinateOverlay(_overlayCoords);
            if (TotalCount == CurrentIndex)
            {
                // The stored prism constant follows the current target type.
                DbScanCollect dbData = new DbScanCollect(
                    Model.Station.Id,
                    CoordDataModel.GetPoint(RegistPoint.No).Id,
                    TargetsManager.IsPrism,
                    TargetsManager.IsPrism ? ProjectManager.GetContainer<RegInst>().PrismConst : ProjectManager.GetContainer<RegInst>().NonPrismConst,
                    TargetHeight,
                    CurrentCollect.Ha,
                    CurrentCollect.Va,
                    CurrentCollect.Sd);
                Database.Insert(dbData);
                CurrentCollect.DbId = dbData.Id;

                _recordPoints.Add(RegistPoint.No);
                _recordObjects.Add(CurrentCollect);
            }
            else
            {
                // An earlier record updates its existing row, found by the Id kept in
                // _recordObjects.
                var selector = WhereSelector.Gen("Id", _recordObjects[CurrentIndex - 1].DbId);
                DbScanCollect dbData = Database.SelectFirst<DbScanCollect>(selector);
                if (dbData != null)
                {
                    dbData.HorizontalAngle = CurrentCollect.Ha;
                    dbData.VerticalAngle = CurrentCollect.Va;
                    dbData.SlopeDistance = CurrentCollect.Sd;
                    dbData.TargetHeight = TargetHeight;
                    dbData.IsPrismTarget = TargetsManager.IsPrism;
                    dbData.PrismConstant = TargetsManager.IsPrism ? ProjectManager.GetContainer<RegInst>().PrismConst : ProjectManager.GetContainer<RegInst>().NonPrismConst;
                    Database.Update(dbData);
                    CurrentCollect.DbId = dbData.Id;
                    CurrentCollect.Th = TargetHeight;
                    CurrentCollect.Z = z;
                }
                _recordObjects[CurrentIndex - 1] = CurrentCollect;
            }

            SoundManager.Play(SoundType.RecData);
            // TotalCount must grow before CurrentIndex moves. After the first record, TotalCount
            // becomes 2 and CurrentIndex 2, which the setter treats as the new-point slot; in the
            // other order, CurrentIndex 2 with TotalCount 1 would read _recordObjects[1] past its
            // end.
            if (TotalCount == CurrentIndex) TotalCount++;
            CurrentIndex++;
            _isRecord = false;
        }

        /// <summary>
        /// Resets the session: the overlay starts with only the backsight point, and both counters
        /// return to the new-point slot.
        /// </summary>
        public override void OnStart()
        {
            SetTitle?.Invoke(Resources.Coordinate + Resources.Observation);
            _overlayCoords = new List<DbCoordinateExt>();
            _overlayCoords.Add(Model.BacksightPoint);
            OverlayDataModel.Instance().SetStation(Model.InstrumentPoint, Model.Station.GetTrueHeight());
            OverlayDataModel.Instance().DrawCoordinateOverlay(_overlayCoords);
            TotalCount = 1;
            CurrentIndex = 1;
            _recordObjects.Clear();
            _recordPoints.Clear();
            // The lists are cleared after CurrentIndex is set, so RegistPoint is cleared last to
            // drop whatever the setter derived from the previous session's points.
            RegistPoint = null;
        }

        public override void OnEnd()
        {
            OverlayDataModel.Instance().ClearCoordinateOverlay();
        }

        private void Prev()
        {
            OnEnd();
            Jump(typeof(PointSurveyMainViewModel));
        }

        /// <summary>
        /// Before leaving an earlier record, applies an edited target height to it. Z shifts by old
        /// minus new height, e.g. Z 10.000 with Th 1.500 changed to 1.800 becomes 9.700, and the
        /// coordinate and row are saved. On the new-point slot nothing is saved, so an unrecorded
        /// measurement is dropped.
        /// </summary>
        private void PrevPoint()
        {
            if (CurrentCollect != null && !IsNewRecord)
            {
                CurrentCollect.Z = CurrentCollect.Z + CurrentCollect.Th - TargetHeight;
                CurrentCollect.Th = TargetHeight;
                RegistPoint.Z = CurrentCollect.Z;
                CoordDataModel.AddCoord(RegistPoint);

                var selector = WhereSelector.Gen("Id", _recordObjects[CurrentIndex - 1].DbId);
                DbScanCollect dbData = Database.SelectFirst<DbScanCollect>(selector);
                if (dbData != null)
                {
                    dbData.TargetHeight = TargetHeight;
                    Database.Update(dbData);
                }
            }

            CurrentIndex--;
        }

        /// <summary>
        /// Saves an edited target height for the record being left, as PrevPoint does, then moves
        /// forward.
        /// </summary>
        private void NextPoint()
        {
            if (CurrentCollect != null)
            {
                CurrentCollect.Z = CurrentCollect.Z + CurrentCollect.Th - TargetHeight;
                CurrentCollect.Th = TargetHeight;
                RegistPoint.Z = CurrentCollect.Z;
                CoordDataModel.AddCoord(RegistPoint);

                var selector = WhereSelector.Gen("Id", _recordObjects[CurrentIndex - 1].DbId);
                DbScanCollect dbData = Database.SelectFirst<DbScanCollect>(selector);
                if (dbData != null)
                {
                    dbData.TargetHeight = TargetHeight;
                    Database.Update(dbData);
                }
            }

            CurrentIndex++;
        }
    }

    /// <summary>
    /// One measured point: angles in radians, slope, horizontal and vertical distances, the
    /// computed coordinates, the target height used for Z and the Id of its DbScanCollect row.
    /// </summary>
    public class CollectObject
    {
        public double Ha { get; set; }
        public double Va { get; set; }
        public double Sd { get; set; }
        public double Hd { get; set; }
        public double Vd { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double Th { get; set; }
        public int DbId { get; set; }
    }
}
