/*
 * Represents the reply to the polygon start request, and converts it to and from a binary payload.
 * The payload holds a header file name as a TStringA, written first, and a FileArea value, written
 * second through the shared enum writer. It uses function id 2, function name
 * StartPanoramaPolygonalFrame and interface id 49, the same as the matching request, and parsing
 * records whether both values were read.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Core;
using Brimeto.Core.FileTransfer;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Panorama
{
	[Response]
    [Description("Starts a panorama using the provided polygonal frame and resolution. Will be followed by Panorama Update events and a final Panorama Complete event.")]
    public class StartPanoramaPolygonalFrame_Response : DeviceResponse<StartPanoramaPolygonalFrame_Response>
    {
		/// <summary>
		/// Same as StartPanoramaPolygonalFrame_Request.Id.
		/// </summary>
		public const Byte Id = 2;

        #region Parameter(s)
        /// <summary>
        /// Name of the panorama header file, returned to the caller.
        /// </summary>
        private TStringA panoramaHeaderFileName;
        /// <summary>
        /// FileArea value, serialized with the enum writer and not as a device value.
        /// </summary>
        private FileArea panoramaHeaderFileArea;
        #endregion

        #region Constructor(s)
        public StartPanoramaPolygonalFrame_Response()
        {
			// Gives both fields default objects, so the reply can be written before any value is
			// set.
			panoramaHeaderFileName = new TStringA();
            panoramaHeaderFileArea = new FileArea();
        }

        /// <summary>
        /// Stores the given values without copying. The file name must be non-null before
        /// ToBinaryStream.
        /// </summary>
        public StartPanoramaPolygonalFrame_Response(TStringA panoramaHeaderFileName, FileArea panoramaHeaderFileArea)
        {
            this.panoramaHeaderFileName = panoramaHeaderFileName;
            this.panoramaHeaderFileArea = panoramaHeaderFileArea;
        }
		#endregion

        #region public Properties
        [Description("The FileName of the PanoramaHeaderFile")]
        public TStringA PanoramaHeaderFileName
        {
            get
            {
                return panoramaHeaderFileName;
            }
            set
            {
                panoramaHeaderFileName = value;
            }
        }

        [Description("The FileArea of the PanoramaHeaderFile")]
        public FileArea PanoramaHeaderFileArea
        {
            get
            {
                return panoramaHeaderFileArea;
            }
            set
            {
                panoramaHeaderFileArea = value;
            }
        }


        [DefaultValue(false)]
        public override Boolean IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override Byte Func_Id
        {
            get { return Id; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "StartPanoramaPolygonalFrame"; }
        }

        [Browsable(false)]
		public override Byte Func_InterfaceId
        {
			get { return 49; }
		}
		[Browsable(false)]
		public override TU16 DefaultTimeOut
        {
			get { return 0; }
		}
		
		
		#endregion
       #region Serialization

        /// <summary>
        /// Writes the file name first, then the FileArea; ParseBinaryStream expects this order.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)this.PanoramaHeaderFileName).ToBinaryStream(writer);
                // Uses the same enum writer as the request's enum fields, and ParseBinaryStream
                // reads it back with the matching ReadEnum.
                CalrivoSerializeRoot.WriteEnum<FileArea>(panoramaHeaderFileArea, writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // Reads the file name first, matching the write order.
                Globals.UnPack(reader, out panoramaHeaderFileName);
                panoramaHeaderFileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
                // Set only after both values were read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                // Records ParseError before rethrowing. A file name read before the failure stays
                // assigned.
                Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
        #endregion
    }
}
