/*
 * Defines the request half of the GetInstrumentLimitsV2 exchange, which has no payload.
 * ToBinaryStream writes nothing and ParseBinaryStream consumes nothing, so the function id and
 * interface id alone mark the message. The six limit values are returned in
 * GetInstrumentLimitsV2_Response, which shares this Id and interface 0x30.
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
	[RequestAttribute()]
	public class GetInstrumentLimitsV2_Request : DeviceRequest<GetInstrumentLimitsV2_Request>
	{	
		/// <summary>
		/// Function id returned by Func_Id; it equals GetInstrumentLimitsV2_Response.Id.
		/// </summary>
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

		
		//******************************************************************************************************************
		public GetInstrumentLimitsV2_Request(){}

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

			    // Nothing to read, so parsing succeeds at once without moving reader, and count is
			    // not used.
			    Parsed = ParsedStatus.FullyParsed;
			}
			catch(Exception)
			{
				// The status is set before the rethrow so a caught failure reads as NotParsed.
				Parsed = ParsedStatus.NotParsed;
			    throw;
			}
		}
	}
}
