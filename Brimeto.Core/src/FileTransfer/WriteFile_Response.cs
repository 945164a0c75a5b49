/*
 * Defines the reply to WriteFile, which carries only the number of bytes written. ToBinaryStream
 * writes its single field and ParseBinaryStream reads it back, setting Parsed to Ok on success, or
 * to Fail before rethrowing.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    [Response]
    [System.ComponentModel.Description("Write a number of bytes to file, Returns the number of bytes written to the file.")]
    public class WriteFile_Response : DeviceResponse<WriteFile_Response>
    {
        /// <summary>
        /// Same value as WriteFile_Request.Id and as this class's Func_Id.
        /// </summary>
        public const System.Byte Id = 0x09; /* Function Identifier */

        TU32 count;
         
        /// <summary>
        /// Default constructor for WriteFile_Response
        /// Called by default serializer
        /// </summary>
        public WriteFile_Response()
        {
            // A fresh empty value keeps ToBinaryStream from meeting a null on a default-built
            // reply.
            this.count = new TU32();
        }

        /// <summary>
        /// Constructor for WriteFile_Response
        /// </summary>
        public WriteFile_Response(TU32 count)
        {
            this.count = count;
        }

        /// <summary>
        /// The number of bytes written to the file.
        /// </summary>
        [System.ComponentModel.Description("The number of bytes written to the file.")]
        public TU32 Count
        {
            get { return count; }
            set { count = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_Id                      {get { return 0x09; }}
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name                  {get { return "WriteFile";   }}
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_InterfaceId             {get { return 0x10; }}
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut               {get { return 30; }}

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try {
                count.ToBinaryStream(writer);
            }
            catch(Exception)
            {
                // A bare throw rethrows the original exception with its stack trace intact;
                // nothing is wrapped or logged.
                throw;
            }
        }


        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try {
                // this.count names the field, because the int parameter named count hides it.
                Globals.UnPack(reader, out this.count);
                Parsed = ParsedStatus.Ok;
            }
            catch(Exception)
            {
                // Fail is set before the exception leaves, so a caller that catches it can still
                // see that the parse failed.
                Parsed = ParsedStatus.Fail;
                throw;
            }
        }
	}
}
