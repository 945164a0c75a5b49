// Stand-in for the maker's SSI SDK (Brimeto.Ssi.Interfaces.TotalStation): faces and idle angles of a total station.
using System;
using System.Collections.Generic;

namespace Brimeto.Ssi.Interfaces.TotalStation
{
    public enum InstrumentFace
    {
        Face1,
        Face2,
    }

    public interface ISsiFace : ISsiInterface
    {
        IEnumerable<InstrumentFace> ListSupportedInstrumentFaces();

        InstrumentFace GetFace();

        void ChangeFace();

        IAsyncResult BeginChangeFace(AsyncCallback callback, object state);

        void EndChangeFace(IAsyncResult asyncResult);
    }

    public class IdleAnglesEventArgs : EventArgs
    {
        public IdleAnglesEventArgs(SphericalAngles angles)
        {
            Angles = angles;
        }

        public SphericalAngles Angles { get; }
    }

    /// <summary>The angles the instrument points at while it does nothing else.</summary>
    public interface ISsiIdleAngles : ISsiInterface
    {
        StreamingState CurrentStreamingState { get; }

        event EventHandler<IdleAnglesEventArgs> IdleAnglesChanged;

        SphericalAngles GetIdleAngles();

        void StartStreamingIdleAngles();

        void StopStreamingIdleAngles();
    }

    public interface ISsiHorizontalAngleAdjustment : ISsiInterface
    {
        double GetHorizontalAngleOffset();

        void SetHorizontalAngleOffset(double offset);
    }
}
