/*
 * Defines the request and response messages for function 0x24, which fetches descriptions of the
 * trace mask bits a device supports on one trace channel. The request holds a device type, a
 * serial number and a trace channel. It is serialized and parsed in exactly that field order. The
 * response holds a single TArray of TraceBitInformation. That array is the whole payload, and a
 * public array-typed property converts to and from it. Both classes share the Id, Func_Name,
 * interface id and timeout. Each ParseBinaryStream sets Parsed to Ok only after every field is
 * read, and to Error before rethrowing a failure.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{    
	#region Brimeto.Core.Supervisor.DeviceTraceMaskBitInformation_Request
	[Request()]
	[Description("This request takes a Device and TraceChannel as input argument.\nThe response will be a list with descriptions for those bits the device supports in the trace mask for given trace channel.\nIf the given trace channel isn't supported by the device the response will be,\nRequestStatus:ProtocolError and StatusCode:ParameterNotSupported.") ]
	public class DeviceTraceMaskBitInformation_Request : DeviceRequest<DeviceTraceMaskBitInformation_Request>
	{	
		#region Func_id

		/// <summary>
		/// Same value as DeviceTraceMaskBitInformation_Response.Id. Func_Id returns this constant
		/// for the request.
		/// </summary>
		public const byte Id = (byte)0x24;		
		#endregion Func_id

		#region Private 	
	
	
		#region deviceType	
		private TU8 deviceType;	
		#endregion
	
	
		#region deviceSerial	
		private TU32 deviceSerial;	
		#endregion
	
	
		#region traceChannel	
		/// <summary>
		/// Serialized after the type and serial. Moving it in one method without the other would
		/// misalign the fields on the wire.
		/// </summary>
		private TU16 traceChannel;	
		#endregion
	
		#endregion Private 	
	
		#region Constructors
		#region Default

/// <summary>
/// Creates all three field instances so that a default-built request can be serialized without null
/// fields.
/// </summary>
public DeviceTraceMaskBitInformation_Request()	{
	
	deviceType = new TU8();	
	
	deviceSerial = new TU32();	
	
	traceChannel = new TU16();	
				
	}						

#endregion Default
		#region Defined

/// <summary>Param constructor</summary>
/// <param name="deviceType">The device type to read trace mask bit information from.</param>
/// <param name="deviceSerial">The device serial number for the device to read trace mask bit information from.</param>
/// <param name="traceChannel">Bit information will be sent for the trace mask in the trace channel given here.</param>
public DeviceTraceMaskBitInformation_Request(
	TU8 deviceType					, TU32 deviceSerial					, TU16 traceChannel	)
{	
	// Values are stored as passed. This constructor does not check that the channel is supported;
	// it only carries the value.
	this.deviceType = deviceType;	
	
	this.deviceSerial = deviceSerial;	
	
	this.traceChannel = traceChannel;	
				  
}   

			
#endregion Defined
		#endregion Constructors
		#region Public Properties	
	
	
	
		#region DeviceType
		/// <summary>get/set value for DeviceType, The device type to read trace mask bit information from.</summary>
		[Description("The device type to read trace mask bit information from.")]
		public TU8 DeviceType {
			get{ return deviceType; }
			set{ deviceType = value;}
		}
		#endregion
	
		#region DeviceSerial
		/// <summary>get/set value for DeviceSerial, The device serial number for the device to read trace mask bit information from.</summary>
		[Description("The device serial number for the device to read trace mask bit information from.")]
		public TU32 DeviceSerial {
			get{ return deviceSerial; }
			set{ deviceSerial = value;}
		}
		#endregion
	
		#region TraceChannel
		/// <summary>get/set value for TraceChannel, Bit information will be sent for the trace mask in the trace channel given here.</summary>
		[Description("Bit information will be sent for the trace mask in the trace channel given here.")]
		public TU16 TraceChannel {
			get{ return traceChannel; }
			set{ traceChannel = value;}
		}
		#endregion
	
	#endregion Public Properties	
	#region Overridden properties from Serialize.Root	
		
		#region IsInternal
		[DefaultValue(false)]
		public override bool IsInternal{
			get	{
				return false;
			}
		}	
		#endregion
		
		#region Func_id
		[Browsable(false)]
		public override byte Func_Id{
			get	{
				return DeviceTraceMaskBitInformation_Request.Id;
			}
		}	
		#endregion
		
		#region Func_name
		[Browsable(false)]
		public override string Func_Name{
			get	{
				return "DeviceTraceMaskBitInformation";
			}
		}	
		#endregion
		
		#region Func_Interface_id
		[Browsable(false)]
		public override byte Func_InterfaceId{
			get	{
				return 255;
			}
		}	
		#endregion
		
		#region DefaultTimeOut
		[Browsable(false)]
		public override TU16 DefaultTimeOut{
			get	{
				return 5;
			}
		}	
		#endregion
	#endregion Overridden properties from Serialize.Root

	#region ToBinaryStream
	public override void ToBinaryStream(BinaryWriter writer)
	{
		try
		{	
			// Fixed wire order: type, serial, channel. ParseBinaryStream reads in the same order.
			deviceType.ToBinaryStream(writer);	
			deviceSerial.ToBinaryStream(writer);	
			traceChannel.ToBinaryStream(writer);	
				
		}
		catch(Exception)
		{			
			// Rethrows unchanged. Fields written before the failure stay in the writer.
			throw;
		}
	}
	#endregion ToBinaryStream
	
	#region ParseBinaryStream
	public override void ParseBinaryStream(BinaryReader reader, int count)
	{
		try
		{			
			// Reads the three fields in the order that ToBinaryStream wrote them.
			Globals.UnPack<TU8>(reader, out	deviceType);	
			Globals.UnPack<TU32>(reader, out	deviceSerial);	
			Globals.UnPack<TU16>(reader, out	traceChannel);	
				
			// Reached only when all three reads succeeded.
			Parsed = ParsedStatus.Ok;
		}
		catch (Exception)
		{
			// The Error status is set before the exception propagates, so the object shows the
			// failure afterwards.
			Parsed = ParsedStatus.Error;			
			throw;
		}
	}	
	#endregion ParseBinaryStream
}
}
#endregion Brimeto.Core.Supervisor.DeviceTraceMaskBitInformation_Request

#region Brimeto.Core.Supervisor.DeviceTraceMaskBitInformation_Response
namespace Brimeto.Core.Supervisor
{	
	[Response()]
	[Description("This request takes a Device and TraceChannel as input argument.\nThe response will be a list with descriptions for those bits the device supports in the trace mask for given trace channel.\nIf the given trace channel isn't supported by the device the response will be,\nRequestStatus:ProtocolError and StatusCode:ParameterNotSupported.") ]
	public class DeviceTraceMaskBitInformation_Response : DeviceResponse<DeviceTraceMaskBitInformation_Response>
	{	
		#region Func_id

		public const byte Id = (byte)0x24;		
		#endregion Func_id

		#region Private 	
	
	
		#region bitDescriptionList	
		/// <summary>
		/// Kept as a TArray so the list can write itself in ToBinaryStream. The public property
		/// exposes it as a plain TraceBitInformation array.
		/// </summary>
		private TArray<Brimeto.Core.DeviceCommon.TraceBitInformation> bitDescriptionList;	
		#endregion
	
		#endregion Private 	
	
		#region Constructors
		#region Default

public DeviceTraceMaskBitInformation_Response()	{
	
	// Starts with an empty list so that ToBinaryStream has something to write even when no
	// descriptions were added.
	bitDescriptionList = new TArray<Brimeto.Core.DeviceCommon.TraceBitInformation>();	
				
	}						

#endregion Default
		#region Defined

/// <summary>Param constructor</summary>
/// <param name="bitDescriptionList">An array of descriptions for bits in a trace mask.
///
/// Bits not included in the list are not supported/used by the FI.</param>
public DeviceTraceMaskBitInformation_Response(
	TArray<Brimeto.Core.DeviceCommon.TraceBitInformation> bitDescriptionList	)
{	
	// Stores the list passed in. ToBinaryStream writes whatever this field holds at call time.
	this.bitDescriptionList = bitDescriptionList;	
				  
}   

			
#endregion Defined
		#endregion Constructors
		#region Public Properties	
	
	
	
		#region BitDescriptionList
		/// <summary>get/set value for BitDescriptionList, An array of descriptions for bits in a trace mask.
		///
		/// Bits not included in the list are not supported/used by the FI.</summary>
		[Description("An array of descriptions for bits in a trace mask.\nBits not included in the list are not supported/used by the FI.")]
		public Brimeto.Core.DeviceCommon.TraceBitInformation[] BitDescriptionList {
			// The getter relies on TArray converting to the element array type.
			get{ return bitDescriptionList; }
			// The setter casts back to TArray, so an assigned value must be convertible to
			// TArray<TraceBitInformation>.
			set{ bitDescriptionList = (TArray<Brimeto.Core.DeviceCommon.TraceBitInformation>)value;}
		}
		#endregion
	
	#endregion Public Properties	
	#region Overridden properties from Serialize.Root	
		
		#region IsInternal
		[DefaultValue(false)]
		public override bool IsInternal{
			get	{
				return false;
			}
		}	
		#endregion
		
		#region Func_id
		[Browsable(false)]
		public override byte Func_Id{
			get	{
				return DeviceTraceMaskBitInformation_Response.Id;
			}
		}	
		#endregion
		
		#region Func_name
		[Browsable(false)]
		public override string Func_Name{
			get	{
				return "DeviceTraceMaskBitInformation";
			}
		}	
		#endregion
		
		#region Func_Interface_id
		[Browsable(false)]
		public override byte Func_InterfaceId{
			get	{
				return 255;
			}
		}	
		#endregion
		
		#region DefaultTimeOut
		[Browsable(false)]
		public override TU16 DefaultTimeOut{
			get	{
				return 5;
			}
		}	
		#endregion
	#endregion Overridden properties from Serialize.Root

	#region ToBinaryStream
	public override void ToBinaryStream(BinaryWriter writer)
	{
		try
		{	
			// The list is the only payload. Its encoding is left to TArray.ToBinaryStream.
			bitDescriptionList.ToBinaryStream(writer);	
				
		}
		catch(Exception)
		{			
			throw;
		}
	}
	#endregion ToBinaryStream
	
	#region ParseBinaryStream
	public override void ParseBinaryStream(BinaryReader reader, int count)
	{
		try
		{			
			// UnPack assigns the field through out, so any list set earlier is replaced by the
			// parsed one.
			Globals.UnPack<TArray<Brimeto.Core.DeviceCommon.TraceBitInformation>>(reader, out	bitDescriptionList);	
				
			// Set only after the whole list has been unpacked.
			Parsed = ParsedStatus.Ok;
		}
		catch (Exception)
		{
			// Marks the failure before rethrowing so the caller can check the status on this
			// object.
			Parsed = ParsedStatus.Error;			
			throw;
		}
	}	
	#endregion ParseBinaryStream
}
}
#endregion Brimeto.Core.Supervisor.DeviceTraceMaskBitInformation_Response
