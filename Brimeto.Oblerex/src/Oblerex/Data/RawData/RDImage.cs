using System;
using System.Linq;
using Brimeto.Oblerex.Geometry;
using DoubleComparer = Melvovex.TotalStation.Calc.Resection.DoubleComparer;

namespace Brimeto.Oblerex.Data.RawData
{
	/// <summary>
	/// Represents a single image captured by telescope and camera.
	/// </summary>
	/// <remarks>This class consolidates all parameters describing a specific image captured
	/// by telescope and camera: telescope position, viewing angle, camera settings.</remarks>
	public class RDImage
	{
        private const double m_Epsilon = 0.000000000001;
		private RDCamera m_Camera;
		private Vector3D m_TelescopePosition = Vector3D.Zero;
		private BiVector3D m_Orientation = BiVector3D.Zero;
		private int m_HeightPixels;
		private int m_WidthPixels;
		private int m_SourceRow;
		private int m_SourceColumn;
		private int m_SourceWidth;
		private int m_SourceHeight;

		private Matrix4D m_TelescopeToInstrument;
		private Matrix4D m_InstrumentToTelescope;
		private double m_RawHzCircleReading = Double.NaN;
		private double m_RawVtCircleReading = Double.NaN;
		private Spinor3D m_Rotation = new Spinor3D(double.NaN, BiVector3D.Invalid);
		private double m_CompressionWidth = 1.0;
		private double m_CompressionHeight = 1.0;

        /// <summary>
        /// default constructor, represents telescope position as invalid
        /// </summary>
        public RDImage()
        {
            // An invalid position makes UpdateCache leave the rotation and transforms unset, so
            // projections use the raw camera path.
            m_TelescopePosition = Vector3D.Invalid;
            m_Orientation = BiVector3D.Invalid;
            UpdateCache();
        }

		/// <summary>
		/// Constructs RDImage with the given parameters
		/// </summary>
		/// <param name="telescopePosition">Position of the instrument</param>
		/// <param name="orientation">horisontal orientation relative to the station axis</param>
		public RDImage(Vector3D telescopePosition, BiVector3D orientation)
		{
			m_TelescopePosition = telescopePosition;
			m_Orientation = orientation;
			UpdateCache();
		}

		/// <summary>
		/// Telescope position
		/// </summary>
		public Vector3D TelescopePosition
		{
			get { return m_TelescopePosition; }
		}

		/// <summary>
		/// Horisontal orientation relative to the station axis
		/// </summary>
		public BiVector3D Orientation
		{
			get { return m_Orientation; }
		}

		/// <summary>
		/// Rotation from the instrument' coordinate space to the ground space
		/// </summary>
		public Spinor3D Rotation
		{
			get { return m_Rotation; }
		}

		/// <summary>
		/// HZ circle reading of this image
		/// </summary>
		public double RawHzCircleReading
		{
			get { return m_RawHzCircleReading; }
		}

		/// <summary>
		/// VT circle reading of this image
		/// </summary>
		public double RawVtCircleReading
		{
			get { return m_RawVtCircleReading; }
		}

		/// <summary>
		/// Height of an image in pixels (defines camera resolution together with width)
		/// </summary>
		public int HeightPixels
		{
			get { return m_HeightPixels; }
			set 
			{ 
				m_HeightPixels = value; 
				UpdateCache(); 
			}
		}

		/// <summary>
		/// Width of an image in pixels (defines camera resolution together with height)
		/// </summary>
		public int WidthPixels
		{
			get { return m_WidthPixels; }
			set 
			{ 
				m_WidthPixels = value; 
				UpdateCache(); 
			}
		}

		/// <summary>
		/// Top row of an image window in the source image (for compressed images)
		/// </summary>
		public int SourceRow { get { return m_SourceRow; } set { m_SourceRow = value; } }

		/// <summary>
		/// Left column of an image window in the source image (for compressed images)
		/// </summary>
		public int SourceColumn { get { return m_SourceColumn; } set { m_SourceColumn = value; } }

		/// <summary>
		/// Width in pixels of an image window of the source image (for compressed images)
		/// </summary>
		public int SourceWidth
		{
			get { return m_SourceWidth; }
			set 
			{ 
				m_SourceWidth = value; 
				UpdateCache(); 
			}
		}

		/// <summary>
		/// Height in pixels of an image window of the source image (for compressed images)
		/// </summary>
		public int SourceHeight
		{
			get { return m_SourceHeight; }
			set 
			{ 
				m_SourceHeight = value; 
				UpdateCache(); 
			}
		}

		/// <summary>
		/// Represents relation between instrument's coordinate space and pixels in the source image
		/// </summary>
		public RDCamera Camera
		{
			get { return m_Camera; }
			set { m_Camera = value; }
		}

		/// <summary>
		/// Complete horizontal angle of view of the camera in this image
		/// </summary>
		public double HzAperture
		{
			get { return Camera == null ? Double.NaN : Camera.ApertureWidth(m_SourceWidth); }
		}

		/// <summary>
		/// Complete vertical angle of view of the camera in this image
		/// </summary>
		public double VtAperture
		{
			get { return Camera == null ? Double.NaN : Camera.ApertureHeight(m_SourceHeight); }
		}

		/// <summary>
		/// Image projection of the filed of view
		/// </summary>
		/// <param name="inputRay">Desired ray (specified in the instrument's coordinate space)</param>
		/// <returns>Projected pixel in the source image if it belongs to the image window,
		/// Invalid otherwise. </returns>
		public Vector3D AngleToPixel(Vector3D inputRay)
		{
			Vector3D sourcePixel;
			// Without a telescope transform the ray goes to the camera unchanged.
			if (m_InstrumentToTelescope != (Matrix4D)null)
			{
				sourcePixel = Camera.AngleToPixel(m_InstrumentToTelescope.TransformVector(inputRay));
			}
			else
			{
				// In the beginning code supported only a raw image and no telescope position / orientation. Hence this condition.
				sourcePixel = Camera.AngleToPixel(inputRay);
			}

			// This converts a source-image pixel to the image window: subtract the window origin,
			// then divide by the compression. For example, source row 1100 with SourceRow 100 and
			// compression 2 gives row 500. An invalid source pixel stays invalid only if its
			// components are NaN.
			return new Vector3D(
				(sourcePixel.X - m_SourceRow) / m_CompressionHeight,
				(sourcePixel.Y - m_SourceColumn) / m_CompressionWidth, 0);
		}

        /// <summary>
        /// Image projection of the field of view
        /// </summary>
        /// <param name="inputRay">Desired ray (specified in the instrument's coordinate space)</param>
        /// <returns>Projected pixel, which can be outside of the image window Invalid otherwise. </returns>
        public Vector3D AngleToPixelExtrapolated(Vector3D inputRay)
        {
            Vector3D sourcePixel;
            if (m_InstrumentToTelescope != (Matrix4D)null)
            {
                sourcePixel = Camera.AngleToPixelExtrapolated(m_InstrumentToTelescope.TransformVector(inputRay));
            }
            else
            {
                // In the beginning code supported only a raw image and no telescope position / orientation. Hence this condition.
                sourcePixel = Camera.AngleToPixelExtrapolated(inputRay);
            }

            return new Vector3D(
                (sourcePixel.X - m_SourceRow) / m_CompressionHeight,
                (sourcePixel.Y - m_SourceColumn) / m_CompressionWidth, 0);
        }

		/// <summary>
		/// Image deprojection of the field of view
		/// </summary>
		/// <param name="detectorLocation">Location of an image pixel</param>
		/// <returns>Ray, specified in the instrument's coordinate space, directed from the central lens
		/// position towards the object shown at the image pixel.</returns>
		public Vector3D PixelToAngle(Vector3D detectorLocation)
		{
            // Pixels are given in terms of the transformed image window, so we
            // must convert them to pixels in the source image. 
            detectorLocation = new Vector3D(
                detectorLocation.X * m_CompressionHeight + m_SourceRow,
                detectorLocation.Y * m_CompressionWidth + m_SourceColumn, 0);
            
            // Some cameras don't have rotation defined, in this case we'll return a ray
			// in the lens' coordinate space
            if (m_Rotation.IsValid)
                return m_Rotation.RotateCCW(Camera.PixelToAngle(detectorLocation));

			return Camera.PixelToAngle(detectorLocation);
		}

		/// <summary>
		/// Finds position of the center of the camera lens in the instrument's coordinate space
		/// </summary>
		/// <returns>Lens position.</returns>
		public Vector3D LensPosition()
		{
			if (m_TelescopeToInstrument != (Matrix4D)null)
				return m_TelescopeToInstrument.TransformVector(Camera.LensPosition());
			
			// Some cameras don't have a rotation defined, we'll just return instrument space coordinates.
			return Camera.LensPosition();
		}

		/// <summary>
		/// Computes rotation to the coordinate system with the origin in the center of the lens
		/// and axes parallel with the specified horisontal and vertical axes.
		/// </summary>
		/// <param name="hzCircle">Horisontal rotation angle</param>
		/// <param name="vtCircle">Vertival rotation angle</param>
		/// <returns>Rotation to the new coordinate system</returns>
		public static Spinor3D HzAndVtCircleRotation(double hzCircle, double vtCircle)
		{
			if (!Double.IsNaN(vtCircle) && !Double.IsNaN(hzCircle))
			{
				// The vertical reading is measured from the zenith, so PI/2 - vt tilts about X
				// from level. The horizontal reading turns about Z with the opposite sign.
				var v = new BiVector3D(Math.PI / 2.0 - vtCircle, 0, 0);
				var vOb = v.GetRotation();
				var h = new BiVector3D(0, 0, -hzCircle);
				var hOb = h.GetRotation();
				// Spinor composition order matters: the vertical rotation is combined with the
				// horizontal one in this order, and swapping them gives a different orientation.
				return vOb & hOb;
			}

			// If either reading is NaN the rotation is all-NaN, which disables the telescope
			// transforms.
			return new Spinor3D(Double.NaN, Double.NaN, Double.NaN, Double.NaN);
		}

		/// <summary>
		/// Set orientation angles relative to the station axis
		/// </summary>
		/// <param name="hzCircle">HZ circle reading</param>
		/// <param name="vtCircle">VT circle reading</param>
		public void SetHzAndVtCircleRotation(double hzCircle, double vtCircle)
		{
			m_RawHzCircleReading = hzCircle;
			m_RawVtCircleReading = vtCircle;
			// Circle readings give pure rotation about the instrument origin, so any earlier
			// position is discarded.
			m_TelescopePosition = Vector3D.Zero;
			m_Rotation = HzAndVtCircleRotation(hzCircle, vtCircle);
			UpdateTransformations();
		}

		private void UpdateCache()
		{
            // Both values must be valid, otherwise the all-NaN rotation leaves the image in raw
            // camera space.
            if (m_Orientation.IsValid && m_TelescopePosition.IsValid)
            {
                // Make sure the data makes sense
                m_Rotation = m_Orientation.GetRotation();
            }
            else
            {
                m_Rotation = new Spinor3D(Double.NaN, Double.NaN, Double.NaN, Double.NaN);
            }

            UpdateTransformations();
		}

        private void UpdateTransformations()
        {
            if (m_Rotation.IsValid)
            {
                //Update orientation
                m_Orientation = m_Rotation.GetAngle();

                m_TelescopeToInstrument = new Matrix4D(Matrix4D.TransformType.Normal, 1.0, m_Rotation, m_TelescopePosition);
                m_InstrumentToTelescope = new Matrix4D(Matrix4D.TransformType.Inverse, 1.0, m_Rotation, m_TelescopePosition);
            }
            else
            {
                //Update orientation
                m_Orientation = BiVector3D.Invalid;

                m_TelescopeToInstrument = m_InstrumentToTelescope = null;
            }
            // These run on every path. While WidthPixels or HeightPixels is zero the result is
            // NaN, or infinity if the source size is nonzero, and every pixel mapping is poisoned
            // until both sizes are set.
            m_CompressionWidth = SourceWidth / (double)WidthPixels;
            m_CompressionHeight = SourceHeight / (double)HeightPixels;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            if (!(obj is RDImage rdImage))
                return false;

            if (!DoubleComparer.Equals(m_RawHzCircleReading, rdImage.m_RawHzCircleReading, m_Epsilon))
                return false;
            if (!DoubleComparer.Equals(m_RawVtCircleReading, rdImage.m_RawVtCircleReading, m_Epsilon))
                return false;
            if (m_HeightPixels != rdImage.m_HeightPixels)
                return false;
            if (m_WidthPixels != rdImage.m_WidthPixels)
                return false;
            if (m_SourceRow != rdImage.m_SourceRow)
                return false;
            if (m_SourceColumn != rdImage.m_SourceColumn)
                return false;
            if (m_SourceWidth != rdImage.m_SourceWidth)
                return false;
            if (m_SourceHeight != rdImage.m_SourceHeight)
                return false;

            // base.Equals is reference equality, so only the same instance compares equal despite
            // the field checks.
            return base.Equals(rdImage);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return base.GetHashCode()
                + m_RawHzCircleReading.GetHashCode()
                + m_RawVtCircleReading.GetHashCode()
                + m_HeightPixels.GetHashCode()
                + m_WidthPixels.GetHashCode()
                + m_SourceRow.GetHashCode()
                + m_SourceColumn.GetHashCode()
                + m_SourceWidth.GetHashCode()
                + m_SourceHeight.GetHashCode();
        }

	}
}
