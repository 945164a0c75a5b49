/*
 * Represents a request that starts a panorama bounded by a rectangle given by two spherical-angle
 * corners, and converts it to and from a binary payload. The payload order is resolution,
 * upper-left corner, lower-right corner, overlap, exposure mode. This is the rectangular estimate
 * request's layout with the exposure mode appended. The write and the parse follow that order step
 * by step, so changing one requires the same change in the other. It reports function id 1 and
 * interface id 49, the same values as StartPanoramaRectangularFrame_Response.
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
    [Description("Starts a panorama using the provided rectangular frame and resolution. Will be followed by Panorama Update events and a final Panorama Complete event.")]
    public class StartPanoramaRectangularFrame_Request : DeviceRequest<StartPanoramaRectangularFrame_Request>
    {
		/// <summary>
		/// Same as StartPanoramaRectangularFrame_Response.Id; no other panorama request alongside
		/// it uses 1.
		/// </summary>
		public const Byte Id = 1;

        #region Parameter(s)
        private PanoramaResolution resolution;
        /// <summary>
        /// The two corners alone define the frame. This class stores them as given and does not
        /// relate them to each other.
        /// </summary>
        private SphericalAngle upperLeftCorner;
        private SphericalAngle lowerRightCorner;
        private TU8 overlap;
        /// <summary>
        /// Exposure setting sent only with start requests; the estimate requests do not carry it.
        /// </summary>
        private ExposureMode exposureMode;
        #endregion

        #region Constructor(s)
        /// <summary>
        /// Sets the exposure mode to Auto explicitly. Each other field receives a fresh default
        /// object, so serialization works at once.
        /// </summary>
        public StartPanoramaRectangularFrame_Request()
        {
            resolution = new PanoramaResolution();
            upperLeftCorner = new SphericalAngle();
            lowerRightCorner = new SphericalAngle();
			overlap = new TU8();
            exposureMode = ExposureMode.Auto;
        }

        /// <summary>
        /// Stores the arguments without copying. Corners and overlap must be non-null before
        /// ToBinaryStream, which calls them.
        /// </summary>
        public StartPanoramaRectangularFrame_Request(PanoramaResolution resolution, SphericalAngle upperLeftCorner, SphericalAngle lowerRightCorner, TU8 overlap, ExposureMode exposureMode)
        {
            this.resolution = resolution;
            this.upperLeftCorner = upperLeftCorner;
            this.lowerRightCorner = lowerRightCorner;
            this.overlap = overlap;
            this.exposureMode = exposureMode;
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

        [Description("The exposure mode of the panorama")]
        public ExposureMode ExposureMode
        {
            get
            {
                return exposureMode;
            }
            set
            {
                exposureMode = value;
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
            get { return "StartPanoramaRectangularFrame"; }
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
        /// Five writes in wire order: resolution, upper-left corner, lower-right corner, overlap,
        /// exposure mode.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<PanoramaResolution>(resolution, writer);
                // Each corner writes itself. Exchanging these two calls would make a receiver swap
                // the corners.
                this.UpperLeftCorner.ToBinaryStream(writer);
				this.LowerRightCorner.ToBinaryStream(writer);
				((DeviceValueType)this.Overlap).ToBinaryStream(writer);
                // Appended last, after the fields that match the rectangular estimate request.
                CalrivoSerializeRoot.WriteEnum<ExposureMode>(exposureMode, writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // Reads the fields back in the write order, replacing the current values.
                resolution = (PanoramaResolution)CalrivoSerializeRoot.ReadEnum<PanoramaResolution>(reader);
                Globals.UnPack(reader, out upperLeftCorner);
				Globals.UnPack(reader, out lowerRightCorner);
				Globals.UnPack(reader, out overlap);
                // Last field, matching its position in ToBinaryStream.
                exposureMode = (ExposureMode)CalrivoSerializeRoot.ReadEnum<ExposureMode>(reader);
                // Set only after all five fields were read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                // Records ParseError before rethrowing. Fields read before the failing step
                // already hold their new values.
                Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
        #endregion
    }
}
