/*
 * Defines the request and response for estimating a planar panorama, and both use function id 7 on
 * interface 49. The request writes its resolution, vertex array and overlap to the stream in that
 * order, and its ParseBinaryStream reads them back in the same order. The response carries only a
 * PanoramaEstimation. Each ParseBinaryStream sets Parsed True after the last field, or sets it
 * False and rethrows when any read throws.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Types.Attributes;
using System.IO;
using Brimeto.Sally.InstrumentManager;
using System.ComponentModel;


namespace Brimeto.Sally.Panorama
{
	[RequestAttribute]
	[DescriptionAttribute("Estimate time needed and the number of images in a planar panorama.")]
	public class EstimatePanoramaPlanarFrame_Request : DeviceRequest<EstimatePanoramaPlanarFrame_Request>
	{
		/// <summary>
		/// Same value as EstimatePanoramaPlanarFrame_Response.Id; Func_Id returns it alongside
		/// interface id 49.
		/// </summary>
		public const byte Id = 7;
		private PanoramaResolution resolution;
		private TArray<SphericalAngle> vertices;
		private TU8 overlap;
		
		/// <summary>
		/// Defaults are low resolution, an empty vertex list and a new overlap value, so the
		/// request can be serialized without setting anything first.
		/// </summary>
		public EstimatePanoramaPlanarFrame_Request()
		{
			this.resolution = PanoramaResolution.PanoramaResolutionLow;
			this.vertices = new TArray<SphericalAngle>();
			this.overlap = new TU8();
		}
		
		public EstimatePanoramaPlanarFrame_Request(PanoramaResolution resolution, TArray<SphericalAngle> vertices, TU8 overlap)
		{
			this.resolution = resolution;
			this.vertices = vertices;
			this.overlap = overlap;
		}
		
	[DescriptionAttribute("The resolution in radian per pixel")]
		public PanoramaResolution Resolution
		{
			get
			{
				return this.resolution;
			}
			set
			{
				this.resolution = value;
			}
		}
		
	[DescriptionAttribute("The vertices of the polygon, ordered clockwise or counter clockwise")]
		public SphericalAngle[] Vertices
		{
			get
			{
				return this.vertices;
			}
			set
			{
				this.vertices = value;
			}
		}
		
	[DescriptionAttribute("Specifies the image overlap. [0 - 100]")]
		public TU8 Overlap
		{
			get
			{
				return this.overlap;
			}
			set
			{
				this.overlap = value;
			}
		}
		[DefaultValueAttribute(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		[BrowsableAttribute(false)]
		public override System.Byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		[BrowsableAttribute(false)]
		public override System.String Func_Name
		{
			get
			{
				return "EstimatePanoramaPlanarFrame";
			}
		}
		[BrowsableAttribute(false)]
		public override System.Byte Func_InterfaceId
		{
			get
			{
				return 49;
			}
		}
		[BrowsableAttribute(false)]
		public override TU16 DefaultTimeOut {
			get {
				return new TU16(0);
			}
		}
		
		/// <summary>
		/// This field order is the wire format: the resolution enum, then the vertex array, then
		/// the overlap value. ParseBinaryStream must read the fields in exactly this order.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<PanoramaResolution>(Resolution, writer);
				this.vertices.ToBinaryStream(writer);
				this.overlap.ToBinaryStream(writer);
			}
			catch ( Exception e )
			{
				throw;
			}
		}
		
		/// <summary>
		/// Reads the fields in the same order that ToBinaryStream writes them. If the stream is
		/// short or malformed, a read throws, Parsed becomes False and the exception propagates to
		/// the caller.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				this.resolution = ( Panorama.PanoramaResolution ) CalrivoSerializeRoot.ReadEnum<PanoramaResolution>(reader);
				Globals.UnPack<TArray<InstrumentManager.SphericalAngle>>( reader, out this.vertices );
				Globals.UnPack<TU8>( reader, out this.overlap );
				this.Parsed = ParsedStatus.True;
			}
			catch ( Exception e )
			{
				this.Parsed = ParsedStatus.False;
				throw;
			}
		}
	}
	[ResponseAttribute]
	[DescriptionAttribute("Estimate time needed and the number of images in a planar panorama.")]
	public class EstimatePanoramaPlanarFrame_Response : DeviceResponse<EstimatePanoramaPlanarFrame_Response>
	{
		/// <summary>
		/// Uses the same function id as the request above, which marks this class as its reply.
		/// </summary>
		public const byte Id = 7;
		private PanoramaEstimation estimation;
		
		public EstimatePanoramaPlanarFrame_Response()
		{
			this.estimation = new PanoramaEstimation();
		}
		
		public EstimatePanoramaPlanarFrame_Response(PanoramaEstimation estimation)
		{
			this.estimation = estimation;
		}
		
	[DescriptionAttribute("The estimation of the specified Panorama")]
		public PanoramaEstimation Estimation
		{
			get
			{
				return this.estimation;
			}
			set
			{
				this.estimation = value;
			}
		}
		[DefaultValueAttribute(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		[BrowsableAttribute(false)]
		public override System.Byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		[BrowsableAttribute(false)]
		public override System.String Func_Name
		{
			get
			{
				return "EstimatePanoramaPlanarFrame";
			}
		}
		[BrowsableAttribute(false)]
		public override System.Byte Func_InterfaceId
		{
			get
			{
				return 49;
			}
		}
		[BrowsableAttribute(false)]
		public override TU16 DefaultTimeOut {
			get {
				return new TU16(0);
			}
		}
		
		/// <summary>
		/// Writes only the estimation, the same layout that EstimatePanoramaPolygonalFrame_Response
		/// uses.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.estimation.ToBinaryStream(writer);
			}
			catch ( Exception e )
			{
				throw;
			}
		}
		
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<PanoramaEstimation>( reader, out this.estimation );
				this.Parsed = ParsedStatus.True;
			}
			catch ( Exception e )
			{
				this.Parsed = ParsedStatus.False;
				throw;
			}
		}
	}
}
