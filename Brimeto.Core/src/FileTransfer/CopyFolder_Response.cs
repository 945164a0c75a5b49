using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    /// <summary>
    /// Reply to CopyFolder_Request. It has no payload, so only its arrival tells the caller that
    /// the copy is done.
    /// </summary>
    [Description("Copies a folder.")]
    [Response]
    public class CopyFolder_Response : DeviceResponse<CopyFolder_Response>
    {
        public const Byte Id = 8;

        public CopyFolder_Response()
		{			
		}


        [DefaultValue(false)]
        public override Boolean IsInternal 
        { 
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x8; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "CopyFolder"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 0x10; }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
		{
			get { return (TU16)(ushort)30; }
		}



        /// <summary>
		/// Write the response in binary blocks to a stream
		/// </summary>
		/// <param name="writer">The stream</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The body is empty because the response has no fields on the wire.
			try 
			{
				
			} 
			catch (Exception)
			{
			    throw;
			}
		}
		
		/// <summary>
		/// Parse the response in binary blocks from a stream
		/// </summary>
		/// <param name="reader">The stream</param>
		/// <param name="count">The length of the stream</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try 
			{
				
					// With nothing to read, parsing always succeeds and sets Parsed to OK.
					base.Parsed = ParsedStatus.OK;
			} 
			catch (Exception)
			{
				base.Parsed = ParsedStatus.Error;
				throw;
			}
		}
    }
}
