/*
 * Carries the reply to GetInstrumentLimitsV2 as six TD64 values: vertical position limits for Face
 * 1 and Face 2, vertical scan limits for both faces, and horizontal and vertical joystick speed
 * limits. ToBinaryStream writes them through their DeviceValueType base one after another, and
 * ParseBinaryStream unpacks them in exactly that sequence, so the payload is just the six values
 * back to back. Reordering either sequence without the other would put each limit into the wrong
 * property. A failure in any read sets Parsed to NotParsed and rethrows.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
	using System;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	using System.IO;

	//######################################################################################################################
	[Description("Returns limits for positioning functions")]
	[ResponseAttribute()]
	public class GetInstrumentLimitsV2_Response : DeviceResponse<GetInstrumentLimitsV2_Response>
	{	
		public const byte Id = 0x17;

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		
		[BrowsableAttribute(false)]
		public override byte Func_Id
		{
			get { return Id; }
		}
				
		[BrowsableAttribute(false)]
		public override string Func_Name
		{
			get { return "GetInstrumentLimitsV2"; }
		}
		
		[BrowsableAttribute(false)]
		public override byte Func_InterfaceId
		{
			get { return 0x30; }
		}
		
		[BrowsableAttribute(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)0; } // no default timeout
		}

		/// <summary>
		/// Six backing fields, declared in the same order as the payload; units are rad for the
		/// position and scan limits and rad/s for the joystick limits.
		/// </summary>
		TD64 f1PositionLimit;
		TD64 f2PositionLimit;
		TD64 f1ScanLimit;
		TD64 f2ScanLimit;
		TD64 joystickHaSpeedLimit;
		TD64 joystickVaSpeedLimit;
		
		/// <summary>
		/// Vertical position limit in Face 1  [rad]
		/// </summary> 
		[DescriptionAttribute("Vertical position limit in Face 1  [rad]")]
		public TD64 F1PositionLimit
		{
			get { return f1PositionLimit; }
			set { f1PositionLimit = value; }
		}
		
		/// <summary>
		/// Vertical position limit in Face 2 [rad]
		/// </summary> 
		[DescriptionAttribute("Vertical position limit in Face 2 [rad]")]
		public TD64 F2PositionLimit
		{
			get { return f2PositionLimit; }
			set { f2PositionLimit = value; }
		}
		
		/// <summary>
		/// Vertical scan limit in Face 1 [rad]
		/// </summary> 
		[DescriptionAttribute("Vertical scan limit in Face 1 [rad]")]
		public TD64 F1ScanLimit
		{
			get { return f1ScanLimit; }
			set { f1ScanLimit = value; }
		}
		
		/// <summary>
		/// Vertical scan limit in Face 2 [rad]
		/// </summary> 
		[DescriptionAttribute("Vertical scan limit in Face 2 [rad]")]
		public TD64 F2ScanLimit
		{
			get { return f2ScanLimit; }
			set { f2ScanLimit = value; }
		}
		
		/// <summary>
		/// Horizontal speed limit [rad/s] for the joystick function
		/// </summary> 
		[DescriptionAttribute("Horizontal speed limit [rad/s] for the joystick function")]
		public TD64 JoystickHaSpeedLimit
		{
			get { return joystickHaSpeedLimit; }
			set { joystickHaSpeedLimit = value; }
		}
		
		/// <summary>
		/// Vertical speed limit [rad/s] for the joystick function
		/// </summary> 
		[DescriptionAttribute("Vertical speed limit [rad/s] for the joystick function")]
		public TD64 JoystickVaSpeedLimit
		{
			get { return joystickVaSpeedLimit; }
			set { joystickVaSpeedLimit = value; }
		}
		
		//******************************************************************************************************************
		public GetInstrumentLimitsV2_Response()
		{
			// Each limit starts as a default TD64 until a setter or ParseBinaryStream replaces it.
			f1PositionLimit = new TD64();
			f2PositionLimit = new TD64();
			f1ScanLimit = new TD64();
			f2ScanLimit = new TD64();
			joystickHaSpeedLimit = new TD64();
			joystickVaSpeedLimit = new TD64();
		}
		
		/// <summary>
		/// Takes the six values in payload order and stores them as given, without any range check.
		/// </summary>
		public GetInstrumentLimitsV2_Response(TD64 f1PositionLimit, TD64 f2PositionLimit, TD64 f1ScanLimit, TD64 f2ScanLimit, TD64 joystickHaSpeedLimit, TD64 joystickVaSpeedLimit)
		{
			this.f1PositionLimit = f1PositionLimit;
			this.f2PositionLimit = f2PositionLimit;
			this.f1ScanLimit = f1ScanLimit;
			this.f2ScanLimit = f2ScanLimit;
			this.joystickHaSpeedLimit = joystickHaSpeedLimit;
			this.joystickVaSpeedLimit = joystickVaSpeedLimit;
		}

		//******************************************************************************************************************
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// One DeviceValueType variable is reused for every field; each value writes its
				// own bytes, and the order of these six writes is the payload layout.
				DeviceValueType s = (DeviceValueType)f1PositionLimit;
				s.ToBinaryStream(writer);
				s = (DeviceValueType)f2PositionLimit;
				s.ToBinaryStream(writer);
				s = (DeviceValueType)f1ScanLimit;
				s.ToBinaryStream(writer);
				s = (DeviceValueType)f2ScanLimit;
				s.ToBinaryStream(writer);
				s = (DeviceValueType)joystickHaSpeedLimit;
				s.ToBinaryStream(writer);
				s = (DeviceValueType)joystickVaSpeedLimit;
				s.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}

	  	//******************************************************************************************************************
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads follow the write order exactly: position limits Face 1 then Face 2, scan
				// limits Face 1 then Face 2, then horizontal and vertical joystick speed.
				Globals.UnPack<TD64>(reader, out f1PositionLimit);
				Globals.UnPack<TD64>(reader, out f2PositionLimit);
				Globals.UnPack<TD64>(reader, out f1ScanLimit);
				Globals.UnPack<TD64>(reader, out f2ScanLimit);
				Globals.UnPack<TD64>(reader, out joystickHaSpeedLimit);
				Globals.UnPack<TD64>(reader, out joystickVaSpeedLimit);

			    // Only reached once all six values have unpacked without an exception.
			    Parsed = ParsedStatus.FullyParsed;
			}
			catch(Exception)
			{
				// If a read throws part way through, the limits unpacked before it have already
				// been overwritten; the status still drops to NotParsed before the rethrow.
				Parsed = ParsedStatus.NotParsed;
			    throw;
			}
		}
	}
}
