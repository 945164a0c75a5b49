using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Brimeto.Ssi.Interfaces.SensorProperties;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
    /// <summary>
    /// Name, serial number and firmware from the hardware info of the instrument.
    /// </summary>
    internal class SsiSensorProperties : ISsiSensorProperties
    {
        [NotNull] private readonly XSeriesSensorImpl _sensor;

        public SsiSensorProperties([NotNull] XSeriesSensorImpl sensor)
        {
            _sensor = sensor;
        }

        public InterfaceType InterfaceType => InterfaceType.SensorProperties;

        public IEnumerable<SensorPropertyType> ListSupportedProperties()
        {
            yield return SensorPropertyType.Name;
            yield return SensorPropertyType.SerialNumber;
            yield return SensorPropertyType.Firmware;
        }

        public bool HasProperty(SensorPropertyType type)
        {
            return ListSupportedProperties().Contains(type);
        }

        public ISensorProperty GetProperty(SensorPropertyType type)
        {
            _sensor.CheckConnection();
            switch (type)
            {
                case SensorPropertyType.Name:
                    return new SensorProperty(type, _sensor.Instrument.GetInstrumentName());
                case SensorPropertyType.SerialNumber:
                    return new SensorProperty(type, _sensor.Instrument.GetSerialNumber());
                case SensorPropertyType.Firmware:
                    return new SensorProperty(type, _sensor.Instrument.GetFirmware());
                default:
                    throw new OperationNotSupportedException($"Sensor property {type} is not supported.");
            }
        }

        private class SensorProperty : ISensorNameProperty, ISensorSerialNumberProperty, ISensorFirmwareProperty
        {
            public SensorProperty(SensorPropertyType type, string value)
            {
                Type = type;
                Value = value;
            }

            public SensorPropertyType Type { get; }

            public string Value { get; }
        }
    }
}
