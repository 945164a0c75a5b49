/*
 * Exposes the sensor's calibrations to the shared calibration base as a sequence holding one
 * compensator calibration. That calibration is built once in the constructor from the sensor and
 * this object.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Brimeto.Ssi.Interfaces.Calibration;
using Brimeto.Ssi.DriverCommon.Interfaces.Calibration;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
    internal class SsiCalibration : SsiCalibrationBase
    {
        [NotNull] private readonly CompensatorCalibration _compensatorCalibration;

        public SsiCalibration([NotNull] XSeriesSensorImpl sensor)
        {
            _compensatorCalibration = new CompensatorCalibration(sensor, this);
        }

        /// <summary>
        /// Yields the same compensator instance on every enumeration.
        /// </summary>
        protected override IEnumerable<CalibrationContainer> Calibrations
        {
            get
            {
                yield return _compensatorCalibration;
            }
        }
    }
}
