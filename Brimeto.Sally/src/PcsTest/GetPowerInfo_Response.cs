/*
 * Represents the reply to the power information command, function 41 on interface 15, which has no
 * payload. ToBinaryStream writes nothing and ParseBinaryStream consumes no bytes from the reader,
 * so parsing succeeds whatever the count argument says.
 */
using System;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.IO;

namespace Brimeto.Sally.PcsTest
{
	/// <summary>
	/// Response from GetPowerInfo_Request
	/// </summary>
	#region class GetPowerInfo_Response
	
    [Response]
	[Description("Gives the client information of powers in pcs, via PowerUpFinish event.")]
    public class GetPowerInfo_Response : DeviceResponse<GetPowerInfo_Response>
	{
		#region Constants
		
        /// <summary>
        /// Must stay equal to Func_Id and to GetPowerInfo_Request.Id.
        /// </summary>
        public const byte Id = 41;
		
		#endregion
	
		public GetPowerInfo_Response()
		{
		}
			
		[DefaultValue(false)]
		public override bool IsInternal
		{
				get { return false; }
		}
		
		
		[Browsable(false)]
		public override byte Func_Id
		{
				get { return 41; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
				get { return "GetPowerInfo"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
				get { return 15; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
				get { return (TU16)0; }
		}

#region Serialization
		
		/// <summary>
		/// Serializes this instance GetPowerInfo_Response to the passed BinaryWriter.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The body is empty, so the serialized form of this response adds zero bytes after
			// whatever the caller writes around it.
			try
			{
			}
			catch(Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Parses the inCmdData buffer and initializes the fields of this instance GetPowerInfo_Response.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Marks the message parsed without reading, leaving the reader's position
				// unchanged.
				Parsed = ParsedStatus.OK;
			}
			catch(Exception)
			{
				Parsed = ParsedStatus.NOK;
				throw;
			}
		}

#endregion //Serialization

	#endregion //Class GetPowerInfo_Response
	}
}
