using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    /// <summary>
    /// Reply to ValidateFile_Request with the result of the comparison and the CRC32 the device
    /// calculated.
    /// </summary>
    [Description("Calculates checksum of a file")]
    [Response]
    public class ValidateFile_Response : DeviceResponse<ValidateFile_Response>
    {
        public const Byte Id = 0x13;

        
        private TBool equal;
        /// <summary>
        /// Calculated is returned alongside Equal, so a mismatch can be reported together with the
        /// value the device actually found.
        /// </summary>
        private TU32 calculated;

        public ValidateFile_Response()
		{			
			equal = new TBool(); //True if the Checksum in the request matches the calcaulated one
			calculated = new TU32(); //The result of the device's checksum calculation
		}

        /// <param name="equal">True if the Checksum in the request matches the calcaulated one</param>
        /// <param name="calculated">The result of the device's checksum calculation</param>
        public ValidateFile_Response(TBool equal, TU32 calculated)
		{
			this.equal = equal;
			this.calculated = calculated;
		}
        /// <summary>
        /// True if the Checksum in the request matches the calcaulated one
        /// </summary>
        [Description("True if the Checksum in the request matches the calcaulated one")]
        public TBool Equal
        {
            get
            {
                return this.equal;
            }
            set
            {
                this.equal = value;
            }
        }
        /// <summary>
        /// The result of the device's checksum calculation
        /// </summary>
        [Description("The result of the device's checksum calculation")]
        public TU32 Calculated
        {
            get
            {
                return this.calculated;
            }
            set
            {
                this.calculated = value;
            }
        }

        [DefaultValue(false)]
        public override Boolean IsInternal 
        { 
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x13; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "ValidateFile"; }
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
			try 
			{
				// Equal comes first and Calculated second; ParseBinaryStream reads them in that
				// same order.
				equal.ToBinaryStream(writer);
				calculated.ToBinaryStream(writer);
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
				// Must read in the same order as ToBinaryStream writes.
				Globals.UnPack(reader, out equal);
				Globals.UnPack(reader, out calculated);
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
