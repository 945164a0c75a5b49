/*
 * Defines the request and response messages for function 0x25, which stores trace mask start
 * settings on a device. The request carries a device type, a serial number and a TArray of
 * TraceStoreStartSetting entries. ToBinaryStream writes them in that order, and ParseBinaryStream
 * reads them back in the same sequence. The response has no payload: it writes nothing and parsing
 * simply marks it Ok. Both classes return the same Id, Func_Name, interface id and timeout. The
 * array-typed property converts to and from the TArray field that is serialized.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{    
	#region Brimeto.Core.Supervisor.StoreDeviceTraceStartSettings_Request
	[Request()]
	[Description("Store trace mask settings for some, or all, trace channels in static memory.\nThe device will then use these stored settings direct, or as soon as possible, after a boot.\nThis request will not only has effect on trace start settings, but also direct effect on active \ntrace settings.\nThe trace settings are only for the mask in given trace channels, not the stream (send event or store locally).\nThis is because after a boot there is no settings in the Supervisor for where to send the trace events.\nAs soon as a client has registerd to the Supervsior it can redirect the trace events it wants.") ]
	public class StoreDeviceTraceStartSettings_Request : DeviceRequest<StoreDeviceTraceStartSettings_Request>
	{	
		#region Func_id

		/// <summary>
		/// Shared with StoreDeviceTraceStartSettings_Response.Id. Func_Id returns this constant for
		/// the request.
		/// </summary>
		public const byte Id = (byte)0x25;		
		#endregion Func_id

		#region Private 	
	
	
		#region deviceType	
		private TU8 deviceType;	
		#endregion
	
	
		#region deviceSerial	
		private TU32 deviceSerial;	
		#endregion
	
	
		#region traceStoreStartSettings	
		/// <summary>
		/// Held as a TArray so it can serialize itself. It is written last, after the type and
		/// serial.
		/// </summary>
		private TArray<Brimeto.Core.DeviceCommon.TraceStoreStartSetting> traceStoreStartSettings;	
		#endregion
	
		#endregion Private 	
	
		#region Constructors
		#region Default

/// <summary>
/// Creates every field, including an empty settings list, so that a default-built request
/// serializes without null fields.
/// </summary>
public StoreDeviceTraceStartSettings_Request()	{
	
	deviceType = new TU8();	
	
	deviceSerial = new TU32();	
	
	// An empty list is still written by ToBinaryStream; this code does not reject an empty list.
	traceStoreStartSettings = new TArray<Brimeto.Core.DeviceCommon.TraceStoreStartSetting>();	
				
	}						

#endregion Default
		#region Defined

/// <summary>Param constructor</summary>
/// <param name="deviceType">The device type to store trace settings for.</param>
/// <param name="deviceSerial">The device serial number tor the device to store trace settings for.</param>
/// <param name="traceStoreStartSettings">An array with mask settings for given trace channels.</param>
public StoreDeviceTraceStartSettings_Request(
	TU8 deviceType					, TU32 deviceSerial					, TArray<Brimeto.Core.DeviceCommon.TraceStoreStartSetting> traceStoreStartSettings	)
{	
	this.deviceType = deviceType;	
	
	this.deviceSerial = deviceSerial;	
	
	// Takes the settings list as given. Entries are not validated here before they are sent.
	this.traceStoreStartSettings = traceStoreStartSettings;	
				  
}   

			
#endregion Defined
		#endregion Constructors
		#region Public Properties	
	
	
	
		#region DeviceType
		/// <summary>get/set value for DeviceType, The device type to store trace settings for.</summary>
		[Description("The device type to store trace settings for.")]
		public TU8 DeviceType {
			get{ return deviceType; }
			set{ deviceType = value;}
		}
		#endregion
	
		#region DeviceSerial
		/// <summary>get/set value for DeviceSerial, The device serial number tor the device to store trace settings for.</summary>
		[Description("The device serial number tor the device to store trace settings for.")]
		public TU32 DeviceSerial {
			get{ return deviceSerial; }
			set{ deviceSerial = value;}
		}
		#endregion
	
		#region TraceStoreStartSettings
		/// <summary>get/set value for TraceStoreStartSettings, An array with mask settings for given trace channels.</summary>
		[Description("An array with mask settings for given trace channels.")]
		public Brimeto.Core.DeviceCommon.TraceStoreStartSetting[] TraceStoreStartSettings {
			// The getter relies on TArray converting to the element array type.
			get{ return traceStoreStartSettings; }
			// Casts the assigned array back to TArray. A value that cannot be converted fails in
			// this setter.
			set{ traceStoreStartSettings = (TArray<Brimeto.Core.DeviceCommon.TraceStoreStartSetting>)value;}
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
				return StoreDeviceTraceStartSettings_Request.Id;
			}
		}	
		#endregion
		
		#region Func_name
		[Browsable(false)]
		public override string Func_Name{
			get	{
				return "StoreDeviceTraceStartSettings";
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
			// Wire order: type, serial, then the settings list. ParseBinaryStream must read in
			// this same order.
			deviceType.ToBinaryStream(writer);	
			deviceSerial.ToBinaryStream(writer);	
			traceStoreStartSettings.ToBinaryStream(writer);	
				
		}
		catch(Exception)
		{			
			// Rethrows with the stack trace intact. Bytes written before the failure stay in the
			// writer.
			throw;
		}
	}
	#endregion ToBinaryStream
	
	#region ParseBinaryStream
	public override void ParseBinaryStream(BinaryReader reader, int count)
	{
		try
		{			
			// Reads the fields in the order that ToBinaryStream wrote them. A reordering on only
			// one side would misread every field after the change.
			Globals.UnPack<TU8>(reader, out	deviceType);	
			Globals.UnPack<TU32>(reader, out	deviceSerial);	
			// The list is assigned through out, which replaces any settings set before parsing.
			Globals.UnPack<TArray<Brimeto.Core.DeviceCommon.TraceStoreStartSetting>>(reader, out	traceStoreStartSettings);	
				
			// Only reached once all three fields were unpacked.
			Parsed = ParsedStatus.Ok;
		}
		catch (Exception)
		{
			// Records the failure before the exception leaves, so the status stays visible on this
			// object.
			Parsed = ParsedStatus.Error;			
			throw;
		}
	}	
	#endregion ParseBinaryStream
}
}
#endregion Brimeto.Core.Supervisor.StoreDeviceTraceStartSettings_Request

#region Brimeto.Core.Supervisor.StoreDeviceTraceStartSettings_Response
namespace Brimeto.Core.Supervisor
{	
	[Response()]
	[Description("Store trace mask settings for some, or all, trace channels in static memory.\nThe device will then use these stored settings direct, or as soon as possible, after a boot.\nThis request will not only has effect on trace start settings, but also direct effect on active \ntrace settings.\nThe trace settings are only for the mask in given trace channels, not the stream (send event or store locally).\nThis is because after a boot there is no settings in the Supervisor for where to send the trace events.\nAs soon as a client has registerd to the Supervsior it can redirect the trace events it wants.") ]
	public class StoreDeviceTraceStartSettings_Response : DeviceResponse<StoreDeviceTraceStartSettings_Response>
	{	
		#region Func_id

		public const byte Id = (byte)0x25;		
		#endregion Func_id

		#region Constructors
		#region Default

/// <summary>
/// Has no fields, so construction needs no setup.
/// </summary>
public StoreDeviceTraceStartSettings_Response()	{
				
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
				return StoreDeviceTraceStartSettings_Response.Id;
			}
		}	
		#endregion
		
		#region Func_name
		[Browsable(false)]
		public override string Func_Name{
			get	{
				return "StoreDeviceTraceStartSettings";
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
		// The try block is empty because this response sends no payload bytes.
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
			// Nothing is read from the reader; the status goes straight to Ok.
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
#endregion Brimeto.Core.Supervisor.StoreDeviceTraceStartSettings_Response
