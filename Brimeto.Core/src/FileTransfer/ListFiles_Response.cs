using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    /// <summary>
    /// Response to the ListFiles request; it carries only the file names, and its Func_Id and Id
    /// match the request's.
    /// </summary>
    [Description("Get a list with all files in the folder specified by FileArea and FolderName.\nLeave FolderName empty to list all files in the specified FileArea root.")]
    [Response]
    public class ListFiles_Response : DeviceResponse<ListFiles_Response>
    {
        public const Byte Id = 0x12;

        
        private TArray<TStringA> files;

        public ListFiles_Response()
		{			
			// Starts as an empty array so that writing a response built with the default
			// constructor still has something to serialize.
			files = new TArray<TStringA>(); //An array with names without path for the exisiting files.\n Files in subfolders are not included in the list.
		}

        /// <param name="files">An array with names without path for the exisiting files.\n Files in subfolders are not included in the list.</param>
        public ListFiles_Response(TArray<TStringA> files)
		{
			this.files = files;
		}
        /// <summary>
        /// An array with names without path for the exisiting files.\n Files in subfolders are not included in the list.
        /// </summary>
        [Description("An array with names without path for the exisiting files.\n Files in subfolders are not included in the list.")]
        public TStringA[] Files
        {
            get
            {
                // The array cast converts between the wire type and a plain array, so callers work
                // with TStringA[] while the field keeps the serializable form.
                return (TStringA[])this.files;
            }
            set
            {
                this.files = (TArray<TStringA>)value;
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
            get { return 0x12; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "ListFiles"; }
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
				files.ToBinaryStream(writer);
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
				// Parsing replaces the field with a new array read from the stream; nothing from
				// the earlier list is kept.
				Globals.UnPack(reader, out files);
					base.Parsed = ParsedStatus.OK;
			} 
			catch (Exception)
			{
				// Parsed is marked Error before the exception is rethrown, so callers can tell
				// that a half-read message is not usable.
				base.Parsed = ParsedStatus.Error;
				throw;
			}
		}
    }
}
