/*
 * Defines the request and response messages for six functions, ids 0x0A through 0x0F, all on
 * interface 0xFE. Each class reports its function id, name, interface id and default timeout
 * through overridden properties. ToBinaryStream writes the fields as a body, and ParseBinaryStream
 * reads them back in the same order through Globals.UnPack or CalrivoSerializeRoot. Parsed is set
 * to PARSED_OK after a full read, or to NOT_PARSED before the exception is rethrown. A request and
 * its response share the same Id constant, and five functions have both a request and a response
 * class here.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Schema;
using System.Xml.Serialization;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.XnpInternal;
#pragma warning disable 1591

namespace Brimeto.Core.SupervisorDiagnostic
{
	/// <summary>
	/// Selects device handlers by device type and serial. The body is the type followed by the
	/// serial. The reply is GetDeviceHandlerStates_Response, which uses the same function id.
	/// </summary>
	[RequestAttribute()]
	[Description("Returns all the current states for the DeviceHandlers specified by the request.")]
	public class GetDeviceHandlerStates_Request : DeviceRequest<GetDeviceHandlerStates_Request>
	{
		/// <summary>
		/// Id holds the same value that Func_Id returns, and the matching response class repeats
		/// it. If the function id changes, all four places must change together.
		/// </summary>
		public const byte Id = 0x0A;
		private TU8 deviceType;
		private TU32 deviceSerial;

		/// <summary>
		/// The default constructor gives both fields fresh instances, so a request built without
		/// arguments already holds values to serialize or overwrite.
		/// </summary>
		public GetDeviceHandlerStates_Request()
		{
			deviceType = new TU8();
			deviceSerial = new TU32();
		}

		/// <summary>
		/// The values are stored exactly as given. No check for zero, wildcard or null is made
		/// here.
		/// </summary>
		public GetDeviceHandlerStates_Request(TU8 deviceType, TU32 deviceSerial)
		{
			this.deviceType = deviceType;
			this.deviceSerial = deviceSerial;
		}

		[Description("The type of device, 0 is wildcard")]
		public TU8 DeviceType
		{
			get { return deviceType; }
			set { deviceType = value; }
		}

		[Description("Serial number of device, 0 is wildcard.")]
		public TU32 DeviceSerial
		{
			get { return deviceSerial; }
			set { deviceSerial = value; }
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 0x0A; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "GetDeviceHandlerStates"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 0xFE; }
		}

		/// <summary>
		/// Most messages in this file report 2 here. The two power-state operations,
		/// VerifyDeviceStates and SetDevicePowerState, report 34.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)2; }
		}

        /// <summary>
        /// Writes the device type and then the serial, each through its DeviceValueType view.
        /// ParseBinaryStream reads them in exactly this order, so changing the order on one side
        /// breaks the other.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)deviceType).ToBinaryStream(writer);
				((DeviceValueType)deviceSerial).ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads the fields in the order ToBinaryStream wrote them. If any unpack throws, Parsed
		/// becomes NOT_PARSED and the exception still reaches the caller. Fields unpacked before
		/// the failure keep their new values.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out deviceType);
				Globals.UnPack(reader, out deviceSerial);
				// This line is reached only after every field has been unpacked, so PARSED_OK
				// means the whole body was read.
				Parsed = ParsedStatus.PARSED_OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.NOT_PARSED;
				throw;
			}
		}
	}


	/// <summary>
	/// Carries the answer to GetDeviceHandlerStates_Request. The body is a single TArray of
	/// DeviceHandlerInfo, which the array encodes and decodes itself.
	/// </summary>
	[ResponseAttribute()]
	[Description("Returns all the current states for the DeviceHandlers specified by the request.")]
	public class GetDeviceHandlerStates_Response : DeviceResponse<GetDeviceHandlerStates_Response>
	{
		public const byte Id = 0x0A;
		/// <summary>
		/// The field is kept as a TArray because that is the form ToBinaryStream and Globals.UnPack
		/// work with. The public property exposes it as a plain array.
		/// </summary>
		private TArray<DeviceHandlerInfo> deviceHandlerStates;

		public GetDeviceHandlerStates_Response()
		{
			deviceHandlerStates = new TArray<DeviceHandlerInfo>();
		}

		public GetDeviceHandlerStates_Response(TArray<DeviceHandlerInfo> deviceHandlerStates)
		{
			this.deviceHandlerStates = deviceHandlerStates;
		}

		[Description("An array of DeviceHandlerInfo type, that contains information about the current state for a certain DeviceHandler")]
		public DeviceHandlerInfo[] DeviceHandlerStates
		{
			// The getter and setter convert between TArray and a plain array by casting. Callers
			// and property grids see an ordinary DeviceHandlerInfo[], while the field keeps the
			// serializable TArray form.
			get { return (DeviceHandlerInfo[])deviceHandlerStates; }
			set { deviceHandlerStates = (TArray<DeviceHandlerInfo>)value; }
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 0x0A; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "GetDeviceHandlerStates"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 0xFE; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)2; }
		}

        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The whole encoding of the list, whatever its length, is left to the TArray's own
				// ToBinaryStream.
				deviceHandlerStates.ToBinaryStream(writer);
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
				// Replaces the field with the TArray that UnPack produces from the stream, so any
				// earlier contents of the list are discarded.
				Globals.UnPack(reader, out deviceHandlerStates);
				Parsed = ParsedStatus.PARSED_OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.NOT_PARSED;
				throw;
			}
		}
	}


	/// <summary>
	/// Has no fields, so its body is empty. The function id alone identifies the request.
	/// </summary>
	[RequestAttribute()]
	[Description("Capabilities for functionality used by supervisor")]
	public class GetInternalCapabilitiesV2_Request : DeviceRequest<GetInternalCapabilitiesV2_Request>
	{
		public const byte Id = 0x0B;

		public GetInternalCapabilitiesV2_Request()
		{
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 0x0B; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "GetInternalCapabilitiesV2"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 0xFE; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)2; }
		}

        /// <summary>
        /// Writes nothing, because the request carries no data.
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
				// No bytes are read, so parsing always ends with PARSED_OK no matter what the
				// stream holds.
				Parsed = ParsedStatus.PARSED_OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.NOT_PARSED;
				throw;
			}
		}
	}


	/// <summary>
	/// Answers GetInternalCapabilitiesV2_Request with a single TArray of CapabilityV2 entries.
	/// </summary>
	[ResponseAttribute()]
	[Description("Capabilities for functionality used by supervisor")]
	public class GetInternalCapabilitiesV2_Response : DeviceResponse<GetInternalCapabilitiesV2_Response>
	{
		public const byte Id = 0x0B;
		private TArray<CapabilityV2> internalCaps;

		public GetInternalCapabilitiesV2_Response()
		{
			internalCaps = new TArray<CapabilityV2>();
		}

		public GetInternalCapabilitiesV2_Response(TArray<CapabilityV2> internalCaps)
		{
			this.internalCaps = internalCaps;
		}

		[Description("A list with all the internal capabilities reported by devices.")]
		public CapabilityV2[] InternalCaps
		{
			// Casts the TArray to a plain CapabilityV2[] and back, in the same way as the other
			// list responses in this file.
			get { return (CapabilityV2[])internalCaps; }
			set { internalCaps = (TArray<CapabilityV2>)value; }
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 0x0B; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "GetInternalCapabilitiesV2"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 0xFE; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)2; }
		}

        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				internalCaps.ToBinaryStream(writer);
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
				// The list is rebuilt from the stream, replacing the TArray the constructor
				// created.
				Globals.UnPack(reader, out internalCaps);
				Parsed = ParsedStatus.PARSED_OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.NOT_PARSED;
				throw;
			}
		}
	}


	/// <summary>
	/// Names one device by type and serial, plus a source and target DevicePowerState. The body
	/// carries these four values in that order.
	/// </summary>
	[RequestAttribute()]
	[Description("Test device state transitions")]
	public class VerifyDeviceStates_Request : DeviceRequest<VerifyDeviceStates_Request>
	{
		public const byte Id = 0x0C;
		private TU8 deviceType;
		private TU32 deviceSerial;
		/// <summary>
		/// fromState and toSTate start as DevicePowerState.None in the default constructor. The
		/// spelling toSTate is used the same way in the field, the parameter and the property.
		/// </summary>
		private DevicePowerState fromState;
		private DevicePowerState toSTate;

		public VerifyDeviceStates_Request()
		{
			deviceType = new TU8();
			deviceSerial = new TU32();
			fromState = DevicePowerState.None;
			toSTate = DevicePowerState.None;
		}

		public VerifyDeviceStates_Request(TU8 deviceType, TU32 deviceSerial, DevicePowerState fromState, DevicePowerState toSTate)
		{
			this.deviceType = deviceType;
			this.deviceSerial = deviceSerial;
			this.fromState = fromState;
			this.toSTate = toSTate;
		}

		[Description("Defines the device type of the device to test, wildcards not allowed")]
		public TU8 DeviceType
		{
			get { return deviceType; }
			set { deviceType = value; }
		}

		[Description("Defines the serial number of the device to test, wildcards not allowed.")]
		public TU32 DeviceSerial
		{
			get { return deviceSerial; }
			set { deviceSerial = value; }
		}

		[Description("The state that the test transition should originate from")]
		public DevicePowerState FromState
		{
			get { return fromState; }
			set { fromState = value; }
		}

		[Description("The state the test should transtition into")]
		public DevicePowerState ToSTate
		{
			get { return toSTate; }
			set { toSTate = value; }
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 0x0C; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "VerifyDeviceStates"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 0xFE; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			// 34 is the longest default timeout in this file, and VerifyDeviceStates_Response
			// reports the same value.
			get { return (TU16)34; }
		}

        /// <summary>
        /// The wire order is type, serial, fromState, toSTate. The two enums go through
        /// CalrivoSerializeRoot.WriteEnum rather than DeviceValueType.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)deviceType).ToBinaryStream(writer);
				((DeviceValueType)deviceSerial).ToBinaryStream(writer);
				// fromState must be written before toSTate. The reader assigns the first enum it
				// finds to fromState.
				CalrivoSerializeRoot.WriteEnum<DevicePowerState>(fromState, writer);
				CalrivoSerializeRoot.WriteEnum<DevicePowerState>(toSTate, writer);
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
				Globals.UnPack(reader, out deviceType);
				Globals.UnPack(reader, out deviceSerial);
				// ReadEnum's result is cast back to DevicePowerState. These reads must come after
				// the two UnPack calls, because the enum values follow the serial in the body.
				fromState = (DevicePowerState)CalrivoSerializeRoot.ReadEnum<DevicePowerState>(reader);
				toSTate = (DevicePowerState)CalrivoSerializeRoot.ReadEnum<DevicePowerState>(reader);
				Parsed = ParsedStatus.PARSED_OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.NOT_PARSED;
				throw;
			}
		}
	}


	/// <summary>
	/// Returns one StateTransitionResult per tested transition as a TArray, with the same function
	/// id and timeout of 34 as the request.
	/// </summary>
	[ResponseAttribute()]
	[Description("Test device state transitions")]
	public class VerifyDeviceStates_Response : DeviceResponse<VerifyDeviceStates_Response>
	{
		public const byte Id = 0x0C;
		private TArray<StateTransitionResult> stateTransitionsResults;

		public VerifyDeviceStates_Response()
		{
			stateTransitionsResults = new TArray<StateTransitionResult>();
		}

		public VerifyDeviceStates_Response(TArray<StateTransitionResult> stateTransitionsResults)
		{
			this.stateTransitionsResults = stateTransitionsResults;
		}

		[Description("An array of results that should match the request state array but with complementary information about the result of transitioning to this state.")]
		public StateTransitionResult[] StateTransitionsResults
		{
			// Exposes the TArray as a plain StateTransitionResult[] through casts, keeping the
			// field in its serializable form.
			get { return (StateTransitionResult[])stateTransitionsResults; }
			set { stateTransitionsResults = (TArray<StateTransitionResult>)value; }
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 0x0C; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "VerifyDeviceStates"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 0xFE; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)34; }
		}

        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				stateTransitionsResults.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out stateTransitionsResults);
				Parsed = ParsedStatus.PARSED_OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.NOT_PARSED;
				throw;
			}
		}
	}


	/// <summary>
	/// Carries a test mode value and a device type and serial that pick the target handlers. Here
	/// the test mode comes first in the body.
	/// </summary>
	[RequestAttribute()]
	[Description("Set one or more device handlers in test mode")]
	public class SetDeviceTestMode_Request : DeviceRequest<SetDeviceTestMode_Request>
	{
		public const byte Id = 0x0D;
		/// <summary>
		/// testMode is the first field both written and read. This differs from the other requests
		/// in this file, where the device type leads.
		/// </summary>
		private TU32 testMode;
		private TU8 deviceType;
		private TU32 deviceSerial;

		public SetDeviceTestMode_Request()
		{
			testMode = new TU32();
			deviceType = new TU8();
			deviceSerial = new TU32();
		}

		public SetDeviceTestMode_Request(TU32 testMode, TU8 deviceType, TU32 deviceSerial)
		{
			this.testMode = testMode;
			this.deviceType = deviceType;
			this.deviceSerial = deviceSerial;
		}

		[Description("The requested test mode the devicehandler should enable.")]
		public TU32 TestMode
		{
			get { return testMode; }
			set { testMode = value; }
		}

		[Description("The device type to point out the device handler(s) to set the test mode to. 0 value is wildcard for all types.")]
		public TU8 DeviceType
		{
			get { return deviceType; }
			set { deviceType = value; }
		}

		[Description("The serial number to point out the device handler(s) to set the test mode to. 0 value is wildcard for all serial numbers.")]
		public TU32 DeviceSerial
		{
			get { return deviceSerial; }
			set { deviceSerial = value; }
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 0x0D; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "SetDeviceTestMode"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 0xFE; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)2; }
		}

        /// <summary>
        /// Writes test mode, then type, then serial. A reader that expected the type first would
        /// misread every field.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)testMode).ToBinaryStream(writer);
				((DeviceValueType)deviceType).ToBinaryStream(writer);
				((DeviceValueType)deviceSerial).ToBinaryStream(writer);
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
				// The reads mirror the write order exactly: test mode, type, serial.
				Globals.UnPack(reader, out testMode);
				Globals.UnPack(reader, out deviceType);
				Globals.UnPack(reader, out deviceSerial);
				Parsed = ParsedStatus.PARSED_OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.NOT_PARSED;
				throw;
			}
		}
	}


	/// <summary>
	/// Carries no data. Its body is empty in both directions, and only the function id 0x0D ties it
	/// to the request.
	/// </summary>
	[ResponseAttribute()]
	[Description("Set one or more device handlers in test mode")]
	public class SetDeviceTestMode_Response : DeviceResponse<SetDeviceTestMode_Response>
	{
		public const byte Id = 0x0D;

		public SetDeviceTestMode_Response()
		{
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 0x0D; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "SetDeviceTestMode"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 0xFE; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)2; }
		}

        /// <summary>
        /// Nothing is written, because the response has no fields.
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
				// No bytes are consumed, so this always marks the message PARSED_OK.
				Parsed = ParsedStatus.PARSED_OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.NOT_PARSED;
				throw;
			}
		}
	}


	/// <summary>
	/// Has the same two-field body as GetDeviceHandlerStates_Request, device type then serial,
	/// under function id 0x0E.
	/// </summary>
	[RequestAttribute()]
	[Description("Get the test mode for a device handler ")]
	public class GetDeviceTestMode_Request : DeviceRequest<GetDeviceTestMode_Request>
	{
		public const byte Id = 0x0E;
		private TU8 deviceType;
		private TU32 deviceSerial;

		public GetDeviceTestMode_Request()
		{
			deviceType = new TU8();
			deviceSerial = new TU32();
		}

		public GetDeviceTestMode_Request(TU8 deviceType, TU32 deviceSerial)
		{
			this.deviceType = deviceType;
			this.deviceSerial = deviceSerial;
		}

		[Description("The device type to point out the device handler(s) to set the test mode to. 0 value is wildcard for all types.")]
		public TU8 DeviceType
		{
			get { return deviceType; }
			set { deviceType = value; }
		}

		[Description("The serial number to point out the device handler(s) to set the test mode to. 0 value is wildcard for all serial numbers.")]
		public TU32 DeviceSerial
		{
			get { return deviceSerial; }
			set { deviceSerial = value; }
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 0x0E; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "GetDeviceTestMode"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 0xFE; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)2; }
		}

        /// <summary>
        /// Writes type then serial, matching the order ParseBinaryStream reads.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)deviceType).ToBinaryStream(writer);
				((DeviceValueType)deviceSerial).ToBinaryStream(writer);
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
				Globals.UnPack(reader, out deviceType);
				Globals.UnPack(reader, out deviceSerial);
				Parsed = ParsedStatus.PARSED_OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.NOT_PARSED;
				throw;
			}
		}
	}


	/// <summary>
	/// Returns a TArray of TestModeInfo for the handlers that the request's type and serial picked
	/// out.
	/// </summary>
	[ResponseAttribute()]
	[Description("Get the test mode for a device handler ")]
	public class GetDeviceTestMode_Response : DeviceResponse<GetDeviceTestMode_Response>
	{
		public const byte Id = 0x0E;
		private TArray<TestModeInfo> testModeInfoList;

		public GetDeviceTestMode_Response()
		{
			testModeInfoList = new TArray<TestModeInfo>();
		}

		public GetDeviceTestMode_Response(TArray<TestModeInfo> testModeInfoList)
		{
			this.testModeInfoList = testModeInfoList;
		}

		[Description("An array containing test modes for requested device(s)")]
		public TestModeInfo[] TestModeInfoList
		{
			// Casts between the TArray field and a plain TestModeInfo[] for callers.
			get { return (TestModeInfo[])testModeInfoList; }
			set { testModeInfoList = (TArray<TestModeInfo>)value; }
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 0x0E; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "GetDeviceTestMode"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 0xFE; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)2; }
		}

        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				testModeInfoList.ToBinaryStream(writer);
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
				// The list is replaced by the TArray unpacked from the stream.
				Globals.UnPack(reader, out testModeInfoList);
				Parsed = ParsedStatus.PARSED_OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.NOT_PARSED;
				throw;
			}
		}
	}


	/// <summary>
	/// The body holds device type, serial, and one target DevicePowerState, in that order. Its
	/// default timeout is 34, the same as VerifyDeviceStates.
	/// </summary>
	[RequestAttribute()]
	[Description("Let the Supervisor take the device to the requested state. This will make sure the Supervisor keeps the information about the device state and can update its own DeviceHandler. The default timeout is not guaranteed to cover the transition since the request could result in undefined amount of transition steps!")]
	public class SetDevicePowerState_Request : DeviceRequest<SetDevicePowerState_Request>
	{
		public const byte Id = 0x0F;
		private TU8 deviceType;
		private TU32 deviceSerial;
		/// <summary>
		/// The field and the property share the enum type's name, DevicePowerState. Inside the
		/// class, the enum members are still reached through that name, as the default constructor
		/// does.
		/// </summary>
		private DevicePowerState devicePowerState;

		public SetDevicePowerState_Request()
		{
			deviceType = new TU8();
			deviceSerial = new TU32();
			// The target state starts as DevicePowerState.None until it is set through the
			// constructor or the property.
			devicePowerState = DevicePowerState.None;
		}

		public SetDevicePowerState_Request(TU8 deviceType, TU32 deviceSerial, DevicePowerState devicePowerState)
		{
			this.deviceType = deviceType;
			this.deviceSerial = deviceSerial;
			this.devicePowerState = devicePowerState;
		}

		[Description("The device type of the device. Cannot be zero.")]
		public TU8 DeviceType
		{
			get { return deviceType; }
			set { deviceType = value; }
		}

		[Description("The xnp serial number of the device. Cannot be zero.")]
		public TU32 DeviceSerial
		{
			get { return deviceSerial; }
			set { deviceSerial = value; }
		}

		[Description("The requested power state the device should go to.")]
		public DevicePowerState DevicePowerState
		{
			get { return devicePowerState; }
			set { devicePowerState = value; }
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return 0x0F; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "SetDevicePowerState"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 0xFE; }
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)34; }
		}

        /// <summary>
        /// Writes type and serial through their DeviceValueType views, then the power state through
        /// CalrivoSerializeRoot.WriteEnum.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)deviceType).ToBinaryStream(writer);
				((DeviceValueType)deviceSerial).ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<DevicePowerState>(devicePowerState, writer);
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
				Globals.UnPack(reader, out deviceType);
				Globals.UnPack(reader, out deviceSerial);
				// The enum is read last because it was written last. ReadEnum's result is cast
				// back to DevicePowerState before it is stored.
				devicePowerState = (DevicePowerState)CalrivoSerializeRoot.ReadEnum<DevicePowerState>(reader);
				Parsed = ParsedStatus.PARSED_OK;
			}
			catch (Exception)
			{
				// When any of the three reads fails, Parsed becomes NOT_PARSED, and fields read
				// before the failure are left holding their new values.
				Parsed = ParsedStatus.NOT_PARSED;
				throw;
			}
		}
	}
}

#pragma warning restore 1591
