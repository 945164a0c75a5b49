/*
 * Tracks which source powers the sensor by reading its battery level from the instrument and
 * turning that reading into internal-battery or external-power state. GetPowerSources refreshes
 * the reading before it hands out the matching source object. FireTSBatteryEvent updates the two
 * shared source objects and raises a source-changed event only when the level differs from the
 * last one it saw.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon;
using Brimeto.Ssi.DriverCommon.Interfaces.Power;
using Brimeto.Ssi.Interfaces.Power;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
    internal sealed class SsiPower : SsiPowerBase
    {
        private readonly XSeriesSensorImpl _sensor;
        private readonly InternalBattery _internalBattery;
        private readonly ExternalPower _externalPower;
        /// <summary>
        /// Starts at -1, so any first reading other than -1 counts as a change and raises the
        /// event.
        /// </summary>
        private int _lastBatteryLevel = -1;

        public SsiPower(XSeriesSensorImpl sensor)
        {
            _sensor = sensor;
            // Until the first reading, the internal battery is the current source, at level 0 with
            // state OK.
            _internalBattery = new InternalBattery("Internal", 0, BatteryChargingState.NotAvailable, BatteryState.OK);
            _externalPower = new ExternalPower("External", ExternalPowerState.Absent);
            CurrentPowerSource = _internalBattery;
        }

        private void UpdatePowerFromInstrument()
        {
            try
            {
                // The event handler below updates the state as a side effect.
                FireTSBatteryEvent(_sensor.Instrument.GetBatteryLevel());
            }
            catch (Exception ex)
            {
                _sensor.LogAndThrowException(Logger.GetMethodName("UpdatePowerFromInstrument"), ex,
                    "Failed to update power source.");
            }
        }

        public override IEnumerable<TPowerSource> GetPowerSources<TPowerSource>()
        {
            // Because this method is an iterator, the refresh runs only when the caller starts
            // enumerating, not when the method is called.
            UpdatePowerFromInstrument();

            // One source is yielded for IInternalBattery or IExternalPower, and any other type
            // yields an empty sequence.
            if (typeof(TPowerSource) == typeof(IInternalBattery))
            {
                yield return (TPowerSource)(object)_internalBattery;
            }
            else if (typeof(TPowerSource) == typeof(IExternalPower))
            {
                yield return (TPowerSource)(object)_externalPower;
            }
        }

        internal void FireTSBatteryEvent(int batteryLevel)
        {
            if (_lastBatteryLevel != batteryLevel)
            {
                // A level of exactly 100 is taken as external power, and the battery's level and
                // state then stay as they were last set.
                if (batteryLevel != 100) //internal battery
                {
                    _internalBattery.Level = batteryLevel;
                    _internalBattery.State = MapLevelToBatteryState(batteryLevel);
                    CurrentPowerSource = _internalBattery;
                }
                else //external power
                {
                    _externalPower.State = ExternalPowerState.OK;
                    CurrentPowerSource = _externalPower;
                }

                OnCurrentPowerSourceChanged(_sensor, new PowerSourceEventArgs(CurrentPowerSource));
            }

            // The level is recorded even when unchanged, so the readings 25 then 25 raise the
            // event only once.
            _lastBatteryLevel = batteryLevel;
        }

        /// <summary>
        /// Levels of 0 or below are Depleted, 1 to 9 Critical, 10 to 29 Low and 30 or above OK, so
        /// 9 maps to Critical and 10 to Low.
        /// </summary>
        private static BatteryState MapLevelToBatteryState(int level)
        {
            if (level <= 0) return BatteryState.Depleted;
            if (level < 10) return BatteryState.Critical;
            if (level < 30) return BatteryState.Low;
            return BatteryState.OK;
        }
    }
}
