/*
 * Reads the instrument's idle horizontal and vertical angles after a connection check and returns
 * them as SphericalAngles.
 */
using JetBrains.Annotations;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation;
using Brimeto.Ssi.DriverCommon;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
    internal class SsiIdleAngles : SynchronizedSsiIdleAnglesBase
    {
        [NotNull] private readonly XSeriesSensorImpl _sensor;

        public SsiIdleAngles([NotNull] XSeriesSensorImpl sensor)
        {
            _sensor = sensor;
        }

        protected override SphericalAngles GetIdleAnglesSynchronized()
        {
            _sensor.CheckConnection();

            // The compensator update flag is read here but not used.
            _sensor.Instrument.GetIdleAngles(out var horizontal, out var vertical, out var compensatorIsUpdated);

            var idleAngles = new SphericalAngles(horizontal, vertical);

            // Empty angles count as a failed read and are raised as a SensorException through the
            // sensor's logging helper.
            if ((idleAngles.IsEmpty))
            {
                _sensor.LogAndThrowException(Logger.GetMethodName(), new SensorException("Failed to read idle angles."));
            }

            return idleAngles;
        }
    }
}
