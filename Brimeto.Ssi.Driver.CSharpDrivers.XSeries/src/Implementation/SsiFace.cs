/*
 * Reports and switches the telescope face through the sensor's instrument. Only two faces are
 * offered, and any answer other than face 1 is read as face 2.
 */
using Brimeto.Ssi.Interfaces.TotalStation;
using System.Collections.Generic;
using JetBrains.Annotations;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
    internal class SsiFace : SsiFaceBase
    {
        [NotNull] private readonly XSeriesSensorImpl _sensor;

        public SsiFace([NotNull] XSeriesSensorImpl sensor)
        {
            _sensor = sensor;
        }

        public override IEnumerable<InstrumentFace> ListSupportedInstrumentFaces()
        {
            yield return InstrumentFace.Face1;
            yield return InstrumentFace.Face2;
        }

        public override InstrumentFace GetFace()
        {
            _sensor.CheckConnection();
            return _sensor.Instrument.IsInstrumentOnFace1() ? InstrumentFace.Face1 : InstrumentFace.Face2;
        }

        /// <summary>
        /// CheckSensorBusy sits outside the try, so ReleaseInstrumentBusy runs only once that check
        /// has returned, and then on every exit from the face change.
        /// </summary>
        public override void ChangeFace()
        {
            _sensor.CheckConnection();
            _sensor.CheckSensorBusy(true);
            try
            {
                _sensor.Instrument.ChangeFace();
            }
            finally
            {
                _sensor.ReleaseInstrumentBusy();
            }
        }
    }
}
