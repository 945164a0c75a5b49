/*
 * Defines the reply to starting a planar panorama, function id 6 on interface 49, which names the
 * panorama header file and the FileArea that holds it. ToBinaryStream writes the name followed by
 * the area enum, and ParseBinaryStream reads them back in that order. Parsing sets Parsed True on
 * success, or sets it False and rethrows on failure.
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
	[ResponseAttribute]
	[DescriptionAttribute("Starts a panorama using the provided planarl frame and resolution. Will be followed by Panorama Update events and a final Panorama Complete event.")]
	public class StartPanoramaPlanarFrame_Response : DeviceResponse<StartPanoramaPlanarFrame_Response>
	{
		public const byte Id = 6;
		private TStringA panoramaHeaderFileName;
		private FileArea panoramaHeaderFileArea;
		
		/// <summary>
		/// Creates an empty name and a default FileArea so that the response can be written before
		/// any values are set.
		/// </summary>
		public StartPanoramaPlanarFrame_Response()
		{
			this.panoramaHeaderFileName = new TStringA();
			this.panoramaHeaderFileArea = new FileArea();
		}
		
		public StartPanoramaPlanarFrame_Response(TStringA panoramaHeaderFileName, FileArea panoramaHeaderFileArea)
		{
			this.panoramaHeaderFileName = panoramaHeaderFileName;
			this.panoramaHeaderFileArea = panoramaHeaderFileArea;
		}
		
	[DescriptionAttribute("The FileName of the PanoramaHeaderFile")]
		public TStringA PanoramaHeaderFileName
		{
			get
			{
				return this.panoramaHeaderFileName;
			}
			set
			{
				this.panoramaHeaderFileName = value;
			}
		}
		
	[DescriptionAttribute("The FileArea of the PanoramaHeaderFile")]
		public FileArea PanoramaHeaderFileArea
		{
			get
			{
				return this.panoramaHeaderFileArea;
			}
			set
			{
				this.panoramaHeaderFileArea = value;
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
		/// The file name is written by TStringA's own serialization and the area through WriteEnum.
		/// Swapping these two lines would break ParseBinaryStream.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.panoramaHeaderFileName.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<FileArea>(PanoramaHeaderFileArea, writer);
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
				// The name must be unpacked first because the area enum follows it in the stream.
				Globals.UnPack<TStringA>( reader, out this.panoramaHeaderFileName );
				this.panoramaHeaderFileArea = ( FileArea ) CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
				this.Parsed = ParsedStatus.True;
			}
			catch ( Exception e )
			{
				// A failed read marks the response as unparsed and rethrows, so callers see the
				// original exception.
				this.Parsed = ParsedStatus.False;
				throw;
			}
		}
	}
}
