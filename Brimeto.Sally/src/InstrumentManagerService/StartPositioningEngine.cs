/*
 * Defines request and response classes for two functions on interface 48: StartPositioningEngine
 * (10) and StopPositioningEngine (11). None of the four classes carries a payload, so
 * ToBinaryStream writes nothing and ParseBinaryStream only sets Parsed to STATUS_OK. The start
 * pair reports a DefaultTimeOut of 20 and the stop pair reports 0. Apart from attribute text,
 * Func_Id, Func_Name and this timeout are the only values that differ between the pairs.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManagerService
{
	/// <summary>
	/// Holds no state and checks no ordering; sending it before positioning or measuring requests
	/// is up to the caller.
	/// </summary>
	[RequestAttribute]
	[Description("When this request is sent IM will turn on the servos in Pcs and start internal angles and tilt. Positioning and measuring requests are now allowed.")]
	public class StartPositioningEngine_Request : DeviceRequest<StartPositioningEngine_Request>
	{
		#region Interface Id's
		public const byte Id = 10;
		#endregion

		#region Constructors
		public StartPositioningEngine_Request()
		{
		}
		#endregion Constructors

		#region DeviceInterface Specials
		
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 10;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "StartPositioningEngine";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 48;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				// Twenty, in whatever unit DefaultTimeOut uses; the start request and response are
				// the only messages here that return a nonzero value.
				return (TU16)20;
			}
		}
		#endregion


		#region Overrides

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// An empty request does not contain any data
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
				// Nothing is read, so count and any bytes left in the reader are ignored.
				Parsed = ParsedStatus.STATUS_OK;
			
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.STATUS_FAILED;
				throw;
			}
		}

		#endregion Overrides
	}

	/// <summary>
	/// Empty response to function 10; its DefaultTimeOut is 20, the same as the request's.
	/// </summary>
	[ResponseAttribute]
	[Description("When this request is sent IM will turn on the servos in Pcs and start internal angles and tilt. Positioning and measuring requests are now allowed.")]
	public class StartPositioningEngine_Response : DeviceResponse<StartPositioningEngine_Response>
	{
		#region Interface Id's
		public const byte Id = 10;
		#endregion

		#region Constructors
		public StartPositioningEngine_Response()
		{
		}
		#endregion Constructors

		#region DeviceInterface Specials
		
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 10;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "StartPositioningEngine";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 48;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				// Kept at 20 to match StartPositioningEngine_Request.
				return (TU16)20;
			}
		}
		#endregion


		#region Overrides

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// An empty response does not contain any data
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
				Parsed = ParsedStatus.STATUS_OK;
			
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.STATUS_FAILED;
				throw;
			}
		}

		#endregion Overrides
	}

	/// <summary>
	/// Like the start request, it holds no state; sending start and stop in the right order is up
	/// to the caller.
	/// </summary>
	[RequestAttribute]
	[Description("When this request is sent Im turns off the servos in Pcs and stops internal angle and tilt streams. Positioning and measuring requests are not allowed anymore.")]
	public class StopPositioningEngine_Request : DeviceRequest<StopPositioningEngine_Request>
	{
		#region Interface Id's
		public const byte Id = 11;
		#endregion

		#region Constructors
		public StopPositioningEngine_Request()
		{
		}
		#endregion Constructors

		#region DeviceInterface Specials
		
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 11;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "StopPositioningEngine";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 48;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				// Zero, unlike the start request's 20.
				return (TU16)0;
			}
		}
		#endregion


		#region Overrides

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// An empty request does not contain any data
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
				// Marks success without reading, since the request has no fields.
				Parsed = ParsedStatus.STATUS_OK;
			
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.STATUS_FAILED;
				throw;
			}
		}

		#endregion Overrides
	}

	/// <summary>
	/// Empty response for function 11, with identification values equal to its request's.
	/// </summary>
	[ResponseAttribute]
	[Description("When this request is sent Im turns off the servos in Pcs and stops internal angle and tilt streams. Positioning and measuring requests are not allowed anymore.")]
	public class StopPositioningEngine_Response : DeviceResponse<StopPositioningEngine_Response>
	{
		#region Interface Id's
		public const byte Id = 11;
		#endregion

		#region Constructors
		public StopPositioningEngine_Response()
		{
		}
		#endregion Constructors

		#region DeviceInterface Specials
		
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 11;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "StopPositioningEngine";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 48;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)0;
			}
		}
		#endregion


		#region Overrides

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// An empty response does not contain any data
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
				// Succeeds without reading any bytes from the reader.
				Parsed = ParsedStatus.STATUS_OK;
			
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.STATUS_FAILED;
				throw;
			}
		}

		#endregion Overrides
	}
}
