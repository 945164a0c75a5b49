#pragma warning disable 1591

namespace Brimeto.Sally.InstrumentManager 
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;

	#region Functions:

	#region StopTrackerCollimationErrorCalc:

	/// <summary>
	/// Triggers the HW to abort the calculation of the collimation error of the Tracker. A TrackerCollimationErrorCalculationComplete event will be sent when it's done,
	/// </summary>
	[Description("Triggers the HW to abort the calculation of the collimation error of the Tracker. A TrackerCollimationErrorCalculationComplete event will be sent when it's done,")]
	[Response()]
	public class StopTrackerCollimationErrorCalc_Response : DeviceResponse<StopTrackerCollimationErrorCalc_Response>
	{
		/// <summary>
		/// This Id is shared by the request and response of the same function; the response is
		/// matched by this value together with the interface id.
		/// </summary>
		public const byte Id = 0x2A; 
	
	
		/// <summary>
		/// Constructor
		/// </summary>
		public StopTrackerCollimationErrorCalc_Response() 
		{
		}
		
				
		#region Properties

		[DefaultValue(false)]
		public override bool IsInternal
		{
			// Fixed to false for every message in this file; the DefaultValue attribute above
			// states the same value for property grids.
			get {   return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id
		{
			// A response reports its function's Id; here the Id constant of this class serves that
			// purpose.
			get {   return Brimeto.Sally.InstrumentManager.StopTrackerCollimationErrorCalc_Response.Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get {   return "StopTrackerCollimationErrorCalc"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			// All messages in this file carry the same interface id, so Func_Id alone must be
			// unique within the interface.
			get {   return 0x0E; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			// Every message here returns zero; any handling of a zero timeout is left to the
			// caller of this property.
			get {   return 0; }
		}

		#endregion

		
		#region Serializing/">

		/// <summary>
		/// Serializes the contents of the structure as a byte array.
		/// </summary>
		/// <param name="writer">BinaryWriter writer object.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// This response has no payload, so nothing is written; the try block only keeps the
			// same shape as the messages that do have fields.
			try
			{
			}
			catch (Exception)
			{
				// A bare throw rethrows the same exception object, so the stack trace from the
				// failing write is kept.
				throw;  // Keep original stack trace
			}
		}
		
				
		/// <summary>
		/// Deserialize the byte array and fill the structure fields.
		/// </summary>
		/// <param name="reader">BinaryReader reader object.</param>
		/// <param name="count">data size in Byte</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Nothing is read and count is ignored; an empty payload is always reported as
				// parsed successfully.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				// Parsed is set to Error before rethrowing so a caller that catches the exception
				// can still see the message is not usable.
				Parsed = ParsedStatus.Error;
				throw;  // Keep original stack trace
			}
		}

		#endregion		
	}
	
	#endregion
	
	
	#region GetTrackerCollimationError:

	/// <summary>
	/// Reads the tracker collimation error from the variable section.
	/// </summary>
	[Request()]
	[Description("Reads the tracker collimation error from the variable section.")]
	public class GetTrackerCollimationError_Request : DeviceRequest<GetTrackerCollimationError_Request>
	{
		/// <summary>
		/// Same Id as GetTrackerCollimationError_Response, which reuses this constant through its
		/// Func_Id.
		/// </summary>
		public const byte Id = 0x2B; 
	
	
		/// <summary>
		/// Constructor
		/// </summary>
		public GetTrackerCollimationError_Request() 
		{
		}
		
				
		#region Properties

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {   return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id
		{
			get {   return Brimeto.Sally.InstrumentManager.GetTrackerCollimationError_Request.Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get {   return "GetTrackerCollimationError"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {   return 0x0E; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {   return 0; }
		}

		#endregion

		
		#region Serializing/">

		/// <summary>
		/// Serializes the contents of the structure as a byte array.
		/// </summary>
		/// <param name="writer">BinaryWriter writer object.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;  // Keep original stack trace
			}
		}
		
				
		/// <summary>
		/// Deserialize the byte array and fill the structure fields.
		/// </summary>
		/// <param name="reader">BinaryReader reader object.</param>
		/// <param name="count">data size in Byte</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The request carries no fields, so parsing cannot fail and reads nothing from the
				// stream.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;  // Keep original stack trace
			}
		}

		#endregion		
	}
	

	/// <summary>
	/// Reads the tracker collimation error from the variable section.
	/// </summary>
	[Response()]
	[Description("Reads the tracker collimation error from the variable section.")]
	public class GetTrackerCollimationError_Response : DeviceResponse<GetTrackerCollimationError_Response>
	{
		public const byte Id = 0x2B; 
	
		
		#region Attributes

		/// <summary>
		/// Holds the whole payload of this response; it is written and read as a single
		/// CollimationError block.
		/// </summary>
		private CollimationError error;

		#endregion

	
		/// <summary>
		/// Constructor
		/// </summary>
		public GetTrackerCollimationError_Response() 
		{
			// Starts from a new CollimationError so ToBinaryStream does not dereference a null
			// field on a freshly built response.
			error = new CollimationError(); 
		}
		
		
		/// <summary>
		/// Constructor with parameter initialization
		/// </summary>
		public GetTrackerCollimationError_Response(CollimationError error) 
		{
			// Assigns through the property with no null check; a null argument leaves the field
			// null and ToBinaryStream will then throw.
			Error = error;
		}
		
		
		#region Properties

		[Description("The collimation error of the Tracker")]
		public CollimationError Error
		{
			get { return error; }
			set { error = value; }
		}
		

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {   return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id
		{
			// Reports the request's Id, so request and response resolve to the same function
			// number.
			get {   return Brimeto.Sally.InstrumentManager.GetTrackerCollimationError_Request.Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get {   return "GetTrackerCollimationError"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {   return 0x0E; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {   return 0; }
		}

		#endregion

		
		#region Serializing/">

		/// <summary>
		/// Serializes the contents of the structure as a byte array.
		/// </summary>
		/// <param name="writer">BinaryWriter writer object.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The byte layout is decided entirely by CollimationError; this must stay the
				// inverse of the UnPack call in ParseBinaryStream.
				error.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;  // Keep original stack trace
			}
		}
		
				
		/// <summary>
		/// Deserialize the byte array and fill the structure fields.
		/// </summary>
		/// <param name="reader">BinaryReader reader object.</param>
		/// <param name="count">data size in Byte</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Replaces the field with the value read from the stream; count is not used to
				// check the payload size.
				Globals.UnPack(reader, out error);
				
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				// If the read fails, the previous value of error may already be gone, so the Error
				// status is what marks the object as unreliable.
				Parsed = ParsedStatus.Error;
				throw;  // Keep original stack trace
			}
		}
		
		#endregion		
	}

	#endregion
	
	
	#region SetTrackerCollimationError:

	/// <summary>
	/// Stores the tracker collimation error into the variable section
	/// </summary>
	[Request()]
	[Description("Stores the tracker collimation error into the variable section")]
	public class SetTrackerCollimationError_Request : DeviceRequest<SetTrackerCollimationError_Request>
	{
		/// <summary>
		/// Shared with SetTrackerCollimationError_Response, whose Func_Id returns this constant.
		/// </summary>
		public const byte Id = 0x2C; 
	
		
		#region Attributes

		private CollimationError error;

		#endregion

	
		/// <summary>
		/// Constructor
		/// </summary>
		public SetTrackerCollimationError_Request() 
		{
			// Default instance so that sending a request built with the empty constructor writes a
			// valid block instead of failing on null.
			error = new CollimationError(); 
		}
		
		
		/// <summary>
		/// Constructor with parameter initialization
		/// </summary>
		public SetTrackerCollimationError_Request(CollimationError error) 
		{
			// No null check is made here; a null value is kept as is and causes a failure only
			// when the request is serialized.
			Error = error;
		}
		
		
		#region Properties

		[Description("The collimation error of the Tracker")]
		public CollimationError Error
		{
			get { return error; }
			set { error = value; }
		}
		

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {   return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id
		{
			get {   return Brimeto.Sally.InstrumentManager.SetTrackerCollimationError_Request.Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get {   return "SetTrackerCollimationError"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {   return 0x0E; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {   return 0; }
		}

		#endregion

		
		#region Serializing/">

		/// <summary>
		/// Serializes the contents of the structure as a byte array.
		/// </summary>
		/// <param name="writer">BinaryWriter writer object.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Written as one CollimationError block, in the same layout that
				// GetTrackerCollimationError_Response reads back.
				error.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;  // Keep original stack trace
			}
		}
		
				
		/// <summary>
		/// Deserialize the byte array and fill the structure fields.
		/// </summary>
		/// <param name="reader">BinaryReader reader object.</param>
		/// <param name="count">data size in Byte</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reading the request back uses the same UnPack call, so a round trip through both
				// methods gives an equal structure.
				Globals.UnPack(reader, out error);
				
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;  // Keep original stack trace
			}
		}
		
		#endregion		
	}
	

	/// <summary>
	/// Stores the tracker collimation error into the variable section
	/// </summary>
	[Response()]
	[Description("Stores the tracker collimation error into the variable section")]
	public class SetTrackerCollimationError_Response : DeviceResponse<SetTrackerCollimationError_Response>
	{
		public const byte Id = 0x2C; 
	
	
		/// <summary>
		/// Constructor
		/// </summary>
		public SetTrackerCollimationError_Response() 
		{
		}
		
				
		#region Properties

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {   return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id
		{
			// Points at the request's Id rather than its own constant; both hold the same value.
			get {   return Brimeto.Sally.InstrumentManager.SetTrackerCollimationError_Request.Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get {   return "SetTrackerCollimationError"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {   return 0x0E; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {   return 0; }
		}

		#endregion

		
		#region Serializing/">

		/// <summary>
		/// Serializes the contents of the structure as a byte array.
		/// </summary>
		/// <param name="writer">BinaryWriter writer object.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;  // Keep original stack trace
			}
		}
		
				
		/// <summary>
		/// Deserialize the byte array and fill the structure fields.
		/// </summary>
		/// <param name="reader">BinaryReader reader object.</param>
		/// <param name="count">data size in Byte</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The store operation returns no fields, so success is reported without touching
				// the reader.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;  // Keep original stack trace
			}
		}

		#endregion		
	}
	
	#endregion
	
	
	#region JoystickTurnRadPerSec:

	/// <summary>
	/// Use the joystick to start turning in any direction, it keeps moving until a stop is sent. Speed units in rad/s.
	/// </summary>
	[Request()]
	[Description("Use the joystick to start turning in any direction, it keeps moving until a stop is sent. Speed units in rad/s.")]
	public class JoystickTurnRadPerSec_Request : DeviceRequest<JoystickTurnRadPerSec_Request>
	{
		/// <summary>
		/// Shared with JoystickTurnRadPerSec_Response through that class's Func_Id.
		/// </summary>
		public const byte Id = 0x2D; 
	
		
		#region Attributes

		/// <summary>
		/// Horizontal speed in rad/s; it is always written first on the wire.
		/// </summary>
		private TD64 hSpeed;
		/// <summary>
		/// Vertical speed in rad/s; it always follows the horizontal speed, so swapping the two
		/// lines in either method swaps the axes.
		/// </summary>
		private TD64 vSpeed;

		#endregion

	
		/// <summary>
		/// Constructor
		/// </summary>
		public JoystickTurnRadPerSec_Request() 
		{
			// Both speeds start from a new TD64, so an empty request can be serialized without a
			// null field.
			hSpeed = new TD64(); 
			vSpeed = new TD64(); 
		}
		
		
		/// <summary>
		/// Constructor with parameter initialization
		/// </summary>
		public JoystickTurnRadPerSec_Request(TD64 hSpeed, TD64 vSpeed) 
		{
			// Assigned through the properties; the properties do not check the values against any
			// limit.
			HSpeed = hSpeed;
			VSpeed = vSpeed;
		}
		
		
		#region Properties

		[Description("Speed in horizontal direction [rad/s]")]
		public TD64 HSpeed
		{
			get { return hSpeed; }
			set { hSpeed = value; }
		}
		

		[Description("Speed in vertical direction [rad/s]")]
		public TD64 VSpeed
		{
			get { return vSpeed; }
			set { vSpeed = value; }
		}
		

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {   return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id
		{
			get {   return Brimeto.Sally.InstrumentManager.JoystickTurnRadPerSec_Request.Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get {   return "JoystickTurnRadPerSec"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {   return 0x0E; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {   return 0; }
		}

		#endregion

		
		#region Serializing/">

		/// <summary>
		/// Serializes the contents of the structure as a byte array.
		/// </summary>
		/// <param name="writer">BinaryWriter writer object.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)hSpeed).ToBinaryStream(writer);
				((DeviceValueType)vSpeed).ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;  // Keep original stack trace
			}
		}
		
				
		/// <summary>
		/// Deserialize the byte array and fill the structure fields.
		/// </summary>
		/// <param name="reader">BinaryReader reader object.</param>
		/// <param name="count">data size in Byte</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Must read in the same order as ToBinaryStream writes: horizontal speed, then
				// vertical speed.
				Globals.UnPack(reader, out hSpeed);
				// If this read fails, hSpeed already holds the new value while vSpeed may not, and
				// Parsed is then set to Error.
				Globals.UnPack(reader, out vSpeed);
				
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;  // Keep original stack trace
			}
		}
		
		#endregion		
	}
	

	/// <summary>
	/// Use the joystick to start turning in any direction, it keeps moving until a stop is sent. Speed units in rad/s.
	/// </summary>
	[Response()]
	[Description("Use the joystick to start turning in any direction, it keeps moving until a stop is sent. Speed units in rad/s.")]
	public class JoystickTurnRadPerSec_Response : DeviceResponse<JoystickTurnRadPerSec_Response>
	{
		public const byte Id = 0x2D; 
	
	
		/// <summary>
		/// Constructor
		/// </summary>
		public JoystickTurnRadPerSec_Response() 
		{
		}
		
				
		#region Properties

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {   return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id
		{
			// Uses the request's Id so the response is paired with the joystick request.
			get {   return Brimeto.Sally.InstrumentManager.JoystickTurnRadPerSec_Request.Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get {   return "JoystickTurnRadPerSec"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {   return 0x0E; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {   return 0; }
		}

		#endregion

		
		#region Serializing/">

		/// <summary>
		/// Serializes the contents of the structure as a byte array.
		/// </summary>
		/// <param name="writer">BinaryWriter writer object.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;  // Keep original stack trace
			}
		}
		
				
		/// <summary>
		/// Deserialize the byte array and fill the structure fields.
		/// </summary>
		/// <param name="reader">BinaryReader reader object.</param>
		/// <param name="count">data size in Byte</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// No payload is returned for the turn command, so the reader is left untouched.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;  // Keep original stack trace
			}
		}
		
		#endregion		
	}

	#endregion
	
	
	#region GetInstrumentLimitsV2:

	/// <summary>
	/// Returns limits for positioning functions
	/// </summary>
	[Request()]
	[Description("Returns limits for positioning functions")]
	public class GetInstrumentLimitsV2_Request : DeviceRequest<GetInstrumentLimitsV2_Request>
	{
		/// <summary>
		/// Shared with GetInstrumentLimitsV2_Response through that class's Func_Id.
		/// </summary>
		public const byte Id = 0x2E; 
	
	
		/// <summary>
		/// Constructor
		/// </summary>
		public GetInstrumentLimitsV2_Request() 
		{
		}
		
				
		#region Properties

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {   return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id
		{
			get {   return Brimeto.Sally.InstrumentManager.GetInstrumentLimitsV2_Request.Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get {   return "GetInstrumentLimitsV2"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {   return 0x0E; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {   return 0; }
		}

		#endregion

		
		#region Serializing/">

		/// <summary>
		/// Serializes the contents of the structure as a byte array.
		/// </summary>
		/// <param name="writer">BinaryWriter writer object.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;  // Keep original stack trace
			}
		}
		
				
		/// <summary>
		/// Deserialize the byte array and fill the structure fields.
		/// </summary>
		/// <param name="reader">BinaryReader reader object.</param>
		/// <param name="count">data size in Byte</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The limits request carries no fields, so nothing is read.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;  // Keep original stack trace
			}
		}
		
		#endregion		
	}
	

	/// <summary>
	/// Returns limits for positioning functions
	/// </summary>
	[Response()]
	[Description("Returns limits for positioning functions")]
	public class GetInstrumentLimitsV2_Response : DeviceResponse<GetInstrumentLimitsV2_Response>
	{
		public const byte Id = 0x2E; 
	
		
		#region Attributes

		/// <summary>
		/// The six limits form a fixed sequence of TD64 values; their order in this block matches
		/// the order used in both serialization methods.
		/// </summary>
		private TD64 f1PositionLimit;
		private TD64 f2PositionLimit;
		private TD64 f1ScanLimit;
		private TD64 f2ScanLimit;
		private TD64 joystickHaSpeedLimit;
		private TD64 joystickVaSpeedLimit;

		#endregion

	
		/// <summary>
		/// Constructor
		/// </summary>
		public GetInstrumentLimitsV2_Response() 
		{
			// Each limit starts from a new TD64 so a response built with the empty constructor can
			// still be serialized.
			f1PositionLimit = new TD64(); 
			f2PositionLimit = new TD64(); 
			f1ScanLimit = new TD64(); 
			f2ScanLimit = new TD64(); 
			joystickHaSpeedLimit = new TD64(); 
			joystickVaSpeedLimit = new TD64(); 
		}
		
		
		/// <summary>
		/// Constructor with parameter initialization
		/// </summary>
		public GetInstrumentLimitsV2_Response(TD64 f1PositionLimit, TD64 f2PositionLimit, TD64 f1ScanLimit, TD64 f2ScanLimit, TD64 joystickHaSpeedLimit, TD64 joystickVaSpeedLimit) 
		{
			// Assigned through the properties, which store each value as given without checks.
			F1PositionLimit = f1PositionLimit;
			F2PositionLimit = f2PositionLimit;
			F1ScanLimit = f1ScanLimit;
			F2ScanLimit = f2ScanLimit;
			JoystickHaSpeedLimit = joystickHaSpeedLimit;
			JoystickVaSpeedLimit = joystickVaSpeedLimit;
		}
		
		
		#region Properties

		/// <summary>
		/// In radians; this is a vertical position limit for Face 1 only, with the Face 2 limit
		/// held separately.
		/// </summary>
		[Description("Vertical position limit in Face 1  [rad]")]
		public TD64 F1PositionLimit
		{
			get { return f1PositionLimit; }
			set { f1PositionLimit = value; }
		}
		

		[Description("Vertical position limit in Face 2 [rad]")]
		public TD64 F2PositionLimit
		{
			get { return f2PositionLimit; }
			set { f2PositionLimit = value; }
		}
		

		[Description("Vertical scan limit in Face 1 [rad]")]
		public TD64 F1ScanLimit
		{
			get { return f1ScanLimit; }
			set { f1ScanLimit = value; }
		}
		

		[Description("Vertical scan limit in Face 2 [rad]")]
		public TD64 F2ScanLimit
		{
			get { return f2ScanLimit; }
			set { f2ScanLimit = value; }
		}
		

		/// <summary>
		/// In rad/s; the horizontal value applies to the HSpeed field of
		/// JoystickTurnRadPerSec_Request.
		/// </summary>
		[Description("Horizontal speed limit [rad/s] for the joystick function")]
		public TD64 JoystickHaSpeedLimit
		{
			get { return joystickHaSpeedLimit; }
			set { joystickHaSpeedLimit = value; }
		}
		

		/// <summary>
		/// In rad/s; the vertical value applies to the VSpeed field of
		/// JoystickTurnRadPerSec_Request.
		/// </summary>
		[Description("Vertical speed limit [rad/s] for the joystick function")]
		public TD64 JoystickVaSpeedLimit
		{
			get { return joystickVaSpeedLimit; }
			set { joystickVaSpeedLimit = value; }
		}
		

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {   return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id
		{
			// Reports the request's Id so this response is matched to
			// GetInstrumentLimitsV2_Request.
			get {   return Brimeto.Sally.InstrumentManager.GetInstrumentLimitsV2_Request.Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get {   return "GetInstrumentLimitsV2"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {   return 0x0E; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {   return 0; }
		}

		#endregion

		
		#region Serializing/">

		/// <summary>
		/// Serializes the contents of the structure as a byte array.
		/// </summary>
		/// <param name="writer">BinaryWriter writer object.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)f1PositionLimit).ToBinaryStream(writer);
				((DeviceValueType)f2PositionLimit).ToBinaryStream(writer);
				((DeviceValueType)f1ScanLimit).ToBinaryStream(writer);
				((DeviceValueType)f2ScanLimit).ToBinaryStream(writer);
				((DeviceValueType)joystickHaSpeedLimit).ToBinaryStream(writer);
				((DeviceValueType)joystickVaSpeedLimit).ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;  // Keep original stack trace
			}
		}
		
				
		/// <summary>
		/// Deserialize the byte array and fill the structure fields.
		/// </summary>
		/// <param name="reader">BinaryReader reader object.</param>
		/// <param name="count">data size in Byte</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The read order must match ToBinaryStream exactly: the two position limits, the
				// two scan limits, then the horizontal and vertical joystick limits.
				Globals.UnPack(reader, out f1PositionLimit);
				Globals.UnPack(reader, out f2PositionLimit);
				Globals.UnPack(reader, out f1ScanLimit);
				Globals.UnPack(reader, out f2ScanLimit);
				Globals.UnPack(reader, out joystickHaSpeedLimit);
				Globals.UnPack(reader, out joystickVaSpeedLimit);
				
				// Reached only when all six values have been read; an earlier failure leaves some
				// fields new and others old.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;  // Keep original stack trace
			}
		}

		#endregion		
	}

	#endregion
	
	
	#region StartPanoramaRectangularFrame:

	/// <summary>
	/// Starts a panorama using the provided rectangular frame and resolution. This has been moved to the Panorama interface.
	/// </summary>
	[Request()]
	[Obsolete]
	[Description("Starts a panorama using the provided rectangular frame and resolution. This has been moved to the Panorama interface.")]
	public class StartPanoramaRectangularFrame_Request : DeviceRequest<StartPanoramaRectangularFrame_Request>
	{
		/// <summary>
		/// Shared with StartPanoramaRectangularFrame_Response through that class's Func_Id.
		/// </summary>
		public const byte Id = 0x2F; 
	
		
		#region Attributes

		/// <summary>
		/// The resolution is written first, ahead of both corners.
		/// </summary>
		private PanoramaResolution resolution;
		private SphericalAngle upperLeftCorner;
		private SphericalAngle lowerRightCorner;

		#endregion

	
		/// <summary>
		/// Constructor
		/// </summary>
		public StartPanoramaRectangularFrame_Request() 
		{
			// The empty constructor selects Low as the resolution and creates default corners, so
			// the request can be serialized without nulls.
			resolution = PanoramaResolution.Low; 
			upperLeftCorner = new SphericalAngle(); 
			lowerRightCorner = new SphericalAngle(); 
		}
		
		
		/// <summary>
		/// Constructor with parameter initialization
		/// </summary>
		public StartPanoramaRectangularFrame_Request(PanoramaResolution resolution, SphericalAngle upperLeftCorner, SphericalAngle lowerRightCorner) 
		{
			// Assigned through the properties; the corners are not checked to form a valid
			// rectangle.
			Resolution = resolution;
			UpperLeftCorner = upperLeftCorner;
			LowerRightCorner = lowerRightCorner;
		}
		
		
		#region Properties

		[Description("The resolution in radian per pixel")]
		public PanoramaResolution Resolution
		{
			get { return resolution; }
			set { resolution = value; }
		}
		

		[Description("The upper left corner of the rectangular frame")]
		public SphericalAngle UpperLeftCorner
		{
			get { return upperLeftCorner; }
			set { upperLeftCorner = value; }
		}
		

		[Description("The lower right corner of the rectangular frame")]
		public SphericalAngle LowerRightCorner
		{
			get { return lowerRightCorner; }
			set { lowerRightCorner = value; }
		}
		

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {   return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id
		{
			get {   return Brimeto.Sally.InstrumentManager.StartPanoramaRectangularFrame_Request.Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get {   return "StartPanoramaRectangularFrame"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {   return 0x0E; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {   return 0; }
		}

		#endregion

		
		#region Serializing/">

		/// <summary>
		/// Serializes the contents of the structure as a byte array.
		/// </summary>
		/// <param name="writer">BinaryWriter writer object.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Serialized through the enum helper; ReadEnum in ParseBinaryStream must use the
				// same enum type to decode it.
				CalrivoSerializeRoot.WriteEnum<PanoramaResolution>(resolution, writer);
				// The upper left corner must come before the lower right corner; ParseBinaryStream
				// reads them in that order.
				upperLeftCorner.ToBinaryStream(writer);
				lowerRightCorner.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;  // Keep original stack trace
			}
		}
		
				
		/// <summary>
		/// Deserialize the byte array and fill the structure fields.
		/// </summary>
		/// <param name="reader">BinaryReader reader object.</param>
		/// <param name="count">data size in Byte</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The helper's result is cast back to PanoramaResolution; a value outside the
				// enum's named members still converts without an error here.
				resolution = (PanoramaResolution)CalrivoSerializeRoot.ReadEnum<PanoramaResolution>(reader);
				Globals.UnPack(reader, out upperLeftCorner);
				// If this read fails, resolution and the upper left corner already hold new values
				// when Parsed is set to Error.
				Globals.UnPack(reader, out lowerRightCorner);
				
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;  // Keep original stack trace
			}
		}
		
		#endregion		
	}
	

	/// <summary>
	/// Starts a panorama using the provided rectangular frame and resolution. This has been moved to the Panorama interface.
	/// </summary>
	[Response()]
	[Obsolete]
	[Description("Starts a panorama using the provided rectangular frame and resolution. This has been moved to the Panorama interface.")]
	public class StartPanoramaRectangularFrame_Response : DeviceResponse<StartPanoramaRectangularFrame_Response>
	{
		public const byte Id = 0x2F; 
	
	
		/// <summary>
		/// Constructor
		/// </summary>
		public StartPanoramaRectangularFrame_Response() 
		{
		}
		
				
		#region Properties

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {   return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id
		{
			// Uses the request's Id so the response is paired with the rectangular-frame request.
			get {   return Brimeto.Sally.InstrumentManager.StartPanoramaRectangularFrame_Request.Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get {   return "StartPanoramaRectangularFrame"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {   return 0x0E; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {   return 0; }
		}

		#endregion

		
		#region Serializing/">

		/// <summary>
		/// Serializes the contents of the structure as a byte array.
		/// </summary>
		/// <param name="writer">BinaryWriter writer object.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;  // Keep original stack trace
			}
		}
		
				
		/// <summary>
		/// Deserialize the byte array and fill the structure fields.
		/// </summary>
		/// <param name="reader">BinaryReader reader object.</param>
		/// <param name="count">data size in Byte</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Starting the panorama returns no fields, so the reader is not used.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;  // Keep original stack trace
			}
		}
		
		#endregion		
	}

	#endregion
	
	
	#region StartPanoramaPolygonalFrame:

	/// <summary>
	/// Starts a panorama using the provided polygonal frame and resolution. This has been moved to the Panorama interface.
	/// </summary>
	[Request()]
	[Obsolete]
	[Description("Starts a panorama using the provided polygonal frame and resolution. This has been moved to the Panorama interface.")]
	public class StartPanoramaPolygonalFrame_Request : DeviceRequest<StartPanoramaPolygonalFrame_Request>
	{
		/// <summary>
		/// Shared with StartPanoramaPolygonalFrame_Response through that class's Func_Id.
		/// </summary>
		public const byte Id = 0x30; 
	
		
		#region Attributes

		private PanoramaResolution resolution;
		/// <summary>
		/// Stored as a TArray so it can serialize itself; callers see it as a plain SphericalAngle
		/// array through Vertices.
		/// </summary>
		private TArray<SphericalAngle> vertices;

		#endregion

	
		/// <summary>
		/// Constructor
		/// </summary>
		public StartPanoramaPolygonalFrame_Request() 
		{
			resolution = PanoramaResolution.Low; 
			// Begins as an empty TArray, so a request built with the empty constructor sends zero
			// vertices instead of failing on null.
			vertices = new TArray<SphericalAngle>();
		}
		
		
		/// <summary>
		/// Constructor with parameter initialization
		/// </summary>
		public StartPanoramaPolygonalFrame_Request(PanoramaResolution resolution, TArray<SphericalAngle> vertices) 
		{
			// Unlike the other messages, this constructor writes the fields directly rather than
			// through the properties; the stored value is the same.
			this.resolution = resolution;
			this.vertices = vertices;
		}
		
		
		#region Properties

		[Description("The resolution in radian per pixel")]
		public PanoramaResolution Resolution
		{
			get { return resolution; }
			set { resolution = value; }
		}
		

		/// <summary>
		/// The description asks for the vertices in clockwise or counter clockwise order; the code
		/// itself does not check the order.
		/// </summary>
		[Description("The vertices of the polygon, ordered clockwise or counter clockwise")]
		public SphericalAngle[] Vertices
		{
			// Converts between TArray and a plain array in both directions, so the getter and
			// setter each pass through that conversion.
			get { return (SphericalAngle[])vertices; }
			set { vertices = (TArray<SphericalAngle>)value; }
		}
		

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {   return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id
		{
			get {   return Brimeto.Sally.InstrumentManager.StartPanoramaPolygonalFrame_Request.Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get {   return "StartPanoramaPolygonalFrame"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {   return 0x0E; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {   return 0; }
		}

		#endregion

		
		#region Serializing/">

		/// <summary>
		/// Serializes the contents of the structure as a byte array.
		/// </summary>
		/// <param name="writer">BinaryWriter writer object.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The resolution is written before the vertex array, and ParseBinaryStream reads
				// them in the same order.
				CalrivoSerializeRoot.WriteEnum<PanoramaResolution>(resolution, writer);
				// The array's own serialization decides how its length and elements are laid out.
				vertices.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;  // Keep original stack trace
			}
		}
		
				
		/// <summary>
		/// Deserialize the byte array and fill the structure fields.
		/// </summary>
		/// <param name="reader">BinaryReader reader object.</param>
		/// <param name="count">data size in Byte</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				resolution = (PanoramaResolution)CalrivoSerializeRoot.ReadEnum<PanoramaResolution>(reader);
				// Replaces the vertex array with the one read from the stream; count is not
				// checked against the number of vertices.
				Globals.UnPack(reader, out vertices);
				
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;  // Keep original stack trace
			}
		}
		
		#endregion		
	}
	

	/// <summary>
	/// Starts a panorama using the provided polygonal frame and resolution. This has been moved to the Panorama interface.
	/// </summary>
	[Response()]
	[Obsolete]
	[Description("Starts a panorama using the provided polygonal frame and resolution. This has been moved to the Panorama interface.")]
	public class StartPanoramaPolygonalFrame_Response : DeviceResponse<StartPanoramaPolygonalFrame_Response>
	{
		public const byte Id = 0x30; 
	
	
		/// <summary>
		/// Constructor
		/// </summary>
		public StartPanoramaPolygonalFrame_Response() 
		{
		}
		
				
		#region Properties

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {   return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id
		{
			// Reports the request's Id so the response is matched to the polygonal-frame request.
			get {   return Brimeto.Sally.InstrumentManager.StartPanoramaPolygonalFrame_Request.Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get {   return "StartPanoramaPolygonalFrame"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {   return 0x0E; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {   return 0; }
		}

		#endregion

		
		#region Serializing/">

		/// <summary>
		/// Serializes the contents of the structure as a byte array.
		/// </summary>
		/// <param name="writer">BinaryWriter writer object.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;  // Keep original stack trace
			}
		}
		
				
		/// <summary>
		/// Deserialize the byte array and fill the structure fields.
		/// </summary>
		/// <param name="reader">BinaryReader reader object.</param>
		/// <param name="count">data size in Byte</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;  // Keep original stack trace
			}
		}
		
		#endregion		
	}

	#endregion
	
	
	#region StopPanorama:

	/// <summary>
	/// Stops an ongoing panorama. This has been moved to the Panorama interface.
	/// </summary>
	[Request()]
	[Obsolete]
	[Description("Stops an ongoing panorama. This has been moved to the Panorama interface.")]
	public class StopPanorama_Request : DeviceRequest<StopPanorama_Request>
	{
		/// <summary>
		/// Shared with no response class in this file; only the request for stopping a panorama is
		/// defined here.
		/// </summary>
		public const byte Id = 0x31; 
	
	
		/// <summary>
		/// Constructor
		/// </summary>
		public StopPanorama_Request() 
		{
		}
		
				
		#region Properties

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get {   return false; }
		}
		
		[Browsable(false)]
		public override byte Func_Id
		{
			get {   return Brimeto.Sally.InstrumentManager.StopPanorama_Request.Id; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
			get {   return "StopPanorama"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get {   return 0x0E; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get {   return 0; }
		}

		#endregion

		
		#region Serializing/">

		/// <summary>
		/// Serializes the contents of the structure as a byte array.
		/// </summary>
		/// <param name="writer">BinaryWriter writer object.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception)
			{
				throw;  // Keep original stack trace
			}
		}
		
				
		/// <summary>
		/// Deserialize the byte array and fill the structure fields.
		/// </summary>
		/// <param name="reader">BinaryReader reader object.</param>
		/// <param name="count">data size in Byte</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The stop request has no fields, so parsing reads nothing and always reports
				// success.
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;  // Keep original stack trace
			}
		}

		#endregion		
	}
	
	#endregion
	
	#endregion
}
