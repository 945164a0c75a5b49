using System.Linq;
using Brimeto.Oblerex.Geometry;

namespace Brimeto.Oblerex.Data.RawData
{
	/// <summary>
	/// Represents camera instrument as a projecting system (maps the instrument's coordinate space onto images)
	/// </summary>
	public class RDInstrument
	{
		private double m_InstrumentHeight;
		private Vector3D m_GroundPosition = Vector3D.Zero;
		private BiVector3D m_Orientation = BiVector3D.Zero;
		private Matrix4D m_InstrumentToWorld;
		private Matrix4D m_WorldToInstrument;
		private Spinor3D m_Rotation = new Spinor3D(double.NaN, BiVector3D.Invalid);

        /// <summary>
        /// default constructor, probably isn't too useful since it doesn't define
        /// any of the instrument parameters
        /// </summary>
        public RDInstrument()
        {
        }

		/// <summary>
		/// Constructs an instrument and initializes it with the specified parameters 
		/// </summary>
		/// <param name="groundMark">Ground position of the instrument</param>
		/// <param name="orientation">Orientation relative to the station axis</param>
		/// <param name="instrumentHeight">
		/// Height of the telescope's middle above the ground mark upon the reference body
		/// (known in the ground survey as the height of instrument, HI)
		/// </param>
		public RDInstrument(Vector3D groundMark, BiVector3D orientation, double instrumentHeight)
		{
			SetParameters(groundMark, orientation, instrumentHeight);
		}


		/// <summary>
		/// Instrument position
		/// </summary>
		public Vector3D Position
		{
			get { return m_GroundPosition; }
		}

		/// <summary>
		/// Orientation relative to the station axis
		/// </summary>
		public BiVector3D Orientation
		{
			get { return m_Orientation; }
		}

		/// <summary>
		/// Transformation matrix from instrument' coordinate space to the
		/// world coordinates (Cartesian ground space)
		/// </summary>
		public Matrix4D InstrumentToWorld
		{
			get { return m_InstrumentToWorld; }
		}

		/// <summary>
		/// Transformation matrix from world coordinates (Cartesian ground space) to
		/// instrument's own coordinate space
		/// </summary>
		public Matrix4D WorldToInstrument
		{
			get { return m_WorldToInstrument; }
		}

		/// <summary>
		/// Initialize instrument with the specified parameters 
		/// </summary>
		/// <param name="groundPosition">Ground position of the instrument</param>
		/// <param name="orientation">Orientation relative to the station axis</param>
		/// <param name="instrumentHeight">
		/// Height of the telescope's middle above the ground mark upon the reference body
		/// (known in the ground survey as the height of instrument, HI)
		/// </param>
		public void SetParameters(Vector3D groundPosition, BiVector3D orientation, double instrumentHeight)
		{
			m_GroundPosition = groundPosition;
			m_Orientation = orientation;
			m_InstrumentHeight = instrumentHeight;
			UpdateCache();
		}

		/// <summary>
		/// Image projection of the filed of view
		/// </summary>
		/// <param name="image">Image</param>
		/// <param name="inputRay">Desired ray (specified in the world coordinates)</param>
		/// <returns>
		/// Projected pixel in the source image if it belongs to the image window, Invalid otherwise.
		/// The returned position is relative to the source image.
		/// </returns>
		public Vector3D AngleToPixel(RDImage image, Vector3D inputRay)
		{
			if (m_WorldToInstrument == (Matrix4D)null)
			{
				return Vector3D.Invalid;
			}

			inputRay = m_WorldToInstrument.TransformVector(inputRay);
			return image.AngleToPixel(inputRay);
		}

		/// <summary>
		/// Image deprojection of the field of view
		/// </summary>
		/// <param name="image">Image</param>
		/// <param name="detectorLocation">Location of an image pixel (relative to the source image)</param>
		/// <param name="start">Output parameter, lens center position in world coordinates</param>
		/// <param name="direction">
		/// Output parameter, ray, specified in the world coordinates, directed from the central lens position
		/// towards the object shown at the image pixel.
		/// </param>
		public void PixelToAngle(RDImage image, Vector3D detectorLocation, out Vector3D start, out Vector3D direction)
		{
			if (m_InstrumentToWorld == (Matrix4D)null)
			{
				start = Vector3D.Invalid;
				direction = Vector3D.Invalid;
				return;
			}

			direction = image.PixelToAngle(detectorLocation);
			start = image.LensPosition();

			// Only the rotation is applied to the direction, not the translation, because a
			// direction has no position.
			direction = m_Rotation.RotateCCW(direction);
			start = m_InstrumentToWorld.TransformVector(start);
		}

        private void UpdateCache()
        {
            if (m_Orientation.IsValid && m_GroundPosition.IsValid && !double.IsNaN(m_InstrumentHeight))
            {
                // Orientation angles are set relative to the station axis
                // Any horisontal value means an angle above the station axis
                // Horisontal value for the station axis is zero

                m_Rotation = m_Orientation.GetRotation();

                //Update transform matices
                m_InstrumentToWorld = new Matrix4D(Matrix4D.TransformType.Normal, 1.0, m_Rotation, m_GroundPosition);

				// The translation is moved from the ground mark up by the instrument height along
				// the rotated Z axis, so the origin becomes the telescope center. For example, a
				// height of 1.5 on an untilted setup raises the origin by 1.5.
				var center = m_InstrumentToWorld.TransformVector(new Vector3D(0, 0, m_InstrumentHeight));
                m_InstrumentToWorld.TranslateX = center.X;
                m_InstrumentToWorld.TranslateY = center.Y;
                m_InstrumentToWorld.TranslateZ = center.Z;

                // The inverse is built from the raised center so it matches the adjusted forward
                // transform.
                m_WorldToInstrument = new Matrix4D(Matrix4D.TransformType.Inverse, 1.0, m_Rotation, center);
            }
            else
            {
				// A NaN height or an invalid position or orientation clears both transforms, and
				// the projection methods then return Invalid.
				m_WorldToInstrument = m_InstrumentToWorld = null;
			}
        }
	}
}
