/*
 * Defines the request for the WriteFile function (function id 0x09 on interface 0x10). It carries
 * a blob of data, how many of its bytes to write, the target file area and file name, and the file
 * offset. ToBinaryStream writes count, buffer, the file area enum, the file name and the offset in
 * that order, and ParseBinaryStream reads them in the same order, so the two methods must be
 * changed together. Unlike ReadFile_Request, the buffer sits second, right after count, so the two
 * request layouts differ. Parsing sets Parsed to Ok or Fail before any exception propagates.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    [Request]
    [System.ComponentModel.Description("Write a number of bytes to file, Returns the number of bytes written to the file.")]
    public class WriteFile_Request : DeviceRequest<WriteFile_Request>
    {
        /// <summary>
        /// Same value as Func_Id and as WriteFile_Response.Id.
        /// </summary>
        public const System.Byte Id = 0x09; /* Function Identifier */

        /// <summary>
        /// Per its description, this is the number of bytes to take from the start of buffer.
        /// Nothing in this class checks it against the blob's size.
        /// </summary>
        TU32 count;
        TBlob buffer;
        FileArea fileArea;
        TStringA fileName;
        TU32 offset;
         
        /// <summary>
        /// Default constructor for WriteFile_Request
        /// Called by default serializer
        /// </summary>
        public WriteFile_Request()
        {
            // Every field gets a fresh empty value so that a default-built request can be written
            // without meeting a null field; fileArea starts at FileArea.None.
            this.count = new TU32();
            this.buffer = new TBlob();
            this.fileArea = FileArea.None;
            this.fileName = new TStringA();
            this.offset = new TU32();
        }

        /// <summary>
        /// Constructor for WriteFile_Request
        /// </summary>
        public WriteFile_Request(TU32 count, TBlob buffer, FileArea fileArea, TStringA fileName, TU32 offset)
        {
            this.count = count;
            this.buffer = buffer;
            this.fileArea = fileArea;
            this.fileName = fileName;
            this.offset = offset;
        }

        /// <summary>
        /// The number of bytes from the Buffer to write to the file, (starting with first byte at index 0).
        /// </summary>
        [System.ComponentModel.Description("The number of bytes from the Buffer to write to the file, (starting with first byte at index 0).")]
        public TU32 Count
        {
            get { return count; }
            set { count = value; }
        }

        /// <summary>
        /// The buffer containing the binary data to be written to the file
        /// </summary>
        [System.ComponentModel.Description("The buffer containing the binary data to be written to the file")]
        public TBlob Buffer
        {
            get { return buffer; }
            set { buffer = value; }
        }

        /// <summary>
        /// Predefined file area to use as root directory
        /// </summary>
        [System.ComponentModel.Description("Predefined file area to use as root directory")]
        public FileArea FileArea
        {
            get { return fileArea; }
            set { fileArea = value; }
        }

        /// <summary>
        /// The file name including path relative to the selected FileArea
        /// </summary>
        [System.ComponentModel.Description("The file name including path relative to the selected FileArea")]
        public TStringA FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// Position in file for writing the data.
        /// </summary>
        [System.ComponentModel.Description("Position in file for writing the data.")]
        public TU32 Offset
        {
            get { return offset; }
            set { offset = value; }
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
                buffer.ToBinaryStream(writer);
                // The enum uses the shared WriteEnum helper, and ReadEnum in ParseBinaryStream
                // must read it back at this same position, after the buffer.
                CalrivoSerializeRoot.WriteEnum<FileArea>(fileArea, writer);
                fileName.ToBinaryStream(writer);
                offset.ToBinaryStream(writer);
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
                // this.count is required because the int parameter named count hides the field.
                Globals.UnPack(reader, out this.count);
                Globals.UnPack(reader, out this.buffer);
                fileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
                Globals.UnPack(reader, out this.fileName);
                Globals.UnPack(reader, out this.offset);
                // This is reached only after offset, the last field, has been read. A failure
                // earlier goes to the catch, which marks Fail and rethrows.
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
