/*
 * Represents the reply to the sine/cosine table command, function 38 on interface 15, with an
 * empty payload. Writing emits no bytes, and parsing reads none and then sets Parsed to OK.
 */
using System;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.IO;

namespace Brimeto.Sally.PcsTest
{
	/// <summary>
	/// Response from SendFpgaSinCosTable_Request
	/// </summary>
	#region class SendFpgaSinCosTable_Response
	
    [Response]
	[Description("Sends a table of 512 cos/sin (upper/lower byte) values to the Fpga.")]
	public class SendFpgaSinCosTable_Response : DeviceResponse<SendFpgaSinCosTable_Response>
	{
		#region Constants
		
        /// <summary>
        /// Must equal Func_Id and SendFpgaSinCosTable_Request.Id.
        /// </summary>
        public const byte Id = 38;
		
		#endregion
	
		/// <summary>
		/// This is the only constructor, since the reply has no fields.
		/// </summary>
		public SendFpgaSinCosTable_Response()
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
				get { return 38; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
				get { return "SendFpgaSinCosTable"; }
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
		/// Serializes this instance SendFpgaSinCosTable_Response to the passed BinaryWriter.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// No fields, so no payload is written.
			try
			{
			}
			catch(Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Parses the inCmdData buffer and initializes the fields of this instance SendFpgaSinCosTable_Response.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Accepts the reply without reading the stream, so the reader's position is left
				// where it was.
				Parsed = ParsedStatus.OK;
			}
			catch(Exception)
			{
				Parsed = ParsedStatus.NOK;
				throw;
			}
		}

#endregion //Serialization

	#endregion //Class SendFpgaSinCosTable_Response
	}
}
