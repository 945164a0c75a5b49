using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    /// <summary>
    /// Empty reply to CopyFile_Request; receiving it is the only signal of completion.
    /// </summary>
    [Description("Copies a file.")]
    [Response]
    public class CopyFile_Response : DeviceResponse<CopyFile_Response>
    {
        public const Byte Id = 1;

        public CopyFile_Response()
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
            get { return 0x1; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "CopyFile"; }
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
			// Nothing is written, because this response carries no fields.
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
				
					// Nothing is read, so Parsed always becomes OK.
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
