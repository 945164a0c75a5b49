/*
 * Wire types for the XNP protocol, and the device definitions built on it. XnpHeader, FiHeader,
 * RouterMessage, GenericError and ProtocolVersion each hold their fields as TU wrappers, strings
 * or enums. Each writes its fields to a BinaryWriter in one fixed order and reads them back in
 * that same order, then sets Parsed to Complete, or to ParsingFailed if reading throws. Equals
 * compares the fields one by one, and == and != route through it. Supervisor_Device and
 * Test_Device pair interface ids with names, and CoreProtocol exposes both devices through one
 * static array.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.XnpProtocol
{
	/// <summary>
	/// Header that, per its field descriptions, leads each package and says by Type whether a
	/// router part or an FI part follows it.
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class XnpHeader : DeviceValueType
	{
		/// <summary>
		/// Declared with new so it hides the base constant; code holding only a DeviceValueType
		/// reference reaches this value through the Type_Id override instead.
		/// </summary>
		public new const ushort TypeId = 0x14B3;
		
		private TU8 coreVersion;
		private PackageType type;
		private TU16 toAddress;
		private TU16 fromAddress;
		private TU16 packageSize;
		private TU16 counter;
		private TU32 checksum;
		
	 	/// <summary>
	 	/// Every field gets a zero wrapper, so a freshly built header can be written at once; Type
	 	/// starts as Xnp.
	 	/// </summary>
	 	public XnpHeader()
	 	{
			coreVersion = new TU8(0);
			type = PackageType.Xnp;
			toAddress = new TU16(0);
			fromAddress = new TU16(0);
			packageSize = new TU16(0);
			counter = new TU16(0);
			checksum = new TU32(0);
		}

		/// <summary>
		/// Stores each argument as given, with no checks or copies.
		/// </summary>
		public XnpHeader( TU8 coreVersion,
						  PackageType type,
						  TU16 toAddress,
						  TU16 fromAddress,
						  TU16 packageSize,
						  TU16 counter,
						  TU32 checksum)
		 {
					  this.coreVersion = coreVersion;
					  this.type = type;
					  this.toAddress = toAddress;
					  this.fromAddress = fromAddress;
					  this.packageSize = packageSize;
					  this.counter = counter;
					  this.checksum = checksum;
		}

		#region Members

		[Description("This field indicates the core version of the protocol. The core version describes the protocol headers, the Supervisor FI and the XNP Internal FI")]
		public TU8 CoreVersion{
			get {return coreVersion;}
			set {coreVersion = value;}
		}

		[Description("Indicates which type of package (router or xnp) that proceeds the xnp header.")]
		public PackageType Type{
			get {return type;}
			set {type = value;}
		}

		[Description("This field specifies the actor which should receive the package. If the actor is not in the routing table of the XNP router, the package is discarded.")]
		public TU16 ToAddress{
			get {return toAddress;}
			set {toAddress = value;}
		}

		[Description("This field specifies the address from which package was sent. If an actor receives a package from an address and the actor is not registered with an actor with that address, the package should be discarded.")]
		public TU16 FromAddress{
			get {return fromAddress;}
			set {fromAddress = value;}
		}

		/// <summary>
		/// PackageSize and Checksum are plain stored values: nothing in this class computes them,
		/// so ToBinaryStream writes whatever the caller set beforehand.
		/// </summary>
		[Description("This field specifies the size of the package in bytes. The size includes XNP header, FI header and data. The largest package that can be transmitted is 65535 bytes")]
		public TU16 PackageSize{
			get {return packageSize;}
			set {packageSize = value;}
		}

		[Description("Packages can be sent counted or uncounted. If packages are uncounted the counter is set to 0. \n\nCountered packages are used to detect if a package has been lost. The XNP layer has no mean to recover such a loss by retransmission or the equivalent. Instead the Supervisor application is notified and expected to take appropriate actions. If a package has been lost, the actor pair is potentially unsynchronized depending on the message lost.\n\nThis counter is augmented by one for every correct package that is sent between a connected actor pair. If a received package is discarded the counter is not augmented.\n\nThe counter is set to one when a “Register Client” command is exchanged by the actor pair. If the counter wraps around it wraps from FFFF to 1.")]
		public TU16 Counter{
			get {return counter;}
			set {counter = value;}
		}

		[Description("The checksum is the sum of all bytes transmitted in the package; XNP header, FI header and data. ")]
		public TU32 Checksum{
			get {return checksum;}
			set {checksum = value;}
		}
		
		#endregion MembersImpl


		/// <summary>
		/// Virtual accessor that returns this class's TypeId even when the object is reached
		/// through the base type.
		/// </summary>
		public override ushort Type_Id
		{
			get { return TypeId; }
		}

        /// <summary>
        /// A constant hash keeps the Equals contract whatever the mutable fields hold: equal
        /// headers always share a hash, even after a field changes. The cost is that every header
        /// falls in the same hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// The exact GetType check means a subclass instance is not compared field by field and
        /// falls through to base.Equals. Fields are compared in wire order with each field type's
        /// own Equals, and the first mismatch returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj.GetType() == typeof(XnpHeader))
            {
                XnpHeader val = (XnpHeader)obj;
                if (!coreVersion.Equals(val.coreVersion))
                    return false;
                if (!type.Equals(val.type))
                    return false;
                if (!toAddress.Equals(val.toAddress))
                    return false;
                if (!fromAddress.Equals(val.fromAddress))
                    return false;
                if (!packageSize.Equals(val.packageSize))
                    return false;
                if (!counter.Equals(val.counter))
                    return false;
                if (!checksum.Equals(val.checksum))
                    return false;

                return true;
            }
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Casting to object keeps the null checks from calling this operator again. Both null
        /// gives true and only a null gives false; otherwise a.Equals(b) decides, and it returns
        /// false for a null b.
        /// </summary>
        public static bool operator ==(XnpHeader a, XnpHeader b)
        {
            if ((object)a == null && (object)b == null)
            {
                return true;
            }

            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(XnpHeader a, XnpHeader b)
        {
            return !(a == b);
        }
	
		
		#region Serialize
		
		/// <summary>
		/// Fields are written in this order, and ParseBinaryStream must read them in the same
		/// order. If any write throws, the bytes already written stay in the writer. The exception
		/// is logged through Debug.WriteLine, which only runs in debug builds, and rethrown with
		/// its stack trace intact.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				coreVersion.ToBinaryStream(writer);
				// PackageType is written through WriteEnum, not a TU type, so
				// CalrivoSerializeRoot decides its encoded width.
				CalrivoSerializeRoot.WriteEnum<PackageType>(type, writer);
				toAddress.ToBinaryStream(writer);
				fromAddress.ToBinaryStream(writer);
				packageSize.ToBinaryStream(writer);
				counter.ToBinaryStream(writer);
				checksum.ToBinaryStream(writer);
			}
			catch (Exception e)
			{
			    Debug.WriteLine(String.Format("Serialization of {0} failed. {1}", "Brimeto.Core.XnpProtocol.XnpHeader", e.Message));
				throw;
			}
		}

		/// <summary>
		/// Reads the fields in the order ToBinaryStream wrote them, straight into the backing
		/// fields. Parsed becomes Complete only after the checksum is read. On a failure, Parsed
		/// becomes ParsingFailed and the exception is rethrown, while the fields unpacked before
		/// the failure keep their new values.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TU8>(reader, out coreVersion);
				type = CalrivoSerializeRoot.ReadEnum<PackageType>(reader);
				Globals.UnPack<TU16>(reader, out toAddress);
				Globals.UnPack<TU16>(reader, out fromAddress);
				Globals.UnPack<TU16>(reader, out packageSize);
				Globals.UnPack<TU16>(reader, out counter);
				Globals.UnPack<TU32>(reader, out checksum);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception e)
			{
			    Debug.WriteLine(String.Format("Parsing of {0} failed. {1}", "Brimeto.Core.XnpProtocol.XnpHeader", e.Message));
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}

		#endregion Serialize
	}
}

namespace Brimeto.Core.XnpProtocol
{
	/// <summary>
	/// Function-interface header. InterfaceId and MessageId together name a message, and
	/// CommandHandle ties responses and events back to the request that carried the same handle.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Data]
	public class FiHeader : DeviceValueType
	{
		/// <summary>
		/// Hides the base constant like the other types here; Type_Id returns it for base-typed
		/// callers.
		/// </summary>
		public new const ushort TypeId = 0xADE2;
		
		private TU8 interfaceId;
		private FiMessageType messageType;
		private TU8 messageId;
		private TU16 timeout;
		private TU8 commandHandle;
		private RequestStatus requestStatus;
		private TU8 dataOffset;
		
	 	/// <summary>
	 	/// The defaults give MessageType None, RequestStatus Ok and a Timeout of 0, which per the
	 	/// Timeout description means the device uses its default timeout.
	 	/// </summary>
	 	public FiHeader()
	 	{
			interfaceId = new TU8(0);
			messageType = FiMessageType.None;
			messageId = new TU8(0);
			timeout = new TU16(0);
			commandHandle = new TU8(0);
			requestStatus = RequestStatus.Ok;
			dataOffset = new TU8(0);
		}

		public FiHeader( TU8 interfaceId,
						 FiMessageType messageType,
						 TU8 messageId,
						 TU16 timeout,
						 TU8 commandHandle,
						 RequestStatus requestStatus,
						 TU8 dataOffset)
		 {
					  this.interfaceId = interfaceId;
					  this.messageType = messageType;
					  this.messageId = messageId;
					  this.timeout = timeout;
					  this.commandHandle = commandHandle;
					  this.requestStatus = requestStatus;
					  this.dataOffset = dataOffset;
		}

		#region Members

		[Description("Id of the interface to which the message belongs.")]
		public TU8 InterfaceId{
			get {return interfaceId;}
			set {interfaceId = value;}
		}

		[Description("Indicates the type of FI message")]
		public FiMessageType MessageType{
			get {return messageType;}
			set {messageType = value;}
		}

		[Description("Indicates the Id of the FI message. The id is together with the interface id identifies a message.")]
		public TU8 MessageId{
			get {return messageId;}
			set {messageId = value;}
		}

		/// <summary>
		/// Timeout is a TU16 in seconds, so the longest explicit timeout is 65535 s.
		/// </summary>
		[Description("The timeout field is only valid in case of a request. This field specifies the time out of the command. If the device doesn’t succeed in completing the request within this time it should reply with Request Status Timeout. The timeout is specified in s.\nIf the timeout is set to 0, the device will use the default timeout.")]
		public TU16 Timeout{
			get {return timeout;}
			set {timeout = value;}
		}

		[Description("The command handle is used by the client to tie a response or an event to a request. When a device receives a request with command handle x, it should indicate command handle x in the response to that request. It should also indicate the same handle x, in any events that is connected to the request.")]
		public TU8 CommandHandle{
			get {return commandHandle;}
			set {commandHandle = value;}
		}

		[Description("The status byte is only valid in case of a response or a server event. The status byte then indicates if the request was completed successfully or not. If the request was not completed successfully, the data contained in the message is different from if it had been completed successfully.")]
		public RequestStatus RequestStatus{
			get {return requestStatus;}
			set {requestStatus = value;}
		}

		/// <summary>
		/// DataOffset is a TU8, so it can point at most 255 bytes into the message.
		/// </summary>
		[Description("Indicates the offset to where in the message the data starts.")]
		public TU8 DataOffset{
			get {return dataOffset;}
			set {dataOffset = value;}
		}
		
		#endregion MembersImpl


		public override ushort Type_Id
		{
			get { return TypeId; }
		}

        /// <summary>
        /// Constant hash, for the same reason as XnpHeader: it stays consistent with Equals
        /// whatever the fields hold.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Exact-type check, then a field-by-field comparison in wire order that stops at the first
        /// difference.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj.GetType() == typeof(FiHeader))
            {
                FiHeader val = (FiHeader)obj;
                if (!interfaceId.Equals(val.interfaceId))
                    return false;
                if (!messageType.Equals(val.messageType))
                    return false;
                if (!messageId.Equals(val.messageId))
                    return false;
                if (!timeout.Equals(val.timeout))
                    return false;
                if (!commandHandle.Equals(val.commandHandle))
                    return false;
                if (!requestStatus.Equals(val.requestStatus))
                    return false;
                if (!dataOffset.Equals(val.dataOffset))
                    return false;

                return true;
            }
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Both null gives true and only a null gives false; otherwise Equals decides.
        /// </summary>
        public static bool operator ==(FiHeader a, FiHeader b)
        {
            if ((object)a == null && (object)b == null)
            {
                return true;
            }

            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(FiHeader a, FiHeader b)
        {
            return !(a == b);
        }
	
		
		#region Serialize
		
		/// <summary>
		/// Write order is interfaceId, messageType, messageId, timeout, commandHandle,
		/// requestStatus, dataOffset. Reordering these lines changes the wire layout and breaks
		/// ParseBinaryStream unless it is changed to match.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				interfaceId.ToBinaryStream(writer);
				// Both enums go through WriteEnum, so their width comes from
				// CalrivoSerializeRoot, not from a TU type.
				CalrivoSerializeRoot.WriteEnum<FiMessageType>(messageType, writer);
				messageId.ToBinaryStream(writer);
				timeout.ToBinaryStream(writer);
				commandHandle.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<RequestStatus>(requestStatus, writer);
				dataOffset.ToBinaryStream(writer);
			}
			catch (Exception e)
			{
			    Debug.WriteLine(String.Format("Serialization of {0} failed. {1}", "Brimeto.Core.XnpProtocol.FiHeader", e.Message));
				throw;
			}
		}

		/// <summary>
		/// Mirrors the write order field for field. Both enums are read through ReadEnum, so their
		/// width matches what WriteEnum produced. On a failure, Parsed is set to ParsingFailed
		/// before the rethrow.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TU8>(reader, out interfaceId);
				messageType = CalrivoSerializeRoot.ReadEnum<FiMessageType>(reader);
				Globals.UnPack<TU8>(reader, out messageId);
				Globals.UnPack<TU16>(reader, out timeout);
				Globals.UnPack<TU8>(reader, out commandHandle);
				requestStatus = CalrivoSerializeRoot.ReadEnum<RequestStatus>(reader);
				Globals.UnPack<TU8>(reader, out dataOffset);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception e)
			{
			    Debug.WriteLine(String.Format("Parsing of {0} failed. {1}", "Brimeto.Core.XnpProtocol.FiHeader", e.Message));
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}

		#endregion Serialize
	}
}

namespace Brimeto.Core.XnpProtocol
{
    /// <summary>
    /// The router package is specifies a special adressing mode. This package is framed in the same manner as a 
	/// normal XNP package, but the packages do not contain an FI part.
    /// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class RouterMessage : DeviceValueType
	{
		/// <summary>
		/// Type id returned by Type_Id for this message.
		/// </summary>
		public new const ushort TypeId = 0xF4DC;
		
		private RouterPackageId routerPackageId;
		private TU16 address;
		private TU8 subAddress;
		
	 	/// <summary>
	 	/// Starts with RouterPackageId None and a zero address. Per the Address description, a zero
	 	/// address in an AddToRouterTable request means the sender has no preferred address.
	 	/// </summary>
	 	public RouterMessage()
	 	{
			routerPackageId = RouterPackageId.None;
			address = new TU16(0);
			subAddress = new TU8(0);
		}

		public RouterMessage( RouterPackageId routerPackageId,
						 TU16 address,
						 TU8 subAddress)
		 {
					  this.routerPackageId = routerPackageId;
					  this.address = address;
					  this.subAddress = subAddress;
		}

		#region Members

		[Description("Identifies the type of router package.")]
		public RouterPackageId RouterPackageId{
			get {return routerPackageId;}
			set {routerPackageId = value;}
		}
		
		[Description("If the router package id indicates AddToRouterTable, this field contains the address which the sender wishes to be assigned. If the sender has no preferences, this field should be set to 0.\nIf the router package id indicates AddToRouterTable Ack, this field contains the address given to the receiver.")]
		public TU16 Address{
			get {return address;}
			set {address = value;}
		}
		
		[Description("SubAddress used to identify two actors on the same physical link")]
		public TU8 SubAddress{
			get {return subAddress;}
			set {subAddress = value;}
		}
		
		#endregion MembersImpl
		/// <summary>
		/// Returns this class's TypeId through the virtual base member.
		/// </summary>
		public override ushort Type_Id
		{
			get { return TypeId; }
		}

        /// <summary>
        /// Constant hash, consistent with the field-wise Equals below.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Compares the package id, then the address, then the sub-address, returning false at the
        /// first mismatch.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj.GetType() == typeof(RouterMessage))
            {
                RouterMessage val = (RouterMessage)obj;
                if (!routerPackageId.Equals(val.routerPackageId))
                    return false;
				if (!address.Equals(val.address))
					return false;
				if (!subAddress.Equals(val.subAddress))
					return false;

                return true;
            }
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Same null handling as the other types: both null gives true, and only a null gives
        /// false.
        /// </summary>
        public static bool operator ==(RouterMessage a, RouterMessage b)
        {
            if ((object)a == null && (object)b == null)
            {
                return true;
            }

            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(RouterMessage a, RouterMessage b)
        {
            return !(a == b);
        }
	
		
		#region Serialize
		
		/// <summary>
		/// Wire order is package id, address, sub-address. There is no FI part, matching the class
		/// summary.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<RouterPackageId>(routerPackageId, writer);
				address.ToBinaryStream(writer);
				subAddress.ToBinaryStream(writer);
			}
			catch (Exception e)
			{
			    Debug.WriteLine(String.Format("Serialization of {0} failed. {1}", "Brimeto.Core.XnpProtocol.RouterMessage", e.Message));
				throw;
			}
		}

		/// <summary>
		/// Reads in the same order as ToBinaryStream, then marks Parsed as Complete; on a failure
		/// it marks ParsingFailed and rethrows.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				routerPackageId = CalrivoSerializeRoot.ReadEnum<RouterPackageId>(reader);
				Globals.UnPack<TU16>(reader, out address);
				Globals.UnPack<TU8>(reader, out subAddress);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception e)
			{
			    Debug.WriteLine(String.Format("Parsing of {0} failed. {1}", "Brimeto.Core.XnpProtocol.RouterMessage", e.Message));
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}

		#endregion Serialize
	}
}

namespace Brimeto.Core.XnpProtocol
{
	/// <summary>
	/// Error reply made of a one-byte code and a text describing it.
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GenericError : DeviceValueType
	{
		public new const ushort TypeId = 0xDB72;

		private TU8 errorCode;
		/// <summary>
		/// The encoded length of the error text is set by TStringA's own format, so a GenericError
		/// has no fixed size on the wire.
		/// </summary>
		private TStringA errorString;
		
	 	/// <summary>
	 	/// Builds both fields with their parameterless constructors rather than with an explicit
	 	/// zero.
	 	/// </summary>
	 	public GenericError()
	 	{
			errorCode = new TU8();
			errorString = new TStringA() ;
		}

		public GenericError( TU8 errorCode,
						 TStringA errorString)
		 {
					  this.errorCode = errorCode;
					  this.errorString = errorString;
		}
	
		#region Members

		[Description("Indicates the type of error. Valid errors are specified in the Error namespace.")]
		public TU8 ErrorCode{
			get {return errorCode;}
			set {errorCode = value;}
		}
		
		[Description("Describes the error in words.")]
		public TStringA ErrorString{
			get {return errorString;}
			set {errorString = value;}
		}

		#endregion MembersImpl

		public override ushort Type_Id
		{
			get { return TypeId; }
		}

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Two errors are equal only if both the code and the text match, each by its own Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj.GetType() == typeof(GenericError))
            {
                GenericError val = (GenericError)obj;
                if (!errorCode.Equals(val.errorCode))
                    return false;
                if (!errorString.Equals(val.errorString))
                    return false;

                return true;
            }
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Null handling as in the other types, with Equals deciding when a is not null.
        /// </summary>
        public static bool operator ==(GenericError a, GenericError b)
        {
            if ((object)a == null && (object)b == null)
            {
                return true;
            }

            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(GenericError a, GenericError b)
        {
            return !(a == b);
        }

		#region Serialize
		
		/// <summary>
		/// The code is written before the text, and ParseBinaryStream relies on that order.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				errorCode.ToBinaryStream(writer);
				errorString.ToBinaryStream(writer);
			}
			catch (Exception e)
			{
			    Debug.WriteLine(String.Format("Serialization of {0} failed. {1}", "Brimeto.Core.XnpProtocol.GenericError", e.Message));
				throw;
			}
		}

		/// <summary>
		/// Unpacks the code, then the string; Parsed becomes Complete only after both succeed.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TU8>(reader, out errorCode);
				Globals.UnPack<TStringA>(reader, out errorString);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception e)
			{
			    Debug.WriteLine(String.Format("Parsing of {0} failed. {1}", "Brimeto.Core.XnpProtocol.GenericError", e.Message));
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}

		#endregion Serialize
	}
}

namespace Brimeto.Core.XnpProtocol
{
	/// <summary>
	/// Pairs a protocol tag string with a number that, per its description, is unique only within
	/// that tag.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Data]
	public class ProtocolVersion : DeviceValueType
	{
		public new const ushort TypeId = 0xB0D3;
		
		/// <summary>
		/// The tag is written first, so where the number sits in the stream depends on how TStringA
		/// encodes the tag.
		/// </summary>
		private TStringA versionTypeTag;
		private TU16 versionNumberId;
		
	 	/// <summary>
	 	/// Both fields start from parameterless constructors.
	 	/// </summary>
	 	public ProtocolVersion()
	 	{
			versionTypeTag = new TStringA();
			versionNumberId = new TU16();
		}

		public ProtocolVersion( TStringA versionTypeTag,
						 TU16 versionNumberId)
		 {
					  this.versionTypeTag = versionTypeTag;
					  this.versionNumberId = versionNumberId;
		}

		#region Members

		[Description("The type tag for the protocol version. The tag informs if the protocol is for core, eclid, sally, etc...")]
		public TStringA VersionTypeTag{
			get {return versionTypeTag;}
			set {versionTypeTag = value;}
		}

		[Description("VersionNumber contains the actual protocol identifier, bound to a certain protocol type, i.e. the number is only unique for a given protocol (in combination with the TagType).")]
		public TU16 VersionNumberId{
			get {return versionNumberId;}
			set {versionNumberId = value;}
		}
		
		#endregion MembersImpl


		public override ushort Type_Id
		{
			get { return TypeId; }
		}

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// The tag and the number must both match; either alone is not enough, since the same
        /// number can occur under different tags.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj.GetType() == typeof(ProtocolVersion))
            {
                ProtocolVersion val = (ProtocolVersion)obj;
                if (!versionTypeTag.Equals(val.versionTypeTag))
                    return false;
                if (!versionNumberId.Equals(val.versionNumberId))
                    return false;

                return true;
            }
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Same null rules as the other operators here.
        /// </summary>
        public static bool operator ==(ProtocolVersion a, ProtocolVersion b)
        {
            if ((object)a == null && (object)b == null)
            {
                return true;
            }

            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(ProtocolVersion a, ProtocolVersion b)
        {
            return !(a == b);
        }
	
		
		#region Serialize
		
		/// <summary>
		/// Tag first, then number, in the order ParseBinaryStream expects.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				versionTypeTag.ToBinaryStream(writer);
				versionNumberId.ToBinaryStream(writer);
			}
			catch (Exception e)
			{
			    Debug.WriteLine(String.Format("Serialization of {0} failed. {1}", "Brimeto.Core.XnpProtocol.ProtocolVersion", e.Message));
				throw;
			}
		}

		/// <summary>
		/// Reads the tag and then the number. On any exception, Parsed becomes ParsingFailed and
		/// the exception is rethrown.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TStringA>(reader, out versionTypeTag);
				Globals.UnPack<TU16>(reader, out versionNumberId);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception e)
			{
			    Debug.WriteLine(String.Format("Parsing of {0} failed. {1}", "Brimeto.Core.XnpProtocol.ProtocolVersion", e.Message));
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}

		#endregion Serialize
	}
}
namespace Brimeto.Core.Core
{
	/// <summary>
	/// A container class for the constants of Supervisor.
	/// </summary>
	[Device]
	public class Supervisor_Device : DeviceDefinition
	{
		/// <summary>
		/// Returns the interfaces array itself, not a copy.
		/// </summary>
		public override InterfaceDefinition[] Interfaces{get {return interfaces;}}

		/// <summary>
		/// DeviceType 0xFF is 255, the same number as the first listed interface, which is named
		/// Supervisor.
		/// </summary>
		public override int DeviceType{get {return 0xFF;}}

		public override string DeviceName{get {return "Supervisor";}}

		/// <summary>
		/// Each entry pairs an interface id with its name. The ids are not in ascending order, so a
		/// lookup by id has to search the list rather than index it.
		/// </summary>
		protected InterfaceDefinition[] interfaces = 
		{
			new InterfaceDefinition(255, "Supervisor"),
			new InterfaceDefinition(1, "XnpInternal"),
			new InterfaceDefinition(2, "DeviceCommon"),
			new InterfaceDefinition(25, "Variables"),
			new InterfaceDefinition(16, "FileTransfer"),
			new InterfaceDefinition(254, "SupervisorDiagnostic"),
			new InterfaceDefinition(96, "Battery"),
			new InterfaceDefinition(253, "WirelessNetworking"),
			new InterfaceDefinition(252, "InstrumentConnect"),
			new InterfaceDefinition(248, "SupervisorManagement"),
			new InterfaceDefinition(24, "OneWireManagement")
		};
	}
    /// <summary>
    /// A container class for the constants of Test.
    /// </summary>
    [Device]
    public class Test_Device : DeviceDefinition
    {
        /// <summary>
        /// Returns this instance's interfaces array directly.
        /// </summary>
        public override InterfaceDefinition[] Interfaces { get { return interfaces; } }

        /// <summary>
        /// DeviceType 0x64 is 100.
        /// </summary>
        public override int DeviceType { get { return 0x64; } }

        public override string DeviceName { get { return "Test"; } }

        /// <summary>
        /// Four interfaces, each with the same id and name it has in Supervisor_Device.
        /// </summary>
        protected InterfaceDefinition[] interfaces = 
        {
            new InterfaceDefinition(2, "DeviceCommon"),
            new InterfaceDefinition(25, "Variables"),
            new InterfaceDefinition(16, "FileTransfer"),
            new InterfaceDefinition(1, "XnpInternal")
        };
    }
    /// <summary>
    /// Container class for definition of a protocol.
    /// </summary>
    public class CoreProtocol : IProtocolDefinition
    {

        /// <summary>
        /// Static accessor that returns the same array as ProtocolDevices, so callers can reach the
        /// devices without an instance.
        /// </summary>
        public static DeviceDefinition[] Devices
        {
            get { return device; }
        }

        #region IProtocolDefinition Members

        /// <summary>
        /// Virtual, so a subclass can supply other devices. This implementation returns the shared
        /// static array, so every CoreProtocol instance sees the same two devices.
        /// </summary>
        public virtual DeviceDefinition[] ProtocolDevices
        {
            get
            {
                return device;
            }
        }
        #endregion
        
        /// <summary>
        /// Built once when the type is initialized, with Supervisor_Device first and Test_Device
        /// second.
        /// </summary>
        private static DeviceDefinition[] device = { new Supervisor_Device(), new Test_Device() };

    }
}
