/*
 * Defines the request and response messages of one camera command interface: every class reports
 * Func_InterfaceId 27, and a request and its response share one Func_Id and Func_Name (StopVideo
 * request and response both give 3 and "StopVideo"). Each message writes its fields in a fixed
 * order in ToBinaryStream, and ParseBinaryStream reads them back in that same order.
 * ParseBinaryStream sets Parsed to Data only after every field has been read, or to Error before
 * rethrowing a failure. Parameterless constructors give camera fields CameraId.IllegalCameraId and
 * composite fields fresh instances. Classes marked System.Obsolete make the compiler warn wherever
 * they are used.
 */
namespace Brimeto.Sally.CameraS
{
    using System;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    
    
    /// <summary>Start h264 video streaming from camera.</summary>
    [Brimeto.Types.ResponseAttribute()]
    [System.ComponentModel.Description("Start h264 video streaming from camera.")]
    [System.Obsolete()]
    public class StartVideo_Response : Brimeto.Types.Devices.DeviceResponse<StartVideo_Response>
    {
        
        /// <summary>
        /// Function id 2. Func_Id returns this constant, and because every message here reports
        /// interface 27, this id together with Func_Name is what tells the StartVideo response
        /// apart from the others.
        /// </summary>
        public const byte Id = 2;
        
        /// <summary>
        /// H264 header blob. It is written first and read first, so on the wire it comes before
        /// imgProperties.
        /// </summary>
        private Brimeto.Types.TBlob header;
        
        private Brimeto.Sally.CameraS.ImgProperties imgProperties;
        
        /// <summary>
        /// Creates an empty blob and empty image properties, so ToBinaryStream on a freshly built
        /// response has an instance for each field to serialize.
        /// </summary>
        public StartVideo_Response()
        {
            this.header = new Brimeto.Types.TBlob();
            this.imgProperties = new Brimeto.Sally.CameraS.ImgProperties();
        }
        
        /// <summary>
        /// Stores the given instances as they are, with no null check. A null argument leads to an
        /// exception only when the message is later serialized.
        /// </summary>
        public StartVideo_Response(Brimeto.Types.TBlob header, Brimeto.Sally.CameraS.ImgProperties imgProperties)
        {
            this.header = header;
            this.imgProperties = imgProperties;
        }
        
        /// <summary>H264 PPS and SPS header data. For Sally usage only.</summary>
        [System.ComponentModel.Description("H264 PPS and SPS header data. For Sally usage only. ")]
        public Brimeto.Types.TBlob Header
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
        
        [System.ComponentModel.Description(null)]
        public Brimeto.Sally.CameraS.ImgProperties ImgProperties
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
        
        /// <summary>
        /// IsInternal is always false here. The DefaultValue(false) attribute matches the constant
        /// getter, so a PropertyGrid treats the value as unchanged. The same pattern repeats in
        /// every class below.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// Browsable(false) hides the identification properties (Func_Id, Func_Name,
        /// Func_InterfaceId, DefaultTimeOut) from PropertyGrid-style editors, so only the payload
        /// properties are shown for editing.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "StartVideo";
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                // Every message in this file returns 27, so all of them belong to the same
                // interface and differ only by Func_Id.
                return 27;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                // A default timeout of 10, shared by StopVideo, the register messages and
                // CaptureImageAuto. ZoomVideo uses 2 and CaptureImage uses 60.
                return ((Brimeto.Types.TU16)(10));
            }
        }
        
        /// <summary>
        /// Writes header, then imgProperties. No length prefix or separator is added at this level,
        /// so any framing comes from each field's own ToBinaryStream. Reordering these calls
        /// without changing ParseBinaryStream to match would misalign every later read.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                ((Brimeto.Types.Devices.DeviceValueType)(this.header)).ToBinaryStream(writer);
                this.imgProperties.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                // The bare throw rethrows the original exception with its stack trace. Unlike
                // parsing, a write failure leaves the message's state unchanged.
                throw;
            }
        }
        
        /// <summary>
        /// Reads the fields in the order ToBinaryStream wrote them. For example, a stream holding a
        /// header blob followed by image properties fills header, then imgProperties, and only then
        /// reports Parsed as Data.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // UnPack fills the field directly through its out parameter, so no separate
                // assignment is needed.
                Brimeto.Types.Globals.UnPack(reader, out this.header);
                Brimeto.Types.Globals.UnPack(reader, out this.imgProperties);
                this.Parsed = Brimeto.Types.ParsedStatus.Data;
            }
            catch (System.Exception)
            {
                // Any read failure sets Parsed to Error before the rethrow, so a caller that
                // catches the exception can still check the status. A field read before the
                // failure keeps its newly parsed value.
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
    
    /// <summary>Stop any active h264 video streaming.</summary>
    [Brimeto.Types.RequestAttribute()]
    [System.ComponentModel.Description("Stop any active h264 video streaming.")]
    public class StopVideo_Request : Brimeto.Types.Devices.DeviceRequest<StopVideo_Request>
    {
        
        /// <summary>
        /// Function id 3, the same value StopVideo_Response uses, which lets the response be
        /// matched to this request.
        /// </summary>
        public const byte Id = 3;
        
        private CameraId cameraId;
        
        /// <summary>
        /// With no camera given, the request carries CameraId.IllegalCameraId, and ToBinaryStream
        /// writes that value unchanged.
        /// </summary>
        public StopVideo_Request()
        {
            this.cameraId = CameraId.IllegalCameraId;
        }
        
        public StopVideo_Request(CameraId cameraId)
        {
            this.cameraId = cameraId;
        }
        
        /// <summary>Camera identifier on CCC. Video can only be started with one camera at the time. </summary>
        [System.ComponentModel.Description("Camera identifier on CCC. Video can only be started with one camera at the time.")]
        public CameraId CameraId
        {
            get
            {
                return this.cameraId;
            }
            // Accepts any CameraId, including IllegalCameraId. No check is made here before the
            // value is serialized.
            set
            {
                this.cameraId = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "StopVideo";
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(10));
            }
        }
        
        /// <summary>
        /// The whole payload is the camera id. It is written through WriteEnum, so
        /// CalrivoSerializeRoot decides how the enum is encoded.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<CameraId>(this.cameraId, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Mirrors the WriteEnum call in ToBinaryStream. ReadEnum's result is cast back to
                // CameraId before being stored.
                this.cameraId = ((CameraId)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<CameraId>(reader)));
                this.Parsed = Brimeto.Types.ParsedStatus.Data;
            }
            catch (System.Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
    
    /// <summary>Stop any active h264 video streaming.</summary>
    [Brimeto.Types.ResponseAttribute()]
    [System.ComponentModel.Description("Stop any active h264 video streaming.")]
    public class StopVideo_Response : Brimeto.Types.Devices.DeviceResponse<StopVideo_Response>
    {
        
        /// <summary>
        /// Function id 3, matching StopVideo_Request.
        /// </summary>
        public const byte Id = 3;
        
        /// <summary>
        /// Holds no fields. Only its identity (interface 27, function 3) distinguishes it.
        /// </summary>
        public StopVideo_Response()
        {
        }
        
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "StopVideo";
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(10));
            }
        }
        
        /// <summary>
        /// The try block is empty, so the serialized body of this response has no bytes.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Reads nothing from the reader and marks Parsed as Data whenever it is called.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Data;
            }
            catch (System.Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
    
    /// <summary>Zoom video request.</summary>
    [Brimeto.Types.RequestAttribute()]
    [System.ComponentModel.Description("Zoom video request. ")]
    public class ZoomVideo_Request : Brimeto.Types.Devices.DeviceRequest<ZoomVideo_Request>
    {
        
        /// <summary>
        /// Function id 6, shared with ZoomVideo_Response. Its short DefaultTimeOut of 2 sets it
        /// apart from the other messages here.
        /// </summary>
        public const byte Id = 6;
        
        /// <summary>
        /// Zoom factor as given by the caller. It is written before cameraId, whereas
        /// CaptureImage_Request puts the camera id first.
        /// </summary>
        private Brimeto.Types.TU32 zoomFactor;
        
        private CameraId cameraId;
        
        /// <summary>
        /// zoomFactor gets TU32's default construction, and cameraId gets the IllegalCameraId
        /// sentinel.
        /// </summary>
        public ZoomVideo_Request()
        {
            this.zoomFactor = new Brimeto.Types.TU32();
            this.cameraId = CameraId.IllegalCameraId;
        }
        
        public ZoomVideo_Request(Brimeto.Types.TU32 zoomFactor, CameraId cameraId)
        {
            // Arguments are stored in the same order they are serialized: zoom factor, then
            // camera.
            this.zoomFactor = zoomFactor;
            this.cameraId = cameraId;
        }
        
        /// <summary>VGA zoom directly applied to videostream</summary>
        [System.ComponentModel.Description("VGA zoom directly applied to videostream")]
        public Brimeto.Types.TU32 ZoomFactor
        {
            get
            {
                return this.zoomFactor;
            }
            set
            {
                this.zoomFactor = value;
            }
        }
        
        /// <summary>Camera identifier.</summary>
        [System.ComponentModel.Description("Camera identifier. ")]
        public CameraId CameraId
        {
            get
            {
                return this.cameraId;
            }
            // No range or validity check is made on the camera id.
            set
            {
                this.cameraId = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "ZoomVideo";
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                // Timeout of 2, the smallest default in this file. Both ZoomVideo messages use it.
                return ((Brimeto.Types.TU16)(2));
            }
        }
        
        /// <summary>
        /// Writes zoomFactor through its DeviceValueType serializer, then the camera id through
        /// WriteEnum. ParseBinaryStream reads them back in this same order.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                ((Brimeto.Types.Devices.DeviceValueType)(this.zoomFactor)).ToBinaryStream(writer);
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<CameraId>(this.cameraId, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // The zoom factor is unpacked first and the camera enum second. This matches the
                // write order, and swapping them would read enum bytes as the zoom value.
                Brimeto.Types.Globals.UnPack(reader, out this.zoomFactor);
                this.cameraId = ((CameraId)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<CameraId>(reader)));
                this.Parsed = Brimeto.Types.ParsedStatus.Data;
            }
            catch (System.Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
    
    /// <summary>Zoom video request.</summary>
    [Brimeto.Types.ResponseAttribute()]
    [System.ComponentModel.Description("Zoom video request. ")]
    public class ZoomVideo_Response : Brimeto.Types.Devices.DeviceResponse<ZoomVideo_Response>
    {
        
        /// <summary>
        /// Function id 6, matching ZoomVideo_Request.
        /// </summary>
        public const byte Id = 6;
        
        public ZoomVideo_Response()
        {
        }
        
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "ZoomVideo";
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                // Same timeout of 2 as the request.
                return ((Brimeto.Types.TU16)(2));
            }
        }
        
        /// <summary>
        /// No payload: nothing is written.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// No bytes are consumed, and Parsed becomes Data.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Data;
            }
            catch (System.Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
    
    /// <summary>Write register to OV5642 sensor.</summary>
    [Brimeto.Types.RequestAttribute()]
    [System.ComponentModel.Description("Write register to OV5642 sensor. ")]
    [System.Obsolete()]
    public class Ov5642WriteReg_Request : Brimeto.Types.Devices.DeviceRequest<Ov5642WriteReg_Request>
    {
        
        /// <summary>
        /// Function id 8. The read-register messages use 9, and their layout otherwise matches this
        /// request.
        /// </summary>
        public const byte Id = 8;
        
        /// <summary>
        /// Register/data pairs to write. The whole array is serialized before the camera id.
        /// </summary>
        private Brimeto.Types.TArray<DataRegisterPair> dataRegisterPairs;
        
        private CameraId cameraId;
        
        /// <summary>
        /// Starts with an empty array, so serializing without setting pairs still goes through
        /// TArray's own ToBinaryStream.
        /// </summary>
        public Ov5642WriteReg_Request()
        {
            this.dataRegisterPairs = new Brimeto.Types.TArray<DataRegisterPair>();
            this.cameraId = CameraId.IllegalCameraId;
        }
        
        public Ov5642WriteReg_Request(Brimeto.Types.TArray<DataRegisterPair> dataRegisterPairs, CameraId cameraId)
        {
            this.dataRegisterPairs = dataRegisterPairs;
            this.cameraId = cameraId;
        }
        
        /// <summary>
        /// The field is a TArray but the property exposes DataRegisterPair[]. Both directions
        /// depend on conversions defined between TArray and the array type.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute(null)]
        public DataRegisterPair[] DataRegisterPairs
        {
            get
            {
                return this.dataRegisterPairs;
            }
            set
            {
                this.dataRegisterPairs = value;
            }
        }
        
        [System.ComponentModel.Description("Camera identifier. ")]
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
        
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "Ov5642WriteReg";
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(10));
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The array serializes itself, including whatever count or framing TArray writes,
                // then the camera enum follows.
                this.dataRegisterPairs.ToBinaryStream(writer);
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<CameraId>(this.cameraId, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Fills the array through UnPack before reading the camera id, which is the order
                // ToBinaryStream wrote them.
                Brimeto.Types.Globals.UnPack(reader, out this.dataRegisterPairs);
                this.cameraId = ((CameraId)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<CameraId>(reader)));
                this.Parsed = Brimeto.Types.ParsedStatus.Data;
            }
            catch (System.Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
    
    /// <summary>Write register to OV5642 sensor.</summary>
    [Brimeto.Types.ResponseAttribute()]
    [System.ComponentModel.Description("Write register to OV5642 sensor. ")]
    [System.Obsolete()]
    public class Ov5642WriteReg_Response : Brimeto.Types.Devices.DeviceResponse<Ov5642WriteReg_Response>
    {
        
        public const byte Id = 8;
        
        public Ov5642WriteReg_Response()
        {
        }
        
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "Ov5642WriteReg";
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(10));
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Data;
            }
            catch (System.Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
    
    /// <summary>Read register to OV5642 sensor.</summary>
    [Brimeto.Types.RequestAttribute()]
    [System.ComponentModel.Description("Read register to OV5642 sensor. ")]
    [System.Obsolete()]
    public class Ov5642ReadReg_Request : Brimeto.Types.Devices.DeviceRequest<Ov5642ReadReg_Request>
    {
        
        /// <summary>
        /// Function id 9, shared with Ov5642ReadReg_Response.
        /// </summary>
        public const byte Id = 9;
        
        /// <summary>
        /// Register/data pairs sent with the read request. The wire layout is the same as the write
        /// request: array first, then camera id.
        /// </summary>
        private Brimeto.Types.TArray<DataRegisterPair> dataRegisterPairs;
        
        private CameraId cameraId;
        
        /// <summary>
        /// Empty array and IllegalCameraId as defaults, as in the write request.
        /// </summary>
        public Ov5642ReadReg_Request()
        {
            this.dataRegisterPairs = new Brimeto.Types.TArray<DataRegisterPair>();
            this.cameraId = CameraId.IllegalCameraId;
        }
        
        public Ov5642ReadReg_Request(Brimeto.Types.TArray<DataRegisterPair> dataRegisterPairs, CameraId cameraId)
        {
            this.dataRegisterPairs = dataRegisterPairs;
            this.cameraId = cameraId;
        }
        
        /// <summary>
        /// Exposes the TArray field as DataRegisterPair[] through conversions between the two
        /// types, in both the getter and the setter.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute(null)]
        public DataRegisterPair[] DataRegisterPairs
        {
            get
            {
                return this.dataRegisterPairs;
            }
            set
            {
                this.dataRegisterPairs = value;
            }
        }
        
        [System.ComponentModel.Description("Camera identifier. ")]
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
        
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "Ov5642ReadReg";
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(10));
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Array first, camera id second. ParseBinaryStream below depends on this order.
                this.dataRegisterPairs.ToBinaryStream(writer);
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<CameraId>(this.cameraId, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Unpacks the pairs, then the camera enum, and only then reports success.
                Brimeto.Types.Globals.UnPack(reader, out this.dataRegisterPairs);
                this.cameraId = ((CameraId)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<CameraId>(reader)));
                this.Parsed = Brimeto.Types.ParsedStatus.Data;
            }
            catch (System.Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
    
    /// <summary>Read register to OV5642 sensor.</summary>
    [Brimeto.Types.ResponseAttribute()]
    [System.ComponentModel.Description("Read register to OV5642 sensor. ")]
    [System.Obsolete()]
    public class Ov5642ReadReg_Response : Brimeto.Types.Devices.DeviceResponse<Ov5642ReadReg_Response>
    {
        
        /// <summary>
        /// Function id 9, matching Ov5642ReadReg_Request.
        /// </summary>
        public const byte Id = 9;
        
        /// <summary>
        /// Register/data pairs returned in the response. This is the only payload, so the body
        /// holds no camera id.
        /// </summary>
        private Brimeto.Types.TArray<DataRegisterPair> dataRegisterPairs;
        
        public Ov5642ReadReg_Response()
        {
            this.dataRegisterPairs = new Brimeto.Types.TArray<DataRegisterPair>();
        }
        
        /// <summary>
        /// Stores the given array as it is, with no null check.
        /// </summary>
        public Ov5642ReadReg_Response(Brimeto.Types.TArray<DataRegisterPair> dataRegisterPairs)
        {
            this.dataRegisterPairs = dataRegisterPairs;
        }
        
        /// <summary>
        /// Same TArray-to-array exposure as in the request classes.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute(null)]
        public DataRegisterPair[] DataRegisterPairs
        {
            get
            {
                return this.dataRegisterPairs;
            }
            set
            {
                this.dataRegisterPairs = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "Ov5642ReadReg";
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(10));
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The whole body is the serialized array.
                this.dataRegisterPairs.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Reads the array and nothing else, then marks Parsed as Data.
                Brimeto.Types.Globals.UnPack(reader, out this.dataRegisterPairs);
                this.Parsed = Brimeto.Types.ParsedStatus.Data;
            }
            catch (System.Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
    
    /// <summary>Only for capturing images directly from CCC/CCB. Capture image with autosettings. Response sent when image has been captured, no events generated.</summary>
    [System.ComponentModel.Description("Only for capturing images directly from CCC/CCB. Capture image with autosetti" +
        "ngs. Response sent when image has been captured, no events generated.")]
    [Brimeto.Types.RequestAttribute()]
    [System.Obsolete()]
    public class CaptureImageAuto_Request : Brimeto.Types.Devices.DeviceRequest<CaptureImageAuto_Request>
    {
        
        /// <summary>
        /// Function id 11, shared with CaptureImageAuto_Response.
        /// </summary>
        public const byte Id = 11;
        
        private CameraId cameraId;
        
        /// <summary>
        /// Defaults to IllegalCameraId, so the camera must be set before sending for the request to
        /// name a real camera.
        /// </summary>
        public CaptureImageAuto_Request()
        {
            this.cameraId = CameraId.IllegalCameraId;
        }
        
        public CaptureImageAuto_Request(CameraId cameraId)
        {
            this.cameraId = cameraId;
        }
        
        /// <summary>Camera Id to capture image from.</summary>
        [System.ComponentModel.Description("Camera Id to capture image from.")]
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
        
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "CaptureImageAuto";
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(10));
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The camera id is the entire request payload.
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<CameraId>(this.cameraId, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Reads back the single camera enum written by ToBinaryStream.
                this.cameraId = ((CameraId)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<CameraId>(reader)));
                this.Parsed = Brimeto.Types.ParsedStatus.Data;
            }
            catch (System.Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
    
    /// <summary>Only for capturing images directly from CCC/CCB. Capture image with autosettings. Response sent when image has been captured, no events generated.</summary>
    [System.ComponentModel.Description("Only for capturing images directly from CCC/CCB. Capture image with autosetti" +
        "ngs. Response sent when image has been captured, no events generated.")]
    [Brimeto.Types.ResponseAttribute()]
    [System.Obsolete()]
    public class CaptureImageAuto_Response : Brimeto.Types.Devices.DeviceResponse<CaptureImageAuto_Response>
    {
        
        /// <summary>
        /// Function id 11, matching CaptureImageAuto_Request.
        /// </summary>
        public const byte Id = 11;
        
        /// <summary>
        /// Name of the captured image file. It is the first field on the wire.
        /// </summary>
        private Brimeto.Types.TStringA imageFileName;
        
        /// <summary>
        /// FileArea is an enum, so it is serialized through WriteEnum rather than a ToBinaryStream
        /// of its own.
        /// </summary>
        private Brimeto.Core.FileTransfer.FileArea fileArea;
        
        private Brimeto.Sally.CameraS.ImgProperties imgProperties;
        
        private Brimeto.Sally.CameraS.ExposureSettings exposureSettings;
        
        /// <summary>
        /// Gives every field a fresh instance. fileArea gets the enum's default value from new.
        /// </summary>
        public CaptureImageAuto_Response()
        {
            this.imageFileName = new Brimeto.Types.TStringA();
            this.fileArea = new Brimeto.Core.FileTransfer.FileArea();
            this.imgProperties = new Brimeto.Sally.CameraS.ImgProperties();
            this.exposureSettings = new Brimeto.Sally.CameraS.ExposureSettings();
        }
        
        /// <summary>
        /// Takes the four values in their wire order: file name, file area, image properties,
        /// exposure settings.
        /// </summary>
        public CaptureImageAuto_Response(Brimeto.Types.TStringA imageFileName, Brimeto.Core.FileTransfer.FileArea fileArea, Brimeto.Sally.CameraS.ImgProperties imgProperties, Brimeto.Sally.CameraS.ExposureSettings exposureSettings)
        {
            this.imageFileName = imageFileName;
            this.fileArea = fileArea;
            this.imgProperties = imgProperties;
            this.exposureSettings = exposureSettings;
        }
        
        /// <summary>Image file name.</summary>
        [System.ComponentModel.Description("Image file name. ")]
        public Brimeto.Types.TStringA ImageFileName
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
        
        /// <summary>File area where image is stored.</summary>
        [System.ComponentModel.Description("File area where image is stored. ")]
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
        
        [System.ComponentModel.Description(null)]
        public Brimeto.Sally.CameraS.ImgProperties ImgProperties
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
        
        [System.ComponentModel.Description(null)]
        public Brimeto.Sally.CameraS.ExposureSettings ExposureSettings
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
        
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "CaptureImageAuto";
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(10));
            }
        }
        
        /// <summary>
        /// Writes file name, file area, image properties, then exposure settings. ParseBinaryStream
        /// must read them in exactly this sequence.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                ((Brimeto.Types.Devices.DeviceValueType)(this.imageFileName)).ToBinaryStream(writer);
                // The file area is written with WriteEnum, the same helper used for camera ids.
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<Brimeto.Core.FileTransfer.FileArea>(this.fileArea, writer);
                this.imgProperties.ToBinaryStream(writer);
                this.exposureSettings.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Brimeto.Types.Globals.UnPack(reader, out this.imageFileName);
                // ReadEnum's result is cast to FileArea, mirroring the WriteEnum call in
                // ToBinaryStream.
                this.fileArea = ((Brimeto.Core.FileTransfer.FileArea)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(reader)));
                Brimeto.Types.Globals.UnPack(reader, out this.imgProperties);
                // Exposure settings are read last, so a truncated stream fails here after the
                // earlier fields have already been filled.
                Brimeto.Types.Globals.UnPack(reader, out this.exposureSettings);
                this.Parsed = Brimeto.Types.ParsedStatus.Data;
            }
            catch (System.Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
    
    /// <summary>Request to capture image with indicated cameras. Response sent when images have been captured. Image captured with indicated settings.</summary>
    [System.ComponentModel.Description("Request to capture image with indicated cameras. Response sent when images ha" +
        "ve been captured. Image captured with indicated settings.")]
    [Brimeto.Types.RequestAttribute()]
    [System.Obsolete()]
    public class CaptureImage_Request : Brimeto.Types.Devices.DeviceRequest<CaptureImage_Request>
    {
        
        /// <summary>
        /// Function id 4. Its DefaultTimeOut of 60 is the longest in this file.
        /// </summary>
        public const byte Id = 4;
        
        private CameraId cameraId;
        
        /// <summary>
        /// Synchronized timestamp. It is written right after the camera id.
        /// </summary>
        private Brimeto.Core.CommonTypes.TSyncTime timeStamp;
        
        /// <summary>
        /// Signed value. The Description gives -10 to 10, but the code does not clamp it: a value
        /// of 15 is stored and written as 15.
        /// </summary>
        private Brimeto.Types.TS16 brightness;
        
        /// <summary>
        /// Unsigned value. The Description gives 0 to 5, and like brightness it is passed through
        /// without clamping.
        /// </summary>
        private Brimeto.Types.TU16 sharpness;
        
        private Brimeto.Sally.CameraS.WhiteBalanceType whiteBalanceType;
        
        /// <summary>
        /// Defaults: IllegalCameraId, a new TSyncTime, brightness 0, sharpness 0 and Automatic
        /// white balance. Only the camera must be set to name a real camera.
        /// </summary>
        public CaptureImage_Request()
        {
            this.cameraId = CameraId.IllegalCameraId;
            this.timeStamp = new Brimeto.Core.CommonTypes.TSyncTime();
            this.brightness = new Brimeto.Types.TS16(((short)(0)));
            this.sharpness = new Brimeto.Types.TU16(((ushort)(0)));
            this.whiteBalanceType = Brimeto.Sally.CameraS.WhiteBalanceType.Automatic;
        }
        
        /// <summary>
        /// Arguments are taken in the same order they are serialized.
        /// </summary>
        public CaptureImage_Request(CameraId cameraId, Brimeto.Core.CommonTypes.TSyncTime timeStamp, Brimeto.Types.TS16 brightness, Brimeto.Types.TU16 sharpness, Brimeto.Sally.CameraS.WhiteBalanceType whiteBalanceType)
        {
            this.cameraId = cameraId;
            this.timeStamp = timeStamp;
            this.brightness = brightness;
            this.sharpness = sharpness;
            this.whiteBalanceType = whiteBalanceType;
        }
        
        /// <summary>Camera identifier</summary>
        [System.ComponentModel.Description("Camera identifier")]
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
        
        /// <summary>Time stamp for when to capture the image.</summary>
        [System.ComponentModel.Description("Time stamp for when to capture the image.")]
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
        
        /// <summary>The brightness modifier which is used to make the image brighter or darker</summary>
        [System.ComponentModel.Description("The brightness modifier which is used to make the image brighter or darker," +
            " Use Values between -10 (dark), 0 (normal) and 10 (bright)")]
        public Brimeto.Types.TS16 Brightness
        {
            get
            {
                return this.brightness;
            }
            // Any TS16 value is accepted here and sent as given.
            set
            {
                this.brightness = value;
            }
        }
        
        /// <summary>The sharpness modifier which is used to increase the sharpness of the image</summary>
        [System.ComponentModel.Description("The sharpness modifier which is used to increase the sharpness of the image" +
            ". Use Values between 0 (normal) and 5 (sharpened)")]
        public Brimeto.Types.TU16 Sharpness
        {
            get
            {
                return this.sharpness;
            }
            // Any TU16 value is accepted here and sent as given.
            set
            {
                this.sharpness = value;
            }
        }
        
        /// <summary>The type of the white balance which is to be used during the image capture.</summary>
        [System.ComponentModel.Description("The type of the white balance which is to be used during the image capture.")]
        public Brimeto.Sally.CameraS.WhiteBalanceType WhiteBalanceType
        {
            get
            {
                return this.whiteBalanceType;
            }
            set
            {
                this.whiteBalanceType = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "CaptureImage";
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                // Timeout of 60, well above the 10 used by CaptureImageAuto.
                return ((Brimeto.Types.TU16)(60));
            }
        }
        
        /// <summary>
        /// Wire order: camera enum, timestamp, brightness, sharpness, white-balance enum. The two
        /// enums go through WriteEnum, and the three value fields go through their DeviceValueType
        /// serializers.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<CameraId>(this.cameraId, writer);
                ((Brimeto.Types.Devices.DeviceValueType)(this.timeStamp)).ToBinaryStream(writer);
                ((Brimeto.Types.Devices.DeviceValueType)(this.brightness)).ToBinaryStream(writer);
                ((Brimeto.Types.Devices.DeviceValueType)(this.sharpness)).ToBinaryStream(writer);
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.WhiteBalanceType>(this.whiteBalanceType, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Reads the fields in the same five-step order as ToBinaryStream. For example, a
                // body holding camera, timestamp, brightness -3, sharpness 2 and Automatic
                // restores those values in turn before Parsed becomes Data.
                this.cameraId = ((CameraId)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<CameraId>(reader)));
                Brimeto.Types.Globals.UnPack(reader, out this.timeStamp);
                Brimeto.Types.Globals.UnPack(reader, out this.brightness);
                Brimeto.Types.Globals.UnPack(reader, out this.sharpness);
                // The white-balance enum is the last field. A failure here sets Error while the
                // first four fields keep their parsed values.
                this.whiteBalanceType = ((Brimeto.Sally.CameraS.WhiteBalanceType)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.WhiteBalanceType>(reader)));
                this.Parsed = Brimeto.Types.ParsedStatus.Data;
            }
            catch (System.Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
}
