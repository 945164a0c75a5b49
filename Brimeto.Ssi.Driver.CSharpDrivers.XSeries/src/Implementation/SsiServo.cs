using System;
using JetBrains.Annotations;
using Brimeto.Ssi.DriverCommon;
using Brimeto.Ssi.Interfaces.Servo;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
    /// <summary>
    /// Turns the laser pointer head to given angles; the instrument clamps the vertical angle to
    /// its limits.
    /// </summary>
    internal class SsiServo : ISsiServo
    {
        [NotNull] private readonly XSeriesSensorImpl _sensor;
        private bool _turning;

        public SsiServo([NotNull] XSeriesSensorImpl sensor)
        {
            _sensor = sensor;
        }

        public InterfaceType InterfaceType => InterfaceType.Servo;

        public event EventHandler<TurnToStateChangedEventArgs> TurnToStateChanged;

        public ITurnToParameter CreateTurnToParameter(TurnToParameterType parameterType)
        {
            if (parameterType != TurnToParameterType.Angle)
                throw new OperationNotSupportedException($"Turn to parameter {parameterType} is not supported.");
            return new TurnToParameterAngle();
        }

        public void TurnTo(ITurnToParameter parameter)
        {
            if (!(parameter is ITurnToParameterAngle angle))
                throw new ArgumentException("Turn to parameter not supported.", nameof(parameter));
            _sensor.CheckConnection();
            _sensor.CheckSensorBusy(true);
            try
            {
                _turning = true;
                OnTurnToStateChanged(TurnToState.TurnBegin);
                _sensor.Instrument.TurnTo(angle.Angles.HorizontalAngle, angle.Angles.VerticalAngle);
                OnTurnToStateChanged(TurnToState.Completed);
            }
            catch (Exception ex)
            {
                OnTurnToStateChanged(TurnToState.Failed);
                _sensor.LogAndThrowException(Logger.GetMethodName(), ex, "Failed to turn.");
            }
            finally
            {
                _turning = false;
                _sensor.ReleaseInstrumentBusy();
            }
        }

        public IAsyncResult BeginTurnTo(ITurnToParameter parameter, AsyncCallback callback, object state)
        {
            return AsyncCall.Begin(() => TurnTo(parameter), callback, state);
        }

        public void EndTurnTo(IAsyncResult asyncResult)
        {
            AsyncCall.End(asyncResult);
        }

        /// <summary>
        /// Stops the servos only while a turn runs.
        /// </summary>
        public void CancelTurnTo()
        {
            if (!_turning)
                return;
            try
            {
                _sensor.Instrument.StopServo();
            }
            catch (Exception ex)
            {
                _sensor.LogAndThrowException(Logger.GetMethodName(), ex, "Failed to stop turning.");
            }
        }

        private void OnTurnToStateChanged(TurnToState state)
        {
            TurnToStateChanged?.Invoke(this, new TurnToStateChangedEventArgs(state));
        }

        private class TurnToParameterAngle : ITurnToParameterAngle
        {
            public TurnToParameterType Type => TurnToParameterType.Angle;

            public SphericalAngles Angles { get; set; }
        }
    }
}
