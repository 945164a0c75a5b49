// Stand-in for the maker's SSI SDK (Brimeto.Ssi.Interfaces.Tilt): levelling of the instrument.
using System;
using System.Collections.Generic;

namespace Brimeto.Ssi.Interfaces.Tilt
{
    public enum TiltState
    {
        Unknown,
        Level,
        WarnLevel,
        NotLevel,
        OutOfRange,
        TiltIsInRange,
        InCompensatorRange,
    }

    /// <summary>The tilt of the instrument in radians, along the line of sight and along the trunnion axis.</summary>
    public class LevelTilt
    {
        public LevelTilt(TiltState state, double sighting, double trunnion)
        {
            State = state;
            Sighting = sighting;
            Trunnion = trunnion;
        }

        public TiltState State { get; }

        public double Sighting { get; }

        public double Trunnion { get; }
    }

    public class TiltChangedEventArgs : EventArgs
    {
        public TiltChangedEventArgs(LevelTilt tilt)
        {
            Tilt = tilt;
        }

        public LevelTilt Tilt { get; }
    }

    public class TiltStateChangedEventArgs : EventArgs
    {
        public TiltStateChangedEventArgs(TiltState tiltState)
        {
            TiltState = tiltState;
        }

        public TiltState TiltState { get; }
    }

    public interface ISsiTilt : ISsiInterface
    {
        StreamingState StreamingState { get; }

        event EventHandler<TiltChangedEventArgs> TiltChanged;

        event EventHandler<TiltStateChangedEventArgs> TiltStateChanged;

        IEnumerable<TiltState> ListSupportedTiltStates();

        LevelTilt GetTilt();

        void StartStreamingTiltValues();

        void StopStreamingTiltValues();
    }

    public interface ISsiTiltCompensator : ISsiInterface
    {
        bool IsCompensatorEnabled { get; }

        void EnableCompensator();

        void DisableCompensator();
    }
}
