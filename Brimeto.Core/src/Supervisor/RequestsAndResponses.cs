/*
 * Defines request and response message pairs for supervisor functions: terminating, inspecting and
 * abandoning a session, getting an unlock access code, querying capabilities, and setting or
 * reading the system time. Each class holds a constant Id, overrides that report the function id,
 * function name, interface id 255 and a default timeout, and keeps its payload in private fields
 * exposed through properties. ToBinaryStream writes the fields in a fixed order, and
 * ParseBinaryStream reads them back in that same order, assigning each field as soon as it is
 * read. Parsing sets Parsed to OK only after every field has been read, or sets ERROR and
 * rethrows. Messages without fields write no bytes, and they parse by only marking themselves OK.
 */
using System;
using System.Linq;

using Brimeto.Types.Devices;
using Brimeto.Types;
using System.IO;
using System.ComponentModel;
using Brimeto.Core.CommonTypes;



namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// Request with Id 27 whose whole payload is one TU32 session identifier.
    /// </summary>
    [Request]
    [Description("Try to terminate an existing session")]
    public class TryTerminateSession_Request : DeviceRequest<TryTerminateSession_Request>
    {
        /// <summary>
        /// The same number is repeated as a literal in Func_Id and in the response's Id, so a
        /// renumbering has to change all of them together.
        /// </summary>
        public const byte Id = 27;
        private TU32 sessionId;
        
        /// <summary>
        /// Starts with a fresh TU32 so that a request built with this constructor can be serialized
        /// before SessionId is assigned.
        /// </summary>
        public TryTerminateSession_Request()
        {
            sessionId = new TU32();
        }

        /// <summary>
        /// Stores the passed reference as it is, with no null check, so ToBinaryStream works with
        /// whatever the caller supplied.
        /// </summary>
        public TryTerminateSession_Request(
                    TU32 sessionId)
        {
            this.sessionId = sessionId;
        }

        [Description("The identifier for the session to terminate")]
        public TU32 SessionId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }

        /// <summary>
        /// The DefaultValue attribute matches the value the getter returns, so a designer that
        /// shows this property treats it as unchanged.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// Browsable(false) keeps the protocol metadata out of property grids, which leaves only
        /// payload properties such as SessionId visible there.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return 27; } }

        [Browsable(false)]
        public override string Func_Name { get { return "TryTerminateSession"; } }

        /// <summary>
        /// Every class in this file reports 255 as its interface id, and they are told apart by
        /// Func_Id and Func_Name.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 255; } }

        /// <summary>
        /// Each get builds a new TU16(3), so a caller always receives a separate value instead of a
        /// field shared between reads.
        /// </summary>
        [Browsable(false)]
        public override  TU16 DefaultTimeOut { get { return new TU16(3); } }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // The request body is exactly the serialized session id, and nothing else is written
            // before or after it.
            try
            {
                ((DeviceValueType)sessionId).ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                // A bare throw rethrows the original exception with its stack intact, so the catch
                // block only passes the failure on to the caller.
                throw;
            }
        }

        #region ParseBinaryStream<TRQ>
        /// <summary>
        /// Reads the single field in the same order ToBinaryStream wrote it, and the count argument
        /// does not affect what is read here.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
				//group definition begin
			
				TU32      v0;

                // Globals.UnPack fills a local first, so if the read throws, sessionId keeps the
                // value it had before this call.
                Globals.UnPack(reader, out v0);
                sessionId = v0;


				//group definition end

                //done
                Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
                // Parsed is marked ERROR before rethrowing, so a caller that catches the exception
                // can still see on the object that parsing failed.
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }
        #endregion  // ParseBinaryStream<TRQ>
    }


    /// <summary>
    /// Response with Id 27 that carries no payload, so a reply only confirms that the function ran.
    /// </summary>
    [Description("Try to terminate an existing session")]
    [Response]
    public class TryTerminateSession_Response : DeviceResponse<TryTerminateSession_Response>
    {
        public const byte Id = 27;

        public TryTerminateSession_Response()
        {
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 27; } }

        [Browsable(false)]
        public override string Func_Name { get { return "TryTerminateSession"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 255; } }

        [Browsable(false)]
        public override  TU16 DefaultTimeOut { get { return new TU16(3); } }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // The empty try block means this response serializes to zero bytes.
            try
            {
            }
            catch (Exception e)
            {
                throw;
            }
        }

        #region ParseBinaryStream<TRSP>
        /// <summary>
        /// Nothing is consumed from the reader, so the stream position is unchanged and Parsed is
        /// set to OK straight away.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                //done
                Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }
        #endregion  // ParseBinaryStream<TRSP>
    }


    /// <summary>
    /// Request with Id 28 and no payload; the session information comes back in
    /// GetSessionInfo_Response.
    /// </summary>
    [Request]
    [Description("Get info about the current instrument session")]
    public class GetSessionInfo_Request : DeviceRequest<GetSessionInfo_Request>
    {
        public const byte Id = 28;

        public GetSessionInfo_Request()
        {
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 28; } }

        [Browsable(false)]
        public override string Func_Name { get { return "GetSessionInfo"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 255; } }

        [Browsable(false)]
        public override  TU16 DefaultTimeOut { get { return new TU16(3); } }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // Writes no bytes, so the request body is empty.
            try
            {
            }
            catch (Exception e)
            {
                throw;
            }
        }

        #region ParseBinaryStream<TRQ>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            // Reads nothing and only marks the request as parsed.
            try
            {
                //done
                Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }
        #endregion  // ParseBinaryStream<TRQ>
    }


    /// <summary>
    /// Response with Id 28 whose payload is a single SessionInfo value.
    /// </summary>
    [Response]
    [Description("Get info about the current instrument session")]
    public class GetSessionInfo_Response : DeviceResponse<GetSessionInfo_Response>
    {
        public const byte Id = 28;
        private SessionInfo session;
        
        public GetSessionInfo_Response()
        {
            // A default SessionInfo lets an unfilled response be serialized, because
            // ToBinaryStream calls into this object directly.
            session = new SessionInfo();
        }

        /// <summary>
        /// Keeps the given SessionInfo reference unchecked, so passing null makes ToBinaryStream
        /// fail when it calls into it.
        /// </summary>
        public GetSessionInfo_Response(
                    SessionInfo session)
        {
            this.session = session;
        }

        [Description("Info about the current instrument session")]
        public SessionInfo Session
        {
            get { return session; }
            set { session = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 28; } }

        [Browsable(false)]
        public override string Func_Name { get { return "GetSessionInfo"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 255; } }

        [Browsable(false)]
        public override  TU16 DefaultTimeOut { get { return new TU16(3); } }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Serialization is handed to SessionInfo itself rather than going through a
                // DeviceValueType cast as the TU32 fields do, so the bytes on the wire are
                // whatever SessionInfo writes.
                session.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        #region ParseBinaryStream<TRSP>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
				//group definition begin
			
				SessionInfo      v0;

                // Receiving depends on the Globals.UnPack overload for SessionInfo consuming
                // exactly the bytes that SessionInfo.ToBinaryStream produces; a change to one side
                // has to be matched on the other.
                Globals.UnPack(reader, out v0);
                session = v0;


				//group definition end

                //done
                Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
                // If UnPack throws, session keeps its earlier object, Parsed becomes ERROR and the
                // exception goes on to the caller.
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }
        #endregion  // ParseBinaryStream<TRSP>
    }


    /// <summary>
    /// Request with Id 29 whose layout is identical to TryTerminateSession_Request: one TU32
    /// session id, with only Id and name telling the two apart.
    /// </summary>
    [Description("Leave session")]
    [Request]
    public class AbandonSession_Request : DeviceRequest<AbandonSession_Request>
    {
        public const byte Id = 29;
        private TU32 sessionId;
        
        public AbandonSession_Request()
        {
            // A fresh TU32 makes a default-constructed request serializable before SessionId is
            // set.
            sessionId = new TU32();
        }

        public AbandonSession_Request(
                    TU32 sessionId)
        {
            // The given value is stored without any check.
            this.sessionId = sessionId;
        }

        [Description(null)]
        public TU32 SessionId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 29; } }

        [Browsable(false)]
        public override string Func_Name { get { return "AbandonSession"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 255; } }

        [Browsable(false)]
        public override  TU16 DefaultTimeOut { get { return new TU16(3); } }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // The body is just the session id, encoded the same way as in the terminate request.
            try
            {
                ((DeviceValueType)sessionId).ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        #region ParseBinaryStream<TRQ>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
				//group definition begin
			
				TU32      v0;

                // The field is updated only after UnPack returns, so a failed read leaves the
                // previous id in place.
                Globals.UnPack(reader, out v0);
                sessionId = v0;


				//group definition end

                //done
                Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }
        #endregion  // ParseBinaryStream<TRQ>
    }


    /// <summary>
    /// Response with Id 29 that returns a single TU32 held in newOwnerAddress.
    /// </summary>
    [Response]
    [Description("Leave session")]
    public class AbandonSession_Response : DeviceResponse<AbandonSession_Response>
    {
        public const byte Id = 29;
        private TU32 newOwnerAddress;
        
        public AbandonSession_Response()
        {
            // Defaults to a fresh TU32 so an empty response can still be written.
            newOwnerAddress = new TU32();
        }

        public AbandonSession_Response(
                    TU32 newOwnerAddress)
        {
            this.newOwnerAddress = newOwnerAddress;
        }

        [Description(null)]
        public TU32 NewOwnerAddress
        {
            get { return newOwnerAddress; }
            set { newOwnerAddress = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 29; } }

        [Browsable(false)]
        public override string Func_Name { get { return "AbandonSession"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 255; } }

        [Browsable(false)]
        public override  TU16 DefaultTimeOut { get { return new TU16(3); } }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // The whole response body is the TU32 value of newOwnerAddress.
            try
            {
                ((DeviceValueType)newOwnerAddress).ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        #region ParseBinaryStream<TRSP>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
				//group definition begin
			
				TU32      v0;

                // Reads the one field back in the same position that ToBinaryStream writes it.
                Globals.UnPack(reader, out v0);
                newOwnerAddress = v0;


				//group definition end

                //done
                Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }
        #endregion  // ParseBinaryStream<TRSP>
    }


    /// <summary>
    /// Request with Id 31 whose payload is the InstrumentAccessLevel enum value to be unlocked
    /// later.
    /// </summary>
    [Description("Get an access code to be used for creating an unlock key. Key generation routine is not public. Use then key in UnlockAccessLevel request.")]
    [Request]
    public class GetUnlockAccessCode_Request : DeviceRequest<GetUnlockAccessCode_Request>
    {
        public const byte Id = 31;
        /// <summary>
        /// An enum field, so unlike the TU32 fields it cannot be null and always has some value to
        /// write.
        /// </summary>
        private InstrumentAccessLevel level;
        
        public GetUnlockAccessCode_Request()
        {
            // A default-constructed request asks about InstrumentAccessLevel.Locked until Level is
            // assigned.
            level = InstrumentAccessLevel.Locked;
        }

        public GetUnlockAccessCode_Request(
                    InstrumentAccessLevel level)
        {
            // Any InstrumentAccessLevel value is accepted, including a numeric value that is not a
            // named member.
            this.level = level;
        }

        [Description("Access level to later unlock.")]
        public InstrumentAccessLevel Level
        {
            get { return level; }
            set { level = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 31; } }

        [Browsable(false)]
        public override string Func_Name { get { return "GetUnlockAccessCode"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 255; } }

        [Browsable(false)]
        public override  TU16 DefaultTimeOut { get { return new TU16(3); } }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // Only the enum is written, so the request body is the encoded access level alone.
            try
            {
                // Written as an enum through CalrivoSerializeRoot, and read back with ReadEnum in
                // ParseBinaryStream. Both must use the same enum type for the width to match.
                CalrivoSerializeRoot.WriteEnum<InstrumentAccessLevel>(level, writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        #region ParseBinaryStream<TRQ>
        /// <summary>
        /// This method does not check that the value read back is a defined InstrumentAccessLevel
        /// member before storing it in level.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
				//completion type is InstrumentAccessLevel
				level = (InstrumentAccessLevel)CalrivoSerializeRoot.ReadEnum<InstrumentAccessLevel>(reader);


				//group definition end

                //done
                Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
                // A read failure leaves level unchanged, marks the request ERROR and rethrows.
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }
        #endregion  // ParseBinaryStream<TRQ>
    }


    /// <summary>
    /// Response with Id 31 whose payload is the TU32 access code.
    /// </summary>
    [Description("Get an access code to be used for creating an unlock key. Key generation routine is not public. Use then key in UnlockAccessLevel request.")]
    [Response]
    public class GetUnlockAccessCode_Response : DeviceResponse<GetUnlockAccessCode_Response>
    {
        public const byte Id = 31;
        private TU32 code;
        
        public GetUnlockAccessCode_Response()
        {
            // Starts with a fresh TU32 so the response can be serialized before Code is set.
            code = new TU32();
        }

        public GetUnlockAccessCode_Response(
                    TU32 code)
        {
            this.code = code;
        }

        [Description("The access code to be used for creating an unlock key.")]
        public TU32 Code
        {
            get { return code; }
            set { code = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 31; } }

        [Browsable(false)]
        public override string Func_Name { get { return "GetUnlockAccessCode"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 255; } }

        [Browsable(false)]
        public override  TU16 DefaultTimeOut { get { return new TU16(3); } }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // The body is just the TU32 code, written the same way as the session ids above.
            try
            {
                ((DeviceValueType)code).ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        #region ParseBinaryStream<TRSP>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
				//group definition begin
			
				TU32      v0;

                // UnPack reads the code into a local, and the field is replaced only once that
                // read has succeeded.
                Globals.UnPack(reader, out v0);
                code = v0;


				//group definition end

                //done
                Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }
        #endregion  // ParseBinaryStream<TRSP>
    }


    /// <summary>
    /// Request with Id 32 carrying three fields, actual, type and capIds, which are written and
    /// read in exactly that order.
    /// </summary>
    [Description("Gives the user possibilty to query about a particular set of capabilites")]
    [Request]
    public class GetCapabilitiesEx_Request : DeviceRequest<GetCapabilitiesEx_Request>
    {
        public const byte Id = 32;
        private TBool actual;
        private CapabilityType type;
        /// <summary>
        /// The id filter list, kept as a TArray so it can serialize itself; the public CapIds
        /// property converts it to and from a plain array.
        /// </summary>
        private TArray<TU16> capIds;
        
        /// <summary>
        /// Every field gets a value here, giving a fresh TBool, CapabilityType.None and a new
        /// TArray, so a default request can be serialized right away.
        /// </summary>
        public GetCapabilitiesEx_Request()
        {
            actual = new TBool();
            type = CapabilityType.None;
            capIds = new TArray<TU16>();
        }

        /// <summary>
        /// All three arguments are stored as given; a null capIds would only fail once
        /// ToBinaryStream calls into it.
        /// </summary>
        public GetCapabilitiesEx_Request(
                    TBool actual, 
                    CapabilityType type, 
                    TArray<TU16> capIds)
        {
            this.actual = actual;
            this.type = type;
            this.capIds = capIds;
        }

        [Description(null)]
        public TBool Actual
        {
            get { return actual; }
            set { actual = value; }
        }

        [Description(null)]
        public CapabilityType Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Each get converts the TArray field to TU16[] through an explicit conversion, and each
        /// set converts the array back, so the field always stays a TArray&lt;TU16&gt;.
        /// </summary>
        [Description("no filters = all, any filter is whitelist")]
        public TU16[] CapIds
        {
            get { return (TU16[])capIds; }
            set { capIds = (TArray<TU16>)value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 32; } }

        [Browsable(false)]
        public override string Func_Name { get { return "GetCapabilitiesEx"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 255; } }

        [Browsable(false)]
        public override  TU16 DefaultTimeOut { get { return new TU16(3); } }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)actual).ToBinaryStream(writer);
                // The enum goes through CalrivoSerializeRoot rather than DeviceValueType, so its
                // width on the wire is set there, not by CapabilityType's underlying type.
                CalrivoSerializeRoot.WriteEnum<CapabilityType>(type, writer);
                // capIds is written last and encodes itself, so any change to the field order has
                // to be mirrored in ParseBinaryStream.
                capIds.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        #region ParseBinaryStream<TRQ>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
				//group definition begin
			
				TBool      v0;
				// Locals are numbered by field position; position 1, the enum, is read straight
				// into its field without a local.
				TArray<TU16>      v2;

                // The first field read is actual, matching the first value written by
                // ToBinaryStream.
                Globals.UnPack(reader, out v0);
                actual = v0;


				//completion type is CapabilityType
				type = (CapabilityType)CalrivoSerializeRoot.ReadEnum<CapabilityType>(reader);
                // If this read throws, actual and type already hold their new values while capIds
                // keeps its old one, and Parsed is set to ERROR.
                Globals.UnPack(reader, out v2);
                capIds = v2;


				//group definition end

                //done
                Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
                // The object may be partly updated at this point, as described above, so callers
                // should rely on Parsed rather than the field values.
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }
        #endregion  // ParseBinaryStream<TRQ>
    }


    /// <summary>
    /// Response with Id 32 whose payload is an array of CapabilityV2 entries.
    /// </summary>
    [Response]
    [Description("Gives the user possibilty to query about a particular set of capabilites")]
    public class GetCapabilitiesEx_Response : DeviceResponse<GetCapabilitiesEx_Response>
    {
        public const byte Id = 32;
        private TArray<Brimeto.Core.CommonTypes.CapabilityV2> caps;
        
        public GetCapabilitiesEx_Response()
        {
            // A new TArray ensures ToBinaryStream has an array object to write even if Caps is
            // never set.
            caps = new TArray<Brimeto.Core.CommonTypes.CapabilityV2>();
        }

        public GetCapabilitiesEx_Response(
                    TArray<Brimeto.Core.CommonTypes.CapabilityV2> caps)
        {
            this.caps = caps;
        }

        [Description(null)]
        public Brimeto.Core.CommonTypes.CapabilityV2[] Caps
        {
            // Uses the same explicit conversions as CapIds: the getter produces a CapabilityV2
            // array, and the setter turns one back into the TArray field.
            get { return (Brimeto.Core.CommonTypes.CapabilityV2[])caps; }
            set { caps = (TArray<Brimeto.Core.CommonTypes.CapabilityV2>)value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 32; } }

        [Browsable(false)]
        public override string Func_Name { get { return "GetCapabilitiesEx"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 255; } }

        [Browsable(false)]
        public override  TU16 DefaultTimeOut { get { return new TU16(3); } }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The TArray writes its own encoding of all its entries, and that encoding is the
                // whole response body.
                caps.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        #region ParseBinaryStream<TRSP>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
				//group definition begin
			
				TArray<Brimeto.Core.CommonTypes.CapabilityV2>      v0;

                // The whole array is unpacked in one call, and caps is replaced only after that
                // call succeeds.
                Globals.UnPack(reader, out v0);
                caps = v0;


				//group definition end

                //done
                Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }
        #endregion  // ParseBinaryStream<TRSP>
    }


    /// <summary>
    /// Request with Id 33 whose payload is one TSyncTime value.
    /// </summary>
    [Description("Set the system time when the supervisor is running on WinCE OS.")]
    [Request]
    public class SetSystemTime_Request : DeviceRequest<SetSystemTime_Request>
    {
        public const byte Id = 33;
        private TSyncTime systemTime;
        
        public SetSystemTime_Request()
        {
            // A fresh TSyncTime lets the default request serialize before SystemTime is assigned.
            systemTime = new TSyncTime();
        }

        public SetSystemTime_Request(
                    TSyncTime systemTime)
        {
            // The reference is stored unchecked, and ToBinaryStream calls into it directly.
            this.systemTime = systemTime;
        }

        [Description("The specified time to set as system time.")]
        public TSyncTime SystemTime
        {
            get { return systemTime; }
            set { systemTime = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 33; } }

        [Browsable(false)]
        public override string Func_Name { get { return "SetSystemTime"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 255; } }

        [Browsable(false)]
        public override  TU16 DefaultTimeOut { get { return new TU16(3); } }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // TSyncTime writes its own bytes, and those bytes make up the whole request body.
                systemTime.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        #region ParseBinaryStream<TRQ>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
				//group definition begin
			
				TSyncTime      v0;

                // The read has to consume exactly what TSyncTime.ToBinaryStream writes, because
                // this is the only field.
                Globals.UnPack(reader, out v0);
                systemTime = v0;


				//group definition end

                //done
                Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }
        #endregion  // ParseBinaryStream<TRQ>
    }


    /// <summary>
    /// Response with Id 33 and no payload; the reply carries nothing but its identity.
    /// </summary>
    [Description("Set the system time when the supervisor is running on WinCE OS.")]
    [Response]
    public class SetSystemTime_Response : DeviceResponse<SetSystemTime_Response>
    {
        public const byte Id = 33;

        public SetSystemTime_Response()
        {
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 33; } }

        [Browsable(false)]
        public override string Func_Name { get { return "SetSystemTime"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 255; } }

        [Browsable(false)]
        public override  TU16 DefaultTimeOut { get { return new TU16(3); } }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // The empty try block means the response body is zero bytes long.
            try
            {
            }
            catch (Exception e)
            {
                throw;
            }
        }

        #region ParseBinaryStream<TRSP>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            // Nothing is read, so parsing cannot fail on input and always ends with Parsed set to
            // OK.
            try
            {
                //done
                Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }
        #endregion  // ParseBinaryStream<TRSP>
    }


    /// <summary>
    /// Request with Id 34 and no payload; it is the only message in this file whose DefaultTimeOut
    /// is 2 instead of 3.
    /// </summary>
    [Description("Get the system time from the supervisor,")]
    [Request]
    public class GetSystemTime_Request : DeviceRequest<GetSystemTime_Request>
    {
        public const byte Id = 34;

        public GetSystemTime_Request()
        {
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return 34; } }

        [Browsable(false)]
        public override string Func_Name { get { return "GetSystemTime"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 255; } }

        /// <summary>
        /// Like the other messages, a new TU16 is built on each get, here with the value 2.
        /// </summary>
        [Browsable(false)]
        public override  TU16 DefaultTimeOut { get { return new TU16(2); } }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // Writes no bytes.
            try
            {
            }
            catch (Exception e)
            {
                throw;
            }
        }

        #region ParseBinaryStream<TRQ>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            // Reads nothing from the reader and only marks the request as parsed.
            try
            {
                //done
                Parsed = ParsedStatus.OK;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }
        #endregion  // ParseBinaryStream<TRQ>
    }

}
