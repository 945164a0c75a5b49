// Stand-in for the maker's instrument driver: the targets of the simulated instrument, the prism search and the
// target aiming settings.
using System;
using System.Collections.Generic;
using System.Threading;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets;
using Brimeto.Ssi.Interfaces.TotalStation.Search;
using Brimeto.Ssi.Interfaces.TotalStation.TargetAiming;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.Driver.XNPSharp.SXSeries.Windows
{
    /// <summary>Measuring without a prism; the instrument has a laser pointer.</summary>
    internal sealed class ReflexTarget : DefaultDirectReflexTarget
    {
        public ReflexTarget() : base(true)
        {
        }
    }

    /// <summary>A prism, followed in the working mode; locked while the line of sight holds it.</summary>
    internal sealed class PrismTarget : IPrismAdvancedTarget
    {
        public TargetType TargetType => TargetType.Prism;

        public WorkingMode WorkingMode { get; set; } = WorkingMode.AutoLock;

        public TargetState State { get; set; } = TargetState.Unlocked;

        public PrismTarget Copy()
        {
            return new PrismTarget { WorkingMode = WorkingMode, State = State };
        }
    }

    internal sealed class SXTargets : SsiTargetsBase
    {
        private readonly SXSeriesSensor _sensor;

        public SXTargets(SXSeriesSensor sensor)
        {
            _sensor = sensor;
        }

        public override IEnumerable<TargetType> ListSupportedTargetTypes()
        {
            return new[] { TargetType.DirectReflex, TargetType.Prism };
        }

        public override ITarget CreateTarget(TargetType targetType)
        {
            switch (targetType)
            {
                case TargetType.DirectReflex:
                    return new ReflexTarget();
                case TargetType.Prism:
                    return new PrismTarget();
                default:
                    throw new OperationNotSupportedException($"Target {targetType} is not supported.");
            }
        }

        public override ITarget GetTarget()
        {
            _sensor.CheckConnected();
            return _sensor.Instrument.Target;
        }

        /// <summary>A prism set while the line of sight holds the prism is locked at once.</summary>
        public override void SetTarget(ITarget target)
        {
            _sensor.CheckConnected();
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            if (!IsSupported(target.TargetType))
                throw new OperationNotSupportedException($"Target {target.TargetType} is not supported.");
            var instrument = _sensor.Instrument;
            if (target is PrismTarget prism)
            {
                var set = prism.Copy();
                var a = instrument.Angles;
                set.State = !double.IsNaN(Instrument.DistanceToPrism(instrument.Direction(a.HorizontalAngle, a.VerticalAngle)))
                    ? TargetState.Locked : TargetState.Unlocked;
                target = set;
            }
            instrument.Target = target;
            OnTargetChanged(target);
        }

        /// <summary>A prism target is locked while the line of sight holds the prism, unlocked otherwise.</summary>
        public void UpdatePrismLock()
        {
            var instrument = _sensor.Instrument;
            if (!(instrument.Target is PrismTarget))
                return;
            var a = instrument.Angles;
            var held = !double.IsNaN(Instrument.DistanceToPrism(instrument.Direction(a.HorizontalAngle, a.VerticalAngle)));
            SetPrismState(held ? TargetState.Locked : TargetState.Unlocked);
        }

        /// <summary>Reports a new state of the prism target.</summary>
        public void SetPrismState(TargetState state)
        {
            if (_sensor.Instrument.Target is PrismTarget prism && prism.State != state)
            {
                var changed = prism.Copy();
                changed.State = state;
                _sensor.Instrument.Target = changed;
                OnTargetChanged(changed);
            }
        }
    }

    /// <summary>The window a search looks through, around a direction.</summary>
    internal sealed class SearchParameterRelativeAngles : ISearchParameterRelativeAngles
    {
        public SearchParameterType Type => SearchParameterType.RelativeAngles;

        public double HorizontalAngle { get; set; }

        public double HorizontalAngleMinimum => 0.0;

        public double HorizontalAngleMaximum => Instrument.TwoPi;

        public double VerticalAngle { get; set; } = Math.PI / 2;

        public double VerticalAngleMinimum => 32 * Math.PI / 180;

        public double VerticalAngleMaximum => 148 * Math.PI / 180;
    }

    /// <summary>
    /// Looks for the prism within 10 degrees horizontally and 5 degrees vertically of the given direction; when it
    /// is there the instrument turns to it and, with a prism target, locks on it.
    /// </summary>
    internal sealed class SXSearch : ISsiSearch
    {
        private const double WindowHorizontal = 10 * Math.PI / 180, WindowVertical = 5 * Math.PI / 180;

        private readonly SXSeriesSensor _sensor;
        private int _cancel;

        public SXSearch(SXSeriesSensor sensor)
        {
            _sensor = sensor;
        }

        public InterfaceType InterfaceType => InterfaceType.Search;

        public SearchState SearchState { get; private set; } = SearchState.Idle;

        public event EventHandler<SearchStateChangedEventArgs> SearchStateChanged;

        public ISearchParameter CreateParameter(SearchParameterType parameterType)
        {
            return new SearchParameterRelativeAngles();
        }

        public IAsyncResult BeginSearch(ISearchParameter parameter, AsyncCallback callback, object state)
        {
            _sensor.CheckConnected();
            var window = parameter as ISearchParameterRelativeAngles;
            if (window == null)
                throw new ArgumentException("A relative angles parameter is needed.", nameof(parameter));
            if (SearchState == SearchState.Searching)
                throw new SensorBusyException();
            var cancel = Interlocked.Increment(ref _cancel);
            SetState(SearchState.Searching);
            return AsyncOperation.Begin(() => Search(window.HorizontalAngle, window.VerticalAngle, cancel), callback, state);
        }

        public void EndSearch(IAsyncResult asyncResult)
        {
            AsyncOperation.End(asyncResult);
        }

        public void CancelSearch()
        {
            Interlocked.Increment(ref _cancel);
            _sensor.Instrument.Stop();
        }

        private void Search(double ha, double va, int cancel)
        {
            try
            {
                var instrument = _sensor.Instrument;
                // Sweeping the window takes a moment.
                for (var i = 0; i < 10; i++)
                {
                    Thread.Sleep(30);
                    if (_cancel != cancel)
                        throw new OperationCanceledException("The search was cancelled.");
                }
                var prism = instrument.PrismAngles;
                var dh = Math.Abs(Instrument.Normalize(prism.HorizontalAngle - ha + Math.PI) - Math.PI);
                var dv = Math.Abs(prism.VerticalAngle - va);
                if (dh > WindowHorizontal || dv > WindowVertical)
                    throw new NoTargetException("No prism was found in the search window.");
                instrument.TurnTo(prism.HorizontalAngle, prism.VerticalAngle);
                _sensor.Targets.UpdatePrismLock();
            }
            finally
            {
                SetState(SearchState.Idle);
            }
        }

        private void SetState(SearchState state)
        {
            SearchState = state;
            SearchStateChanged?.Invoke(this, new SearchStateChangedEventArgs(state));
        }
    }

    internal sealed class LostTargetFollowTimeParameter : ITargetAimingParameterLostTargetFollowTime
    {
        public TargetAimingParameterType Type => TargetAimingParameterType.LostTargetFollowTime;

        public double LostTargetFollowTime { get; set; } = 3.0;
    }

    /// <summary>How long the instrument keeps following a lost prism (1 to 10 seconds).</summary>
    internal sealed class SXTargetAiming : ISsiTargetAimingBeta
    {
        private readonly SXSeriesSensor _sensor;

        public SXTargetAiming(SXSeriesSensor sensor)
        {
            _sensor = sensor;
        }

        public InterfaceType InterfaceType => InterfaceType.Targets;

        public double LostTargetFollowTime { get; private set; } = 3.0;

        public ITargetAimingParameter CreateParameter(TargetAimingParameterType parameterType)
        {
            return new LostTargetFollowTimeParameter { LostTargetFollowTime = LostTargetFollowTime };
        }

        public void SetTargetAimingParameter(ITargetAimingParameter parameter)
        {
            _sensor.CheckConnected();
            if (parameter is ITargetAimingParameterLostTargetFollowTime follow)
            {
                if (follow.LostTargetFollowTime < 1.0 || follow.LostTargetFollowTime > 10.0)
                    throw new ArgumentOutOfRangeException(nameof(parameter), "The follow time is 1 to 10 seconds.");
                LostTargetFollowTime = follow.LostTargetFollowTime;
            }
        }
    }
}
