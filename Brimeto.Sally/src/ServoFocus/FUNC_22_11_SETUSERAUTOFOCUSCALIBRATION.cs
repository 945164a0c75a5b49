/*
 * Defines the messages for the user auto focus calibration functions on interface 22. There is a
 * response for the set step, a request and response for reading the two face offsets, and a
 * request and response for calculating an offset. Each class reports its function Id, name and
 * interface through overridden properties, and the request and response of one function carry the
 * same Id. The requests write no payload. The responses carry TD64 values that ToBinaryStream and
 * ParseBinaryStream handle in one fixed order.
 */
namespace Brimeto.Sally.ServoFocus {
    using System.ComponentModel;
    using System.IO;

    using Brimeto.Types;
    using Brimeto.Types.Devices;


    /// <summary>
    /// Configures the offsets for auto focus positioning
    /// This must be called first before trying to calibrate.
    /// </summary>
    [Response]
    public class SetUserAutoFocusCalibration_Response : Brimeto.Types.Devices.DeviceResponse<SetUserAutoFocusCalibration_Response> {
        #region Identifying data
        /// <summary>
        /// Function number within interface 22; like the Get and Calculate pairs below, a request
        /// and its reply share this value.
        /// </summary>
        public const byte Id = 10;
        public SetUserAutoFocusCalibration_Response() {
        }
        /// <summary>
        /// The DefaultValue attribute matches the value the getter returns, so a property grid
        /// treats it as unchanged from its default.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        /// <summary>
        /// Hidden from property grids because these identifiers are fixed per class and are not
        /// user data.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "SetUserAutoFocusCalibration";
            }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 22;
            }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            // A new TU16 holding zero is built on each read of this property.
            get {
                return new TU16((ushort)0);
            }
        }
        #endregion
        #region Parsing Methods
        /// <summary>
        /// This response has no parameters, so nothing is written to the stream and the catch only
        /// rethrows.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch {
                throw;
            }
        }
        /// <summary>
        /// Nothing is read, so the message is always marked Parsed; count is not used.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            } catch {
                Parsed = Brimeto.Types.ParsedStatus.ParseFailed;
                throw;
            }
        }
        #endregion


    }
    /// <summary>
    /// Returns the current configuration for the offsets to apply to auto focus positioning.
    /// </summary>
    [Request]
    public class GetUserAutoFocusCalibration_Request : Brimeto.Types.Devices.DeviceRequest<GetUserAutoFocusCalibration_Request> {
        #region Identifying data
        /// <summary>
        /// Same value as GetUserAutoFocusCalibration_Response.Id, which pairs this request with its
        /// reply.
        /// </summary>
        public const byte Id = 11;
        public GetUserAutoFocusCalibration_Request() {
        }
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        [Browsable(false)]
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "GetUserAutoFocusCalibration";
            }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 22;
            }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return new TU16((ushort)0);
            }
        }
        #endregion
        #region Parsing Methods
        /// <summary>
        /// The request has no parameters, so its body is empty.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch {
                throw;
            }
        }
        /// <summary>
        /// No fields to read, so parsing cannot fail here and count is ignored.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                Parsed = ParsedStatus.Parsed;
            } catch {
                Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
        #endregion


    }
    /// <summary>
    /// Returns the current configuration for the offsets to apply to auto focus positioning
    /// </summary>
    [Response]
    public class GetUserAutoFocusCalibration_Response : Brimeto.Types.Devices.DeviceResponse<GetUserAutoFocusCalibration_Response> {
        #region Identifying data
        /// <summary>
        /// Matches GetUserAutoFocusCalibration_Request.Id.
        /// </summary>
        public const byte Id = 11;
        #endregion
        #region Parameters
        /// <summary>
        /// Offset for face 1; it is always written and read before face 2.
        /// </summary>
        private TD64 offsetFace1;
        private TD64 offsetFace2;
        #endregion
        #region Accesors
        [Description("The current offset being applied to auto focus positioning in face 1")]
        public TD64 OffsetFace1 {
            get { return offsetFace1; }
            set { offsetFace1 = value; }
        }
        [Description("The current offset being applied to auto focus positioning in face 2")]
        public TD64 OffsetFace2 {
            get { return offsetFace2; }
            set { offsetFace2 = value; }
        }
        #endregion
        #region Construction
        /// <summary>
        /// Starts both offsets from a default TD64, so each field holds a value before any parse or
        /// assignment.
        /// </summary>
        public GetUserAutoFocusCalibration_Response() {
            offsetFace1 = new TD64();
            offsetFace2 = new TD64();
        }
        /// <summary>
        /// Takes the offsets in face order: face 1 first, then face 2.
        /// </summary>
        public GetUserAutoFocusCalibration_Response(TD64 offsetFace1, TD64 offsetFace2) {
            this.offsetFace1 = offsetFace1;
            this.offsetFace2 = offsetFace2;
        }
        #endregion
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        [Browsable(false)]
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "GetUserAutoFocusCalibration";
            }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 22;
            }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return new TU16((ushort)0);
            }
        }
        #region Parsing Methods
        /// <summary>
        /// Face 1 is written before face 2, which is the order ParseBinaryStream reads them in.
        /// Swapping the order on one side only would exchange the two faces on the wire.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                offsetFace1.ToBinaryStream(writer);
                offsetFace2.ToBinaryStream(writer);
            } catch {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // UnPack assigns through out. If the face 2 read throws, face 1 has already been
                // replaced while face 2 keeps its earlier value.
                Globals.UnPack(reader, out offsetFace1);
                Globals.UnPack(reader, out offsetFace2);
                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            } catch {
                // The failure is recorded in Parsed before the exception is rethrown, so a caller
                // that catches it can still see ParseFailed on the object.
                Parsed = Brimeto.Types.ParsedStatus.ParseFailed;
                throw;
            }
        }
        #endregion



    }
    /// <summary>
    /// Calculates the offset to the current focus position
    /// SetUserAutoFocusCalibration must have been called with the current focus motor position as input before this call. 
    /// Think of SetUserAutoFocusCalibration as "Put a point on the ground below me" and this function as "Calculate the height difference between the 
    /// point I am standing and the point I put on the ground. When this function returns Get_UserAutoFocusCalibration can be used to retrieve the result.
    /// </summary>
    [Request]
    public class CalculateUserAutoFocusCalibration_Request : Brimeto.Types.Devices.DeviceRequest<CalculateUserAutoFocusCalibration_Request> {
        #region Identifying data
        /// <summary>
        /// Shares Id 12 with CalculateUserAutoFocusCalibration_Response.
        /// </summary>
        public const byte Id = 12;
        public CalculateUserAutoFocusCalibration_Request() {
        }
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        [Browsable(false)]
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "CalculateUserAutoFocusCalibration";
            }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 22;
            }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return new TU16((ushort)0);
            }
        }
        #endregion
        #region Parsing Methods
        /// <summary>
        /// The calculation needs no input from this side, so the request body is empty.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch {
                throw;
            }
        }
        /// <summary>
        /// Nothing to read; the request is always marked Parsed.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                Parsed = ParsedStatus.Parsed;
            } catch {
                Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
        #endregion


    }
    /// <summary>
    /// Result from CalculateUserAutoFocusCalibration call
    /// </summary>
    [Response]
    public class CalculateUserAutoFocusCalibration_Response : Brimeto.Types.Devices.DeviceResponse<CalculateUserAutoFocusCalibration_Response> {
        #region Identifying data
        /// <summary>
        /// Matches CalculateUserAutoFocusCalibration_Request.Id.
        /// </summary>
        public const byte Id = 12;
        #endregion
        #region Parameters
        /// <summary>
        /// The single result value; its TD64 encoding is the whole payload.
        /// </summary>
        private TD64 offset;
        #endregion
        #region Accesors
        [Description("Offset between the current focus motor position and the auto focus position.")]
        public TD64 Offset {
            get { return offset; }
            set { offset = value; }
        }
        #endregion
        #region Construction
        /// <summary>
        /// Starts from a default TD64, so Offset is set even before parsing.
        /// </summary>
        public CalculateUserAutoFocusCalibration_Response() {
            offset = new TD64();
        }
        public CalculateUserAutoFocusCalibration_Response(TD64 offset) {
            this.offset = offset;
        }
        #endregion
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        [Browsable(false)]
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        [Browsable(false)]
        public override string Func_Name {
            get {
                return "CalculateUserAutoFocusCalibration";
            }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 22;
            }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return new TU16((ushort)0);
            }
        }
        #region Parsing Methods
        /// <summary>
        /// Writes only the one offset, with nothing before or after it.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                offset.ToBinaryStream(writer);
            } catch {
                throw;
            }
        }
        /// <summary>
        /// Reads exactly one TD64 whatever count says.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                Globals.UnPack(reader, out offset);
                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            } catch {
                // If the read fails, the status is set to ParseFailed and the exception still
                // propagates to the caller.
                Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
        #endregion



    }
}
