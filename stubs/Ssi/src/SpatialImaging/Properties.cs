// Stand-in for the maker's spatial-imaging SDK (Brimeto.Sil.Interfaces): value classes of the spatial-imaging
// contracts.
using Brimeto.Contracts.SpatialImaging;

namespace Brimeto.Sil.Interfaces
{
    /// <summary>Sensor size, principal point and principal distance, in pixels.</summary>
    public class IntrinsicProperty : IIntrinsicProperty
    {
        public IntrinsicProperty(int widthInPixel, int heightInPixel, double principalPointColumnInPixel, double principalPointRowInPixel, double principalDistanceInPixel)
        {
            WidthInPixel = widthInPixel;
            HeightInPixel = heightInPixel;
            PrincipalPointColumnInPixel = principalPointColumnInPixel;
            PrincipalPointRowInPixel = principalPointRowInPixel;
            PrincipalDistanceInPixel = principalDistanceInPixel;
        }

        public int WidthInPixel { get; }

        public int HeightInPixel { get; }

        public double PrincipalPointColumnInPixel { get; }

        public double PrincipalPointRowInPixel { get; }

        public double PrincipalDistanceInPixel { get; }
    }

    /// <summary>Lens model and distortion terms; without arguments a diagonal lens with magnification 1 and no distortion.</summary>
    public class IntrinsicDistortionProperty : IIntrinsicDistortionProperty
    {
        public IntrinsicDistortionProperty()
            : this(LensType.seDiagonal, 1.0, 0, 0, 0, 0, 0, 0)
        {
        }

        public IntrinsicDistortionProperty(LensType lens, double angularMagnification, double symmetric2, double symmetric4, double symmetric6, double symmetric8, double asymmetricRow, double asymmetricCol)
        {
            Lens = lens;
            AngularMagnification = angularMagnification;
            Symmetric2 = symmetric2;
            Symmetric4 = symmetric4;
            Symmetric6 = symmetric6;
            Symmetric8 = symmetric8;
            AsymmetricRow = asymmetricRow;
            AsymmetricCol = asymmetricCol;
        }

        public LensType Lens { get; }

        public double AngularMagnification { get; }

        public double Symmetric2 { get; }

        public double Symmetric4 { get; }

        public double Symmetric6 { get; }

        public double Symmetric8 { get; }

        public double AsymmetricRow { get; }

        public double AsymmetricCol { get; }
    }

    /// <summary>The window of the sensor the image was taken from, and the image size.</summary>
    public class ImageProperty : IImageProperty
    {
        public ImageProperty(int sourceColumnInPixel, int sourceRowInPixel, int sourceWidthInPixel, int sourceHeightInPixel, int imageWidth, int imageHeight)
        {
            SourceColumnInPixel = sourceColumnInPixel;
            SourceRowInPixel = sourceRowInPixel;
            SourceWidthInPixel = sourceWidthInPixel;
            SourceHeightInPixel = sourceHeightInPixel;
            ImageWidth = imageWidth;
            ImageHeight = imageHeight;
        }

        public int SourceColumnInPixel { get; }

        public int SourceRowInPixel { get; }

        public int SourceWidthInPixel { get; }

        public int SourceHeightInPixel { get; }

        public int ImageWidth { get; }

        public int ImageHeight { get; }
    }

    /// <summary>Position and rotation of the camera relative to the telescope, and the tracker offsets.</summary>
    public class ExtrinsicCameraRelativeToTelescopeProperty : IExtrinsicCameraRelativeToTelescopeProperty
    {
        public ExtrinsicCameraRelativeToTelescopeProperty(double cameraPositionX, double cameraPositionY, double cameraPositionZ, double cameraRotationX, double cameraRotationY, double cameraRotationZ, double horizontalTrackerOffset, double verticalTrackerOffset)
        {
            CameraPositionX = cameraPositionX;
            CameraPositionY = cameraPositionY;
            CameraPositionZ = cameraPositionZ;
            CameraRotationX = cameraRotationX;
            CameraRotationY = cameraRotationY;
            CameraRotationZ = cameraRotationZ;
            HorizontalTrackerOffset = horizontalTrackerOffset;
            VerticalTrackerOffset = verticalTrackerOffset;
        }

        public double CameraPositionX { get; }

        public double CameraPositionY { get; }

        public double CameraPositionZ { get; }

        public double CameraRotationX { get; }

        public double CameraRotationY { get; }

        public double CameraRotationZ { get; }

        public double HorizontalTrackerOffset { get; }

        public double VerticalTrackerOffset { get; }
    }

    /// <summary>Position and rotation of the telescope relative to the instrument, and the trunnion angle; without arguments all zero.</summary>
    public class ExtrinsicTelescopeRelativeToInstrumentProperty : IExtrinsicTelescopeRelativeToInstrumentProperty
    {
        public ExtrinsicTelescopeRelativeToInstrumentProperty()
            : this(0, 0, 0, 0, 0, 0, 0)
        {
        }

        public ExtrinsicTelescopeRelativeToInstrumentProperty(double positionX, double positionY, double positionZ, double rotationX, double rotationY, double rotationZ, double trunnion)
        {
            PositionX = positionX;
            PositionY = positionY;
            PositionZ = positionZ;
            RotationX = rotationX;
            RotationY = rotationY;
            RotationZ = rotationZ;
            Trunnion = trunnion;
        }

        public double PositionX { get; }

        public double PositionY { get; }

        public double PositionZ { get; }

        public double RotationX { get; }

        public double RotationY { get; }

        public double RotationZ { get; }

        public double Trunnion { get; }
    }

    /// <summary>Position and rotation of the distance meter relative to the telescope.</summary>
    public class ExtrinsicEdmRelativeToTelescopeProperty : IExtrinsicEdmRelativeToTelescopeProperty
    {
        public ExtrinsicEdmRelativeToTelescopeProperty(double edmPositionX, double edmPositionY, double edmPositionZ, double edmRotationX, double edmRotationY, double edmRotationZ)
        {
            EdmPositionX = edmPositionX;
            EdmPositionY = edmPositionY;
            EdmPositionZ = edmPositionZ;
            EdmRotationX = edmRotationX;
            EdmRotationY = edmRotationY;
            EdmRotationZ = edmRotationZ;
        }

        public double EdmPositionX { get; }

        public double EdmPositionY { get; }

        public double EdmPositionZ { get; }

        public double EdmRotationX { get; }

        public double EdmRotationY { get; }

        public double EdmRotationZ { get; }
    }

    /// <summary>Camera specifications.</summary>
    public class CameraProperty : ICameraProperty
    {
        public CameraProperty(double pixelSize)
        {
            PixelSize = pixelSize;
        }

        public double PixelSize { get; }
    }
}
