/*
 * Carries one video frame, or one fragment of a frame, sent from a camera together with its
 * metadata: the issue id, the camera, a running frame number, a timestamp, the fragment position
 * and count, image properties, exposure settings, the encoded data, a result status and the
 * instrument's movement status. ToBinaryStream writes these eleven values in declaration order and
 * ParseBinaryStream reads them back in the same order, so the field list is the wire layout.
 * VideoFrame3_Event has the same layout, except that its image properties are of type
 * ImgProperties2 and its Id is 6 instead of 4.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.XnpProtocol;

namespace Brimeto.Sally.CameraS
{
    [DeviceEvent()]
	[Obsolete]
    public class VideoFrame2_Event : DeviceEventFromServer<VideoFrame2_Event>
    {
		/// <summary>
		/// Number 4 in interface 27. VideoFrame3_Event uses 6 for a layout that differs only in the
		/// type of its image properties.
		/// </summary>
		public const byte Id = 4;

        private TU32 issueFrameId;
        private CameraId cameraId;
        private TU32 frameNumber;
        private TU32 timestamp;
        /// <summary>
        /// FragmentNumber counts from 1 up to TotalFragments. For example, a frame split over three
        /// messages arrives as fragments 1, 2 and 3, each carrying TotalFragments 3 and its own
        /// part of the data.
        /// </summary>
        private TU8 fragmentNumber;
        private TU8 totalFragments;
        private ImgProperties imgProperties;
        private ExposureSettings exposureSettings;
        private TBlob data;
        private RequestStatus eventResult;
        private Brimeto.Sally.InstrumentManager.MovementStatus movementStatus;

		public VideoFrame2_Event()
            : base()
        {
            issueFrameId = new TU32();
            // Defaults are camera IllegalCameraId and movement status Moving. eventResult comes
            // from new RequestStatus(), which, since RequestStatus is serialized as an enum, is
            // its zero value. Every other field starts as a new default instance.
            cameraId = CameraId.IllegalCameraId;
            frameNumber = new TU32();
            timestamp = new TU32();
            fragmentNumber = new TU8();
            totalFragments = new TU8();
            imgProperties = new ImgProperties();
            exposureSettings = new ExposureSettings();
            data = new TBlob();
            eventResult = new RequestStatus();
            movementStatus = Brimeto.Sally.InstrumentManager.MovementStatus.Moving;
        }

        /// <summary>
        /// Stores each argument as given. It does not check that FragmentNumber lies between 1 and
        /// TotalFragments, or that the camera id is valid.
        /// </summary>
        public VideoFrame2_Event(TU32 issueFrameId, CameraId cameraId, TU32 frameNumber, TU32 timestamp, TU8 fragmentNumber, TU8 totalFragments, ImgProperties imgProperties, ExposureSettings exposureSettings, TBlob data, RequestStatus eventResult, Brimeto.Sally.InstrumentManager.MovementStatus movementStatus)
        {
            this.issueFrameId = issueFrameId;
            this.cameraId = cameraId;
            this.frameNumber = frameNumber;
            this.timestamp = timestamp;
            this.fragmentNumber = fragmentNumber;
            this.totalFragments = totalFragments;
            this.imgProperties = imgProperties;
            this.exposureSettings = exposureSettings;
            this.data = data;
            this.eventResult = eventResult;
            this.movementStatus = movementStatus;
        }

        [Description(null)]
        public TU32 IssueFrameId
        {
            get { return issueFrameId; }
            set { issueFrameId = value; }
        }

        [Description("Camera id that captured the image. ")]
        public CameraId CameraId
        {
            get { return cameraId; }
            set { cameraId = value; }
        }

        /// <summary>
        /// Neither serialization method compares frame numbers. Detecting a gap, such as frame 8
        /// missing between frames 7 and 9, falls to whatever consumes these events.
        /// </summary>
        [Description("Rolling frame counter. Counts encoded frames.\nReceiver should expect this parameter to be monotonuosly increasing with no missing values.\nIf a missing value is encountered, an I-frame should be requested to prevent further decoding errors.")]
        public TU32 FrameNumber
        {
            get { return frameNumber; }
            set { frameNumber = value; }
        }

        [Description("Timestamp of frame.\nFormat, resolution etc.:TBD")]
        public TU32 Timestamp
        {
            get { return timestamp; }
            set { timestamp = value; }
        }

        [Description("Fragment number for handling of frame data fragmentation across several event messages.\nFragments of a frame are always transmitted in rising order.\nValid values: 1-[Total Fragments]")]
        public TU8 FragmentNumber
        {
            get { return fragmentNumber; }
            set { fragmentNumber = value; }
        }

        [Description("Number of event messages for transmission of this frame.\nNormally set to 1, but may be larger for high quality I frames.\nValid values: 1-...")]
        public TU8 TotalFragments
        {
            get { return totalFragments; }
            set { totalFragments = value; }
        }

        [Description("Se image properties type")]
        public ImgProperties ImgProperties
        {
            get { return imgProperties; }
            set { imgProperties = value; }
        }

        [Description(null)]
        public ExposureSettings ExposureSettings
        {
            get { return exposureSettings; }
            set { exposureSettings = value; }
        }

        [Description("H264 encoded video data.")]
        public TBlob Data
        {
            get { return data; }
            set { data = value; }
        }

        [Description("Result of capturing the video frame.")]
        public RequestStatus EventResult
        {
            get { return eventResult; }
            set { eventResult = value; }
        }

        [Description("Movement status of the instrument when the frame was captured")]
        public Brimeto.Sally.InstrumentManager.MovementStatus MovementStatus
        {
            get { return movementStatus; }
            set { movementStatus = value; }
        }
        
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
            get { return "VideoFrame2"; }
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
        /// Writes the issue id, camera, frame number, timestamp, fragment number, total fragments,
        /// image properties, exposure settings, data, result and movement status. The three enums
        /// go through WriteEnum and the rest through their own ToBinaryStream. The data blob sits
        /// in the middle, so the result and movement status follow it on the wire.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                issueFrameId.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
                frameNumber.ToBinaryStream(writer);
                timestamp.ToBinaryStream(writer);
                fragmentNumber.ToBinaryStream(writer);
                totalFragments.ToBinaryStream(writer);
                imgProperties.ToBinaryStream(writer);
                exposureSettings.ToBinaryStream(writer);
                data.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<RequestStatus>(eventResult, writer);
                CalrivoSerializeRoot.WriteEnum<Brimeto.Sally.InstrumentManager.MovementStatus>(movementStatus, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the eleven fields in exactly the order ToBinaryStream wrote them and ignores
        /// count. The blob's own serialization therefore has to mark where it ends, or the two
        /// enums after it cannot be read correctly. Parsed turns OK only after the last enum is
        /// read, and Error if any step throws, by which point earlier fields are already
        /// overwritten.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<Brimeto.Types.TU32>(reader, out issueFrameId);
                cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                Globals.UnPack<Brimeto.Types.TU32>(reader, out frameNumber);
                Globals.UnPack<Brimeto.Types.TU32>(reader, out timestamp);
                Globals.UnPack<Brimeto.Types.TU8>(reader, out fragmentNumber);
                Globals.UnPack<Brimeto.Types.TU8>(reader, out totalFragments);
                Globals.UnPack<ImgProperties>(reader, out imgProperties);
                Globals.UnPack<ExposureSettings>(reader, out exposureSettings);
                Globals.UnPack<Brimeto.Types.TBlob>(reader, out data);
                eventResult = (RequestStatus)CalrivoSerializeRoot.ReadEnum<RequestStatus>(reader);
                movementStatus = (Brimeto.Sally.InstrumentManager.MovementStatus)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.InstrumentManager.MovementStatus>(reader);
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
