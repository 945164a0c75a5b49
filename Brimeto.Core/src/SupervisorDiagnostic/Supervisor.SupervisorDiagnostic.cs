using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.XnpInternal;
using Brimeto.Core.CommonTypes;
using System.ComponentModel;

namespace Brimeto.Core.SupervisorDiagnostic
{
	/// <summary>
	/// Response to a power state change made through the Supervisor, so that its own record of the
	/// device state and its DeviceHandler stay in step. Method 0x0F on interface 0xFE.
	/// </summary>
	[Description("Let the Supervisor take the device to the requested state. This will make sure the Supervisor keeps the information about the device state and can update its own DeviceHandler. The default timeout is not guaranteed to cover the transition since the request could result in undefined amount of transition steps!")]
	[Response()]
	public class SetDevicePowerState_Response : DeviceResponse<SetDevicePowerState_Response> 
	{
		/// <summary>
		/// Current method's Id.
		/// </summary>
		public const Byte Id = 0x0F;
		DevicePowerState devicePowerState;

    
		/// <summary>
		/// The default method on the empty constructor.
		/// </summary>
		public SetDevicePowerState_Response()
		{
			// Starts as None, so a response that has not been parsed reports no power state rather
			// than a real one.
			devicePowerState = DevicePowerState.None;
		}

		/// <summary>
		/// The detailed method constructor.
		/// </summary> 
		public SetDevicePowerState_Response(DevicePowerState devicePowerState)
		{
			this.devicePowerState = devicePowerState;
		}

		[Description("The current power state for the device after set")]
		public DevicePowerState DevicePowerState
		{ 
			get
			{
				return devicePowerState;
			}
			set
			{
				devicePowerState = value;
			}
		}

		/// <summary>
		///  Return a value that tells is this method is internal or not.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Return a value that tells the id for current method (0x0F).
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		
		/// <summary>
		/// Return a string name for the current method.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "SetDevicePowerState";
			}
		}

		/// <summary>
		/// Return a value that tells the id of the parent Interface (0xFE).
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0xFE;
			}
		}

		/// <summary>
		/// Gets the default ytimeout value for a synchro call.
		/// Put a value larger than 0 to enable.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				// This timeout is the largest in this file because a power state change can take
				// several transition steps; even so, the type description warns it may not cover
				// the whole transition.
				return (TU16)34;
			}
		}

		/// <summary>
		/// The serialization method for this instance.
		/// Copy all properties into a binary stream.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{ DevicePowerState devicePowerState = this.devicePowerState;
CalrivoSerializeRoot.WriteEnum<DevicePowerState>(devicePowerState, writer); }
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The parsing method for this instance.
		/// The response parameters will be extracted using this method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{ devicePowerState = ((DevicePowerState)CalrivoSerializeRoot.ReadEnum<DevicePowerState>(reader));
Parsed = ParsedStatus.DoneParsing; }
			catch (System.Exception)
			{
				// Parsed is marked as failed before the rethrow, so a caller catching the
				// exception can still see that the instance holds partial or default data.
				Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
} // End of namespace Brimeto.Core.SupervisorDiagnostic
namespace Brimeto.Core.SupervisorDiagnostic
{
	[Request()]
	[Description("Clear the OneWire cache for all devices or the devices specified in the request parameters.")]
	public class ClearOwireCache_Request : DeviceRequest<ClearOwireCache_Request> 
	{
		/// <summary>
		/// Current method's Id.
		/// </summary>
		public const Byte Id = 0x10;
		/// <summary>
		/// An empty array means no filter, so the cache is cleared for all devices; a non-empty
		/// array limits the clear to those devices.
		/// </summary>
		TArray<DeviceInstance> filterDevices;

    
		/// <summary>
		/// The default method on the empty constructor.
		/// </summary>
		public ClearOwireCache_Request()
		{
			// The empty constructor gives an empty filter, which means a default request clears
			// the cache for every device.
			filterDevices = new TArray<DeviceInstance>();
		}

		/// <summary>
		/// The detailed method constructor.
		/// </summary> 
		public ClearOwireCache_Request(TArray<DeviceInstance> filterDevices)
		{
			this.filterDevices = filterDevices;
		}

		[Description("no filter = all, filter devices supplied do only those.")]
		public DeviceInstance[] FilterDevices
		{ 
			get
			{
				// The getter and setter convert between TArray and a plain array, so the property
				// exposes a converted array while the field keeps the TArray form that is
				// serialized.
				return (DeviceInstance[])filterDevices;
			}
			set
			{
				filterDevices = (TArray<DeviceInstance>)value;
			}
		}

		/// <summary>
		///  Return a value that tells is this method is internal or not.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Return a value that tells the id for current method (0x10).
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		
		/// <summary>
		/// Return a string name for the current method.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "ClearOwireCache";
			}
		}

		/// <summary>
		/// Return a value that tells the id of the parent Interface (0xFE).
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0xFE;
			}
		}

		/// <summary>
		/// Gets the default ytimeout value for a synchro call.
		/// Put a value larger than 0 to enable.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)3;
			}
		}

		/// <summary>
		/// The serialization method for this instance.
		/// Copy all properties into a binary stream.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{ filterDevices.ToBinaryStream(writer); }
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The parsing method for this instance.
		/// The response parameters will be extracted using this method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{ Globals.UnPack(reader, out filterDevices);
Parsed = ParsedStatus.DoneParsing; }
			catch (System.Exception)
			{
				Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
} // End of namespace Brimeto.Core.SupervisorDiagnostic
namespace Brimeto.Core.SupervisorDiagnostic
{
	[Response()]
	[Description("Clear the OneWire cache for all devices or the devices specified in the request parameters.")]
	public class ClearOwireCache_Response : DeviceResponse<ClearOwireCache_Response> 
	{
		/// <summary>
		/// Current method's Id.
		/// </summary>
		public const Byte Id = 0x10;
		/// <summary>
		/// Tells the caller whether the cleared OneWire cache is only reloaded after a restart.
		/// </summary>
		TBool requireRestart;

    
		/// <summary>
		/// The default method on the empty constructor.
		/// </summary>
		public ClearOwireCache_Response()
		{
			requireRestart = new TBool();
		}

		/// <summary>
		/// The detailed method constructor.
		/// </summary> 
		public ClearOwireCache_Response(TBool requireRestart)
		{
			this.requireRestart = requireRestart;
		}

		[Description("True if a restart is required to reload the OneWire cache")]
		public TBool RequireRestart
		{ 
			get
			{
				return requireRestart;
			}
			set
			{
				requireRestart = value;
			}
		}

		/// <summary>
		///  Return a value that tells is this method is internal or not.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Return a value that tells the id for current method (0x10).
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		
		/// <summary>
		/// Return a string name for the current method.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "ClearOwireCache";
			}
		}

		/// <summary>
		/// Return a value that tells the id of the parent Interface (0xFE).
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0xFE;
			}
		}

		/// <summary>
		/// Gets the default ytimeout value for a synchro call.
		/// Put a value larger than 0 to enable.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)3;
			}
		}

		/// <summary>
		/// The serialization method for this instance.
		/// Copy all properties into a binary stream.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{ ((DeviceValueType)requireRestart).ToBinaryStream(writer); }
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The parsing method for this instance.
		/// The response parameters will be extracted using this method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{ Globals.UnPack(reader, out requireRestart);
Parsed = ParsedStatus.DoneParsing; }
			catch (System.Exception)
			{
				Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
} // End of namespace Brimeto.Core.SupervisorDiagnostic
namespace Brimeto.Core.SupervisorDiagnostic
{
	/// <summary>
	/// Request to list every network adapter; it has no parameters, so both stream methods write
	/// and read nothing. Method 0x11 on interface 0xFE.
	/// </summary>
	[Description("Return a list of all network adapters in the system, ipadress, gateway and flags")]
	[Request()]
	public class GetNetworkAdapters_Request : DeviceRequest<GetNetworkAdapters_Request> 
	{
		/// <summary>
		/// Current method's Id.
		/// </summary>
		public const Byte Id = 0x11;


    
		/// <summary>
		/// The default method on the empty constructor.
		/// </summary>
		public GetNetworkAdapters_Request()
		{
		}

		/// <summary>
		///  Return a value that tells is this method is internal or not.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Return a value that tells the id for current method (0x11).
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		
		/// <summary>
		/// Return a string name for the current method.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "GetNetworkAdapters";
			}
		}

		/// <summary>
		/// Return a value that tells the id of the parent Interface (0xFE).
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0xFE;
			}
		}

		/// <summary>
		/// Gets the default ytimeout value for a synchro call.
		/// Put a value larger than 0 to enable.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				// A value of 0 leaves the default timeout disabled; only values larger than 0
				// enable it.
				return (TU16)0;
			}
		}

		/// <summary>
		/// The serialization method for this instance.
		/// Copy all properties into a binary stream.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{ }
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The parsing method for this instance.
		/// The response parameters will be extracted using this method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{ Parsed = ParsedStatus.DoneParsing; }
			catch (System.Exception)
			{
				Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
} // End of namespace Brimeto.Core.SupervisorDiagnostic
namespace Brimeto.Core.SupervisorDiagnostic
{
	[Description("Return a list of all network adapters in the system, ipadress, gateway and flags")]
	[Response()]
	public class GetNetworkAdapters_Response : DeviceResponse<GetNetworkAdapters_Response> 
	{
		/// <summary>
		/// Current method's Id.
		/// </summary>
		public const Byte Id = 0x11;
		/// <summary>
		/// Adapter list returned by the Supervisor, with each entry serialized by the array type.
		/// </summary>
		TArray<NetworkAdapterInfo> adapters;

    
		/// <summary>
		/// The default method on the empty constructor.
		/// </summary>
		public GetNetworkAdapters_Response()
		{
			adapters = new TArray<NetworkAdapterInfo>();
		}

		/// <summary>
		/// The detailed method constructor.
		/// </summary> 
		public GetNetworkAdapters_Response(TArray<NetworkAdapterInfo> adapters)
		{
			this.adapters = adapters;
		}

		[Description(null)]
		public NetworkAdapterInfo[] Adapters
		{ 
			get
			{
				return (NetworkAdapterInfo[])adapters;
			}
			set
			{
				adapters = (TArray<NetworkAdapterInfo>)value;
			}
		}

		/// <summary>
		///  Return a value that tells is this method is internal or not.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Return a value that tells the id for current method (0x11).
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		
		/// <summary>
		/// Return a string name for the current method.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "GetNetworkAdapters";
			}
		}

		/// <summary>
		/// Return a value that tells the id of the parent Interface (0xFE).
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0xFE;
			}
		}

		/// <summary>
		/// Gets the default ytimeout value for a synchro call.
		/// Put a value larger than 0 to enable.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)0;
			}
		}

		/// <summary>
		/// The serialization method for this instance.
		/// Copy all properties into a binary stream.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{ adapters.ToBinaryStream(writer); }
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The parsing method for this instance.
		/// The response parameters will be extracted using this method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{ Globals.UnPack(reader, out adapters);
Parsed = ParsedStatus.DoneParsing; }
			catch (System.Exception)
			{
				Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
} // End of namespace Brimeto.Core.SupervisorDiagnostic
namespace Brimeto.Core.SupervisorDiagnostic
{
	/// <summary>
	/// Request for a test action plus a list of 32-bit parameters. Method 0x12 on interface 0xFE,
	/// with timeout disabled.
	/// </summary>
	[Description("Inteface function for requesting test actions.")]
	[Request()]
	public class PerformTestAction_Request : DeviceRequest<PerformTestAction_Request> 
	{
		/// <summary>
		/// Current method's Id.
		/// </summary>
		public const Byte Id = 0x12;
		TestAction action;
		/// <summary>
		/// The field is spelled paramters, and the public property keeps the same spelling.
		/// </summary>
		TArray<TU32> paramters;

    
		/// <summary>
		/// The default method on the empty constructor.
		/// </summary>
		public PerformTestAction_Request()
		{
			// Starts as None with no parameters, so a default request names no action.
			action = TestAction.None;
			paramters = new TArray<TU32>();
		}

		/// <summary>
		/// The detailed method constructor.
		/// </summary> 
		public PerformTestAction_Request(TestAction action, TArray<TU32> paramters)
		{
			this.action = action;
			this.paramters = paramters;
		}

		[Description("Action that should be performed.")]
		public TestAction Action
		{ 
			get
			{
				return action;
			}
			set
			{
				action = value;
			}
		}

		[Description("Parameters to pass to the action.")]
		public TU32[] Paramters
		{ 
			get
			{
				return (TU32[])paramters;
			}
			set
			{
				paramters = (TArray<TU32>)value;
			}
		}

		/// <summary>
		///  Return a value that tells is this method is internal or not.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Return a value that tells the id for current method (0x12).
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		
		/// <summary>
		/// Return a string name for the current method.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "PerformTestAction";
			}
		}

		/// <summary>
		/// Return a value that tells the id of the parent Interface (0xFE).
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0xFE;
			}
		}

		/// <summary>
		/// Gets the default ytimeout value for a synchro call.
		/// Put a value larger than 0 to enable.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)0;
			}
		}

		/// <summary>
		/// The serialization method for this instance.
		/// Copy all properties into a binary stream.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{ TestAction action = this.action;
// Order on the wire is the action enum first, then the parameter array; ParseBinaryStream reads
// them in the same order, and changing one without the other breaks parsing.
CalrivoSerializeRoot.WriteEnum<TestAction>(action, writer);
paramters.ToBinaryStream(writer); }
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The parsing method for this instance.
		/// The response parameters will be extracted using this method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{ action = ((TestAction)CalrivoSerializeRoot.ReadEnum<TestAction>(reader));
// Read after the action, matching the order used by ToBinaryStream.
Globals.UnPack(reader, out paramters);
Parsed = ParsedStatus.DoneParsing; }
			catch (System.Exception)
			{
				Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
} // End of namespace Brimeto.Core.SupervisorDiagnostic
namespace Brimeto.Core.SupervisorDiagnostic
{
	[Response()]
	[Description("Inteface function for requesting test actions.")]
	public class PerformTestAction_Response : DeviceResponse<PerformTestAction_Response> 
	{
		/// <summary>
		/// Current method's Id.
		/// </summary>
		public const Byte Id = 0x12;
		/// <summary>
		/// May be empty when the action returns no values.
		/// </summary>
		TArray<TU32> result;

    
		/// <summary>
		/// The default method on the empty constructor.
		/// </summary>
		public PerformTestAction_Response()
		{
			result = new TArray<TU32>();
		}

		/// <summary>
		/// The detailed method constructor.
		/// </summary> 
		public PerformTestAction_Response(TArray<TU32> result)
		{
			this.result = result;
		}

		[Description("Result values (if any).")]
		public TU32[] Result
		{ 
			get
			{
				return (TU32[])result;
			}
			set
			{
				result = (TArray<TU32>)value;
			}
		}

		/// <summary>
		///  Return a value that tells is this method is internal or not.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Return a value that tells the id for current method (0x12).
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		
		/// <summary>
		/// Return a string name for the current method.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "PerformTestAction";
			}
		}

		/// <summary>
		/// Return a value that tells the id of the parent Interface (0xFE).
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0xFE;
			}
		}

		/// <summary>
		/// Gets the default ytimeout value for a synchro call.
		/// Put a value larger than 0 to enable.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)0;
			}
		}

		/// <summary>
		/// The serialization method for this instance.
		/// Copy all properties into a binary stream.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{ result.ToBinaryStream(writer); }
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The parsing method for this instance.
		/// The response parameters will be extracted using this method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{ Globals.UnPack(reader, out result);
Parsed = ParsedStatus.DoneParsing; }
			catch (System.Exception)
			{
				Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
} // End of namespace Brimeto.Core.SupervisorDiagnostic
namespace Brimeto.Core.SupervisorDiagnostic
{
	/// <summary>
	/// Starts an executable; the Supervisor later sends a RunProcessCompleted event when the
	/// process exits, while this response only reports the start. Method 0x13 on interface 0xFE.
	/// </summary>
	[Request()]
	[Description("Start an exe file and send an RunProcessCompleted event when the process has exited")]
	public class RunProcess_Request : DeviceRequest<RunProcess_Request> 
	{
		/// <summary>
		/// Current method's Id.
		/// </summary>
		public const Byte Id = 0x13;
		TU32 flags;
		/// <summary>
		/// Wide string holding the full path of the executable.
		/// </summary>
		TStringW applicationFullpathW;
		TStringW commandLine;
		TStringW workingDir;
		ConsoleTarget consoleOutput;
		ConsoleTarget consoleError;

    
		/// <summary>
		/// The default method on the empty constructor.
		/// </summary>
		public RunProcess_Request()
		{
			flags = new TU32();
			applicationFullpathW = new TStringW();
			commandLine = new TStringW();
			workingDir = new TStringW();
			consoleOutput = new ConsoleTarget();
			consoleError = new ConsoleTarget();
		}

		/// <summary>
		/// The detailed method constructor.
		/// </summary> 
		public RunProcess_Request(TU32 flags, TStringW applicationFullpathW, TStringW commandLine, TStringW workingDir, ConsoleTarget consoleOutput, ConsoleTarget consoleError)
		{
			this.flags = flags;
			this.applicationFullpathW = applicationFullpathW;
			this.commandLine = commandLine;
			this.workingDir = workingDir;
			this.consoleOutput = consoleOutput;
			this.consoleError = consoleError;
		}

		/// <summary>
		/// The description marks these flags as reserved for future use.
		/// </summary>
		[Description("Flags used by CreateProcess (for future uses)")]
		public TU32 Flags
		{ 
			get
			{
				return flags;
			}
			set
			{
				flags = value;
			}
		}

		[Description("Fullpath to the executable file to run")]
		public TStringW ApplicationFullpathW
		{ 
			get
			{
				return applicationFullpathW;
			}
			set
			{
				applicationFullpathW = value;
			}
		}

		[Description("Commandline paramaters for executable ( -i -file=funky.xml )")]
		public TStringW CommandLine
		{ 
			get
			{
				return commandLine;
			}
			set
			{
				commandLine = value;
			}
		}

		[Description("Working directory for the process to execute in.")]
		public TStringW WorkingDir
		{ 
			get
			{
				return workingDir;
			}
			set
			{
				workingDir = value;
			}
		}

		[Description("Pipe output to a file")]
		public ConsoleTarget ConsoleOutput
		{ 
			get
			{
				return consoleOutput;
			}
			set
			{
				consoleOutput = value;
			}
		}

		[Description("Pipe error to a file or redirect to the output pipe")]
		public ConsoleTarget ConsoleError
		{ 
			get
			{
				return consoleError;
			}
			set
			{
				consoleError = value;
			}
		}

		/// <summary>
		///  Return a value that tells is this method is internal or not.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Return a value that tells the id for current method (0x13).
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		
		/// <summary>
		/// Return a string name for the current method.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "RunProcess";
			}
		}

		/// <summary>
		/// Return a value that tells the id of the parent Interface (0xFE).
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0xFE;
			}
		}

		/// <summary>
		/// Gets the default ytimeout value for a synchro call.
		/// Put a value larger than 0 to enable.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)3;
			}
		}

		/// <summary>
		/// The serialization method for this instance.
		/// Copy all properties into a binary stream.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{ ((DeviceValueType)flags).ToBinaryStream(writer);
((DeviceValueType)applicationFullpathW).ToBinaryStream(writer);
((DeviceValueType)commandLine).ToBinaryStream(writer);
((DeviceValueType)workingDir).ToBinaryStream(writer);
// The console targets are serialized by their own method, without the DeviceValueType cast used
// for the fields above.
consoleOutput.ToBinaryStream(writer);
consoleError.ToBinaryStream(writer); }
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The parsing method for this instance.
		/// The response parameters will be extracted using this method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{ Globals.UnPack(reader, out flags);
Globals.UnPack(reader, out applicationFullpathW);
Globals.UnPack(reader, out commandLine);
Globals.UnPack(reader, out workingDir);
Globals.UnPack(reader, out consoleOutput);
Globals.UnPack(reader, out consoleError);
Parsed = ParsedStatus.DoneParsing; }
			catch (System.Exception)
			{
				Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
} // End of namespace Brimeto.Core.SupervisorDiagnostic
namespace Brimeto.Core.SupervisorDiagnostic
{
	[Response()]
	[Description("Start an exe file and send an RunProcessCompleted event when the process has exited")]
	public class RunProcess_Response : DeviceResponse<RunProcess_Response> 
	{
		/// <summary>
		/// Current method's Id.
		/// </summary>
		public const Byte Id = 0x13;
		TU32 result;

    
		/// <summary>
		/// The default method on the empty constructor.
		/// </summary>
		public RunProcess_Response()
		{
			result = new TU32();
		}

		/// <summary>
		/// The detailed method constructor.
		/// </summary> 
		public RunProcess_Response(TU32 result)
		{
			this.result = result;
		}

		/// <summary>
		/// Holds a Win32 error code when the start fails.
		/// </summary>
		[Description("Win32 api error code, if request failed.")]
		public TU32 Result
		{ 
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}

		/// <summary>
		///  Return a value that tells is this method is internal or not.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Return a value that tells the id for current method (0x13).
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		
		/// <summary>
		/// Return a string name for the current method.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "RunProcess";
			}
		}

		/// <summary>
		/// Return a value that tells the id of the parent Interface (0xFE).
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0xFE;
			}
		}

		/// <summary>
		/// Gets the default ytimeout value for a synchro call.
		/// Put a value larger than 0 to enable.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)3;
			}
		}

		/// <summary>
		/// The serialization method for this instance.
		/// Copy all properties into a binary stream.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{ ((DeviceValueType)result).ToBinaryStream(writer); }
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The parsing method for this instance.
		/// The response parameters will be extracted using this method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{ Globals.UnPack(reader, out result);
Parsed = ParsedStatus.DoneParsing; }
			catch (System.Exception)
			{
				Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
} // End of namespace Brimeto.Core.SupervisorDiagnostic
namespace Brimeto.Core.SupervisorDiagnostic
{
	/// <summary>
	/// Request for the OneWire bus status recorded during the startup scan, not a new scan. It has
	/// no parameters. Method 0x14 on interface 0xFE.
	/// </summary>
	[Request()]
	[Description("Gets status of OneWire bus as it was seen during scan at startup.")]
	public class GetOwireBusStatusAtScan_Request : DeviceRequest<GetOwireBusStatusAtScan_Request> 
	{
		/// <summary>
		/// Current method's Id.
		/// </summary>
		public const Byte Id = 0x14;


    
		/// <summary>
		/// The default method on the empty constructor.
		/// </summary>
		public GetOwireBusStatusAtScan_Request()
		{
		}

		/// <summary>
		///  Return a value that tells is this method is internal or not.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Return a value that tells the id for current method (0x14).
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		
		/// <summary>
		/// Return a string name for the current method.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "GetOwireBusStatusAtScan";
			}
		}

		/// <summary>
		/// Return a value that tells the id of the parent Interface (0xFE).
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0xFE;
			}
		}

		/// <summary>
		/// Gets the default ytimeout value for a synchro call.
		/// Put a value larger than 0 to enable.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)0;
			}
		}

		/// <summary>
		/// The serialization method for this instance.
		/// Copy all properties into a binary stream.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{ }
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The parsing method for this instance.
		/// The response parameters will be extracted using this method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{ Parsed = ParsedStatus.DoneParsing; }
			catch (System.Exception)
			{
				Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
} // End of namespace Brimeto.Core.SupervisorDiagnostic
namespace Brimeto.Core.SupervisorDiagnostic
{
	[Description("Gets status of OneWire bus as it was seen during scan at startup.")]
	[Response()]
	public class GetOwireBusStatusAtScan_Response : DeviceResponse<GetOwireBusStatusAtScan_Response> 
	{
		/// <summary>
		/// Current method's Id.
		/// </summary>
		public const Byte Id = 0x14;
		OneWireBusStatusFlags busStatus;

    
		/// <summary>
		/// The default method on the empty constructor.
		/// </summary>
		public GetOwireBusStatusAtScan_Response()
		{
			// Starts as AllOk, so an unparsed response reports a healthy bus.
			busStatus = OneWireBusStatusFlags.AllOk;
		}

		/// <summary>
		/// The detailed method constructor.
		/// </summary> 
		public GetOwireBusStatusAtScan_Response(OneWireBusStatusFlags busStatus)
		{
			this.busStatus = busStatus;
		}

		[Description("Status flags for status of OneWire bus.")]
		public OneWireBusStatusFlags BusStatus
		{ 
			get
			{
				return busStatus;
			}
			set
			{
				busStatus = value;
			}
		}

		/// <summary>
		///  Return a value that tells is this method is internal or not.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Return a value that tells the id for current method (0x14).
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		
		/// <summary>
		/// Return a string name for the current method.
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "GetOwireBusStatusAtScan";
			}
		}

		/// <summary>
		/// Return a value that tells the id of the parent Interface (0xFE).
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0xFE;
			}
		}

		/// <summary>
		/// Gets the default ytimeout value for a synchro call.
		/// Put a value larger than 0 to enable.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)0;
			}
		}

		/// <summary>
		/// The serialization method for this instance.
		/// Copy all properties into a binary stream.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{ OneWireBusStatusFlags busStatus = this.busStatus;
// The flags value goes through the same enum writer as the other enum fields, so a combined flags
// value depends on how WriteEnum encodes it.
CalrivoSerializeRoot.WriteEnum<OneWireBusStatusFlags>(busStatus, writer); }
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The parsing method for this instance.
		/// The response parameters will be extracted using this method.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{ busStatus = ((OneWireBusStatusFlags)CalrivoSerializeRoot.ReadEnum<OneWireBusStatusFlags>(reader));
Parsed = ParsedStatus.DoneParsing; }
			catch (System.Exception)
			{
				Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
} // End of namespace Brimeto.Core.SupervisorDiagnostic
