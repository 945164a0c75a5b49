/*
 * Defines the reply to ReadFile, which carries the number of bytes read and a blob holding the
 * data. ToBinaryStream writes count and then buffer, and ParseBinaryStream reads them in the same
 * order. Parsing sets Parsed to Ok, or to Fail before it rethrows.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    [Response]
    [System.ComponentModel.Description("Read a number of bytes from file.\n Returns the number of bytes read from to the file.")]
    public class ReadFile_Response : DeviceResponse<ReadFile_Response>
    {
        /// <summary>
        /// Same value as ReadFile_Request.Id and as this class's Func_Id.
        /// </summary>
        public const System.Byte Id = 0x0a; /* Function Identifier */

        /// <summary>
        /// count and buffer are independent fields, and nothing in this class checks that count
        /// agrees with the blob's length.
        /// </summary>
        TU32 count;
        TBlob buffer;
         
        /// <summary>
        /// Default constructor for ReadFile_Response
        /// Called by default serializer
        /// </summary>
        public ReadFile_Response()
        {
            // Fresh empty values keep ToBinaryStream from meeting a null field on a default-built
            // reply.
            this.count = new TU32();
            this.buffer = new TBlob();
        }

        /// <summary>
        /// Constructor for ReadFile_Response
        /// </summary>
        public ReadFile_Response(TU32 count, TBlob buffer)
        {
            this.count = count;
            this.buffer = buffer;
        }

        /// <summary>
        /// The number of bytes read.
        /// </summary>
        [System.ComponentModel.Description("The number of bytes read.")]
        public TU32 Count
        {
            get { return count; }
            set { count = value; }
        }

        /// <summary>
        /// The buffer containing the binary data read from the file.
        /// </summary>
        [System.ComponentModel.Description("The buffer containing the binary data read from the file.")]
        public TBlob Buffer
        {
            get { return buffer; }
            set { buffer = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_Id                      {get { return 0x0a; }}
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name                  {get { return "ReadFile";   }}
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_InterfaceId             {get { return 0x10; }}
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut               {get { return 30; }}

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try {
                // Count comes before the blob on the wire, and ParseBinaryStream depends on this
                // order.
                count.ToBinaryStream(writer);
                buffer.ToBinaryStream(writer);
            }
            catch(Exception)
            {
                throw;
            }
        }


        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try {
                // this.count targets the field, since the int parameter named count hides it.
                Globals.UnPack(reader, out this.count);
                Globals.UnPack(reader, out this.buffer);
                // Ok is reached only when both fields have been read. Otherwise the catch marks
                // Fail and rethrows the same exception.
                Parsed = ParsedStatus.Ok;
            }
            catch(Exception)
            {
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
	}
}
