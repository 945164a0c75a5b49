/*
 * Request and response for reading instrument identity, both with Id 20 and Func_InterfaceId 255.
 * The request has an empty body. The response carries the firmware version, instrument name, model
 * name, model number and serial number. ToBinaryStream writes these five fields in that order, and
 * ParseBinaryStream unpacks them in the same order, so adding or moving a field means changing
 * both methods together.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor 
{
	//GetInstrumentInfo declarations
	[Request()]
	[Description("Retreive instrument information.")]
	public class GetInstrumentInfo_Request : DeviceRequest<GetInstrumentInfo_Request> 
	{
		/// <summary>
		/// Equal to Func_Id and to the Id of GetInstrumentInfo_Response.
		/// </summary>
		public const byte Id = 20;


	
		public GetInstrumentInfo_Request()
		{
		}







		#region DeviceRequest<GetInstrumentInfo_Request> Members

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 20; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "GetInstrumentInfo"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 255; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return 3; }
		}

		#endregion

		#region DeviceValueType Members
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
	
		/// <summary>
		/// Writes nothing, since the request carries no fields.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
	
			}
			catch (Exception)
			{
				throw;	
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
	
				// Reads no bytes and marks the request parsed.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Fail;
				throw;
			}
		}

		#endregion //DeviceValueType Members
	}
	[Response()]
	[Description("Retreive instrument information.")]
	public class GetInstrumentInfo_Response : DeviceResponse<GetInstrumentInfo_Response> 
	{
		public const byte Id = 20;
		

		/// <summary>
		/// The firmware version is a TStringA while both names are TStringW, so each field is
		/// encoded by its own type's serializer.
		/// </summary>
		private TStringA firmwareVersion;
		private TStringW instrumentName;
		private TStringW modelName;
		private TU16 modelNumber;
		private TU32 serialNumber;
	
		public GetInstrumentInfo_Response()
		{
			// Gives every field a fresh instance so a default response can be serialized without
			// meeting a null.
			this.firmwareVersion = new TStringA();
			this.instrumentName = new TStringW();
			this.modelName = new TStringW();
			this.modelNumber = new TU16();
			this.serialNumber = new TU32();
		}
		/// <summary>
		/// Stores all five values as given. Each must be non-null before ToBinaryStream calls into
		/// it.
		/// </summary>
		public GetInstrumentInfo_Response(TStringA firmwareVersion, TStringW instrumentName, TStringW modelName, TU16 modelNumber, TU32 serialNumber)
		{
			this.firmwareVersion = firmwareVersion;
			this.instrumentName = instrumentName;
			this.modelName = modelName;
			this.modelNumber = modelNumber;
			this.serialNumber = serialNumber;
		}
		
		/// <summary>
		/// Instrument firmware package version
		/// </summary>
		[Description("Instrument firmware package version")]
		public TStringA FirmwareVersion
		{
			get { return this.firmwareVersion; }
			set { this.firmwareVersion = value; }
		}
		
		/// <summary>
		/// Instrument name
		/// </summary>
		[Description("Instrument name")]
		public TStringW InstrumentName
		{
			get { return this.instrumentName; }
			set { this.instrumentName = value; }
		}
		
		/// <summary>
		/// Model type name.
		/// </summary>
		[Description("Model type name.")]
		public TStringW ModelName
		{
			get { return this.modelName; }
			set { this.modelName = value; }
		}
		
		/// <summary>
		/// Model type number.
		/// </summary>
		[Description("Model type number.")]
		public TU16 ModelNumber
		{
			get { return this.modelNumber; }
			set { this.modelNumber = value; }
		}
		
		/// <summary>
		/// Incremental serial number, 10001-99999.
		/// </summary>
		[Description("Incremental serial number, 10001-99999.")]
		public TU32 SerialNumber
		{
			get { return this.serialNumber; }
			// Stores any TU32 with no check. The 10001-99999 range in the description is not
			// enforced here.
			set { this.serialNumber = value; }
		}




		#region DeviceResponse Members
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 20; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "GetInstrumentInfo"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 255; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return 3; }
		}
		#endregion

		#region DeviceValueType Members

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Wire order is firmware version, instrument name, model name, model number, then
				// serial number. ParseBinaryStream mirrors this order.
				this.firmwareVersion.ToBinaryStream(writer);
				this.instrumentName.ToBinaryStream(writer);
				this.modelName.ToBinaryStream(writer);
				this.modelNumber.ToBinaryStream(writer);
				this.serialNumber.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;	
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Each UnPack replaces its field with a new value. A throw part way through leaves
				// the earlier fields updated and the later ones unchanged.
				Globals.UnPack(reader, out this.firmwareVersion);
				Globals.UnPack(reader, out this.instrumentName);
				Globals.UnPack(reader, out this.modelName);
				Globals.UnPack(reader, out this.modelNumber);
				Globals.UnPack(reader, out this.serialNumber);
				// Set only after all five fields have been read.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				// Marked Fail before the exception propagates, so Parsed reflects the partial
				// read.
				Parsed = ParsedStatus.Fail;
				throw;
			}
		}

		#endregion //DeviceValueType Members
	}


}
