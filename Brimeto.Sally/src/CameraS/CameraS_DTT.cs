namespace Brimeto.Sally.CameraS
{
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System;
    using System.IO;
    using System.ComponentModel;

    // <summary>
    // Initializes a new instance of the CaptureImageAuto2_Response class.
    // </summary>
    

    [Description("Only for capturing images directly from Plummet/CCB. Capture image with autosettings. Response sent when image has been captured, no events generated.")]
    [ResponseAttribute()]
    public class CaptureImageAuto2_Response: DeviceResponse<CaptureImageAuto2_Response>
    {
        // <summary>
        // Include all private attributes
        // </summary>
        public const byte Id = 21;
        private TStringA imageFileName;
        private Brimeto.Core.FileTransfer.FileArea fileArea;
        private ImgProperties2 imgProperties;
        private ExposureSettings exposureSettings;
        
        /// <summary>
        /// The defaults give a parse target with every field non-null, so ToBinaryStream works on a
        /// default instance without setting any property.
        /// </summary>
        public CaptureImageAuto2_Response()
        {
            this.imageFileName = new TStringA();
            this.fileArea = Brimeto.Core.FileTransfer.FileArea.None; // "Internal" in the older table: area 0, as the other capture responses
            this.imgProperties = new ImgProperties2();
            this.exposureSettings = new ExposureSettings();
        }
        
        // <summary>
        // Initializes a new instance of the CaptureImageAuto2_Response class. See default constructor.
        // </summary>
        // <param name="imageFileName">
        //  Image file name. Optional to use or not for each camera.
        // </param>
        // <param name="fileArea">
        //  File area where image is stored. Optional to use or not for each camera.
        // </param>
        // <param name="imgProperties">
        //  undefined
        // </param>
        // <param name="exposureSettings">
        //  undefined
        // </param>
        //        
        public CaptureImageAuto2_Response(TStringA imageFileName, Brimeto.Core.FileTransfer.FileArea fileArea, ImgProperties2 imgProperties, ExposureSettings exposureSettings)
        {
            // The arguments are stored as given, so the caller and this message share the same
            // instances; a null argument makes ToBinaryStream throw when it reaches that field.
            this.imageFileName = imageFileName;
            this.fileArea = fileArea;
            this.imgProperties = imgProperties;
            this.exposureSettings = exposureSettings;
        }
        
        // <summary>
        // Image file name. Optional to use or not for each camera.
        // {SuggestedValues = Long file name format: Long_<boolean32 cam1>_<boolean32 cam2>_<UID>.raw 
        // Short file name format: _<boolean32 cam1>_<boolean32 cam2>_<UID>.raw}
        // </summary>
        // 
        [Description("Image file name. ")]       
        public TStringA ImageFileName
        {
            get
            {
                return this.imageFileName;
            }
            set
            {
                this.imageFileName = value;
            }
        }
        
        // <summary>
        // File area where image is stored. Optional to use or not for each camera.
        // </summary>
        //
        [Description("File area where image is stored. ")]        
        public Brimeto.Core.FileTransfer.FileArea FileArea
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
        
        // <summary>
        // undefined
        // </summary>
        //
        [Description("")]        
        public ImgProperties2 ImgProperties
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
        
        // <summary>
        // undefined
        // </summary>
        //
        [Description("")]        
        public ExposureSettings ExposureSettings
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

        // <summary>
        // Is this an internal protocol or not. Internal protocol should be used only
        // between Brimeto devices, and by Brimeto provided applications. So if you 
        // are developing you own device or application, just do not use these calls.
        // This bool will not be serialized and send to other applications
        // </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                // Returns a constant false for every instance; the value is not part of the binary
                // stream.
                return false;
            }
        }

        // <summary>
        // Id_ of this function
        // </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                // Must equal the Id constant above (21); the request and response for one function
                // share the same id.
                return 21;
            }
        }
        
        // <summary>
        // Name of this function
        // </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "CaptureImageAuto2";
            }
        }
        
        // <summary>
        // Id_ of  the interface this function belongs to
        // </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                // Every message in this interface reports 27, so a message is identified by the
                // pair of interface id and function id.
                return 27;
            }
        }
        
        // <summary>
        // Default time out for this function
        // </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                // Capture and video messages use a default timeout of 10, while the plummet
                // correction messages use 0.
                return 10;
            }
        }

        // <summary>
        // Convert the object to binary stream
        // </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {                      
                // Wire order is file name, file area, image properties, exposure settings;
                // ParseBinaryStream reads them back in this same order.
                this.imageFileName.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<Brimeto.Core.FileTransfer.FileArea>(this.fileArea, writer);
                this.imgProperties.ToBinaryStream(writer);
                this.exposureSettings.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                // The bare rethrow keeps the original stack trace; nothing is written to mark the
                // failure, and bytes already sent to the writer stay there.
                throw;
            }
        }
        
        // <summary>
        // Parse a binary stream
        // </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {                        
                // Fields are read in exactly the order ToBinaryStream writes them (file name, file
                // area, image properties, exposure settings); the format carries no field tags, so
                // any change to one order must be made to the other.
                Globals.UnPack<TStringA>(reader, out this.imageFileName);
                // The file area travels as an enum through ReadEnum, so both ends must agree on
                // the enum's underlying values; reordering or renumbering FileArea members changes
                // what a stored byte means.
                this.fileArea = (Brimeto.Core.FileTransfer.FileArea)CalrivoSerializeRoot.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(reader);
                Globals.UnPack<ImgProperties2>(reader, out this.imgProperties);
                Globals.UnPack<ExposureSettings>(reader, out this.exposureSettings);
                // Parsed is set to OK only after every field has been read, so a stream that ends
                // early never reports OK.
                this.Parsed = ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                // Fields unpacked before the failure keep their new values while later ones keep
                // their old ones, so a failed parse can leave the object half updated; Parsed
                // marks that state as Error before the exception goes on.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

    }
}
namespace Brimeto.Sally.CameraS
{
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System;
    using System.IO;
    using System.ComponentModel;

    // <summary>
    // Initializes a new instance of the CaptureImageManual2_Request class.
    // </summary>
    

    [Description("Request to capture image with indicated cameras. Response sent when images have been captured. Image captured with indicated settings.")]
    [RequestAttribute()]
    public class CaptureImageManual2_Request: DeviceRequest<CaptureImageManual2_Request>
    {
        // <summary>
        // Include all private attributes
        // </summary>
        public const byte Id = 22;
        private CameraId cameraId;
        private Brimeto.Core.CommonTypes.TSyncTime timeStamp;
        private TD32 exposure;
        private TU32 gain;
        private WhiteBalance whiteBalance;
        
        public CaptureImageManual2_Request()
        {
            // IllegalCameraId is the default, so a request built with the parameterless
            // constructor names no valid camera until CameraId is set.
            this.cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
            this.timeStamp = new Brimeto.Core.CommonTypes.TSyncTime();
            // Exposure defaults to 1, which with the unit sec means one second.
            this.exposure = new TD32(1);
            // Gain defaults to 100, in ISO units.
            this.gain = new TU32(100);
            this.whiteBalance = new WhiteBalance();
        }
        
        // <summary>
        // Initializes a new instance of the CaptureImageManual2_Request class. See default constructor.
        // </summary>
        // <param name="cameraId">
        //  Camera identifier.
        // </param>
        // <param name="timeStamp">
        //  Time stamp for when to capture the image.
        // </param>
        // <param name="exposure">
        //  Exposure value for camera. Unit sec. 
        // </param>
        // <param name="gain">
        //  Gain value for camera. Unit ISO.
        // </param>
        // <param name="whiteBalance">
        //  White balance value for camera. 
        // </param>
        //        
        public CaptureImageManual2_Request(CameraId cameraId, Brimeto.Core.CommonTypes.TSyncTime timeStamp, TD32 exposure, TU32 gain, WhiteBalance whiteBalance)
        {
            this.cameraId = cameraId;
            this.timeStamp = timeStamp;
            this.exposure = exposure;
            this.gain = gain;
            this.whiteBalance = whiteBalance;
        }
        
        // <summary>
        // Camera identifier.
        // </summary>
        // 
        [Description("Camera identifier.")]       
        public CameraId CameraId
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
        
        // <summary>
        // Time stamp for when to capture the image.
        // </summary>
        //
        [Description("Time stamp for when to capture the image.")]        
        public Brimeto.Core.CommonTypes.TSyncTime TimeStamp
        {
            get
            {
                return this.timeStamp;
            }
            set
            {
                this.timeStamp = value;
            }
        }
        
        // <summary>
        // Exposure value for camera. Unit sec. 
        // </summary>
        //
        [Description("Exposure value for camera. Unit sec. ")]        
        public TD32 Exposure
        {
            get
            {
                return this.exposure;
            }
            set
            {
                this.exposure = value;
            }
        }
        
        // <summary>
        // Gain value for camera. Unit ISO.
        // </summary>
        //
        [Description("Gain value for camera. Unit ISO.")]        
        public TU32 Gain
        {
            get
            {
                return this.gain;
            }
            set
            {
                this.gain = value;
            }
        }
        
        // <summary>
        // White balance value for camera. 
        // </summary>
        //
        [Description("White balance value for camera. ")]        
        public WhiteBalance WhiteBalance
        {
            get
            {
                return this.whiteBalance;
            }
            set
            {
                this.whiteBalance = value;
            }
        }

        // <summary>
        // Is this an internal protocol or not. Internal protocol should be used only
        // between Brimeto devices, and by Brimeto provided applications. So if you 
        // are developing you own device or application, just do not use these calls.
        // This bool will not be serialized and send to other applications
        // </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        // <summary>
        // Id_ of this function
        // </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 22;
            }
        }
        
        // <summary>
        // Name of this function
        // </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "CaptureImageManual2";
            }
        }
        
        // <summary>
        // Id_ of  the interface this function belongs to
        // </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        // <summary>
        // Default time out for this function
        // </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 10;
            }
        }

        // <summary>
        // Convert the object to binary stream
        // </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {                      
                // Wire order is camera id, time stamp, exposure, gain, white balance;
                // ParseBinaryStream reads them back in the same order.
                CalrivoSerializeRoot.WriteEnum<CameraId>(this.cameraId, writer);
                this.timeStamp.ToBinaryStream(writer);
                this.exposure.ToBinaryStream(writer);
                this.gain.ToBinaryStream(writer);
                this.whiteBalance.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        // <summary>
        // Parse a binary stream
        // </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {                        
                // The camera id is read as an enum, so an incoming value need not match a named
                // CameraId member; no range check is made here.
                this.cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                Globals.UnPack<Brimeto.Core.CommonTypes.TSyncTime>(reader, out this.timeStamp);
                Globals.UnPack<TD32>(reader, out this.exposure);
                Globals.UnPack<TU32>(reader, out this.gain);
                Globals.UnPack<WhiteBalance>(reader, out this.whiteBalance);
                // OK is set only after all five fields have been read.
                this.Parsed = ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                // Fields read before the failure keep their new values; Parsed marks the object as
                // Error before the exception propagates.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

    }
    // <summary>
    // Initializes a new instance of the CaptureImageManual2_Response class.
    // </summary>
    

    [Description("Request to capture image with indicated cameras. Response sent when images have been captured. Image captured with indicated settings.")]
    [ResponseAttribute()]
    public class CaptureImageManual2_Response: DeviceResponse<CaptureImageManual2_Response>
    {
        // <summary>
        // Include all private attributes
        // </summary>
        public const byte Id = 22;
        private TStringA imageFileName;
        private Brimeto.Core.FileTransfer.FileArea fileArea;
        private ImgProperties2 imgProperties;
        
        /// <summary>
        /// Same layout as the automatic capture response but without exposure settings, so these
        /// two responses cannot be parsed as one another.
        /// </summary>
        public CaptureImageManual2_Response()
        {
            this.imageFileName = new TStringA();
            this.fileArea = Brimeto.Core.FileTransfer.FileArea.None; // "Internal" in the older table: area 0, as the other capture responses
            this.imgProperties = new ImgProperties2();
        }
        
        // <summary>
        // Initializes a new instance of the CaptureImageManual2_Response class. See default constructor.
        // </summary>
        // <param name="imageFileName">
        //  Image file name. Optional to use or not for each camera.
        // </param>
        // <param name="fileArea">
        //  File area where image is stored. Optional to use or not for each camera.
        // </param>
        // <param name="imgProperties">
        //  undefined
        // </param>
        //        
        public CaptureImageManual2_Response(TStringA imageFileName, Brimeto.Core.FileTransfer.FileArea fileArea, ImgProperties2 imgProperties)
        {
            this.imageFileName = imageFileName;
            this.fileArea = fileArea;
            this.imgProperties = imgProperties;
        }
        
        // <summary>
        // Image file name. Optional to use or not for each camera.
        // {SuggestedValues = Long file name format: Long_<boolean32 cam1>_<boolean32 cam2>_<UID>.raw 
        // Short file name format: _<boolean32 cam1>_<boolean32 cam2>_<UID>.raw}
        // </summary>
        // 
        [Description("Image file name. ")]       
        public TStringA ImageFileName
        {
            get
            {
                return this.imageFileName;
            }
            set
            {
                this.imageFileName = value;
            }
        }
        
        // <summary>
        // File area where image is stored. Optional to use or not for each camera.
        // </summary>
        //
        [Description("File area where image is stored. ")]        
        public Brimeto.Core.FileTransfer.FileArea FileArea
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
        
        // <summary>
        // undefined
        // </summary>
        //
        [Description("")]        
        public ImgProperties2 ImgProperties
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

        // <summary>
        // Is this an internal protocol or not. Internal protocol should be used only
        // between Brimeto devices, and by Brimeto provided applications. So if you 
        // are developing you own device or application, just do not use these calls.
        // This bool will not be serialized and send to other applications
        // </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        // <summary>
        // Id_ of this function
        // </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 22;
            }
        }
        
        // <summary>
        // Name of this function
        // </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "CaptureImageManual2";
            }
        }
        
        // <summary>
        // Id_ of  the interface this function belongs to
        // </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        // <summary>
        // Default time out for this function
        // </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 10;
            }
        }

        // <summary>
        // Convert the object to binary stream
        // </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {                      
                // Wire order is file name, file area, image properties; ParseBinaryStream reads
                // them back in the same order.
                this.imageFileName.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<Brimeto.Core.FileTransfer.FileArea>(this.fileArea, writer);
                this.imgProperties.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        // <summary>
        // Parse a binary stream
        // </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {                        
                Globals.UnPack<TStringA>(reader, out this.imageFileName);
                this.fileArea = (Brimeto.Core.FileTransfer.FileArea)CalrivoSerializeRoot.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(reader);
                Globals.UnPack<ImgProperties2>(reader, out this.imgProperties);
                // OK is set only after all three fields have been read.
                this.Parsed = ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

    }
}
namespace Brimeto.Sally.CameraS
{
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System;
    using System.IO;
    using System.ComponentModel;

    // <summary>
    // Initializes a new instance of the StartVideo2_Request class.
    // </summary>
    

    [Description("Start h264 video streaming from camera.")]
    [RequestAttribute()]
    public class StartVideo2_Request: DeviceRequest<StartVideo2_Request>
    {
        // <summary>
        // Include all private attributes
        // </summary>
        public const byte Id = 23;
        private CameraId cameraId;
        private TU32 zoom;
        
        public StartVideo2_Request()
        {
            // IllegalCameraId is the default, so CameraId must be set before the request names a
            // camera; one camera is given per request.
            this.cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
            // Zoom starts from the default TU32 value.
            this.zoom = new TU32();
        }
        
        // <summary>
        // Initializes a new instance of the StartVideo2_Request class. See default constructor.
        // </summary>
        // <param name="cameraId">
        //  Video can only be started with one camera at the time.
        // </param>
        // <param name="zoom">
        //  undefined
        // </param>
        //        
        public StartVideo2_Request(CameraId cameraId, TU32 zoom)
        {
            this.cameraId = cameraId;
            this.zoom = zoom;
        }
        
        // <summary>
        // Video can only be started with one camera at the time.
        // </summary>
        // 
        [Description("Video can only be started with one camera at the time.")]       
        public CameraId CameraId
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
        
        // <summary>
        // undefined
        // </summary>
        //
        [Description("")]        
        public TU32 Zoom
        {
            get
            {
                return this.zoom;
            }
            set
            {
                this.zoom = value;
            }
        }

        // <summary>
        // Is this an internal protocol or not. Internal protocol should be used only
        // between Brimeto devices, and by Brimeto provided applications. So if you 
        // are developing you own device or application, just do not use these calls.
        // This bool will not be serialized and send to other applications
        // </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        // <summary>
        // Id_ of this function
        // </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 23;
            }
        }
        
        // <summary>
        // Name of this function
        // </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "StartVideo2";
            }
        }
        
        // <summary>
        // Id_ of  the interface this function belongs to
        // </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        // <summary>
        // Default time out for this function
        // </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 10;
            }
        }

        // <summary>
        // Convert the object to binary stream
        // </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {                      
                // Wire order is camera id then zoom, and ParseBinaryStream reads them in the same
                // order.
                CalrivoSerializeRoot.WriteEnum<CameraId>(this.cameraId, writer);
                this.zoom.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        // <summary>
        // Parse a binary stream
        // </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {                        
                // The enum value is cast without a range check, so undefined camera ids pass
                // through unchanged.
                this.cameraId = (CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                Globals.UnPack<TU32>(reader, out this.zoom);
                this.Parsed = ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

    }
    // <summary>
    // Initializes a new instance of the StartVideo2_Response class.
    // </summary>
    

    [Description("Start h264 video streaming from camera.")]
    [ResponseAttribute()]
    public class StartVideo2_Response: DeviceResponse<StartVideo2_Response>
    {
        // <summary>
        // Include all private attributes
        // </summary>
        public const byte Id = 23;
        private TBlob header;
        private ImgProperties2 imgProperties;
        
        public StartVideo2_Response()
        {
            // The header starts as an empty blob and is filled from the stream by
            // ParseBinaryStream.
            this.header = new TBlob();
            this.imgProperties = new ImgProperties2();
        }
        
        // <summary>
        // Initializes a new instance of the StartVideo2_Response class. See default constructor.
        // </summary>
        // <param name="header">
        //  H264 PPS and SPS header data. For Sally usage only. 
        // </param>
        // <param name="imgProperties">
        //  undefined
        // </param>
        //        
        public StartVideo2_Response(TBlob header, ImgProperties2 imgProperties)
        {
            this.header = header;
            this.imgProperties = imgProperties;
        }
        
        // <summary>
        // H264 PPS and SPS header data. For Sally usage only. 
        // </summary>
        // 
        [Description("H264 PPS and SPS header data. For Sally usage only. ")]       
        public TBlob Header
        {
            get
            {
                return this.header;
            }
            set
            {
                this.header = value;
            }
        }
        
        // <summary>
        // undefined
        // </summary>
        //
        [Description("")]        
        public ImgProperties2 ImgProperties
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

        // <summary>
        // Is this an internal protocol or not. Internal protocol should be used only
        // between Brimeto devices, and by Brimeto provided applications. So if you 
        // are developing you own device or application, just do not use these calls.
        // This bool will not be serialized and send to other applications
        // </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        // <summary>
        // Id_ of this function
        // </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 23;
            }
        }
        
        // <summary>
        // Name of this function
        // </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "StartVideo2";
            }
        }
        
        // <summary>
        // Id_ of  the interface this function belongs to
        // </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        // <summary>
        // Default time out for this function
        // </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 10;
            }
        }

        // <summary>
        // Convert the object to binary stream
        // </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {                      
                // The header blob is written before the image properties; ParseBinaryStream reads
                // them in the same order.
                this.header.ToBinaryStream(writer);
                this.imgProperties.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        // <summary>
        // Parse a binary stream
        // </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {                        
                // TBlob is unpacked first, so the image properties start right after however many
                // bytes the blob consumes.
                Globals.UnPack<TBlob>(reader, out this.header);
                Globals.UnPack<ImgProperties2>(reader, out this.imgProperties);
                this.Parsed = ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

    }
}
namespace Brimeto.Sally.CameraS
{
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System;
    using System.IO;
    using System.ComponentModel;

    // <summary>
    // Initializes a new instance of the UpdateUserCorrectionOfPlummetRotationCenterVga_Request class.
    // </summary>
    

    [Description("Calculate and update the user correction of plummet rotation center ")]
    [RequestAttribute()]
    public class UpdateUserCorrectionOfPlummetRotationCenterVga_Request: DeviceRequest<UpdateUserCorrectionOfPlummetRotationCenterVga_Request>
    {
        // <summary>
        // Include all private attributes
        // </summary>
        public const byte Id = 24;
        /// <summary>
        /// Two pixel measurements, one for each face; their order in the stream tells the device
        /// which is the first face and which the second.
        /// </summary>
        private Pixel measurementF1;
        private Pixel measurementF2;
        
        public UpdateUserCorrectionOfPlummetRotationCenterVga_Request()
        {
            this.measurementF1 = new Pixel();
            this.measurementF2 = new Pixel();
        }
        
        // <summary>
        // Initializes a new instance of the UpdateUserCorrectionOfPlummetRotationCenterVga_Request class. See default constructor.
        // </summary>
        // <param name="measurementF1">
        //  Measured point in pixel in first face
        // </param>
        // <param name="measurementF2">
        //  Measured point in pixel in second face
        // </param>
        //        
        public UpdateUserCorrectionOfPlummetRotationCenterVga_Request(Pixel measurementF1, Pixel measurementF2)
        {
            this.measurementF1 = measurementF1;
            this.measurementF2 = measurementF2;
        }
        
        // <summary>
        // Measured point in pixel in first face
        // </summary>
        // 
        [Description("Measured point in pixel in first face")]       
        public Pixel MeasurementF1
        {
            get
            {
                return this.measurementF1;
            }
            set
            {
                this.measurementF1 = value;
            }
        }
        
        // <summary>
        // Measured point in pixel in second face
        // </summary>
        //
        [Description("Measured point in pixel in second face")]        
        public Pixel MeasurementF2
        {
            get
            {
                return this.measurementF2;
            }
            set
            {
                this.measurementF2 = value;
            }
        }

        // <summary>
        // Is this an internal protocol or not. Internal protocol should be used only
        // between Brimeto devices, and by Brimeto provided applications. So if you 
        // are developing you own device or application, just do not use these calls.
        // This bool will not be serialized and send to other applications
        // </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        // <summary>
        // Id_ of this function
        // </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 24;
            }
        }
        
        // <summary>
        // Name of this function
        // </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "UpdateUserCorrectionOfPlummetRotationCenterVga";
            }
        }
        
        // <summary>
        // Id_ of  the interface this function belongs to
        // </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        // <summary>
        // Default time out for this function
        // </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                // The plummet correction messages use a default timeout of 0, unlike the capture
                // and video messages, which use 10.
                return 0;
            }
        }

        // <summary>
        // Convert the object to binary stream
        // </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {                      
                // The first-face measurement is written before the second-face one; swapping them
                // would exchange the faces on the receiving side.
                this.measurementF1.ToBinaryStream(writer);
                this.measurementF2.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        // <summary>
        // Parse a binary stream
        // </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {                        
                // Read in the same order as written: the first face, then the second.
                Globals.UnPack<Pixel>(reader, out this.measurementF1);
                Globals.UnPack<Pixel>(reader, out this.measurementF2);
                this.Parsed = ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

    }
    // <summary>
    // Initializes a new instance of the UpdateUserCorrectionOfPlummetRotationCenterVga_Response class.
    // </summary>
    

    [Description("Calculate and update the user correction of plummet rotation center ")]
    [ResponseAttribute()]
    public class UpdateUserCorrectionOfPlummetRotationCenterVga_Response: DeviceResponse<UpdateUserCorrectionOfPlummetRotationCenterVga_Response>
    {
        // <summary>
        // Include all private attributes
        // </summary>
        public const byte Id = 24;
        
        /// <summary>
        /// This response carries no payload; the exchange only confirms the update.
        /// </summary>
        public UpdateUserCorrectionOfPlummetRotationCenterVga_Response()
        {
        }
        
        // <summary>
        // Is this an internal protocol or not. Internal protocol should be used only
        // between Brimeto devices, and by Brimeto provided applications. So if you 
        // are developing you own device or application, just do not use these calls.
        // This bool will not be serialized and send to other applications
        // </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        // <summary>
        // Id_ of this function
        // </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 24;
            }
        }
        
        // <summary>
        // Name of this function
        // </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "UpdateUserCorrectionOfPlummetRotationCenterVga";
            }
        }
        
        // <summary>
        // Id_ of  the interface this function belongs to
        // </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        // <summary>
        // Default time out for this function
        // </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        // <summary>
        // Convert the object to binary stream
        // </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Empty because the message has no fields; nothing is written, so the encoded payload
            // is zero bytes.
            try
            {                      
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        // <summary>
        // Parse a binary stream
        // </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {                        
                // With no fields to read, parsing always succeeds and consumes no bytes.
                this.Parsed = ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

    }
    // <summary>
    // Initializes a new instance of the GetUserCorrectionOfPlummetRotationCenterVga_Request class.
    // </summary>
    

    [Description("Get user correction of plummet rotation center.")]
    [RequestAttribute()]
    public class GetUserCorrectionOfPlummetRotationCenterVga_Request: DeviceRequest<GetUserCorrectionOfPlummetRotationCenterVga_Request>
    {
        // <summary>
        // Include all private attributes
        // </summary>
        public const byte Id = 25;
        
        /// <summary>
        /// This request carries no payload; the function id alone asks for the stored correction.
        /// </summary>
        public GetUserCorrectionOfPlummetRotationCenterVga_Request()
        {
        }

        // <summary>
        // Is this an internal protocol or not. Internal protocol should be used only
        // between Brimeto devices, and by Brimeto provided applications. So if you 
        // are developing you own device or application, just do not use these calls.
        // This bool will not be serialized and send to other applications
        // </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        // <summary>
        // Id_ of this function
        // </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 25;
            }
        }
        
        // <summary>
        // Name of this function
        // </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "GetUserCorrectionOfPlummetRotationCenterVga";
            }
        }
        
        // <summary>
        // Id_ of  the interface this function belongs to
        // </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        // <summary>
        // Default time out for this function
        // </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        // <summary>
        // Convert the object to binary stream
        // </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Nothing is written, so the encoded payload is zero bytes.
            try
            {                      
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        // <summary>
        // Parse a binary stream
        // </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {                        
                // No bytes are read; Parsed is always OK.
                this.Parsed = ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

    }
    // <summary>
    // Initializes a new instance of the GetUserCorrectionOfPlummetRotationCenterVga_Response class.
    // </summary>
    

    [Description("Get user correction of plummet rotation center.")]
    [ResponseAttribute()]
    public class GetUserCorrectionOfPlummetRotationCenterVga_Response: DeviceResponse<GetUserCorrectionOfPlummetRotationCenterVga_Response>
    {
        // <summary>
        // Include all private attributes
        // </summary>
        public const byte Id = 25;
        /// <summary>
        /// Column and row are signed 16 bit values, so a correction can be negative in either
        /// direction.
        /// </summary>
        private TS16 column;
        private TS16 row;
        
        public GetUserCorrectionOfPlummetRotationCenterVga_Response()
        {
            this.column = new TS16();
            this.row = new TS16();
        }
        
        // <summary>
        // Initializes a new instance of the GetUserCorrectionOfPlummetRotationCenterVga_Response class. See default constructor.
        // </summary>
        // <param name="column">
        //  Column correction of plummet rotation center.
        // </param>
        // <param name="row">
        //  Row correction of plummet rotation center.
        // </param>
        //        
        public GetUserCorrectionOfPlummetRotationCenterVga_Response(TS16 column, TS16 row)
        {
            this.column = column;
            this.row = row;
        }
        
        // <summary>
        // Column correction of plummet rotation center.
        // </summary>
        // 
        [Description("Column correction of plummet rotation center.")]       
        public TS16 Column
        {
            get
            {
                return this.column;
            }
            set
            {
                this.column = value;
            }
        }
        
        // <summary>
        // Row correction of plummet rotation center.
        // </summary>
        //
        [Description("Row correction of plummet rotation center.")]        
        public TS16 Row
        {
            get
            {
                return this.row;
            }
            set
            {
                this.row = value;
            }
        }
        
        // <summary>
        // Is this an internal protocol or not. Internal protocol should be used only
        // between Brimeto devices, and by Brimeto provided applications. So if you 
        // are developing you own device or application, just do not use these calls.
        // This bool will not be serialized and send to other applications
        // </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        // <summary>
        // Id_ of this function
        // </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 25;
            }
        }
        
        // <summary>
        // Name of this function
        // </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "GetUserCorrectionOfPlummetRotationCenterVga";
            }
        }
        
        // <summary>
        // Id_ of  the interface this function belongs to
        // </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        // <summary>
        // Default time out for this function
        // </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        // <summary>
        // Convert the object to binary stream
        // </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {                      
                // Column is written before row; ParseBinaryStream reads them in the same order.
                this.column.ToBinaryStream(writer);
                this.row.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        // <summary>
        // Parse a binary stream
        // </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {                        
                // Column comes first, then row, mirroring ToBinaryStream.
                Globals.UnPack<TS16>(reader, out this.column);
                Globals.UnPack<TS16>(reader, out this.row);
                this.Parsed = ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

    }
    // <summary>
    // Initializes a new instance of the CalculateUserCorrectionOfPlummetRotationCenterVga_Request class.
    // </summary>
    

    [Description("Calculate user correction of plummet rotation center.")]
    [RequestAttribute()]
    public class CalculateUserCorrectionOfPlummetRotationCenterVga_Request: DeviceRequest<CalculateUserCorrectionOfPlummetRotationCenterVga_Request>
    {
        // <summary>
        // Include all private attributes
        // </summary>
        public const byte Id = 26;
        /// <summary>
        /// Same payload as the update request (first face, then second face); only the function id
        /// differs.
        /// </summary>
        private Pixel measurementF1;
        private Pixel measurementF2;
        
        public CalculateUserCorrectionOfPlummetRotationCenterVga_Request()
        {
            this.measurementF1 = new Pixel();
            this.measurementF2 = new Pixel();
        }
        
        // <summary>
        // Initializes a new instance of the CalculateUserCorrectionOfPlummetRotationCenterVga_Request class. See default constructor.
        // </summary>
        // <param name="measurementF1">
        //  Measured point in pixel in first face
        // </param>
        // <param name="measurementF2">
        //  Measured point in pixel in second face
        // </param>
        //        
        public CalculateUserCorrectionOfPlummetRotationCenterVga_Request(Pixel measurementF1, Pixel measurementF2)
        {
            this.measurementF1 = measurementF1;
            this.measurementF2 = measurementF2;
        }
        
        // <summary>
        // Measured point in pixel in first face
        // </summary>
        // 
        [Description("Measured point in pixel in first face")]       
        public Pixel MeasurementF1
        {
            get
            {
                return this.measurementF1;
            }
            set
            {
                this.measurementF1 = value;
            }
        }
        
        // <summary>
        // Measured point in pixel in second face
        // </summary>
        //
        [Description("Measured point in pixel in second face")]        
        public Pixel MeasurementF2
        {
            get
            {
                return this.measurementF2;
            }
            set
            {
                this.measurementF2 = value;
            }
        }

        // <summary>
        // Is this an internal protocol or not. Internal protocol should be used only
        // between Brimeto devices, and by Brimeto provided applications. So if you 
        // are developing you own device or application, just do not use these calls.
        // This bool will not be serialized and send to other applications
        // </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        // <summary>
        // Id_ of this function
        // </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 26;
            }
        }
        
        // <summary>
        // Name of this function
        // </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "CalculateUserCorrectionOfPlummetRotationCenterVga";
            }
        }
        
        // <summary>
        // Id_ of  the interface this function belongs to
        // </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        // <summary>
        // Default time out for this function
        // </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        // <summary>
        // Convert the object to binary stream
        // </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {                      
                // The first-face pixel is written before the second-face pixel.
                this.measurementF1.ToBinaryStream(writer);
                this.measurementF2.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        // <summary>
        // Parse a binary stream
        // </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {                        
                // Read in the same order as written: the first face, then the second.
                Globals.UnPack<Pixel>(reader, out this.measurementF1);
                Globals.UnPack<Pixel>(reader, out this.measurementF2);
                this.Parsed = ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

    }
    // <summary>
    // Initializes a new instance of the CalculateUserCorrectionOfPlummetRotationCenterVga_Response class.
    // </summary>
    

    [Description("Calculate user correction of plummet rotation center.")]
    [ResponseAttribute()]
    public class CalculateUserCorrectionOfPlummetRotationCenterVga_Response: DeviceResponse<CalculateUserCorrectionOfPlummetRotationCenterVga_Response>
    {
        // <summary>
        // Include all private attributes
        // </summary>
        public const byte Id = 26;
        /// <summary>
        /// Same layout as the get response: a signed 16 bit column followed by a signed 16 bit row.
        /// </summary>
        private TS16 column;
        private TS16 row;
        
        public CalculateUserCorrectionOfPlummetRotationCenterVga_Response()
        {
            this.column = new TS16();
            this.row = new TS16();
        }
        
        // <summary>
        // Initializes a new instance of the CalculateUserCorrectionOfPlummetRotationCenterVga_Response class. See default constructor.
        // </summary>
        // <param name="column">
        //  Calculated column correction of plummet rotation center.
        // </param>
        // <param name="row">
        //  Calculated row correction of plummet rotation center.
        // </param>
        //        
        public CalculateUserCorrectionOfPlummetRotationCenterVga_Response(TS16 column, TS16 row)
        {
            this.column = column;
            this.row = row;
        }
        
        // <summary>
        // Calculated column correction of plummet rotation center.
        // </summary>
        // 
        [Description("Calculated column correction of plummet rotation center.")]       
        public TS16 Column
        {
            get
            {
                return this.column;
            }
            set
            {
                this.column = value;
            }
        }
        
        // <summary>
        // Calculated row correction of plummet rotation center.
        // </summary>
        //
        [Description("Calculated row correction of plummet rotation center.")]        
        public TS16 Row
        {
            get
            {
                return this.row;
            }
            set
            {
                this.row = value;
            }
        }
        
        // <summary>
        // Is this an internal protocol or not. Internal protocol should be used only
        // between Brimeto devices, and by Brimeto provided applications. So if you 
        // are developing you own device or application, just do not use these calls.
        // This bool will not be serialized and send to other applications
        // </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        // <summary>
        // Id_ of this function
        // </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 26;
            }
        }
        
        // <summary>
        // Name of this function
        // </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "CalculateUserCorrectionOfPlummetRotationCenterVga";
            }
        }
        
        // <summary>
        // Id_ of  the interface this function belongs to
        // </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        // <summary>
        // Default time out for this function
        // </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        // <summary>
        // Convert the object to binary stream
        // </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {                      
                // Column is written before row, matching ParseBinaryStream.
                this.column.ToBinaryStream(writer);
                this.row.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        // <summary>
        // Parse a binary stream
        // </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {                        
                // Column comes first, then row, mirroring ToBinaryStream.
                Globals.UnPack<TS16>(reader, out this.column);
                Globals.UnPack<TS16>(reader, out this.row);
                this.Parsed = ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

    }
}
