using System;
using System.Linq;
using Brimeto.Oblerex.Geometry;
using DoubleComparer = Melvovex.TotalStation.Calc.Resection.DoubleComparer;

namespace Brimeto.Oblerex.Data.RawData
{
    /// <summary>
    /// Implementation of class for defining a camera, its characteristics and location.
    /// </summary>
    /// <remarks>
    /// 	<para>In the GeoDetic Library all coordinate systems are right-handed, the basic units are meters and for angles
    /// radians are used. For example, for a telescope on a tripod the X axis points level to the right, the Y
    /// axis points level away from the telescope, and the Z axis points vertically up. The telescope, or camera, is
    /// pointing along the negative Y axis away from the telescope.</para>
    /// 	<para>The vector offset <see cref="VectorOffset"/> gives the relationship between the telescope origin to the center of entrance of the
    /// camera. In the telescope coordinate system as defined above, entering the vector offset will give the translation of that
    /// rotation center with origin of the telescope.</para>
    /// 	<para>The bi vector angle <see cref="BiVectorAngle"/> gives the angular relationship between the telescope axes and the camera axes.
    /// By definition, the camera/lens will have the optical axis rotated 90° from the telescope. The camera x-axis will
    /// be parallel to the telescope x-axis and the camera y-axis will be parallel to the telescope negative z-axis. In an
    /// upright instrument an increasing value of vertical angle causes the camera to look down.</para>
    /// 	<para>The remaining variables are basic camera parameters. The <see cref="MaxColumns"/> and <see cref="MaxRows"/> properties gives the
    /// pixel limits of the camera. The <see cref="PrincipalCenterPixels"/> property give the real pixel coordinate of the camera's principal
    /// center in the camera coordinate system. The primary method used in the class is the <see cref="AngleToPixel"/>. This method takes
    /// an input ray and converts it to a location on the pixel plane of the camera/lens being used.</para>
    /// </remarks>
    public class RDCamera
    {
        /// <summary>
        /// The general epsilon value.
        /// </summary>
        protected const double m_Epsilon = 1e-12;

        /// <summary>
        /// The number of columns in the camera sensor.
        /// </summary>
        protected int m_ColumnPixels;
        /// <summary>
        /// The number of rows in the camera sensor.
        /// </summary>
        protected int m_RowPixels;

        /// <summary>
        /// The camera position string for the instrument.
        /// </summary>
        private string m_CameraPosition;
        /// <summary>
        /// The ale for the camera's principal center (real pixel coordinates given in camera system).
        /// </summary>
        protected Vector3D m_PrincipalCenter;
        /// <summary>
        /// The vector to lens center relative to the rotation center of the telescope.
        /// </summary>
        protected Vector3D m_VectorOffset;
        /// <summary>
        /// The angular relationship between the telescope's coordinate system and the camera's coordinate system.
        /// </summary>
        protected BiVector3D m_BiVectorAngle;
        /// <summary>
        /// The instrument axes if optic axes coordinate system to the telescope instrument axes coordinate system.
        /// </summary>
        private Matrix4D m_InstToOpt;
        /// <summary>
        /// The lens system as it relates to the telescope.
        /// </summary>
        protected OpticLens m_Optics = new OpticLens();
        /// <summary>
        /// The size of a pixel in meters.
        /// </summary>
        protected double m_PixelSize = double.NaN;
        /// <summary>
        /// The field of view of the camera.
        /// </summary>
        private double m_FieldOfView;
        /// <summary>
        /// The orientation along the optical axis.
        /// </summary>
        protected static Vector3D m_OptAxis = new Vector3D(0, 0, -1);

        /// <summary>
        /// Gets or sets the constructed optical system.
        /// </summary>
        /// <value>OpticLens object.</value>
        public OpticLens Optics
        {
            get { return m_Optics; }
            set { m_Optics = value; }
        }

        /// <summary>
        /// Gets or sets the pixel size.
        /// </summary>
        /// <value>Pixel size.</value>
        public virtual double PixelSize
        {
            get { return m_PixelSize; }
            set { m_PixelSize = value; }
        }

        /// <summary>
        /// Gets or sets the maximum number of pixel columns in the camera sensor.
        /// </summary>
        /// <value>An int of the number of columns.</value>
        public int MaxColumns
        {
            get => m_ColumnPixels;
            set
            {
                m_ColumnPixels = value;
                UpdateCache();
            }
        }

        /// <summary>
        /// Gets or sets the number of pixel rows in the camera.
        /// </summary>
        /// <value>An int of the number of rows.</value>
        public int MaxRows
        {
            get => m_RowPixels;
            set
            {
                m_RowPixels = value;
                UpdateCache();
            }
        }

        /// <summary>
        /// Gets or sets the string of the camera position.
        /// </summary>
        /// <value>The string name of the camera positon.</value>
        public string CameraPosition
        {
            get => m_CameraPosition;
            set => m_CameraPosition = value;
        }

        /// <summary>
        /// Gets or sets a Vector3D for defining the principle center in the real pixel coordinates in the camera.
        /// </summary>
        /// <value>The real pixel coordinates of the camera center.</value>
        public Vector3D PrincipalCenterPixels
        {
            get => m_PrincipalCenter;
            set
            {
                m_PrincipalCenter = value;
                UpdateCache();
            }
        }

        /// <summary>
        /// Gets or sets a Vector3D for defining the translation from the telescope rotation center to the lense center.
        /// </summary>
        /// <value>A 3D vector to the lens center.</value>
        public Vector3D VectorOffset
        {
            get
            {
                return m_VectorOffset;
            }
            set
            {
                m_VectorOffset = value;
                UpdateCache();
            }
        }

        /// <summary>
        /// Gets or sets a BiVector3D for defining the rotation between the camera and telescope axes.
        /// </summary>
        /// <value>A BiVector3D of the rotation angles.</value>
        public BiVector3D BiVectorAngle
        {
            get
            {
                return m_BiVectorAngle;
            }
            set
            {
                m_BiVectorAngle = value;
                UpdateCache();
            }
        }

        /// <summary>
        /// Maps a detector location to the detector location the same ray would hit without lens distortion.
        /// </summary>
        /// <param name="detectorLocation">The location on the camera detector.</param>
        /// <returns>A <see cref="Vector3D"/> of the undistorted detector position.</returns>
        public Vector3D PixelToPixelNoDistortion(Vector3D detectorLocation)
        {
            // The detector location is offset by the principal center so the angle is measured
            // from the lens axis; the pixel plane lies at the principal center's Z distance.
            BiVector3D inputAngle = Vector3D.AngleBetween(m_OptAxis, m_PrincipalCenter + detectorLocation);
            // EntranceAngle maps the angle inside the lens back to the angle outside it, the
            // inverse of ExitAngle, which is what removes the distortion here.
            BiVector3D outputAngle = m_Optics.EntranceAngle(inputAngle);
            Vector3D outputRay = OpticLens.RotateVector(m_OptAxis, outputAngle);
            // Scaling the ray by PrincipalCenter.Z / outputRay.Z lands it on the pixel plane, and
            // subtracting the principal center turns that point back into detector coordinates.
            // For example, with PrincipalCenter (500, 400, -2000) and a ray (0.1, 0, -1), the
            // scale is 2000, the plane point is (200, 0, -2000) and the result is (-300, -400, 0).
            return (m_PrincipalCenter.Z / outputRay.Z) * outputRay - m_PrincipalCenter;
        }

        /// <summary>
        /// Implementation of method used to retrieve the detector pixel position given a ray.
        /// </summary>
        /// <param name="inputRay">The direction to reconstruct a detector position.</param>
        /// <returns>A <see cref="Vector3D"/> of the detector pixel position intersected by the direction.</returns>
        public Vector3D CameraAngleToPixel(Vector3D inputRay)
        {
            // The ray is taken as already in camera axes; unlike AngleToPixel, no mounting
            // transform and no field-of-view check are applied.
            BiVector3D inputAngle = Vector3D.AngleBetween(m_OptAxis, inputRay);
            BiVector3D outputAngle = m_Optics.ExitAngle(inputAngle);
            Vector3D outputRay = OpticLens.RotateVector(m_OptAxis, outputAngle);
            // A ray with zero Z divides by zero here, and a ray pointing away from the plane flips
            // sign, because nothing guards this method.
            return (m_PrincipalCenter.Z / outputRay.Z) * outputRay - m_PrincipalCenter;
        }

        /// <summary>
        /// Implementation of method used to retrieve the detector pixel position given a ray.
        /// </summary>
        /// <remarks>
        /// This method of taking some direction and generating an intecection on the pixel plane is one of the most
        /// common used in the GeoDetic library. Given the camera parameters are defined as such that the translation vector
        /// gives the position of the principal center of the lens to the lens rotation center, the angular bivector
        /// gives the orientation of the camera axes to the telescope axes, the pixel size is given in meters the
        /// maximum number of rows and columns are known and a vector for the pixel coordinate of the principal center
        /// is known, then the supplied direction will be fully evaluated and yield a pixel coordinate position on the
        /// image plane.
        /// </remarks>
        /// <param name="inputRay">The direction to reconstruct a detector position.</param>
        /// <returns>A <see cref="Vector3D"/> of the detector pixel position intersected by the direction.</returns>
        public Vector3D AngleToPixel(Vector3D inputRay)
        {
            // Performance optimization, it transforms the ray instead of angle
            Vector3D optRay = m_InstToOpt.TransformVector(inputRay);

            // Determine the refracted exit angle, given an entrance angle.
            BiVector3D inputAngle = Vector3D.AngleBetween(m_OptAxis, optRay);

            // Check against the computed FOV and return Invalid point in case inputRay is outsebe this FOV.
            // This will eliminate an expesive computation.
            if (inputAngle.Magnitude > m_FieldOfView)
                return Vector3D.Invalid;

            // Calculate the final ray direction.
            BiVector3D outputAngle = m_Optics.ExitAngle(inputAngle);
            // Rotating the optical axis by the exit angle gives the ray's direction behind the
            // lens.
            Vector3D outputRay = OpticLens.RotateVector(m_OptAxis, outputAngle);

            // Find the intersection of the target ray with the pixel plane.
            return (m_PrincipalCenter.Z / outputRay.Z) * outputRay - m_PrincipalCenter;
        }

        /// <summary>
        /// Image projection of the field of view
        /// </summary>
        /// <remarks>Functionally equivalent to <see cref="AngleToPixel"/>
        /// except that the resulting position may be outside of the detector.</remarks>
        /// <param name="inputRay">Desired ray (direction of the object)</param>
        /// <returns>Projected pixel, which can be outside of the detector</returns>
        public Vector3D AngleToPixelExtrapolated(Vector3D inputRay)
        {
            // Performance optimization, it transforms the ray instead of angle
            Vector3D optRay = m_InstToOpt.TransformVector(inputRay);

            // If the ray is directed against the lens optical axis it won't hit the detector.
            // This will (1) eliminate an useless computation and (2) avoids invalid result of "tan" function.
            if (optRay.Z > 0)
                return Vector3D.Invalid;

            // Determine the refracted exit angle, given an entrance angle.
            BiVector3D inputAngle = Vector3D.AngleBetween(m_OptAxis, optRay);

            // Calculate the final ray direction.
            BiVector3D outputAngle = m_Optics.ExitAngle(inputAngle);
            Vector3D outputRay = OpticLens.RotateVector(m_OptAxis, outputAngle);

            // Find the intersection of the target ray with the pixel plane.
            return (m_PrincipalCenter.Z / outputRay.Z) * outputRay - m_PrincipalCenter;
        }

        /// <summary>
        /// Image projection of the field of view
        /// </summary>
        /// <remarks>Functionally equivalent to <see cref="AngleToPixel"/>
        /// except that the resulting position can only be within the detector.</remarks>
        /// <param name="inputRay">Desired ray (direction of the object)</param>
        /// <returns>Projected pixel, which can only be inside of the detector area</returns>
        public Vector3D AngleToPixelLimited(Vector3D inputRay)
        {
            Vector3D result = AngleToPixel(inputRay);
            // Rays inside the field of view can still land in the 1% margin band or in a corner
            // beyond the sensor edges, so the result is checked against the real sensor bounds.
            if (!IsWithinDetectorLimits(result))
                return Vector3D.Invalid;

            return result;
        }

        /// <summary>
        /// Implementation of method used to retrieve the detector pixel position given a ray.
        /// </summary>
        /// <param name="inputRay">The direction to reconstruct a detector position.</param>
        /// <returns>A <see cref="Vector3D"/> of the detector pixel position intercepted by the direction.</returns>
        public Vector3D AngleToPixelNoDistortion(Vector3D inputRay)
        {
            // Normalising makes the -0.000001 threshold below an angle test: it rejects rays
            // within about 0.000001 of perpendicular to the optical axis, where the plane scale
            // would blow up.
            Vector3D direction = m_InstToOpt.TransformVector(inputRay).Direction;

            // Make sure that the ray is gooing in the right direction.
            // The principle point is always along the negative Z axis, so it can intersect the image plane
            // if and only if the ray has a negative Z component.
            if (direction.Z > -0.000001)
                return Vector3D.Invalid;

            // No lens model is applied, so this is the pure pinhole projection of the ray.
            return (m_PrincipalCenter.Z / direction.Z) * direction - m_PrincipalCenter;
        }

        /// <summary>
        /// Snap the requested detector coordinates to the detector. 
        /// </summary>
        /// <remarks>Intended for situations where the angle is known to be within the field of view, but
        /// due to rounding errors the computed detector coordinate may be a few pixels outside of the detector.</remarks>
        /// <param name="detCoord">The detector coordinates to clip.</param>
        /// <returns>The clipped coordinates.</returns>
        public Vector3D ClipToDetectorLimits(Vector3D detCoord)
        {
            // X is clipped against rows and Y against columns, matching the axis order used by
            // IsWithinDetectorLimits. The upper bounds are inclusive here but exclusive in
            // IsWithinDetectorLimits, so a clipped point at exactly MaxRows or MaxColumns still
            // fails that test.
            return ClipToLimits(detCoord, 0, MaxRows, 0, MaxColumns);
        }

        /// <summary>
        /// Method to check if a detector position is within the detector.
        /// </summary>
        /// <remarks>The requested detector coordinates are checked to be non-negative and less than 
        /// <see cref="MaxRows"/> for the X component and less than <see cref="MaxColumns"/> for the Y component.</remarks>
        /// <param name="detCoord">The detector coordinates to test.</param>
        /// <returns>True if the detector coordinates are within the limits of the detector, otherwise False.</returns>
        public bool IsWithinDetectorLimits(Vector3D detCoord)
        {
            // A NaN component fails every comparison, so Vector3D.Invalid is reported as outside
            // only if its components are NaN.
            return detCoord.X >= 0.0 && detCoord.X < MaxRows
                && detCoord.Y >= 0.0 && detCoord.Y < MaxColumns;
        }

        /// <summary>
        /// Method to check if a detector position is within the detector with a plus or minus margin.
        /// </summary>
        /// <remarks>The requested detector coordinates are checked to be non-negative and less than 
        /// <see cref="MaxRows"/> for the X component and less than <see cref="MaxColumns"/> for the Y component.
        /// The limits are extended by a percentage given in the margin.</remarks>
        /// <param name="detCoord">The detector coordinates to test.</param>
        /// <param name="margin">The percentage to extend the detector limits.</param>
        /// <returns>True if the detector coordinates are within the limits of the detector extended on each side, 
        /// otherwise False.</returns>
        public bool IsWithinDetectorLimits(Vector3D detCoord, double margin)
        {
            // margin is a fraction, not a percent: 0.05 on 1000 rows gives 50 rows on each side.
            // Rounding to int means a margin smaller than half a pixel adds nothing.
            int marginRows = (int)System.Math.Round((double)MaxRows * margin);
            int marginColumns = (int)System.Math.Round((double)MaxColumns * margin);
            return detCoord.X >= -marginRows && detCoord.X < (MaxRows + marginRows)
                && detCoord.Y >= -marginColumns && detCoord.Y < (MaxColumns + marginColumns);
        }

        /// <summary>
        /// Method to clip points between a minimum and maximum within the detector.
        /// </summary>
        /// <param name="detCoord">The point to test.</param>
        /// <param name="minRow">The minimum allowable detector pixel row.</param>
        /// <param name="maxRow">The maximum allowable detector pixel row.</param>
        /// <param name="minColumn">The minimum allowable detector pixel column.</param>
        /// <param name="maxColumn">The maximum allowable detector pixel column.</param>
        /// <returns>A <see cref="Vector3D"/> of the point limited by the detector bounds.</returns>
        public static Vector3D ClipToLimits(Vector3D detCoord, double minRow, double maxRow, double minColumn,
            double maxColumn)
        {
            return new Vector3D(Math.Max(minRow, Math.Min(maxRow, detCoord.X)),
                Math.Max(minColumn, Math.Min(maxColumn, detCoord.Y)), 0.0);
        }

        /// <summary>
        /// Implementation of method to reconstruct a ray from a specified detector location.
        /// </summary>
        /// <param name="detectorLocation">The location on the camera detector.</param>
        /// <returns>A <see cref="Vector3D"/> of the direction to the detector given pixel.</returns>
        public Vector3D PixelToAngle(Vector3D detectorLocation)
        {
            // The spinor is built on every call; callers converting many pixels can build it once
            // and use the overload that takes it.
            var bba = m_BiVectorAngle.GetRotation();
            return PixelToAngle(detectorLocation, bba);
        }

        /// <summary>
        /// Implementation of method to reconstruct a ray from a specifiec detector location, with our some fundamental
        /// computations having been done before the method call. Used to reconstruct a ray from a pixel location upon 
        /// intersection with the detector from a given ray direction.
        /// </summary>
        /// <remarks>This method is a duplicate of <see cref="PixelToAngle(Vector3D)"/>, except some operations are
        /// done before overloading the function.
        /// <para>The method uses a spinor generated from the <see cref="BiVectorAngle"/> property. This property gives
        /// the relationship between the camera axes and the telescope axes.</para>
        /// <para>The method is used in characterization of the instrument. The method is a field version of this 
        /// method.</para></remarks>
        /// <param name="detectorLocation">The location on the camera detector.</param>
        /// <param name="biVectorAngleSpinor">The spinor derived from the camera's angular bivector relationship 
        /// to the telescope.</param>
        /// <returns>A <see cref="Vector3D"/> of the direction to the detector given pixel.</returns>
        public Vector3D PixelToAngle(Vector3D detectorLocation, Spinor3D biVectorAngleSpinor)
        {
            BiVector3D inputAngle = Vector3D.AngleBetween(m_OptAxis, m_PrincipalCenter + detectorLocation);
            BiVector3D outputAngle = m_Optics.EntranceAngle(inputAngle);
            Vector3D outputRay = OpticLens.RotateVector(m_OptAxis, outputAngle);
            // RotateCCW turns the camera-axis ray into telescope axes. Only rotation is applied,
            // so the result is a direction with no lens offset.
            return biVectorAngleSpinor.RotateCCW(outputRay);
        }

        /// <summary>
        /// Method for reconstructing a camera's ray, or direction from an inputted detector pixel.
        /// </summary>
        /// <remarks>This method reconstructs a ray/direction from an inputted detector pixel. The returned value is
        /// a ray in the camera's coordinate system. The <see cref="PixelToAngle(Vector3D)"/> method gives the 
        /// same value but in the telescope's coordinate space.</remarks>
        /// <param name="detectorLocation">The detector pixel to use.</param>
        /// <returns>A <see cref="Vector3D"/> of the direction in the camera's coordinate system.</returns>
        public Vector3D PixelToCameraAngle(Vector3D detectorLocation)
        {
            BiVector3D inputAngle = Vector3D.AngleBetween(m_OptAxis, m_PrincipalCenter + detectorLocation);
            BiVector3D outputAngle = m_Optics.EntranceAngle(inputAngle);
            Vector3D outputRay = OpticLens.RotateVector(m_OptAxis, outputAngle);
            return outputRay;
        }

        /// <summary>
        /// Gets the position of the lens center relative to the rotation center of the telescope.
        /// </summary>
        /// <returns>A <see cref="Vector3D"/> of the lens position.</returns>
        public Vector3D LensPosition()
        {
            return m_VectorOffset;
        }

        /// <summary>
        /// Update the cache used for the computation of where within an image an object will project. Necessary for both
        /// <see cref="VectorOffset"/> and <see cref="BiVectorAngle"/> when changed.
        /// </summary>
        protected void UpdateCache()
        {
            // Both the mounting transform and the field of view depend on the rotation and offset,
            // so every setter of either must call this method. Pixel counts and the principal center
            // also refresh it; optics are read here but changing them does not refresh the cache.
            m_InstToOpt = new Matrix4D(Matrix4D.TransformType.ForwardFC, m_BiVectorAngle, m_VectorOffset);
            // The corners are pushed 1% beyond the sensor edges so the field of view is slightly
            // generous. AngleToPixel then does not reject rays at the very edge because of
            // rounding. For 2000 rows the margin is 20 pixels.
            var excessMargin = 0.01 * m_RowPixels;
            var excessColumnMargin = 0.01 * m_ColumnPixels;

            Vector3D[] corners =
            {
                new Vector3D(m_RowPixels + excessMargin, m_ColumnPixels + excessColumnMargin, 0),
                new Vector3D( - excessMargin, m_ColumnPixels + excessColumnMargin, 0),
                new Vector3D(m_RowPixels + excessMargin, - excessColumnMargin, 0),
                new Vector3D( - excessMargin, - excessColumnMargin, 0)
            };

            // NaN marks the first pass so the first corner always initialises the maximum.
            m_FieldOfView = double.NaN;

            foreach (Vector3D corner in corners)
            {
                // Determine the entrance angle, given a detector location.
                BiVector3D inputAngle = Vector3D.AngleBetween(m_OptAxis, m_PrincipalCenter + corner);

                // Determine the angle of the ray outside the lens that reaches this detector location.
                BiVector3D rayAngle = m_Optics.EntranceAngle(inputAngle);

                // The largest outside angle over the four corners bounds the field of view. This
                // assumes the extreme angle occurs at a corner of the enlarged sensor.
                if (double.IsNaN(m_FieldOfView) || rayAngle.Magnitude > m_FieldOfView)
                    m_FieldOfView = rayAngle.Magnitude;
            }
        }

        /// <summary>
        /// Calculates the field of view along the column direction from the center of the image.
        /// </summary>
        /// <param name="pixels">This number determines the width of the aperture in pixels.</param>
        /// <returns>The viewing angle along the columns direction.</returns>
        public virtual double ApertureWidth(int pixels)
        {

            // Half the pixel span over the focal distance in pixels gives the half angle. For
            // example, 1000 pixels at |Z| = 2000 gives 2 * atan(0.25), about 0.49 rad.
            return 2.0 * Math.Atan(0.5 * pixels / Math.Abs(m_PrincipalCenter.Z));
        }

        /// <summary>
        /// Calculates the field of view along the row direction from the center of the image.
        /// </summary>
        /// <param name="pixels">This number determines the height of the aperture in pixels.</param>
        /// <returns>The viewing angle along the rows direction.</returns>
        public virtual double ApertureHeight(int pixels)
        {

            // Rows and columns share one focal distance in pixels, so height uses the same formula
            // as width.
            return ApertureWidth(pixels);
        }

        /// <summary>
        /// Property that indicates if the camera system has low or no distortion.
        /// </summary>
        public bool LowDistortion
        {
            get
            {
                // Decentering information, if it is present and with an angle greater than some
                // associated tolerance will compensate as if there is distortion.
                var decenteringDistortion = !(Optics.DecenteringAngle.Magnitude < 1e-06);

                // If the lens distortion length is greater or equal to four (4) and the absolute value of the
                // element at index three exceeds some associated tolerance then there is distortion.
                var singleRadialDistortion = Optics.LensDistortion.Length >= 4
                    && Math.Abs(Optics.LensDistortion[3]) > 1e-06;

                // If the lens distorion length is greater or equal to six (6) and the absolute value of the
                // element at index five exceeds some associated tolerance then there is distortion.
                var twoRadialDistortion = Optics.LensDistortion.Length >= 6
                    && Math.Abs(Optics.LensDistortion[5]) > 1e-06;

                // If none of the conditions for distortion are met then the camera has low distortion.
                return decenteringDistortion == false
                       && singleRadialDistortion == false
                       && twoRadialDistortion == false;
            }
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (!(obj is RDCamera rhs))
                return false;
            if (!string.Equals(m_CameraPosition, rhs.m_CameraPosition))
                return false;
            if (!m_Optics.Equals(rhs.m_Optics))
                return false;
            // Pixel size is compared with a tolerance; two NaN pixel sizes, the default, count as
            // equal.
            if (!DoubleComparer.Equals(m_PixelSize, rhs.m_PixelSize, m_Epsilon))
                return false;
            if (m_ColumnPixels != rhs.m_ColumnPixels)
                return false;
            if (m_RowPixels != rhs.m_RowPixels)
                return false;
            if (!m_PrincipalCenter.Equals(rhs.m_PrincipalCenter))
                return false;
            if (!m_VectorOffset.Equals(rhs.m_VectorOffset))
                return false;
            if (!m_BiVectorAngle.Equals(rhs.m_BiVectorAngle))
                return false;

            // Every field matches, so the cameras are equal.
            return true;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // m_CameraPosition is null unless set, so it hashes to zero then.
            return (m_CameraPosition?.GetHashCode() ?? 0)
                + m_Optics.GetHashCode()
                + m_PixelSize.GetHashCode()
                + m_ColumnPixels.GetHashCode()
                + m_RowPixels.GetHashCode()
                + m_PrincipalCenter.GetHashCode()
                + m_VectorOffset.GetHashCode()
                + m_BiVectorAngle.GetHashCode();
        }
    }

}
