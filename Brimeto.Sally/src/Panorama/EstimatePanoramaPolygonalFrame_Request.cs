/*
 * Represents a request for an estimate of a panorama bounded by a polygon, and converts it to and
 * from a binary payload. The resolution, vertex list and overlap can be set through either
 * constructor or through the properties. Only ToBinaryStream and ParseBinaryStream touch a stream,
 * and both use one fixed field order: resolution, vertices, overlap. A change to one of these
 * methods must be mirrored in the other. The overrides report function id 5 and interface id 49.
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
    [Description("Estimate time needed and the number of images in a polygonal panorama.")]
    public class EstimatePanoramaPolygonalFrame_Request : DeviceRequest<EstimatePanoramaPolygonalFrame_Request>
    {
		/// <summary>
		/// Function number of this request, returned by Func_Id. The other panorama requests
		/// alongside it each use a different number.
		/// </summary>
		public const Byte Id = 5;

        #region Parameter(s)
        private PanoramaResolution resolution;
        private TArray<SphericalAngle> vertices;
        private TU8 overlap;
        #endregion

        #region Constructor(s)
        /// <summary>
        /// Gives each field a fresh default object, so a request built this way can be serialized
        /// before any property is set.
        /// </summary>
        public EstimatePanoramaPolygonalFrame_Request()
        {
            resolution = new PanoramaResolution();
            vertices = new TArray<SphericalAngle>();
            overlap = new TU8();
        }

        /// <summary>
        /// Keeps the given objects as they are, without copying or checking them. Vertices and
        /// overlap must be non-null before ToBinaryStream runs, because that method calls into
        /// both.
        /// </summary>
        public EstimatePanoramaPolygonalFrame_Request(PanoramaResolution resolution, TArray<SphericalAngle> vertices, TU8 overlap)
        {
            this.resolution = resolution;
            this.vertices = vertices;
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

        [Description("The vertices of the polygon, ordered clockwise or counter clockwise")]
        public SphericalAngle[] Vertices
        {
            // Converts the stored TArray to a plain array by explicit cast on every read; the
            // setter casts in the other direction.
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
            get { return "EstimatePanoramaPolygonalFrame"; }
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
        /// Writes the resolution with the shared enum writer, then the vertex array, then the
        /// overlap. This order is the wire layout that ParseBinaryStream reads back.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<PanoramaResolution>(resolution, writer);
                vertices.ToBinaryStream(writer);
                ((DeviceValueType)this.Overlap).ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                // Rethrows the original exception. Unlike parsing, no status is recorded, and any
                // bytes written before the failure stay in the writer.
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // Reads in the same order the write uses and overwrites the current field values.
                resolution = (PanoramaResolution)CalrivoSerializeRoot.ReadEnum<PanoramaResolution>(reader);
                Globals.UnPack(reader, out vertices);
                Globals.UnPack(reader, out overlap);
                // Complete is set only after all three fields have been read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                // A failure sets ParseError before rethrowing. Fields read before the failing step
                // already hold their new values, so the object may be left partly overwritten.
                Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
        #endregion
    }
}
