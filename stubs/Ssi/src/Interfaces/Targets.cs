// Stand-in for the maker's SSI SDK (Brimeto.Ssi.Interfaces.TotalStation.Targets): what the instrument measures to.
using System;
using System.Collections.Generic;

namespace Brimeto.Ssi.Interfaces.TotalStation.Targets
{
    public enum TargetType
    {
        DirectReflex,
        Prism,
        LaserPointerAdvanced,
        LaserPointerTarget,
    }

    public enum WorkingMode
    {
        Off,
        AutoLock,
        Tracking,
        Glass,
        AutomaticLocking,
        AimingLaserLock,
        AutoLockOnMode,
        AutoLockOffMode,
        ByPassAutolock,
        WaitAfterAim,
        NonPrismTrackingActive,
        Working,
        Scanning,
        Prism,
    }

    public enum TargetState
    {
        Unlocked,
        Locked,
        Finding,
        Aimed,
        DistanceAcquired,
    }

    public enum LaserPointerOperationMode
    {
        Off,
        Standard,
        High,
        Low,
    }

    public interface ITarget
    {
        TargetType TargetType { get; }
    }

    public interface IDirectReflexTarget : ITarget
    {
        bool IsLaserSupported { get; }

        bool UseLaserPointer { get; set; }
    }

    public interface ILaserPointerAdvancedTarget : ITarget
    {
        LaserPointerOperationMode OperationMode { get; set; }
    }

    public interface IPrismAdvancedTarget : ITarget
    {
        WorkingMode WorkingMode { get; set; }

        TargetState State { get; }
    }

    public class TargetChangedEventArgs : EventArgs
    {
        public TargetChangedEventArgs(ITarget target)
        {
            Target = target;
        }

        public ITarget Target { get; }
    }

    public interface ISsiTargets : ISsiInterface
    {
        event EventHandler<TargetChangedEventArgs> TargetChanged;

        IEnumerable<TargetType> ListSupportedTargetTypes();

        bool IsSupported(TargetType targetType);

        ITarget CreateTarget(TargetType targetType);

        ITarget GetTarget();

        void SetTarget(ITarget target);
    }

    public class NoTargetException : SsiException
    {
        public NoTargetException(string message) : base(message) { }
    }

    public class WorkingModeException : SsiException
    {
        public WorkingModeException(string message) : base(message) { }
    }

    public class LaserPointerException : SsiException
    {
        public LaserPointerException(string message) : base(message) { }
    }
}
