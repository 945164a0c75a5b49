using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    /// <summary>
    /// Request that copies a single file. Its layout matches CopyFolder_Request, but it uses its
    /// own function id, 1.
    /// </summary>
    [Description("Copies a file.")]
    [Request]
    public class CopyFile_Request : DeviceRequest<CopyFile_Request>
    {
        /// <summary>
        /// Must stay equal to Func_Id and to the Id of CopyFile_Response.
        /// </summary>
        public const Byte Id = 1;

        
        private FileArea fromFileArea;
        private TStringA fromFileName;
        private FileArea toFileArea;
        private TStringA toFileName;

        public CopyFile_Request()
		{		
			// Both areas start as None and both names start empty until the caller fills them in.
			fromFileArea = FileArea.None; //Predefined file area to use as current root directory
			fromFileName = new TStringA(); //The current file name including path relative to the selected CurrentFileArea
			toFileArea = FileArea.None; //Predefined file area to use as new root directory
			toFileName = new TStringA(); //The new file name including path relative to the selected NewFileArea
		}

        /// <param name="fromFileArea">Predefined file area to use as current root directory</param>
        /// <param name="fromFileName">The current file name including path relative to the selected CurrentFileArea</param>
        /// <param name="toFileArea">Predefined file area to use as new root directory</param>
        /// <param name="toFileName">The new file name including path relative to the selected NewFileArea</param>
        public CopyFile_Request(FileArea fromFileArea, TStringA fromFileName, FileArea toFileArea, TStringA toFileName)
		{
			this.fromFileArea = fromFileArea;
			this.fromFileName = fromFileName;
			this.toFileArea = toFileArea;
			this.toFileName = toFileName;
		}
        /// <summary>
        /// Predefined file area to use as current root directory
        /// </summary>
        [Description("Predefined file area to use as current root directory")]
        public FileArea FromFileArea
        {
            get
            {
                return this.fromFileArea;
            }
            set
            {
                this.fromFileArea = value;
            }
        }
        /// <summary>
        /// The current file name including path relative to the selected CurrentFileArea
        /// </summary>
        [Description("The current file name including path relative to the selected CurrentFileArea")]
        public TStringA FromFileName
        {
            get
            {
                return this.fromFileName;
            }
            set
            {
                this.fromFileName = value;
            }
        }
        /// <summary>
        /// Predefined file area to use as new root directory
        /// </summary>
        [Description("Predefined file area to use as new root directory")]
        public FileArea ToFileArea
        {
            get
            {
                return this.toFileArea;
            }
            set
            {
                this.toFileArea = value;
            }
        }
        /// <summary>
        /// The new file name including path relative to the selected NewFileArea
        /// </summary>
        [Description("The new file name including path relative to the selected NewFileArea")]
        public TStringA ToFileName
        {
            get
            {
                return this.toFileName;
            }
            set
            {
                this.toFileName = value;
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
            // Interface 0x10 is shared by all the file transfer messages.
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
				// Wire order is source area, source name, target area, target name;
				// ParseBinaryStream relies on this exact order.
				CalrivoSerializeRoot.WriteEnum<FileArea>(fromFileArea, writer);
				fromFileName.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<FileArea>(toFileArea, writer);
				toFileName.ToBinaryStream(writer);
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
				// Mirrors the write order; if a field is reordered on only one side, every field
				// read after it comes out wrong.
				fromFileArea = (FileArea) CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
				Globals.UnPack(reader, out fromFileName);
				toFileArea = (FileArea) CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
				Globals.UnPack(reader, out toFileName);
					base.Parsed = ParsedStatus.OK;
			} 
			catch (Exception)
			{
				// Parsed is set to Error before the rethrow so that a failed read is never left
				// marked OK.
				base.Parsed = ParsedStatus.Error;
				throw;
			}
		}
    }
}
