/*
 * Defines the binary messages of interface 48: events the instrument manager sends unprompted, and
 * request/response pairs the client exchanges with it. Each class reports its identity through
 * constant getters (Func_Id, Func_Name, Func_InterfaceId, IsInternal) and moves its payload with a
 * matching pair of methods. ToBinaryStream writes the fields in a fixed order, and
 * ParseBinaryStream reads them back in the same order. ParseBinaryStream sets Parsed to Ok only
 * after every read succeeds; otherwise it sets Failed and rethrows. Id numbers repeat between
 * events and requests, so an id names a message only together with its kind.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.InstrumentManager;


namespace Brimeto.Sally.InstrumentManagerService {
    /******************************************************************************************
     

      ** Events From InstrumentManager **
*/
    [DeviceEvent]
    public class TurnToComplete_Event : DeviceEventFromServer<TurnToComplete_Event> {
        /// <summary>
        /// Wire id of this event. It must stay equal to the literal in Func_Id, because the two are
        /// written separately. StopTracking_Request and its response also use 4, so the id is
        /// unique only among events.
        /// </summary>
        public const Byte Id = (Byte) 4;
        
        /// <summary>
        /// There is nothing to initialise, because this event carries no payload fields. Receiving
        /// it is itself the signal.
        /// </summary>
        public TurnToComplete_Event():base() {
        }
        #region Properties

        /// <summary>
        /// Browsable(false) hides the identity getters in a property grid, so only payload
        /// properties such as Temperature appear there.
        /// </summary>
        [Browsable(false)]
        public override Byte Func_Id {
            get { return (Byte) 4; }
        }
        
        /// <summary>
        /// DefaultValue(false) matches what the getter returns, so a property grid shows the value
        /// as unchanged.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }
        [Browsable(false)]
        public override String Func_Name {
            // Text name paired with Func_Id; if either one changes, the other must change with it.
            get { return "TurnToComplete"; }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId {
            // Interface 48 is returned by every class in this file. Func_Id distinguishes messages
            // only within it.
            get { return (Byte) 48; }
        }
        #endregion
        /// <summary>
        /// Writes nothing. The empty try/catch keeps the same shape as the classes that do write
        /// fields.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch( Exception ) {
                throw;
            }
        }
        /// <summary>
        /// Consumes no bytes from reader, whatever count says, and marks the event as parsed.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                Parsed = ParsedStatus.Ok;
            } catch( Exception ) {
                Parsed = ParsedStatus.Failed;
                // Parsed is set to Failed before the rethrow, so callers can see the status. The
                // bare throw keeps the original exception and its stack trace.
                throw;
            }
        }
    }

    [DeviceEvent]
    public class ChangeFaceComplete_Event : DeviceEventFromServer<ChangeFaceComplete_Event> {
        /// <summary>
        /// Empty-payload event with id 5; it follows the same pattern as TurnToComplete_Event.
        /// </summary>
        public const Byte Id = (Byte) 5;
        
        public ChangeFaceComplete_Event():base() {
        }
        #region Properties

        [Browsable(false)]
        public override Byte Func_Id {
            get { return (Byte) 5; }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }
        [Browsable(false)]
        public override String Func_Name {
            get { return "ChangeFaceComplete"; }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId {
            get { return (Byte) 48; }
        }
        #endregion
        /// <summary>
        /// No fields, so nothing is written to the stream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch( Exception ) {
                throw;
            }
        }
        /// <summary>
        /// Reads nothing and reports Ok; the failure branch can only run if setting Parsed itself
        /// throws.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                Parsed = ParsedStatus.Ok;
            } catch( Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    [DeviceEvent]
    public class InstrumentStatus_Event : DeviceEventFromServer<InstrumentStatus_Event> {
        /// <summary>
        /// Event id 6. SetTiltCompensation_Request also uses 6, but as a request id.
        /// </summary>
        public const Byte Id = (Byte) 6;
        /// <summary>
        /// Starts as a default-constructed value, so an event built with the parameterless
        /// constructor can be serialized before any property is set.
        /// </summary>
        private TS16 temperature = new TS16();
        private TU16 airPressure = new TU16();
        public InstrumentStatus_Event():base() {
        }
        /// <summary>
        /// Lets a sender build the event with both readings in one step instead of setting the
        /// properties.
        /// </summary>
        public InstrumentStatus_Event(TS16 temperature, TU16 airPressure):base() {
            this.temperature = temperature;
            this.airPressure = airPressure;
        }

        #region Properties
        /// <summary>
        /// The description gives the scale of one unit as 0.1 °C. A raw value of 215 therefore
        /// means 21.5 °C.
        /// </summary>
        [Description("[0.1:°C] ")]
        public TS16 Temperature {
            get { return temperature; }
            set { temperature = value; }
        }
        /// <summary>
        /// One unit is 0.1 hPa, so a raw value of 10132 means 1013.2 hPa.
        /// </summary>
        [Description("[0.1:hPa]")]
        public TU16 AirPressure {
            get { return airPressure; }
            set { airPressure = value; }
        }

        [Browsable(false)]
        public override Byte Func_Id {
            get { return (Byte) 6; }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }
        [Browsable(false)]
        public override String Func_Name {
            get { return "InstrumentStatus"; }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId {
            get { return (Byte) 48; }
        }
        #endregion
        /// <summary>
        /// Temperature is written first and air pressure second. The cast routes each call through
        /// DeviceValueType's ToBinaryStream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                ((DeviceValueType)temperature).ToBinaryStream(writer);
                ((DeviceValueType)airPressure).ToBinaryStream(writer);
            } catch( Exception ) {
                throw;
            }
        }
        /// <summary>
        /// Must read in the same order as ToBinaryStream writes, temperature then air pressure.
        /// Swapping them would silently exchange the two readings.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                // UnPack replaces the field through out. If the second read throws, temperature
                // keeps its new value while Parsed becomes Failed.
                Globals.UnPack(reader, out temperature);
                Globals.UnPack(reader, out airPressure);
                Parsed = ParsedStatus.Ok;
            } catch( Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    [DeviceEvent]
    public class JoystickTurnComplete_Event : DeviceEventFromServer<JoystickTurnComplete_Event> {
        /// <summary>
        /// Empty-payload event with id 7.
        /// </summary>
        public const Byte Id = (Byte) 7;
        
        public JoystickTurnComplete_Event():base() {
        }
        #region Properties

        [Browsable(false)]
        public override Byte Func_Id {
            get { return (Byte) 7; }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }
        [Browsable(false)]
        public override String Func_Name {
            get { return "JoystickTurnComplete"; }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId {
            get { return (Byte) 48; }
        }
        #endregion
        /// <summary>
        /// Writes nothing, because the event has no fields.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch( Exception ) {
                throw;
            }
        }
        /// <summary>
        /// Consumes no bytes and marks the event Ok.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                Parsed = ParsedStatus.Ok;
            } catch( Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    [DeviceEvent]
    public class BubbleTiltUpdate_Event : DeviceEventFromServer<BubbleTiltUpdate_Event> {
        /// <summary>
        /// Ids do not follow the order of classes in this file: this one is 10, while
        /// TiltCalibrationComplete_Event further down is 8.
        /// </summary>
        public const Byte Id = (Byte) 10;
        /// <summary>
        /// Starts default-constructed, so serialization works before BubbleTilt is assigned.
        /// </summary>
        private TiltData bubbleTilt = new TiltData();
        public BubbleTiltUpdate_Event():base() {
        }
        /// <summary>
        /// Stores the given TiltData as it is passed in; no defensive copy is made here.
        /// </summary>
        public BubbleTiltUpdate_Event(TiltData bubbleTilt):base() {
            this.bubbleTilt = bubbleTilt;
        }

        #region Properties
        [Description("")]
        public TiltData BubbleTilt {
            get { return bubbleTilt; }
            set { bubbleTilt = value; }
        }

        [Browsable(false)]
        public override Byte Func_Id {
            get { return (Byte) 10; }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }
        [Browsable(false)]
        public override String Func_Name {
            get { return "BubbleTiltUpdate"; }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId {
            get { return (Byte) 48; }
        }
        #endregion
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // TiltData writes itself directly, without the DeviceValueType cast used for the
                // scalar fields.
                bubbleTilt.ToBinaryStream(writer);
            } catch( Exception ) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                // The single payload field is unpacked in place of the default, and then the event
                // is marked Ok.
                Globals.UnPack(reader, out bubbleTilt);
                Parsed = ParsedStatus.Ok;
            } catch( Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    [DeviceEvent]
    public class TiltCalibrationComplete_Event : DeviceEventFromServer<TiltCalibrationComplete_Event> {
        /// <summary>
        /// Event id 8. TurnTo_Request and its response use the same number as request ids.
        /// </summary>
        public const Byte Id = (Byte) 8;
        /// <summary>
        /// Default-constructed, so an event made with the parameterless constructor still has an
        /// offset to write.
        /// </summary>
        private TiltOffset offset = new TiltOffset();
        public TiltCalibrationComplete_Event():base() {
        }
        public TiltCalibrationComplete_Event(TiltOffset offset):base() {
            this.offset = offset;
        }

        #region Properties
        [Description("")]
        public TiltOffset Offset {
            get { return offset; }
            set { offset = value; }
        }

        [Browsable(false)]
        public override Byte Func_Id {
            get { return (Byte) 8; }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }
        [Browsable(false)]
        public override String Func_Name {
            get { return "TiltCalibrationComplete"; }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId {
            get { return (Byte) 48; }
        }
        #endregion
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // The whole payload is the TiltOffset, which writes its own bytes.
                offset.ToBinaryStream(writer);
            } catch( Exception ) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                // Reads the TiltOffset back. A failure here leaves Parsed as Failed and rethrows.
                Globals.UnPack(reader, out offset);
                Parsed = ParsedStatus.Ok;
            } catch( Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    [DeviceEvent]
    public class ImStatusEvent_Event : DeviceEventFromServer<ImStatusEvent_Event> {
        /// <summary>
        /// Event id 9. Its payload extends InstrumentStatus_Event's two readings with a leading
        /// status.
        /// </summary>
        public const Byte Id = (Byte) 9;
        /// <summary>
        /// Defaults to ImMeasureStatus.Ok until the status is parsed or set.
        /// </summary>
        private ImMeasureStatus status = ImMeasureStatus.Ok;
        private TS16 temperature = new TS16();
        private TU16 airPressure = new TU16();
        public ImStatusEvent_Event():base() {
        }
        /// <summary>
        /// Builds the event with status and both readings; the order matches the wire order.
        /// </summary>
        public ImStatusEvent_Event(ImMeasureStatus status, TS16 temperature, TU16 airPressure):base() {
            this.status = status;
            this.temperature = temperature;
            this.airPressure = airPressure;
        }

        #region Properties
        [Description("")]
        public ImMeasureStatus Status {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// One unit is 0.1 °C, as in InstrumentStatus_Event.
        /// </summary>
        [Description("[0.1:°C] ")]
        public TS16 Temperature {
            get { return temperature; }
            set { temperature = value; }
        }
        /// <summary>
        /// One unit is 0.1 hPa, so 9875 means 987.5 hPa.
        /// </summary>
        [Description("[0.1:hPa]")]
        public TU16 AirPressure {
            get { return airPressure; }
            set { airPressure = value; }
        }

        [Browsable(false)]
        public override Byte Func_Id {
            get { return (Byte) 9; }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }
        [Browsable(false)]
        public override String Func_Name {
            get { return "ImStatusEvent"; }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId {
            get { return (Byte) 48; }
        }
        #endregion
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // Wire order is status, temperature, air pressure. The enum comes first, so a
                // reader expecting InstrumentStatus_Event's layout would misread every field.
                CalrivoSerializeRoot.WriteEnum<ImMeasureStatus>(status, writer);
                ((DeviceValueType)temperature).ToBinaryStream(writer);
                ((DeviceValueType)airPressure).ToBinaryStream(writer);
            } catch( Exception ) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                // ReadEnum's result is cast back to ImMeasureStatus. The three reads must stay in
                // the same order as the writes above.
                status = (ImMeasureStatus)CalrivoSerializeRoot.ReadEnum<ImMeasureStatus>(reader);
                Globals.UnPack(reader, out temperature);
                Globals.UnPack(reader, out airPressure);
                Parsed = ParsedStatus.Ok;
            } catch( Exception ) {
                Parsed = ParsedStatus.Failed;
                // If a read fails part-way, any fields already read keep their new values. The
                // rethrow passes the original error upward.
                throw;
            }
        }
    }

    [Request]
    [Description("User will receive tracking events with the specified outputrate.\n" +
    "Tracking runs as a background task, meaning that other commands can be started when it is ongoing.\n" +
    "If the other command involves measuring tracking will be paused and resumed again after the command is done.")]
    public class StartTracking_Request : DeviceRequest<StartTracking_Request> {
        /// <summary>
        /// Request id 3, the same id and Func_Name as StartTracking_Response.
        /// </summary>
        public const Byte Id = (Byte) 3;
        /// <summary>
        /// Starts as the TrackingRate whose numeric value is 0.
        /// </summary>
        private TrackingRate outputRate = 0;
        /// <summary>
        /// Defaults to TrackingMode.IdleAngles when the parameterless constructor is used.
        /// </summary>
        private TrackingMode mode = TrackingMode.IdleAngles;
        public StartTracking_Request():base() {
        }
        /// <summary>
        /// Sets both wire fields at construction; either one can still be changed later through its
        /// property.
        /// </summary>
        public StartTracking_Request(TrackingRate outputRate, TrackingMode mode):base() {
            this.outputRate = outputRate;
            this.mode = mode;
        }

        #region Properties
        [Description("")]
        public TrackingRate OutputRate {
            get { return outputRate; }
            set { outputRate = value; }
        }
        [Description("")]
        public TrackingMode Mode {
            get { return mode; }
            set { mode = value; }
        }

        [Browsable(false)]
        public override Byte Func_Id {
            get { return (Byte) 3; }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }
        [Browsable(false)]
        public override String Func_Name {
            get { return "StartTracking"; }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId {
            get { return (Byte) 48; }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            // DefaultTimeOut is 0 for every request and response in this file.
            get { return 0; }
        }
        #endregion
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // Rate is written before mode, and ParseBinaryStream reads them in that order.
                CalrivoSerializeRoot.WriteEnum<TrackingRate>(outputRate, writer);
                CalrivoSerializeRoot.WriteEnum<TrackingMode>(mode, writer);
            } catch( Exception ) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                // Each enum is read and then cast back to its type. Reordering these two lines
                // would swap rate and mode.
                outputRate = (TrackingRate)CalrivoSerializeRoot.ReadEnum<TrackingRate>(reader);
                mode = (TrackingMode)CalrivoSerializeRoot.ReadEnum<TrackingMode>(reader);
                Parsed = ParsedStatus.Ok;
            } catch( Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    [Response]
    [Description("User will receive tracking events with the specified outputrate.\n" +
    "Tracking runs as a background task, meaning that other commands can be started when it is ongoing.\n" +
    "If the other command involves measuring tracking will be paused and resumed again after the command is done.")]
    public class StartTracking_Response : DeviceResponse<StartTracking_Response> {
        /// <summary>
        /// Response id 3, matching StartTracking_Request.
        /// </summary>
        public const Byte Id = (Byte) 3;
        
        public StartTracking_Response():base() {
        }
        #region Properties

        [Browsable(false)]
        public override Byte Func_Id {
            get { return (Byte) 3; }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }
        [Browsable(false)]
        public override String Func_Name {
            get { return "StartTracking"; }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId {
            get { return (Byte) 48; }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get { return 0; }
        }
        #endregion
        /// <summary>
        /// The response has no payload, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch( Exception ) {
                throw;
            }
        }
        /// <summary>
        /// Reads no bytes; a successful parse means the response arrived, with no data.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                Parsed = ParsedStatus.Ok;
            } catch( Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    [Request]
    [Description("Results in a number of MeasureUpdate events followed by a MeasureComplete" +
    " when the requested standard deviation has been reached")]
    public class Measure_Request : DeviceRequest<Measure_Request> {
        /// <summary>
        /// Request id 1, shared with Measure_Response.
        /// </summary>
        public const Byte Id = (Byte) 1;
        /// <summary>
        /// Starts as the MeasureMode whose numeric value is 0.
        /// </summary>
        private MeasureMode mode = 0;
        /// <summary>
        /// Default-constructed, so a request built with the parameterless constructor still has a
        /// StdDev target to serialize.
        /// </summary>
        private StdDev stdDev = new StdDev();
        public Measure_Request():base() {
        }
        /// <summary>
        /// Sets the mode and the standard deviation target together.
        /// </summary>
        public Measure_Request(MeasureMode mode, StdDev stdDev):base() {
            this.mode = mode;
            this.stdDev = stdDev;
        }

        #region Properties
        [Description("Service state only allows measurement of angles")]
        public MeasureMode Mode {
            get { return mode; }
            set { mode = value; }
        }
        [Description("Standard deviation to reach before measurement is complete")]
        public StdDev StdDev {
            get { return stdDev; }
            set { stdDev = value; }
        }

        [Browsable(false)]
        public override Byte Func_Id {
            get { return (Byte) 1; }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }
        [Browsable(false)]
        public override String Func_Name {
            get { return "Measure"; }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId {
            get { return (Byte) 48; }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get { return 0; }
        }
        #endregion
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // The mode is written first as an enum; the StdDev target then writes itself.
                CalrivoSerializeRoot.WriteEnum<MeasureMode>(mode, writer);
                stdDev.ToBinaryStream(writer);
            } catch( Exception ) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                // Reads mode and then StdDev, in the same order as ToBinaryStream writes them.
                mode = (MeasureMode)CalrivoSerializeRoot.ReadEnum<MeasureMode>(reader);
                Globals.UnPack(reader, out stdDev);
                Parsed = ParsedStatus.Ok;
            } catch( Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    [Response]
    [Description("Results in a number of MeasureUpdate events followed by a MeasureComplete" +
    " when the requested standard deviation has been reached")]
    public class Measure_Response : DeviceResponse<Measure_Response> {
        /// <summary>
        /// Response id 1, paired by id and name with Measure_Request.
        /// </summary>
        public const Byte Id = (Byte) 1;
        
        public Measure_Response():base() {
        }
        #region Properties

        [Browsable(false)]
        public override Byte Func_Id {
            get { return (Byte) 1; }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }
        [Browsable(false)]
        public override String Func_Name {
            get { return "Measure"; }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId {
            get { return (Byte) 48; }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get { return 0; }
        }
        #endregion
        /// <summary>
        /// No payload, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch( Exception ) {
                throw;
            }
        }
        /// <summary>
        /// Reads no bytes and reports Ok.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                Parsed = ParsedStatus.Ok;
            } catch( Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    [Request]
    [Description("Stop the data output")]
    public class StopTracking_Request : DeviceRequest<StopTracking_Request> {
        /// <summary>
        /// Request id 4. TurnToComplete_Event uses the same number as an event id.
        /// </summary>
        public const Byte Id = (Byte) 4;
        
        public StopTracking_Request():base() {
        }
        #region Properties

        /// <summary>
        /// The getters are declared in a different order here, but return the same kinds of values
        /// as in the other classes.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }
        [Browsable(false)]
        public override Byte Func_Id {
            get { return (Byte) 4; }
        }
        [Browsable(false)]
        public override String Func_Name {
            get { return "StopTracking"; }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId {
            get { return (Byte) 48; }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get { return 0; }
        }
        #endregion
        /// <summary>
        /// No payload, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch( Exception ) {
                throw;
            }
        }
        /// <summary>
        /// Reads no bytes; the request has no fields to fill.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                Parsed = ParsedStatus.Ok;
            } catch( Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    [Response]
    [Description("Stop the data output")]
    public class StopTracking_Response : DeviceResponse<StopTracking_Response> {
        /// <summary>
        /// Response id 4, matching StopTracking_Request.
        /// </summary>
        public const Byte Id = (Byte) 4;
        
        public StopTracking_Response():base() {
        }
        #region Properties

        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }
        [Browsable(false)]
        public override Byte Func_Id {
            get { return (Byte) 4; }
        }
        [Browsable(false)]
        public override String Func_Name {
            get { return "StopTracking"; }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId {
            get { return (Byte) 48; }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get { return 0; }
        }
        #endregion
        /// <summary>
        /// No payload is written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch( Exception ) {
                throw;
            }
        }
        /// <summary>
        /// Reads nothing and marks the response Ok.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                Parsed = ParsedStatus.Ok;
            } catch( Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    [Request]
    [Description("Turn tilt compensation of angles on or off")]
    public class SetTiltCompensation_Request : DeviceRequest<SetTiltCompensation_Request> {
        /// <summary>
        /// Request id 6. InstrumentStatus_Event uses the same number as an event id.
        /// </summary>
        public const Byte Id = (Byte) 6;
        /// <summary>
        /// Starts as the State whose numeric value is 0.
        /// </summary>
        private State state = 0;
        public SetTiltCompensation_Request():base() {
        }
        public SetTiltCompensation_Request(State state):base() {
            this.state = state;
        }

        #region Properties
        [Description("Turn compensator on or off")]
        public State State {
            get { return state; }
            set { state = value; }
        }

        [Browsable(false)]
        public override Byte Func_Id {
            get { return (Byte) 6; }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }
        [Browsable(false)]
        public override String Func_Name {
            get { return "SetTiltCompensation"; }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId {
            get { return (Byte) 48; }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get { return 0; }
        }
        #endregion
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // The only field on the wire is the State enum.
                CalrivoSerializeRoot.WriteEnum<State>(state, writer);
            } catch( Exception ) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                // ReadEnum's result is cast back to State and stored before the request is marked
                // Ok.
                state = (State)CalrivoSerializeRoot.ReadEnum<State>(reader);
                Parsed = ParsedStatus.Ok;
            } catch( Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    [Response]
    [Description("Turn tilt compensation of angles on or off")]
    public class SetTiltCompensation_Response : DeviceResponse<SetTiltCompensation_Response> {
        /// <summary>
        /// Response id 6, matching SetTiltCompensation_Request.
        /// </summary>
        public const Byte Id = (Byte) 6;
        
        public SetTiltCompensation_Response():base() {
        }
        #region Properties

        [Browsable(false)]
        public override Byte Func_Id {
            get { return (Byte) 6; }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }
        [Browsable(false)]
        public override String Func_Name {
            get { return "SetTiltCompensation"; }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId {
            get { return (Byte) 48; }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get { return 0; }
        }
        #endregion
        /// <summary>
        /// No payload, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch( Exception ) {
                throw;
            }
        }
        /// <summary>
        /// Reads no bytes and reports Ok.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                Parsed = ParsedStatus.Ok;
            } catch( Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    [Request]
    [Description("The instrument turns to the requested position, when done TurnToComplete event is emitted")]
    public class TurnTo_Request : DeviceRequest<TurnTo_Request> {
        /// <summary>
        /// Request id 8. TiltCalibrationComplete_Event uses the same number as an event id.
        /// </summary>
        public const Byte Id = (Byte) 8;
        /// <summary>
        /// All three TD64 fields start default-constructed, so a request made with the
        /// parameterless constructor can be serialized at once.
        /// </summary>
        private TD64 accuracy = new TD64();
        private TD64 hAngle = new TD64();
        private TD64 vAngle = new TD64();
        public TurnTo_Request():base() {
        }
        /// <summary>
        /// The parameter order is accuracy, horizontal, vertical, which is also the wire order.
        /// </summary>
        public TurnTo_Request(TD64 accuracy, TD64 hAngle, TD64 vAngle):base() {
            this.accuracy = accuracy;
            this.hAngle = hAngle;
            this.vAngle = vAngle;
        }

        #region Properties
        /// <summary>
        /// Values are in radians: 90 degrees is π/2, about 1.5708, and an accuracy of 0.0001 rad is
        /// about 0.0057 degrees.
        /// </summary>
        [Description("Accuracy is expressed in Radians")]
        public TD64 Accuracy {
            get { return accuracy; }
            set { accuracy = value; }
        }
        [Description("Horizontal angle expressed in Radians")]
        public TD64 HAngle {
            get { return hAngle; }
            set { hAngle = value; }
        }
        [Description("Vertical angle expressed in Radians")]
        public TD64 VAngle {
            get { return vAngle; }
            set { vAngle = value; }
        }

        [Browsable(false)]
        public override Byte Func_Id {
            get { return (Byte) 8; }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get { return false; }
        }
        [Browsable(false)]
        public override String Func_Name {
            get { return "TurnTo"; }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId {
            get { return (Byte) 48; }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get { return 0; }
        }
        #endregion
        public override void ToBinaryStream(BinaryWriter writer) {
            // Writes accuracy, horizontal angle and vertical angle in that order, each through
            // DeviceValueType's ToBinaryStream.
            try {
                ((DeviceValueType)accuracy).ToBinaryStream(writer);
                ((DeviceValueType)hAngle).ToBinaryStream(writer);
                ((DeviceValueType)vAngle).ToBinaryStream(writer);
            } catch( Exception ) {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                // The three UnPack calls must follow the write order. Otherwise the accuracy would
                // land in an angle field or the two angles would swap.
                Globals.UnPack(reader, out accuracy);
                Globals.UnPack(reader, out hAngle);
                Globals.UnPack(reader, out vAngle);
                Parsed = ParsedStatus.Ok;
            } catch( Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
}
