// Stand-in for the maker's SSI SDK (Brimeto.Ssi.Interfaces.TotalStation.Observations / .InternalMotionSensor):
// observations an instrument reports.
using System;
using System.Collections.Generic;

namespace Brimeto.Ssi.Interfaces.TotalStation.Observations
{
    /// <summary>One observed value.</summary>
    public interface IObservation
    {
    }

    /// <summary>The observations reported together.</summary>
    public interface IObservationContainer : IEnumerable<IObservation>
    {
        /// <summary>The first observation of the given kind, or null.</summary>
        T GetObservation<T>() where T : class, IObservation;
    }

    /// <summary>Movement of the instrument measured by its motion sensor.</summary>
    public interface IMotionObservation : IObservation
    {
        double Orientation { get; }

        double MoveX { get; }

        double MoveY { get; }

        double DeltaAltitude { get; }

        double Confidence { get; }
    }
}

namespace Brimeto.Ssi.Interfaces.TotalStation.InternalMotionSensor
{
    using Brimeto.Ssi.Interfaces.TotalStation.Observations;

    public class MotionObservationEventArgs : EventArgs
    {
        public MotionObservationEventArgs(IObservationContainer observations)
        {
            Observations = observations;
        }

        public IObservationContainer Observations { get; }
    }

    public interface ISsiInternalMotionSensor : ISsiInterface
    {
        StreamingState StreamingState { get; }

        event EventHandler<MotionObservationEventArgs> NewMotionObservations;

        void StartStreaming();

        void StopStreaming();
    }
}
