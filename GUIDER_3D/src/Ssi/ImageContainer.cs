/*
 * Wraps one captured image with a spatial image model built from its calibration properties, and
 * converts between image positions, instrument angles and 3D points. Create reads the intrinsic,
 * distortion, extrinsic, EDM and camera-spec properties, builds the spatial image through
 * SpatialImageFactory and detects whether the image is flipped. Every conversion mirrors column
 * and row when IsImageFlipped is set, so callers always use the orientation of the image as
 * delivered. Projection distance falls back to the last accepted distance, which all instances
 * share through a static field.
 */
using System;
using System.Linq;
using Melvovex.Calc;
using ProjectSally.DatabaseExtensions;
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.Utilities.Point;
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Property;
using Brimeto.Sil.Interfaces;
using Brimeto.Sil.SpatialImageProvider;

namespace ProjectSally.Ssi
{
    public class ImageContainer
    {
        /// <summary>
        /// The center and four corner points are projected once in the constructor, at
        /// ImageSlopeDistance, from normalized positions such as (0.5, 0.5) and (1, 1).
        /// </summary>
        private readonly Cartesian3DPoint _center;
        private readonly Cartesian3DPoint _topLeft;
        private readonly Cartesian3DPoint _topRight;
        private readonly Cartesian3DPoint _bottomLeft;
        private readonly Cartesian3DPoint _bottomRight;
        /// <summary>
        /// Half the diagonal field of view in radians, derived from both half-angles in the
        /// constructor.
        /// </summary>
        private readonly double _diagonalFovHalf;
        private readonly ISpatialImage _spatialImage;
        public IImageCapture CaptureImage { get; private set; }
        public double ImageSlopeDistance { get; private set; }
        public bool IsImageFlipped { get; private set; }

        /// <summary>
        /// Yields NaN rather than throwing when there is no spatial image.
        /// </summary>
        public double HorizontalFieldOfView => _spatialImage!=null ? _spatialImage.HorizontalFieldOfViewInRadian() : Double.NaN;

        public double VerticalFieldOfView => _spatialImage != null ? _spatialImage.VerticalFieldOfViewInRadian() : Double.NaN;
        /// <summary>
        /// These property getters query CaptureImage again on every access; nothing is cached.
        /// </summary>
        public IImagePropertyIntrinsicDistortion LensDistorsion => CaptureImage.GetProperty<IImagePropertyIntrinsicDistortion>(ImagingPropertyType.Distortion);
        public IImagePropertyIntrinsic Principal => CaptureImage.GetProperty<IImagePropertyIntrinsic>(ImagingPropertyType.Intrinsic);
        public IImagePropertyIntrinsicImage IntrinsicImage => CaptureImage.GetProperty<IImagePropertyIntrinsicImage>(ImagingPropertyType.IntrinsicImage);
        public IImagePropertyExtrinsicCameraRelativeToTelescope CameraToTelescope => CaptureImage.GetProperty<IImagePropertyExtrinsicCameraRelativeToTelescope>(ImagingPropertyType.CameraRelativeToTelescope);
        public IImagePropertyExtrinsicTelescopeRelativeToInstrument TelescopeToInstrument => CaptureImage.GetProperty<IImagePropertyExtrinsicTelescopeRelativeToInstrument>(ImagingPropertyType.TelescopeRelativeToInstrument);
        public int Width => CaptureImage.GetProperty<IImagePropertyIntrinsic>(ImagingPropertyType.Intrinsic).WidthInPixel;
        public int Height => CaptureImage.GetProperty<IImagePropertyIntrinsic>(ImagingPropertyType.Intrinsic).HeightInPixel;
        public double PixelSize => CaptureImage.GetProperty<IImagePropertyCameraSpecs>(ImagingPropertyType.CameraSpecs).PixelSize;
        public int CameraId => CaptureImage.GetProperty<Brimeto.Ssi.Interfaces.Vision.Property.ICameraImagePropertyCameraId>(ImagingPropertyType.CameraID).ID;
        public DateTime CreateDate { get; private set; }

        /// <summary>
        /// Static, so it is shared by every instance: it starts at 100 and holds the slope distance
        /// of the last container built.
        /// </summary>
        private static double _lastDistance = 100;

        /// <summary>
        /// Range not nessareay what comes back from SD, could be the plane distance instead.
        /// But we know the pitch, so a little trig should fix it.
        /// </summary>
        /// <param name="spatialImage"></param>
        /// <param name="image"></param>
        /// <param name="distance"></param>
        /// <param name="isImageFlipped"></param>
        private ImageContainer(ISpatialImage spatialImage, IImageCapture image, double distance, bool isImageFlipped)
        {
            _spatialImage = spatialImage;
            CaptureImage = image;
            IsImageFlipped = isImageFlipped;
            // A NaN, zero or negative distance is replaced by the previous one; for example, after
            // a container built with 25, passing -1 gives 25.
            if (!Double.IsNaN(distance) && distance > 0.0)
            {
                ImageSlopeDistance = distance;
            }
            else
            {
                ImageSlopeDistance = _lastDistance;
            }
            // Stored after the choice so that the next invalid distance reuses this value.
            _lastDistance = ImageSlopeDistance;
            
            // IsImageFlipped and ImageSlopeDistance must be set before these calls, because
            // PixelToPoint reads both.
            _center = PixelToPoint(0.5, 0.5);
            _topLeft = PixelToPoint(0, 0);
            _topRight = PixelToPoint(1, 0);
            _bottomLeft = PixelToPoint(0, 1);
            _bottomRight = PixelToPoint(1, 1);
            // With a 60° horizontal and 40° vertical field, a = sin²30° = 0.25 and b = sin²20° ≈
            // 0.117, so asin(√0.367) ≈ 37.3°.
            var a = Math.Pow(Math.Sin(_spatialImage.HorizontalFieldOfViewInRadian() / 2), 2);
            var b = Math.Pow(Math.Sin(_spatialImage.VerticalFieldOfViewInRadian() / 2), 2);
            _diagonalFovHalf = Math.Asin(Math.Sqrt(a+b));
            CreateDate = DateTime.Now;
        }

        public static ImageContainer Create(IImageCapture image, double distance)
        {
            var iProp = image.GetProperty<IImagePropertyIntrinsic>(ImagingPropertyType.Intrinsic);
            var dProp = image.GetProperty<IImagePropertyIntrinsicDistortion>(ImagingPropertyType.Distortion);
            var imgProp = image.GetProperty<IImagePropertyIntrinsicImage>(ImagingPropertyType.IntrinsicImage);
            var cProp = image.GetProperty<IImagePropertyExtrinsicCameraRelativeToTelescope>(ImagingPropertyType.CameraRelativeToTelescope);
            var eProp = image.GetProperty<IImagePropertyExtrinsicTelescopeRelativeToInstrument>(ImagingPropertyType.TelescopeRelativeToInstrument);
            var erProp = image.GetProperty<IImagePropertyExtrinsicEdmRelativeToTelescope>(ImagingPropertyType.EdmRelativeToTelescope);
            var camProp = image.GetProperty<IImagePropertyCameraSpecs>(ImagingPropertyType.CameraSpecs);
            // Only a flip in both axes counts; a missing flip property or a flip in one axis
            // leaves isFlipped false.
            bool isFlipped = image.GetProperty<IImagePropertyFlip>(ImagingPropertyType.Flip) != null && image.GetProperty<IImagePropertyFlip>(ImagingPropertyType.Flip).FlipType == Brimeto.Ssi.Interfaces.Vision.Image.FlipType.VerticalAndHorizontal;
            var spatialImage = SpatialImageFactory.CreateSpatialImage(iProp, dProp, imgProp, cProp, eProp, erProp, camProp);
            return new ImageContainer(spatialImage, image, distance, isFlipped);
        }

        public System.Windows.Point GetTelescopeBeam(double distance)
        {
            // The spatial image reports where the telescope axis meets the image at the given
            // distance; the result is mirrored for flipped images.
            _spatialImage.GetTelescopeBeam(out var col, out var row, distance);
            if (IsImageFlipped)
            {
                FlipPixel(ref col, ref row);
            }

            return new System.Windows.Point(col, row);
        }

        public System.Windows.Point GetTelescopeBeam()
        {
            return GetTelescopeBeam(ImageSlopeDistance);
        }

        /// <summary>
        /// returns x = col, y = row, z = 0;
        /// </summary>
        /// <param name="angles"></param>
        /// <returns></returns>
        public System.Windows.Media.Media3D.Point3D AnglesToPixel(Avd angles)
        {
            // Angles become Cartesian coordinates first and are then projected, so both overloads
            // share the path through PointToPixel; z of the result is always 0.
            SurveyAngles.AnglesToPoint(angles.Ha, angles.Va, angles.Sd, out var x, out var y, out var z);
            _spatialImage.PointToPixel(x, y, z, out var col, out var row);
            if (IsImageFlipped)
            {
                FlipPixel(ref col, ref row);
            }
            return new System.Windows.Media.Media3D.Point3D(col, row, 0);
        }
        public System.Windows.Media.Media3D.Point3D AnglesToPixel(Spherical3DPoint angles)
        {
            SurveyAngles.AnglesToPoint(angles.HorizontalAngle, angles.VerticalAngle, angles.SlopeDistance, out var x, out var y, out var z);
            _spatialImage.PointToPixel(x, y, z, out var col, out var row);
            if (IsImageFlipped)
            {
                FlipPixel(ref col, ref row);
            }
            return new System.Windows.Media.Media3D.Point3D(col, row, 0);
        }

        public System.Windows.Media.Media3D.Point3D PointToPixel(DbCoordinateExt point)
        {
            // X, Y and Z go to the spatial image as given, with no angle conversion, unlike
            // AnglesToPixel.
            _spatialImage.PointToPixel(point.X, point.Y, point.Z, out var col, out var row);
            if (IsImageFlipped)
            {
                FlipPixel(ref col, ref row);
            }
            return new System.Windows.Media.Media3D.Point3D(col, row, 0);
        }
        public System.Windows.Media.Media3D.Point3D PointToPixel(Melvovex.Calc.Xyz point)
        {
            _spatialImage.PointToPixel(point.X, point.Y, point.Z, out var col, out var row);
            if (IsImageFlipped)
            {
                FlipPixel(ref col, ref row);
            }
            return new System.Windows.Media.Media3D.Point3D(col, row, 0);
        }

        public Cartesian3DPoint PixelToPoint(double normCol, double normRow)
        {
            if (IsImageFlipped)
            {
                // Flipping happens before projection here because the input is an image position,
                // whereas the pixel-producing methods flip after projection.
                FlipPixel(ref normCol, ref normRow);
            }
            // Projection always uses ImageSlopeDistance, not a caller-supplied distance.
            _spatialImage.PixelToPoint(normCol, normRow, ImageSlopeDistance, out var x, out var y, out var z);
            return new Cartesian3DPoint(x, y, z);
        }

        public Spherical3DPoint PixelToAngles(double normCol, double normRow)
        {
            return PixelToAngles(normCol, normRow, ImageSlopeDistance);
        }

        public Spherical3DPoint PixelToAngles(double normCol, double normRow, double distance)
        {
            if (IsImageFlipped)
            {
                FlipPixel(ref normCol, ref normRow);
            }
            // Angles are computed at the given distance, yet the returned slope distance is always
            // ImageSlopeDistance, not the distance argument.
            _spatialImage.PixelToAngles(normCol, normRow, distance, out var ha, out var va);
            return new Spherical3DPoint(ha, va, ImageSlopeDistance);
        }

        /// <summary>
        /// Mirrors both axes about the center, so (0.2, 0.9) becomes (0.8, 0.1); applying it twice
        /// restores the input.
        /// </summary>
        private static void FlipPixel(ref double col, ref double row)
        {
            row = 1 - row;
            col = 1 - col;
        }
    }
}
