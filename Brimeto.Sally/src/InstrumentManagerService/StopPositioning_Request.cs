/*
 * Defines the request half of the StopPositioning exchange, a message with no payload.
 * ToBinaryStream writes no bytes and ParseBinaryStream reads none, so only the function id and
 * interface id identify the message. Its reply, StopPositioning_Response, uses the same Id and
 * interface 0x30 and is also empty.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
	using System;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	using System.IO;

	//######################################################################################################################
	[RequestAttribute()]
	[Description("Stops ongoing positioning (change face, turn to, joystick), " + 
	"returns successfull even if not running.\nWhen stop is done a " + 
	"TurnTo/ChangeFace/JoystickComplete event will be sent.")]
	public class StopPositioning_Request : DeviceRequest<StopPositioning_Request>
	{	
		/// <summary>
		/// Function id returned by Func_Id; it equals StopPositioning_Response.Id.
		/// </summary>
		public const byte Id = 0x21;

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
			get { return "StopPositioning"; }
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
		public StopPositioning_Request(){}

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

			    // No fields exist, so the message is marked complete without reading from reader,
			    // and count is not consulted.
			    Parsed = ParsedStatus.FullyParsed;
			}
			catch(Exception)
			{
				// The status is set before the rethrow so a caught exception leaves the message
				// marked NotParsed.
				Parsed = ParsedStatus.NotParsed;
			    throw;
			}
		}
	}
}
