using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Sil.Interfaces;
using Brimeto.Oblerex.Data.RawData;
using Brimeto.Oblerex.Geometry;

namespace Brimeto.Sil.SpatialImageProvider
{
    /// <summary>
    /// Spatial image class.
    /// </summary>
    internal class SpatialImageTbc : ISpatialImage
    {
        /// <summary>
        /// The raw data image
        /// </summary>
        private readonly RDImage _image;

        /// <summary>
        /// The EDM rotation vs telescope.
        /// </summary>
        private readonly BiVector3D _edmRotation;

        /// <summary>
        /// The EDM translation vs telescope
        /// </summary>
        private readonly Vector3D _edmTranslation;

        /// <summary>
        /// Horizontal Offset to pointed position by camera.
        /// </summary>
        private double _horizontalOffset;

        /// <summary>
        /// Vertical Offset to pointed position by camera.
        /// </summary>
        private double _verticalOffset;

        /// <summary>
        /// Telescope cross in X
        /// </summary>
        private double _crossX;

        /// <summary>
        /// Telescope cross in Y
        /// </summary>
        private double _crossY;

        /// <summary>
        /// Telescope trunnion angle
        /// </summary>
        private double _trunnion;

        /// <summary>
        /// Initializes a new instance of the <see cref="SpatialImageTbc" /> class.
        /// </summary>
        /// <param name="intrinsic">The intrinsic.</param>
        /// <param name="distortion">The distortion.</param>
        /// <param name="cropping">The cropping.</param>
        /// <param name="cameraRelativeToTelescope">The extrinsic of the camera.</param>
        /// <param name="telescopeRelativeToInstrument">The telescope relative to instrument.</param>
        /// <param name="edmRelativeToTelescope">The edm relative to telescope.</param>
        /// <param name="cameraProperty">The camera.</param>
        /// <exception cref="System.ArgumentNullException">intrinsic
        /// or
        /// extrinsic</exception>
        public SpatialImageTbc(
            IIntrinsicProperty intrinsic,
            IIntrinsicDistortionProperty distortion,
            IImageProperty cropping,
            IExtrinsicCameraRelativeToTelescopeProperty cameraRelativeToTelescope,
            IExtrinsicTelescopeRelativeToInstrumentProperty telescopeRelativeToInstrument,
            IExtrinsicEdmRelativeToTelescopeProperty edmRelativeToTelescope,
            ICameraProperty cameraProperty)
            : this(
                intrinsic,
                distortion,
                cropping,
                cameraRelativeToTelescope,
                telescopeRelativeToInstrument,
                cameraProperty
                )
        {
            if (edmRelativeToTelescope != null)
            {
                _edmRotation = new BiVector3D(
                    edmRelativeToTelescope.EdmRotationX,
                    edmRelativeToTelescope.EdmRotationY,
                    edmRelativeToTelescope.EdmRotationZ);

                _edmTranslation = new Vector3D(
                    edmRelativeToTelescope.EdmPositionX,
                    edmRelativeToTelescope.EdmPositionY,
                    edmRelativeToTelescope.EdmPositionZ);

                _crossX = 0;
                _crossY = 0;
                AdjustTelescopeBeam();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SpatialImageTbc" /> class.
        /// </summary>
        /// <param name="intrinsic">The intrinsic.</param>
        /// <param name="distortion">The distortion.</param>
        /// <param name="cropping">The cropping.</param>
        /// <param name="cameraRelativeToTelescope">The extrinsic of the camera.</param>
        /// <param name="telescopeRelativeToInstrument">The telescope relative to instrument.</param>
        /// <param name="cameraProperty">The camera.</param>
        /// <exception cref="System.ArgumentNullException">intrinsic
        /// or
        /// extrinsic</exception>
        public SpatialImageTbc(
            IIntrinsicProperty intrinsic,
            IIntrinsicDistortionProperty distortion,
            IImageProperty cropping,
            IExtrinsicCameraRelativeToTelescopeProperty cameraRelativeToTelescope,
            IExtrinsicTelescopeRelativeToInstrumentProperty telescopeRelativeToInstrument,
            ICameraProperty cameraProperty)
        {
            if (intrinsic == null)
            {
                throw new ArgumentNullException("intrinsic");
            }

            if (cameraRelativeToTelescope == null)
            {
                throw new ArgumentNullException("cameraRelativeToTelescope");
            }

            distortion = distortion ?? new IntrinsicDistortionProperty();
            cropping = cropping ?? new ImageProperty(
                0,
                0,
                intrinsic.WidthInPixel,
                intrinsic.HeightInPixel,
                intrinsic.WidthInPixel,
                intrinsic.HeightInPixel);
            telescopeRelativeToInstrument = telescopeRelativeToInstrument ?? new ExtrinsicTelescopeRelativeToInstrumentProperty();
            cameraProperty = cameraProperty ?? new CameraProperty(0);

            var telescopePosition = new Vector3D(
                telescopeRelativeToInstrument.PositionX,
                telescopeRelativeToInstrument.PositionY,
                telescopeRelativeToInstrument.PositionZ);

            var telescopeOrientation = new BiVector3D(
                telescopeRelativeToInstrument.RotationX,
                telescopeRelativeToInstrument.RotationY,
                telescopeRelativeToInstrument.RotationZ);

            var optics = new OpticLens(
                MapIntputLensType(distortion.Lens),
                new[] { 0, 0, 0, distortion.Symmetric2, 0, distortion.Symmetric4, 0, distortion.Symmetric6, 0, distortion.Symmetric8 },
                new BiVector3D(distortion.AsymmetricRow, distortion.AsymmetricCol, 0),
                distortion.AngularMagnification);

            var camera = new RDCamera
            {
                Optics = optics,
                MaxColumns = intrinsic.WidthInPixel,
                MaxRows = intrinsic.HeightInPixel,
                PixelSize = cameraProperty.PixelSize,
                PrincipalCenterPixels = new Vector3D(
                    -intrinsic.PrincipalPointRowInPixel,
                    -intrinsic.PrincipalPointColumnInPixel,
                    -intrinsic.PrincipalDistanceInPixel),
                BiVectorAngle =
                    new BiVector3D(
                        cameraRelativeToTelescope.CameraRotationX,
                        cameraRelativeToTelescope.CameraRotationY,
                        cameraRelativeToTelescope.CameraRotationZ),
                VectorOffset = new Vector3D(
                    cameraRelativeToTelescope.CameraPositionX,
                    cameraRelativeToTelescope.CameraPositionY,
                    cameraRelativeToTelescope.CameraPositionZ)
            };

            _image = new RDImage(
                // ReSharper disable once PossibleNullReferenceException
                telescopePosition,
                telescopeOrientation)
            {
                Camera = camera,
                HeightPixels = cropping.ImageHeight,
                WidthPixels = cropping.ImageWidth,
                SourceRow = cropping.SourceRowInPixel,
                SourceColumn = cropping.SourceColumnInPixel,
                SourceHeight = cropping.SourceHeightInPixel,
                SourceWidth = cropping.SourceWidthInPixel
            };

            _horizontalOffset = cameraRelativeToTelescope.HorizontalTrackerOffset;
            _verticalOffset = cameraRelativeToTelescope.VerticalTrackerOffset;
            _trunnion = telescopeRelativeToInstrument.Trunnion;

            AdjustTelescopeBeam();
        }

        private void AdjustTelescopeBeam()
        {
            double normalizedTelescopeBeamColumn;
            double normalizedTelescopeBeamRow;

            GetTelescopeBeam(out normalizedTelescopeBeamColumn, out normalizedTelescopeBeamRow);
            if (Math.Abs(_horizontalOffset) > double.Epsilon)
            {
                _crossY = ((_horizontalOffset / _image.WidthPixels) - (normalizedTelescopeBeamColumn - 0.5));
            }

            if (Math.Abs(_verticalOffset) > double.Epsilon)
            {
                _crossX = ((_verticalOffset / _image.HeightPixels) - (normalizedTelescopeBeamRow - 0.5));
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SpatialImageTbc" /> class.
        /// </summary>
        /// <param name="intrinsic">The intrinsic.</param>
        /// <param name="cameraRelativeToTelescope">The extrinsic camera relative to telescope.</param>
        /// <exception cref="System.ArgumentNullException">intrinsic
        /// or
        /// extrinsic</exception>
        public SpatialImageTbc(
            IIntrinsicProperty intrinsic,
            IExtrinsicCameraRelativeToTelescopeProperty cameraRelativeToTelescope)
            : this(
                intrinsic,
                null,
                null,
                cameraRelativeToTelescope,
                null,
                null)
        {
        }

        /// <summary>
        /// List valid property types this instance of ISpatialImage support
        /// </summary>
        public IEnumerable<Type> ListPropertyTypes
        {
            get
            {
                yield return typeof(IntrinsicProperty);
                yield return typeof(IntrinsicDistortionProperty);
                yield return typeof(ExtrinsicCameraRelativeToTelescopeProperty);
                yield return typeof(ExtrinsicTelescopeRelativeToInstrumentProperty);
                yield return typeof(ExtrinsicEdmRelativeToTelescopeProperty);
                yield return typeof(CameraProperty);
            }
        }

        /// <summary>
        /// Convert a point from any position in the instrument coordinate system
        /// to normalized pixel position between 0.0 and 1.0
        /// </summary>
        /// <param name="x">Point in x axis, relative to instrument</param>
        /// <param name="y">Point in y axis, relative to instrument</param>
        /// <param name="z">Point in z axis, relative to instrument</param>
        /// <param name="normalizedColumn">Output position between 0.0 and 1.0, 0.0 right most column, x to right edge distance/image width</param>
        /// <param name="normalizedRow">Output position between 0.0 and 1.0, 0.0 top most row, y to top edge distance/image height</param>
        /// <exception cref="System.ArgumentOutOfRangeException">Out of range</exception>
        public void PointToPixel(double x, double y, double z, out double normalizedColumn, out double normalizedRow)
        {
            var pixel = _image.AngleToPixel(new Vector3D(x, y, z));

            ImageToNormalizedPixel(pixel, out normalizedColumn, out normalizedRow);
        }

        /// <summary>
        /// AngleToPixelExtrapolated - this calculation will acceptan xyz that is outside the
        /// field of view of the camera.  The resulting location will be a location relative to the
        /// nearest corner of the 2D image.
        /// </summary>
        /// <param name="x">Point in x axis, relative to instrument</param>
        /// <param name="y">Point in y axis, relative to instrument</param>
        /// <param name="z">Point in z axis, relative to instrument</param>
        /// <param name="normalizedColumn">Output position between 0.0 and 1.0, 0.0 right most column, x to right edge distance/image width</param>
        /// <param name="normalizedRow">Output position between 0.0 and 1.0, 0.0 top most row, y to top edge distance/image height</param>
        public void PointToPixelExtrapolated(double x, double y, double z, out double normalizedColumn, out double normalizedRow)
        {
            var pixel = _image.AngleToPixelExtrapolated(new Vector3D(x, y, z));

            ImageToNormalizedPixel(pixel, out normalizedColumn, out normalizedRow);
        }

        /// <summary>
        /// Convert a normalized pixel position to a position
        /// in the instrument coordinate system.
        /// </summary>
        /// <param name="normalizedColumn">Position between 0.0 and 1.0, 0.0 right most column, x to right edge distance/image width</param>
        /// <param name="normalizedRow">Position between 0.0 and 1.0, 0.0 top most row, y to top edge distance/image height</param>
        /// <param name="distanceToSubjectInMeter">Distance to subject in meter</param>
        /// <param name="x">Output position in x axis, relative to instrument</param>
        /// <param name="y">Output position in y axis, relative to instrument</param>
        /// <param name="z">Output position in z axis, relative to instrument</param>
        /// <exception cref="System.ArgumentOutOfRangeException">Out of range</exception>
        public void PixelToPoint(double normalizedColumn, double normalizedRow, double distanceToSubjectInMeter, out double x, out double y, out double z)
        {
            var pixel = this.NormalizedToImagePixel(normalizedColumn, normalizedRow);
            var angle = _image.PixelToAngle(pixel);

            var intersectionWithSphere =
                CalculateVectorSphereIntersection(_image.LensPosition(), angle, distanceToSubjectInMeter);

            // Get XYZ
            x = intersectionWithSphere.X;
            y = intersectionWithSphere.Y;
            z = intersectionWithSphere.Z;
        }

        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "These are math variables")]
        private static Vector3D CalculateVectorSphereIntersection(Vector3D pos, Vector3D dir, double radius)
        {
            double parA = -(pos.X * dir.X) - (pos.Y * dir.Y) - (pos.Z * dir.Z);
            double parB = Math.Pow((pos.X * dir.X) + (pos.Y * dir.Y) + (pos.Z * dir.Z), 2);

            double parC = (pos.X * pos.X) + (pos.Y * pos.Y) + (pos.Z * pos.Z);
            double radiusSquare = radius * radius;
            double parD = Math.Sqrt(parB - parC + radiusSquare);

            var distanceToSubject = parA + parD;

            return pos + distanceToSubject * dir;
        }

        /// <summary>
        /// Convert a normalized pixel position to angles
        /// </summary>
        /// <param name="normalizedColumn">Position between 0.0 and 1.0, 0.0 right most column, x to right edge distance/image width</param>
        /// <param name="normalizedRow">Position between 0.0 and 1.0, 0.0 top most row, y to top edge distance/image height</param>
        /// <param name="distanceToSubject">Distance to subject in meter</param>
        /// <param name="ha">horizontal axis Angle in radians, horizontal angle, counter clockwise when looking from top, zero is +y</param>
        /// <param name="va">horizontal axis Angle in radians, vertical angle, downwards from z</param>
        public void PixelToAngles(double normalizedColumn, double normalizedRow, double distanceToSubject, out double ha, out double va)
        {
            double x;
            double y;
            double z;
            this.PixelToPoint(normalizedColumn, normalizedRow, distanceToSubject, out x, out y, out z);
            double sd;
            SurveyAngles.PointToAngles(x, y, z, out ha, out va, out sd);

            if ((double)_image.Rotation.MatrixCCW.GetValue(new[] { 2, 2 }) < 0)
            {
                ha = (ha < Math.PI) ? ha + Math.PI : ha - Math.PI;
                va = Math.PI * 2 - va;
            }
        }

        /// <summary>
        /// Get a direction for a pixel
        /// </summary>
        /// <param name="normalizedColumn">Position between 0.0 and 1.0, 0.0 right most column, x to right edge distance/image width</param>
        /// <param name="normalizedRow">Position between 0.0 and 1.0, 0.0 top most row, y to top edge distance/image height</param>
        /// <param name="lensPosX">Lens Position in x axis, relative to instrument.</param>
        /// <param name="lensPosY">Lens Position in y axis, relative to instrument.</param>
        /// <param name="lensPosZ">Lens Position in z axis, relative to instrument.</param>
        /// <param name="pixelDirX">Pixel Direction in x axis, relative to instrument.</param>
        /// <param name="pixelDirY">Pixel Direction in y axis, relative to instrument.</param>
        /// <param name="pixelDirZ">Pixel Direction in z axis, relative to instrument.</param>
        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "XYZ axis in the project wiki are written in lower case.")]
        public void PixelToDirection(
            double normalizedColumn,
            double normalizedRow,
            out double lensPosX,
            out double lensPosY,
            out double lensPosZ,
            out double pixelDirX,
            out double pixelDirY,
            out double pixelDirZ)
        {
            var pixel = NormalizedToImagePixel(normalizedColumn, normalizedRow);
            var angle = _image.PixelToAngle(pixel);
            var lensPosition = _image.LensPosition();
            lensPosX = lensPosition.X;
            lensPosY = lensPosition.Y;
            lensPosZ = lensPosition.Z;
            pixelDirX = angle.X;
            pixelDirY = angle.Y;
            pixelDirZ = angle.Z;
        }

        /// <summary>
        /// Returns the principal point in pixel.
        /// </summary>
        /// <param name="normalizedColumn">Position between 0.0 and 1.0, 0.0 right most column, x to right edge distance/image width</param>
        /// <param name="normalizedRow">Position between 0.0 and 1.0, 0.0 top most row, y to top edge distance/image height</param>
        public void PrincipalPointPixel(out double normalizedColumn, out double normalizedRow)
        {
            normalizedColumn = (Math.Abs(_image.Camera.PrincipalCenterPixels.Y) - _image.SourceColumn) / _image.SourceWidth;
            normalizedRow = (Math.Abs(_image.Camera.PrincipalCenterPixels.X) - _image.SourceRow) / _image.SourceHeight;
        }

        /// <summary>
        /// Returns the telescope cross in normalized pixel.
        /// </summary>
        /// <param name="normalizedColumn">Position between 0.0 and 1.0, 0.0 right most column, x to right edge distance/image width</param>
        /// <param name="normalizedRow">Position between 0.0 and 1.0, 0.0 top most row, y to top edge distance/image height</param>
        public void GetTelescopeBeam(out double normalizedColumn, out double normalizedRow)
        {
            this.GetTelescopeBeam(out normalizedColumn, out normalizedRow, 100000);
        }

        /// <summary>
        /// Returns the telescope cross in normalized pixel.
        /// </summary>
        /// <param name="normalizedColumn">Position between 0.0 and 1.0, 0.0 right most column, x to right edge distance/image width</param>
        /// <param name="normalizedRow">Position between 0.0 and 1.0, 0.0 top most row, y to top edge distance/image height</param>
        /// <param name="slopeDistance">The slope distance.</param>
        public void GetTelescopeBeam(out double normalizedColumn, out double normalizedRow, double slopeDistance)
        {
            var edmOrientation = new Spinor3D(_edmRotation);
            var edmLocationRotated = edmOrientation.RotateCCW(
                new Vector3D(0, slopeDistance, 0));

            var edmPosition = _image.TelescopePosition + _image.Rotation.RotateCCW(
                // ReSharper disable once PossibleNullReferenceException
                edmLocationRotated);

            this.PointToPixel(edmPosition.X, edmPosition.Y, edmPosition.Z, out normalizedColumn, out normalizedRow);
        }

        /// <summary>
        /// Returns the horizontal field of view in radian.
        /// </summary>
        /// <returns>The horizontal field of view in radian.</returns>
        public double HorizontalFieldOfViewInRadian()
        {
            return _image.HzAperture;
        }

        /// <summary>
        /// Returns the vertical field of view in radian.
        /// </summary>
        /// <returns>The vertical field of view in radian.</returns>
        public double VerticalFieldOfViewInRadian()
        {
            return _image.VtAperture;
        }

        /// <summary>
        /// Returns the requested property.
        /// </summary>
        /// <typeparam name="T">Spatial imaging optional property type</typeparam>
        /// <returns>
        /// A copy of the requested property or null.
        /// </returns>
        public T GetProperty<T>()
            where T : ISpatialImagingProperty
        {
            if (typeof(T) == typeof(IntrinsicProperty) || typeof(T) == typeof(IIntrinsicProperty))
            {
                return (T)(object)new IntrinsicProperty(
                    _image.Camera.MaxColumns,
                    _image.Camera.MaxRows,
                    Math.Abs(_image.Camera.PrincipalCenterPixels.Y),
                    Math.Abs(_image.Camera.PrincipalCenterPixels.X),
                    Math.Abs(_image.Camera.PrincipalCenterPixels.Z));
            }

            if (typeof(T) == typeof(IntrinsicDistortionProperty) || typeof(T) == typeof(IIntrinsicDistortionProperty))
            {
                return (T)(object)new IntrinsicDistortionProperty(
                    MapOutputLensType(_image.Camera.Optics.Type),
                    _image.Camera.Optics.AngularMagnification,
                    _image.Camera.Optics.LensDistortion[3],
                    _image.Camera.Optics.LensDistortion[5],
                    _image.Camera.Optics.LensDistortion[7],
                    _image.Camera.Optics.LensDistortion[9],
                    _image.Camera.Optics.DecenteringAngle.X,
                    _image.Camera.Optics.DecenteringAngle.Y);
            }

            if (typeof(T) == typeof(ImageProperty) || typeof(T) == typeof(IImageProperty))
            {
                return (T)(object)new ImageProperty(
                    _image.SourceColumn,
                    _image.SourceRow,
                    _image.SourceWidth,
                    _image.SourceHeight,
                    _image.WidthPixels,
                    _image.HeightPixels);
            }

            if (typeof(T) == typeof(ExtrinsicCameraRelativeToTelescopeProperty) ||
                typeof(T) == typeof(IExtrinsicCameraRelativeToTelescopeProperty))
            {
                return (T)(object)new ExtrinsicCameraRelativeToTelescopeProperty(
                        // ReSharper disable once PossibleNullReferenceException
                        _image.Camera.LensPosition().X,
                        _image.Camera.LensPosition().Y,
                        _image.Camera.LensPosition().Z,
                        _image.Camera.BiVectorAngle.X,
                        _image.Camera.BiVectorAngle.Y,
                        _image.Camera.BiVectorAngle.Z,
                        _horizontalOffset,
                        _verticalOffset);
            }

            if (typeof(T) == typeof(ExtrinsicTelescopeRelativeToInstrumentProperty) ||
                typeof(T) == typeof(IExtrinsicTelescopeRelativeToInstrumentProperty))
            {
                return (T)(object)new ExtrinsicTelescopeRelativeToInstrumentProperty(
                    _image.TelescopePosition.X,
                    _image.TelescopePosition.Y,
                    _image.TelescopePosition.Z,
                    _image.Orientation.X,
                   _image.Orientation.Y,
                    _image.Orientation.Z,
                    _trunnion);
            }

            if (typeof(T) == typeof(ExtrinsicEdmRelativeToTelescopeProperty) ||
                typeof(T) == typeof(IExtrinsicEdmRelativeToTelescopeProperty))
            {
                return (T)(object)new ExtrinsicEdmRelativeToTelescopeProperty(
                    _edmTranslation.X,
                    _edmTranslation.Y,
                    _edmTranslation.Z,
                    _edmRotation.X,
                    _edmRotation.Y,
                    _edmRotation.Z);
            }

            if (typeof(T) == typeof(CameraProperty) || typeof(T) == typeof(ICameraProperty))
            {
                return (T)(object)new CameraProperty(_image.Camera.PixelSize);
            }

            return default(T);
        }

        private static OpticLens.LensType MapIntputLensType(LensType type)
        {
            switch (type)
            {
                case LensType.seDiagonal:
                    return OpticLens.LensType.Rectilinear;
                case LensType.seFisheye:
                    return OpticLens.LensType.FTheta;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        private static LensType MapOutputLensType(OpticLens.LensType type)
        {
            switch (type)
            {
                case OpticLens.LensType.Rectilinear:
                    return LensType.seDiagonal;
                case OpticLens.LensType.FTheta:
                    return LensType.seFisheye;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        private Vector3D NormalizedToImagePixel(double normalizedColumn, double normalizedRow)
        {
            normalizedRow -= 0.5;
            normalizedColumn -= 0.5;

            var normalizedRow1 = (Math.Cos(-_trunnion) * normalizedRow) - (Math.Sin(-_trunnion) * normalizedColumn);
            var normalizedColumn1 = (Math.Sin(-_trunnion) * normalizedRow) + (Math.Cos(-_trunnion) * normalizedColumn);

            normalizedRow = normalizedRow1 + 0.5;
            normalizedColumn = normalizedColumn1 + 0.5;

            normalizedRow -= _crossX;
            normalizedColumn -= _crossY;

            normalizedRow *= _image.HeightPixels;
            normalizedColumn *= _image.WidthPixels;
            return new Vector3D(normalizedRow, normalizedColumn, 0);
        }

        private void ImageToNormalizedPixel(Vector3D imagePixel, out double normalizedColumn, out double normalizedRow)
        {
            normalizedRow = imagePixel.X / _image.HeightPixels;
            normalizedColumn = imagePixel.Y / _image.WidthPixels;

            normalizedRow += _crossX;
            normalizedColumn += _crossY;

            normalizedRow -= 0.5;
            normalizedColumn -= 0.5;

            var normalizedRow1 = (Math.Cos(_trunnion) * normalizedRow) - (Math.Sin(_trunnion) * normalizedColumn);
            var normalizedColumn1 = (Math.Sin(_trunnion) * normalizedRow) + (Math.Cos(_trunnion) * normalizedColumn);

            normalizedRow = normalizedRow1 + 0.5;
            normalizedColumn = normalizedColumn1 + 0.5;
        }
    }
}
