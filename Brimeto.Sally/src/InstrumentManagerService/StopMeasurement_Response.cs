/*
 * Defines the reply to StopMeasurement, which carries no payload. ToBinaryStream writes nothing
 * and ParseBinaryStream consumes no bytes before marking the message FullyParsed. The reply is
 * therefore identified only by its function id and interface id. It pairs with
 * StopMeasurement_Request through the shared Id.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
	using System;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	using System.IO;

	//######################################################################################################################
	[ResponseAttribute()]
	[Description("Stops ongoing measurement, returns successfull even if not measuring. " + 
	"When stop is done a MeasureCompleteEvent will be sent.")]
	public class StopMeasurement_Response : DeviceResponse<StopMeasurement_Response>
	{	
		/// <summary>
		/// Function id returned by Func_Id; it equals StopMeasurement_Request.Id.
		/// </summary>
		public const byte Id = 0x22;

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
			get { return "StopMeasurement"; }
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
		public StopMeasurement_Response(){}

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

			    // No fields follow, so parsing succeeds at once without reading from reader, and
			    // count is not used.
			    Parsed = ParsedStatus.FullyParsed;
			}
			catch(Exception)
			{
				// The status is set to NotParsed before the rethrow so a caller that catches the
				// failure can see it.
				Parsed = ParsedStatus.NotParsed;
			    throw;
			}
		}
	}
}
