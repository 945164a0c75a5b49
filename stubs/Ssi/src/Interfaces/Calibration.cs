// Stand-in for the maker's SSI SDK (Brimeto.Ssi.Interfaces.Calibration and the total station / vision calibration
// types): calibrations a sensor offers, their steps, parameters and results.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Ssi.Interfaces.Calibration
{
    public enum CalibrationType
    {
        None,
        Compensator,
        AutoFocus,
        AutolockAutomatic,
        CameraAutomatic,
    }

    public enum CalibrationParameterType
    {
        IgnoreWarning,
        CameraInformation,
    }

    public enum CalibrationResultType
    {
        CollimationError,
    }

    public enum CalibrationStepType
    {
        Measure,
        Confirm,
    }

    public enum CalibrationState
    {
        Idle,
        Running,
        WaitingForConfirmation,
        Success,
        Failed,
        Canceled,
    }

    public interface ICalibrationParameter
    {
        CalibrationParameterType Type { get; }
    }

    public interface ICalibrationParameterIgnoreWarning : ICalibrationParameter
    {
        bool Ignore { get; set; }
    }

    public interface ICalibrationResult
    {
        CalibrationResultType Type { get; }
    }

    public class CalibrationStateChangedEventArgs : EventArgs
    {
        public CalibrationStateChangedEventArgs(CalibrationState state, int progress)
        {
            State = state;
            Progress = progress;
        }

        public CalibrationState State { get; }

        public int Progress { get; }
    }

    /// <summary>One step of a calibration.</summary>
    public interface ICalibrationStep
    {
        CalibrationStepType Type { get; }

        CalibrationState State { get; }

        event EventHandler<CalibrationStateChangedEventArgs> StateChanged;

        void Confirm();

        void Cancel();
    }

    /// <summary>A step that produced results.</summary>
    public interface ICalibrationStepResult
    {
        bool HasCalibrationResult(CalibrationResultType type);

        T GetCalibrationResult<T>(CalibrationResultType type) where T : class, ICalibrationResult;
    }

    public class CalibrationStepChangedEventArgs : EventArgs
    {
        public CalibrationStepChangedEventArgs(ICalibrationStep step)
        {
            Step = step;
        }

        public ICalibrationStep Step { get; }
    }

    /// <summary>
    /// A calibration of the sensor: its steps run one after the other; the container reports which step runs.
    /// </summary>
    public abstract class CalibrationContainer
    {
        public event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged;

        public abstract CalibrationType Type { get; }

        public abstract IEnumerable<ICalibrationStep> Steps { get; }

        public virtual IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            return Enumerable.Empty<CalibrationParameterType>();
        }

        public bool IsSupported(CalibrationParameterType parameterType)
        {
            return ListSupportedParameterTypes().Contains(parameterType);
        }

        public virtual ICalibrationParameter CreateParameter(CalibrationParameterType parameterType)
        {
            throw new NotSupportedException($"Calibration parameter {parameterType} is not supported.");
        }

        public T CreateParameter<T>(CalibrationParameterType parameterType) where T : class, ICalibrationParameter
        {
            return (T)CreateParameter(parameterType);
        }

        /// <summary>Runs the calibration with the given parameters.</summary>
        public abstract void RunCalibration(IEnumerable<ICalibrationParameter> parameters);

        public IAsyncResult BeginRunCalibration(ICalibrationParameter[] parameters, AsyncCallback callback, object state = null)
        {
            return AsyncOperation.Begin(() => RunCalibration(parameters), callback, state);
        }

        /// <summary>Waits for the calibration to end and throws what it threw.</summary>
        public void EndRunCalibration(IAsyncResult asyncResult)
        {
            AsyncOperation.End(asyncResult);
        }

        protected virtual void OnCalibrationStepChanged(ICalibrationStep step)
        {
            CalibrationStepChanged?.Invoke(this, new CalibrationStepChangedEventArgs(step));
        }
    }

    public interface ISsiCalibration : ISsiInterface
    {
        IEnumerable<CalibrationType> ListSupportedCalibrationTypes();

        CalibrationContainer GetCalibration(CalibrationType calibrationType);
    }

    public class CalibrationException : SsiException
    {
        public CalibrationException(string message) : base(message) { }
    }

    public class CompensatorCalibrationException : CalibrationException
    {
        public CompensatorCalibrationException(bool servoTurnFailed, bool isTiltNotStable, bool isTiltOutOfRange)
            : base("The compensator calibration failed.")
        {
            ServoTurnFailed = servoTurnFailed;
            IsTiltNotStable = isTiltNotStable;
            IsTiltOutOfRange = isTiltOutOfRange;
        }

        public bool ServoTurnFailed { get; }

        public bool IsTiltNotStable { get; }

        public bool IsTiltOutOfRange { get; }
    }

    public class InvalidCalibrationPositionException : CalibrationException
    {
        public InvalidCalibrationPositionException(bool isDistanceOutOfRange, bool isVerticalAngleOutOfRange,
            bool isInternalAccuracyOutOfRange, bool isTargetTooSmall, bool isTargetEnvironmentDisturbed)
            : base("The calibration position is not valid.")
        {
            IsDistanceOutOfRange = isDistanceOutOfRange;
            IsVerticalAngleOutOfRange = isVerticalAngleOutOfRange;
            IsInternalAccuracyOutOfRange = isInternalAccuracyOutOfRange;
            IsTargetTooSmall = isTargetTooSmall;
            IsTargetEnvironmentDisturbed = isTargetEnvironmentDisturbed;
        }

        public bool IsDistanceOutOfRange { get; }

        public bool IsVerticalAngleOutOfRange { get; }

        public bool IsInternalAccuracyOutOfRange { get; }

        public bool IsTargetTooSmall { get; }

        public bool IsTargetEnvironmentDisturbed { get; }
    }

    /// <summary>Thrown when a calibration ends with a result outside the accepted range.</summary>
    public class CalibrationResultException : CalibrationException
    {
        public CalibrationResultException(string message) : base(message) { }
    }
}

namespace Brimeto.Ssi.Interfaces.TotalStation.Calibration
{
    using Brimeto.Ssi.Interfaces.Calibration;

    public static class CalibrationTypeTotalStation
    {
        public const CalibrationType Compensator = CalibrationType.Compensator;
        public const CalibrationType AutoFocus = CalibrationType.AutoFocus;
        public const CalibrationType AutolockAutomatic = CalibrationType.AutolockAutomatic;
    }

    public static class CalibrationResultTypeTotalStation
    {
        public const CalibrationResultType CollimationError = CalibrationResultType.CollimationError;
    }

    /// <summary>Collimation errors found by a calibration, in radians.</summary>
    public interface ICalibrationResultCollimationError : ICalibrationResult
    {
        double HorizontalCollimationError { get; }

        double VerticalCollimationError { get; }
    }
}

namespace Brimeto.Ssi.Interfaces.Vision.Calibration
{
    using Brimeto.Ssi.Interfaces.Calibration;
    using Brimeto.Ssi.Interfaces.Vision.Camera;

    public static class CalibrationTypeVision
    {
        public const CalibrationType CameraAutomatic = CalibrationType.CameraAutomatic;
    }

    public static class CalibrationParameterTypeVision
    {
        public const CalibrationParameterType CameraInformation = CalibrationParameterType.CameraInformation;
    }

    public interface ICalibrationParameterCameraInformation : ICalibrationParameter
    {
        CameraInformation CameraInformation { get; set; }
    }
}
