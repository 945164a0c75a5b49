// Stand-in for the maker's instrument driver: the calibrations of the simulated instrument — the compensator, the
// auto focus, the auto lock and the cameras (the telescope camera or the plummet camera). Each measures on the
// instrument; all but the compensator then wait for the user's confirmation.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brimeto.Ssi.DriverCommon.Interfaces.Calibration;
using Brimeto.Ssi.Interfaces.Calibration;
using Brimeto.Ssi.Interfaces.TotalStation.Calibration;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;
using Brimeto.Ssi.Interfaces.Vision.Calibration;
using Brimeto.Ssi.Interfaces.Vision.Camera;

namespace Brimeto.Ssi.Driver.XNPSharp.SXSeries.Windows
{
    internal sealed class SXCalibration : SsiCalibrationBase
    {
        private readonly CalibrationContainer[] _calibrations;

        public SXCalibration(SXSeriesSensor sensor)
        {
            _calibrations = new[] { CalibrationType.Compensator, CalibrationType.AutoFocus, CalibrationType.AutolockAutomatic, CalibrationType.CameraAutomatic }
                .Select(t => (CalibrationContainer)new SXCalibrationRun(sensor, t)).ToArray();
        }

        protected override IEnumerable<CalibrationContainer> Calibrations => _calibrations;
    }

    /// <summary>
    /// One calibration. The measuring step checks the instrument's position: the compensator reads the tilt level on
    /// both faces; the auto lock and the cameras find the prism within the tracker's field around the line of sight
    /// and aim at it (the auto lock needs a prism target); the auto focus and the telescope camera need a target 5 to
    /// 100 m away; the plummet camera finds its collimation error from the ground mark below.
    /// </summary>
    internal sealed class SXCalibrationRun : CalibrationContainer
    {
        private const double TrackerField = 5 * Math.PI / 180, SteepestSight = 30 * Math.PI / 180;
        private const double NearestTarget = 5.0, FarthestTarget = 100.0;

        private readonly SXSeriesSensor _sensor;
        private readonly CalibrationType _type;
        private readonly Step _measure = new Step(CalibrationStepType.Measure);
        private readonly Step _confirm = new Step(CalibrationStepType.Confirm);

        public SXCalibrationRun(SXSeriesSensor sensor, CalibrationType type)
        {
            _sensor = sensor;
            _type = type;
        }

        public override CalibrationType Type => _type;

        public override IEnumerable<ICalibrationStep> Steps => _type == CalibrationType.Compensator ? new[] { _measure } : new[] { _measure, _confirm };

        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            return _type == CalibrationType.CameraAutomatic
                ? new[] { CalibrationParameterType.IgnoreWarning, CalibrationParameterType.CameraInformation }
                : new[] { CalibrationParameterType.IgnoreWarning };
        }

        public override ICalibrationParameter CreateParameter(CalibrationParameterType parameterType)
        {
            if (parameterType == CalibrationParameterType.IgnoreWarning)
                return new IgnoreWarningParameter();
            if (parameterType == CalibrationParameterType.CameraInformation)
                return new CameraParameter();
            return base.CreateParameter(parameterType);
        }

        public override void RunCalibration(IEnumerable<ICalibrationParameter> parameters)
        {
            _sensor.CheckConnected();
            var camera = parameters.OfType<ICalibrationParameterCameraInformation>().Select(p => p.CameraInformation).DefaultIfEmpty(CameraInformation.Main).First();
            _measure.Start();
            _confirm.Start();
            OnCalibrationStepChanged(_measure);
            _measure.Set(CalibrationState.Running, 0);
            try
            {
                Measure(camera);
            }
            catch (Exception)
            {
                _measure.Set(CalibrationState.Failed, 0);
                throw;
            }
            finally
            {
                _sensor.Targets.UpdatePrismLock();
            }
            _measure.Set(CalibrationState.Success, 100);
            if (_type != CalibrationType.Compensator)
            {
                OnCalibrationStepChanged(_confirm);
                _confirm.Set(CalibrationState.WaitingForConfirmation, 100);
                if (!_confirm.WaitForAnswer())
                {
                    _confirm.Set(CalibrationState.Canceled, 100);
                    throw new OperationCanceledException("The calibration was cancelled.");
                }
                _confirm.Set(CalibrationState.Success, 100);
            }
        }

        /// <summary>Measures; the compensator keeps its result at once.</summary>
        private void Measure(CameraInformation camera)
        {
            var instrument = _sensor.Instrument;
            if (_type == CalibrationType.Compensator)
            {
                MeasureCompensator(instrument);
                return;
            }
            if (_type == CalibrationType.CameraAutomatic && (camera == CameraInformation.PlummetCamera || camera == CameraInformation.Plummet))
            {
                // The plummet camera's line deviates from the plumb line by the tilt of the stand.
                _confirm.Result = new CollimationError(Instrument.PlateTiltX, Instrument.PlateTiltY);
                return;
            }
            if (_type == CalibrationType.AutolockAutomatic && !(instrument.Target is PrismTarget))
                throw new WorkingModeException("The auto lock is calibrated on a prism target.");
            if (Math.Abs(instrument.Angles.VerticalAngle % Math.PI - Math.PI / 2) > SteepestSight)
                throw new InvalidCalibrationPositionException(false, true, false, false, false);
            if (instrument.Target is PrismTarget)
            {
                var prism = instrument.PrismAngles;
                var a = instrument.Angles;
                var dh = Math.Abs(Instrument.Normalize(prism.HorizontalAngle - a.HorizontalAngle + Math.PI) - Math.PI);
                if (dh > TrackerField || Math.Abs(prism.VerticalAngle - a.VerticalAngle) > TrackerField)
                    throw new NoTargetException("No target in the tracker's field.");
                instrument.TurnTo(prism.HorizontalAngle, prism.VerticalAngle);
            }
            var d = instrument.Angles;
            var distance = instrument.MeasureDistance(d.HorizontalAngle, d.VerticalAngle);
            if (_type != CalibrationType.AutolockAutomatic && !(distance >= NearestTarget && distance <= FarthestTarget))
                throw new InvalidCalibrationPositionException(true, false, false, false, false);
        }

        /// <summary>
        /// The tilt level on one face and on the other: the plate's tilt changes sign, the zero error stays and is
        /// removed.
        /// </summary>
        private void MeasureCompensator(Instrument instrument)
        {
            var ha = instrument.Angles.HorizontalAngle;
            var sum = new double[2];
            for (var face = 0; face < 2; face++)
            {
                try
                {
                    instrument.TurnTo(Instrument.Normalize(ha + face * Math.PI), Math.PI / 2);
                }
                catch (Exception)
                {
                    throw new CompensatorCalibrationException(true, false, false);
                }
                double sighting, trunnion;
                instrument.GetTilt(out sighting, out trunnion);
                if (Math.Abs(sighting) > Instrument.CompensatorRange || Math.Abs(trunnion) > Instrument.CompensatorRange)
                    throw new CompensatorCalibrationException(false, false, true);
                sum[0] += sighting;
                sum[1] += trunnion;
                _measure.Set(CalibrationState.Running, 50 * (face + 1));
            }
            instrument.CompensatorIndex[0] -= sum[0] / 2;
            instrument.CompensatorIndex[1] -= sum[1] / 2;
        }

        private sealed class Step : ICalibrationStep, ICalibrationStepResult
        {
            private readonly ManualResetEventSlim _answered = new ManualResetEventSlim();
            private bool _confirmed;

            public Step(CalibrationStepType type)
            {
                Type = type;
            }

            public CalibrationStepType Type { get; }

            public CalibrationState State { get; private set; }

            public ICalibrationResult Result { get; set; }

            public event EventHandler<CalibrationStateChangedEventArgs> StateChanged;

            public void Start()
            {
                _answered.Reset();
                _confirmed = false;
                Result = null;
                State = CalibrationState.Idle;
            }

            public void Set(CalibrationState state, int progress)
            {
                State = state;
                StateChanged?.Invoke(this, new CalibrationStateChangedEventArgs(state, progress));
            }

            /// <summary>Waits until the step is confirmed (true) or cancelled (false).</summary>
            public bool WaitForAnswer()
            {
                _answered.Wait();
                return _confirmed;
            }

            public void Confirm()
            {
                if (State != CalibrationState.WaitingForConfirmation)
                    return;
                _confirmed = true;
                _answered.Set();
            }

            public void Cancel()
            {
                _answered.Set();
            }

            public bool HasCalibrationResult(CalibrationResultType type)
            {
                return Result != null && Result.Type == type;
            }

            public T GetCalibrationResult<T>(CalibrationResultType type) where T : class, ICalibrationResult
            {
                return HasCalibrationResult(type) ? (T)Result : null;
            }
        }

        private sealed class IgnoreWarningParameter : ICalibrationParameterIgnoreWarning
        {
            public CalibrationParameterType Type => CalibrationParameterType.IgnoreWarning;

            public bool Ignore { get; set; }
        }

        private sealed class CameraParameter : ICalibrationParameterCameraInformation
        {
            public CalibrationParameterType Type => CalibrationParameterType.CameraInformation;

            public CameraInformation CameraInformation { get; set; } = CameraInformation.Main;
        }

        private sealed class CollimationError : ICalibrationResultCollimationError
        {
            public CollimationError(double horizontal, double vertical)
            {
                HorizontalCollimationError = horizontal;
                VerticalCollimationError = vertical;
            }

            public CalibrationResultType Type => CalibrationResultType.CollimationError;

            public double HorizontalCollimationError { get; }

            public double VerticalCollimationError { get; }
        }
    }
}
