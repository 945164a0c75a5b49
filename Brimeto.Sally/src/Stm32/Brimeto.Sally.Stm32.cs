/*
 * Defines the message classes for one device interface, number 19 in every class. There is one
 * event the device sends, plus request and response pairs for setting the event rate, resetting,
 * deleting the active flash area, starting a flash read/write session and clearing flash sectors,
 * and a write-flash request. Each class reports its identity through Func_Id, Func_Name and
 * Func_InterfaceId. Each class converts its fields to and from a binary stream in one fixed field
 * order. ToBinaryStream and ParseBinaryStream must list the fields in exactly the same order.
 * ParseBinaryStream records success or failure in the inherited Parsed status before returning or
 * rethrowing.
 */
namespace Brimeto.Sally.Stm32 {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Runtime.CompilerServices;
    using Brimeto.Sally;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    /// <summary>
    /// Device-to-host event that carries a snapshot of the device's runtime counters. It has no
    /// paired request or response class; SetRuntimeDataEventRate_Request controls how often it
    /// arrives.
    /// </summary>
    [DeviceEvent()]
    public class RuntimeDataEvent_Event : DeviceEventFromServer<RuntimeDataEvent_Event> {

        /// <summary>
        /// Shares the value 1 with the SetRuntimeDataEventRate pair. Id alone therefore cannot tell
        /// them apart: the interface number and the event, request or response base class are also
        /// needed.
        /// </summary>
        public const byte Id = 1;

        /// <summary>
        /// The fields are declared in wire order. Reordering them is harmless on its own, but both
        /// the serializer and the parser below follow the same sequence and must be changed
        /// together.
        /// </summary>
        private TU32 msp;

        private TU32 psp;

        private TU32 heapSize;

        private TU32 heapCurrentAllocatedSize;

        private TU32 heapMaxAllocatedSize;

        private TU32 heapCurrentAllocatedCnt;

        private TU32 heapMaxAllocatedCnt;

        private TU32 simpleMsgCurrentCnt;

        private TU32 simpleMsgMaxCnt;

        private TU32 stdMsgCurrentCnt;

        private TU32 stdMsgMaxCnt;

        /// <summary>
        /// The only field of type TD32 rather than TU32. Its reader call further down uses
        /// UnPack&lt;TD32&gt;, and it sits twelfth in the wire sequence, between stdMsgMaxCnt and
        /// timersCurrentCnt.
        /// </summary>
        private TD32 idleRate;

        private TU32 timersCurrentCnt;

        private TU32 timersMaxCnt;

        /// <summary>
        /// Gives every field a freshly constructed value, so a new event can be serialized, or
        /// shown in a property grid, before any value is assigned or parsed.
        /// </summary>
        public RuntimeDataEvent_Event() {
            this.msp = new TU32();
            this.psp = new TU32();
            this.heapSize = new TU32();
            this.heapCurrentAllocatedSize = new TU32();
            this.heapMaxAllocatedSize = new TU32();
            this.heapCurrentAllocatedCnt = new TU32();
            this.heapMaxAllocatedCnt = new TU32();
            this.simpleMsgCurrentCnt = new TU32();
            this.simpleMsgMaxCnt = new TU32();
            this.stdMsgCurrentCnt = new TU32();
            this.stdMsgMaxCnt = new TU32();
            this.idleRate = new TD32();
            this.timersCurrentCnt = new TU32();
            this.timersMaxCnt = new TU32();
        }

        /// <summary>
        /// The parameters follow the same order as the wire layout. The values are stored as
        /// passed, with no validation or range checks.
        /// </summary>
        public RuntimeDataEvent_Event(TU32 msp, TU32 psp, TU32 heapSize, TU32 heapCurrentAllocatedSize, TU32 heapMaxAllocatedSize, TU32 heapCurrentAllocatedCnt, TU32 heapMaxAllocatedCnt, TU32 simpleMsgCurrentCnt, TU32 simpleMsgMaxCnt, TU32 stdMsgCurrentCnt, TU32 stdMsgMaxCnt, TD32 idleRate, TU32 timersCurrentCnt, TU32 timersMaxCnt) {
            this.msp = msp;
            this.psp = psp;
            this.heapSize = heapSize;
            this.heapCurrentAllocatedSize = heapCurrentAllocatedSize;
            this.heapMaxAllocatedSize = heapMaxAllocatedSize;
            this.heapCurrentAllocatedCnt = heapCurrentAllocatedCnt;
            this.heapMaxAllocatedCnt = heapMaxAllocatedCnt;
            this.simpleMsgCurrentCnt = simpleMsgCurrentCnt;
            this.simpleMsgMaxCnt = simpleMsgMaxCnt;
            this.stdMsgCurrentCnt = stdMsgCurrentCnt;
            this.stdMsgMaxCnt = stdMsgMaxCnt;
            this.idleRate = idleRate;
            this.timersCurrentCnt = timersCurrentCnt;
            this.timersMaxCnt = timersMaxCnt;
        }

        /// <summary>
        /// The Description attribute with a null text leaves these properties without help text in
        /// designers that read System.ComponentModel attributes. The getters and setters only read
        /// and write the backing fields.
        /// </summary>
        [global::System.ComponentModel.Description(null)]
        public TU32 Msp {
            get {
                return this.msp;
            }
            set {
                this.msp = value;
            }
        }

        [global::System.ComponentModel.Description(null)]
        public TU32 Psp {
            get {
                return this.psp;
            }
            set {
                this.psp = value;
            }
        }

        [global::System.ComponentModel.Description(null)]
        public TU32 HeapSize {
            get {
                return this.heapSize;
            }
            set {
                this.heapSize = value;
            }
        }

        [global::System.ComponentModel.Description(null)]
        public TU32 HeapCurrentAllocatedSize {
            get {
                return this.heapCurrentAllocatedSize;
            }
            set {
                this.heapCurrentAllocatedSize = value;
            }
        }

        [global::System.ComponentModel.Description(null)]
        public TU32 HeapMaxAllocatedSize {
            get {
                return this.heapMaxAllocatedSize;
            }
            set {
                this.heapMaxAllocatedSize = value;
            }
        }

        [global::System.ComponentModel.Description(null)]
        public TU32 HeapCurrentAllocatedCnt {
            get {
                return this.heapCurrentAllocatedCnt;
            }
            set {
                this.heapCurrentAllocatedCnt = value;
            }
        }

        [global::System.ComponentModel.Description(null)]
        public TU32 HeapMaxAllocatedCnt {
            get {
                return this.heapMaxAllocatedCnt;
            }
            set {
                this.heapMaxAllocatedCnt = value;
            }
        }

        [global::System.ComponentModel.Description(null)]
        public TU32 SimpleMsgCurrentCnt {
            get {
                return this.simpleMsgCurrentCnt;
            }
            set {
                this.simpleMsgCurrentCnt = value;
            }
        }

        [global::System.ComponentModel.Description(null)]
        public TU32 SimpleMsgMaxCnt {
            get {
                return this.simpleMsgMaxCnt;
            }
            set {
                this.simpleMsgMaxCnt = value;
            }
        }

        [global::System.ComponentModel.Description(null)]
        public TU32 StdMsgCurrentCnt {
            get {
                return this.stdMsgCurrentCnt;
            }
            set {
                this.stdMsgCurrentCnt = value;
            }
        }

        [global::System.ComponentModel.Description(null)]
        public TU32 StdMsgMaxCnt {
            get {
                return this.stdMsgMaxCnt;
            }
            set {
                this.stdMsgMaxCnt = value;
            }
        }

        [global::System.ComponentModel.Description(null)]
        public TD32 IdleRate {
            get {
                return this.idleRate;
            }
            set {
                this.idleRate = value;
            }
        }

        [global::System.ComponentModel.Description(null)]
        public TU32 TimersCurrentCnt {
            get {
                return this.timersCurrentCnt;
            }
            set {
                this.timersCurrentCnt = value;
            }
        }

        [global::System.ComponentModel.Description(null)]
        public TU32 TimersMaxCnt {
            get {
                return this.timersMaxCnt;
            }
            set {
                this.timersMaxCnt = value;
            }
        }

        /// <summary>
        /// Browsable(false) hides the routing properties from property grids. Their values come
        /// from constants, so they cannot be edited anyway.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return RuntimeDataEvent_Event.Id;
            }
        }

        /// <summary>
        /// DefaultValue(false) matches the constant it returns, so designers treat this property as
        /// sitting at its default.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        /// <summary>
        /// A fixed name that is repeated, not derived from the class name. Changing it does not
        /// change the class name, and changing the class name does not change it.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "RuntimeDataEvent";
            }
        }

        /// <summary>
        /// Every class in this namespace returns the same interface number. Together with Func_Id
        /// and the message kind, it identifies which class handles a frame.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 19;
            }
        }

        /// <summary>
        /// Writes the fourteen fields one after another, with no length prefix or separator of its
        /// own, in the order ParseBinaryStream reads them back.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                this.msp.ToBinaryStream(writer);
                this.psp.ToBinaryStream(writer);
                this.heapSize.ToBinaryStream(writer);
                this.heapCurrentAllocatedSize.ToBinaryStream(writer);
                this.heapMaxAllocatedSize.ToBinaryStream(writer);
                this.heapCurrentAllocatedCnt.ToBinaryStream(writer);
                this.heapMaxAllocatedCnt.ToBinaryStream(writer);
                this.simpleMsgCurrentCnt.ToBinaryStream(writer);
                this.simpleMsgMaxCnt.ToBinaryStream(writer);
                this.stdMsgCurrentCnt.ToBinaryStream(writer);
                this.stdMsgMaxCnt.ToBinaryStream(writer);
                this.idleRate.ToBinaryStream(writer);
                this.timersCurrentCnt.ToBinaryStream(writer);
                this.timersMaxCnt.ToBinaryStream(writer);
            } catch (System.Exception ) {
                
                // Rethrows with a bare throw, which keeps the original stack trace. Serialization
                // errors reach the caller unchanged, and Parsed is not touched on the write path.
                throw; 
            } 
            
        }

        /// <summary>
        /// Reads the fields in the same order ToBinaryStream wrote them. Each UnPack call writes
        /// straight into its field through the out argument, so fields read before a failure keep
        /// their new values.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                Globals.UnPack<TU32>(reader, out this.msp);
                Globals.UnPack<TU32>(reader, out this.psp);
                Globals.UnPack<TU32>(reader, out this.heapSize);
                Globals.UnPack<TU32>(reader, out this.heapCurrentAllocatedSize);
                Globals.UnPack<TU32>(reader, out this.heapMaxAllocatedSize);
                Globals.UnPack<TU32>(reader, out this.heapCurrentAllocatedCnt);
                Globals.UnPack<TU32>(reader, out this.heapMaxAllocatedCnt);
                Globals.UnPack<TU32>(reader, out this.simpleMsgCurrentCnt);
                Globals.UnPack<TU32>(reader, out this.simpleMsgMaxCnt);
                Globals.UnPack<TU32>(reader, out this.stdMsgCurrentCnt);
                Globals.UnPack<TU32>(reader, out this.stdMsgMaxCnt);
                // The type argument must match the field's declared type. Reading this position as
                // TU32 would not compile because of the out parameter's type.
                Globals.UnPack<TD32>(reader, out this.idleRate);
                Globals.UnPack<TU32>(reader, out this.timersCurrentCnt);
                Globals.UnPack<TU32>(reader, out this.timersMaxCnt);
                // Set only after all fourteen reads succeed. A caller that sees ParseComplete can
                // rely on every field having been read from this stream.
                base.Parsed = ParsedStatus.ParseComplete;
            } catch (System.Exception ) {
                
                // Marks the object as failed before the exception propagates. Code that catches
                // the exception, or inspects the object later, can see that the field values may
                // be a mix of old and new data.
                base.Parsed = ParsedStatus.ParseError;
                throw; 
            } 
            
        }
    }
    /// <summary>
    /// Starts the RuntimeDataEvent output at the specified interval (ms). 0 = off.
    /// </summary>
    [RequestAttribute()]
    [global::System.ComponentModel.Description("Starts the RuntimeDataEvent output at the specified interval (ms). 0 = off.")]
    public class SetRuntimeDataEventRate_Request : DeviceRequest<SetRuntimeDataEventRate_Request> {

        /// <summary>
        /// Uses the same number as the runtime data event. The request, the event and the matching
        /// response are told apart by their base classes, not by this value.
        /// </summary>
        public const byte Id = 1;

        /// <summary>
        /// A 16-bit unsigned period, the only payload of this request. No minimum or maximum is
        /// enforced here, and zero is passed through like any other value.
        /// </summary>
        private TU16 period;

        public SetRuntimeDataEventRate_Request() {
            this.period = new TU16();
        }

        /// <summary>
        /// Stores the given period without checking it. A zero period is accepted and serialized
        /// like any other value.
        /// </summary>
        public SetRuntimeDataEventRate_Request(TU16 period) {
            this.period = period;
        }

        [global::System.ComponentModel.Description("The period of the data event (ms).")]
        public TU16 Period {
            get {
                return this.period;
            }
            set {
                this.period = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return SetRuntimeDataEventRate_Request.Id;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "SetRuntimeDataEventRate";
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 19;
            }
        }

        /// <summary>
        /// Returns zero for this request. Among the classes shown, only the ClearFlashSectors pair
        /// overrides the default timeout with a non-zero value.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return ((TU16)(0));
            }
        }

        /// <summary>
        /// The payload is just the period, so the wire form of this request is exactly one TU16
        /// value.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                this.period.ToBinaryStream(writer);
            } catch (System.Exception ) {
                
                throw; 
            } 
            
        }

        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                // Reads the single period value. If the reader runs short, the catch block marks
                // the request as failed.
                Globals.UnPack<TU16>(reader, out this.period);
                base.Parsed = ParsedStatus.ParseComplete;
            } catch (System.Exception ) {
                
                base.Parsed = ParsedStatus.ParseError;
                throw; 
            } 
            
        }
    }
    /// <summary>
    /// Starts the RuntimeDataEvent output at the specified interval (ms). 0 = off.
    /// </summary>
    [ResponseAttribute()]
    [global::System.ComponentModel.Description("Starts the RuntimeDataEvent output at the specified interval (ms). 0 = off.")]
    public class SetRuntimeDataEventRate_Response : DeviceResponse<SetRuntimeDataEventRate_Response> {

        /// <summary>
        /// Matches the request's Id and Func_Name, which is how a reply is paired with its request.
        /// </summary>
        public const byte Id = 1;

        /// <summary>
        /// The response has no fields: its arrival is the whole acknowledgement.
        /// </summary>
        public SetRuntimeDataEventRate_Response() {
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return SetRuntimeDataEventRate_Response.Id;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "SetRuntimeDataEventRate";
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 19;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return ((TU16)(0));
            }
        }

        /// <summary>
        /// The try block is empty, so no payload bytes are written and the response's binary form
        /// is empty.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch (System.Exception ) {
                
                throw; 
            } 
            
        }

        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                // Nothing is consumed from the reader, so parsing always succeeds and marks the
                // response complete, whatever the reader holds.
                base.Parsed = ParsedStatus.ParseComplete;
            } catch (System.Exception ) {
                
                base.Parsed = ParsedStatus.ParseError;
                throw; 
            } 
            
        }
    }
    /// <summary>
    /// This function will reset the MCU after sending the reply.
    /// </summary>
    [RequestAttribute()]
    [global::System.ComponentModel.Description("This function will reset the MCU after sending the reply.")]
    public class Reset_Request : DeviceRequest<Reset_Request> {

        /// <summary>
        /// Id 2 in interface 19. Like every pair in this namespace, the request and response share
        /// this number.
        /// </summary>
        public const byte Id = 2;

        public Reset_Request() {
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return Reset_Request.Id;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "Reset";
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 19;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return ((TU16)(0));
            }
        }

        /// <summary>
        /// The reset request carries no parameters, so serialization writes nothing.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch (System.Exception ) {
                
                throw; 
            } 
            
        }

        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                // There are no fields to read, so the request is marked complete at once.
                base.Parsed = ParsedStatus.ParseComplete;
            } catch (System.Exception ) {
                
                base.Parsed = ParsedStatus.ParseError;
                throw; 
            } 
            
        }
    }
    /// <summary>
    /// This function will reset the MCU after sending the reply.
    /// </summary>
    [ResponseAttribute()]
    [global::System.ComponentModel.Description("This function will reset the MCU after sending the reply.")]
    public class Reset_Response : DeviceResponse<Reset_Response> {

        /// <summary>
        /// Shares Id 2 and the "Reset" name with the request so that the two can be matched.
        /// </summary>
        public const byte Id = 2;

        public Reset_Response() {
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                // Returns the same fixed false value as every other class here, so none of these
                // messages is flagged as internal.
                return false;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return Reset_Response.Id;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "Reset";
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 19;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return ((TU16)(0));
            }
        }

        /// <summary>
        /// The response is empty on the wire, just like its request.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch (System.Exception ) {
                
                throw; 
            } 
            
        }

        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                // Marks the response complete without reading anything, so an empty stream is
                // enough.
                base.Parsed = ParsedStatus.ParseComplete;
            } catch (System.Exception ) {
                
                base.Parsed = ParsedStatus.ParseError;
                throw; 
            } 
            
        }
    }
    /// <summary>
    /// This request will delete currently active flash sectors of the receiver, (flashloader or application). Then the device will reset.
    /// </summary>
    [global::System.ComponentModel.Description("This request will delete currently active flash sectors of the receiver, (flashloader or application). Then the device will reset.")]
    [RequestAttribute()]
    public class DeleteActiveFlashAreaAndReset_Request : DeviceRequest<DeleteActiveFlashAreaAndReset_Request> {

        /// <summary>
        /// Id 3. This message takes no parameters: which area gets deleted is decided on the
        /// receiving side, not by a field in this request.
        /// </summary>
        public const byte Id = 3;

        public DeleteActiveFlashAreaAndReset_Request() {
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                // Returns the class constant, so the routing value and the Id constant cannot
                // drift apart.
                return DeleteActiveFlashAreaAndReset_Request.Id;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "DeleteActiveFlashAreaAndReset";
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 19;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return ((TU16)(0));
            }
        }

        /// <summary>
        /// Nothing is serialized; the request consists only of its identity.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch (System.Exception ) {
                
                throw; 
            } 
            
        }

        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                // Parsing marks success without consuming input.
                base.Parsed = ParsedStatus.ParseComplete;
            } catch (System.Exception ) {
                
                base.Parsed = ParsedStatus.ParseError;
                throw; 
            } 
            
        }
    }
    /// <summary>
    /// This request will delete currently active flash sectors of the receiver, (flashloader or application). Then the device will reset.
    /// </summary>
    [global::System.ComponentModel.Description("This request will delete currently active flash sectors of the receiver, (flashloader or application). Then the device will reset.")]
    [ResponseAttribute()]
    public class DeleteActiveFlashAreaAndReset_Response : DeviceResponse<DeleteActiveFlashAreaAndReset_Response> {

        /// <summary>
        /// Shares Id 3 with the request it answers.
        /// </summary>
        public const byte Id = 3;

        public DeleteActiveFlashAreaAndReset_Response() {
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return DeleteActiveFlashAreaAndReset_Response.Id;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "DeleteActiveFlashAreaAndReset";
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 19;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return ((TU16)(0));
            }
        }

        /// <summary>
        /// Like the other parameterless replies, this writes no bytes.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch (System.Exception ) {
                
                throw; 
            } 
            
        }

        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                // Completes immediately because there is no payload.
                base.Parsed = ParsedStatus.ParseComplete;
            } catch (System.Exception ) {
                
                base.Parsed = ParsedStatus.ParseError;
                throw; 
            } 
            
        }
    }
    /// <summary>
    /// Starts a new flash read/write session.
    /// </summary>
    [RequestAttribute()]
    [global::System.ComponentModel.Description("Starts a new flash read/write session.")]
    public class StartFlashRw_Request : DeviceRequest<StartFlashRw_Request> {

        /// <summary>
        /// Id 4. This request opens a flash read/write session, which the later clear and write
        /// requests act on.
        /// </summary>
        public const byte Id = 4;

        /// <summary>
        /// The flash area enum is written and read through CalrivoSerializeRoot rather than through a
        /// ToBinaryStream method of its own.
        /// </summary>
        private Brimeto.Sally.Stm32.Stm32FlashArea flashArea;

        /// <summary>
        /// Carries the direction as a TBool, where true selects write and false selects read,
        /// following the property's description.
        /// </summary>
        private TBool direction;

        /// <summary>
        /// A new request defaults to the BootLoader area and a freshly constructed TBool. A caller
        /// that does not set FlashArea will target BootLoader.
        /// </summary>
        public StartFlashRw_Request() {
            this.flashArea = Brimeto.Sally.Stm32.Stm32FlashArea.BootLoader;
            this.direction = new TBool();
        }

        /// <summary>
        /// Stores the area and direction as given. The enum value is not checked against the
        /// defined members here.
        /// </summary>
        public StartFlashRw_Request(Brimeto.Sally.Stm32.Stm32FlashArea flashArea, TBool direction) {
            this.flashArea = flashArea;
            this.direction = direction;
        }

        [global::System.ComponentModel.Description("Select the area to be read or written.")]
        public Brimeto.Sally.Stm32.Stm32FlashArea FlashArea {
            get {
                return this.flashArea;
            }
            set {
                this.flashArea = value;
            }
        }

        [global::System.ComponentModel.Description("Set the direction for the operation, true for write, false for read.")]
        public TBool Direction {
            get {
                return this.direction;
            }
            set {
                this.direction = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return StartFlashRw_Request.Id;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "StartFlashRw";
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 19;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return ((TU16)(0));
            }
        }

        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // The area goes first and the direction second. ParseBinaryStream reads them in
                // that same order.
                CalrivoSerializeRoot.WriteEnum<Brimeto.Sally.Stm32.Stm32FlashArea>(this.flashArea, writer);
                this.direction.ToBinaryStream(writer);
            } catch (System.Exception ) {
                
                throw; 
            } 
            
        }

        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                // ReadEnum's result is cast to the enum type, and this assignment happens before
                // the direction is read. If the direction read fails, flashArea already holds the
                // new value.
                this.flashArea = (Brimeto.Sally.Stm32.Stm32FlashArea)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.Stm32.Stm32FlashArea>(reader);
                // Reads the direction through the same generic UnPack helper the numeric fields
                // use.
                Globals.UnPack<TBool>(reader, out this.direction);
                // Marks completion only once both the area and the direction have been read.
                base.Parsed = ParsedStatus.ParseComplete;
            } catch (System.Exception ) {
                
                base.Parsed = ParsedStatus.ParseError;
                throw; 
            } 
            
        }
    }
    /// <summary>
    /// Starts a new flash read/write session.
    /// </summary>
    [global::System.ComponentModel.Description("Starts a new flash read/write session.")]
    [ResponseAttribute()]
    public class StartFlashRw_Response : DeviceResponse<StartFlashRw_Response> {

        /// <summary>
        /// Shares Id 4 with StartFlashRw_Request, so a reply is matched to the session request by
        /// this number and the name "StartFlashRw".
        /// </summary>
        public const byte Id = 4;

        /// <summary>
        /// Returned by the device in reply to StartFlashRw_Request. The value is stored as
        /// received, with no check against other fields.
        /// </summary>
        private TU32 maxPacketSizeRw;

        /// <summary>
        /// According to its description, this is the total number of bytes that may be read or
        /// written in the selected area. It is stored here as received.
        /// </summary>
        private TU32 maxSizeRw;

        public StartFlashRw_Response() {
            this.maxPacketSizeRw = new TU32();
            this.maxSizeRw = new TU32();
        }

        /// <summary>
        /// Takes the two limits in wire order: packet size first, then total size.
        /// </summary>
        public StartFlashRw_Response(TU32 maxPacketSizeRw, TU32 maxSizeRw) {
            this.maxPacketSizeRw = maxPacketSizeRw;
            this.maxSizeRw = maxSizeRw;
        }

        [global::System.ComponentModel.Description("The maximum")]
        public TU32 MaxPacketSizeRw {
            get {
                return this.maxPacketSizeRw;
            }
            set {
                this.maxPacketSizeRw = value;
            }
        }

        [global::System.ComponentModel.Description("The maximum number of bytes that will be read or written at this flash area.")]
        public TU32 MaxSizeRw {
            get {
                return this.maxSizeRw;
            }
            set {
                this.maxSizeRw = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return StartFlashRw_Response.Id;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "StartFlashRw";
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 19;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return ((TU16)(0));
            }
        }

        /// <summary>
        /// Serializes the packet-size limit before the total-size limit, the same sequence
        /// ParseBinaryStream expects.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                this.maxPacketSizeRw.ToBinaryStream(writer);
                this.maxSizeRw.ToBinaryStream(writer);
            } catch (System.Exception ) {
                
                throw; 
            } 
            
        }

        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                // Reads the two limits in the order they were written. Swapping these lines would
                // silently swap the two values.
                Globals.UnPack<TU32>(reader, out this.maxPacketSizeRw);
                Globals.UnPack<TU32>(reader, out this.maxSizeRw);
                base.Parsed = ParsedStatus.ParseComplete;
            } catch (System.Exception ) {
                
                base.Parsed = ParsedStatus.ParseError;
                throw; 
            } 
            
        }
    }
    /// <summary>
    /// This request will erase all sectors of the currently selected Flasharea.
    /// </summary>
    [global::System.ComponentModel.Description("This request will erase all sectors of the currently selected Flasharea.")]
    [RequestAttribute()]
    public class ClearFlashSectors_Request : DeviceRequest<ClearFlashSectors_Request> {

        /// <summary>
        /// Id 5. According to its description, this erases the area chosen by the current session,
        /// so StartFlashRw_Request is expected to come first.
        /// </summary>
        public const byte Id = 5;

        public ClearFlashSectors_Request() {
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return ClearFlashSectors_Request.Id;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "ClearFlashSectors";
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 19;
            }
        }

        /// <summary>
        /// The only non-zero DefaultTimeOut among these classes, set to 10000 on both the request
        /// and the response.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return ((TU16)(10000));
            }
        }

        /// <summary>
        /// Sends no parameters. The area to erase is not repeated in this request.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch (System.Exception ) {
                
                throw; 
            } 
            
        }

        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                // Parsing consumes nothing and always marks the request complete.
                base.Parsed = ParsedStatus.ParseComplete;
            } catch (System.Exception ) {
                
                base.Parsed = ParsedStatus.ParseError;
                throw; 
            } 
            
        }
    }
    /// <summary>
    /// This request will erase all sectors of the currently selected Flasharea.
    /// </summary>
    [global::System.ComponentModel.Description("This request will erase all sectors of the currently selected Flasharea.")]
    [ResponseAttribute()]
    public class ClearFlashSectors_Response : DeviceResponse<ClearFlashSectors_Response> {

        /// <summary>
        /// Shares Id 5 and the "ClearFlashSectors" name with its request.
        /// </summary>
        public const byte Id = 5;

        public ClearFlashSectors_Response() {
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return ClearFlashSectors_Response.Id;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "ClearFlashSectors";
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 19;
            }
        }

        /// <summary>
        /// Repeats the request's 10000 value, so both halves of the pair report the same default
        /// timeout.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return ((TU16)(10000));
            }
        }

        /// <summary>
        /// The response is empty on the wire.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
            } catch (System.Exception ) {
                
                throw; 
            } 
            
        }

        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                // Completes without reading, as there is no payload.
                base.Parsed = ParsedStatus.ParseComplete;
            } catch (System.Exception ) {
                
                base.Parsed = ParsedStatus.ParseError;
                throw; 
            } 
            
        }
    }
    /// <summary>
    /// Id 6. This request carries one data packet together with the address it targets and a
    /// checksum. It has no description attribute, unlike the other request classes here.
    /// </summary>
    [RequestAttribute()]
    public class WriteFlash_Request : DeviceRequest<WriteFlash_Request> {

        public const byte Id = 6;

        /// <summary>
        /// The packet bytes, held in a TBlob. How the blob records its own length on the wire is
        /// left to TBlob's own ToBinaryStream and UnPack.
        /// </summary>
        private TBlob data;

        /// <summary>
        /// The start address for this packet. Nothing here compares it with the size limits
        /// returned by StartFlashRw_Response.
        /// </summary>
        private TU32 baseAddress;

        /// <summary>
        /// A checksum over the data, set by the caller. This class neither computes nor verifies
        /// it, so the caller must keep it in step with Data.
        /// </summary>
        private TU32 csum;

        /// <summary>
        /// Creates an empty blob and freshly constructed address and checksum values, so the
        /// request can be serialized before any field is set.
        /// </summary>
        public WriteFlash_Request() {
            this.data = new TBlob();
            this.baseAddress = new TU32();
            this.csum = new TU32();
        }

        /// <summary>
        /// Stores the three values as passed. Changing Data afterwards without updating Csum leaves
        /// the two out of step.
        /// </summary>
        public WriteFlash_Request(TBlob data, TU32 baseAddress, TU32 csum) {
            this.data = data;
            this.baseAddress = baseAddress;
            this.csum = csum;
        }

        [global::System.ComponentModel.Description("A packet of bytes to be written at address BaseAddress.")]
        public TBlob Data {
            get {
                return this.data;
            }
            set {
                this.data = value;
            }
        }

        [global::System.ComponentModel.Description("The base address of the write operation.")]
        public TU32 BaseAddress {
            get {
                return this.baseAddress;
            }
            set {
                this.baseAddress = value;
            }
        }

        [global::System.ComponentModel.Description("The checksum of the Data sent.")]
        public TU32 Csum {
            get {
                return this.csum;
            }
            set {
                this.csum = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_Id {
            get {
                return WriteFlash_Request.Id;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override string Func_Name {
            get {
                return "WriteFlash";
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 19;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return ((TU16)(0));
            }
        }

        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // The data comes first, then the address, then the checksum. The receiver must
                // read the variable-length blob before it can reach the two fixed fields behind
                // it.
                this.data.ToBinaryStream(writer);
                this.baseAddress.ToBinaryStream(writer);
                this.csum.ToBinaryStream(writer);
            } catch (System.Exception ) {
                
                throw; 
            } 
            
        }

        public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
            try {
                // The blob is unpacked first, matching the write order. A misread blob length
                // shifts where the address and checksum are read from.
                Globals.UnPack<TBlob>(reader, out this.data);
                Globals.UnPack<TU32>(reader, out this.baseAddress);
                Globals.UnPack<TU32>(reader, out this.csum);
                // Marks completion only after the data, address and checksum have all been read.
                base.Parsed = ParsedStatus.ParseComplete;
            } catch (System.Exception ) {
                
                base.Parsed = ParsedStatus.ParseError;
                throw; 
            } 
            
        }
    }
}
