using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    /// <summary>
    /// Asks for the size of a single file in a file area.
    /// </summary>
    [Request]
    public class FileSize_Request : DeviceRequest<FileSize_Request>
    {
        /// <summary>
        /// Must match Func_Id and the Id of FileSize_Response.
        /// </summary>
        public const Byte Id = 0x14;

        
        private FileArea fileArea;
        private TStringA fileName;

        public FileSize_Request()
		{		
			fileArea = FileArea.None; //Predefined file area to use as root directory
			fileName = new TStringA(); //The file name including path relative to the selected FileArea
		}

        /// <param name="fileArea">Predefined file area to use as root directory</param>
        /// <param name="fileName">The file name including path relative to the selected FileArea</param>
        public FileSize_Request(FileArea fileArea, TStringA fileName)
		{
			this.fileArea = fileArea;
			this.fileName = fileName;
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

        [DefaultValue(false)]
        public override Boolean IsInternal 
        { 
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 0x14; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "FileSize"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 0x10; }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
		{
			// The short default timeout of 2 suits a size query, which does no copying.
			get { return (TU16)(ushort)2; }
		}



        /// <summary>
		/// Write the request in binary blocks to a stream
		/// </summary>
		/// <param name="writer">The stream</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
				// Wire order is area and then name; ParseBinaryStream reads them back the same
				// way.
				CalrivoSerializeRoot.WriteEnum<FileArea>(fileArea, writer);
				fileName.ToBinaryStream(writer);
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
				fileArea = (FileArea) CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
				Globals.UnPack(reader, out fileName);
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
