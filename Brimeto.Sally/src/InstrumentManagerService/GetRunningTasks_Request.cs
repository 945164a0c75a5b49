/*
 * Defines the request half of the GetRunningTasks exchange, a message with no payload.
 * ToBinaryStream writes no bytes and ParseBinaryStream reads none, so only the function id and
 * interface id identify it. The list of running tasks comes back in GetRunningTasks_Response,
 * which uses the same Id and interface 0x30.
 */
namespace Brimeto.Sally.InstrumentManagerService
{
	using System;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	using System.IO;

	//######################################################################################################################
	[Description("Requests which tasks that are running in Im, can be used when regaining connection")]
	[RequestAttribute()]
	public class GetRunningTasks_Request : DeviceRequest<GetRunningTasks_Request>
	{	
		/// <summary>
		/// Function id returned by Func_Id; it equals GetRunningTasks_Response.Id.
		/// </summary>
		public const byte Id = 0x11;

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
			get { return "GetRunningTasks"; }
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
		public GetRunningTasks_Request(){}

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
			    // and count is ignored.
			    Parsed = ParsedStatus.FullyParsed;
			}
			catch(Exception)
			{
				// The status is set before the rethrow so a caller that catches the failure sees
				// NotParsed.
				Parsed = ParsedStatus.NotParsed;
			    throw;
			}
		}
	}
}
