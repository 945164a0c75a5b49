/*
 * Represents the reply to RelativeTurnTo, which has no payload. ToBinaryStream writes nothing and
 * ParseBinaryStream reads nothing before marking the message FullyParsed, so only the function id
 * and interface id identify it. The request that carries the accuracy and angles is
 * RelativeTurnTo_Request, which uses the same Id.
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
	[Description("Turn relative to the current position")]
	public class RelativeTurnTo_Response : DeviceResponse<RelativeTurnTo_Response>
	{	
		/// <summary>
		/// Function id returned by Func_Id; it equals RelativeTurnTo_Request.Id.
		/// </summary>
		public const byte Id = 0x23;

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
			get { return "RelativeTurnTo"; }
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
		public RelativeTurnTo_Response()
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

			    // No fields to read, so the message is complete without taking bytes from reader,
			    // and count is not consulted.
			    Parsed = ParsedStatus.FullyParsed;
			}
			catch(Exception)
			{
				// The status is set before the rethrow so a caller that catches the exception sees
				// NotParsed.
				Parsed = ParsedStatus.NotParsed;
			    throw;
			}
		}
	}
}
