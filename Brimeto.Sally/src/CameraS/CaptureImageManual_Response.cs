/*
 * Carries the reply to a CaptureImageManual request: the name of the captured image file, the file
 * area it lies in and the image's properties. It shares Id 1, the name CaptureImageManual and
 * interface 27 with CaptureImageManual_Request, which is how the two are matched. ToBinaryStream
 * writes the three values in a fixed order and ParseBinaryStream reads them back in that same
 * order, so any change to one must be mirrored in the other.
 */
using System;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;
using System.IO;

namespace Brimeto.Sally.CameraS
{
    /// <summary>
    /// Request to capture image with indicated cameras.
    /// 
    /// Response sent when images have been captured.
    /// </summary>
    [Response()]
    [Obsolete]
    [Description("Request to capture image with indicated cameras. Response sent when images have been captured. Image captured with indicated settings.")]
    public class CaptureImageManual_Response : DeviceResponse<CaptureImageManual_Response>
    {
		/// <summary>
		/// Same value as CaptureImageManual_Request.Id. Keep the two equal so the reply stays
		/// matched to its request.
		/// </summary>
		public const byte Id = 1;

		TStringA imageFileName;
        /// <summary>
        /// Serialized through WriteEnum and ReadEnum rather than through its own ToBinaryStream,
        /// unlike the other two fields.
        /// </summary>
        Brimeto.Core.FileTransfer.FileArea fileArea;
        ImgProperties imgProperties;

		public CaptureImageManual_Response()
            : base()
        {
			imageFileName = new TStringA();
            fileArea = new Brimeto.Core.FileTransfer.FileArea();
            imgProperties = new ImgProperties();
        }

        public CaptureImageManual_Response(TStringA imageFileName, Brimeto.Core.FileTransfer.FileArea fileArea, ImgProperties imgProperties)
        {
            this.imageFileName = imageFileName;
            this.fileArea = fileArea;
            this.imgProperties = imgProperties;
        }

        [Description(null)]
        public TStringA ImageFileName
        {
            get { return imageFileName; }
            set { imageFileName = value; }
        }

        [Description(null)]
        public Brimeto.Core.FileTransfer.FileArea FileArea
        {
            get { return fileArea; }
            set { fileArea = value; }
        }

        [Description(null)]
        public ImgProperties ImgProperties
        {
            get { return imgProperties; }
            set { imgProperties = value; }
        }

        #region DeviceFunction

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return (byte)Id; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "CaptureImageManual"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16)60;
            }
        }

        /// <summary>
        /// The order on the wire is file name, file area, then image properties. Reordering here
        /// without the same change in ParseBinaryStream shifts every field that comes after it.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                imageFileName.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<Brimeto.Core.FileTransfer.FileArea>(fileArea, writer);
                imgProperties.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// count is not used, and the three fields are read strictly in write order. Parsed is set
        /// to OK after all three are read, or to Error before the exception is passed on.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<Brimeto.Types.TStringA>(reader, out imageFileName);
                fileArea = (Brimeto.Core.FileTransfer.FileArea)CalrivoSerializeRoot.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(reader);
                Globals.UnPack<Brimeto.Sally.CameraS.ImgProperties>(reader, out imgProperties);
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion DeviceFunction

    }
}
