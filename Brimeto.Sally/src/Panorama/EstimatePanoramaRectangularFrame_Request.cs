/*
 * Represents a request for an estimate of a panorama bounded by a rectangle given by two
 * spherical-angle corners, and converts it to and from a binary payload. The payload carries
 * resolution, upper-left corner, lower-right corner and overlap, written and parsed in that exact
 * order. The order of these steps is the wire layout, so both serialization methods must change
 * together. The request carries function id 4 and interface id 49.
 * EstimatePanoramaRectangularFrame_Response uses the same id and function name for the reply.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Core;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.InstrumentManager;

namespace Brimeto.Sally.Panorama
{
	[Request]
    [Description("Estimate time needed and the number of images in a rectangular panorama.")]
    public class EstimatePanoramaRectangularFrame_Request : DeviceRequest<EstimatePanoramaRectangularFrame_Request>
    {
		/// <summary>
		/// Shared with EstimatePanoramaRectangularFrame_Response, which also returns 4 from
		/// Func_Id.
		/// </summary>
		public const Byte Id = 4;

        #region Parameter(s)
        private PanoramaResolution resolution;
        /// <summary>
        /// The two corners alone define the frame. This class stores them as given and imposes no
        /// relation between them.
        /// </summary>
        private SphericalAngle upperLeftCorner;
        private SphericalAngle lowerRightCorner;
        private TU8 overlap;
        #endregion

        #region Constructor(s)
        /// <summary>
        /// Creates a fresh default object for every field, so serialization works before any
        /// property is assigned.
        /// </summary>
        public EstimatePanoramaRectangularFrame_Request()
        {
            resolution = new PanoramaResolution();
            upperLeftCorner = new SphericalAngle();
            lowerRightCorner = new SphericalAngle();
            overlap = new TU8();
        }

        /// <summary>
        /// Stores the arguments without copying them. Both corners and the overlap must be non-null
        /// before ToBinaryStream, which calls methods on them.
        /// </summary>
        public EstimatePanoramaRectangularFrame_Request(PanoramaResolution resolution, SphericalAngle upperLeftCorner, SphericalAngle lowerRightCorner, TU8 overlap)
        {
            this.resolution = resolution;
            this.upperLeftCorner = upperLeftCorner;
            this.lowerRightCorner = lowerRightCorner;
            this.overlap = overlap;
        }
		#endregion

        #region public Properties

        [Description("The resolution in radian per pixel")]
        public PanoramaResolution Resolution
        {
            get
            {
                return resolution;
            }
            set
            {
                resolution = value;
            }
        }

        [Description("The upper left corner of the rectangular frame")]
        public SphericalAngle UpperLeftCorner
        {
            get
            {
                return upperLeftCorner;
            }
            set
            {
                upperLeftCorner = value;
            }
        }

        [Description("The lower right corner of the rectangular frame")]
        public SphericalAngle LowerRightCorner
        {
            get
            {
                return lowerRightCorner;
            }
            set
            {
                lowerRightCorner = value;
            }
        }

        [Description("Specifies the image overlap. [0 - 100]")]
        public TU8 Overlap
        {
            get
            {
                return overlap;
            }
            set
            {
                overlap = value;
            }
        }


        [DefaultValue(false)]
        public override Boolean IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override Byte Func_Id
        {
            get { return Id; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "EstimatePanoramaRectangularFrame"; }
        }

        [Browsable(false)]
		public override Byte Func_InterfaceId
        {
			get { return 49; }
		}
		[Browsable(false)]
		public override TU16 DefaultTimeOut
        {
			get { return 0; }
		}
		
		
		#endregion
       #region Serialization

        /// <summary>
        /// Field order on the wire: resolution, upper-left corner, lower-right corner, overlap.
        /// ParseBinaryStream reads in this order.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<PanoramaResolution>(resolution, writer);
                // Each corner serializes itself. Swapping the two corner writes would make a
                // receiver take the lower-right corner as the upper-left.
                this.UpperLeftCorner.ToBinaryStream(writer);
				this.LowerRightCorner.ToBinaryStream(writer);
                ((DeviceValueType)this.Overlap).ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                // Rethrows unchanged; no status is set for a failed write, and the bytes already
                // written remain in the writer.
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // Reads resolution first, then each corner and the overlap in the write order,
                // replacing the current values.
                resolution = (PanoramaResolution)CalrivoSerializeRoot.ReadEnum<PanoramaResolution>(reader);
                Globals.UnPack(reader, out upperLeftCorner);
				Globals.UnPack(reader, out lowerRightCorner);
                Globals.UnPack(reader, out overlap);
                // Reached only when all four fields were read without an exception.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                // Marks the message as failed before rethrowing. Fields read before the failure
                // keep their new values.
                Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
        #endregion
    }
}
