/*
 * Offers a single direct-reflex target whose only setting is the laser pointer. The cached target
 * starts with the laser state read from the instrument at construction; SetTarget pushes a
 * requested laser state to the instrument, while HandleLaserChange accepts laser changes reported
 * from elsewhere. Both route through OnTargetChanged, so the cached target and the base
 * notification stay in step, and _lastLaserState suppresses repeated notifications for an
 * unchanged state.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
  /// <summary>
  /// Implements <see cref="SsiTargetsBase"/>
  /// </summary>
  internal class SsiTargets : SsiTargetsBase
  {
    private readonly XSeriesSensorImpl _sensor;
    private ITarget _currentTarget;
    /// <summary>
    /// Starts false whatever the laser's real state is, so the first HandleLaserChange(true) raises
    /// a change.
    /// </summary>
    private bool _lastLaserState;

    public SsiTargets(XSeriesSensorImpl sensor)
    {
      _sensor = sensor;

      _currentTarget = new DefaultDirectReflexTarget(true)
      {
        UseLaserPointer = _sensor.Instrument.GetLaserActive()
      };
    }

    /// <inheritdoc />
    public override IEnumerable<TargetType> ListSupportedTargetTypes()
    {
      yield return TargetType.DirectReflex;
    }

    /// <inheritdoc />
    public override ITarget GetTarget()
    {
      return _currentTarget;
    }

    /// <inheritdoc />
    public override void SetTarget(ITarget target)
    {
      if (target == null) throw new ArgumentNullException(nameof(target));
      if (!IsTargetSupported(target)) throw new ArgumentException("Target not supported", nameof(target));

      // These checks run before the try block, so their exceptions propagate without the "Failed
      // to set target." wrapping.
      _sensor.CheckConnection();
      _sensor.CheckSensorBusy(false);

      try
      {
        // Exact type match, the same test IsTargetSupported applied, so subclasses never reach
        // this point.
        if (target.GetType() == typeof(DefaultDirectReflexTarget))
        {
          var useLaser = (target as DefaultDirectReflexTarget)?.UseLaserPointer ?? false;
          _sensor.Instrument.SetLaserActive(useLaser);
          _lastLaserState = useLaser;
          OnTargetChanged(target);
        }
      }
      catch (Exception ex)
      {
        _sensor.LogAndThrowException(Logger.GetMethodName(), ex, "Failed to set target.");
      }
      
    }

    /// <inheritdoc />
    public override ITarget CreateTarget(TargetType targetType)
    {
      if (!IsSupported(targetType))
        throw new ArgumentException("Target type is not supported.", nameof(targetType));

      if (TargetType.DirectReflex.Equals(targetType)) return new DefaultDirectReflexTarget(true);

      throw new ArgumentException("Unhandled target type found.", nameof(targetType));
    }

    protected override void OnTargetChanged(ITarget newTarget)
    {
      _currentTarget = newTarget;
      base.OnTargetChanged(newTarget);
    }

    private bool IsTargetSupported(ITarget target)
    {
      return target.GetType() == typeof(DefaultDirectReflexTarget);
    }
    
    public void HandleLaserChange(bool laserState)
    {
      if (_lastLaserState != laserState)
      {
        _lastLaserState = laserState;
        // A fresh target object is built on each change rather than mutating the cached one.
        OnTargetChanged(new DefaultDirectReflexTarget(true) {UseLaserPointer = laserState});
      }
    }
  }
}
