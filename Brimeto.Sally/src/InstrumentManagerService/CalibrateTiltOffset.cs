/*
 * Defines the request and response classes for three tilt functions on interface 48:
 * CalibrateTiltOffset (function 13), GetTiltOffset (14) and StopTiltCalibration (15). A request
 * with parameters writes them to a BinaryWriter in ToBinaryStream and reads them back from a
 * BinaryReader in ParseBinaryStream. ParseBinaryStream sets the inherited Parsed status to
 * STATUS_OK on success, or to STATUS_FAILED before rethrowing. The two offset requests each carry
 * one CalibrationPoints enum, while StopTiltCalibration's request and all three responses carry no
 * payload. Each request reports the same Func_Id, Func_Name, Func_InterfaceId and DefaultTimeOut
 * as its response.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.InstrumentManager;

namespace Brimeto.Sally.InstrumentManagerService
{
	/// <summary>
	/// The whole wire form is one enum value written through CalrivoSerializeRoot, so the sender
	/// and the parser must agree on the underlying values of CalibrationPoints.
	/// </summary>
	[RequestAttribute]
	[Description("Performs offset calibration of the tilt sensor and stores values to variable TiltFactoryCalibration")]
	public class CalibrateTiltOffset_Request : DeviceRequest<CalibrateTiltOffset_Request>
	{
		#region Variable definitions
		/// <summary>
		/// The only payload field; it is read and written only by the property and the two stream
		/// overrides below.
		/// </summary>
		private CalibrationPoints numberOfPoints;

		#endregion Variable definitions

		#region Interface Id's
		/// <summary>
		/// Kept equal to the value Func_Id returns; if one changes without the other, the constant
		/// and the instance report different function ids.
		/// </summary>
		public const byte Id = 13;
		#endregion

		#region Constructors
		public CalibrateTiltOffset_Request()
		{
			// default(CalibrationPoints) is the enum value 0, and that value is sent unchanged if
			// the caller never sets NumberOfPoints.
			numberOfPoints = default(CalibrationPoints);
		}
		public CalibrateTiltOffset_Request(CalibrationPoints numberOfPoints)
		{
			this.numberOfPoints = numberOfPoints;
		}
		#endregion Constructors

		#region Properties

		[Description("Number of points that should be used in the calibration")]
		public CalibrationPoints NumberOfPoints
		{
			get
			{
				return numberOfPoints;
			}

			set
			{
				numberOfPoints = value;
			}
		}

		#endregion Properties

		#region DeviceInterface Specials
		
		/// <summary>
		/// Always reports false, which matches its DefaultValue attribute.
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
		/// Browsable(false) keeps the identification properties out of property-grid displays, so
		/// only the request parameters stay visible there.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return 13;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "CalibrateTiltOffset";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				// Interface 48 is shared by every message class here, so Func_Id alone separates
				// them within the interface.
				return 48;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				// Zero; the StartPositioningEngine pair is the only one here with a nonzero
				// default timeout.
				return (TU16)0;
			}
		}
		#endregion


		#region Overrides

		/// <summary>
		/// Writes only numberOfPoints, using whatever byte layout WriteEnum emits for this enum;
		/// ParseBinaryStream must read it back with ReadEnum of the same type.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Serialize Enum of type Brimeto.Sally.InstrumentManager.CalibrationPoints
				CalrivoSerializeRoot.WriteEnum<CalibrationPoints>(numberOfPoints, writer);
			}
			catch (Exception)
			{
				// Rethrows with the original exception and stack trace.
				throw;
			}
		}

		/// <summary>
		/// Consumes exactly the enum's encoding from the reader's current position; count does not
		/// limit or extend the read.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Deserialize Enum of type Brimeto.Sally.InstrumentManager.CalibrationPoints 
				numberOfPoints = (Brimeto.Sally.InstrumentManager.CalibrationPoints)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.InstrumentManager.CalibrationPoints>(reader);
				// Set only after the read succeeds, so a read that throws never reports STATUS_OK.
				Parsed = ParsedStatus.STATUS_OK;
			
			}
			catch (Exception)
			{
				// Failure is recorded on the object before the exception escapes, so Parsed still
				// reflects the failed parse afterwards.
				Parsed = ParsedStatus.STATUS_FAILED;
				throw;
			}
		}

		#endregion Overrides
	}

	/// <summary>
	/// Response to function 13; it has no fields, so its stream methods neither write nor read
	/// bytes.
	/// </summary>
	[ResponseAttribute]
	[Description("Performs offset calibration of the tilt sensor and stores values to variable TiltFactoryCalibration")]
	public class CalibrateTiltOffset_Response : DeviceResponse<CalibrateTiltOffset_Response>
	{
		#region Interface Id's
		public const byte Id = 13;
		#endregion

		#region Constructors
		public CalibrateTiltOffset_Response()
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
				return 13;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "CalibrateTiltOffset";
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
				// Reports success without touching the reader, because the response carries no
				// fields.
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
	/// Uses the same payload layout as CalibrateTiltOffset_Request; apart from the attribute text,
	/// only Func_Id (14) and Func_Name differ between the two request classes.
	/// </summary>
	[RequestAttribute]
	[Description("Gets the offset of the tilt sensor without storing to variables")]
	public class GetTiltOffset_Request : DeviceRequest<GetTiltOffset_Request>
	{
		#region Variable definitions
		private CalibrationPoints numberOfPoints;

		#endregion Variable definitions

		#region Interface Id's
		public const byte Id = 14;
		#endregion

		#region Constructors
		public GetTiltOffset_Request()
		{
			// Enum value 0 by default, as in CalibrateTiltOffset_Request.
			numberOfPoints = default(CalibrationPoints);
		}
		public GetTiltOffset_Request(CalibrationPoints numberOfPoints)
		{
			this.numberOfPoints = numberOfPoints;
		}
		#endregion Constructors

		#region Properties

		[Description("Number of points that should be used in the calibration")]
		public CalibrationPoints NumberOfPoints
		{
			get
			{
				return numberOfPoints;
			}

			set
			{
				numberOfPoints = value;
			}
		}

		#endregion Properties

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
				return 14;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "GetTiltOffset";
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

		/// <summary>
		/// Uses the same single-enum encoding as the function 13 request.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Serialize Enum of type Brimeto.Sally.InstrumentManager.CalibrationPoints
				CalrivoSerializeRoot.WriteEnum<CalibrationPoints>(numberOfPoints, writer);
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
				// Deserialize Enum of type Brimeto.Sally.InstrumentManager.CalibrationPoints 
				numberOfPoints = (Brimeto.Sally.InstrumentManager.CalibrationPoints)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.InstrumentManager.CalibrationPoints>(reader);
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
	/// Empty response for function 14; no offset value is parsed from the reader.
	/// </summary>
	[ResponseAttribute]
	[Description("Gets the offset of the tilt sensor without storing to variables")]
	public class GetTiltOffset_Response : DeviceResponse<GetTiltOffset_Response>
	{
		#region Interface Id's
		public const byte Id = 14;
		#endregion

		#region Constructors
		public GetTiltOffset_Response()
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
				return 14;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "GetTiltOffset";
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
	/// Payload-free request for function 15: ToBinaryStream writes nothing and ParseBinaryStream
	/// only sets Parsed.
	/// </summary>
	[RequestAttribute]
	[Description("Stops the tilt offset calibration")]
	public class StopTiltCalibration_Request : DeviceRequest<StopTiltCalibration_Request>
	{
		#region Interface Id's
		public const byte Id = 15;
		#endregion

		#region Constructors
		public StopTiltCalibration_Request()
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
				return 15;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "StopTiltCalibration";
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
				// No bytes are consumed, so any data left in the reader stays unread.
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
	/// Empty response for function 15, with identification values equal to its request's.
	/// </summary>
	[ResponseAttribute]
	[Description("Stops the tilt offset calibration")]
	public class StopTiltCalibration_Response : DeviceResponse<StopTiltCalibration_Response>
	{
		#region Interface Id's
		public const byte Id = 15;
		#endregion

		#region Constructors
		public StopTiltCalibration_Response()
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
				return 15;
			}
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "StopTiltCalibration";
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
