/*
 * Represents the reply to JoystickTurnRadPerSec, which carries no payload. ToBinaryStream writes
 * nothing and ParseBinaryStream consumes no bytes before marking the message FullyParsed. The
 * reply is therefore told apart from others only by its function id and interface id, 0x30. No
 * request class for this function appears in this set.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
	using System;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	using System.IO;

	//######################################################################################################################
	[Description("Use the joystick to start turning in any direction, it keeps moving until a stop is sent. " + 
	"Speed units in rad/s.")]
	[ResponseAttribute()]
	public class JoystickTurnRadPerSec_Response : DeviceResponse<JoystickTurnRadPerSec_Response>
	{	
		/// <summary>
		/// Function id returned by Func_Id for this reply.
		/// </summary>
		public const byte Id = 0x10;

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
			get { return "JoystickTurnRadPerSec"; }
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
		
		//******************************************************************************************************************
		public JoystickTurnRadPerSec_Response()
		{
		}

		//******************************************************************************************************************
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

	  	//******************************************************************************************************************
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{

			    // No data follows the header, so parsing succeeds at once without reading, and
			    // count is not used.
			    Parsed = ParsedStatus.FullyParsed;
			}
			catch(Exception)
			{
				// The status is set to NotParsed before the rethrow so a caught failure is visible
				// on the message.
				Parsed = ParsedStatus.NotParsed;
			    throw;
			}
		}
	}
}
