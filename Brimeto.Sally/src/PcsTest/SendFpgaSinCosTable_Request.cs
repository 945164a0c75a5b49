/*
 * Builds the command that sends a sine/cosine table, function 38 on interface 15, whose payload is
 * a single TArray of TU16 entries. The public property exposes the table as a plain TU16 array
 * through TArray's explicit conversions. ToBinaryStream and ParseBinaryStream hand the whole
 * encoding, including any length information, to TArray and Globals.UnPack.
 */
using System;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.IO;

namespace Brimeto.Sally.PcsTest
{
	/// <summary>
	/// Sends a table of 512 cos/sin (upper/lower byte) values to the Fpga.
	/// </summary>
	#region class SendFpgaSinCosTable_Request
	
    [Request]
	[Description("Sends a table of 512 cos/sin (upper/lower byte) values to the Fpga.")]
	public class SendFpgaSinCosTable_Request : DeviceRequest<SendFpgaSinCosTable_Request>
	{
		#region Constants
		
        /// <summary>
        /// Must equal Func_Id and SendFpgaSinCosTable_Response.Id.
        /// </summary>
        public const byte Id = 38;
		
		#endregion
	
        private TArray<TU16> sinCosTable;
        
		public SendFpgaSinCosTable_Request()
		{
            // Starts as a new TArray<TU16> created with its parameterless constructor.
            sinCosTable = new TArray<TU16>();

		}
		
        public SendFpgaSinCosTable_Request(TArray<TU16> sinCosTable)
        {
            this.sinCosTable = sinCosTable;

        }
		
	    [Description("512 cos/sin pairs")]
        public TU16[] SinCosTable
        {
            // Both accessors go through TArray's cast operators. Nothing here checks the entry
            // count, so the caller must supply the number of entries the descriptions call for.
            get { return (TU16[])this.sinCosTable; }
            set { this.sinCosTable = (TArray<TU16>)value; }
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
		/// Serializes this instance SendFpgaSinCosTable_Request to the passed BinaryWriter.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                sinCosTable.ToBinaryStream(writer);

			}
			catch(Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Parses the inCmdData buffer and initializes the fields of this instance SendFpgaSinCosTable_Request.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads the array back in whatever format TArray's serialization produced on the
				// writing side.
				Globals.UnPack(reader,out this.sinCosTable);
				
				Parsed = ParsedStatus.OK;
			}
			catch(Exception)
			{
				Parsed = ParsedStatus.NOK;
				throw;
			}
		}

#endregion //Serialization

	#endregion //Class SendFpgaSinCosTable_Request
	}
}
