using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    /// <summary>
    /// Request that copies one folder from a place in one file area to a place in the same or
    /// another area.
    /// </summary>
    [Description("Copies a folder.")]
    [Request]
    public class CopyFolder_Request : DeviceRequest<CopyFolder_Request>
    {
        /// <summary>
        /// Id and Func_Id are the same value, 8, and must stay equal to the Id of
        /// CopyFolder_Response so that the pair matches.
        /// </summary>
        public const Byte Id = 8;

        
        private FileArea fromFileArea;
        private TStringA fromFolderName;
        private FileArea toFileArea;
        private TStringA toFolderName;

        public CopyFolder_Request()
		{		
			// None is the default for both areas, so a request built without arguments names no
			// area until the caller sets one.
			fromFileArea = FileArea.None; //Predefined file area to use as current root directory
			fromFolderName = new TStringA(); //The current folder name including path relative to the selected CurrentFileArea
			toFileArea = FileArea.None; //Predefined file area to use as new root directory
			toFolderName = new TStringA(); //The new folder name including path relative to the selected NewFileArea
		}

        /// <param name="fromFileArea">Predefined file area to use as current root directory</param>
        /// <param name="fromFolderName">The current folder name including path relative to the selected CurrentFileArea</param>
        /// <param name="toFileArea">Predefined file area to use as new root directory</param>
        /// <param name="toFolderName">The new folder name including path relative to the selected NewFileArea</param>
        public CopyFolder_Request(FileArea fromFileArea, TStringA fromFolderName, FileArea toFileArea, TStringA toFolderName)
		{
			this.fromFileArea = fromFileArea;
			this.fromFolderName = fromFolderName;
			this.toFileArea = toFileArea;
			this.toFolderName = toFolderName;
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
        /// The current folder name including path relative to the selected CurrentFileArea
        /// </summary>
        [Description("The current folder name including path relative to the selected CurrentFileArea")]
        public TStringA FromFolderName
        {
            get
            {
                return this.fromFolderName;
            }
            set
            {
                this.fromFolderName = value;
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
        /// The new folder name including path relative to the selected NewFileArea
        /// </summary>
        [Description("The new folder name including path relative to the selected NewFileArea")]
        public TStringA ToFolderName
        {
            get
            {
                return this.toFolderName;
            }
            set
            {
                this.toFolderName = value;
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
            // Every file transfer message here uses interface 0x10; if this changes, the device
            // will route the message somewhere else.
            get { return 0x10; }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
		{
			// Copying uses a 30 unit default timeout, which is larger than the 2 used by FileSize,
			// since copying can take longer.
			get { return (TU16)(ushort)30; }
		}



        /// <summary>
		/// Write the request in binary blocks to a stream
		/// </summary>
		/// <param name="writer">The stream</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// Field order on the wire is source area, source name, target area, target name, and
			// it must match ParseBinaryStream exactly.
			try 
			{
				CalrivoSerializeRoot.WriteEnum<FileArea>(fromFileArea, writer);
				fromFolderName.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<FileArea>(toFileArea, writer);
				toFolderName.ToBinaryStream(writer);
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
				// Reads in the same order as ToBinaryStream writes, so both methods must change
				// together if a field is added or moved.
				fromFileArea = (FileArea) CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
				Globals.UnPack(reader, out fromFolderName);
				toFileArea = (FileArea) CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
				Globals.UnPack(reader, out toFolderName);
					base.Parsed = ParsedStatus.OK;
			} 
			catch (Exception)
			{
				// On any read failure Parsed is set to Error and the exception still reaches the
				// caller.
				base.Parsed = ParsedStatus.Error;
				throw;
			}
		}
    }
}
