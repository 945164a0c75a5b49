/*
 * Defines request and response message pairs for eight device functions, each pair sharing one Id
 * from 77 to 84, one function name and interface id 21. A caller fills a request through its
 * constructor or properties. ToBinaryStream writes the fields in declaration order, and
 * ParseBinaryStream reads them back in that same order, so the field order is the byte layout both
 * sides must agree on. Responses for Ids 77 to 82 carry a single SaraFpgaStatusVer2 value, while
 * requests 79 to 82 and responses 83 and 84 carry nothing. Every ParseBinaryStream sets Parsed to
 * OK only after its last read, or to OKWithErr before rethrowing a failure.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    //-------------------------------------------------------------------------
    /// <summary>Set number of memory tables to be used for setting MEM1 lane 2. If using memoty it is necessary to run this function before first measurement. If no memory is used in EDM it is also possible to set up number of tables with this function. Tables are used for simulation or strain measurement.</summary>
    [Request()] public class SetSaraNumberOfTablesVer2_Request : DeviceRequest<SetSaraNumberOfTablesVer2_Request>
    {
        //-------------------------------------------------------------------------
        /// <summary>Class Id</summary>
        public const byte Id = 77;

        #region Members...
        /// <summary>
        /// Written first by ToBinaryStream and read first by ParseBinaryStream. It goes through the
        /// generic WriteEnum and ReadEnum helpers rather than a ToBinaryStream of its own, so its
        /// encoding is whatever those helpers use for RfeFpgaDac.
        /// </summary>
        private RfeFpgaDac     dac;
        /// <summary>
        /// Written second, right after dac, through TU16's own ToBinaryStream. No range is checked
        /// in this class, so zero or any other 16-bit count goes to the wire as given.
        /// </summary>
        private TU16             tables;
        #endregion Members...

        #region Construction...
        /// <summary>Constructor</summary>
        public SetSaraNumberOfTablesVer2_Request()
        :   base()
        {
            // The literal 0 converts implicitly to any enum in C#, so a default request starts
            // with the enum value zero, whether or not RfeFpgaDac names a member with that value.
            dac = 0;
            // Gives tables a fresh TU16, so a request built with this constructor has a value to
            // serialize even before Tables is set.
            tables = new TU16();

        }

        /// <summary>Constructor</summary>
        public SetSaraNumberOfTablesVer2_Request(RfeFpgaDac dac, TU16 tables)
        :   base()
        {
            // Stores both arguments as passed, without checks; these are exactly the values
            // ToBinaryStream later writes.
            this.dac = dac;
            this.tables = tables;

        }
        #endregion Construction...

        #region Properties...
        /// <summary>
        /// Plain pass-through to dac. A new value shows up in the next ToBinaryStream call, and the
        /// next ParseBinaryStream overwrites it.
        /// </summary>
        [Description(null)]public RfeFpgaDac Dac
        {
            get { return dac; }
            set { dac = value; }
        }
        /// <summary>Set how memory shall be interpreted by Sara according to number of tables. This is the number of tables Sara will roll out before\nstarting over again with the first table.</summary>
        [Description("Set how memory shall be interpreted by Sara according to number of tables. This is the number of tables Sara will roll out before\nstarting over again with the first table.")]public TU16 Tables
        {
            // The setter accepts any TU16, including zero, with no check against other settings.
            get { return tables; }
            set { tables = value; }
        }
        #endregion Properties...

        #region Public overrides...
        /// <exclude/>
        [DefaultValue(false)]
		public override bool IsInternal { get {
            // Every request and response in this document returns false here.
            return false;			
			}
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Must equal the Id constant above and the Func_Id of
                // SetSaraNumberOfTablesVer2_Response, which both use 77. Changing one of the three
                // alone breaks that agreement.
                return 77;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override string Func_Name {
            get {
                // The same literal appears in the matching response class, so a rename has to be
                // made in both places.
                return "SetSaraNumberOfTablesVer2";
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                // Every class in this document returns 21, so all eight function pairs share one
                // interface id and differ only by Func_Id.
                return 21;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                // The int literal 0 needs an explicit cast to TU16. Every class in this document
                // returns this same zero.
                return (TU16)0;
            }
        }

        /// <exclude/>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The write order is dac, then tables, and ParseBinaryStream reads in that same order.
            // Reordering these writes without reordering the reads would swap the fields on a
            // round trip. For example, Dac set to d and Tables set to 4 produce d's enum bytes
            // followed by the TU16 bytes for 4.
            try
            {
                // The generic argument fixes which enum type the helper serializes. It must name
                // the same type as the ReadEnum call in ParseBinaryStream.
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDac>(this.dac, writer);
                // tables serializes itself, so its size and byte order come from TU16 rather than
                // from this method.
                this.tables.ToBinaryStream(writer);

            }
            catch (Exception e) { throw; }

        }
        /// <exclude/>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // ReadEnum's result is cast back to RfeFpgaDac. Reading the enum first mirrors
                // WriteEnum being called first in ToBinaryStream.
                dac = (RfeFpgaDac)CalrivoSerializeRoot.ReadEnum<RfeFpgaDac>(reader);
                // UnPack assigns the field through its out parameter, replacing whatever the
                // constructor or the setter put there.
                Globals.UnPack(reader, out this.tables);
                // Reached only when both reads above return normally, so OK means every field was
                // filled from the stream.
                Parsed = ParsedStatus.OK;

            }
            catch (Exception e)
            {
                // Set before rethrowing, so a caller that catches the exception can still see that
                // parsing stopped partway. If the enum was already read, dac keeps the new value
                // while tables may not.
                Parsed = ParsedStatus.OKWithErr;
                // A bare throw rethrows the same exception with its original stack trace, so the
                // failure still reaches the caller of ParseBinaryStream.
                throw;
            }
        }
        #endregion Public overrides...

    }

    //-------------------------------------------------------------------------
    /// <summary>Set number of memory tables to be used for setting MEM1 lane 2. If using memoty it is necessary to run this function before first measurement. If no memory is used in EDM it is also possible to set up number of tables with this function. Tables are used for simulation or strain measurement.</summary>
    [Response()] public class SetSaraNumberOfTablesVer2_Response : DeviceResponse<SetSaraNumberOfTablesVer2_Response>
    {
        //-------------------------------------------------------------------------
        /// <summary>Class Id</summary>
        public const byte Id = 77;

        #region Members...
        /// <summary>
        /// The whole payload of this response. ToBinaryStream writes only this value and
        /// ParseBinaryStream reads only this value.
        /// </summary>
        private SaraFpgaStatusVer2   status;
        #endregion Members...

        #region Construction...
        /// <summary>Constructor</summary>
        public SetSaraNumberOfTablesVer2_Response()
        :   base()
        {
            // Starts with a new SaraFpgaStatusVer2, so a response created before parsing has a
            // status value to serialize.
            status = new SaraFpgaStatusVer2();

        }

        /// <summary>Constructor</summary>
        public SetSaraNumberOfTablesVer2_Response(SaraFpgaStatusVer2 status)
        :   base()
        {
            // Keeps the status passed in as the payload without inspecting it.
            this.status = status;

        }
        #endregion Construction...

        #region Properties...
        /// <summary>
        /// Assigning Status changes what ToBinaryStream writes next; a later ParseBinaryStream
        /// replaces it again.
        /// </summary>
        [Description(null)]public SaraFpgaStatusVer2 Status
        {
            get { return status; }
            set { status = value; }
        }
        #endregion Properties...

        #region Public overrides...
        /// <exclude/>
        [DefaultValue(false)]
		public override bool IsInternal { get {
            return false;			
			}
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Matches the request's Func_Id and the Id constant, 77.
                return 77;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override string Func_Name {
            get {
                // The same literal as in SetSaraNumberOfTablesVer2_Request; keep the two in step.
                return "SetSaraNumberOfTablesVer2";
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 21;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return (TU16)0;
            }
        }

        /// <exclude/>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The response bytes are exactly the status value's own encoding, with nothing
                // written before or after it.
                this.status.ToBinaryStream(writer);

            }
            catch (Exception e) { throw; }

        }
        /// <exclude/>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads the status back in the single step in which ToBinaryStream wrote it.
                Globals.UnPack(reader, out this.status);
                // OK is set only once the status has been read without an exception.
                Parsed = ParsedStatus.OK;

            }
            catch (Exception e)
            {
                // Marks the response as partly parsed before the exception leaves this method.
                Parsed = ParsedStatus.OKWithErr;
                throw;
            }
        }
        #endregion Public overrides...

    }

    //-------------------------------------------------------------------------
    /// <summary>Set RsmFpga table to be used when running in single measurement mode. If 'single measurement' is chosen Sara will repeatedly measure using the same table over and over again.</summary>
    [Request()] public class SetSaraSingleTableIndexVer2_Request : DeviceRequest<SetSaraSingleTableIndexVer2_Request>
    {
        //-------------------------------------------------------------------------
        /// <summary>Class Id</summary>
        public const byte Id = 78;

        #region Members...
        /// <summary>
        /// Holds the same position as dac in SetSaraNumberOfTablesVer2_Request: the enum comes
        /// first on the wire and goes through WriteEnum and ReadEnum.
        /// </summary>
        private RfeFpgaDac     dac;
        /// <summary>
        /// Second field on the wire. No comparison with the table count sent by the Id 77 request
        /// is made in this class, so any 16-bit value is sent as given.
        /// </summary>
        private TU16             index;
        #endregion Members...

        #region Construction...
        /// <summary>Constructor</summary>
        public SetSaraSingleTableIndexVer2_Request()
        :   base()
        {
            // As in the Id 77 request, the literal 0 gives the enum its zero value.
            dac = 0;
            // A fresh TU16, so a default request has an index value to write before Index is
            // assigned.
            index = new TU16();

        }

        /// <summary>Constructor</summary>
        public SetSaraSingleTableIndexVer2_Request(RfeFpgaDac dac, TU16 index)
        :   base()
        {
            // Stores both arguments unchanged; nothing here checks that index is within any range.
            this.dac = dac;
            this.index = index;

        }
        #endregion Construction...

        #region Properties...
        /// <summary>
        /// Pass-through to dac; the value is used on the next ToBinaryStream call.
        /// </summary>
        [Description(null)]public RfeFpgaDac Dac
        {
            get { return dac; }
            set { dac = value; }
        }
        /// <summary>Chose which of the loaded table shall be run during \"single\" mode.\nObs, this is a index. Index 0 gives the first table.</summary>
        [Description("Chose which of the loaded table shall be run during \\\"single\\\" mode.\nObs, this is a index. Index 0 gives the first table.")]public TU16 Index
        {
            // The setter accepts any TU16; the stored value is what goes on the wire.
            get { return index; }
            set { index = value; }
        }
        #endregion Properties...

        #region Public overrides...
        /// <exclude/>
        [DefaultValue(false)]
		public override bool IsInternal { get {
            // Same false value as every other class in this document.
            return false;			
			}
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Must stay equal to the Id constant 78 and to
                // SetSaraSingleTableIndexVer2_Response.Func_Id.
                return 78;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override string Func_Name {
            get {
                // Name literal shared with the matching response class.
                return "SetSaraSingleTableIndexVer2";
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                // The shared interface id used by every class here.
                return 21;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                // Zero, cast to TU16, as in every class in this document.
                return (TU16)0;
            }
        }

        /// <exclude/>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Writes dac and then index, the same shape as the Id 77 request. The two payloads
            // therefore have the same form and are told apart only by Func_Id and Func_Name.
            try
            {
                // The generic argument must match the ReadEnum call below, or the enum would be
                // written and read as different types.
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDac>(this.dac, writer);
                // The second and last value; its size comes from TU16's own serializer.
                this.index.ToBinaryStream(writer);

            }
            catch (Exception e) { throw; }

        }
        /// <exclude/>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Read first, because ToBinaryStream writes the enum first.
                dac = (RfeFpgaDac)CalrivoSerializeRoot.ReadEnum<RfeFpgaDac>(reader);
                // Replaces the index field through UnPack's out parameter.
                Globals.UnPack(reader, out this.index);
                // Set only after both fields have been read.
                Parsed = ParsedStatus.OK;

            }
            catch (Exception e)
            {
                // Set before the rethrow; dac may already hold a value from the stream while index
                // does not.
                Parsed = ParsedStatus.OKWithErr;
                // Rethrows the original exception unchanged to the caller.
                throw;
            }
        }
        #endregion Public overrides...

    }

    //-------------------------------------------------------------------------
    /// <summary>Set RsmFpga table to be used when running in single measurement mode. If "single measurement" is chosen Sara will repeatedly measure using the same table over and over again.</summary>
    [Response()] public class SetSaraSingleTableIndexVer2_Response : DeviceResponse<SetSaraSingleTableIndexVer2_Response>
    {
        //-------------------------------------------------------------------------
        /// <summary>Class Id</summary>
        public const byte Id = 78;

        #region Members...
        /// <summary>
        /// The only field, carried as the entire response payload.
        /// </summary>
        private SaraFpgaStatusVer2   status;
        #endregion Members...

        #region Construction...
        /// <summary>Constructor</summary>
        public SetSaraSingleTableIndexVer2_Response()
        :   base()
        {
            // A new status value, so a freshly constructed response can be serialized before any
            // parse.
            status = new SaraFpgaStatusVer2();

        }

        /// <summary>Constructor</summary>
        public SetSaraSingleTableIndexVer2_Response(SaraFpgaStatusVer2 status)
        :   base()
        {
            // Keeps the given status as the payload.
            this.status = status;

        }
        #endregion Construction...

        #region Properties...
        /// <summary>
        /// Reading or replacing the status here changes only this response object's payload.
        /// </summary>
        [Description(null)]public SaraFpgaStatusVer2 Status
        {
            get { return status; }
            set { status = value; }
        }
        #endregion Properties...

        #region Public overrides...
        /// <exclude/>
        [DefaultValue(false)]
		public override bool IsInternal { get {
            return false;			
			}
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Matches the request's Func_Id and the Id constant, 78.
                return 78;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override string Func_Name {
            get {
                // Same literal as in SetSaraSingleTableIndexVer2_Request.
                return "SetSaraSingleTableIndexVer2";
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                // Interface id shared across all classes in this document.
                return 21;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                // Zero timeout value, the same as in every other class here.
                return (TU16)0;
            }
        }

        /// <exclude/>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The entire payload is the status value's own encoding.
                this.status.ToBinaryStream(writer);

            }
            catch (Exception e) { throw; }

        }
        /// <exclude/>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // A single read mirroring the single write in ToBinaryStream.
                Globals.UnPack(reader, out this.status);
                // Reached only after the status has been read fully.
                Parsed = ParsedStatus.OK;

            }
            catch (Exception e)
            {
                // Records the partial parse before the exception propagates.
                Parsed = ParsedStatus.OKWithErr;
                // Bare rethrow, so the original stack trace is kept.
                throw;
            }
        }
        #endregion Public overrides...

    }

    //-------------------------------------------------------------------------
    /// <summary>Set all register in Sara according to settings in variable area.</summary>
    [Description("Set all register in Sara according to settings in variable area.")]
    [Request()] public class SetSaraToVaValuesVer2_Request : DeviceRequest<SetSaraToVaValuesVer2_Request>
    {
        //-------------------------------------------------------------------------
        /// <summary>Class Id</summary>
        public const byte Id = 79;

        #region Members...
        #endregion Members...

        #region Construction...
        /// <summary>Constructor</summary>
        public SetSaraToVaValuesVer2_Request()
        :   base()
        {

        }
        #endregion Construction...

        #region Properties...
        #endregion Properties...

        #region Public overrides...
        /// <exclude/>
        [DefaultValue(false)]
		public override bool IsInternal { get {
            // Returns false, like every class in this document.
            return false;			
			}
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Equals the Id constant 79 and the response's Func_Id.
                return 79;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override string Func_Name {
            get {
                // The same literal as in SetSaraToVaValuesVer2_Response.
                return "SetSaraToVaValuesVer2";
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                // The shared interface id.
                return 21;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                // The zero timeout shared by all classes here.
                return (TU16)0;
            }
        }

        /// <exclude/>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // This request has no fields, so the try block writes nothing and the message carries
            // no payload bytes.
            try
            {

            }
            catch (Exception e) { throw; }

        }
        /// <exclude/>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads nothing from reader and immediately reports OK, since there are no fields
                // to fill.
                Parsed = ParsedStatus.OK;

            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.OKWithErr;
                throw;
            }
        }
        #endregion Public overrides...

    }

    //-------------------------------------------------------------------------
    /// <summary>Set all register in Sara according to settings in variable area.</summary>
    [Response()]
    [Description("Set all register in Sara according to settings in variable area.")]
    public class SetSaraToVaValuesVer2_Response : DeviceResponse<SetSaraToVaValuesVer2_Response>
    {
        //-------------------------------------------------------------------------
        /// <summary>Class Id</summary>
        public const byte Id = 79;

        #region Members...
        /// <summary>
        /// The whole response payload, even though the request that pairs with it sends no data.
        /// </summary>
        private SaraFpgaStatusVer2   status;
        #endregion Members...

        #region Construction...
        /// <summary>Constructor</summary>
        public SetSaraToVaValuesVer2_Response()
        :   base()
        {
            // A new status value, so an unparsed response still has something to serialize.
            status = new SaraFpgaStatusVer2();

        }

        /// <summary>Constructor</summary>
        public SetSaraToVaValuesVer2_Response(SaraFpgaStatusVer2 status)
        :   base()
        {
            // Stores the given status as the payload.
            this.status = status;

        }
        #endregion Construction...

        #region Properties...
        /// <summary>
        /// Pass-through over status; ToBinaryStream writes whatever it holds at call time.
        /// </summary>
        [Description(null)]public SaraFpgaStatusVer2 Status
        {
            get { return status; }
            set { status = value; }
        }
        #endregion Properties...

        #region Public overrides...
        /// <exclude/>
        [DefaultValue(false)]
		public override bool IsInternal { get {
            return false;			
			}
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Matches Id 79 and the request's Func_Id.
                return 79;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override string Func_Name {
            get {
                // Must stay equal to the request's Func_Name.
                return "SetSaraToVaValuesVer2";
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                // The interface id shared by all eight pairs.
                return 21;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                // The zero timeout, as in every other class here.
                return (TU16)0;
            }
        }

        /// <exclude/>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The only bytes in this response are the status encoding.
                this.status.ToBinaryStream(writer);

            }
            catch (Exception e) { throw; }

        }
        /// <exclude/>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads the status back with the same single step used to write it.
                Globals.UnPack(reader, out this.status);
                // Set only when the read above completes.
                Parsed = ParsedStatus.OK;

            }
            catch (Exception e)
            {
                // Marks the response as partly parsed, then rethrows.
                Parsed = ParsedStatus.OKWithErr;
                throw;
            }
        }
        #endregion Public overrides...

    }

    //-------------------------------------------------------------------------
    /// <summary>Read settings for all registers in Sara FPGA.</summary>
    [Request()]
    [Description("Read settings for all registers in Sara FPGA.")]
    public class GetSaraStatusVer2_Request : DeviceRequest<GetSaraStatusVer2_Request>
    {
        //-------------------------------------------------------------------------
        /// <summary>Class Id</summary>
        public const byte Id = 80;

        #region Members...
        #endregion Members...

        #region Construction...
        /// <summary>Constructor</summary>
        public GetSaraStatusVer2_Request()
        :   base()
        {

        }
        #endregion Construction...

        #region Properties...
        #endregion Properties...

        #region Public overrides...
        /// <exclude/>
        [DefaultValue(false)]
		public override bool IsInternal { get {
            // False, in line with every other class here.
            return false;			
			}
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Equals the Id constant 80 and GetSaraStatusVer2_Response.Func_Id.
                return 80;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override string Func_Name {
            get {
                // The same literal as in the matching response.
                return "GetSaraStatusVer2";
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                // The shared interface id.
                return 21;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                // The zero timeout value common to this document.
                return (TU16)0;
            }
        }

        /// <exclude/>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Like the Id 79 request, there are no fields to write, so the request consists only
            // of what the base class adds around an empty payload.
            try
            {

            }
            catch (Exception e) { throw; }

        }
        /// <exclude/>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Consumes no bytes and sets OK, because the request defines no fields.
                Parsed = ParsedStatus.OK;

            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.OKWithErr;
                throw;
            }
        }
        #endregion Public overrides...

    }

    //-------------------------------------------------------------------------
    /// <summary>Read settings for all registers in Sara FPGA.</summary>
    [Response()]
    [Description("Read settings for all registers in Sara FPGA.")]
    public class GetSaraStatusVer2_Response : DeviceResponse<GetSaraStatusVer2_Response>
    {
        //-------------------------------------------------------------------------
        /// <summary>Class Id</summary>
        public const byte Id = 80;

        #region Members...
        /// <summary>
        /// The value returned for this request. It has the same type as the status returned by the
        /// Set and Do responses in this document.
        /// </summary>
        private SaraFpgaStatusVer2   status;
        #endregion Members...

        #region Construction...
        /// <summary>Constructor</summary>
        public GetSaraStatusVer2_Response()
        :   base()
        {
            // Default status object, so the response can be serialized before it is parsed.
            status = new SaraFpgaStatusVer2();

        }

        /// <summary>Constructor</summary>
        public GetSaraStatusVer2_Response(SaraFpgaStatusVer2 status)
        :   base()
        {
            // Stores the given status as the payload.
            this.status = status;

        }
        #endregion Construction...

        #region Properties...
        /// <summary>
        /// Pass-through to status; ParseBinaryStream replaces it with the value read from the
        /// stream.
        /// </summary>
        [Description(null)]public SaraFpgaStatusVer2 Status
        {
            get { return status; }
            set { status = value; }
        }
        #endregion Properties...

        #region Public overrides...
        /// <exclude/>
        [DefaultValue(false)]
		public override bool IsInternal { get {
            return false;			
			}
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Matches Id 80 and the request's Func_Id.
                return 80;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override string Func_Name {
            get {
                // Same name literal as GetSaraStatusVer2_Request.
                return "GetSaraStatusVer2";
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                // Interface id shared by every class here.
                return 21;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                // Zero timeout, cast from int.
                return (TU16)0;
            }
        }

        /// <exclude/>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Writes only the status, so this response's layout matches the Id 77 to 82
                // responses.
                this.status.ToBinaryStream(writer);

            }
            catch (Exception e) { throw; }

        }

        /// <exclude/>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Fills status from the stream through UnPack's out parameter.
                Globals.UnPack(reader, out this.status);
                // OK once the single status read has finished.
                Parsed = ParsedStatus.OK;

            }
            catch (Exception e)
            {
                // Marks the partial parse before rethrowing.
                Parsed = ParsedStatus.OKWithErr;
                throw;
            }
        }
        #endregion Public overrides...

    }

    //-------------------------------------------------------------------------
    /// <summary>Set reset values to Sara FPGA</summary>
    [Request()]
    [Description("Set reset values to Sara FPGA")]
    public class SetSaraDefaultVer2_Request : DeviceRequest<SetSaraDefaultVer2_Request>
    {
        //-------------------------------------------------------------------------
        /// <summary>Class Id</summary>
        public const byte Id = 81;

        #region Members...
        #endregion Members...

        #region Construction...
        /// <summary>Constructor</summary>
        public SetSaraDefaultVer2_Request()
        :   base()
        {

        }
        #endregion Construction...

        #region Properties...
        #endregion Properties...

        #region Public overrides...
        /// <exclude/>
        [DefaultValue(false)]
		public override bool IsInternal { get {
            return false;			
			}
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Equals the Id constant 81 and the response's Func_Id.
                return 81;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override string Func_Name {
            get {
                // Same literal as SetSaraDefaultVer2_Response.
                return "SetSaraDefaultVer2";
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 21;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return (TU16)0;
            }
        }

        /// <exclude/>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // There are no fields, so nothing is written and the payload is empty.
            try
            {

            }
            catch (Exception e) { throw; }

        }
        /// <exclude/>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // No fields to read; sets OK without touching reader.
                Parsed = ParsedStatus.OK;

            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.OKWithErr;
                throw;
            }
        }
        #endregion Public overrides...

    }

    //-------------------------------------------------------------------------
    /// <summary>Set reset values to Sara FPGA</summary>
    [Response()]
    [Description("Set reset values to Sara FPGA")]
    public class SetSaraDefaultVer2_Response : DeviceResponse<SetSaraDefaultVer2_Response>
    {
        //-------------------------------------------------------------------------
        /// <summary>Class Id</summary>
        public const byte Id = 81;

        #region Members...
        /// <summary>
        /// The entire payload of this response.
        /// </summary>
        private SaraFpgaStatusVer2   status;
        #endregion Members...

        #region Construction...
        /// <summary>Constructor</summary>
        public SetSaraDefaultVer2_Response()
        :   base()
        {
            // A fresh status value, so a response built with this constructor is serializable at
            // once.
            status = new SaraFpgaStatusVer2();

        }

        /// <summary>Constructor</summary>
        public SetSaraDefaultVer2_Response(SaraFpgaStatusVer2 status)
        :   base()
        {
            // Uses the given status as the payload.
            this.status = status;

        }
        #endregion Construction...

        #region Properties...
        /// <summary>
        /// The value here is what ToBinaryStream writes next.
        /// </summary>
        [Description(null)]public SaraFpgaStatusVer2 Status
        {
            get { return status; }
            set { status = value; }
        }
        #endregion Properties...

        #region Public overrides...
        /// <exclude/>
        [DefaultValue(false)]
		public override bool IsInternal { get {
            return false;			
			}
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Matches Id 81 and the request's Func_Id.
                return 81;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override string Func_Name {
            get {
                // Keep in step with SetSaraDefaultVer2_Request.Func_Name.
                return "SetSaraDefaultVer2";
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 21;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return (TU16)0;
            }
        }

        /// <exclude/>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The status encoding alone forms the response bytes.
                this.status.ToBinaryStream(writer);

            }
            catch (Exception e) { throw; }

        }
        /// <exclude/>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // A single read mirroring the single write above.
                Globals.UnPack(reader, out this.status);
                // Set only after the status read returns normally.
                Parsed = ParsedStatus.OK;

            }
            catch (Exception e)
            {
                // Flags the partial parse before the exception propagates.
                Parsed = ParsedStatus.OKWithErr;
                throw;
            }
        }
        #endregion Public overrides...

    }

    //-------------------------------------------------------------------------
    /// <summary>Do a reset pulse to Sara Fpga</summary>
    [Request()]
    [Description("Do a reset pulse to Sara Fpga")]
    public class DoSaraResetVer2_Request : DeviceRequest<DoSaraResetVer2_Request>
    {
        //-------------------------------------------------------------------------
        /// <summary>Class Id</summary>
        public const byte Id = 82;

        #region Members...
        #endregion Members...

        #region Construction...
        /// <summary>Constructor</summary>
        public DoSaraResetVer2_Request()
        :   base()
        {

        }
        #endregion Construction...

        #region Properties...
        #endregion Properties...

        #region Public overrides...
        /// <exclude/>
        [DefaultValue(false)]
		public override bool IsInternal { get {
            return false;			
			}
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Equals the Id constant 82 and DoSaraResetVer2_Response.Func_Id.
                return 82;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override string Func_Name {
            get {
                // Same literal as in the matching response.
                return "DoSaraResetVer2";
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 21;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return (TU16)0;
            }
        }

        /// <exclude/>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // No fields, so the request writes an empty payload.
            try
            {

            }
            catch (Exception e) { throw; }

        }
        /// <exclude/>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Sets OK without reading, since there is nothing to parse.
                Parsed = ParsedStatus.OK;

            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.OKWithErr;
                throw;
            }
        }
        #endregion Public overrides...

    }

    //-------------------------------------------------------------------------
    /// <summary>Do a reset pulse to Sara Fpga</summary>
    [Response()]
    [Description("Do a reset pulse to Sara Fpga")]
    public class DoSaraResetVer2_Response : DeviceResponse<DoSaraResetVer2_Response>
    {
        //-------------------------------------------------------------------------
        /// <summary>Class Id</summary>
        public const byte Id = 82;

        #region Members...
        /// <summary>
        /// The only field, sent back as the whole response.
        /// </summary>
        private SaraFpgaStatusVer2   status;
        #endregion Members...

        #region Construction...
        /// <summary>Constructor</summary>
        public DoSaraResetVer2_Response()
        :   base()
        {
            // A new status value, so the response serializes before any parse.
            status = new SaraFpgaStatusVer2();

        }

        /// <summary>Constructor</summary>
        public DoSaraResetVer2_Response(SaraFpgaStatusVer2 status)
        :   base()
        {
            // Keeps the given status as the payload.
            this.status = status;

        }
        #endregion Construction...

        #region Properties...
        /// <summary>
        /// Pass-through over status; the value is used by the next ToBinaryStream.
        /// </summary>
        [Description(null)]public SaraFpgaStatusVer2 Status
        {
            get { return status; }
            set { status = value; }
        }
        #endregion Properties...

        #region Public overrides...
        /// <exclude/>
        [DefaultValue(false)]
		public override bool IsInternal { get {
            return false;			
			}
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Matches Id 82 and the request's Func_Id.
                return 82;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override string Func_Name {
            get {
                // Same name literal as DoSaraResetVer2_Request.
                return "DoSaraResetVer2";
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 21;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return (TU16)0;
            }
        }

        /// <exclude/>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The payload is exactly the status encoding.
                this.status.ToBinaryStream(writer);

            }
            catch (Exception e) { throw; }

        }
        /// <exclude/>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads the status in the same single step used for writing.
                Globals.UnPack(reader, out this.status);
                Parsed = ParsedStatus.OK;

            }
            catch (Exception e)
            {
                // Records the partial parse, then the exception is rethrown.
                Parsed = ParsedStatus.OKWithErr;
                throw;
            }
        }
        #endregion Public overrides...

    }

    //-------------------------------------------------------------------------
    [Request()] public class SimulateBadPartDistances_Request : DeviceRequest<SimulateBadPartDistances_Request>
    {
        //-------------------------------------------------------------------------
        /// <summary>Class Id</summary>
        public const byte Id = 83;

        #region Members...
        /// <summary>
        /// First of three fields on the wire, written through TBool's own serializer.
        /// </summary>
        private TBool        on;
        /// <summary>
        /// Second field, written right after on.
        /// </summary>
        private TU32         numberOfBad;
        /// <summary>
        /// Third and last field. Nothing in this class relates it to numberOfBad, so any pair of
        /// 32-bit counts is sent.
        /// </summary>
        private TU32         numberOfGood;
        #endregion Members...

        #region Construction...
        /// <summary>Constructor</summary>
        public SimulateBadPartDistances_Request()
        :   base()
        {
            // Each field gets its own fresh value, so a default request has all three values to
            // write.
            on = new TBool();
            numberOfBad = new TU32();
            numberOfGood = new TU32();

        }

        /// <summary>Constructor</summary>
        public SimulateBadPartDistances_Request(TBool on, TU32 numberOfBad, TU32 numberOfGood)
        :   base()
        {
            // Stores all three arguments as given; zero counts are not rejected.
            this.on = on;
            this.numberOfBad = numberOfBad;
            this.numberOfGood = numberOfGood;

        }
        #endregion Construction...

        #region Properties...
        /// <summary>
        /// Pass-through to on; the value is written first by ToBinaryStream.
        /// </summary>
        [Description(null)]public TBool On
        {
            get { return on; }
            set { on = value; }
        }
        /// <summary>
        /// Pass-through to numberOfBad; any TU32 is accepted.
        /// </summary>
        [Description(null)]public TU32 NumberOfBad
        {
            get { return numberOfBad; }
            set { numberOfBad = value; }
        }
        /// <summary>
        /// Pass-through to numberOfGood; any TU32 is accepted.
        /// </summary>
        [Description(null)]public TU32 NumberOfGood
        {
            get { return numberOfGood; }
            set { numberOfGood = value; }
        }
        #endregion Properties...

        #region Public overrides...
        /// <exclude/>
        [DefaultValue(false)]
		public override bool IsInternal { get {
            return false;			
			}
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Equals the Id constant 83 and the response's Func_Id.
                return 83;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override string Func_Name {
            get {
                // Unlike the names for Ids 77 to 82, this name has no Ver2 suffix. It must still
                // match the response's Func_Name.
                return "SimulateBadPartDistances";
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                // The same interface id as every other class here.
                return 21;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                // Zero timeout, as everywhere in this document.
                return (TU16)0;
            }
        }

        /// <exclude/>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The layout is on, then numberOfBad, then numberOfGood. For example, On true,
            // NumberOfBad 3 and NumberOfGood 10 produce TBool(true), TU32(3) and TU32(10) back to
            // back, and the parser reads them in that order.
            try
            {
                // Written first; ParseBinaryStream's first UnPack reads it back.
                this.on.ToBinaryStream(writer);
                // Written second; it sits between the flag and the good count.
                this.numberOfBad.ToBinaryStream(writer);
                // Written last; swapping this line with the one above would exchange the two
                // counts on the receiving side.
                this.numberOfGood.ToBinaryStream(writer);

            }
            catch (Exception e) { throw; }

        }
        /// <exclude/>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads the flag first, matching the first write.
                Globals.UnPack(reader, out this.on);
                // Reads the bad count second.
                Globals.UnPack(reader, out this.numberOfBad);
                // Reads the good count last.
                Globals.UnPack(reader, out this.numberOfGood);
                // Set only when all three reads have completed.
                Parsed = ParsedStatus.OK;

            }
            catch (Exception e)
            {
                // Earlier fields may already hold new values when a later read fails. OKWithErr
                // marks that mixed state before the rethrow.
                Parsed = ParsedStatus.OKWithErr;
                throw;
            }
        }
        #endregion Public overrides...

    }

    //-------------------------------------------------------------------------
    [Response()] public class SimulateBadPartDistances_Response : DeviceResponse<SimulateBadPartDistances_Response>
    {
        //-------------------------------------------------------------------------
        /// <summary>Class Id</summary>
        public const byte Id = 83;

        #region Members...
        #endregion Members...

        #region Construction...
        /// <summary>Constructor</summary>
        public SimulateBadPartDistances_Response()
        :   base()
        {

        }
        #endregion Construction...

        #region Properties...
        #endregion Properties...

        #region Public overrides...
        /// <exclude/>
        [DefaultValue(false)]
		public override bool IsInternal { get {
            return false;			
			}
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Matches Id 83 and the request's Func_Id.
                return 83;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override string Func_Name {
            get {
                // Same literal as SimulateBadPartDistances_Request.
                return "SimulateBadPartDistances";
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 21;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return (TU16)0;
            }
        }

        /// <exclude/>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // This response has no fields, so nothing is written.
            try
            {

            }
            catch (Exception e) { throw; }

        }
        /// <exclude/>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads nothing and reports OK, since the response carries no data.
                Parsed = ParsedStatus.OK;

            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.OKWithErr;
                throw;
            }
        }
        #endregion Public overrides...

    }

    //-------------------------------------------------------------------------
    [Request()] public class AllSampleTimeAdjusted_Request : DeviceRequest<AllSampleTimeAdjusted_Request>
    {
        //-------------------------------------------------------------------------
        /// <summary>Class Id</summary>
        public const byte Id = 84;

        #region Members...
        /// <summary>
        /// First of three TU32 values on the wire.
        /// </summary>
        private TU32         start;
        /// <summary>
        /// Second value. No check here requires it to be at least start, so a stop below start is
        /// sent unchanged.
        /// </summary>
        private TU32         stop;
        /// <summary>
        /// Third and last value on the wire.
        /// </summary>
        private TU32         average;
        #endregion Members...

        #region Construction...
        /// <summary>Constructor</summary>
        public AllSampleTimeAdjusted_Request()
        :   base()
        {
            // Fresh TU32 values, so a default request can be serialized without setting any
            // property.
            start = new TU32();
            stop = new TU32();
            average = new TU32();

        }

        /// <summary>Constructor</summary>
        public AllSampleTimeAdjusted_Request(TU32 start, TU32 stop, TU32 average)
        :   base()
        {
            // Stores the three arguments unchanged, in the same order they are later written.
            this.start = start;
            this.stop = stop;
            this.average = average;

        }
        #endregion Construction...

        #region Properties...
        /// <summary>
        /// Pass-through to start, the first value written.
        /// </summary>
        [Description(null)]public TU32 Start
        {
            get { return start; }
            set { start = value; }
        }
        /// <summary>
        /// Pass-through to stop, the second value written.
        /// </summary>
        [Description(null)]public TU32 Stop
        {
            get { return stop; }
            set { stop = value; }
        }
        /// <summary>
        /// Pass-through to average, the last value written; any TU32, including zero, is accepted.
        /// </summary>
        [Description(null)]public TU32 Average
        {
            get { return average; }
            set { average = value; }
        }
        #endregion Properties...

        #region Public overrides...
        /// <exclude/>
        [DefaultValue(false)]
		public override bool IsInternal { get {
            return false;			
			}
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Equals the Id constant 84 and the response's Func_Id.
                return 84;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override string Func_Name {
            get {
                // No Ver2 suffix, like the Id 83 name; it must stay equal to the response's
                // Func_Name.
                return "AllSampleTimeAdjusted";
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                // The shared interface id.
                return 21;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                // The zero timeout common to all classes here.
                return (TU16)0;
            }
        }

        /// <exclude/>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The layout is start, stop, average. For example, values 100, 200 and 4 are written
            // as TU32(100), TU32(200) and TU32(4). Reading them in a different order would assign
            // 200 to start or 4 to stop.
            try
            {
                // The first of three consecutive TU32 writes; all three have the same type, so a
                // wrong order would not show up as a type error.
                this.start.ToBinaryStream(writer);
                this.stop.ToBinaryStream(writer);
                this.average.ToBinaryStream(writer);

            }
            catch (Exception e) { throw; }

        }
        /// <exclude/>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads start first, matching the first write.
                Globals.UnPack(reader, out this.start);
                Globals.UnPack(reader, out this.stop);
                Globals.UnPack(reader, out this.average);
                // Set after all three values have been read back in write order.
                Parsed = ParsedStatus.OK;

            }
            catch (Exception e)
            {
                // Any of the three fields may already be replaced when a read fails; this flag
                // records that before the rethrow.
                Parsed = ParsedStatus.OKWithErr;
                throw;
            }
        }
        #endregion Public overrides...

    }

    //-------------------------------------------------------------------------
    [Response()] public class AllSampleTimeAdjusted_Response : DeviceResponse<AllSampleTimeAdjusted_Response>
    {
        //-------------------------------------------------------------------------
        /// <summary>Class Id</summary>
        public const byte Id = 84;

        #region Members...
        #endregion Members...

        #region Construction...
        /// <summary>Constructor</summary>
        public AllSampleTimeAdjusted_Response()
        :   base()
        {

        }
        #endregion Construction...

        #region Properties...
        #endregion Properties...

        #region Public overrides...
        /// <exclude/>
        [DefaultValue(false)]
		public override bool IsInternal { get {
            return false;			
			}
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_Id {
            get {
                // Matches Id 84 and the request's Func_Id.
                return 84;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override string Func_Name {
            get {
                // Same literal as AllSampleTimeAdjusted_Request.
                return "AllSampleTimeAdjusted";
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 21;
            }
        }
        /// <exclude/>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return (TU16)0;
            }
        }

        /// <exclude/>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // This response defines no fields, so its payload is empty.
            try
            {

            }
            catch (Exception e) { throw; }

        }
        /// <exclude/>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads no bytes; OK simply records that there was nothing to parse.
                Parsed = ParsedStatus.OK;

            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.OKWithErr;
                throw;
            }
        }
        #endregion Public overrides...

    }
}
