using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    /// <summary>
    /// Asks the device to compute a CRC32 of a file and compare it with the checksum supplied in
    /// this request.
    /// </summary>
    [Request]
    [Description("Calculates checksum of a file")]
    public class ValidateFile_Request : DeviceRequest<ValidateFile_Request>
    {
        public const Byte Id = 0x13;

        
        private FileArea fileArea;
        private TStringA fileName;
        private TU32 checksum;

        public ValidateFile_Request()
		{		
			fileArea = FileArea.None; //Predefined file area to use as root directory
			fileName = new TStringA(); //The file name including path relative to the selected FileArea
			// A new TU32 is the default value; a real request should carry the CRC32 of the file
			// as the caller knows it.
			checksum = new TU32(); //CRC32 value that the device will compare its calculated checksum with
		}

        /// <param name="fileArea">Predefined file area to use as root directory</param>
        /// <param name="fileName">The file name including path relative to the selected FileArea</param>
        /// <param name="checksum">CRC32 value that the device will compare its calculated checksum with</param>
        public ValidateFile_Request(FileArea fileArea, TStringA fileName, TU32 checksum)
		{
			this.fileArea = fileArea;
			this.fileName = fileName;
			this.checksum = checksum;
		}
        /// <summary>
        /// Predefined file area to use as root directory
        /// </summary>
        [Description("Predefined file area to use as root directory")]
        public FileArea FileArea
        {
            get
            {
                return this.fileArea;
            }
            set
            {
                this.fileArea = value;
            }
        }
        /// <summary>
        /// The file name including path relative to the selected FileArea
        /// </summary>
        [Description("The file name including path relative to the selected FileArea")]
        public TStringA FileName
        {
            get
            {
                return this.fileName;
            }
            set
            {
                this.fileName = value;
            }
        }
        /// <summary>
        /// CRC32 value that the device will compare its calculated checksum with
        /// </summary>
        [Description("CRC32 value that the device will compare its calculated checksum with")]
        public TU32 Checksum
        {
            get
            {
                return this.checksum;
            }
            set
            {
                this.checksum = value;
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
		/// Write the request in binary blocks to a stream
		/// </summary>
		/// <param name="writer">The stream</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
				// Wire order is area, name, checksum; the device reads these fields in that order.
				CalrivoSerializeRoot.WriteEnum<FileArea>(fileArea, writer);
				fileName.ToBinaryStream(writer);
				checksum.ToBinaryStream(writer);
			} 
			catch (Exception)
			{
			    throw;
			}
		}
		
		/// <summary>
		/// Parse the request in binary blocks from a stream
		/// </summary>
		/// <param name="reader">The stream</param>
		/// <param name="count">The length of the stream</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try 
			{
				// Reads fields in the same order as ToBinaryStream writes them.
				fileArea = (FileArea) CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
				Globals.UnPack(reader, out fileName);
				Globals.UnPack(reader, out checksum);
					base.Parsed = ParsedStatus.OK;
			} 
			catch (Exception)
			{
				// Parse failure marks the message as Error, then rethrows the exception.
				base.Parsed = ParsedStatus.Error;
				throw;
			}
		}
    }
}
