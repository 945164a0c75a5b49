/*
 * Runs known-point station setup for a point survey. OnStart loads the instrument point, backsight
 * point and instrument height from the current station, or from the values saved by the last setup
 * when none exists. It keeps a copy so OnEnd can restore them. OnMeasure passes the measured
 * horizontal distance to Model.DiffCalc. OnRecord validates the inputs, sets the horizontal angle
 * from the backsight azimuth, creates the station and saves its values for the next setup before
 * returning to the main screen.
 */
using ProjectSally.Model;
using System.Threading.Tasks;
using Melvovex.Database;
using ProjectSally.View;
using ProjectSally.Properties;
using ProjectSally.Calc;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Ssi;

namespace ProjectSally.ViewModel
{
    public class PointSurveySetupViewModel : PointSurveyBaseViewModel
    {
        /// <summary>
        /// Snapshot taken in OnStart and written back by OnEnd, so leaving the screen undoes edits
        /// made to the model.
        /// </summary>
        private DbCoordinateExt _instPntTmp;
        private DbCoordinateExt _bsPntTmp;
        private double _instHeightTmp;
        private bool _instNotchTmp;

        public SyncCommand SetAngleCommand { get; }

        public SyncCommand PrevCommand { get; }

        public PointSurveySetupViewModel()
        {
            SetAngleCommand = new SyncCommand(SetupAngle);
            PrevCommand = new SyncCommand(Prev);
        }

        public override void OnStart()
        {
            SetTitle?.Invoke(Resources.KnownPointSetup);

            if (Model.Station == null)
            {
                Model.InstrumentPoint = InstrumentData.LastInstrumentPoint;
                Model.InstrumentHeight = InstrumentData.LastInstrumentHeight;
                Model.BacksightPoint = InstrumentData.LastBacksightPoint;
            }
            else
            {
                Model.IsBottomNotch = Model.Station.IsBottomNotch();
                Model.InstrumentPoint = Database.SelectFirst<DbCoordinateExt>(Melvovex.Database.WhereSelector.Gen("Id", Model.Station.InstCoordId));
                Model.BacksightPoint = Database.SelectFirst<DbCoordinateExt>(Melvovex.Database.WhereSelector.Gen("Id", Model.Station.BSCoordId));
                Model.InstrumentHeight = Model.Station.Hi;
            }

            _instNotchTmp = Model.IsBottomNotch;
            _instPntTmp = Model.InstrumentPoint;
            _instHeightTmp = Model.InstrumentHeight;
            _bsPntTmp = Model.BacksightPoint;
        }

        public override void OnEnd()
        {
            Model.IsBottomNotch = _instNotchTmp;
            Model.InstrumentPoint = _instPntTmp;
            Model.InstrumentHeight = _instHeightTmp;
            Model.BacksightPoint = _bsPntTmp;
            Model.Clear(false);
        }

        public override async void OnMeasure()
        {
            // CheckNullCoord comes first because the other two checks read both points; && stops
            // before they run on a null point.
            if (CheckNullCoord() && CheckSameCoord() && CheckInvalidCoord())
            {
                // A flipped camera image stops measuring and shows an error; a NaN horizontal
                // distance is skipped.
                if (VisionManager.Container.IsImageFlipped)
                {
                    StopMeasure();
                    await App.Error(Resources.Error, Resources.AlertIsFlipped, IconType.Error);
                    return;
                }

                if (!double.IsNaN(MeasureData.HD))
                {
                    Model.DiffCalc(MeasureData.HD);
                }
            }
        }

        /// <summary>
        /// Stops measuring, then requires Check and an unflipped image before anything is recorded.
        /// </summary>
        public override async void OnRecord()
        {
            base.OnRecord();
            StopMeasure();

            if (!await Check()) return;
            if (VisionManager.Container.IsImageFlipped)
            {
                await App.Error(Resources.Error, Resources.AlertIsFlipped, IconType.Error);
                return;
            }

            if (!double.IsNaN(Model.InstrumentHeight))
            {
                var photoResult = await RecAndShot("既知点設置", Model.BacksightPoint);
                SoundManager.Play(SoundType.RecData);
                // A bottom-notch setup with zero instrument height is given 0.3 before the station
                // is created.
                if (Model.IsBottomNotch && Model.InstrumentHeight == 0)
                {
                    Model.InstrumentHeight = 0.3;
                }

                // Sets the instrument's horizontal angle from the current reading and the
                // backsight azimuth before CreateStation.
                AngleManager.SetHorizontalAngle(MeasureData.HA, Model.DirectionAngle);

                Model.CreateStation();

                if (photoResult != null)
                {
                    InsertShotData(ShotType.StationSetup, Model.Station.Id, Model.BacksightPoint.Id, photoResult);
                }
                // Kept for the next setup, which OnStart uses when no station exists; the height
                // saved is the station's true height.
                InstrumentData.LastInstrumentPoint = Model.InstrumentPoint;
                InstrumentData.LastBacksightPoint = Model.BacksightPoint;
                InstrumentData.LastInstrumentHeight = Model.Station.GetTrueHeight();
                InstrumentData.SetGz(MeasureData.HA, Model.IsBottomNotch, false);
                Model.ResectionPoints = null;
                Jump(typeof(PointSurveyMainViewModel));
            }
        }

        /// <summary>
        /// Sets the horizontal angle only when a backsight azimuth is available; NaN leaves the
        /// instrument unchanged.
        /// </summary>
        private void SetupAngle()
        {
            if (!double.IsNaN(Model.DirectionAngle))
            {
                AngleManager.SetHorizontalAngle(MeasureData.HA, Model.DirectionAngle);
            }
        }

        private void Prev()
        {
            OnEnd();
            Jump?.Invoke(typeof(PointSurveyMainViewModel));
        }

        /// <summary>
        /// Shows the message of the first failing check and stops, so at most one error dialog
        /// appears. The null check comes first because the later checks dereference both points.
        /// </summary>
        private async Task<bool> Check()
        {
            if (!CheckNullCoord())
            {
                await App.Error(Resources.InputError, Resources.AlertSelectIpOrBp, IconType.Error);
                return false;
            }

            if (!CheckSameCoord())
            {
                await App.Error(Resources.InputError, Resources.AlertSameIpAndBp, IconType.Error);
                return false;
            }

            if (!CheckInvalidCoord())
            {
                await App.Error(Resources.InputError, Resources.AlertNotExistIpOrBp, IconType.Error);
                return false;
            }

            if (!CheckInvalid3DCoord())
            {
                await App.Error(Resources.InputError, Resources.AlertSelect3DCoordAtIp, IconType.Error);
                return false;
            }

            if (double.IsNaN(Model.InstrumentHeight))
            {
                await App.Error(Resources.InputError, Resources.AlertInputInstrumentHeight, IconType.Error);
                return false;
            }

            return true;
        }

        private bool CheckNullCoord()
        {
            return Model.InstrumentPoint != null
                && Model.BacksightPoint != null;
        }

        private bool CheckSameCoord()
        {
            // Points are compared by number, not by reference.
            return Model.InstrumentPoint.No != Model.BacksightPoint.No;
        }

        private bool CheckInvalidCoord()
        {
            return Model.InstrumentPoint.IsValid
                && Model.BacksightPoint.IsValid;
        }

        private bool CheckInvalid3DCoord()
        {
            // Only the instrument point needs a 3D coordinate; the backsight only has to pass
            // IsValid.
            return Model.InstrumentPoint.IsValid3D;
        }
    }
}
