// Stand-in for the maker's spatial-imaging contracts (Brimeto.Contracts.SpatialImaging): the properties that
// describe how a camera image relates to the instrument, and the spatial image that maps points to pixels.
using System;
using System.Collections.Generic;

namespace Brimeto.Contracts.SpatialImaging
{
    /// <summary>Lens model of a camera.</summary>
    public enum LensType
    {
        seDiagonal,
        seFisheye,
    }

    /// <summary>Any property of a spatial image.</summary>
    public interface ISpatialImagingProperty
    {
    }

    /// <summary>A property a spatial image can be created without.</summary>
    public interface IOptionalSpatialImagingProperty : ISpatialImagingProperty
    {
    }

    /// <summary>Sensor size, principal point and principal distance, in pixels.</summary>
    public interface IIntrinsicProperty : ISpatialImagingProperty
    {
        int WidthInPixel { get; }
        int HeightInPixel { get; }
        double PrincipalPointColumnInPixel { get; }
        double PrincipalPointRowInPixel { get; }
        double PrincipalDistanceInPixel { get; }
    }

    /// <summary>Lens model and distortion terms.</summary>
    public interface IIntrinsicDistortionProperty : IOptionalSpatialImagingProperty
    {
        LensType Lens { get; }
        double AngularMagnification { get; }
        double Symmetric2 { get; }
        double Symmetric4 { get; }
        double Symmetric6 { get; }
        double Symmetric8 { get; }
        double AsymmetricRow { get; }
        double AsymmetricCol { get; }
    }

    /// <summary>The window of the sensor the image was taken from, and the image size.</summary>
    public interface IImageProperty : IOptionalSpatialImagingProperty
    {
        int SourceColumnInPixel { get; }
        int SourceRowInPixel { get; }
        int SourceWidthInPixel { get; }
        int SourceHeightInPixel { get; }
        int ImageWidth { get; }
        int ImageHeight { get; }
    }

    /// <summary>Position and rotation of the camera relative to the telescope, and the tracker offsets.</summary>
    public interface IExtrinsicCameraRelativeToTelescopeProperty : ISpatialImagingProperty
    {
        double CameraPositionX { get; }
        double CameraPositionY { get; }
        double CameraPositionZ { get; }
        double CameraRotationX { get; }
        double CameraRotationY { get; }
        double CameraRotationZ { get; }
        double HorizontalTrackerOffset { get; }
        double VerticalTrackerOffset { get; }
    }

    /// <summary>Position and rotation of the telescope relative to the instrument, and the trunnion angle.</summary>
    public interface IExtrinsicTelescopeRelativeToInstrumentProperty : IOptionalSpatialImagingProperty
    {
        double PositionX { get; }
        double PositionY { get; }
        double PositionZ { get; }
        double RotationX { get; }
        double RotationY { get; }
        double RotationZ { get; }
        double Trunnion { get; }
    }

    /// <summary>Position and rotation of the distance meter relative to the telescope.</summary>
    public interface IExtrinsicEdmRelativeToTelescopeProperty : IOptionalSpatialImagingProperty
    {
        double EdmPositionX { get; }
        double EdmPositionY { get; }
        double EdmPositionZ { get; }
        double EdmRotationX { get; }
        double EdmRotationY { get; }
        double EdmRotationZ { get; }
    }

    /// <summary>Camera specifications.</summary>
    public interface ICameraProperty : IOptionalSpatialImagingProperty
    {
        double PixelSize { get; }
    }

    /// <summary>
    /// A camera image placed in the instrument coordinate system: maps points to normalized pixels and back.
    /// </summary>
    public interface ISpatialImage
    {
        IEnumerable<Type> ListPropertyTypes { get; }

        void PointToPixel(double x, double y, double z, out double normalizedColumn, out double normalizedRow);

        void PointToPixelExtrapolated(double x, double y, double z, out double normalizedColumn, out double normalizedRow);

        void PixelToPoint(double normalizedColumn, double normalizedRow, double distanceToSubjectInMeter, out double x, out double y, out double z);

        void PixelToAngles(double normalizedColumn, double normalizedRow, double distanceToSubject, out double ha, out double va);

        void PixelToDirection(double normalizedColumn, double normalizedRow,
            out double lensPosX, out double lensPosY, out double lensPosZ,
            out double pixelDirX, out double pixelDirY, out double pixelDirZ);

        void PrincipalPointPixel(out double normalizedColumn, out double normalizedRow);

        void GetTelescopeBeam(out double normalizedColumn, out double normalizedRow);

        void GetTelescopeBeam(out double normalizedColumn, out double normalizedRow, double slopeDistance);

        double HorizontalFieldOfViewInRadian();

        double VerticalFieldOfViewInRadian();

        T GetProperty<T>() where T : ISpatialImagingProperty;
    }
}
