// Stand-in for the maker's SSI SDK (Brimeto.Ssi.Interfaces): states shared by the streaming features.
using System;

namespace Brimeto.Ssi.Interfaces
{
    /// <summary>State of a value stream. Stopped is the same state as NotAvailable, Streaming the same as Started.</summary>
    public enum StreamingState
    {
        NotAvailable = 0,
        Stopped = NotAvailable,
        Starting = 1,
        Started = 2,
        Streaming = Started,
        Stopping = 3,
    }

    public class StreamingStateChangedEventArgs : EventArgs
    {
        public StreamingStateChangedEventArgs(StreamingState streamingState)
        {
            StreamingState = streamingState;
        }

        public StreamingState StreamingState { get; }
    }

    /// <summary>Vertical position limits of an instrument, in radians, for face 1 and face 2.</summary>
    public struct InstrumentLimits
    {
        public double PositionLimitVerticalAngleF1Min;
        public double PositionLimitVerticalAngleF1Max;
        public double PositionLimitVerticalAngleF2Min;
        public double PositionLimitVerticalAngleF2Max;
    }
}
