/*
 * Defines the messages and variables of device interface 4: an event that carries one measurement
 * sample, request/response pairs that start and stop that event stream or that store and fetch a
 * temperature-compensation coefficient record, and two variables that wrap calibration records.
 * Each message reports its Id through Func_Id and the interface number through Func_InterfaceId,
 * and a request and its response carry the same Id. Serialization is symmetric: ToBinaryStream
 * writes fields in a fixed order and ParseBinaryStream reads them back in that same order.
 * ParseBinaryStream sets Parsed to RX_PARSED_OK only after every field is read, or to RX_ERROR
 * before rethrowing a failure. Messages with no fields write no bytes and parse by marking
 * themselves parsed. Warning 109 is disabled so the new modifier on each Id constant does not
 * raise it.
 */
#pragma warning disable 109
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.Tilt
{
    /// <summary>
    /// Unsolicited measurement sample built on the event base rather than on DeviceRequest or
    /// DeviceResponse; unlike those types it does not override DefaultTimeOut.
    /// </summary>
    [DeviceEvent]
    public class DataOutput_Event : DeviceEventFromServer<DataOutput_Event>
    {
        /// <summary>
        /// Func_Id returns this constant, so changing it changes the identifier every
        /// DataOutput_Event reports; new hides any Id on the generic base.
        /// </summary>
        public new const byte Id = 1;
        /// <summary>
        /// Defaults to Status.Ok in the parameterless constructor and is the first value on the
        /// wire, written as an enum ahead of the numeric fields.
        /// </summary>
        private Status status;
        private TS32 x;
        private TS32 y;
        private TU8 deviation;
        private TS8 temperature;
        private Brimeto.Core.CommonTypes.TSyncTime measureTime;
        private TU32 count;
        /// <summary>
        /// Gives every field a default instance so that a freshly built event can be passed to
        /// ToBinaryStream without any field being unset.
        /// </summary>
        public DataOutput_Event() {
            this.status             = Status.Ok;
            this.x                  = new TS32();
            this.y                  = new TS32();
            this.deviation          = new TU8();
            this.temperature        = new TS8();
            this.measureTime        = new Brimeto.Core.CommonTypes.TSyncTime();
            this.count              = new TU32();
        }
        /// <summary>
        /// Takes the fields in the same order ToBinaryStream writes them and stores each argument
        /// as given.
        /// </summary>
        public DataOutput_Event(Status status, TS32 x, TS32 y, TU8 deviation, TS8 temperature, Brimeto.Core.CommonTypes.TSyncTime measureTime, TU32 count) {
            this.status             = status;
            this.x                  = x;
            this.y                  = y;
            this.deviation          = deviation;
            this.temperature        = temperature;
            this.measureTime        = measureTime;
            this.count              = count;
        }
        [Description(null)]
        public Status Status
        {
            get { return status; }
            set { status = value; }
        }
        [Description("X value in the tilt coordinate system [32 bits/revolution]")]
        public TS32 X
        {
            get { return x; }
            set { x = value; }
        }
        [Description("Y value in the tilt coordinate system [32 bits/revolution]")]
        public TS32 Y
        {
            get { return y; }
            set { y = value; }
        }
        [Description(null)]
        public TU8 Deviation
        {
            get { return deviation; }
            set { deviation = value; }
        }
        [Description(null)]
        public TS8 Temperature
        {
            get { return temperature; }
            set { temperature = value; }
        }
        [Description(null)]
        public Brimeto.Core.CommonTypes.TSyncTime MeasureTime
        {
            get { return measureTime; }
            set { measureTime = value; }
        }
        [Description(null)]
        public TU32 Count
        {
            get { return count; }
            set { count = value; }
        }
        /// <summary>
        /// Browsable(false) keeps these fixed per-type identifiers out of property-grid views,
        /// which then list only the data properties above.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "DataOutput"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            // Every message and variable in this file returns 4 here, placing them all on the same
            // device interface.
            get { return 4; }
        }
        /// <summary>
        /// Writes status, x, y, deviation, temperature, measureTime and count in that order;
        /// ParseBinaryStream reads in exactly this order, so adding or moving a field here needs
        /// the matching change there.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try {
                // The enum goes through WriteEnum rather than a raw cast so its width on the wire
                // is fixed by CalrivoSerializeRoot; ReadEnum with the same type argument must undo
                // it.
                CalrivoSerializeRoot.WriteEnum<Status>(this.status, writer);
                this.x.ToBinaryStream(writer);
                this.y.ToBinaryStream(writer);
                this.deviation.ToBinaryStream(writer);
                this.temperature.ToBinaryStream(writer);
                this.measureTime.ToBinaryStream(writer);
                this.count.ToBinaryStream(writer);
            }
            catch(Exception) {
                // A bare throw rethrows the original exception with its stack trace intact; the
                // catch adds no handling of its own.
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try {
                // ReadEnum is called with the same Status type argument as WriteEnum so the widths
                // match, and its result is cast back to Status.
                this.status = (Status)CalrivoSerializeRoot.ReadEnum<Status>(reader);
                // Each UnPack assigns the field through out, replacing whatever the constructor or
                // an earlier parse left there.
                Globals.UnPack(reader, out this.x);
                Globals.UnPack(reader, out this.y);
                Globals.UnPack(reader, out this.deviation);
                Globals.UnPack(reader, out this.temperature);
                Globals.UnPack(reader, out this.measureTime);
                Globals.UnPack(reader, out this.count);
                // Set only after the last field has been read, so a stream that ends midway throws
                // before this line and the event is never marked as parsed OK.
                this.Parsed = ParsedStatus.RX_PARSED_OK;
            }
            catch(Exception) {
                // Fields read before the failure keep their new values; Parsed records the error
                // and the exception still reaches the caller.
                this.Parsed = ParsedStatus.RX_ERROR;
                throw;
            }
        }
    }

    /// <summary>
    /// Carries no payload: ToBinaryStream writes nothing and ParseBinaryStream reads no bytes, only
    /// marking the message parsed.
    /// </summary>
    [Description("Start data output from the Tilt module. Will be followed by DataOutput events (6 Hz) until a StopDataOutput request is sent.")]
    [Request]
    public class StartDataOutput_Request : DeviceRequest<StartDataOutput_Request>
    {
        /// <summary>
        /// Same Id as DataOutput_Event, but this type derives from the request base instead of the
        /// event base.
        /// </summary>
        public new const byte Id = 1;
        public StartDataOutput_Request() {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "StartDataOutput"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 4; }
        }
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try {
            }
            catch(Exception) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try {
                this.Parsed = ParsedStatus.RX_PARSED_OK;
            }
            catch(Exception) {
                this.Parsed = ParsedStatus.RX_ERROR;
                throw;
            }
        }
    }

    /// <summary>
    /// Shares Id 1 and interface 4 with StartDataOutput_Request and is likewise empty, so it
    /// carries no data back.
    /// </summary>
    [Description("Start data output from the Tilt module. Will be followed by DataOutput events (6 Hz) until a StopDataOutput request is sent.")]
    [Response]
    public class StartDataOutput_Response : DeviceResponse<StartDataOutput_Response>
    {
        public new const byte Id = 1;
        public StartDataOutput_Response() {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "StartDataOutput"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 4; }
        }
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try {
            }
            catch(Exception) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try {
                this.Parsed = ParsedStatus.RX_PARSED_OK;
            }
            catch(Exception) {
                this.Parsed = ParsedStatus.RX_ERROR;
                throw;
            }
        }
    }

    /// <summary>
    /// Empty like the start request; its Id 2 is what sets it apart from StartDataOutput on this
    /// interface.
    /// </summary>
    [Description("Stop data output from the tilt module.")]
    [Request]
    public class StopDataOutput_Request : DeviceRequest<StopDataOutput_Request>
    {
        public new const byte Id = 2;
        public StopDataOutput_Request() {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "StopDataOutput"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 4; }
        }
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try {
            }
            catch(Exception) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try {
                this.Parsed = ParsedStatus.RX_PARSED_OK;
            }
            catch(Exception) {
                this.Parsed = ParsedStatus.RX_ERROR;
                throw;
            }
        }
    }

    /// <summary>
    /// Paired with StopDataOutput_Request through the shared Id 2 and interface 4; it has no
    /// payload either.
    /// </summary>
    [Description("Stop data output from the tilt module.")]
    [Response]
    public class StopDataOutput_Response : DeviceResponse<StopDataOutput_Response>
    {
        public new const byte Id = 2;
        public StopDataOutput_Response() {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "StopDataOutput"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 4; }
        }
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try {
            }
            catch(Exception) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try {
                this.Parsed = ParsedStatus.RX_PARSED_OK;
            }
            catch(Exception) {
                this.Parsed = ParsedStatus.RX_ERROR;
                throw;
            }
        }
    }

    /// <summary>
    /// The only request in this file with a payload; the whole coefficient record is serialized by
    /// that record's own ToBinaryStream.
    /// </summary>
    [Request]
    [Description("Store new Temperature Compensations Coefficients in the Tilt module")]
    public class StoreTemperatureCompensationCoefficients_Request : DeviceRequest<StoreTemperatureCompensationCoefficients_Request>
    {
        public new const byte Id = 3;
        private TemperatureCompensationCoefficients temperatureCompensationCoefficients;

        public StoreTemperatureCompensationCoefficients_Request() {
            // Starts from an empty coefficient record so the request can be serialized even if the
            // property is never assigned.
            this.temperatureCompensationCoefficients = new TemperatureCompensationCoefficients();
        }
        /// <summary>
        /// Keeps the passed record itself, so later changes made to that object show up in what
        /// this request writes.
        /// </summary>
        public StoreTemperatureCompensationCoefficients_Request(TemperatureCompensationCoefficients temperatureCompensationCoefficients) {
            this.temperatureCompensationCoefficients = temperatureCompensationCoefficients;
        }
        [Description("The temperature compensations coefficients that should be written to the corresponding variables")]
        public TemperatureCompensationCoefficients TemperatureCompensationCoefficients
        {
            get { return temperatureCompensationCoefficients; }
            set { temperatureCompensationCoefficients = value; }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "StoreTemperatureCompensationCoefficients"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 4; }
        }
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            // Both coefficient pairs return 4 here where the start and stop pairs return 0.
            get { return 4; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try {
                // Writes only the coefficient record; the message Id and interface number are not
                // part of this payload.
                this.temperatureCompensationCoefficients.ToBinaryStream(writer);
            }
            catch(Exception) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try {
                // Replaces the record with one read from the stream; Parsed turns OK only once the
                // entire record has been read.
                Globals.UnPack(reader, out this.temperatureCompensationCoefficients);
                this.Parsed = ParsedStatus.RX_PARSED_OK;
            }
            catch(Exception) {
                this.Parsed = ParsedStatus.RX_ERROR;
                throw;
            }
        }
    }

    /// <summary>
    /// Empty acknowledgement type for the store request, matched to it by Id 3 and interface 4.
    /// </summary>
    [Response]
    [Description("Store new Temperature Compensations Coefficients in the Tilt module")]
    public class StoreTemperatureCompensationCoefficients_Response : DeviceResponse<StoreTemperatureCompensationCoefficients_Response>
    {
        public new const byte Id = 3;

        public StoreTemperatureCompensationCoefficients_Response() {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "StoreTemperatureCompensationCoefficients"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 4; }
        }
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return 4; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try {
            }
            catch(Exception) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try {
                this.Parsed = ParsedStatus.RX_PARSED_OK;
            }
            catch(Exception) {
                this.Parsed = ParsedStatus.RX_ERROR;
                throw;
            }
        }
    }

    /// <summary>
    /// Asks for the coefficients without sending any; they come back in
    /// GetTemperatureCompensationCoefficients_Response.
    /// </summary>
    [Request]
    [Description("Get the Temperature Compensations Coefficients from the Tilt module")]
    public class GetTemperatureCompensationCoefficients_Request : DeviceRequest<GetTemperatureCompensationCoefficients_Request>
    {
        public new const byte Id = 4;

        public GetTemperatureCompensationCoefficients_Request() {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "GetTemperatureCompensationCoefficients"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 4; }
        }
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return 4; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try {
            }
            catch(Exception) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try {
                this.Parsed = ParsedStatus.RX_PARSED_OK;
            }
            catch(Exception) {
                this.Parsed = ParsedStatus.RX_ERROR;
                throw;
            }
        }
    }

    /// <summary>
    /// Its payload has the same layout as the store request's, since both delegate to the
    /// TemperatureCompensationCoefficients serializer.
    /// </summary>
    [Description("Get the Temperature Compensations Coefficients from the Tilt module")]
    [Response]
    public class GetTemperatureCompensationCoefficients_Response : DeviceResponse<GetTemperatureCompensationCoefficients_Response>
    {
        public new const byte Id = 4;
        private TemperatureCompensationCoefficients temperatureCompensationCoefficients;

        public GetTemperatureCompensationCoefficients_Response() {
            // An empty record is in place until ParseBinaryStream or the setter replaces it.
            this.temperatureCompensationCoefficients = new TemperatureCompensationCoefficients();
        }
        public GetTemperatureCompensationCoefficients_Response(TemperatureCompensationCoefficients temperatureCompensationCoefficients) {
            this.temperatureCompensationCoefficients = temperatureCompensationCoefficients;
        }
        [Description("The current value of the temperature compensation coefficient variables")]
        public TemperatureCompensationCoefficients TemperatureCompensationCoefficients
        {
            get { return temperatureCompensationCoefficients; }
            set { temperatureCompensationCoefficients = value; }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "GetTemperatureCompensationCoefficients"; }
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 4; }
        }
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get { return 4; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try {
                // Writes the record in the same form the store request uses, so a fetched record
                // can be sent back through a store request unchanged.
                this.temperatureCompensationCoefficients.ToBinaryStream(writer);
            }
            catch(Exception) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try {
                // Any failure inside the record's unpacking leaves Parsed at RX_ERROR and
                // rethrows.
                Globals.UnPack(reader, out this.temperatureCompensationCoefficients);
                this.Parsed = ParsedStatus.RX_PARSED_OK;
            }
            catch(Exception) {
                this.Parsed = ParsedStatus.RX_ERROR;
                throw;
            }
        }
    }

    /// <summary>
    /// A variable rather than a message: it is identified by Variable_Id 1025 and Category 8
    /// instead of a Func_Id, and compared by its contents.
    /// </summary>
    [Description("Tilt field calibration values. Stored and used in the IM device.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Variable]
    public class Var_TiltFieldCalibration : VariableType
    {
        public new const ushort VariableId = 1025;
        private TiltFieldCalibration calibrationParams;
        public Var_TiltFieldCalibration() {
            // Starts with an empty calibration record so Equals and ToBinaryStream have an object
            // to work on.
            this.calibrationParams = new TiltFieldCalibration();
        }
        public Var_TiltFieldCalibration(TiltFieldCalibration calibrationParams) {
            this.calibrationParams = calibrationParams;
        }
        [Description(null)]
        public TiltFieldCalibration CalibrationParams
        {
            get { return calibrationParams; }
            set { calibrationParams = value; }
        }
        public override ushort Variable_Id
        {
            get { return VariableId; }
        }
        public override ushort Category
        {
            get { return 8; }
        }
        public override byte Func_InterfaceId
        {
            get { return 4; }
        }

        public override int GetHashCode() {
            // A constant hash stays consistent with the content-based Equals however the record
            // changes, at the cost of every instance landing in the same bucket of a hash-based
            // collection.
            return 0;
        }
        public override bool Equals(Object obj) {
            // Equals is exact-type only: an object of any other type, including a subclass, falls
            // through to base.Equals; for an exact match, equality is the calibration record's
            // Equals.
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(Var_TiltFieldCalibration)) {
                Var_TiltFieldCalibration other = (Var_TiltFieldCalibration)obj;
                if (!(this.calibrationParams.Equals(other.calibrationParams)))
                    return false;
                return true;
            }
            else
                return base.Equals(obj);
        }
        public static bool operator ==(Var_TiltFieldCalibration a, Var_TiltFieldCalibration b) {
            // Casts to object so these null checks do not call this operator again. Example: both
            // null gives true; a null and b set gives false; a set and b null reaches
            // a.Equals(null), which returns false.
            if ((object)a == null && (object)b == null)
                return true;
            else if ((object)a == null)
                return false;
            return a.Equals(b);
        }
        public static bool operator !=(Var_TiltFieldCalibration a, Var_TiltFieldCalibration b) {
            // Defined as the negation of ==, so it follows the same null rules.
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try {
                // Writes only the calibration record; Variable_Id and Category are not part of the
                // payload.
                this.calibrationParams.ToBinaryStream(writer);
            }
            catch(Exception) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try {
                // The record is replaced wholesale; Parsed becomes OK only after it is fully read.
                Globals.UnPack(reader, out this.calibrationParams);
                this.Parsed = ParsedStatus.RX_PARSED_OK;
            }
            catch(Exception) {
                this.Parsed = ParsedStatus.RX_ERROR;
                throw;
            }
        }
    }

    /// <summary>
    /// Same shape as Var_TiltFieldCalibration, but with Variable_Id 1026, Category 1 and a factory
    /// calibration record.
    /// </summary>
    [Description("Tilt factory calibration values. Stored and used in the IM device.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Variable]
    public class Var_TiltFactoryCalibration : VariableType
    {
        public new const ushort VariableId = 1026;
        private TiltFactoryCalibration calibrationParams;
        public Var_TiltFactoryCalibration() {
            this.calibrationParams = new TiltFactoryCalibration();
        }
        public Var_TiltFactoryCalibration(TiltFactoryCalibration calibrationParams) {
            this.calibrationParams = calibrationParams;
        }
        [Description(null)]
        public TiltFactoryCalibration CalibrationParams
        {
            get { return calibrationParams; }
            set { calibrationParams = value; }
        }
        public override ushort Variable_Id
        {
            get { return VariableId; }
        }
        public override ushort Category
        {
            get { return 1; }
        }
        public override byte Func_InterfaceId
        {
            get { return 4; }
        }

        public override int GetHashCode() {
            // Uses the same constant-hash and exact-type equality scheme as
            // Var_TiltFieldCalibration.
            return 0;
        }
        public override bool Equals(Object obj) {
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(Var_TiltFactoryCalibration)) {
                Var_TiltFactoryCalibration other = (Var_TiltFactoryCalibration)obj;
                if (!(this.calibrationParams.Equals(other.calibrationParams)))
                    return false;
                return true;
            }
            else
                return base.Equals(obj);
        }
        public static bool operator ==(Var_TiltFactoryCalibration a, Var_TiltFactoryCalibration b) {
            // The object casts avoid recursion into this operator; a null on the left alone gives
            // false, a null on the right reaches Equals(null) and gives false.
            if ((object)a == null && (object)b == null)
                return true;
            else if ((object)a == null)
                return false;
            return a.Equals(b);
        }
        public static bool operator !=(Var_TiltFactoryCalibration a, Var_TiltFactoryCalibration b) {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try {
                // Delegates the whole payload to the factory calibration record's own serializer.
                this.calibrationParams.ToBinaryStream(writer);
            }
            catch(Exception) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try {
                // On failure the partly read record is whatever UnPack assigned, Parsed is
                // RX_ERROR and the exception is rethrown.
                Globals.UnPack(reader, out this.calibrationParams);
                this.Parsed = ParsedStatus.RX_PARSED_OK;
            }
            catch(Exception) {
                this.Parsed = ParsedStatus.RX_ERROR;
                throw;
            }
        }
    }
}
