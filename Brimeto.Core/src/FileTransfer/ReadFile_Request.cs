/*
 * Defines the request for the ReadFile function (function id 0x0a on interface 0x10). It carries
 * how many bytes to read, the file area and file name to read from, and the offset to start at.
 * ToBinaryStream writes count, the file area enum, the file name and the offset in that order, and
 * ParseBinaryStream reads them back in the same order, so the two methods must change together.
 * Parsing sets Parsed to Ok or Fail before any exception propagates.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    [Request]
    [System.ComponentModel.Description("Read a number of bytes from file.\n Returns the number of bytes read from to the file.")]
    public class ReadFile_Request : DeviceRequest<ReadFile_Request>
    {
        /// <summary>
        /// Same value as Func_Id and as ReadFile_Response.Id, so a request and its reply carry one
        /// function id.
        /// </summary>
        public const System.Byte Id = 0x0a; /* Function Identifier */

        TU32 count;
        FileArea fileArea;
        TStringA fileName;
        TU32 offset;
         
        /// <summary>
        /// Default constructor for ReadFile_Request
        /// Called by default serializer
        /// </summary>
        public ReadFile_Request()
        {
            // Each field gets a fresh empty value so that a default-built request can be written
            // without meeting a null field; fileArea starts at FileArea.None.
            this.count = new TU32();
            this.fileArea = FileArea.None;
            this.fileName = new TStringA();
            this.offset = new TU32();
        }

        /// <summary>
        /// Constructor for ReadFile_Request
        /// </summary>
        public ReadFile_Request(TU32 count, FileArea fileArea, TStringA fileName, TU32 offset)
        {
            this.count = count;
            this.fileArea = fileArea;
            this.fileName = fileName;
            this.offset = offset;
        }

        /// <summary>
        /// The number of bytes to read from the file.
        /// </summary>
        [System.ComponentModel.Description("The number of bytes to read from the file.")]
        public TU32 Count
        {
            get { return count; }
            set { count = value; }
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
        /// Position in file for reading data.
        /// </summary>
        [System.ComponentModel.Description("Position in file for reading data.")]
        public TU32 Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        /// <summary>
        /// DefaultValue and Browsable(false) are System.ComponentModel hints for property-grid
        /// editors: the metadata properties below are hidden there, while IsInternal shows with
        /// false as its default.
        /// </summary>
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
                count.ToBinaryStream(writer);
                // The enum goes through the shared WriteEnum helper rather than its own
                // ToBinaryStream. Its position between count and fileName is part of the wire
                // layout that ReadEnum expects.
                CalrivoSerializeRoot.WriteEnum<FileArea>(fileArea, writer);
                fileName.ToBinaryStream(writer);
                offset.ToBinaryStream(writer);
            }
            catch(Exception)
            {
                throw;
            }
        }


        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try {
                // this.count is required because the int parameter named count hides the field.
                Globals.UnPack(reader, out this.count);
                fileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
                Globals.UnPack(reader, out this.fileName);
                Globals.UnPack(reader, out this.offset);
                // Ok is set only after offset, the last field, has been read. An earlier failure
                // jumps to the catch, which marks Fail and rethrows the same exception.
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
