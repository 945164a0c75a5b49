/*
 * Reports the compensator state straight from the instrument. Enable and disable requests are
 * always refused: they check the connection and then throw OperationNotSupportedException.
 */
using JetBrains.Annotations;
using Brimeto.Ssi.DriverCommon.Interfaces.Tilt;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
    internal class SsiTiltCompensator : SsiTiltCompensatorBase
    {
        [NotNull] private readonly XSeriesSensorImpl _sensor;

        public SsiTiltCompensator([NotNull] XSeriesSensorImpl sensor)
        {
            _sensor = sensor;
        }

        /// <summary>
        /// Queries the instrument on every read, with no connection check first.
        /// </summary>
        public override bool IsCompensatorEnabled => _sensor.Instrument.GetCompensator();

        /// <summary>
        /// The connection check comes first, so a disconnected sensor reports that before the
        /// unsupported-operation error.
        /// </summary>
        public override void EnableCompensator()
        {
            _sensor.CheckConnection();
            throw new Brimeto.Ssi.OperationNotSupportedException("The the of the compensator can only changed by doing a calibration or moving the instrument.");
        }

        public override void DisableCompensator()
        {
            _sensor.CheckConnection();
            throw new Brimeto.Ssi.OperationNotSupportedException("The the of the compensator can only changed by doing a calibration or moving the instrument.");
        }
    }
}
