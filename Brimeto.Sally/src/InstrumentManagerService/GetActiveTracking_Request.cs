/*
 * Defines the request half of the GetActiveTracking exchange, a message with no payload.
 * ToBinaryStream writes no bytes and ParseBinaryStream reads none, so the message is identified
 * only by its function id and interface id. The tracking state itself comes back in
 * GetActiveTracking_Response, which uses the same Id and interface 0x30.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
	using System;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	using System.IO;

	//######################################################################################################################
	[Description("Get the active tracking-rate and mode, can be used when regaining connection")]
	[RequestAttribute()]
	public class GetActiveTracking_Request : DeviceRequest<GetActiveTracking_Request>
	{	
		/// <summary>
		/// Function id for this message, returned by Func_Id; it equals
		/// GetActiveTracking_Response.Id.
		/// </summary>
		public const byte Id = 0x12;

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
			get { return "GetActiveTracking"; }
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
		public GetActiveTracking_Request(){}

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

			    // There are no fields to read, so the message counts as complete without taking
			    // any bytes from reader, and count is not consulted.
			    Parsed = ParsedStatus.FullyParsed;
			}
			catch(Exception)
			{
				// Sets the status before the rethrow, so a caller that catches the exception sees
				// NotParsed.
				Parsed = ParsedStatus.NotParsed;
			    throw;
			}
		}
	}
}
