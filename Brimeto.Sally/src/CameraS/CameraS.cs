/*
 * Defines the messages for camera operations on device interface 27. There are request and
 * response pairs for video white balance, brightness, sharpness, spot exposure, zoom point and
 * target illumination, plus a single response for image capture. Each class reports its identity
 * and a default time-out through overridden properties of its DeviceRequest or DeviceResponse
 * base: Func_Id, Func_Name, Func_InterfaceId and DefaultTimeOut. ToBinaryStream writes the payload
 * fields one after another in a fixed order, and ParseBinaryStream reads them back in that same
 * order, so the two methods of a class must change together. Parsing sets Parsed to success after
 * the last field, or to InvalidData before it rethrows an exception. Every response except
 * CaptureImage_Response has no payload, so it writes nothing and marks success without reading.
 */
namespace Brimeto.Sally.CameraS {
    using System;
    using System.IO;
    using System.ComponentModel;
    
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using Brimeto.Core.FileTransfer;
    
    /// <summary>
    /// Reply holding the file name, file area and image properties of a captured image. It has no
    /// request class in this namespace and is marked obsolete. Its wire payload is the file name,
    /// then the file area as an enum, then the image properties, in that order.
    /// </summary>
    [Brimeto.Types.ResponseAttribute()]
    [System.ComponentModel.Description("Request to capture image with indicated cameras. Response sent when images have been captured. Image captured with indicated settings.")]
    [System.Obsolete()]
    public class CaptureImage_Response : DeviceResponse<CaptureImage_Response> {
        /// <summary>
        /// Message number within interface 27. Func_Id returns this constant, so changing it
        /// changes the value sent with the message.
        /// </summary>
        public const byte Id = 4;
        /// <summary>
        /// The three payload fields below are written and read in declaration order by
        /// ToBinaryStream and ParseBinaryStream.
        /// </summary>
        private Brimeto.Types.TStringA imageFileName;
        private Brimeto.Core.FileTransfer.FileArea fileArea;
        private ImgProperties imgProperties;
        /// <summary>
        /// Gives every field a value before either serialization method runs: an empty file name,
        /// the file area whose underlying value is 0, and a new set of image properties.
        /// </summary>
        public CaptureImage_Response() {
            this.imageFileName = new Brimeto.Types.TStringA();
            // Casting 0 selects whichever FileArea member has underlying value 0, or an unnamed
            // value if no member does.
            this.fileArea = ((Brimeto.Core.FileTransfer.FileArea)(0));
            this.imgProperties = new ImgProperties();
        }
        /// <summary>
        /// Stores the three arguments as given, with no checks on their contents.
        /// </summary>
        public CaptureImage_Response(Brimeto.Types.TStringA imageFileName, Brimeto.Core.FileTransfer.FileArea fileArea, ImgProperties imgProperties) {
            this.imageFileName = imageFileName;
            this.fileArea = fileArea;
            this.imgProperties = imgProperties;
        }
        [System.ComponentModel.Description(null)]
        public Brimeto.Types.TStringA ImageFileName {
            get {
                return this.imageFileName;
            }
            set {
                this.imageFileName = value;
            }
        }
        [System.ComponentModel.Description(null)]
        public Brimeto.Core.FileTransfer.FileArea FileArea {
            get {
                return this.fileArea;
            }
            set {
                this.fileArea = value;
            }
        }
        [System.ComponentModel.Description(null)]
        public ImgProperties ImgProperties {
            get {
                return this.imgProperties;
            }
            set {
                this.imgProperties = value;
            }
        }
        /// <summary>
        /// Always false for this message, and the DefaultValue attribute matches that returned
        /// value.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        /// <summary>
        /// Browsable(false) hides this and the other identity properties from property grids, while
        /// the payload properties stay visible there.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return CaptureImage_Response.Id;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            // The same name string is returned by the request class of the matching operation
            // where one exists, so edit both together.
            get {
                return "CaptureImage";
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            // Every class in this namespace returns 27 here.
            get {
                return 27;
            }
        }
        /// <summary>
        /// Default time-out of 60, thirty times the 2 returned by every other message in this
        /// namespace.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return new Brimeto.Types.TU16(60);
            }
        }
        /// <summary>
        /// Writes the file name, then the file area through WriteEnum, then the image properties;
        /// ParseBinaryStream reads in exactly this order. The catch rethrows the original exception
        /// unchanged, and Parsed is not touched on the writing path.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                this.imageFileName.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<Brimeto.Core.FileTransfer.FileArea>(this.fileArea, writer);
                this.imgProperties.ToBinaryStream(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Reads the three fields back in the order ToBinaryStream wrote them. If a read throws,
        /// fields read before it already hold their new values and later ones keep their old ones.
        /// Parsed then becomes InvalidData and the exception goes on to the caller.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // UnPack assigns straight into the field through its out parameter, replacing the
                // object set by the constructor.
                Brimeto.Types.Globals.UnPack(reader, out this.imageFileName);
                this.fileArea = ((Brimeto.Core.FileTransfer.FileArea)(CalrivoSerializeRoot.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(reader)));
                Brimeto.Types.Globals.UnPack(reader, out this.imgProperties);
                // Set only after every field has been read, so success means the whole payload was
                // read without error.
                this.Parsed = Brimeto.Types.ParsedStatus.DataParsedSuccessfull;
            }
            catch (System.Exception) {
                // Marks the message invalid before the exception is passed on, so a caller that
                // catches it can still see the failed status.
                this.Parsed = Brimeto.Types.ParsedStatus.InvalidData;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Request to change the white balance of a running video on one camera. Its payload is the
    /// camera id followed by the white balance type, each written as an enum by
    /// CalrivoSerializeRoot.
    /// </summary>
    [System.ComponentModel.Description("Use this method to change the applied white balance during a running video.")]
    [Brimeto.Types.RequestAttribute()]
    public class ChangeVideoWhiteBalance_Request : DeviceRequest<ChangeVideoWhiteBalance_Request> {
        public const byte Id = 5;
        private CameraId cameraId;
        private WhiteBalanceType whiteBalanceType;
        public ChangeVideoWhiteBalance_Request() {
            // A default request targets IllegalCameraId with automatic white balance until the
            // caller sets CameraId.
            this.cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
            this.whiteBalanceType = WhiteBalanceType.Automatic;
        }
        /// <summary>
        /// Stores both enum values as given; no check is made that they are defined members.
        /// </summary>
        public ChangeVideoWhiteBalance_Request(CameraId cameraId, WhiteBalanceType whiteBalanceType) {
            this.cameraId = cameraId;
            this.whiteBalanceType = whiteBalanceType;
        }
        [System.ComponentModel.Description("Camera identifier.")]
        public CameraId CameraId {
            get {
                return this.cameraId;
            }
            set {
                this.cameraId = value;
            }
        }
        [System.ComponentModel.Description("Use the white balance type modifier to determine the white balancing algorithm or preset to be applied to the running video")]
        public WhiteBalanceType WhiteBalanceType {
            get {
                return this.whiteBalanceType;
            }
            set {
                this.whiteBalanceType = value;
            }
        }
        /// <summary>
        /// Always false here, matching the DefaultValue attribute.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return ChangeVideoWhiteBalance_Request.Id;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "ChangeVideoWhiteBalance";
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 27;
            }
        }
        /// <summary>
        /// Time-out of 2, the value shared by every message in this namespace except
        /// CaptureImage_Response.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return new Brimeto.Types.TU16(2);
            }
        }
        /// <summary>
        /// Writes the camera id first and the white balance type second; ParseBinaryStream depends
        /// on this order.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                CalrivoSerializeRoot.WriteEnum<CameraId>(this.cameraId, writer);
                CalrivoSerializeRoot.WriteEnum<WhiteBalanceType>(this.whiteBalanceType, writer);
            }
            catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Reads the camera id and then the white balance type. If the second read throws, the
        /// camera id already holds the new value while Parsed becomes InvalidData.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.cameraId = ((CameraId)(CalrivoSerializeRoot.ReadEnum<CameraId>(reader)));
                this.whiteBalanceType = ((WhiteBalanceType)(CalrivoSerializeRoot.ReadEnum<WhiteBalanceType>(reader)));
                this.Parsed = Brimeto.Types.ParsedStatus.DataParsedSuccessfull;
            }
            catch (System.Exception) {
                this.Parsed = Brimeto.Types.ParsedStatus.InvalidData;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Acknowledgement for ChangeVideoWhiteBalance with no payload. Its Func_Id, Func_Name and
    /// Func_InterfaceId match those of the request class.
    /// </summary>
    [System.ComponentModel.Description("Use this method to change the applied white balance during a running video.")]
    [Brimeto.Types.ResponseAttribute()]
    public class ChangeVideoWhiteBalance_Response : DeviceResponse<ChangeVideoWhiteBalance_Response> {
        public const byte Id = 5;
        public ChangeVideoWhiteBalance_Response() {
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            // Returns the literal 5 instead of the Id constant, so the two must be kept equal by
            // hand.
            get {
                return 5;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "ChangeVideoWhiteBalance";
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 27;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut {
            // Same time-out of 2 as the matching request.
            get {
                return new Brimeto.Types.TU16(2);
            }
        }
        /// <summary>
        /// No payload: the try block is empty, so nothing reaches the writer.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
            }
            catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Reads no bytes from the reader and sets Parsed to success.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.Parsed = Brimeto.Types.ParsedStatus.DataParsedSuccessfull;
            }
            catch (System.Exception) {
                this.Parsed = Brimeto.Types.ParsedStatus.InvalidData;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Request to adjust the brightness of a running video. Its payload is the camera id as an
    /// enum, then a signed 16-bit brightness value.
    /// </summary>
    [Brimeto.Types.RequestAttribute()]
    [System.ComponentModel.Description("Use this method to change the video frame brightness during a running video")]
    public class ChangeVideoBrightness_Request : DeviceRequest<ChangeVideoBrightness_Request> {
        public const byte Id = 7;
        private CameraId cameraId;
        private Brimeto.Types.TS16 brightness;
        public ChangeVideoBrightness_Request() {
            // A default request targets IllegalCameraId until CameraId is set.
            this.cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
            // A brightness of 0 is the normal level according to the property description.
            this.brightness = new Brimeto.Types.TS16(((short)(0)));
        }
        /// <summary>
        /// Stores both arguments as given; the brightness is not limited to the range in the
        /// property description.
        /// </summary>
        public ChangeVideoBrightness_Request(CameraId cameraId, Brimeto.Types.TS16 brightness) {
            this.cameraId = cameraId;
            this.brightness = brightness;
        }
        [System.ComponentModel.Description("Camera identifier")]
        public CameraId CameraId {
            get {
                return this.cameraId;
            }
            set {
                this.cameraId = value;
            }
        }
        /// <summary>
        /// Nothing here clamps the value. For example, -3 is written unchanged and asks for a
        /// slightly darker frame, while 25 would also be written unchanged even though it lies
        /// outside -10..10.
        /// </summary>
        [System.ComponentModel.Description("The brightness modifier which is used to make the video frame brighter or darker, Use Values between -10 (dark), 0 (normal) and 10 (bright)")]
        public Brimeto.Types.TS16 Brightness {
            get {
                return this.brightness;
            }
            set {
                this.brightness = value;
            }
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return ChangeVideoBrightness_Request.Id;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "ChangeVideoBrightness";
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 27;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return new Brimeto.Types.TU16(2);
            }
        }
        /// <summary>
        /// Writes the camera id, then the brightness through its own ToBinaryStream, matching the
        /// read order below.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                CalrivoSerializeRoot.WriteEnum<CameraId>(this.cameraId, writer);
                this.brightness.ToBinaryStream(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Reads the camera id and then the brightness, in the order ToBinaryStream wrote them.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.cameraId = ((CameraId)(CalrivoSerializeRoot.ReadEnum<CameraId>(reader)));
                // UnPack fills the brightness field directly. If it throws, the camera id read
                // just above stays updated while Parsed becomes InvalidData.
                Brimeto.Types.Globals.UnPack(reader, out this.brightness);
                this.Parsed = Brimeto.Types.ParsedStatus.DataParsedSuccessfull;
            }
            catch (System.Exception) {
                this.Parsed = Brimeto.Types.ParsedStatus.InvalidData;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Payload-free acknowledgement for ChangeVideoBrightness, identified by the same Func_Id,
    /// Func_Name and interface number as its request.
    /// </summary>
    [System.ComponentModel.Description("Use this method to change the video frame brightness during a running video")]
    [Brimeto.Types.ResponseAttribute()]
    public class ChangeVideoBrightness_Response : DeviceResponse<ChangeVideoBrightness_Response> {
        public const byte Id = 7;
        public ChangeVideoBrightness_Response() {
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            // Literal 7, which must stay equal to the Id constant above.
            get {
                return 7;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "ChangeVideoBrightness";
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 27;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return new Brimeto.Types.TU16(2);
            }
        }
        /// <summary>
        /// Nothing to write for this response.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
            }
            catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Marks success without reading any bytes.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.Parsed = Brimeto.Types.ParsedStatus.DataParsedSuccessfull;
            }
            catch (System.Exception) {
                this.Parsed = Brimeto.Types.ParsedStatus.InvalidData;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Request to change the sharpness of a running video. Its payload is the camera id as an enum,
    /// then an unsigned 16-bit sharpness value.
    /// </summary>
    [Brimeto.Types.RequestAttribute()]
    [System.ComponentModel.Description("Use this method to change the video frame sharpness during a running video")]
    public class ChangeVideoSharpness_Request : DeviceRequest<ChangeVideoSharpness_Request> {
        public const byte Id = 10;
        private CameraId cameraId;
        private Brimeto.Types.TU16 sharpness;
        public ChangeVideoSharpness_Request() {
            this.cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
            // A default sharpness of 0 is the normal, unsharpened level according to the property
            // description.
            this.sharpness = new Brimeto.Types.TU16(((ushort)(0)));
        }
        /// <summary>
        /// Stores both arguments as given, with no range check on the sharpness.
        /// </summary>
        public ChangeVideoSharpness_Request(CameraId cameraId, Brimeto.Types.TU16 sharpness) {
            this.cameraId = cameraId;
            this.sharpness = sharpness;
        }
        [System.ComponentModel.Description("Camera identifier")]
        public CameraId CameraId {
            get {
                return this.cameraId;
            }
            set {
                this.cameraId = value;
            }
        }
        /// <summary>
        /// The setter accepts any 16-bit unsigned value, and nothing here limits it to the 0..5
        /// range in the description; a value of 7 would be sent as is.
        /// </summary>
        [System.ComponentModel.Description("The sharpness modifier which is used to increase the sharpness of the video frame. Use Values between 0 (normal) and 5 (sharpened)")]
        public Brimeto.Types.TU16 Sharpness {
            get {
                return this.sharpness;
            }
            set {
                this.sharpness = value;
            }
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return ChangeVideoSharpness_Request.Id;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "ChangeVideoSharpness";
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 27;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return new Brimeto.Types.TU16(2);
            }
        }
        /// <summary>
        /// Writes the camera id, then the sharpness, the order ParseBinaryStream expects.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                CalrivoSerializeRoot.WriteEnum<CameraId>(this.cameraId, writer);
                this.sharpness.ToBinaryStream(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Reads the camera id and then the sharpness. A failure on the second read leaves the new
        /// camera id in place and Parsed set to InvalidData.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.cameraId = ((CameraId)(CalrivoSerializeRoot.ReadEnum<CameraId>(reader)));
                Brimeto.Types.Globals.UnPack(reader, out this.sharpness);
                this.Parsed = Brimeto.Types.ParsedStatus.DataParsedSuccessfull;
            }
            catch (System.Exception) {
                this.Parsed = Brimeto.Types.ParsedStatus.InvalidData;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Payload-free acknowledgement for ChangeVideoSharpness.
    /// </summary>
    [Brimeto.Types.ResponseAttribute()]
    [System.ComponentModel.Description("Use this method to change the video frame sharpness during a running video")]
    public class ChangeVideoSharpness_Response : DeviceResponse<ChangeVideoSharpness_Response> {
        public const byte Id = 10;
        public ChangeVideoSharpness_Response() {
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            // Literal 10, kept equal to the Id constant by hand.
            get {
                return 10;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "ChangeVideoSharpness";
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 27;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return new Brimeto.Types.TU16(2);
            }
        }
        /// <summary>
        /// No payload, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
            }
            catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Marks success without consuming bytes.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.Parsed = Brimeto.Types.ParsedStatus.DataParsedSuccessfull;
            }
            catch (System.Exception) {
                this.Parsed = Brimeto.Types.ParsedStatus.InvalidData;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Request that sets the image area used for automatic exposure control. Its payload is the
    /// camera id as an enum, then three TD64 values: normalized column, normalized row and spot
    /// size in percent.
    /// </summary>
    [System.ComponentModel.Description("Set the image area to use for automatic exposure control")]
    [Brimeto.Types.RequestAttribute()]
    public class SetSpotExposure_Request : DeviceRequest<SetSpotExposure_Request> {
        public const byte Id = 12;
        private CameraId cameraId;
        /// <summary>
        /// According to the descriptions, 0.5 marks the image center on each axis for these two
        /// coordinates.
        /// </summary>
        private Brimeto.Types.TD64 normalizedColumn;
        private Brimeto.Types.TD64 normalizedRow;
        /// <summary>
        /// Spot size as a percentage of the image, with a valid range of 0 to 100 per the
        /// description.
        /// </summary>
        private Brimeto.Types.TD64 spotsizePercentOfImage;
        /// <summary>
        /// Defaults are IllegalCameraId and three newly constructed TD64 values.
        /// </summary>
        public SetSpotExposure_Request() {
            this.cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
            this.normalizedColumn = new Brimeto.Types.TD64();
            this.normalizedRow = new Brimeto.Types.TD64();
            this.spotsizePercentOfImage = new Brimeto.Types.TD64();
        }
        /// <summary>
        /// Stores all four arguments as given; neither the coordinates nor the percentage are
        /// range-checked.
        /// </summary>
        public SetSpotExposure_Request(CameraId cameraId, Brimeto.Types.TD64 normalizedColumn, Brimeto.Types.TD64 normalizedRow, Brimeto.Types.TD64 spotsizePercentOfImage) {
            this.cameraId = cameraId;
            this.normalizedColumn = normalizedColumn;
            this.normalizedRow = normalizedRow;
            this.spotsizePercentOfImage = spotsizePercentOfImage;
        }
        [System.ComponentModel.Description(null)]
        public CameraId CameraId {
            get {
                return this.cameraId;
            }
            set {
                this.cameraId = value;
            }
        }
        [System.ComponentModel.Description("Center of image would be 0.5")]
        public Brimeto.Types.TD64 NormalizedColumn {
            get {
                return this.normalizedColumn;
            }
            set {
                this.normalizedColumn = value;
            }
        }
        [System.ComponentModel.Description("Center of image would be 0.5")]
        public Brimeto.Types.TD64 NormalizedRow {
            get {
                return this.normalizedRow;
            }
            set {
                this.normalizedRow = value;
            }
        }
        [System.ComponentModel.Description("size of the spot in percent of image valid range [0 - 100]")]
        public Brimeto.Types.TD64 SpotsizePercentOfImage {
            get {
                return this.spotsizePercentOfImage;
            }
            set {
                this.spotsizePercentOfImage = value;
            }
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return SetSpotExposure_Request.Id;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "SetSpotExposure";
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 27;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return new Brimeto.Types.TU16(2);
            }
        }
        /// <summary>
        /// Worked example: a 25 percent spot at the image center is sent as the camera id, then
        /// 0.5, 0.5 and 25. Swapping column and row here without doing the same in
        /// ParseBinaryStream would transpose the spot, so column 0.2 and row 0.7 would arrive as
        /// column 0.7 and row 0.2.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                CalrivoSerializeRoot.WriteEnum<CameraId>(this.cameraId, writer);
                this.normalizedColumn.ToBinaryStream(writer);
                this.normalizedRow.ToBinaryStream(writer);
                this.spotsizePercentOfImage.ToBinaryStream(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Reads the four values back in write order. If one throws, the values already read keep
        /// their new contents and Parsed becomes InvalidData.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.cameraId = ((CameraId)(CalrivoSerializeRoot.ReadEnum<CameraId>(reader)));
                Brimeto.Types.Globals.UnPack(reader, out this.normalizedColumn);
                Brimeto.Types.Globals.UnPack(reader, out this.normalizedRow);
                Brimeto.Types.Globals.UnPack(reader, out this.spotsizePercentOfImage);
                this.Parsed = Brimeto.Types.ParsedStatus.DataParsedSuccessfull;
            }
            catch (System.Exception) {
                this.Parsed = Brimeto.Types.ParsedStatus.InvalidData;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Payload-free acknowledgement for SetSpotExposure.
    /// </summary>
    [Brimeto.Types.ResponseAttribute()]
    [System.ComponentModel.Description("Set the image area to use for automatic exposure control")]
    public class SetSpotExposure_Response : DeviceResponse<SetSpotExposure_Response> {
        public const byte Id = 12;
        public SetSpotExposure_Response() {
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                // Literal 12, which must match the Id constant.
                return 12;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "SetSpotExposure";
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 27;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return new Brimeto.Types.TU16(2);
            }
        }
        /// <summary>
        /// No payload to write.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
            }
            catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Sets success without reading.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.Parsed = Brimeto.Types.ParsedStatus.DataParsedSuccessfull;
            }
            catch (System.Exception) {
                this.Parsed = Brimeto.Types.ParsedStatus.InvalidData;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Request to zoom toward a point in a video. Its payload is the camera id as an enum, then the
    /// VGA column and row as unsigned 16-bit values, then the zoom factor as an unsigned 32-bit
    /// value.
    /// </summary>
    [System.ComponentModel.Description("Zoom towards an arbitrary point in video. (Zoomfactor > 1 otherwise zompoint is disregarded). Only supported bu plummet device")]
    [Brimeto.Types.RequestAttribute()]
    public class SetVgaCenter_Request : DeviceRequest<SetVgaCenter_Request> {
        public const byte Id = 13;
        private CameraId cameraId;
        /// <summary>
        /// The setters do not enforce the coordinate ranges given in the property descriptions; any
        /// 16-bit unsigned value is sent.
        /// </summary>
        private Brimeto.Types.TU16 vgaColumn;
        private Brimeto.Types.TU16 vgaRow;
        /// <summary>
        /// Per the class description, the zoom point is disregarded unless the factor exceeds 1, so
        /// a factor of 0 or 1 gives the same result with any coordinates.
        /// </summary>
        private Brimeto.Types.TU32 zoomFactor;
        /// <summary>
        /// Defaults are IllegalCameraId and newly constructed TU16 and TU32 values for the
        /// coordinates and zoom factor.
        /// </summary>
        public SetVgaCenter_Request() {
            this.cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
            this.vgaColumn = new Brimeto.Types.TU16();
            this.vgaRow = new Brimeto.Types.TU16();
            this.zoomFactor = new Brimeto.Types.TU32();
        }
        public SetVgaCenter_Request(CameraId cameraId, Brimeto.Types.TU16 vgaColumn, Brimeto.Types.TU16 vgaRow, Brimeto.Types.TU32 zoomFactor) {
            this.cameraId = cameraId;
            this.vgaColumn = vgaColumn;
            this.vgaRow = vgaRow;
            this.zoomFactor = zoomFactor;
        }
        [System.ComponentModel.Description(null)]
        public CameraId CameraId {
            get {
                return this.cameraId;
            }
            set {
                this.cameraId = value;
            }
        }
        [System.ComponentModel.Description("Vertical VGA coordinate of zoompoint (0..480)")]
        public Brimeto.Types.TU16 VgaColumn {
            get {
                return this.vgaColumn;
            }
            set {
                this.vgaColumn = value;
            }
        }
        [System.ComponentModel.Description("Horizontal VGA coordinate of zoompoint (0..640) ")]
        public Brimeto.Types.TU16 VgaRow {
            get {
                return this.vgaRow;
            }
            set {
                this.vgaRow = value;
            }
        }
        [System.ComponentModel.Description(null)]
        public Brimeto.Types.TU32 ZoomFactor {
            get {
                return this.zoomFactor;
            }
            set {
                this.zoomFactor = value;
            }
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return SetVgaCenter_Request.Id;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "SetVgaCenter";
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 27;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return new Brimeto.Types.TU16(2);
            }
        }
        /// <summary>
        /// Writes the camera id, column, row and zoom factor in that order. For example, column
        /// 240, row 320 and factor 2 go out as the enum followed by 240, 320 and 2, the midpoints
        /// of the described coordinate ranges zoomed by two.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                CalrivoSerializeRoot.WriteEnum<CameraId>(this.cameraId, writer);
                this.vgaColumn.ToBinaryStream(writer);
                this.vgaRow.ToBinaryStream(writer);
                this.zoomFactor.ToBinaryStream(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Reads the four fields in the same order. If the zoom factor read fails, the camera id
        /// and both coordinates already hold their new values.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.cameraId = ((CameraId)(CalrivoSerializeRoot.ReadEnum<CameraId>(reader)));
                Brimeto.Types.Globals.UnPack(reader, out this.vgaColumn);
                Brimeto.Types.Globals.UnPack(reader, out this.vgaRow);
                Brimeto.Types.Globals.UnPack(reader, out this.zoomFactor);
                this.Parsed = Brimeto.Types.ParsedStatus.DataParsedSuccessfull;
            }
            catch (System.Exception) {
                this.Parsed = Brimeto.Types.ParsedStatus.InvalidData;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Payload-free acknowledgement for SetVgaCenter.
    /// </summary>
    [System.ComponentModel.Description("Zoom towards an arbitrary point in video. (Zoomfactor > 1 otherwise zompoint is disregarded). Only supported bu plummet device")]
    [Brimeto.Types.ResponseAttribute()]
    public class SetVgaCenter_Response : DeviceResponse<SetVgaCenter_Response> {
        public const byte Id = 13;
        public SetVgaCenter_Response() {
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                // Literal 13, matching the Id constant by hand.
                return 13;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "SetVgaCenter";
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 27;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return new Brimeto.Types.TU16(2);
            }
        }
        /// <summary>
        /// No payload to write.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
            }
            catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Sets success without reading.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.Parsed = Brimeto.Types.ParsedStatus.DataParsedSuccessfull;
            }
            catch (System.Exception) {
                this.Parsed = Brimeto.Types.ParsedStatus.InvalidData;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Request that sets the state of the target illumination LED. Unlike the other requests here,
    /// it carries no camera id; its payload is the single IlluminationState enum.
    /// </summary>
    [System.ComponentModel.Description("Set the state of the target illumination LED")]
    [Brimeto.Types.RequestAttribute()]
    public class SetTargetIllumination_Request : DeviceRequest<SetTargetIllumination_Request> {
        public const byte Id = 14;
        private IlluminationState state;
        public SetTargetIllumination_Request() {
            // Casting 0 selects whichever IlluminationState member has underlying value 0, or an
            // unnamed value if no member does.
            this.state = ((IlluminationState)(0));
        }
        public SetTargetIllumination_Request(IlluminationState state) {
            this.state = state;
        }
        [System.ComponentModel.Description(null)]
        public IlluminationState State {
            get {
                return this.state;
            }
            set {
                this.state = value;
            }
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return SetTargetIllumination_Request.Id;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "SetTargetIllumination";
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 27;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return new Brimeto.Types.TU16(2);
            }
        }
        /// <summary>
        /// The single enum is the whole payload.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                CalrivoSerializeRoot.WriteEnum<IlluminationState>(this.state, writer);
            }
            catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Reads the one enum value. On failure, the state keeps its previous value and Parsed
        /// becomes InvalidData.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.state = ((IlluminationState)(CalrivoSerializeRoot.ReadEnum<IlluminationState>(reader)));
                this.Parsed = Brimeto.Types.ParsedStatus.DataParsedSuccessfull;
            }
            catch (System.Exception) {
                this.Parsed = Brimeto.Types.ParsedStatus.InvalidData;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Payload-free acknowledgement for SetTargetIllumination.
    /// </summary>
    [System.ComponentModel.Description("Set the state of the target illumination LED")]
    [Brimeto.Types.ResponseAttribute()]
    public class SetTargetIllumination_Response : DeviceResponse<SetTargetIllumination_Response> {
        public const byte Id = 14;
        public SetTargetIllumination_Response() {
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                // Literal 14, which must stay equal to the Id constant.
                return 14;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "SetTargetIllumination";
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 27;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return new Brimeto.Types.TU16(2);
            }
        }
        /// <summary>
        /// Nothing to write for this response.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
            }
            catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Marks success without reading from the reader.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.Parsed = Brimeto.Types.ParsedStatus.DataParsedSuccessfull;
            }
            catch (System.Exception) {
                this.Parsed = Brimeto.Types.ParsedStatus.InvalidData;
                throw;
            }
        }
    }
}
