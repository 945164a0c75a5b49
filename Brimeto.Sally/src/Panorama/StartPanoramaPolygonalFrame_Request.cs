/*
 * Represents a request that starts a panorama bounded by a polygon, and converts it to and from a
 * binary payload. The payload order is resolution, vertices, overlap, then exposure mode. Up to
 * the overlap this matches the polygon estimate request, with the exposure mode added last. The
 * write and the parse depend on the same order, so neither can be changed alone. It reports
 * function id 2 and interface id 49, the same values as StartPanoramaPolygonalFrame_Response.
 * Progress is reported by separate events, of which PanoramaComplete_Event carries the image
 * count.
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
    [Description("Starts a panorama using the provided polygonal frame and resolution. Will be followed by Panorama Update events and a final Panorama Complete event.")]
    public class StartPanoramaPolygonalFrame_Request : DeviceRequest<StartPanoramaPolygonalFrame_Request>
    {
		/// <summary>
		/// Same number as StartPanoramaPolygonalFrame_Response, and unique among the panorama
		/// requests alongside it.
		/// </summary>
		public const Byte Id = 2;

        #region Parameter(s)
        private PanoramaResolution resolution;
        private TArray<SphericalAngle> vertices;
        private TU8 overlap;
        /// <summary>
        /// Exposure setting sent with the start request; the estimate requests have no such field.
        /// </summary>
        private ExposureMode exposureMode;
        #endregion

        #region Constructor(s)
        /// <summary>
        /// Sets the exposure mode to Auto explicitly. Every other field gets a fresh default
        /// object.
        /// </summary>
        public StartPanoramaPolygonalFrame_Request()
        {
            resolution = new PanoramaResolution();
            vertices = new TArray<SphericalAngle>();
            overlap = new TU8();
            exposureMode = ExposureMode.Auto;
        }

        /// <summary>
        /// Keeps the given objects as they are. Vertices and overlap must be non-null before
        /// ToBinaryStream runs.
        /// </summary>
        public StartPanoramaPolygonalFrame_Request(PanoramaResolution resolution, TArray<SphericalAngle> vertices, TU8 overlap, ExposureMode exposureMode)
        {
            this.resolution = resolution;
            this.vertices = vertices;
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

        [Description("The vertices of the polygon, ordered clockwise or counter clockwise")]
        public SphericalAngle[] Vertices
        {
            // Each read converts the stored TArray to a plain array by explicit cast, and the
            // setter casts back.
            get
            {
                return (SphericalAngle[])vertices;
            }
            set
            {
                vertices = (TArray<SphericalAngle>)value;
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
            get { return "StartPanoramaPolygonalFrame"; }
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
        /// Writes resolution, vertex array, overlap and exposure mode, in the order that
        /// ParseBinaryStream reads them.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<PanoramaResolution>(resolution, writer);
                vertices.ToBinaryStream(writer);
                ((DeviceValueType)this.Overlap).ToBinaryStream(writer);
                // Written last, after the fields it shares with the estimate request, and written
                // with the same enum writer as the resolution.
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
                // Replaces every field with values read in the write order.
                resolution = (PanoramaResolution)CalrivoSerializeRoot.ReadEnum<PanoramaResolution>(reader);
                Globals.UnPack(reader, out vertices);
                Globals.UnPack(reader, out overlap);
                // Read last, matching its position in ToBinaryStream.
                exposureMode = (ExposureMode)CalrivoSerializeRoot.ReadEnum<ExposureMode>(reader);
                // Complete only after all four fields were read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                // Records ParseError before rethrowing. Fields read before the failure already
                // hold their new values.
                Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
        #endregion
    }
}
