/*
 * Defines three camera video messages that share interface 27, each marked obsolete, and turns
 * them to and from binary payloads. IssueVideoFrame_Event and IssueVideoFrame2_Event go from
 * client to server. They ask for a frame to be encoded with a quality, a compression type and a
 * camera, and the second adds an identifier for matching a request with the frame that answers it.
 * VideoFrame_Event goes the other way and carries one fragment of an encoded frame with its
 * counters, image and exposure metadata, and a result status. Each class reports a constant
 * message id, name and interface id, and parses its fields in the order it writes them.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel ;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.XnpProtocol;
namespace Brimeto.Sally.CameraS
{
    #region Interface

    #region Client to Server Event (or client function and server callback)
    /// <summary>
	/// Starts video encoding on CCC. Encoded frames are sent traveling back.
	/// When I-frame encoding is requested by the setting of the compressionType parameter,
    /// a VideoIFrame_Event event is issued on the next vertical retrace.
	/// </summary>
    [Obsolete]
    [ClientEventAttribute]
    public class IssueVideoFrame_Event : DeviceEventFromClient<IssueVideoFrame_Event>
    {
        /// <summary>
        /// Message id within interface 27. The three events here use 2, 3 and 1, so their ids
        /// differ within the shared interface.
        /// </summary>
        public const byte Id = 2;

        #region Parameterless constructor !!

        /// <summary>
        /// Starts with a new TU8 quality, interframe compression and IllegalCameraId, so a
        /// default-built request names IllegalCameraId until CameraId is set.
        /// </summary>
        public IssueVideoFrame_Event()
        {
            this.quality = new TU8();
			this.compressionType = FrameCompressionType.Interframe;
            this.cameraId = CameraId.IllegalCameraId;
		}
        #endregion

        #region Parameterized constructor
        /// <summary>
        /// Stores the arguments unchecked. The 0-100 range stated for Quality is enforced neither
        /// here nor in the setter.
        /// </summary>
        public IssueVideoFrame_Event(TU8 quality,
                                     FrameCompressionType compressionType,
                                     CameraId cameraId)
        {
            this.quality = quality;
            this.compressionType = compressionType;
            this.cameraId = cameraId;
        }


        #endregion

        #region Properties

        // Quality
        [Description("Encoder quality parameter 0-100 where 0 is worst and 100 is best.\nValid values: 0 - 100")]
        public
        TU8 Quality
        {
            get
            {
                return this.quality;
            }
            set
            {
                this.quality = value;
            }

        }

        // CompressionType
        [Description("Encode frame as interframe or intraframe.")]
        public
        FrameCompressionType CompressionType
        {
            get
            {
                return this.compressionType;
            }
            set
            {
                this.compressionType = value;
            }

        }

        // CameraId
        [Description("Camera identifier on CCC. Video can only be started with one camera at the time, i.e. the camera id both is invalid.")]
        public
        CameraId CameraId
        {
            get
            {
                return this.cameraId;
            }
            set
            {
                this.cameraId = value;
            }
        }

        /// <summary>
        /// This override and the three below return constants: the message id, the internal flag,
        /// the name and the interface id.
        /// </summary>
        [Browsable(false)]
        override public byte Func_Id
        {
            get
            {
                return IssueVideoFrame_Event.Id;
            }
        }
        /// <summary>
        /// Always false for this event, matching the DefaultValue attribute.
        /// </summary>
        [DefaultValue(false)]
        override public bool IsInternal
        {
            get
            {
                return false;
            }
        }

        [Browsable(false)]
        override public string Func_Name
        {
            get
            {
                return "IssueVideoFrame";
            }
        }

        /// <summary>
        /// All three events in this file report interface 27.
        /// </summary>
        [Browsable(false)]
        override public byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }

        #endregion Properties

        #region Class members
        private
            TU8 quality;
        private
            FrameCompressionType compressionType;
        private
            CameraId cameraId;
        #endregion

        #region Standard

        /// <summary>
        /// Writes quality first, then the compression type and camera id through the shared enum
        /// writer. ParseBinaryStream reads these three in the same order.
        /// </summary>
        public
        override
        void
        ToBinaryStream(System.IO.BinaryWriter writer)
        {

            try
            {

                this.quality.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<FrameCompressionType>(this.compressionType, writer);
                CalrivoSerializeRoot.WriteEnum<CameraId>(this.cameraId, writer);
                // Serialization completed
            }
            catch (Exception)
            {
                throw;
            }

        }


        /// <summary>
        /// Reads quality, compression type and camera id in the order ToBinaryStream writes them.
        /// </summary>
        public
        override
        void
        ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.quality);
                this.compressionType = (FrameCompressionType)CalrivoSerializeRoot.ReadEnum<FrameCompressionType>(reader);
                this.cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                // Reached only after all three fields were read without an exception.
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Marks the event as failed and rethrows. Fields already read keep their new
                // values.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }
    #endregion Client to Server Event (or client function and server callback)

    #region Server to Client Event

    /// <summary>
    /// Event: Should be sent on a regular interval, but not closer in time than the vertical retrace.
    /// </summary>
    [DeviceEventAttribute]
    [Obsolete]
    public class VideoFrame_Event : DeviceEventFromServer<VideoFrame_Event>
    {
        /// <summary>
        /// Id 3 within interface 27, distinct from the two request events.
        /// </summary>
        public const byte Id = 3;

        #region Parameterless constructor !!

        /// <summary>
        /// Starts with IllegalCameraId, new counter, image, exposure and data objects, and the
        /// default value of RequestStatus for the result.
        /// </summary>
        public VideoFrame_Event()
        {
            this.cameraId = CameraId.IllegalCameraId;
            this.frameNumber = new TU32();
            this.timestamp = new TU32();
            this.fragmentNumber = new TU8();
            this.totalFragments = new TU8();
            this.imgProperties = new ImgProperties();
            this.exposureSettings = new ExposureSettings();
            this.data = new TBlob();
            this.eventResult = default(RequestStatus);
        }
        #endregion

        #region Parameterized constructor
        /// <summary>
        /// Takes every member, including the fragment counters. Nothing checks that fragmentNumber
        /// lies between 1 and totalFragments, as the property descriptions state.
        /// </summary>
        public VideoFrame_Event(CameraId cameraId,
                                TU32 frameNumber,
                                TU32 timestamp,
                                TU8 fragmentNumber,
                                TU8 totalFragments,
                                ImgProperties imgProperties,
                                ExposureSettings exposureSettings,
                                TBlob data,
                                RequestStatus eventResult)
        {
            this.cameraId = cameraId;
            this.frameNumber = frameNumber;
            this.timestamp = timestamp;
            this.fragmentNumber = fragmentNumber;
            this.totalFragments = totalFragments;
            this.imgProperties = imgProperties;
            this.exposureSettings = exposureSettings;
            this.data = data;
            this.eventResult = eventResult;
        }
        #endregion

        #region Properties

        // CameraId
        [Description("Camera id that captured the image. ")]
        public
        CameraId CameraId
        {
            get
            {
                return this.cameraId;
            }
            set
            {
                this.cameraId = value;
            }

        }

        // FrameNumber
        [Description("Rolling frame counter. Counts encoded frames.\nReceiver should expect this parameter to be monotonuosly increasing with no missing values.\nIf a missing value is encountered, an I-frame should be requested to prevent further decoding errors.")]
        public
        TU32 FrameNumber
        {
            get
            {
                return this.frameNumber;
            }
            set
            {
                this.frameNumber = value;
            }

        }

        // Timestamp
        [Description("Timestamp of frame.\nFormat, resolution etc.:TBD")]
        public
        TU32 Timestamp
        {
            get
            {
                return this.timestamp;
            }
            set
            {
                this.timestamp = value;
            }

        }

        // FragmentNumber
        [Description("Fragment number for handling of frame data fragmentation across several event messages.\nFragments of a frame are always transmitted in rising order.\nValid values: 1-[Total Fragments]")]
        public
        TU8 FragmentNumber
        {
            get
            {
                return this.fragmentNumber;
            }
            set
            {
                this.fragmentNumber = value;
            }

        }

        // TotalFragments
        [Description("Number of event messages for transmission of this frame.\nNormally set to 1, but may be larger for high quality I frames.\nValid values: 1-...")]
        public
        TU8 TotalFragments
        {
            get
            {
                return this.totalFragments;
            }
            set
            {
                this.totalFragments = value;
            }

        }

        // ImgProperties
        [Description("Se image properties type")]
        public
        ImgProperties ImgProperties
        {
            get
            {
                return this.imgProperties;
            }
            set
            {
                this.imgProperties = value;
            }

        }

        // ExposureSettings
        [Description(null)]
        public
        ExposureSettings ExposureSettings
        {
            get
            {
                return this.exposureSettings;
            }
            set
            {
                this.exposureSettings = value;
            }
        }

        // Data
        [Description("H264 encoded video data.")]
        public
        TBlob Data
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
            }

        }

        // EventResult
        [Description("Result of capturing the video frame.")]
        public
        RequestStatus EventResult
        {
            get
            {
                return this.eventResult;
            }
            set
            {
                this.eventResult = value;
            }
        }

        /// <summary>
        /// This override and the three below return constants: message id 3, not internal, name
        /// VideoFrame and interface 27.
        /// </summary>
        [Browsable(false)]
        override public byte Func_Id
        {
            get
            {
                return VideoFrame_Event.Id;
            }
        }
        [DefaultValue(false)]
        override public bool IsInternal
        {
            get
            {
                return false;
            }
        }

        [Browsable(false)]
        override public string Func_Name
        {
            get
            {
                return "VideoFrame";
            }
        }

        [Browsable(false)]
        override public byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }

        #endregion Properties

        #region Class members
        private
            CameraId cameraId;
        private
            TU32 frameNumber;
        private
            TU32 timestamp;
        private
            TU8 fragmentNumber;
        private
            TU8 totalFragments;
        private
            ImgProperties imgProperties;
        private
            ExposureSettings exposureSettings;
        private
            TBlob data;
        private
            RequestStatus eventResult;
        #endregion

        #region Standard

        /// <summary>
        /// Writes camera id, frame number, timestamp, fragment number, fragment count, image
        /// properties, exposure settings, encoded data and finally the result status. The image,
        /// exposure and data members serialize themselves, so the message length depends on what
        /// they write.
        /// </summary>
        public
        override
        void
        ToBinaryStream(System.IO.BinaryWriter writer)
        {

            try
            {

                CalrivoSerializeRoot.WriteEnum<CameraId>(this.cameraId, writer);
                this.frameNumber.ToBinaryStream(writer);
                this.timestamp.ToBinaryStream(writer);
                this.fragmentNumber.ToBinaryStream(writer);
                this.totalFragments.ToBinaryStream(writer);
                // This message carries the ImgProperties type, not ImgProperties2.
                this.imgProperties.ToBinaryStream(writer);
                this.exposureSettings.ToBinaryStream(writer);
                this.data.ToBinaryStream(writer);
                // The result status comes after the data, so a reader must consume the whole data
                // member before it can reach the status.
                CalrivoSerializeRoot.WriteEnum<RequestStatus>(this.eventResult, writer);
                // Serialization completed
            }
            catch (Exception)
            {
                throw;
            }

        }


        /// <summary>
        /// Reads the members in the order ToBinaryStream writes them and does no reassembly. For a
        /// frame sent as three messages, the three parsed events would carry totalFragments 3 and
        /// fragmentNumber 1, 2 and 3 in turn, and joining the data is left to the caller.
        /// </summary>
        public
        override
        void
        ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                this.cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                Globals.UnPack(reader, out this.frameNumber);
                Globals.UnPack(reader, out this.timestamp);
                Globals.UnPack(reader, out this.fragmentNumber);
                Globals.UnPack(reader, out this.totalFragments);
                Globals.UnPack(reader, out this.imgProperties);
                Globals.UnPack(reader, out this.exposureSettings);
                Globals.UnPack(reader, out this.data);
                // The status is read last, after the data, to match the write order.
                this.eventResult = (RequestStatus)CalrivoSerializeRoot.ReadEnum<RequestStatus>(reader);
                // Reached only after all nine members were read.
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Marks the event as failed and rethrows. Members read before the failure keep
                // their new values.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }
    #endregion

    #endregion
    #region Client to Server Event (or client function and server callback) Version 2

    /// <summary>
    /// Functions the same way as IssueVideoFrame_Event except that it also contains a frame Id.
    /// </summary>
    [Obsolete]
    [ClientEventAttribute]
    public class IssueVideoFrame2_Event : DeviceEventFromClient<IssueVideoFrame2_Event>
    {
        /// <summary>
        /// Id 1 within interface 27, reported under the name IssueVideoFrame2.
        /// </summary>
        public const byte Id = 1;

        #region Parameterless constructor !!

        /// <summary>
        /// Same defaults as IssueVideoFrame_Event, plus a new TU32 for issueFrameId.
        /// </summary>
        public IssueVideoFrame2_Event()
        {
            this.quality = new TU8();
            this.compressionType = FrameCompressionType.Interframe;
            this.cameraId = CameraId.IllegalCameraId;
            this.issueFrameId = new TU32();
        }
        #endregion

        #region Parameterized constructor
        /// <summary>
        /// Stores all four arguments unchecked. issueFrameId is not generated here, so the caller
        /// chooses the value used for matching.
        /// </summary>
        public IssueVideoFrame2_Event(TU8 quality,
                                     FrameCompressionType compressionType,
                                     CameraId cameraId,
                                     TU32 issueFrameId)
        {
            this.quality = quality;
            this.compressionType = compressionType;
            this.cameraId = cameraId;
            this.issueFrameId = issueFrameId;
        }


        #endregion

        #region Properties

        // Quality
        [Description("Encoder quality parameter 0-100 where 0 is worst and 100 is best.\nValid values: 0 - 100")]
        public
        TU8 Quality
        {
            get
            {
                return this.quality;
            }
            set
            {
                this.quality = value;
            }

        }

        // CompressionType
        [Description("Encode frame as interframe or intraframe.")]
        public
        FrameCompressionType CompressionType
        {
            get
            {
                return this.compressionType;
            }
            set
            {
                this.compressionType = value;
            }

        }

        // CameraId
        [Description("Camera identifier on CCC. Video can only be started with one camera at the time, i.e. the camera id both is invalid.")]
        public
        CameraId CameraId
        {
            get
            {
                return this.cameraId;
            }
            set
            {
                this.cameraId = value;
            }
        }

        // IssueFrameId
        [Description("An identifier for matching an issue event with a video event.")]
        public
        TU32 IssueFrameId
        {
            get
            {
                return this.issueFrameId;
            }
            set
            {
                this.issueFrameId = value;
            }

        }

        /// <summary>
        /// This override and the three below return constants: message id 1, not internal, name
        /// IssueVideoFrame2 and interface 27.
        /// </summary>
        [Browsable(false)]
        override public byte Func_Id
        {
            get
            {
                return IssueVideoFrame2_Event.Id;
            }
        }
        [DefaultValue(false)]
        override public bool IsInternal
        {
            get
            {
                return false;
            }
        }

        [Browsable(false)]
        override public string Func_Name
        {
            get
            {
                return "IssueVideoFrame2";
            }
        }

        [Browsable(false)]
        override public byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }

        #endregion Properties

        #region Class members
        private
            TU8 quality;
        private
            FrameCompressionType compressionType;
        private
            CameraId cameraId;
        private
            TU32 issueFrameId;
        #endregion

        #region Standard

        /// <summary>
        /// Writes the same three fields, in the same order, as IssueVideoFrame_Event and appends
        /// issueFrameId last, so the start of both payloads has the same layout.
        /// </summary>
        public
        override
        void
        ToBinaryStream(System.IO.BinaryWriter writer)
        {

            try
            {

                this.quality.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<FrameCompressionType>(this.compressionType, writer);
                CalrivoSerializeRoot.WriteEnum<CameraId>(this.cameraId, writer);
                this.issueFrameId.ToBinaryStream(writer);
                // Serialization completed
            }
            catch (Exception)
            {
                throw;
            }

        }


        /// <summary>
        /// Mirrors ToBinaryStream and reads issueFrameId after the camera id.
        /// </summary>
        public
        override
        void
        ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.quality);
                this.compressionType = (FrameCompressionType)CalrivoSerializeRoot.ReadEnum<FrameCompressionType>(reader);
                this.cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                Globals.UnPack(reader, out this.issueFrameId);
                // Reached only once all four fields have been read.
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Marks the event as failed and rethrows. Fields read before the failure keep
                // their new values.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }
    #endregion Client to Server Event (or client function and server callback) Version 2

}
