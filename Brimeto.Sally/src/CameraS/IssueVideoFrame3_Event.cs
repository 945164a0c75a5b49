/*
 * Describes an event a client sends to ask for one encoded video frame from a camera. It states
 * the encoder quality, whether the frame is interframe or intraframe, and an IssueFrameId. That
 * IssueFrameId is meant to match a video frame event, such as VideoFrame3_Event, which carries a
 * field of the same name. ToBinaryStream and ParseBinaryStream write and read the four values in
 * one fixed order.
 */
using System;
using System.Text;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.CameraS
{
    /// <summary>
    /// This class derives from DeviceEventFromClient, while VideoFrame2_Event and VideoFrame3_Event
    /// derive from DeviceEventFromServer. Being an event rather than a request, it has no
    /// DefaultTimeOut override.
    /// </summary>
    [ClientEvent()]
    public class IssueVideoFrame3_Event : DeviceEventFromClient<IssueVideoFrame3_Event>
    {
        /// <summary>
        /// Number 5 within interface 27. The other functions of that interface in these files use
        /// 1, 2, 4 and 6.
        /// </summary>
        public const byte Id = 5;

		private TU8 quality;
        private FrameCompressionType compressionType;
        private CameraId cameraId;
        private TU32 issueFrameId;

		public IssueVideoFrame3_Event()
            : base()
        {
            quality = new TU8();
            // The defaults ask for an interframe from an unset camera. Quality and IssueFrameId
            // start as new default-constructed values.
            compressionType = FrameCompressionType.Interframe;
            cameraId = CameraId.IllegalCameraId;
            issueFrameId = new TU32();
        }

        public IssueVideoFrame3_Event(TU8 quality, FrameCompressionType compressionType, CameraId cameraId, TU32 issueFrameId)
        {
            this.quality = quality;
            this.compressionType = compressionType;
            this.cameraId = cameraId;
            this.issueFrameId = issueFrameId;
        }

        #region Paramaters

        [Description("Encoder quality parameter 0-100 where 0 is worst and 100 is best.\nValid values: 0 - 100")]
        public TU8 Quality
        {
            get { return quality; }
            set { quality = value; }
        }

        [Description("Encode frame as interframe or intraframe.")]
        public FrameCompressionType CompressionType
        {
            get { return compressionType; }
            set { compressionType = value; }
        }

        [Description("Camera identifier on CCC. Video can only be started with one camera at the time, i.e. the camera id both is invalid.")]
        public CameraId CameraId
        {
            get { return cameraId; }
            set { cameraId = value; }
        }

        [Description("An identifier for matching an issue event with a video event.")]
        public TU32 IssueFrameId
        {
            get { return issueFrameId; }
            set { issueFrameId = value; }
        }

        #endregion Paramaters

        #region DeviceFunction

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return (byte)Id; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "IssueVideoFrame3"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }

        /// <summary>
        /// Quality and IssueFrameId use their own serializers, while the two enums go through
        /// WriteEnum. The sequence quality, compression type, camera, issue id is the wire layout.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                quality.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<FrameCompressionType>(compressionType, writer);
                CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
                issueFrameId.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Mirrors ToBinaryStream field for field and does not consult count. On failure, Parsed is
        /// set to Error and the exception propagates to the caller.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<Brimeto.Types.TU8>(reader, out quality);
                compressionType = (FrameCompressionType)CalrivoSerializeRoot.ReadEnum<FrameCompressionType>(reader);
                cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                Globals.UnPack<Brimeto.Types.TU32>(reader, out issueFrameId);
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
