/*
 * Carries the instrument's reply to a polygonal panorama estimate as one PanoramaEstimation,
 * identified by function id 5 on interface 49. ToBinaryStream writes only the estimation, and
 * ParseBinaryStream reads it back. Parsing sets Parsed True on success, or sets it False and
 * rethrows on failure.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Types.Attributes;
using System.IO;
using System.ComponentModel;


namespace Brimeto.Sally.Panorama
{
	[ResponseAttribute]
	[DescriptionAttribute("Estimate time needed and the number of images in a polygonal panorama.")]
	public class EstimatePanoramaPolygonalFrame_Response : DeviceResponse<EstimatePanoramaPolygonalFrame_Response>
	{
		public const byte Id = 5;
		private PanoramaEstimation estimation;
		
		/// <summary>
		/// Starts with an empty estimation so that ToBinaryStream has an object to write even
		/// before anything is assigned or parsed.
		/// </summary>
		public EstimatePanoramaPolygonalFrame_Response()
		{
			this.estimation = new PanoramaEstimation();
		}
		
		public EstimatePanoramaPolygonalFrame_Response(PanoramaEstimation estimation)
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
				return "EstimatePanoramaPolygonalFrame";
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
		/// The estimation is the entire payload; nothing is written before or after it.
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
				// Globals.UnPack replaces the estimation field with the value read from the
				// stream, and Parsed becomes True only after that call returns.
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
