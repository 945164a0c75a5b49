// Stand-in for the maker's instrument driver: the areas (frames) a scan or a panorama of the simulated instrument
// covers, in read angles, and the grid of directions inside them.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.Utilities.Frame;
using Brimeto.Ssi.Interfaces.Utilities.Types;

namespace Brimeto.Ssi.Driver.XNPSharp.SXSeries.Windows
{
    /// <summary>
    /// A frame: a horizontal range (start and span, turning clockwise) and a vertical range; frames that are not
    /// rectangles also test each direction.
    /// </summary>
    internal abstract class FrameBase : IFrame
    {
        public abstract FrameType Type { get; }

        public abstract void GetBounds(out double hStart, out double hSpan, out double vMin, out double vMax);

        public virtual bool Contains(double ha, double va)
        {
            return true;
        }

        /// <summary>Directions inside the frame, column by column (each column top to bottom), at the given steps.</summary>
        public IEnumerable<IList<HaVaAngles>> Columns(double dh, double dv)
        {
            if (dh <= 0 || dv <= 0)
                throw new ArgumentOutOfRangeException(nameof(dh), "The scan interval must be positive.");
            double hStart, hSpan, vMin, vMax;
            GetBounds(out hStart, out hSpan, out vMin, out vMax);
            var columns = (int)Math.Floor(hSpan / dh + 1e-9) + (hSpan >= Instrument.TwoPi - 1e-9 ? 0 : 1);
            var rows = (int)Math.Floor((vMax - vMin) / dv + 1e-9) + 1;
            for (var c = 0; c < columns; c++)
            {
                var ha = hStart + c * dh;
                var column = new List<HaVaAngles>(rows);
                for (var r = 0; r < rows; r++)
                {
                    var va = vMin + r * dv;
                    if (Contains(ha, va))
                        column.Add(new HaVaAngles(Instrument.Normalize(ha), va));
                }
                yield return column;
            }
        }
    }

    internal sealed class FrameRectangular : FrameBase, IFrameRectangular
    {
        private double _hStart, _hSpan, _vMin, _vMax;

        public override FrameType Type => FrameType.Rectangular;

        public double HorizontalSpan => _hSpan;

        /// <summary>From the first corner clockwise to the second; the same horizontal angle twice is a full turn.</summary>
        public void SetOppositeCorners(HaVaAngles firstCorner, HaVaAngles secondCorner)
        {
            _hStart = Instrument.Normalize(firstCorner.HorizontalAngle);
            _hSpan = Instrument.Normalize(secondCorner.HorizontalAngle - firstCorner.HorizontalAngle);
            if (_hSpan == 0)
                _hSpan = Instrument.TwoPi;
            _vMin = Math.Min(firstCorner.VerticalAngle, secondCorner.VerticalAngle);
            _vMax = Math.Max(firstCorner.VerticalAngle, secondCorner.VerticalAngle);
        }

        public override void GetBounds(out double hStart, out double hSpan, out double vMin, out double vMax)
        {
            hStart = _hStart;
            hSpan = _hSpan;
            vMin = _vMin;
            vMax = _vMax;
        }
    }

    /// <summary>The inside of a polygon of directions; the horizontal angles are taken as given (continuous).</summary>
    internal sealed class FramePolygonal : FrameBase, IFramePolygonal
    {
        private IList<HaVaAngles> _vertices = new List<HaVaAngles>();

        public override FrameType Type => FrameType.Polygonal;

        public IList<HaVaAngles> VertexList
        {
            get { return _vertices; }
            set
            {
                if (value == null || value.Count < 3)
                    throw new ArgumentException("A polygon needs at least three vertices.", nameof(value));
                _vertices = value.ToList();
            }
        }

        public double HorizontalSpan => _vertices.Count == 0 ? 0 : _vertices.Max(v => v.HorizontalAngle) - _vertices.Min(v => v.HorizontalAngle);

        public override void GetBounds(out double hStart, out double hSpan, out double vMin, out double vMax)
        {
            hStart = _vertices.Min(v => v.HorizontalAngle);
            hSpan = HorizontalSpan;
            vMin = _vertices.Min(v => v.VerticalAngle);
            vMax = _vertices.Max(v => v.VerticalAngle);
        }

        public override bool Contains(double ha, double va)
        {
            var inside = false;
            for (int i = 0, j = _vertices.Count - 1; i < _vertices.Count; j = i++)
            {
                var a = _vertices[i];
                var b = _vertices[j];
                if ((a.VerticalAngle > va) != (b.VerticalAngle > va)
                    && ha < (b.HorizontalAngle - a.HorizontalAngle) * (va - a.VerticalAngle) / (b.VerticalAngle - a.VerticalAngle) + a.HorizontalAngle)
                    inside = !inside;
            }
            return inside;
        }
    }

    internal sealed class FrameRing : FrameBase, IFrameRing
    {
        public override FrameType Type => FrameType.Ring;

        public double StartVerticalAngle { get; set; } = Math.PI / 3;

        public double StopVerticalAngle { get; set; } = 2 * Math.PI / 3;

        public override void GetBounds(out double hStart, out double hSpan, out double vMin, out double vMax)
        {
            hStart = 0;
            hSpan = Instrument.TwoPi;
            vMin = Math.Min(StartVerticalAngle, StopVerticalAngle);
            vMax = Math.Max(StartVerticalAngle, StopVerticalAngle);
        }
    }

    /// <summary>Everything above the vertical angle, all round.</summary>
    internal sealed class FrameDome : FrameBase, IFrameDome
    {
        private double _verticalAngle = Math.PI / 2;

        public override FrameType Type => FrameType.Dome;

        public double VerticalLimitMax => SensorLimits.ScanVerticalMax;

        public double VerticalAngle
        {
            get { return _verticalAngle; }
            set
            {
                if (value <= 0 || value > VerticalLimitMax)
                    throw new ArgumentOutOfRangeException(nameof(value), "The dome reaches from the zenith to at most the vertical limit.");
                _verticalAngle = value;
            }
        }

        public override void GetBounds(out double hStart, out double hSpan, out double vMin, out double vMax)
        {
            hStart = 0;
            hSpan = Instrument.TwoPi;
            vMin = 0;
            vMax = _verticalAngle;
        }
    }

    /// <summary>The plane the instrument faces when the frame is made: 60 degrees wide and high around the line of sight.</summary>
    internal sealed class FramePlanar : FrameBase, IFramePlanar
    {
        private const double Half = Math.PI / 6;
        private readonly SphericalAngles _centre;

        public FramePlanar(SphericalAngles centre)
        {
            _centre = centre;
        }

        public override FrameType Type => FrameType.Planar;

        public override void GetBounds(out double hStart, out double hSpan, out double vMin, out double vMax)
        {
            hStart = Instrument.Normalize(_centre.HorizontalAngle - Half);
            hSpan = 2 * Half;
            vMin = Math.Max(0, _centre.VerticalAngle - Half);
            vMax = Math.Min(SensorLimits.ScanVerticalMax, _centre.VerticalAngle + Half);
        }
    }

    internal static class SensorLimits
    {
        /// <summary>Largest vertical angle a scan or a panorama reaches.</summary>
        public const double ScanVerticalMax = 2.6;

        public static FrameBase CreateFrame(FrameType frameType, Instrument instrument)
        {
            switch (frameType)
            {
                case FrameType.Rectangular:
                    return new FrameRectangular();
                case FrameType.Polygonal:
                    return new FramePolygonal();
                case FrameType.Ring:
                    return new FrameRing();
                case FrameType.Dome:
                    return new FrameDome();
                case FrameType.Planar:
                    return new FramePlanar(instrument.Angles);
                default:
                    throw new OperationNotSupportedException($"Frame {frameType} is not supported.");
            }
        }
    }
}
