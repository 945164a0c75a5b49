// Stand-in for the maker's instrument driver: scanning with the simulated instrument. The scan measures the yard
// around the instrument over the frame's grid of directions, column by column.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Scanner.Points;
using Brimeto.Ssi.Interfaces.Utilities.Frame;
using Brimeto.Ssi.Interfaces.Utilities.Point;
using Brimeto.Ssi.Interfaces.Utilities.Types;

namespace Brimeto.Ssi.Driver.XNPSharp.SXSeries.Windows
{
    internal sealed class ResolutionAngular : IResolutionAngular
    {
        public ScanResolutionType Type => ScanResolutionType.Angular;

        public HaVaAngles ResolutionMin => new HaVaAngles(SXScanner.IntervalMin, SXScanner.IntervalMin);

        public HaVaAngles ResolutionMax => new HaVaAngles(SXScanner.IntervalMax, SXScanner.IntervalMax);

        public SphericalAngles IntervalInRadian { get; set; } = new SphericalAngles(0.002, 0.002);
    }

    internal sealed class ScanTimeEstimate : IScanTimeEstimate
    {
        public ScanTimeEstimate(TimeSpan predictedDuration, TimeSpan timeRemaining)
        {
            PredictedDuration = predictedDuration;
            TimeRemaining = timeRemaining;
        }

        public TimeSpan PredictedDuration { get; }

        public TimeSpan TimeRemaining { get; }
    }

    internal sealed class ScanEstimate : IScanEstimate
    {
        public ScanEstimate(int pointsNumberPredicted, IScanTimeEstimate timeEstimate)
        {
            PointsNumberPredicted = pointsNumberPredicted;
            TimeEstimate = timeEstimate;
        }

        public IScanTimeEstimate TimeEstimate { get; }

        public int PointsNumberPredicted { get; }
    }

    internal sealed class ScanParameter : IScanParameter
    {
        private readonly Instrument _instrument;

        public ScanParameter(Instrument instrument)
        {
            _instrument = instrument;
        }

        public IFrame Frame { get; set; }

        public IScanResolution Resolution { get; set; } = new ResolutionAngular();

        public IFrame CreateScanFrame(FrameType frameType)
        {
            return SensorLimits.CreateFrame(frameType, _instrument);
        }

        public IEnumerable<ScanResolutionType> ListAllScanResolutionTypes()
        {
            return new[] { ScanResolutionType.Angular };
        }

        public IScanResolution CreateScanResolution(ScanResolutionType resolutionType)
        {
            return new ResolutionAngular();
        }

        /// <summary>Counts the grid directions of the frame; the scan takes them at PointRate, after a set-up time.</summary>
        public IScanEstimate EstimateScan()
        {
            var points = Grid().Sum(c => c.Count);
            var duration = SXScanner.SetUpTime + TimeSpan.FromSeconds(points / SXScanner.PointRate);
            return new ScanEstimate(points, new ScanTimeEstimate(duration, duration));
        }

        public IEnumerable<IList<HaVaAngles>> Grid()
        {
            var frame = Frame as FrameBase;
            if (frame == null)
                throw new ArgumentException("The scan has no frame of this instrument.");
            var resolution = Resolution as IResolutionAngular;
            if (resolution == null)
                throw new ArgumentException("The scan has no angular resolution.");
            var interval = resolution.IntervalInRadian;
            if (interval.HorizontalAngle < SXScanner.IntervalMin || interval.HorizontalAngle > SXScanner.IntervalMax
                || interval.VerticalAngle < SXScanner.IntervalMin || interval.VerticalAngle > SXScanner.IntervalMax)
                throw new ScanErrorException("The scan interval is outside the scanner's resolution.");
            return frame.Columns(interval.HorizontalAngle, interval.VerticalAngle);
        }
    }

    /// <summary>
    /// One scan at a time: Scanning while it runs, ScanIdle when it ends. Each column of points is sent with
    /// ScanData (points the yard returns, in the instrument's axes, with their brightness) and ScanProgress.
    /// </summary>
    internal sealed class SXScanner : ISsiScanner
    {
        public const double IntervalMin = 0.0001, IntervalMax = 0.02;

        /// <summary>Directions measured per second.</summary>
        public const double PointRate = 100000;

        public static readonly TimeSpan SetUpTime = TimeSpan.FromSeconds(0.2);

        private readonly SXSeriesSensor _sensor;
        private int _cancel;
        private ScanState _state = ScanState.ScanIdle;

        public SXScanner(SXSeriesSensor sensor)
        {
            _sensor = sensor;
        }

        public InterfaceType InterfaceType => InterfaceType.Scanner;

        public event EventHandler<ScanStateChangeEventArgs> ScanStateChanged;

        public event EventHandler<ScanProgressEventArgs> ScanProgress;

        public event EventHandler<ScanDataEventArgs> ScanData;

        public IScanParameter CreateScanParameter()
        {
            return new ScanParameter(_sensor.Instrument);
        }

        public IAsyncResult BeginStartScan(IScanParameter parameter, AsyncCallback callback, object state)
        {
            _sensor.CheckConnected();
            var scan = parameter as ScanParameter;
            if (scan == null)
                throw new ArgumentException("The scan parameter was not made by this scanner.", nameof(parameter));
            if (_state == ScanState.Scanning)
                throw new SensorBusyException();
            var estimate = scan.EstimateScan();
            var cancel = Interlocked.Increment(ref _cancel);
            SetState(ScanState.Scanning);
            return AsyncOperation.Begin(() => Scan(scan, estimate, cancel), callback, state);
        }

        public void EndStartScan(IAsyncResult asyncResult)
        {
            AsyncOperation.End(asyncResult);
        }

        public void StopScan()
        {
            Interlocked.Increment(ref _cancel);
        }

        private void Scan(ScanParameter scan, IScanEstimate estimate, int cancel)
        {
            try
            {
                var instrument = _sensor.Instrument;
                Thread.Sleep(SetUpTime);
                var total = Math.Max(1, estimate.PointsNumberPredicted);
                var done = 0;
                foreach (var column in scan.Grid())
                {
                    if (_cancel != cancel)
                        throw new OperationCanceledException("The scan was stopped.");
                    var points = new List<I3DPoint>(column.Count);
                    foreach (var direction in column)
                    {
                        var point = Measure(instrument, direction.HorizontalAngle, direction.VerticalAngle);
                        if (point != null)
                            points.Add(point);
                    }
                    done += column.Count;
                    Thread.Sleep(TimeSpan.FromSeconds(column.Count / PointRate));
                    if (points.Count > 0)
                        ScanData?.Invoke(this, new ScanDataEventArgs(points));
                    var remaining = TimeSpan.FromSeconds((total - done) / PointRate);
                    ScanProgress?.Invoke(this, new ScanProgressEventArgs((double)done / total,
                        new ScanEstimate(total, new ScanTimeEstimate(estimate.TimeEstimate.PredictedDuration, remaining))));
                }
            }
            finally
            {
                SetState(ScanState.ScanIdle);
            }
        }

        /// <summary>The point the yard returns in a direction, or null towards the sky.</summary>
        private static Cartesian3DPointAndLuminance Measure(Instrument instrument, double ha, double va)
        {
            var d = instrument.Direction(ha, va);
            bool isGround;
            var distance = Instrument.DistanceToSite(d, out isGround);
            if (double.IsNaN(distance))
                return null;
            var x = distance * Math.Sin(va) * Math.Sin(ha);
            var y = distance * Math.Sin(va) * Math.Cos(ha);
            var z = distance * Math.Cos(va);
            return new Cartesian3DPointAndLuminance(x, y, z, SiteShading.Luminance(d, distance, isGround));
        }

        private void SetState(ScanState state)
        {
            _state = state;
            ScanStateChanged?.Invoke(this, new ScanStateChangeEventArgs(state));
        }
    }

    /// <summary>How bright the yard looks: a 1 m chequered ground, walls in 2 m bands, darker further away.</summary>
    internal static class SiteShading
    {
        public static byte Luminance(double[] d, double distance, bool isGround)
        {
            var x = d[0] * distance;
            var y = d[1] * distance;
            var z = d[2] * distance;
            double shade;
            if (isGround)
                shade = (((int)Math.Floor(x) + (int)Math.Floor(y)) & 1) == 0 ? 110 : 80;
            else
                shade = (((int)Math.Floor((z + Instrument.InstrumentHeight) / 2)) & 1) == 0 ? 190 : 160;
            shade *= 1.0 - Math.Min(0.5, distance / 200.0);
            return (byte)Math.Max(0, Math.Min(255, shade));
        }
    }
}
