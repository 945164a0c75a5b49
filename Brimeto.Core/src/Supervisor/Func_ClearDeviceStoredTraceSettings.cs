/*
 * Defines the request and response messages for function 0x26, which asks a device to drop its
 * stored trace mask settings. The request carries a device type and a serial number.
 * ToBinaryStream writes them in that order and ParseBinaryStream reads them back in the same
 * order, so the two methods must always change together. The response has no payload: it writes
 * nothing, and parsing only marks it as parsed. Both classes return the same Id, Func_Name,
 * interface id and timeout, so they present one identity for the exchange.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{    
	#region Brimeto.Core.Supervisor.ClearDeviceStoredTraceSettings_Request
	[Request()]
	[Description("Will clear any stored trace mask settings for a device and make sure that no extra trace calls will be generated from start.") ]
	public class ClearDeviceStoredTraceSettings_Request : DeviceRequest<ClearDeviceStoredTraceSettings_Request>
	{	
		#region Func_id

		/// <summary>
		/// Function code for this message. ClearDeviceStoredTraceSettings_Response.Id holds the
		/// same value, and Func_Id returns this constant, so changing only one of the two would
		/// give request and response different codes.
		/// </summary>
		public const byte Id = (byte)0x26;		
		#endregion Func_id

		#region Private 	
	
	
		#region deviceType	
		private TU8 deviceType;	
		#endregion
	
	
		#region deviceSerial	
		private TU32 deviceSerial;	
		#endregion
	
		#endregion Private 	
	
		#region Constructors
		#region Default

/// <summary>
/// Creates fresh field instances so that a default-built request has no null fields. It can then be
/// serialized at once or filled through the properties.
/// </summary>
public ClearDeviceStoredTraceSettings_Request()	{
	
	deviceType = new TU8();	
	
	deviceSerial = new TU32();	
				
	}						

#endregion Default
		#region Defined

/// <summary>Param constructor</summary>
/// <param name="deviceType">The device type to clear trace settings for. 
/// If set to zero trace settings for all device types are cleared.</param>
/// <param name="deviceSerial">The device serial number tor the device to clear trace settings for.
/// If set to zero trace settings for any serial number are cleared.</param>
public ClearDeviceStoredTraceSettings_Request(
	TU8 deviceType					, TU32 deviceSerial	)
{	
	// The arguments are stored as given, with no range or zero check. A zero type or serial is
	// serialized like any other value.
	this.deviceType = deviceType;	
	
	this.deviceSerial = deviceSerial;	
				  
}   

			
#endregion Defined
		#endregion Constructors
		#region Public Properties	
	
	
	
		#region DeviceType
		/// <summary>get/set value for DeviceType, The device type to clear trace settings for. 
		/// If set to zero trace settings for all device types are cleared.</summary>
		[Description("The device type to clear trace settings for. If set to zero trace settings for all device types are cleared.")]
		public TU8 DeviceType {
			get{ return deviceType; }
			set{ deviceType = value;}
		}
		#endregion
	
		#region DeviceSerial
		/// <summary>get/set value for DeviceSerial, The device serial number tor the device to clear trace settings for.
		/// If set to zero trace settings for any serial number are cleared.</summary>
		[Description("The device serial number tor the device to clear trace settings for. If set to zero trace settings for any serial number are cleared.")]
		public TU32 DeviceSerial {
			get{ return deviceSerial; }
			set{ deviceSerial = value;}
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
				return ClearDeviceStoredTraceSettings_Request.Id;
			}
		}	
		#endregion
		
		#region Func_name
		[Browsable(false)]
		public override string Func_Name{
			get	{
				return "ClearDeviceStoredTraceSettings";
			}
		}	
		#endregion
		
		#region Func_Interface_id
		[Browsable(false)]
		public override byte Func_InterfaceId{
			get	{
				// The response class returns the same interface id, so the two should be kept in
				// step.
				return 255;
			}
		}	
		#endregion
		
		#region DefaultTimeOut
		[Browsable(false)]
		public override TU16 DefaultTimeOut{
			get	{
				// The response class uses the same timeout value.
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
			// Wire order is the type first, then the serial. ParseBinaryStream depends on exactly
			// this order.
			deviceType.ToBinaryStream(writer);	
			deviceSerial.ToBinaryStream(writer);	
				
		}
		catch(Exception)
		{			
			// Rethrows with the original stack trace. If the serial fails to write, the type bytes
			// written just before stay in the writer.
			throw;
		}
	}
	#endregion ToBinaryStream
	
	#region ParseBinaryStream
	public override void ParseBinaryStream(BinaryReader reader, int count)
	{
		try
		{			
			// Reads in the order that ToBinaryStream writes: the type, then the serial.
			Globals.UnPack<TU8>(reader, out	deviceType);	
			Globals.UnPack<TU32>(reader, out	deviceSerial);	
				
			// Set only after both fields have been read, so Ok means the whole payload was
			// unpacked.
			Parsed = ParsedStatus.Ok;
		}
		catch (Exception)
		{
			// The status is recorded before the rethrow. A caller that catches the exception can
			// still see on this object that parsing failed.
			Parsed = ParsedStatus.Error;			
			throw;
		}
	}	
	#endregion ParseBinaryStream
}
}
#endregion Brimeto.Core.Supervisor.ClearDeviceStoredTraceSettings_Request

#region Brimeto.Core.Supervisor.ClearDeviceStoredTraceSettings_Response
namespace Brimeto.Core.Supervisor
{	
	[Response()]
	[Description("Will clear any stored trace mask settings for a device and make sure that no extra trace calls will be generated from start.") ]
	public class ClearDeviceStoredTraceSettings_Response : DeviceResponse<ClearDeviceStoredTraceSettings_Response>
	{	
		#region Func_id

		public const byte Id = (byte)0x26;		
		#endregion Func_id

		#region Constructors
		#region Default

/// <summary>
/// Takes no fields, since the reply's arrival is its only content.
/// </summary>
public ClearDeviceStoredTraceSettings_Response()	{
				
	}						

#endregion Default
		#endregion Constructors
		#region Public Properties	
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
				return ClearDeviceStoredTraceSettings_Response.Id;
			}
		}	
		#endregion
		
		#region Func_name
		[Browsable(false)]
		public override string Func_Name{
			get	{
				return "ClearDeviceStoredTraceSettings";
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
		// The try block is empty because the response writes no payload bytes.
		try
		{	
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
			// Nothing is read from the reader; the status is set to Ok directly.
			Parsed = ParsedStatus.Ok;
		}
		catch (Exception)
		{
			Parsed = ParsedStatus.Error;			
			throw;
		}
	}	
	#endregion ParseBinaryStream
}
}
#endregion Brimeto.Core.Supervisor.ClearDeviceStoredTraceSettings_Response
