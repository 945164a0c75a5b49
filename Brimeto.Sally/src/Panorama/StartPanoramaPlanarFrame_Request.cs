/*
 * Defines the request that starts a planar panorama, function id 6 on interface 49. It holds the
 * same resolution, vertices and overlap as the planar estimate request and adds an exposure mode,
 * which is serialized last. ToBinaryStream and ParseBinaryStream walk the four fields in the same
 * order. Parsing sets Parsed True on success, or sets it False and rethrows on failure.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Types.Attributes;
using System.IO;
using Brimeto.Sally.InstrumentManager;
using System.ComponentModel;
using Brimeto.Core.FileTransfer;


namespace Brimeto.Sally.Panorama
{
	[RequestAttribute]
	[DescriptionAttribute("Starts a panorama using the provided planarl frame and resolution. Will be followed by Panorama Update events and a final Panorama Complete event.")]
	public class StartPanoramaPlanarFrame_Request : DeviceRequest<StartPanoramaPlanarFrame_Request>
	{
		public const byte Id = 6;
		private PanoramaResolution resolution;
		private TArray<SphericalAngle> vertices;
		private TU8 overlap;
		private ExposureMode exposureMode;
		
		/// <summary>
		/// Defaults are low resolution, no vertices, a new overlap value and automatic exposure,
		/// which gives a request that can be written to a stream as it is.
		/// </summary>
		public StartPanoramaPlanarFrame_Request()
		{
			this.resolution = PanoramaResolution.PanoramaResolutionLow;
			this.vertices = new TArray<SphericalAngle>();
			this.overlap = new TU8();
			this.exposureMode = ExposureMode.Auto;
		}
		
		public StartPanoramaPlanarFrame_Request(PanoramaResolution resolution, TArray<SphericalAngle> vertices, TU8 overlap, ExposureMode exposureMode)
		{
			this.resolution = resolution;
			this.vertices = vertices;
			this.overlap = overlap;
			this.exposureMode = exposureMode;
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
		
	[DescriptionAttribute("")]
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
		
	[DescriptionAttribute("The exposure mode of the panorama")]
		public ExposureMode ExposureMode
		{
			get
			{
				return this.exposureMode;
			}
			set
			{
				this.exposureMode = value;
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
				return "StartPanoramaPlanarFrame";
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
		/// The wire order is resolution, vertices, overlap, then exposure mode. The first three
		/// match the planar estimate request, and the exposure enum is appended after them.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<PanoramaResolution>(Resolution, writer);
				this.vertices.ToBinaryStream(writer);
				this.overlap.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<ExposureMode>(ExposureMode, writer);
			}
			catch ( Exception e )
			{
				throw;
			}
		}
		
		/// <summary>
		/// Must mirror ToBinaryStream exactly; reading the exposure mode before the overlap, for
		/// example, would misalign every later field.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				this.resolution = ( Panorama.PanoramaResolution ) CalrivoSerializeRoot.ReadEnum<PanoramaResolution>(reader);
				Globals.UnPack<TArray<InstrumentManager.SphericalAngle>>( reader, out this.vertices );
				Globals.UnPack<TU8>( reader, out this.overlap );
				this.exposureMode = ( Brimeto.Sally.Panorama.ExposureMode ) CalrivoSerializeRoot.ReadEnum<ExposureMode>(reader);
				this.Parsed = ParsedStatus.True;
			}
			catch ( Exception e )
			{
				// Any failed read leaves Parsed False, and the original exception is then rethrown
				// with its stack trace.
				this.Parsed = ParsedStatus.False;
				throw;
			}
		}
	}
}
