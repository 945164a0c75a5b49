/*
 * Defines the request and response messages for a supervisor diagnostic interface: reading the
 * OneWire data, comparing capabilities with that data, checking mounted devices, reporting
 * protocol versions, and reading or clearing per-device transition errors. Each request and
 * response pair shares a function Id (4 through 9), a function name, interface Id 254 and a
 * default timeout, so the two halves report the same function. Requests hold the inputs and
 * responses hold the results. Each class writes its fields with ToBinaryStream and reads them back
 * with ParseBinaryStream in the same fixed order. ParseBinaryStream records the outcome in Parsed
 * and rethrows any exception.
 */
using System;
using Brimeto.Core.Supervisor;
using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Request for function 4. It has no fields, so its binary body is empty in both directions and
    /// only the identifying overrides distinguish it from other requests.
    /// </summary>
    [Request]
    [System.ComponentModel.Description("Readout all OneWire data of the system")]
    public class ReadAllOwire_Request : DeviceRequest<ReadAllOwire_Request>
    {
        /// <summary>
        /// Same value as ReadAllOwire_Response.Id, so the request and its response report one
        /// function Id through Func_Id; keep the two constants equal when renumbering.
        /// </summary>
        public const Byte Id = 4;
        #region Constructors
        /// <summary>
        /// Only a parameterless constructor exists because there is no payload state to initialize.
        /// </summary>
        public ReadAllOwire_Request()
            : base() { }
        #endregion

        #region Overrides
        /// <summary>
        /// Every class in this file returns a constant false here, and the DefaultValue(false)
        /// attribute matches that constant.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [System.ComponentModel.Browsable(false)]
        public override String Func_Name { get { return "ReadAllOwire"; } }
        /// <summary>
        /// All twelve classes in this file report interface Id 254, so the function Id alone
        /// separates them within that interface.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_InterfaceId { get { return 254; } }
        /// <summary>
        /// The two OneWire functions (Ids 4 and 5) use 20 here, ten times the 2 used by functions 6
        /// through 9.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)20; } }
        #endregion

        #region Methods
        /// <summary>
        /// With no payload nothing is written, so the serialized body has zero bytes; the catch
        /// only rethrows.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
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
        /// There is nothing to read, so this always ends with Parsed set to Ok whatever count is
        /// passed.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }
    /// <summary>
    /// Response for function 4, carrying the OneWire entries as a single array.
    /// </summary>
    [Response]
    [System.ComponentModel.Description("Readout all OneWire data of the system")]
    public class ReadAllOwire_Response : DeviceResponse<ReadAllOwire_Response>
    {
        public const Byte Id = 4;
        /// <summary>
        /// The property returns this TArray as OWireData[] and its setter assigns an array back
        /// into it, which relies on conversions between TArray and plain arrays in both directions.
        /// </summary>
        private TArray<OWireData> oWires;
        [System.ComponentModel.Description(null)]
        public OWireData[] OWires { get { return oWires; } set { oWires = value; } }

        #region Constructors
        public ReadAllOwire_Response()
            : base()
        {
            // Starts with a new TArray so that ToBinaryStream on a freshly built response has a
            // non-null array to write.
            this.oWires = new TArray<OWireData>();
        }
        /// <summary>
        /// Stores the given TArray as is; a null argument leaves the field null, and the later
        /// ToBinaryStream call then throws, which the catch rethrows.
        /// </summary>
        public ReadAllOwire_Response(TArray<OWireData> oWires)
            : base()
        {
            this.oWires = oWires;
        }
        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [System.ComponentModel.Browsable(false)]
        public override String Func_Name { get { return "ReadAllOwire"; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_InterfaceId { get { return 254; } }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)20; } }

        #endregion

        #region Methods
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The whole response body is this one array, written by the TArray itself.
                oWires.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // UnPack assigns a new value to oWires through the out parameter, replacing
                // whatever the constructor created.
                Globals.UnPack(reader, out oWires);
                // Ok is set only after the unpack has returned, so a partial read never leaves
                // Parsed at Ok.
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // On any read failure Parsed becomes Error, and the bare throw then rethrows the
                // same exception with its original stack trace.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Request for function 5, sending a skip list and a flag that together select which
    /// capabilities or OneWire entries take part in the comparison.
    /// </summary>
    [Request]
    [System.ComponentModel.Description("Compare reported capabilities with the data in the OneWire cache")]
    public class VerifyCapabilitiesWithOWire_Request : DeviceRequest<VerifyCapabilitiesWithOWire_Request>
    {
        public const Byte Id = 5;
        /// <summary>
        /// Returns the skipList field declared below; the setter stores an incoming array into that
        /// TArray field.
        /// </summary>
        [System.ComponentModel.Description("A list of capability names or 1-wire PNA (or both). Will be used as blacklist/whitelist to sort among capabilities/1-wire.")]
        public TStringA[] SkipList { get { return skipList; } set { skipList = value; } }
        /// <summary>
        /// Returns the isBlacklist field declared below.
        /// </summary>
        [System.ComponentModel.Description("Defines the \"SkipList\" as a blacklist or not (whitelist)")]
        public TBool IsBlacklist { get { return isBlacklist; } set { isBlacklist = value; } }

        /// <summary>
        /// These fields are declared after the properties; the wire order comes from ToBinaryStream
        /// and ParseBinaryStream, not from declaration order.
        /// </summary>
        private TArray<TStringA> skipList;
        private TBool isBlacklist;
        #region Constructors
        public VerifyCapabilitiesWithOWire_Request()
            : base()
        {
            // Default construction gives both fields fresh instances so the request can be
            // serialized without setting either property first.
            this.skipList = new TArray<TStringA>();
            this.isBlacklist = new TBool();
        }
        /// <summary>
        /// Stores both arguments directly; null for either leaves that field null until a setter or
        /// ParseBinaryStream replaces it.
        /// </summary>
        public VerifyCapabilitiesWithOWire_Request(TArray<TStringA> skipList, TBool isBlacklist)
            : base()
        {
            this.skipList = skipList;
            this.isBlacklist = isBlacklist;
        }
        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [System.ComponentModel.Browsable(false)]
        public override String Func_Name { get { return "VerifyCapabilitiesWithOWire"; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_InterfaceId { get { return 254; } }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)20; } }
        #endregion

        #region Methods
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Writes skipList first and then isBlacklist through its DeviceValueType view;
                // ParseBinaryStream reads them in the same order, and swapping either side would
                // make the reader take the flag's bytes as part of the list.
                skipList.ToBinaryStream(writer);
                ((DeviceValueType)isBlacklist).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // Mirrors the write order: the list must be unpacked before the flag because the
                // flag's bytes follow the list in the stream.
                Globals.UnPack(reader, out skipList);
                Globals.UnPack(reader, out isBlacklist);
                // Reached only if both unpacks succeed.
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Response for function 5, holding two result arrays: capabilities without a matching OneWire
    /// entry and OneWire entries without a matching capability.
    /// </summary>
    [Response]
    [System.ComponentModel.Description("Compare reported capabilities with the data in the OneWire cache")]
    public class VerifyCapabilitiesWithOWire_Response : DeviceResponse<VerifyCapabilitiesWithOWire_Response>
    {
        /// <summary>
        /// Must equal VerifyCapabilitiesWithOWire_Request.Id so the pair reports one function.
        /// </summary>
        public const Byte Id = 5;
        [System.ComponentModel.Description(null)]
        public MissingInfo[] MissingCapabilities { get { return missingCapabilities;} set { missingCapabilities = value; } }
        [System.ComponentModel.Description(null)]
        public MissingInfo[] MissingOwires { get { return missingOwires; } set { missingOwires = value; } }

        /// <summary>
        /// Both arrays use MissingInfo as the element type, so only their position in the stream
        /// tells them apart.
        /// </summary>
        private TArray<MissingInfo> missingCapabilities;
        private TArray<MissingInfo> missingOwires;
        #region Constructors
        public VerifyCapabilitiesWithOWire_Response()
            : base()
        {
            // Both arrays start as new instances so an unfilled response still serializes.
            this.missingCapabilities = new TArray<MissingInfo>();
            this.missingOwires = new TArray<MissingInfo>();
        }
        /// <summary>
        /// The argument order matches the serialization order: missing capabilities first, then
        /// missing OneWire entries.
        /// </summary>
        public VerifyCapabilitiesWithOWire_Response(TArray<MissingInfo> missingCapabilities, TArray<MissingInfo> missingOwires)
            : base()
        {
            this.missingCapabilities = missingCapabilities;
            this.missingOwires = missingOwires;
        }

        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [System.ComponentModel.Browsable(false)]
        public override String Func_Name { get { return "VerifyCapabilitiesWithOWire"; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_InterfaceId { get { return 254; } }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)20; } }
        #endregion

        #region Methods
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Order is missingCapabilities then missingOwires; for example, a response with
                // two missing capabilities and none missing on the OneWire side writes the
                // two-entry array and then the empty one.
                missingCapabilities.ToBinaryStream(writer);
                missingOwires.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // Read in the same order as written. Because both arrays hold MissingInfo,
                // exchanging these two lines would still parse but would swap the meaning of the
                // results.
                Globals.UnPack(reader, out missingCapabilities);
                Globals.UnPack(reader, out missingOwires);
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Request for function 6, with no payload; it uses the shorter timeout of 2.
    /// </summary>
    [Request]
    [System.ComponentModel.Description("Check that all devices mounted are present and that their hubchain and capability Id are correct")]
    public class VerifyMountedDevices_Request : DeviceRequest<VerifyMountedDevices_Request>
    {
        public const Byte Id = 6;
        #region Constructors
        /// <summary>
        /// No fields, so nothing needs initializing.
        /// </summary>
        public VerifyMountedDevices_Request()
            : base() { }
        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [System.ComponentModel.Browsable(false)]
        public override String Func_Name { get { return "VerifyMountedDevices"; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_InterfaceId { get { return 254; } }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)2; } }
        #endregion

        #region Methods
        /// <summary>
        /// Empty body: nothing is written, and the catch rethrows unchanged.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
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
        /// Always sets Ok, since there is nothing in the stream to read.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }
    /// <summary>
    /// Response for function 6, made of four result arrays serialized one after another.
    /// </summary>
    [Response]
    [System.ComponentModel.Description("Check that all devices mounted are present and that their hubchain and capability Id are correct")]
    public class VerifyMountedDevices_Response : DeviceResponse<VerifyMountedDevices_Response>
    {
        public const Byte Id = 6;
        [System.ComponentModel.Description("Contains information about entries in MountedDevices variable that is missing.")]
        public MissingInfo[] MissingMounted { get { return missingMounted; } set { missingMounted = value; } }
        [System.ComponentModel.Description("Contains information about devices that are stated in the MountedDevices variable but ar not registered to the Supervisor.")]
        public MissingInfo[] MissingDevice { get { return missingDevice; } set { missingDevice = value; } }
        [System.ComponentModel.Description("Array contains information of what field that was incorrectly set. Empty fields show no error, filled fields informs of what was wrong in the original variable.\nDevice serial and type must be set and cannot be concidered incorrect.")]
        public MountedDeviceV2[] IncorrectMountedDevices { get { return incorrectMountedDevices; } set { incorrectMountedDevices = value; } }
        [System.ComponentModel.Description("This array is set for all devices that does not have a correct set hubchain set up in LocalProcessInformation variable.")]
        public LocalProcessInfo[] IncorrectLocalProcessInfo { get { return incorrectLocalProcessInfo; } set { incorrectLocalProcessInfo = value; } }
        
        /// <summary>
        /// missingMounted and missingDevice share the MissingInfo type, so only their stream
        /// position distinguishes them.
        /// </summary>
        private TArray<MissingInfo> missingMounted;
        private TArray<MissingInfo> missingDevice;
        private TArray<MountedDeviceV2> incorrectMountedDevices;
        private TArray<LocalProcessInfo> incorrectLocalProcessInfo;
        #region Constructors
        public VerifyMountedDevices_Response()
            : base()
        {
            // All four arrays start as new instances so an unfilled response can be written.
            this.missingMounted = new TArray<MissingInfo>();
            this.missingDevice = new TArray<MissingInfo>();
            this.incorrectMountedDevices = new TArray<MountedDeviceV2>();
            this.incorrectLocalProcessInfo = new TArray<LocalProcessInfo>();
        }
        /// <summary>
        /// Arguments appear in the same order as they are serialized, which keeps this constructor,
        /// ToBinaryStream and ParseBinaryStream easy to line up.
        /// </summary>
        public VerifyMountedDevices_Response(TArray<MissingInfo> missingMounted, TArray<MissingInfo> missingDevice, TArray<MountedDeviceV2> incorrectMountedDevices, TArray<LocalProcessInfo> incorrectLocalProcessInfo)
            : base()
        {
            this.missingMounted = missingMounted;
            this.missingDevice = missingDevice;
            this.incorrectMountedDevices = incorrectMountedDevices;
            this.incorrectLocalProcessInfo = incorrectLocalProcessInfo;
        }

        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [System.ComponentModel.Browsable(false)]
        public override String Func_Name { get { return "VerifyMountedDevices"; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_InterfaceId { get { return 254; } }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)2; } }
        #endregion

        #region Methods
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Fixed wire order: missingMounted, missingDevice, incorrectMountedDevices,
                // incorrectLocalProcessInfo; ParseBinaryStream reads in exactly this order.
                missingMounted.ToBinaryStream(writer);
                missingDevice.ToBinaryStream(writer);
                incorrectMountedDevices.ToBinaryStream(writer);
                incorrectLocalProcessInfo.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // The first two unpacks both produce MissingInfo arrays, so reordering them would
                // parse without error but swap their meaning; the last two have different element
                // types and would misread if moved.
                Globals.UnPack(reader, out missingMounted);
                Globals.UnPack(reader, out missingDevice);
                Globals.UnPack(reader, out incorrectMountedDevices);
                Globals.UnPack(reader, out incorrectLocalProcessInfo);
                // Ok only after all four arrays have been read.
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }
    /// <summary>
    /// Request for function 7, with no payload.
    /// </summary>
    [Request]
    [System.ComponentModel.Description("Returns the protocol type tag in a  string and the version number as an integer. The function is read only and is not limited to only service state. ")]
    public class GetProtocolVersions_Request : DeviceRequest<GetProtocolVersions_Request>
    {
        public const Byte Id = 7;
        #region Constructors
        public GetProtocolVersions_Request()
            : base() { }
        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [System.ComponentModel.Browsable(false)]
        public override String Func_Name { get { return "GetProtocolVersions"; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_InterfaceId { get { return 254; } }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)2; } }
        #endregion

        #region Methods
        /// <summary>
        /// No fields, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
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
        /// Parsing cannot fail here because nothing is read, so Parsed is always Ok.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }
    /// <summary>
    /// Response for function 7, returning one array of protocol version entries.
    /// </summary>
    [Response]
    [System.ComponentModel.Description("Returns the protocol type tag in a  string and the version number as an integer. The function is read only and is not limited to only service state. ")]
    public class GetProtocolVersions_Response : DeviceResponse<GetProtocolVersions_Response>
    {
        public const Byte Id = 7;
        [System.ComponentModel.Description("Array of protocol versions used.")]
        public XnpProtocol.ProtocolVersion[] Versions { get { return versions; } set { versions = value; } }

        /// <summary>
        /// Element type is the ProtocolVersion type nested in XnpProtocol.
        /// </summary>
        private TArray<XnpProtocol.ProtocolVersion> versions;
        #region Constructors
        public GetProtocolVersions_Response()
            : base()
        {
            // Starts with a new array so serialization works before Versions is set.
            this.versions = new TArray<XnpProtocol.ProtocolVersion>();
        }
        public GetProtocolVersions_Response(TArray<XnpProtocol.ProtocolVersion> versions)
            : base()
        {
            this.versions = versions;
        }
        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [System.ComponentModel.Browsable(false)]
        public override String Func_Name { get { return "GetProtocolVersions"; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_InterfaceId { get { return 254; } }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)2; } }
        #endregion

        #region Methods
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The body is this single array.
                versions.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // Replaces versions with the array read from the stream.
                Globals.UnPack(reader, out versions);
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Request for function 8, selecting devices by type and serial.
    /// </summary>
    [System.ComponentModel.Description("This request will respond with transition error information for each requested device. If a specified device has no errors, an empty response will be sent. If wildcards were used, only devices with errors that match the specified devices will be in the response.")]
    [Request]
    public class GetTransitionErrors_Request : DeviceRequest<GetTransitionErrors_Request>
    {
        public const Byte Id = 8;
        [System.ComponentModel.Description("The type of device, 0 is wildcard")]
        public TU8 DeviceType { get { return deviceType; } set { deviceType = value; } }
        [System.ComponentModel.Description("Serial number of device, 0 is wildcard.")]
        public TU32 DeviceSerial { get { return deviceSerial; } set { deviceSerial = value; } }

        private TU8 deviceType;
        private TU32 deviceSerial;
        #region Constructors
        public GetTransitionErrors_Request()
            : base()
        {
            // Both fields start as new default instances, so a request built this way sends
            // whatever default TU8 and TU32 hold.
            this.deviceType = new TU8();
            this.deviceSerial = new TU32();
        }
        /// <summary>
        /// Stores the given values directly; the argument order matches the wire order.
        /// </summary>
        public GetTransitionErrors_Request(TU8 deviceType, TU32 deviceSerial)
            : base()
        {
            this.deviceType = deviceType;
            this.deviceSerial = deviceSerial;
        }
        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [System.ComponentModel.Browsable(false)]
        public override String Func_Name { get { return "GetTransitionErrors"; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_InterfaceId { get { return 254; } }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)2; } }
        #endregion

        #region Methods
        /// <summary>
        /// Writes deviceType and then deviceSerial, each through its DeviceValueType view, so the
        /// body is the type value followed by the serial value.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)deviceType).ToBinaryStream(writer);
                ((DeviceValueType)deviceSerial).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // Reads in the write order; reading the serial first would take the type's bytes
                // as the start of the serial.
                Globals.UnPack(reader, out deviceType);
                Globals.UnPack(reader, out deviceSerial);
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }
    /// <summary>
    /// Response for function 8, with one entry per device that has transition errors.
    /// </summary>
    [System.ComponentModel.Description("This request will respond with transition error information for each requested device. If a specified device has no errors, an empty response will be sent. If wildcards were used, only devices with errors that match the specified devices will be in the response.")]
    [Response]
    public class GetTransitionErrors_Response : DeviceResponse<GetTransitionErrors_Response>
    {
        public const Byte Id = 8;
        [System.ComponentModel.Description(null)]
        public DeviceTransitionErrors[] DevicesTransitionErrors { get { return devicesTransitionErrors; } set { devicesTransitionErrors = value; } }

        /// <summary>
        /// Backing array for DevicesTransitionErrors.
        /// </summary>
        private TArray<DeviceTransitionErrors> devicesTransitionErrors;
        #region Constructors
        public GetTransitionErrors_Response()
            : base()
        {
            // A new array by default, so a response with no devices still serializes.
            this.devicesTransitionErrors = new TArray<DeviceTransitionErrors>();
        }
        public GetTransitionErrors_Response(TArray<DeviceTransitionErrors> devicesTransitionErrors)
            : base()
        {
            this.devicesTransitionErrors = devicesTransitionErrors;
        }
        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [System.ComponentModel.Browsable(false)]
        public override String Func_Name { get { return "GetTransitionErrors"; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_InterfaceId { get { return 254; } }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)2; } }
        #endregion

        #region Methods
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The body is this single array.
                devicesTransitionErrors.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // Replaces the array with the one read from the stream; Ok follows only if this
                // succeeds.
                Globals.UnPack(reader, out devicesTransitionErrors);
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }
    /// <summary>
    /// Request for function 9. It uses the same type-then-serial layout as
    /// GetTransitionErrors_Request and differs only in Id and name.
    /// </summary>
    [Request]
    [System.ComponentModel.Description("This request will clear the local transition error information for specified devices")]
    public class ClearTransitionError_Request : DeviceRequest<ClearTransitionError_Request>
    {
        /// <summary>
        /// Must equal ClearTransitionError_Response.Id.
        /// </summary>
        public const Byte Id = 9;
        [System.ComponentModel.Description("The type of device, 0 is wildcard")]
        public TU8 DeviceType { get { return deviceType; } set { deviceType = value; } }
        [System.ComponentModel.Description("Serial number of device, 0 is wildcard.")]
        public TU32 DeviceSerial { get { return deviceSerial; } set { deviceSerial = value; } }

        private TU8 deviceType;
        private TU32 deviceSerial;
        #region Constructors
        public ClearTransitionError_Request()
            : base()
        {
            // Both selector fields start as new default instances.
            this.deviceType = new TU8();
            this.deviceSerial = new TU32();
        }
        /// <summary>
        /// Stores the arguments as given, in wire order.
        /// </summary>
        public ClearTransitionError_Request(TU8 deviceType, TU32 deviceSerial)
            : base()
        {
            this.deviceType = deviceType;
            this.deviceSerial = deviceSerial;
        }
        #endregion
    
        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [System.ComponentModel.Browsable(false)]
        public override String Func_Name { get { return "ClearTransitionError"; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_InterfaceId { get { return 254; } }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)2; } }
        #endregion

        #region Methods
        /// <summary>
        /// Same layout as the GetTransitionErrors request: deviceType, then deviceSerial, each
        /// written through its DeviceValueType view.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)deviceType).ToBinaryStream(writer);
                ((DeviceValueType)deviceSerial).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // Mirrors the write order: type first, then serial.
                Globals.UnPack(reader, out deviceType);
                Globals.UnPack(reader, out deviceSerial);
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }
    /// <summary>
    /// Response for function 9, listing the devices whose transition errors were cleared.
    /// </summary>
    [System.ComponentModel.Description("This request will clear the local transition error information for specified devices")]
    [Response]
    public class ClearTransitionError_Response : DeviceResponse<ClearTransitionError_Response>
    {
        public const Byte Id = 9;
        [System.ComponentModel.Description("Specifies the devices that had transition errors that were cleared.")]
        public DeviceInstance[] ClearedDevices { get { return clearedDevices; } set { clearedDevices = value; } }

        /// <summary>
        /// Backing array for ClearedDevices, holding DeviceInstance entries.
        /// </summary>
        private TArray<DeviceInstance> clearedDevices;
        #region Constructors
        public ClearTransitionError_Response()
            : base()
        {
            // A new array by default, so a response can be written even when no devices are
            // listed.
            this.clearedDevices = new TArray<DeviceInstance>();
        }
        public ClearTransitionError_Response(TArray<DeviceInstance> clearedDevices)
            : base()
        {
            this.clearedDevices = clearedDevices;
        }
        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
        [System.ComponentModel.Browsable(false)]
        public override String Func_Name { get { return "ClearTransitionError"; } }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_InterfaceId { get { return 254; } }
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)2; } }
        #endregion

        #region Methods
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The body is only the cleared-devices array.
                clearedDevices.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // Replaces clearedDevices with the array read from the stream; Parsed becomes Ok
                // only after this returns.
                Globals.UnPack(reader, out clearedDevices);
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }
}
