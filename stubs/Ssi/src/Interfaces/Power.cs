// Stand-in for the maker's SSI SDK (Brimeto.Ssi.Interfaces.Power): power sources of a sensor.
using System;
using System.Collections.Generic;

namespace Brimeto.Ssi.Interfaces.Power
{
    public enum BatteryState
    {
        Idle,
        OK,
        Low,
        Critical,
        Depleted,
        BackupPowerActive,
    }

    public enum BatteryChargingState
    {
        NotAvailable,
        Charging,
        NotCharging,
    }

    public enum ExternalPowerState
    {
        Absent,
        OK,
    }

    public interface IPowerSource
    {
        string Name { get; }
    }

    public interface IBattery : IPowerSource
    {
        int Level { get; }

        BatteryState State { get; }

        BatteryChargingState ChargingState { get; }
    }

    public interface IInternalBattery : IBattery
    {
    }

    public interface IExternalPower : IPowerSource
    {
        ExternalPowerState State { get; }
    }

    public class PowerSourceEventArgs : EventArgs
    {
        public PowerSourceEventArgs(IPowerSource powerSource)
        {
            PowerSource = powerSource;
        }

        public IPowerSource PowerSource { get; }
    }

    public interface ISsiPower : ISsiInterface
    {
        IPowerSource CurrentPowerSource { get; }

        event EventHandler<PowerSourceEventArgs> CurrentPowerSourceChanged;

        IEnumerable<TPowerSource> GetPowerSources<TPowerSource>() where TPowerSource : IPowerSource;
    }
}
