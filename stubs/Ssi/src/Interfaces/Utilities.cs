// Stand-in for the maker's SSI SDK (Brimeto.Ssi and Brimeto.Ssi.Interfaces.Utilities.*): points, angles and frames.
using System;
using System.Collections.Generic;

namespace Brimeto.Ssi
{
    /// <summary>A horizontal and a vertical angle in radians.</summary>
    public class HaVaAngles
    {
        public HaVaAngles(double horizontalAngle, double verticalAngle)
        {
            HorizontalAngle = horizontalAngle;
            VerticalAngle = verticalAngle;
        }

        public double HorizontalAngle { get; }

        public double VerticalAngle { get; }
    }
}

namespace Brimeto.Ssi.Interfaces.Utilities.Point
{
    public interface I3DPoint
    {
    }

    public interface ICartesian3DPoint : I3DPoint
    {
        double X { get; }

        double Y { get; }

        double Z { get; }
    }

    public interface ISpherical3DPoint : I3DPoint
    {
        double HorizontalAngle { get; }

        double VerticalAngle { get; }

        double SlopeDistance { get; }
    }

    public class Cartesian3DPoint : ICartesian3DPoint
    {
        public Cartesian3DPoint(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }

        public double Y { get; }

        public double Z { get; }
    }

    /// <summary>A point given by its angles in radians and its slope distance.</summary>
    public class Spherical3DPoint : ISpherical3DPoint
    {
        public Spherical3DPoint(double horizontalAngle, double verticalAngle, double slopeDistance)
        {
            HorizontalAngle = horizontalAngle;
            VerticalAngle = verticalAngle;
            SlopeDistance = slopeDistance;
        }

        public double HorizontalAngle { get; }

        public double VerticalAngle { get; }

        public double SlopeDistance { get; }
    }
}

namespace Brimeto.Ssi.Interfaces.Utilities.Types
{
    public enum FrameType
    {
        Undefined,
        XYZ,
        XYZ_T,
        HVR,
        VCA_T,
        Spherical3D,
        Cartesian3D_T,
        Dome,
        Planar,
        Polygonal,
        Rectangular,
        Ring,
        // The scan frames under their other names (the program reads both).
        DomeFrame = Dome,
        PlanarFrame = Planar,
        PolygonalFrame = Polygonal,
        RectangularFrame = Rectangular,
        RingFrame = Ring,
    }
}

namespace Brimeto.Ssi.Interfaces.Utilities.Frame
{
    using Brimeto.Ssi.Interfaces.Utilities.Types;

    /// <summary>An area of the sky seen from the instrument.</summary>
    public interface IFrame
    {
        FrameType Type { get; }
    }

    /// <summary>The area between two opposite corners, turning clockwise from the first to the second.</summary>
    public interface IFrameRectangular : IFrame
    {
        /// <summary>Horizontal angle covered, in radians.</summary>
        double HorizontalSpan { get; }

        void SetOppositeCorners(HaVaAngles firstCorner, HaVaAngles secondCorner);
    }

    /// <summary>The area inside a polygon of directions.</summary>
    public interface IFramePolygonal : IFrame
    {
        IList<HaVaAngles> VertexList { get; set; }

        /// <summary>Horizontal angle covered, in radians.</summary>
        double HorizontalSpan { get; }
    }

    /// <summary>A full turn between two vertical angles.</summary>
    public interface IFrameRing : IFrame
    {
        double StartVerticalAngle { get; set; }

        double StopVerticalAngle { get; set; }
    }

    /// <summary>Everything above a vertical angle.</summary>
    public interface IFrameDome : IFrame
    {
        double VerticalLimitMax { get; }

        double VerticalAngle { get; set; }
    }

    /// <summary>A plane seen from the instrument.</summary>
    public interface IFramePlanar : IFrame
    {
    }
}
