using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{    
	#region Brimeto.Core.Supervisor.ReadDeviceTraceSettings_Request
	/// <summary>
	/// Device type and serial act as a filter. Zero in either field widens the read to all types or
	/// all serials, so one reply may cover several devices.
	/// </summary>
	[Request()]
	[Description("Read trace settings for one ore more devices.") ]
	public class ReadDeviceTraceSettings_Request : DeviceRequest<ReadDeviceTraceSettings_Request>
	{	
		#region Func_id

		/// <summary>
		/// The request and the response both use this Id, so they pair up. Changing one without the
		/// other breaks the match.
		/// </summary>
		public const byte Id = (byte)0x23;		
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
/// Both filter fields get fresh instances, so the message can be written straight away.
/// </summary>
public ReadDeviceTraceSettings_Request()	{
	
	deviceType = new TU8();	
	
	deviceSerial = new TU32();	
				
	}						

#endregion Default
		#region Defined

/// <summary>Param constructor</summary>
/// <param name="deviceType">The device type to read trace settings for. 
/// If set to zero trace settings for all device types are read.</param>
/// <param name="deviceSerial">The device serial number tor the device to read trace settings for.
/// If set to zero trace settings for any serial number are read.</param>
public ReadDeviceTraceSettings_Request(
	TU8 deviceType					, TU32 deviceSerial	)
{	
	this.deviceType = deviceType;	
	
	this.deviceSerial = deviceSerial;	
				  
}   

			
#endregion Defined
		#endregion Constructors
		#region Public Properties	
	
	
	
		#region DeviceType
		/// <summary>get/set value for DeviceType, The device type to read trace settings for. 
		/// If set to zero trace settings for all device types are read.</summary>
		[Description("The device type to read trace settings for. If set to zero trace settings for all device types are read.")]
		public TU8 DeviceType {
			get{ return deviceType; }
			set{ deviceType = value;}
		}
		#endregion
	
		#region DeviceSerial
		/// <summary>get/set value for DeviceSerial, The device serial number tor the device to read trace settings for.
		/// If set to zero trace settings for any serial number are read.</summary>
		[Description("The device serial number tor the device to read trace settings for. If set to zero trace settings for any serial number are read.")]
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
				return ReadDeviceTraceSettings_Request.Id;
			}
		}	
		#endregion
		
		#region Func_name
		[Browsable(false)]
		public override string Func_Name{
			get	{
				return "ReadDeviceTraceSettings";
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
			// One byte of device type, then the 32-bit serial. ParseBinaryStream on the other side
			// must read in this same order.
			deviceType.ToBinaryStream(writer);	
			deviceSerial.ToBinaryStream(writer);	
				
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
			// Reads in the same order as ToBinaryStream. If the type and serial were swapped, the
			// serial would be read from the wrong bytes.
			Globals.UnPack<TU8>(reader, out	deviceType);	
			Globals.UnPack<TU32>(reader, out	deviceSerial);	
				
			Parsed = ParsedStatus.Ok;
		}
		catch (Exception)
		{
			// The error is recorded before rethrowing. deviceType may already have been replaced
			// by then.
			Parsed = ParsedStatus.Error;			
			throw;
		}
	}	
	#endregion ParseBinaryStream
}
}
#endregion Brimeto.Core.Supervisor.ReadDeviceTraceSettings_Request

#region Brimeto.Core.Supervisor.ReadDeviceTraceSettings_Response
namespace Brimeto.Core.Supervisor
{	
	/// <summary>
	/// One array entry per matched device. A zero filter in the request can yield many entries, and
	/// no match can yield none.
	/// </summary>
	[Response()]
	[Description("Read trace settings for one ore more devices.") ]
	public class ReadDeviceTraceSettings_Response : DeviceResponse<ReadDeviceTraceSettings_Response>
	{	
		#region Func_id

		/// <summary>
		/// Must equal ReadDeviceTraceSettings_Request.Id so the reply is matched to its request.
		/// </summary>
		public const byte Id = (byte)0x23;		
		#endregion Func_id

		#region Private 	
	
	
		#region deviceTraceChannelSettings	
		private TArray<Brimeto.Core.Supervisor.DeviceTraceChannelSettings> deviceTraceChannelSettings;	
		#endregion
	
		#endregion Private 	
	
		#region Constructors
		#region Default

public ReadDeviceTraceSettings_Response()	{
	
	// Starts as an empty array rather than null, so serialising a default response does not fail.
	deviceTraceChannelSettings = new TArray<Brimeto.Core.Supervisor.DeviceTraceChannelSettings>();	
				
	}						

#endregion Default
		#region Defined

/// <summary>Param constructor</summary>
/// <param name="deviceTraceChannelSettings">An array with trace cannel settings for the requested device(s), (one entry per device).</param>
public ReadDeviceTraceSettings_Response(
	TArray<Brimeto.Core.Supervisor.DeviceTraceChannelSettings> deviceTraceChannelSettings	)
{	
	this.deviceTraceChannelSettings = deviceTraceChannelSettings;	
				  
}   

			
#endregion Defined
		#endregion Constructors
		#region Public Properties	
	
	
	
		#region DeviceTraceChannelSettings
		/// <summary>get/set value for DeviceTraceChannelSettings, An array with trace cannel settings for the requested device(s), (one entry per device).</summary>
		[Description("An array with trace cannel settings for the requested device(s), (one entry per device).")]
		public DeviceTraceChannelSettings[] DeviceTraceChannelSettings {
			get{ return deviceTraceChannelSettings; }
			// The public type is a plain array, but the field is a TArray. The value is cast back
			// to TArray, and that TArray is what gets serialised.
			set{ deviceTraceChannelSettings = (TArray<DeviceTraceChannelSettings>)value;}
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
				return ReadDeviceTraceSettings_Response.Id;
			}
		}	
		#endregion
		
		#region Func_name
		[Browsable(false)]
		public override string Func_Name{
			get	{
				return "ReadDeviceTraceSettings";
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
			// The whole payload is this one array, written by TArray itself.
			deviceTraceChannelSettings.ToBinaryStream(writer);	
				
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
			// The array is read back in full by TArray. count is not used to bound it.
			Globals.UnPack<TArray<DeviceTraceChannelSettings>>(reader, out	deviceTraceChannelSettings);	
				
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
#endregion Brimeto.Core.Supervisor.ReadDeviceTraceSettings_Response
