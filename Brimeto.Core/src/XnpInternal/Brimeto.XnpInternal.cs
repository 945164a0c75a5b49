/*
 * Defines paired request and response message classes for a device protocol, each pair sharing one
 * function id and interface id 1. Each class reports fixed metadata (id, name, interface, default
 * timeout, IsInternal) through overridden properties. ToBinaryStream writes the payload fields in
 * a fixed order, and ParseBinaryStream reads them back in the same order through Globals.UnPack or
 * the CalrivoSerializeRoot enum helpers. A successful parse sets Parsed to OK; a failed one sets
 * Error and rethrows. Messages without fields write and read nothing, so their body is empty.
 */
namespace Brimeto.Core.XnpInternal
{
	using System;
	using System.ComponentModel;
	using System.IO;
	
	using Brimeto.Core.CommonTypes;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	

	
		#region *** Request/Response/Events ***

		#region GetPowerState


		/// <summary>
		/// Request with no payload: serializing writes zero bytes and parsing consumes nothing
		/// before marking the message parsed.
		/// </summary>
		[Request]
		[Description("Get the power state of the device.")]
		public class GetPowerState_Request : DeviceRequest<GetPowerState_Request>
		{
			/// <summary>
			/// The public Id constant and the Func_Id getter are separate literals that both hold
			/// 108, so changing one without the other makes them disagree; the matching response
			/// uses the same 108 to pair with this request.
			/// </summary>
			public const byte Id = 108;
			
			public GetPowerState_Request()
			{
  			}
			  
			/// <summary>
			/// The DefaultValue(false) attribute matches the constant the getter returns, so
			/// designers treat false as the unchanged value; every message class in this group
			/// returns false here.
			/// </summary>
			[DefaultValue(false)]
			public override bool IsInternal
			{
				get {return false;}
			}
			
			[Browsable(false)]
			public override byte Func_Id
			{
				get {return 108;}
			}			  
			
			[Browsable(false)]
			public override string Func_Name
			{
				get {return "GetPowerState";}
			}			  
			
			/// <summary>
			/// Every message in this group reports interface id 1, so the function id alone tells
			/// the messages apart within the interface.
			/// </summary>
			[Browsable(false)]
			public override byte Func_InterfaceId
			{
				get {return 1;}
			}			  
			
			/// <summary>
			/// Returns 3, as do most messages here; the two capabilities requests and the obsolete
			/// capabilities response return 2 instead.
			/// </summary>
			[Browsable(false)]
			public override TU16 DefaultTimeOut
			{
				get {return 3;}
			}			  
			
			public override void ToBinaryStream(BinaryWriter writer)
			{
				// The try block is empty, so nothing is written and the request travels with an
				// empty body.
				try
				{
				}
				catch(Exception)
				{
					// A bare throw rethrows the original exception with its stack trace unchanged.
					throw;
				}			
			  }
			  
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// Nothing is read from the reader, so a parse of this empty message always
					// succeeds.
					this.Parsed = ParsedStatus.OK;
				}
				catch(Exception)
				{
					// Parsed is set to Error before the rethrow, so code that catches the
					// exception can still see from the message that the parse failed.
					Parsed = ParsedStatus.Error;
					throw;
				}
			}
			  
			

		}


		/// <summary>
		/// Response carrying one enum value, the device's power state, written and read with the
		/// enum helpers.
		/// </summary>
		[Response]
		[Description("Get the power state of the device.")]
		public class GetPowerState_Response : DeviceResponse<GetPowerState_Response>
		{
			public const byte Id = 108;
			
			/// <summary>
			/// Holds the power state; it stays None until a value is set or parsed.
			/// </summary>
			private DevicePowerState devicePowerState;
			
			/// <summary>
			/// Starting at DevicePowerState.None gives a freshly built response a defined value to
			/// serialize.
			/// </summary>
			public GetPowerState_Response()
			{
				// Instantiate all objects
				devicePowerState = DevicePowerState.None;
			}
			  
			/// <summary>
			/// Stores the given state as is; no range check is made on the enum value.
			/// </summary>
			public GetPowerState_Response(DevicePowerState devicePowerState)
			{
				this.devicePowerState = devicePowerState;
			  }
			
			[Description("The device current power state.")]
			public DevicePowerState DevicePowerState
			{
				get { return this.devicePowerState; }
				set { this.devicePowerState = value; }
			}
			
			[DefaultValue(false)]
			public override bool IsInternal
			{
				get {return false;}
			}
			
			[Browsable(false)]
			public override byte Func_Id
			{
				get {return 108;}
			}			  
			
			[Browsable(false)]
			public override string Func_Name
			{
				get {return "GetPowerState";}
			}			  
			
			[Browsable(false)]
			public override byte Func_InterfaceId
			{
				get {return 1;}
			}			  
			
			[Browsable(false)]
			public override TU16 DefaultTimeOut
			{
				get {return 3;}
			}			  
			
			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
					// The enum is written with WriteEnum<DevicePowerState>, and ParseBinaryStream
					// reads it with ReadEnum of the same type, so both sides must use the same
					// enum type for the width to match.
					CalrivoSerializeRoot.WriteEnum<DevicePowerState>(this.devicePowerState, writer);
			}
				catch(Exception)
				{
					throw;
				}			
			  }
			  
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// ReadEnum's result is cast back to DevicePowerState before it is stored;
					// Parsed becomes OK only after this read returns.
					this.devicePowerState = (DevicePowerState)CalrivoSerializeRoot.ReadEnum<DevicePowerState>(reader);
					this.Parsed = ParsedStatus.OK;
				}
				catch(Exception)
				{
					// If ReadEnum throws, devicePowerState keeps its previous value and Parsed
					// records the failure.
					Parsed = ParsedStatus.Error;
					throw;
				}
			}
			  
			
		}				  
		#endregion // GetPowerState
		#region SetSyncTime



		/// <summary>
		/// Request with three fields sent in a fixed order: the sync mode enum, the sync time, and
		/// the capture timeout.
		/// </summary>
		[Request]
		[Description("Function to set the time in the device.")]
		public class SetSyncTime_Request : DeviceRequest<SetSyncTime_Request>
		{
			public const byte Id = 109;
			
			private SyncMode syncMode;
			private TSyncTime time;
			private TU32 captureTimeout;
			
			/// <summary>
			/// Each field gets a fresh value so that a default-built request has something to write
			/// for every field.
			/// </summary>
			public SetSyncTime_Request()
			{
				// Instantiate all objects
				syncMode = new SyncMode();
				time = new TSyncTime();
				captureTimeout = new TU32();
			}
			  
			/// <summary>
			/// Stores the three arguments as given, without checking that CaptureTimeout matters
			/// only for the mode its description names.
			/// </summary>
			public SetSyncTime_Request(SyncMode syncMode, TSyncTime time, TU32 captureTimeout)
			{
				this.syncMode = syncMode;
				this.time = time;
				this.captureTimeout = captureTimeout;
			  }
			
			[Description("Indicates to what source the device is to synchronize its time.")]
			public SyncMode SyncMode
			{
				get { return this.syncMode; }
				set { this.syncMode = value; }
			}
			
			[Description("The time the device should synchronize to in case of soft time sync.")]
			public TSyncTime Time
			{
				get { return this.time; }
				set { this.time = value; }
			}
			
			[Description("This field is only valid if SyncMode is \"Capture\"\nThe field defines a timeout in (ms) that occures if a device isn't detecting a capture signal after receiving this request.\nIf the timeout occures shall the device do a trace call and also change operational status.")]
			public TU32 CaptureTimeout
			{
				get { return this.captureTimeout; }
				set { this.captureTimeout = value; }
			}
			
			[DefaultValue(false)]
			public override bool IsInternal
			{
				get {return false;}
			}
			
			[Browsable(false)]
			public override byte Func_Id
			{
				get {return 109;}
			}			  
			
			[Browsable(false)]
			public override string Func_Name
			{
				get {return "SetSyncTime";}
			}			  
			
			[Browsable(false)]
			public override byte Func_InterfaceId
			{
				get {return 1;}
			}			  
			
			[Browsable(false)]
			public override TU16 DefaultTimeOut
			{
				get {return 3;}
			}			  
			
			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
					// Wire order is syncMode, then Time, then captureTimeout; ParseBinaryStream
					// reads in exactly this order, so reordering either method alone breaks the
					// round trip.
					CalrivoSerializeRoot.WriteEnum<SyncMode>(this.syncMode, writer);
					// Time is written through its property, which here returns the time field
					// directly.
					this.Time.ToBinaryStream(writer);
					((DeviceValueType)this.captureTimeout).ToBinaryStream(writer);
			}
				catch(Exception)
				{
					throw;
				}			
			  }
			  
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// The mode is read with ReadEnum<SyncMode>, the counterpart of the WriteEnum
					// call in ToBinaryStream.
					this.syncMode = (SyncMode)CalrivoSerializeRoot.ReadEnum<SyncMode>(reader);
					// UnPack assigns the field directly through its out parameter.
					Globals.UnPack(reader, out this.time);
					Globals.UnPack(reader, out this.captureTimeout);
					// If the UnPack of captureTimeout throws, syncMode and time already hold the
					// new values while Parsed becomes Error, so a failed parse can leave the
					// message half updated.
					this.Parsed = ParsedStatus.OK;
				}
				catch(Exception)
				{
					Parsed = ParsedStatus.Error;
					throw;
				}
			}
			  
			

		}


		/// <summary>
		/// Acknowledgement with no payload; the same id 109 pairs it with the request.
		/// </summary>
		[Response]
		[Description("Function to set the time in the device.")]
		public class SetSyncTime_Response : DeviceResponse<SetSyncTime_Response>
		{
			public const byte Id = 109;
			
			public SetSyncTime_Response()
			{
  			}
			  
			[DefaultValue(false)]
			public override bool IsInternal
			{
				get {return false;}
			}
			
			[Browsable(false)]
			public override byte Func_Id
			{
				get {return 109;}
			}			  
			
			[Browsable(false)]
			public override string Func_Name
			{
				get {return "SetSyncTime";}
			}			  
			
			[Browsable(false)]
			public override byte Func_InterfaceId
			{
				get {return 1;}
			}			  
			
			[Browsable(false)]
			public override TU16 DefaultTimeOut
			{
				get {return 3;}
			}			  
			
			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
				}
				catch(Exception)
				{
					throw;
				}			
			  }
			  
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// With no fields, parsing succeeds without reading.
					this.Parsed = ParsedStatus.OK;
				}
				catch(Exception)
				{
					Parsed = ParsedStatus.Error;
					throw;
				}
			}
			  
			

		}				  
		#endregion // SetSyncTime
		#region SyncClockAvailable



		/// <summary>
		/// Request carrying a single TBool, the only field written and read.
		/// </summary>
		[Request]
		[Description("Sent to other devices when the clock is available")]
		public class SyncClockAvailable_Request : DeviceRequest<SyncClockAvailable_Request>
		{
			public const byte Id = 110;
			
			/// <summary>
			/// Starts as a new TBool and holds the flag that is serialized.
			/// </summary>
			private TBool available;
			
			public SyncClockAvailable_Request()
			{
				// Instantiate all objects
				available = new TBool();
			}
			  
			/// <summary>
			/// Stores the given flag as is.
			/// </summary>
			public SyncClockAvailable_Request(TBool available)
			{
				this.available = available;
			  }
			
			[Description("Indicates if the EDM sync clock is available or not.")]
			public TBool Available
			{
				get { return this.available; }
				set { this.available = value; }
			}
			
			[DefaultValue(false)]
			public override bool IsInternal
			{
				get {return false;}
			}
			
			[Browsable(false)]
			public override byte Func_Id
			{
				get {return 110;}
			}			  
			
			[Browsable(false)]
			public override string Func_Name
			{
				get {return "SyncClockAvailable";}
			}			  
			
			[Browsable(false)]
			public override byte Func_InterfaceId
			{
				get {return 1;}
			}			  
			
			[Browsable(false)]
			public override TU16 DefaultTimeOut
			{
				get {return 3;}
			}			  
			
			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
					((DeviceValueType)this.available).ToBinaryStream(writer);
			}
				catch(Exception)
				{
					throw;
				}			
			  }
			  
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// Reads the single TBool back, matching the one value ToBinaryStream writes.
					Globals.UnPack(reader, out this.available);
					// Parsed becomes OK only after the flag has been read without an exception.
					this.Parsed = ParsedStatus.OK;
				}
				catch(Exception)
				{
					Parsed = ParsedStatus.Error;
					throw;
				}
			}
			  
			

		}


		/// <summary>
		/// Empty acknowledgement for id 110: no bytes are written or read.
		/// </summary>
		[Response]
		[Description("Sent to other devices when the clock is available")]
		public class SyncClockAvailable_Response : DeviceResponse<SyncClockAvailable_Response>
		{
			public const byte Id = 110;
			
			public SyncClockAvailable_Response()
			{
  			}
			  
			[DefaultValue(false)]
			public override bool IsInternal
			{
				get {return false;}
			}
			
			[Browsable(false)]
			public override byte Func_Id
			{
				get {return 110;}
			}			  
			
			[Browsable(false)]
			public override string Func_Name
			{
				get {return "SyncClockAvailable";}
			}			  
			
			[Browsable(false)]
			public override byte Func_InterfaceId
			{
				get {return 1;}
			}			  
			
			[Browsable(false)]
			public override TU16 DefaultTimeOut
			{
				get {return 3;}
			}			  
			
			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
				}
				catch(Exception)
				{
					throw;
				}			
			  }
			  
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					this.Parsed = ParsedStatus.OK;
				}
				catch(Exception)
				{
					Parsed = ParsedStatus.Error;
					throw;
				}
			}
			  
			

		}				  
		#endregion // SyncClockAvailable
		#region GetCapabilities


		/// <summary>
		/// Marked obsolete, so code that refers to this class gets a compiler warning; it still
		/// carries id 111 and an empty body.
		/// </summary>
		[System.Obsolete]
		[Request]
		public class GetCapabilities_Request : DeviceRequest<GetCapabilities_Request>
		{
			public const byte Id = 111;
			
			public GetCapabilities_Request()
			{
  			}
			  
			[DefaultValue(false)]
			public override bool IsInternal
			{
				get {return false;}
			}
			
			[Browsable(false)]
			public override byte Func_Id
			{
				get {return 111;}
			}			  
			
			[Browsable(false)]
			public override string Func_Name
			{
				get {return "GetCapabilities";}
			}			  
			
			[Browsable(false)]
			public override byte Func_InterfaceId
			{
				get {return 1;}
			}			  
			
			/// <summary>
			/// Returns 2 rather than the 3 used by most messages here.
			/// </summary>
			[Browsable(false)]
			public override TU16 DefaultTimeOut
			{
				get {return 2;}
			}			  
			
			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
				}
				catch(Exception)
				{
					throw;
				}			
			  }
			  
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					this.Parsed = ParsedStatus.OK;
				}
				catch(Exception)
				{
					Parsed = ParsedStatus.Error;
					throw;
				}
			}
			  
			

		}


		/// <summary>
		/// Obsolete response for id 111; its payload is one capability array.
		/// </summary>
		[System.Obsolete]
		[Response]
		public class GetCapabilities_Response : DeviceResponse<GetCapabilities_Response>
		{
			public const byte Id = 111;
			
			/// <summary>
			/// Stored as a TArray, while the public property exposes and accepts a plain Capability
			/// array through explicit conversions each way.
			/// </summary>
			private TArray<Capability> capabilityArray;
			
			/// <summary>
			/// Starts with a new empty TArray so a default-built response serializes an empty list.
			/// </summary>
			public GetCapabilities_Response()
			{
				// Instantiate all objects
				capabilityArray = new TArray<Capability>();
			}
			  
			public GetCapabilities_Response(TArray<Capability> capabilityArray)
			{
				this.capabilityArray = capabilityArray;
			  }
			
			[Description("All capabilities supported by the device, included those with error flags set.")]
			public Capability[] CapabilityArray
			{
				// The getter converts the stored TArray to an array on each call, and the setter
				// converts the given array back.
				get { return (Capability[])this.capabilityArray; }
				set { this.capabilityArray = (TArray<Capability>)value; }
			}
			
			[DefaultValue(false)]
			public override bool IsInternal
			{
				get {return false;}
			}
			
			[Browsable(false)]
			public override byte Func_Id
			{
				get {return 111;}
			}			  
			
			[Browsable(false)]
			public override string Func_Name
			{
				get {return "GetCapabilities";}
			}			  
			
			[Browsable(false)]
			public override byte Func_InterfaceId
			{
				get {return 1;}
			}			  
			
			[Browsable(false)]
			public override TU16 DefaultTimeOut
			{
				get {return 2;}
			}			  
			
			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
					// The array writes itself, so its on-wire layout is decided by TArray, and
					// UnPack in ParseBinaryStream must read the same layout.
					this.capabilityArray.ToBinaryStream(writer);
			}
				catch(Exception)
				{
					throw;
				}			
			  }
			  
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// Replaces the whole array with the one read from the stream.
					Globals.UnPack(reader, out this.capabilityArray);
					this.Parsed = ParsedStatus.OK;
				}
				catch(Exception)
				{
					Parsed = ParsedStatus.Error;
					throw;
				}
			}
			  
			

		}				  
		#endregion // GetCapabilities
		#region VerifySyncTime



		/// <summary>
		/// Request with id 115, declared before ids 113 and 114, so ids do not follow declaration
		/// order; its one field is a capture timeout.
		/// </summary>
		[Description("When a Device receives this request it shall wait for a SyncCapture signal. When the capture signal is detected\nthe device shall not set system time, but capture its current system time and reported it to the calling client in the event:\nXnpInternal::MyCurrentSystemTime. If the Device has more than one unit counting system time i.e. FPGA:s shall the Device\nreport current time for all units. (See event XnpInternal::MyCurrentSystemTime)")]
		[Request]
		public class VerifySyncTime_Request : DeviceRequest<VerifySyncTime_Request>
		{
			public const byte Id = 115;
			
			/// <summary>
			/// Starts as a new TU32 and holds the only value written and read for this request.
			/// </summary>
			private TU32 captureTimeout;
			
			public VerifySyncTime_Request()
			{
				// Instantiate all objects
				captureTimeout = new TU32();
			}
			  
			/// <summary>
			/// Stores the timeout as given.
			/// </summary>
			public VerifySyncTime_Request(TU32 captureTimeout)
			{
				this.captureTimeout = captureTimeout;
			  }
			
			[Description("The field defines a timeout in (ms) that occures if a device isn't detecting a capture signal after receiving this request.\nIf the timeout occures shall the device do a trace call, but NOT change operational status.")]
			public TU32 CaptureTimeout
			{
				get { return this.captureTimeout; }
				set { this.captureTimeout = value; }
			}
			
			[DefaultValue(false)]
			public override bool IsInternal
			{
				get {return false;}
			}
			
			[Browsable(false)]
			public override byte Func_Id
			{
				get {return 115;}
			}			  
			
			[Browsable(false)]
			public override string Func_Name
			{
				get {return "VerifySyncTime";}
			}			  
			
			[Browsable(false)]
			public override byte Func_InterfaceId
			{
				get {return 1;}
			}			  
			
			[Browsable(false)]
			public override TU16 DefaultTimeOut
			{
				get {return 3;}
			}			  
			
			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
					((DeviceValueType)this.captureTimeout).ToBinaryStream(writer);
			}
				catch(Exception)
				{
					throw;
				}			
			  }
			  
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// Reads back the single timeout value that ToBinaryStream writes.
					Globals.UnPack(reader, out this.captureTimeout);
					this.Parsed = ParsedStatus.OK;
				}
				catch(Exception)
				{
					Parsed = ParsedStatus.Error;
					throw;
				}
			}
			  
			

		}


		/// <summary>
		/// Empty-bodied response for id 115.
		/// </summary>
		[Description("When a Device receives this request it shall wait for a SyncCapture signal. When the capture signal is detected\nthe device shall not set system time, but capture its current system time and reported it to the calling client in the event:\nXnpInternal::MyCurrentSystemTime. If the Device has more than one unit counting system time i.e. FPGA:s shall the Device\nreport current time for all units. (See event XnpInternal::MyCurrentSystemTime)")]
		[Response]
		public class VerifySyncTime_Response : DeviceResponse<VerifySyncTime_Response>
		{
			public const byte Id = 115;
			
			public VerifySyncTime_Response()
			{
  			}
			  
			[DefaultValue(false)]
			public override bool IsInternal
			{
				get {return false;}
			}
			
			[Browsable(false)]
			public override byte Func_Id
			{
				get {return 115;}
			}			  
			
			[Browsable(false)]
			public override string Func_Name
			{
				get {return "VerifySyncTime";}
			}			  
			
			[Browsable(false)]
			public override byte Func_InterfaceId
			{
				get {return 1;}
			}			  
			
			[Browsable(false)]
			public override TU16 DefaultTimeOut
			{
				get {return 3;}
			}			  
			
			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
				}
				catch(Exception)
				{
					throw;
				}			
			  }
			  
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// No fields, so parsing reads nothing and succeeds.
					this.Parsed = ParsedStatus.OK;
				}
				catch(Exception)
				{
					Parsed = ParsedStatus.Error;
					throw;
				}
			}
			  
			

		}				  
		#endregion // VerifySyncTime
		#region GetSyncTime

		/// <summary>
		/// Request with no payload for id 113.
		/// </summary>
		[Description("Gets the internal sync time clock (system time) for all clock sources in a device. Low accuracy, only for diagnostics.")]
		[Request]
		public class GetSyncTime_Request : DeviceRequest<GetSyncTime_Request>
		{
			public const byte Id = 113;
			
			public GetSyncTime_Request()
			{
  			}
			  
			[DefaultValue(false)]
			public override bool IsInternal
			{
				get {return false;}
			}
			
			[Browsable(false)]
			public override byte Func_Id
			{
				get {return 113;}
			}			  
			
			[Browsable(false)]
			public override string Func_Name
			{
				get {return "GetSyncTime";}
			}			  
			
			[Browsable(false)]
			public override byte Func_InterfaceId
			{
				get {return 1;}
			}			  
			
			[Browsable(false)]
			public override TU16 DefaultTimeOut
			{
				get {return 3;}
			}			  
			
			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
				}
				catch(Exception)
				{
					throw;
				}			
			  }
			  
			/// <summary>
			/// Nothing follows in the body, so the parse only sets the status.
			/// </summary>
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					this.Parsed = ParsedStatus.OK;
				}
				catch(Exception)
				{
					Parsed = ParsedStatus.Error;
					throw;
				}
			}
			  
			

		}


		/// <summary>
		/// Response whose payload is one array of per-unit sync times.
		/// </summary>
		[Description("Gets the internal sync time clock (system time) for all clock sources in a device. Low accuracy, only for diagnostics.")]
		[Response]
		public class GetSyncTime_Response : DeviceResponse<GetSyncTime_Response>
		{
			public const byte Id = 113;
			
			/// <summary>
			/// Stored as a TArray; the Unit property converts to and from a UnitSyncTime array.
			/// </summary>
			private TArray<UnitSyncTime> unit;
			
			/// <summary>
			/// Starts with an empty array, so a default-built response serializes zero units.
			/// </summary>
			public GetSyncTime_Response()
			{
				// Instantiate all objects
				unit = new TArray<UnitSyncTime>();
			}
			  
			public GetSyncTime_Response(TArray<UnitSyncTime> unit)
			{
				this.unit = unit;
			  }
			
			[Description("Current time for clock sources connected to this device.")]
			public UnitSyncTime[] Unit
			{
				// Each get produces an array from the stored TArray, and each set converts the
				// given array back.
				get { return (UnitSyncTime[])this.unit; }
				set { this.unit = (TArray<UnitSyncTime>)value; }
			}
			
			[DefaultValue(false)]
			public override bool IsInternal
			{
				get {return false;}
			}
			
			[Browsable(false)]
			public override byte Func_Id
			{
				get {return 113;}
			}			  
			
			[Browsable(false)]
			public override string Func_Name
			{
				get {return "GetSyncTime";}
			}			  
			
			[Browsable(false)]
			public override byte Func_InterfaceId
			{
				get {return 1;}
			}			  
			
			[Browsable(false)]
			public override TU16 DefaultTimeOut
			{
				get {return 3;}
			}			  
			
			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
					// The array writes its own encoding, which UnPack reads back in
					// ParseBinaryStream.
					this.unit.ToBinaryStream(writer);
			}
				catch(Exception)
				{
					throw;
				}			
			  }
			  
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// Replaces the stored array with the one read from the stream.
					Globals.UnPack(reader, out this.unit);
					this.Parsed = ParsedStatus.OK;
				}
				catch(Exception)
				{
					Parsed = ParsedStatus.Error;
					throw;
				}
			}
			  
			

		}				  
		#endregion // GetSyncTime
		#region GetFirmwareVersion


		/// <summary>
		/// Request with no payload for id 114.
		/// </summary>
		[Request]
		public class GetFirmwareVersion_Request : DeviceRequest<GetFirmwareVersion_Request>
		{
			public const byte Id = 114;
			
			public GetFirmwareVersion_Request()
			{
  			}
			  
			[DefaultValue(false)]
			public override bool IsInternal
			{
				get {return false;}
			}
			
			[Browsable(false)]
			public override byte Func_Id
			{
				get {return 114;}
			}			  
			
			[Browsable(false)]
			public override string Func_Name
			{
				get {return "GetFirmwareVersion";}
			}			  
			
			[Browsable(false)]
			public override byte Func_InterfaceId
			{
				get {return 1;}
			}			  
			
			[Browsable(false)]
			public override TU16 DefaultTimeOut
			{
				get {return 3;}
			}			  
			
			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
				}
				catch(Exception)
				{
					throw;
				}			
			  }
			  
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					this.Parsed = ParsedStatus.OK;
				}
				catch(Exception)
				{
					Parsed = ParsedStatus.Error;
					throw;
				}
			}
			  
			

		}


		/// <summary>
		/// Response with five fields whose order on the wire is fixed.
		/// </summary>
		[Response]
		public class GetFirmwareVersion_Response : DeviceResponse<GetFirmwareVersion_Response>
		{
			public const byte Id = 114;
			
			/// <summary>
			/// Fields in wire order: deviceType, display, version, revision, subParts; both
			/// ToBinaryStream and ParseBinaryStream follow this order.
			/// </summary>
			private TU8 deviceType;
			private TStringA display;
			private VersionNumber version;
			private TU32 revision;
			private TArray<FirmwarePart> subParts;
			
			/// <summary>
			/// Each of the five fields gets a fresh value, so a default-built response can be
			/// serialized whole.
			/// </summary>
			public GetFirmwareVersion_Response()
			{
				// Instantiate all objects
				deviceType = new TU8();
				display = new TStringA();
				version = new VersionNumber();
				revision = new TU32();
				subParts = new TArray<FirmwarePart>();
			}
			  
			/// <summary>
			/// Stores all five arguments as given, with no checks.
			/// </summary>
			public GetFirmwareVersion_Response(TU8 deviceType, TStringA display, VersionNumber version, TU32 revision, TArray<FirmwarePart> subParts)
			{
				this.deviceType = deviceType;
				this.display = display;
				this.version = version;
				this.revision = revision;
				this.subParts = subParts;
			  }
			
			/// <summary>
			/// The null description leaves this property without description text.
			/// </summary>
			[Description(null)]
			public TU8 DeviceType
			{
				get { return this.deviceType; }
				set { this.deviceType = value; }
			}
			
			[Description("Display version of the version number")]
			public TStringA Display
			{
				get { return this.display; }
				set { this.display = value; }
			}
			
			[Description("Version number of firmware")]
			public VersionNumber Version
			{
				get { return this.version; }
				set { this.version = value; }
			}
			
			[Description(null)]
			public TU32 Revision
			{
				get { return this.revision; }
				set { this.revision = value; }
			}
			
			[Description("Version of other parts (like FPGA) and such")]
			public FirmwarePart[] SubParts
			{
				get { return (FirmwarePart[])this.subParts; }
				set { this.subParts = (TArray<FirmwarePart>)value; }
			}
			
			[DefaultValue(false)]
			public override bool IsInternal
			{
				get {return false;}
			}
			
			[Browsable(false)]
			public override byte Func_Id
			{
				get {return 114;}
			}			  
			
			[Browsable(false)]
			public override string Func_Name
			{
				get {return "GetFirmwareVersion";}
			}			  
			
			[Browsable(false)]
			public override byte Func_InterfaceId
			{
				get {return 1;}
			}			  
			
			[Browsable(false)]
			public override TU16 DefaultTimeOut
			{
				get {return 3;}
			}			  
			
			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
					((DeviceValueType)this.deviceType).ToBinaryStream(writer);
					((DeviceValueType)this.display).ToBinaryStream(writer);
					// Version is written through its property, which returns the version field
					// directly, and it is read back with UnPack.
					this.Version.ToBinaryStream(writer);
					((DeviceValueType)this.revision).ToBinaryStream(writer);
					// The sub-part array is written last, so it is read last.
					this.subParts.ToBinaryStream(writer);
			}
				catch(Exception)
				{
					throw;
				}			
			  }
			  
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// The five UnPack calls mirror the write order; if, for example, the third one
					// throws, deviceType and display already hold new values while version,
					// revision and subParts keep their old ones.
					Globals.UnPack(reader, out this.deviceType);
					Globals.UnPack(reader, out this.display);
					Globals.UnPack(reader, out this.version);
					Globals.UnPack(reader, out this.revision);
					Globals.UnPack(reader, out this.subParts);
					// Parsed becomes OK only after all five fields have been read.
					this.Parsed = ParsedStatus.OK;
				}
				catch(Exception)
				{
					// Any exception from the reads marks the message as failed before it is
					// rethrown.
					Parsed = ParsedStatus.Error;
					throw;
				}
			}
			  
			

		}				  
		#endregion // GetFirmwareVersion
		#region GetCapabilitiesV2


		/// <summary>
		/// Request with id 116, an empty body and a default timeout of 2.
		/// </summary>
		[Request]
		public class GetCapabilitiesV2_Request : DeviceRequest<GetCapabilitiesV2_Request>
		{
			public const byte Id = 116;
			
			public GetCapabilitiesV2_Request()
			{
  			}
			  
			[DefaultValue(false)]
			public override bool IsInternal
			{
				get {return false;}
			}
			
			[Browsable(false)]
			public override byte Func_Id
			{
				get {return 116;}
			}			  
			
			[Browsable(false)]
			public override string Func_Name
			{
				get {return "GetCapabilitiesV2";}
			}			  
			
			[Browsable(false)]
			public override byte Func_InterfaceId
			{
				get {return 1;}
			}			  
			
			[Browsable(false)]
			public override TU16 DefaultTimeOut
			{
				// Returns 2, the same value the id 111 capabilities messages use.
				get {return 2;}
			}			  
			
			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
				}
				catch(Exception)
				{
					throw;
				}			
			  }
			  
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// No payload, so parsing only records success.
					this.Parsed = ParsedStatus.OK;
				}
				catch(Exception)
				{
					Parsed = ParsedStatus.Error;
					throw;
				}
			}
			  
			

		}				  
		#endregion // GetCapabilitiesV2
	
	#endregion
}
