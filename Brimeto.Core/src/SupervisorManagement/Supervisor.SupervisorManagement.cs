using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.XnpInternal;
using System.ComponentModel;

namespace Brimeto.Core.SupervisorManagement
{
	/// <summary>
	/// Request to set the instrument PIN. The code "0000" turns PIN locking off. Method 0x01 on
	/// interface 0xF8.
	/// </summary>
	[Description("Set a new PIN code for the instrument. Value \"0000\" disables the PIN locking mechanism.")]
	[Request()]
	public class SetPin_Request : DeviceRequest<SetPin_Request> 
	{
		/// <summary>
		/// Current method's Id.
		/// </summary>
		public const Byte Id = 0x01;
		/// <summary>
		/// ANSI string that should hold exactly 4 decimal digits; this class does not check the
		/// length or the characters.
		/// </summary>
		TStringA code;

    
		/// <summary>
		/// The default method on the empty constructor.
		/// </summary>
		public SetPin_Request()
		{
			code = new TStringA();
		}

		/// <summary>
		/// The detailed method constructor.
		/// </summary> 
		public SetPin_Request(TStringA code)
		{
			this.code = code;
		}

		/// <summary>
		/// The code is stored and serialized exactly as given, so any checking of format must
		/// happen before the request is sent or on the receiving side.
		/// </summary>
		[Description("New pin code as a string of 4 decimal digits.")]
		public TStringA Code
		{ 
			get
			{
				return code;
			}
			set
			{
				code = value;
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
		/// Return a value that tells the id for current method (0x01).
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
				return "SetPin";
			}
		}

		/// <summary>
		/// Return a value that tells the id of the parent Interface (0xF8).
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0xF8;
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
				// The methods in this interface shown here all use a default timeout of 2.
				return (TU16)2;
			}
		}

		/// <summary>
		/// The serialization method for this instance.
		/// Copy all properties into a binary stream.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{ ((DeviceValueType)code).ToBinaryStream(writer); }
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
			{ Globals.UnPack(reader, out code);
Parsed = ParsedStatus.DoneParsing; }
			catch (System.Exception)
			{
				Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
} // End of namespace Brimeto.Core.SupervisorManagement
namespace Brimeto.Core.SupervisorManagement
{
	/// <summary>
	/// Response for SetPin; it has no fields, so success is shown only by the response arriving.
	/// </summary>
	[Description("Set a new PIN code for the instrument. Value \"0000\" disables the PIN locking mechanism.")]
	[Response()]
	public class SetPin_Response : DeviceResponse<SetPin_Response> 
	{
		/// <summary>
		/// Current method's Id.
		/// </summary>
		public const Byte Id = 0x01;


    
		/// <summary>
		/// The default method on the empty constructor.
		/// </summary>
		public SetPin_Response()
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
		/// Return a value that tells the id for current method (0x01).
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
				return "SetPin";
			}
		}

		/// <summary>
		/// Return a value that tells the id of the parent Interface (0xF8).
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0xF8;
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
				return (TU16)2;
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
} // End of namespace Brimeto.Core.SupervisorManagement
namespace Brimeto.Core.SupervisorManagement
{
	/// <summary>
	/// Request for the PIN/PUK status and the number of PIN retries left; the request has no
	/// parameters. Method 0x02 on interface 0xF8.
	/// </summary>
	[Description("Gets the current PIN/PUK status of the instrument and the amount of PIN retries left.")]
	[Request()]
	public class GetPinPukStatus_Request : DeviceRequest<GetPinPukStatus_Request> 
	{
		/// <summary>
		/// Current method's Id.
		/// </summary>
		public const Byte Id = 0x02;


    
		/// <summary>
		/// The default method on the empty constructor.
		/// </summary>
		public GetPinPukStatus_Request()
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
		/// Return a value that tells the id for current method (0x02).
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
				return "GetPinPukStatus";
			}
		}

		/// <summary>
		/// Return a value that tells the id of the parent Interface (0xF8).
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0xF8;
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
				return (TU16)2;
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
} // End of namespace Brimeto.Core.SupervisorManagement
