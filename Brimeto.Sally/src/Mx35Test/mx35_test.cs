/*
 * Defines request and response messages for interface 47 that a device supervisor layer sends and
 * receives as binary payloads. Each class reports its identity through overridden properties and
 * moves its payload with a matched pair of stream methods. ToBinaryStream writes the fields in a
 * fixed order, and ParseBinaryStream reads them back in that same order through Globals.UnPack, so
 * the two methods of a class must always be changed together. A request and its response share one
 * Id byte and one Func_Name string; for example, UnregFunction uses 0x0D on both sides. Messages
 * with no fields write nothing and parse by only marking Parsed as Success. A parse failure sets
 * Parsed to Fail before rethrowing, so callers get both the status and the original exception.
 */
using System;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.Supervisor;

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Response to RegFunction with an empty payload: the message carries only its identity, so its
    /// arrival is the whole reply and there is nothing to read or write.
    /// </summary>
    [ResponseAttribute]
    public class RegFunction_Response : DeviceResponse<RegFunction_Response>
    {
        /// <summary>
        /// Because Id is a const, its value 0x0C is compiled into any code that reads
        /// RegFunction_Response.Id directly; Func_Id returns the same value at run time.
        /// </summary>
        public const byte Id = 0x0C;

        /// <summary>
        /// No setup is needed because the class holds no payload fields.
        /// </summary>
        public RegFunction_Response()
        {
        }

        #region Functions

        #endregion

        #region Device Parsed Status

        /// <summary>
        /// DefaultValue(false) matches what the getter returns, so designers and serializers that
        /// compare against DefaultValue treat the reported false as unchanged.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        #endregion Device Parsed Status

        #region Attributes

        /// <summary>
        /// Browsable(false) keeps the fixed identity properties out of property-grid views, leaving
        /// only payload properties visible there.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "RegFunction"; } }
        /// <summary>
        /// Every class here returns 47, so within this set only Func_Id and the request or response
        /// role tell the messages apart.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }
        /// <summary>
        /// The literal 0 is converted to TU16 on each read; every message here returns this same
        /// value.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion Attributes

        #region Methods

        /// <summary>
        /// Writes nothing, so this method adds zero payload bytes to the writer.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The try block with a bare throw leaves any writer exception unchanged; throw without
            // an operand keeps the original stack trace.
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads nothing, so the reader's position is left exactly where the caller put it.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // Parsed becomes Success only after every read in the try block has finished; with no
            // reads here, success follows at once.
            try
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Fail;

                // Rethrowing after setting Fail lets the caller catch the exception while anything
                // that checks Parsed still sees the failure.
                throw;
            }
        }
        #endregion Methods

    }

}

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Request to unregister a function, named by an FiClass value followed by a FunctionId value
    /// on the wire.
    /// </summary>
    [RequestAttribute]
    public class UnregFunction_Request : DeviceRequest<UnregFunction_Request>
    {
        /// <summary>
        /// Shares 0x0D with UnregFunction_Response, which carries no payload.
        /// </summary>
        public const byte Id = 0x0D;
        /// <summary>
        /// Goes first in the payload; its place on the wire comes from the order of calls in
        /// ToBinaryStream and ParseBinaryStream, not from the order of declaration.
        /// </summary>
        private TU8 fiClass;
        private TU8 functionId;

        /// <summary>
        /// Fresh TU8 instances make a newly built request serializable without null fields;
        /// ParseBinaryStream later replaces both instances.
        /// </summary>
        public UnregFunction_Request()
        {
            fiClass = new TU8();
            functionId = new TU8();
        }

        /// <summary>
        /// Stores the given values as they are, with no null check, so a null argument stays in its
        /// field until ToBinaryStream uses it.
        /// </summary>
        public UnregFunction_Request(TU8 fiClass, TU8 functionId)
        {
            this.fiClass = fiClass;
            this.functionId = functionId;
        }

        #region Attributes

        /// <summary>
        /// Setting either property replaces the field outright, and that value is what the next
        /// ToBinaryStream call writes.
        /// </summary>
        [Description(null)]
        public TU8 FiClass { get => fiClass; set => fiClass = value; }
        [Description(null)]
        public TU8 FunctionId { get => functionId; set => functionId = value; }
        #endregion Attributes

        #region Functions

        #endregion

        #region Device Parsed Status

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        #endregion Device Parsed Status

        #region Attributes

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "UnregFunction"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion Attributes

        #region Methods

        /// <summary>
        /// Writes fiClass and then functionId, the same order ParseBinaryStream reads. Reordering
        /// only one side would swap the values: FiClass 3 and FunctionId 7 would then parse as
        /// FiClass 7 and FunctionId 3.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Each field is cast to DeviceValueType and written through that type's
            // ToBinaryStream.
            try
            {
                ((DeviceValueType)fiClass).ToBinaryStream(writer);
                ((DeviceValueType)functionId).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Each UnPack call assigns a newly read value through its out parameter, replacing the
        /// instance set by the constructor.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TU8>(reader, out fiClass);
                // If this second read throws, fiClass already holds its newly read value while
                // Parsed becomes Fail, so the object is left partly updated.
                Globals.UnPack<TU8>(reader, out functionId);
                // Set Parsed Status
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Fail;

                throw;
            }
        }
        #endregion Methods

    }

}

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Empty-payload reply to UnregFunction_Request, with the same Id and Func_Name as the request.
    /// </summary>
    [ResponseAttribute]
    public class UnregFunction_Response : DeviceResponse<UnregFunction_Response>
    {
        public const byte Id = 0x0D;

        public UnregFunction_Response()
        {
        }

        #region Functions

        #endregion

        #region Device Parsed Status

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        #endregion Device Parsed Status

        #region Attributes

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "UnregFunction"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion Attributes

        #region Methods

        /// <summary>
        /// As with the other empty responses, no payload bytes are written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Marks Success without touching the reader, since the reply has no fields to read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Fail;

                throw;
            }
        }
        #endregion Methods

    }

}

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Request for the functions of one process; its whole payload is a single ProcessId value.
    /// </summary>
    [RequestAttribute]
    public class GetAllFunctions_Request : DeviceRequest<GetAllFunctions_Request>
    {
        public const byte Id = 0x0E;
        /// <summary>
        /// The only payload field, so the request body is exactly what TU32 writes for it.
        /// </summary>
        private TU32 processId;

        public GetAllFunctions_Request()
        {
            // A default TU32 lets a request built without arguments still serialize.
            processId = new TU32();
        }

        /// <summary>
        /// Stores the given TU32 as it is, with no null check.
        /// </summary>
        public GetAllFunctions_Request(TU32 processId)
        {
            this.processId = processId;
        }

        #region Attributes

        [Description(null)]
        public TU32 ProcessId { get => processId; set => processId = value; }
        #endregion Attributes

        #region Functions

        #endregion

        #region Device Parsed Status

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        #endregion Device Parsed Status

        #region Attributes

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "GetAllFunctions"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion Attributes

        #region Methods

        /// <summary>
        /// Writes only processId; the matching parse reads just that one value back.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)processId).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads one TU32 and stops, leaving any later bytes in the reader unread.
                Globals.UnPack<TU32>(reader, out processId);
                // Set Parsed Status
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Fail;

                throw;
            }
        }
        #endregion Methods

    }

}

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Reply to GetAllFunctions: a ProcessInfo record followed by an array of FunctionRequestInfo
    /// entries.
    /// </summary>
    [ResponseAttribute]
    public class GetAllFunctions_Response : DeviceResponse<GetAllFunctions_Response>
    {
        public const byte Id = 0x0E;
        /// <summary>
        /// Written first, so the function list starts only after the full ProcessInfo encoding.
        /// </summary>
        private ProcessInfo process;
        /// <summary>
        /// Held as a TArray so it can serialize itself, and converted to and from a plain array for
        /// the FunctionList property.
        /// </summary>
        private TArray<FunctionRequestInfo> functionList;

        public GetAllFunctions_Response()
        {
            // Both fields start as fresh empty-constructed objects, so a new response serializes
            // without null references.
            process = new ProcessInfo();
            functionList = new TArray<FunctionRequestInfo>();
        }

        public GetAllFunctions_Response(ProcessInfo process, TArray<FunctionRequestInfo> functionList)
        {
            this.process = process;
            this.functionList = functionList;
        }

        #region Attributes

        [Description(null)]
        public ProcessInfo Process { get => process; set => process = value; }
        /// <summary>
        /// The getter and setter go through explicit conversions between
        /// TArray&lt;FunctionRequestInfo&gt; and FunctionRequestInfo[]; assigning an array swaps in
        /// the converted TArray rather than editing the old one.
        /// </summary>
        [Description(null)]
        public FunctionRequestInfo[] FunctionList { get => (FunctionRequestInfo[])functionList; set => functionList = (TArray<FunctionRequestInfo>)value; }
        #endregion Attributes

        #region Functions

        #endregion

        #region Device Parsed Status

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        #endregion Device Parsed Status

        #region Attributes

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "GetAllFunctions"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion Attributes

        #region Methods

        /// <summary>
        /// ProcessInfo and TArray expose ToBinaryStream directly, so no DeviceValueType cast is
        /// used here, unlike the scalar fields of other messages.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                process.ToBinaryStream(writer);
                // The list is written after the process record; ParseBinaryStream keeps that order
                // so that each value lines up with its bytes.
                functionList.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The same generic UnPack call used for scalar fields also builds composite values
                // such as ProcessInfo.
                Globals.UnPack<ProcessInfo>(reader, out process);
                // If this array read fails, process has already been replaced by the value read
                // just before it.
                Globals.UnPack<TArray<FunctionRequestInfo>>(reader, out functionList);
                // Set Parsed Status
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Fail;

                throw;
            }
        }
        #endregion Methods

    }

}

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Request carrying one TD32 and one TD64 value, with the same fields and byte layout as
    /// StreamTestDecimalTypes_Response.
    /// </summary>
    [RequestAttribute]
    public class StreamTestDecimalTypes_Request : DeviceRequest<StreamTestDecimalTypes_Request>
    {
        public const byte Id = 0x0F;
        /// <summary>
        /// Goes before td64Value on the wire in both the request and the response.
        /// </summary>
        private TD32 td32Value;
        private TD64 td64Value;

        /// <summary>
        /// Default TD32 and TD64 instances keep the request serializable before any values are set.
        /// </summary>
        public StreamTestDecimalTypes_Request()
        {
            td32Value = new TD32();
            td64Value = new TD64();
        }

        public StreamTestDecimalTypes_Request(TD32 td32Value, TD64 td64Value)
        {
            this.td32Value = td32Value;
            this.td64Value = td64Value;
        }

        #region Attributes

        [Description(null)]
        public TD32 Td32Value { get => td32Value; set => td32Value = value; }
        [Description(null)]
        public TD64 Td64Value { get => td64Value; set => td64Value = value; }
        #endregion Attributes

        #region Functions

        #endregion

        #region Device Parsed Status

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        #endregion Device Parsed Status

        #region Attributes

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "StreamTestDecimalTypes"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion Attributes

        #region Methods

        /// <summary>
        /// Writes td32Value and then td64Value, the same order the response uses, so bytes written
        /// by either class parse correctly with the other.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)td32Value).ToBinaryStream(writer);
                ((DeviceValueType)td64Value).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads in the same order the values were written; swapping these two lines would
                // read TD64 data into the TD32 field.
                Globals.UnPack<TD32>(reader, out td32Value);
                Globals.UnPack<TD64>(reader, out td64Value);
                // Set Parsed Status
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Fail;

                throw;
            }
        }
        #endregion Methods

    }

}

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Reply with the same two fields and the same stream order as the request, so a change to the
    /// layout of one class must be repeated in the other to keep the layouts identical.
    /// </summary>
    [ResponseAttribute]
    public class StreamTestDecimalTypes_Response : DeviceResponse<StreamTestDecimalTypes_Response>
    {
        public const byte Id = 0x0F;
        private TD32 td32Value;
        private TD64 td64Value;

        /// <summary>
        /// Fresh defaults mirror the request's parameterless constructor.
        /// </summary>
        public StreamTestDecimalTypes_Response()
        {
            td32Value = new TD32();
            td64Value = new TD64();
        }

        public StreamTestDecimalTypes_Response(TD32 td32Value, TD64 td64Value)
        {
            this.td32Value = td32Value;
            this.td64Value = td64Value;
        }

        #region Attributes

        [Description(null)]
        public TD32 Td32Value { get => td32Value; set => td32Value = value; }
        [Description(null)]
        public TD64 Td64Value { get => td64Value; set => td64Value = value; }
        #endregion Attributes

        #region Functions

        #endregion

        #region Device Parsed Status

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        #endregion Device Parsed Status

        #region Attributes

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "StreamTestDecimalTypes"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion Attributes

        #region Methods

        /// <summary>
        /// Same write order as the request: TD32 first, then TD64.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)td32Value).ToBinaryStream(writer);
                ((DeviceValueType)td64Value).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TD32>(reader, out td32Value);
                // If this read throws, td32Value already holds its new value while Parsed becomes
                // Fail.
                Globals.UnPack<TD64>(reader, out td64Value);
                // Set Parsed Status
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Fail;

                throw;
            }
        }
        #endregion Methods

    }

}

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// ReadClients request with no arguments; all the data comes back in ReadClients_Response.
    /// </summary>
    [RequestAttribute]
    public class ReadClients_Request : DeviceRequest<ReadClients_Request>
    {
        public const byte Id = 0x10;

        public ReadClients_Request()
        {
        }

        #region Functions

        #endregion

        #region Device Parsed Status

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        #endregion Device Parsed Status

        #region Attributes

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "ReadClients"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion Attributes

        #region Methods

        /// <summary>
        /// An empty body: only the message identity is sent.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Fail;

                throw;
            }
        }
        #endregion Methods

    }

}

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Reply to ReadClients holding a single array of ClientInfo records.
    /// </summary>
    [ResponseAttribute]
    public class ReadClients_Response : DeviceResponse<ReadClients_Response>
    {
        public const byte Id = 0x10;
        /// <summary>
        /// Holds the whole TArray of ClientInfo records, which the ClientId property exposes as a
        /// plain array.
        /// </summary>
        private TArray<ClientInfo> clientId;

        public ReadClients_Response()
        {
            // Starts as an empty-constructed TArray, so a new response serializes before any
            // clients are assigned.
            clientId = new TArray<ClientInfo>();
        }

        public ReadClients_Response(TArray<ClientInfo> clientId)
        {
            this.clientId = clientId;
        }

        #region Attributes

        /// <summary>
        /// Goes through explicit TArray conversions both ways; setting it replaces the field with
        /// the TArray converted from the given array.
        /// </summary>
        [Description(null)]
        public ClientInfo[] ClientId { get => (ClientInfo[])clientId; set => clientId = (TArray<ClientInfo>)value; }
        #endregion Attributes

        #region Functions

        #endregion

        #region Device Parsed Status

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        #endregion Device Parsed Status

        #region Attributes

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "ReadClients"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion Attributes

        #region Methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The array writes itself in one call; the response has no other fields before or
                // after it.
                clientId.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads the full client array in one UnPack call and then marks Success.
                Globals.UnPack<TArray<ClientInfo>>(reader, out clientId);
                // Set Parsed Status
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Fail;

                throw;
            }
        }
        #endregion Methods

    }

}

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// StopAll request with no payload; neither this request nor its response carries data, so the
    /// exchange consists of the two identities alone.
    /// </summary>
    [RequestAttribute]
    public class StopAll_Request : DeviceRequest<StopAll_Request>
    {
        public const byte Id = 0x11;

        public StopAll_Request()
        {
        }

        #region Functions

        #endregion

        #region Device Parsed Status

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        #endregion Device Parsed Status

        #region Attributes

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "StopAll"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion Attributes

        #region Methods

        /// <summary>
        /// Nothing is serialized for this request.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Fail;

                throw;
            }
        }
        #endregion Methods

    }

}

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Empty-payload reply to StopAll, sharing Id 0x11 with the request.
    /// </summary>
    [ResponseAttribute]
    public class StopAll_Response : DeviceResponse<StopAll_Response>
    {
        public const byte Id = 0x11;

        public StopAll_Response()
        {
        }

        #region Functions

        #endregion

        #region Device Parsed Status

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        #endregion Device Parsed Status

        #region Attributes

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "StopAll"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion Attributes

        #region Methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Marks Success at once, since there is nothing to read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Fail;

                throw;
            }
        }
        #endregion Methods

    }

}

/* Code for X35 below */
namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Request that sets which AD7997 channels a later X35AdMonitorReadSequence request converts,
    /// sent as a single readMask value.
    /// </summary>
    [RequestAttribute]
    public class SetX35AdMonitorReadSequence_Request : DeviceRequest<SetX35AdMonitorReadSequence_Request>
    {
        public const byte Id = 0x12;
        /// <summary>
        /// Per the ReadMask description, bit n selects channel Vin(n+1): a mask of 0x05 sets bits 0
        /// and 2 and so selects Vin1 and Vin3, while 0xFF selects all eight.
        /// </summary>
        private TU8 readMask;

        public SetX35AdMonitorReadSequence_Request()
        {
            // Starts from a default-constructed TU8 when no mask is given.
            readMask = new TU8();
        }

        public SetX35AdMonitorReadSequence_Request(TU8 readMask)
        {
            this.readMask = readMask;
        }

        #region Attributes

        [Description("A mask there a \"1\" indicates that corresponding channel in A/D converter AD7997\n" +
"on SRX should be converterd at a sequence read.\n" +
"Bit (0 - 7) corresponds to channel (Vin1 - Vin8).\n" +
"A bit set will have that channel converted when the request SrxAdMonitorReadSequence is called")]
        public TU8 ReadMask { get => readMask; set => readMask = value; }
        #endregion Attributes

        #region Functions

        #endregion

        #region Device Parsed Status

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        #endregion Device Parsed Status

        #region Attributes

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "SetX35AdMonitorReadSequence"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion Attributes

        #region Methods

        /// <summary>
        /// The mask is written unchanged; no bit pattern is checked here, so any value the field
        /// holds is sent.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)readMask).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Replaces readMask with the single value read from the stream.
                Globals.UnPack<TU8>(reader, out readMask);
                // Set Parsed Status
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Fail;

                throw;
            }
        }
        #endregion Methods

    }

}

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Empty-payload reply confirming the mask request; same Id 0x12.
    /// </summary>
    [ResponseAttribute]
    public class SetX35AdMonitorReadSequence_Response : DeviceResponse<SetX35AdMonitorReadSequence_Response>
    {
        public const byte Id = 0x12;

        public SetX35AdMonitorReadSequence_Response()
        {
        }

        #region Functions

        #endregion

        #region Device Parsed Status

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        #endregion Device Parsed Status

        #region Attributes

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "SetX35AdMonitorReadSequence"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion Attributes

        #region Methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Marks Success without reading, since the confirmation has no fields.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Fail;

                throw;
            }
        }
        #endregion Methods

    }

}

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Starts the sequence read itself; it takes no arguments because, per the ReadMask
    /// description, the channel choice comes from an earlier SetX35AdMonitorReadSequence request.
    /// </summary>
    [RequestAttribute]
    public class X35AdMonitorReadSequence_Request : DeviceRequest<X35AdMonitorReadSequence_Request>
    {
        public const byte Id = 0x13;

        public X35AdMonitorReadSequence_Request()
        {
        }

        #region Functions

        #endregion

        #region Device Parsed Status

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        #endregion Device Parsed Status

        #region Attributes

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "X35AdMonitorReadSequence"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion Attributes

        #region Methods

        /// <summary>
        /// No body is written: the channel selection is not repeated in this request.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Fail;

                throw;
            }
        }
        #endregion Methods

    }

}

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Reply to X35AdMonitorReadSequence carrying the converted channel readings as an array of
    /// Ad7997ChannelData.
    /// </summary>
    [ResponseAttribute]
    public class X35AdMonitorReadSequence_Response : DeviceResponse<X35AdMonitorReadSequence_Response>
    {
        public const byte Id = 0x13;
        /// <summary>
        /// The entry count is whatever the parsed array holds; nothing here ties it to the number
        /// of bits set in the read mask.
        /// </summary>
        private TArray<Ad7997ChannelData> adData;

        public X35AdMonitorReadSequence_Response()
        {
            adData = new TArray<Ad7997ChannelData>();
        }

        /// <summary>
        /// Stores the given array as it is, with no null or length check.
        /// </summary>
        public X35AdMonitorReadSequence_Response(TArray<Ad7997ChannelData> adData)
        {
            this.adData = adData;
        }

        #region Attributes

        /// <summary>
        /// Uses the same explicit TArray conversions as the other array properties; setting it
        /// replaces the whole adData field.
        /// </summary>
        [Description(null)]
        public Ad7997ChannelData[] AdData { get => (Ad7997ChannelData[])adData; set => adData = (TArray<Ad7997ChannelData>)value; }
        #endregion Attributes

        #region Functions

        #endregion

        #region Device Parsed Status

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        #endregion Device Parsed Status

        #region Attributes

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "X35AdMonitorReadSequence"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion Attributes

        #region Methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The readings array is the entire payload and writes itself in one call.
                adData.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads the full readings array with a single UnPack call before marking Success.
                Globals.UnPack<TArray<Ad7997ChannelData>>(reader, out adData);
                // Set Parsed Status
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Fail;

                throw;
            }
        }
        #endregion Methods

    }

}

/* Code for X35 above */

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Request that configures the TCN75A; the only setting it carries is the resolution.
    /// </summary>
    [Description("Method for setting config of TCN75A (only resolution supported for now).")]
    [RequestAttribute]
    public class SetTemperatureConfig_Request : DeviceRequest<SetTemperatureConfig_Request>
    {
        public const byte Id = 0x14;
        /// <summary>
        /// The resolution in bits, described as ranging from 9 to 12.
        /// </summary>
        private TU8 resolution;

        public SetTemperatureConfig_Request()
        {
            // Defaults to 9, the low end of the described range, so a request sent without setting
            // Resolution asks for 9 bits.
            resolution = new TU8(9);
        }

        /// <summary>
        /// Takes the resolution as given; no range check is made when it is stored.
        /// </summary>
        public SetTemperatureConfig_Request(TU8 resolution)
        {
            this.resolution = resolution;
        }

        #region Attributes

        [Description("Temperature resolution (9-12 bits)")]
        public TU8 Resolution { get => resolution; set => resolution = value; }
        #endregion Attributes

        #region Functions

        #endregion

        #region Device Parsed Status

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        #endregion Device Parsed Status

        #region Attributes

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "SetTemperatureConfig"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion Attributes

        #region Methods

        /// <summary>
        /// Writes the resolution as it is; nothing here limits it to 9-12, so a value such as 13
        /// would be sent unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)resolution).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Replaces the default of 9 with whatever value the stream holds.
                Globals.UnPack<TU8>(reader, out resolution);
                // Set Parsed Status
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Fail;

                throw;
            }
        }
        #endregion Methods

    }

}

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Empty-payload reply confirming the temperature configuration; shares Id 0x14 with the
    /// request.
    /// </summary>
    [ResponseAttribute]
    [Description("Method for setting config of TCN75A (only resolution supported for now).")]
    public class SetTemperatureConfig_Response : DeviceResponse<SetTemperatureConfig_Response>
    {
        public const byte Id = 0x14;

        public SetTemperatureConfig_Response()
        {
        }

        #region Functions

        #endregion

        #region Device Parsed Status

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        #endregion Device Parsed Status

        #region Attributes

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "SetTemperatureConfig"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 47; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion Attributes

        #region Methods

        /// <summary>
        /// Nothing is written for this reply.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Marks Success without reading, since the reply carries no fields.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Set Parsed Status
                Parsed = ParsedStatus.Fail;

                throw;
            }
        }
        #endregion Methods

    }

}
