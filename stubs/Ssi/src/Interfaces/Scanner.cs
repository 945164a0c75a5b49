// Stand-in for the maker's SSI SDK (Brimeto.Ssi.Interfaces.Scanner): scans of a scanning instrument.
using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Utilities.Frame;
using Brimeto.Ssi.Interfaces.Utilities.Point;
using Brimeto.Ssi.Interfaces.Utilities.Types;

namespace Brimeto.Ssi.Interfaces.Scanner
{
    public enum ScanState
    {
        None,
        Disabled,
        Idle,
        ScanIdle,
        Scanning,
    }

    public enum ScanResolutionType
    {
        Angular,
    }

    /// <summary>The predicted time of a run.</summary>
    public interface IScanTimeEstimate
    {
        TimeSpan PredictedDuration { get; }

        TimeSpan TimeRemaining { get; }
    }

    public interface IScanEstimate
    {
        IScanTimeEstimate TimeEstimate { get; }

        int PointsNumberPredicted { get; }
    }

    public interface IScanResolution
    {
        ScanResolutionType Type { get; }
    }

    /// <summary>A resolution given by the angle between neighbouring points.</summary>
    public interface IResolutionAngular : IScanResolution
    {
        HaVaAngles ResolutionMin { get; }

        HaVaAngles ResolutionMax { get; }

        /// <summary>Angle between neighbouring points, horizontally and vertically.</summary>
        SphericalAngles IntervalInRadian { get; set; }
    }

    public class ScanStateChangeEventArgs : EventArgs
    {
        public ScanStateChangeEventArgs(ScanState state)
        {
            State = state;
        }

        public ScanState State { get; }
    }

    public class ScanProgressEventArgs : EventArgs
    {
        public ScanProgressEventArgs(double percentageDone, IScanEstimate estimate)
        {
            PercentageDone = percentageDone;
            Estimate = estimate;
        }

        public double PercentageDone { get; }

        public IScanEstimate Estimate { get; }
    }

    public class ScanDataEventArgs : EventArgs
    {
        public ScanDataEventArgs(IEnumerable<I3DPoint> pointSet)
        {
            PointSet = pointSet;
        }

        /// <summary>The points the scanner sent.</summary>
        public IEnumerable<I3DPoint> PointSet { get; }
    }

    public interface ISsiScanner : ISsiInterface
    {
        event EventHandler<ScanStateChangeEventArgs> ScanStateChanged;

        event EventHandler<ScanProgressEventArgs> ScanProgress;

        event EventHandler<ScanDataEventArgs> ScanData;

        IScanParameter CreateScanParameter();

        IAsyncResult BeginStartScan(IScanParameter parameter, AsyncCallback callback, object state);

        void EndStartScan(IAsyncResult asyncResult);

        void StopScan();
    }

    /// <summary>How many pictures a panorama takes, at how many positions.</summary>
    public enum NumberOfMosaicImages
    {
        _6Pos_15Pics,
        _8_Pos_20Pics,
        _12_Pos_30Pics,
    }

    public class ScanErrorException : SsiException
    {
        public ScanErrorException(string message) : base(message) { }
    }

    /// <summary>The settings of a scan.</summary>
    public interface IScanParameter
    {
        IFrame Frame { get; set; }

        IScanResolution Resolution { get; set; }

        IFrame CreateScanFrame(FrameType frameType);

        IEnumerable<ScanResolutionType> ListAllScanResolutionTypes();

        IScanResolution CreateScanResolution(ScanResolutionType resolutionType);

        IScanEstimate EstimateScan();
    }
}

namespace Brimeto.Ssi.Interfaces.Scanner.Points
{
    using Brimeto.Ssi.Interfaces.Utilities.Point;

    /// <summary>A scanned point with the brightness of its return (0 to 255).</summary>
    public class Cartesian3DPointAndLuminance : Cartesian3DPoint
    {
        public Cartesian3DPointAndLuminance(double x, double y, double z, byte luminance)
            : base(x, y, z)
        {
            Luminance = luminance;
        }

        public byte Luminance { get; }
    }
}
