using System;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;



namespace Brimeto.Core.CmdMgr
{
    /// <summary>
    /// This structure is used to contain the decoded value(s) of a command payload.
    /// </summary>
	[Data]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class Payload : DeviceValueType
	{
					
		/// <summary>
        /// This structure's Type Id.  This is used to register the structure 
        /// </summary>
		public const ushort				TypeId = 0xFB01;



		/// <summary>
		/// Wire layout, in order: interfaceId, payloadTypeId, payloadData. This structure is
		/// written inline in the open, close and query messages, directly after their own fixed
		/// fields, so a layout change here shifts everything that follows it in those messages.
		/// </summary>
		private TU8 interfaceId;

		private TU32 payloadTypeId;

		private TBlob payloadData;


		/// <summary>
		/// Default constructor, (needed for serialization)
		/// </summary>
		public Payload()
		{
				interfaceId = new TU8();
				payloadTypeId = new TU32();
				payloadData = new TBlob();
		}

		/// <summary>
		/// Verbose constructor
		/// </summary>
		/// <param name="interfaceId">Byte: </param>
		/// <param name="payloadTypeId">UInt32: </param>
		/// <param name="payloadData">Blob: </param>
		public Payload(
				TU8 interfaceId,
				TU32 payloadTypeId,
				TBlob payloadData		)
		{
				this.interfaceId = interfaceId;
				this.payloadTypeId = payloadTypeId;
				this.payloadData = payloadData;
		}
		
		#region Properties


		[Description("")]
		
		public TU8 InterfaceId
		{
			get { return interfaceId; }  
			set {  interfaceId = value;  }
		}
		[Description("")]
		
		public TU32 PayloadTypeId
		{
			get { return payloadTypeId; }  
			set {  payloadTypeId = value;  }
		}
		[Description("")]
		
		public TBlob PayloadData
		{
			get { return payloadData; }  
			set {  payloadData = value;  }
		}
				
		/// <summary>
        /// The Type ID of this object.  This is used to register the structure for serialization
		/// </summary>		
        public override ushort Type_Id
        {
            // Must stay equal to TypeId. The value is repeated rather than taken from the
            // constant, so change both together. Its high byte, 0xFB, matches Func_InterfaceId of
            // every message in this file.
            get { return 0xFB01; }            
        }		
		#endregion
				
		#region Methods


		/// <summary>
        /// Report the hashcode for this class. 
		/// </summary>
		/// <returns>int: a 32b hash value for this class</returns>
		public override int		GetHashCode()
		{		
			// A constant hash stays consistent with the field-by-field Equals even when the
			// settable fields change after the object is stored in a hash-based collection. Every
			// instance shares one bucket.
			return 0;
		}
				
		/// <summary>
        /// Report if an object is equal to this object's value, (deep checks individual values of the class)
		/// </summary>
		/// <param name="obj">Object: an object</param>
		/// <returns>bool: true if object 'obj' is equal to this object's value</returns>
		public override bool	Equals( object obj )
		{
			if( obj == null )
				return false;

			// This is an exact type match, so a subclass instance skips the field comparison and
			// goes to base.Equals.
			if( obj.GetType() == typeof( Payload ) )
			{
				Payload	them = (Payload)obj;

				// All three fields on this side must be non-null, or the comparison throws
				// NullReferenceException.
				if( !( interfaceId.Equals( them.interfaceId ) ) )
					return false;

				if( !( payloadTypeId.Equals( them.payloadTypeId ) ) )
					return false;

				if( !( payloadData.Equals( them.payloadData ) ) )
					return false;
					
				return true;
			}

			return base.Equals(obj);
		}
				
		/// <summary>
        /// operator == uses the .Equals() implementation
		/// </summary>
		/// <param name="a">Object: an object</param>
		/// <param name="b">Object: another object</param> 
		/// <returns>bool: true if both objects are equal</returns>
		public static bool operator==(Payload a, Payload b)
		{			
			// The casts to object keep this operator from calling itself. A non-null a with a null
			// b reaches Equals(null), which returns false.
			if( (object)a == null && (object)b == null )
				return true;

			if( (object)a == null )
				return false;

			return a.Equals(b);
		}
				
		/// <summary>
        /// operator != uses (!(==)) for logical complement
		/// </summary>
		/// <param name="a">Object: an object</param>
		/// <param name="b">Object: another object</param>
		/// <returns>bool: true if the objects are not equal</returns>
		public static bool operator!=( Payload a, Payload b )
		{			
			return !(a==b);
		}

		#endregion

		#region Serialize/Deserialize
			
		/// <summary>
        /// Writes the device value type to a binary stream.
		/// </summary>
		/// <param name="writer">BinaryWriter: The binary stream to write to</param>
		/// <see cref="ParseBinaryStream"/>
		/// <seealso cref="DeviceValueType.ToBinaryStream" />
		public override void	ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				// The write order here is the wire layout. ParseBinaryStream must read the fields
				// in exactly this order.
				interfaceId.ToBinaryStream(writer);
				payloadTypeId.ToBinaryStream(writer);
				payloadData.ToBinaryStream(writer);
			}
			catch( Exception e )
			{
				throw;
			}

		}
				
		/// <summary>
        /// Parses a binary stream and updates the value of this object
		/// </summary>
		/// <seealso cref="DeviceValueType.ParseBinaryStream" />
		/// <param name="reader">BinaryReader: The binary stream to read from</param>
        /// <param name="count">Int32: The amount of data of this object</param>		
        /// <see cref="ToBinaryStream"/>
		public override void	ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				// The field types alone decide how many bytes are consumed. The reader is left
				// just after payloadData, where the enclosing message expects its next field or
				// its end.
				Globals.UnPack(reader, out interfaceId);
				Globals.UnPack(reader, out payloadTypeId);
				Globals.UnPack(reader, out payloadData);

				Parsed = ParsedStatus.ParsedOkay;
			}
			catch( Exception e )
			{
				// Parsed is set to ParseFail before the exception is rethrown. Fields already
				// unpacked keep their new values, so the object can be left partly updated.
				Parsed = ParsedStatus.ParseFail;
				throw;
			}
		}

		#endregion
	}

	/// <summary>
	/// Server-originated event with Id 0x02 on interface 0xFB. IssueComplete_Event uses Id 0x01 on
	/// the same interface from the client side, so a function id is unique only within one
	/// direction. Layout: commandId, then status.
	/// </summary>
	[DeviceEvent]
    public class CommandCompleted_Event : DeviceEventFromServer<CommandCompleted_Event>
    {
        #region Event Identifiers
			
		/// <summary>
        /// The function Id (DA) for this event type
		/// </summary>
		public const byte				Id = 0x02;

			
		#endregion

		#region Member Variables

		private TU32 commandId;

		private QueryStatus status;


        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public CommandCompleted_Event()
        {

				commandId = new TU32();		

				// Status starts at QueryStatus.None, so a default-constructed event still writes a
				// defined enum value.
				status = QueryStatus.None;		
        }

           
        /// <summary>
        /// Verbose constructor
        /// </summary>
        public CommandCompleted_Event
				(
				TU32 commandId,
				QueryStatus status
				)
		{

				this.commandId = commandId;

				this.status = status;
		}

        #endregion

        #region Properties


		[Description("")]


        public TU32 CommandId
        {
            get { return commandId; }
            set { commandId = value; }
        }

		[Description("")]


        public QueryStatus Status
        {
            get { return status; }
            set { status = value; }
        }
			
		/// <summary>
		/// The function(DA) of this event
		/// </summary>
		/// <see cref="DeviceEvent.Func_Id"/>
		[Browsable( false )]	
		
        public override byte Func_Id
        {
            get { return Id; }
        }			

		/// <summary>
        /// Flag to qualify if this event is internal to an interface only 
		/// </summary>
		/// <see cref="DeviceEvent.IsInternal"/>
		[DefaultValue(typeof(bool),"false")]
        public override bool IsInternal
        {
            get { return false;	}
        }

        /// <summary>
        /// This event's name.  This is an indirect reference to a EventConfiguration structure.  This property is used by the metadata aware classes
        /// </summary>
		[Browsable( false )]
        public override string  Func_Name
        {
            get { return "CommandCompleted"; }
        }

		/// <summary>
        /// The Interface's Id (IN) This event belongs to.  This is an indirect reference to a EventConfiguration structre
		/// </summary>
		[Browsable( false )]
        public override byte    Func_InterfaceId
        {
            get { return 0xFB; }
        }

		#endregion

		#region Serialize/Deserialize

		/// <summary>
		/// Writes the device value type to a binary stream.
		/// </summary>
		/// <param name="writer">The binary stream to write to</param>
		/// <see cref="ParseBinaryStream"/>
		/// <seealso cref="DeviceValueType.ToBinaryStream" />
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				commandId.ToBinaryStream(writer);
				// WriteEnum sets how status is encoded. ReadEnum in ParseBinaryStream must use the
				// same enum type so both sides agree on its width.
				CalrivoSerializeRoot.WriteEnum<QueryStatus>(status, writer);
			}
			catch( Exception e )
			{
				throw;
			}

		}

		/// <summary>
		/// Parses a binary stream and updates the value of this object
		/// </summary>
		/// <seealso cref="DeviceValueType.ParseBinaryStream" />
		/// <param name="reader">The binary stream to read from</param>
		/// <param name="count"></param>
		/// <see cref="ToBinaryStream"/>
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				Globals.UnPack(reader, out commandId);
				// ReadEnum's result is cast back to QueryStatus. It is read after commandId,
				// matching the write order.
				status = (QueryStatus)CalrivoSerializeRoot.ReadEnum<QueryStatus>(reader);
				Parsed = ParsedStatus.ParsedOkay;
			}
			catch( Exception e )
			{
				Parsed = ParsedStatus.ParseFail;
				throw;
			}
           
		}
		#endregion
	
    }

	/// <summary>
	/// Client-originated event carrying only commandId. Its Id, 0x01, is also used by
	/// OpenCommand_Request, but the base class and message kind separate them.
	/// </summary>
	[ClientEvent]
    public class IssueComplete_Event : DeviceEventFromClient<IssueComplete_Event>
    {
        #region Event Identifiers
			
		/// <summary>
        /// The function Id (DA) for this event type
		/// </summary>
		public const byte				Id = 0x01;

			
		#endregion

		#region Member Variables

		private TU32 commandId;



        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public IssueComplete_Event()
        {

				// Default construction keeps commandId non-null so a fresh event can be written at
				// once.
				commandId = new TU32();		
        }

           
        /// <summary>
        /// Verbose constructor
        /// </summary>
        public IssueComplete_Event
				(
				TU32 commandId
				)
		{

				this.commandId = commandId;
		}

        #endregion

        #region Properties


		[Description("")]


        public TU32 CommandId
        {
            get { return commandId; }
            set { commandId = value; }
        }
			
		/// <summary>
		/// The function(DA) of this event
		/// </summary>
		/// <see cref="DeviceEvent.Func_Id"/>
		[Browsable( false )]	
		
        public override byte Func_Id
        {
            get { return Id; }
        }			

		/// <summary>
        /// Flag to qualify if this event is internal to an interface only 
		/// </summary>
		/// <see cref="DeviceEvent.IsInternal"/>
		[DefaultValue(typeof(bool),"false")]
        public override bool IsInternal
        {
            get { return false;	}
        }

        /// <summary>
        /// This event's name.  This is an indirect reference to a EventConfiguration structure.  This property is used by the metadata aware classes
        /// </summary>
		[Browsable( false )]
        public override string  Func_Name
        {
            get { return "IssueComplete"; }
        }

		/// <summary>
        /// The Interface's Id (IN) This event belongs to.  This is an indirect reference to a EventConfiguration structre
		/// </summary>
		[Browsable( false )]
        public override byte    Func_InterfaceId
        {
            get { return 0xFB; }
        }

		#endregion

		#region Serialize/Deserialize

		/// <summary>
		/// Writes the device value type to a binary stream.
		/// </summary>
		/// <param name="writer">The binary stream to write to</param>
		/// <see cref="ParseBinaryStream"/>
		/// <seealso cref="DeviceValueType.ToBinaryStream" />
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				commandId.ToBinaryStream(writer);
			}
			catch( Exception e )
			{
				throw;
			}

		}

		/// <summary>
		/// Parses a binary stream and updates the value of this object
		/// </summary>
		/// <seealso cref="DeviceValueType.ParseBinaryStream" />
		/// <param name="reader">The binary stream to read from</param>
		/// <param name="count"></param>
		/// <see cref="ToBinaryStream"/>
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				Globals.UnPack(reader, out commandId);

				Parsed = ParsedStatus.ParsedOkay;
			}
			catch( Exception e )
			{
				Parsed = ParsedStatus.ParseFail;
				throw;
			}
           
		}
		#endregion
	
    }

	/// <summary>
	/// Request whose layout is commandId, flags, then the nested Payload written inline.
	/// QueryCommand_Request has the identical layout, so only Func_Id, 1 here and 3 there, tells
	/// the two apart on the wire.
	/// </summary>
	[Request]
    public class OpenCommand_Request : DeviceRequest<OpenCommand_Request>
    {
        #region Event Identifiers
			
		/// <summary>
        /// The function Id (DA) for this event type
		/// </summary>
		public const byte				Id = 0x01;

			
		#endregion

		#region Member Variables

		private TU32 commandId;

		private TU32 flags;

		private Payload payload;



        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public OpenCommand_Request()
        {

				commandId = new TU32();		

				flags = new TU32();		

				// Default construction keeps every field non-null, so a fresh request can be
				// written without setting them.
				payload = new Payload();		
        }

           
        /// <summary>
        /// Verbose constructor
        /// </summary>
        public OpenCommand_Request
				(
				TU32 commandId,
				TU32 flags,
				Payload payload
				)
		{

				this.commandId = commandId;

				this.flags = flags;

				// Payload is a class, so the caller's instance is kept rather than copied, and
				// later changes through that reference show up in this request.
				this.payload = payload;
		}

        #endregion

        #region Properties


		[Description("")]


        public TU32 CommandId
        {
            get { return commandId; }
            set { commandId = value; }
        }

		[Description("")]


        public TU32 Flags
        {
            get { return flags; }
            set { flags = value; }
        }

		[Description("")]


        public Payload Payload
        {
            get { return payload; }
            set { payload = value; }
        }
			
		/// <summary>
        /// Flag to qualify if this event is internal to an interface only 
		/// </summary>
		/// <see cref="DeviceEvent.IsInternal"/>
		[DefaultValue(typeof(bool),"false")]
        public override bool IsInternal
        {
            get { return false;	}
        }

		/// <summary>
        /// The function(DA) of this event
		/// </summary>
		/// <see cref="DeviceEvent.Func_Id"/>
		[Browsable( false )]
        public override byte    Func_Id
        {
            // This literal must stay equal to Id. The constant is not referenced here, so change
            // both together.
            get { return 1; }
        }

        /// <summary>
        /// This event's name.  This is an indirect reference to a EventConfiguration structure.  This property is used by the metadata aware classes
        /// </summary>
		[Browsable( false )]
        public override string  Func_Name
        {
            get { return "OpenCommand"; }
        }

		/// <summary>
        /// The Interface's Id (IN) This event belongs to.  This is an indirect reference to a EventConfiguration structre
		/// </summary>
		[Browsable( false )]
        public override byte    Func_InterfaceId
        {
            get { return 0xFB; }
        }

		/// <summary>
		/// gets the timeout for the request.  This is the default timeout to wait when sending this request.
		/// </summary>
		[Browsable( false )]
		public override TU16  DefaultTimeOut
		{
			// All three requests in this file and their responses return the same value.
			get { return 3; }
		}
		#endregion

		#region Serialize/Deserialize

		/// <summary>
		/// Writes the device value type to a binary stream.
		/// </summary>
		/// <param name="writer">The binary stream to write to</param>
		/// <see cref="ParseBinaryStream"/>
		/// <seealso cref="DeviceValueType.ToBinaryStream" />
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				commandId.ToBinaryStream(writer);
				flags.ToBinaryStream(writer);
				// Payload is written last, so its bytes start directly after flags.
				payload.ToBinaryStream(writer);
			}
			catch( Exception e )
			{
				throw;
			}

		}

		/// <summary>
		/// Parses a binary stream and updates the value of this object
		/// </summary>
		/// <seealso cref="DeviceValueType.ParseBinaryStream" />
		/// <param name="reader">The binary stream to read from</param>
		/// <param name="count"></param>
		/// <see cref="ToBinaryStream"/>
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				Globals.UnPack(reader, out commandId);
				Globals.UnPack(reader, out flags);
				// The read order matches the write order: commandId, flags, payload. A failure
				// inside the nested Payload still marks this request ParseFail before rethrowing.
				Globals.UnPack(reader, out payload);

				Parsed = ParsedStatus.ParsedOkay;
			}
			catch( Exception e )
			{
				Parsed = ParsedStatus.ParseFail;
				throw;
			}
           
		}
		#endregion
	
    }

	/// <summary>
	/// Reply to OpenCommand_Request. It is paired with the request by interface 0xFB and Func_Id 1,
	/// and it carries only commandId.
	/// </summary>
	[Response]
    public class OpenCommand_Response : DeviceResponse<OpenCommand_Response>
    {
        #region Event Identifiers
			
		/// <summary>
        /// The function Id (DA) for this event type
		/// </summary>
		public const byte				Id = 0x01;

			
		#endregion

		#region Member Variables

		private TU32 commandId;



        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public OpenCommand_Response()
        {

				commandId = new TU32();		
        }

           
        /// <summary>
        /// Verbose constructor
        /// </summary>
        public OpenCommand_Response
				(
				TU32 commandId
				)
		{

				this.commandId = commandId;
		}

        #endregion

        #region Properties


		[Description("")]


        public TU32 CommandId
        {
            get { return commandId; }
            set { commandId = value; }
        }
			
		/// <summary>
        /// Flag to qualify if this event is internal to an interface only 
		/// </summary>
		/// <see cref="DeviceEvent.IsInternal"/>
		[DefaultValue(typeof(bool),"false")]
        public override bool IsInternal
        {
            get { return false;	}
        }

		/// <summary>
        /// The function(DA) of this event
		/// </summary>
		/// <see cref="DeviceEvent.Func_Id"/>
		[Browsable( false )]
        public override byte    Func_Id
        {
            // This literal must stay equal to Id and to the request's Func_Id.
            get { return 1; }
        }

        /// <summary>
        /// This event's name.  This is an indirect reference to a EventConfiguration structure.  This property is used by the metadata aware classes
        /// </summary>
		[Browsable( false )]
        public override string  Func_Name
        {
            get { return "OpenCommand"; }
        }

		/// <summary>
        /// The Interface's Id (IN) This event belongs to.  This is an indirect reference to a EventConfiguration structre
		/// </summary>
		[Browsable( false )]
        public override byte    Func_InterfaceId
        {
            get { return 0xFB; }
        }

		/// <summary>
		/// gets the timeout for the request.  This is the default timeout to wait when sending this request.
		/// </summary>
		[Browsable( false )]
		public override TU16  DefaultTimeOut
		{
			get { return 3; }
		}
		#endregion

		#region Serialize/Deserialize

		/// <summary>
		/// Writes the device value type to a binary stream.
		/// </summary>
		/// <param name="writer">The binary stream to write to</param>
		/// <see cref="ParseBinaryStream"/>
		/// <seealso cref="DeviceValueType.ToBinaryStream" />
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				commandId.ToBinaryStream(writer);
			}
			catch( Exception e )
			{
				throw;
			}

		}

		/// <summary>
		/// Parses a binary stream and updates the value of this object
		/// </summary>
		/// <seealso cref="DeviceValueType.ParseBinaryStream" />
		/// <param name="reader">The binary stream to read from</param>
		/// <param name="count"></param>
		/// <see cref="ToBinaryStream"/>
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				Globals.UnPack(reader, out commandId);

				Parsed = ParsedStatus.ParsedOkay;
			}
			catch( Exception e )
			{
				Parsed = ParsedStatus.ParseFail;
				throw;
			}
           
		}
		#endregion
	
    }

	/// <summary>
	/// Request carrying only commandId, with Func_Id 2. The status and payload come back in
	/// CloseCommand_Response.
	/// </summary>
	[Request]
    public class CloseCommand_Request : DeviceRequest<CloseCommand_Request>
    {
        #region Event Identifiers
			
		/// <summary>
        /// The function Id (DA) for this event type
		/// </summary>
		public const byte				Id = 0x02;

			
		#endregion

		#region Member Variables

		private TU32 commandId;



        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public CloseCommand_Request()
        {

				commandId = new TU32();		
        }

           
        /// <summary>
        /// Verbose constructor
        /// </summary>
        public CloseCommand_Request
				(
				TU32 commandId
				)
		{

				this.commandId = commandId;
		}

        #endregion

        #region Properties


		[Description("")]


        public TU32 CommandId
        {
            get { return commandId; }
            set { commandId = value; }
        }
			
		/// <summary>
        /// Flag to qualify if this event is internal to an interface only 
		/// </summary>
		/// <see cref="DeviceEvent.IsInternal"/>
		[DefaultValue(typeof(bool),"false")]
        public override bool IsInternal
        {
            get { return false;	}
        }

		/// <summary>
        /// The function(DA) of this event
		/// </summary>
		/// <see cref="DeviceEvent.Func_Id"/>
		[Browsable( false )]
        public override byte    Func_Id
        {
            // This literal must stay equal to Id. The constant is not referenced here.
            get { return 2; }
        }

        /// <summary>
        /// This event's name.  This is an indirect reference to a EventConfiguration structure.  This property is used by the metadata aware classes
        /// </summary>
		[Browsable( false )]
        public override string  Func_Name
        {
            get { return "CloseCommand"; }
        }

		/// <summary>
        /// The Interface's Id (IN) This event belongs to.  This is an indirect reference to a EventConfiguration structre
		/// </summary>
		[Browsable( false )]
        public override byte    Func_InterfaceId
        {
            get { return 0xFB; }
        }

		/// <summary>
		/// gets the timeout for the request.  This is the default timeout to wait when sending this request.
		/// </summary>
		[Browsable( false )]
		public override TU16  DefaultTimeOut
		{
			get { return 3; }
		}
		#endregion

		#region Serialize/Deserialize

		/// <summary>
		/// Writes the device value type to a binary stream.
		/// </summary>
		/// <param name="writer">The binary stream to write to</param>
		/// <see cref="ParseBinaryStream"/>
		/// <seealso cref="DeviceValueType.ToBinaryStream" />
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				commandId.ToBinaryStream(writer);
			}
			catch( Exception e )
			{
				throw;
			}

		}

		/// <summary>
		/// Parses a binary stream and updates the value of this object
		/// </summary>
		/// <seealso cref="DeviceValueType.ParseBinaryStream" />
		/// <param name="reader">The binary stream to read from</param>
		/// <param name="count"></param>
		/// <see cref="ToBinaryStream"/>
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				Globals.UnPack(reader, out commandId);

				Parsed = ParsedStatus.ParsedOkay;
			}
			catch( Exception e )
			{
				Parsed = ParsedStatus.ParseFail;
				throw;
			}
           
		}
		#endregion
	
    }

	/// <summary>
	/// Reply to CloseCommand_Request. Layout: commandId, status, then the nested Payload.
	/// QueryCommand_Response has the same layout and differs only by Func_Id.
	/// </summary>
	[Response]
    public class CloseCommand_Response : DeviceResponse<CloseCommand_Response>
    {
        #region Event Identifiers
			
		/// <summary>
        /// The function Id (DA) for this event type
		/// </summary>
		public const byte				Id = 0x02;

			
		#endregion

		#region Member Variables

		private TU32 commandId;

		private QueryStatus status;

		private Payload payload;



        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public CloseCommand_Response()
        {

				commandId = new TU32();		

				// Status starts at QueryStatus.None, and payload is non-null, so a default
				// response can be written as it is.
				status = QueryStatus.None;		

				payload = new Payload();		
        }

           
        /// <summary>
        /// Verbose constructor
        /// </summary>
        public CloseCommand_Response
				(
				TU32 commandId,
				QueryStatus status,
				Payload payload
				)
		{

				this.commandId = commandId;

				this.status = status;

				this.payload = payload;
		}

        #endregion

        #region Properties


		[Description("")]


        public TU32 CommandId
        {
            get { return commandId; }
            set { commandId = value; }
        }

		[Description("")]


        public QueryStatus Status
        {
            get { return status; }
            set { status = value; }
        }

		[Description("")]


        public Payload Payload
        {
            get { return payload; }
            set { payload = value; }
        }
			
		/// <summary>
        /// Flag to qualify if this event is internal to an interface only 
		/// </summary>
		/// <see cref="DeviceEvent.IsInternal"/>
		[DefaultValue(typeof(bool),"false")]
        public override bool IsInternal
        {
            get { return false;	}
        }

		/// <summary>
        /// The function(DA) of this event
		/// </summary>
		/// <see cref="DeviceEvent.Func_Id"/>
		[Browsable( false )]
        public override byte    Func_Id
        {
            get { return 2; }
        }

        /// <summary>
        /// This event's name.  This is an indirect reference to a EventConfiguration structure.  This property is used by the metadata aware classes
        /// </summary>
		[Browsable( false )]
        public override string  Func_Name
        {
            get { return "CloseCommand"; }
        }

		/// <summary>
        /// The Interface's Id (IN) This event belongs to.  This is an indirect reference to a EventConfiguration structre
		/// </summary>
		[Browsable( false )]
        public override byte    Func_InterfaceId
        {
            get { return 0xFB; }
        }

		/// <summary>
		/// gets the timeout for the request.  This is the default timeout to wait when sending this request.
		/// </summary>
		[Browsable( false )]
		public override TU16  DefaultTimeOut
		{
			get { return 3; }
		}
		#endregion

		#region Serialize/Deserialize

		/// <summary>
		/// Writes the device value type to a binary stream.
		/// </summary>
		/// <param name="writer">The binary stream to write to</param>
		/// <see cref="ParseBinaryStream"/>
		/// <seealso cref="DeviceValueType.ToBinaryStream" />
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				commandId.ToBinaryStream(writer);
				// Status sits between commandId and payload, so its encoded width decides where
				// the payload bytes begin. Changing the enum's encoding moves the payload for both
				// reader and writer.
				CalrivoSerializeRoot.WriteEnum<QueryStatus>(status, writer);
				payload.ToBinaryStream(writer);
			}
			catch( Exception e )
			{
				throw;
			}

		}

		/// <summary>
		/// Parses a binary stream and updates the value of this object
		/// </summary>
		/// <seealso cref="DeviceValueType.ParseBinaryStream" />
		/// <param name="reader">The binary stream to read from</param>
		/// <param name="count"></param>
		/// <see cref="ToBinaryStream"/>
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				Globals.UnPack(reader, out commandId);
				// The read order must match the write order: commandId, status, payload.
				status = (QueryStatus)CalrivoSerializeRoot.ReadEnum<QueryStatus>(reader);
				Globals.UnPack(reader, out payload);

				Parsed = ParsedStatus.ParsedOkay;
			}
			catch( Exception e )
			{
				Parsed = ParsedStatus.ParseFail;
				throw;
			}
           
		}
		#endregion
	
    }

	/// <summary>
	/// Same layout as OpenCommand_Request. Only Func_Id 3 distinguishes it, so the two ids must
	/// never be made equal.
	/// </summary>
	[Request]
    public class QueryCommand_Request : DeviceRequest<QueryCommand_Request>
    {
        #region Event Identifiers
			
		/// <summary>
        /// The function Id (DA) for this event type
		/// </summary>
		public const byte				Id = 0x03;

			
		#endregion

		#region Member Variables

		private TU32 commandId;

		private TU32 flags;

		private Payload payload;



        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public QueryCommand_Request()
        {

				commandId = new TU32();		

				flags = new TU32();		

				payload = new Payload();		
        }

           
        /// <summary>
        /// Verbose constructor
        /// </summary>
        public QueryCommand_Request
				(
				TU32 commandId,
				TU32 flags,
				Payload payload
				)
		{

				this.commandId = commandId;

				this.flags = flags;

				this.payload = payload;
		}

        #endregion

        #region Properties


		[Description("")]


        public TU32 CommandId
        {
            get { return commandId; }
            set { commandId = value; }
        }

		[Description("")]


        public TU32 Flags
        {
            get { return flags; }
            set { flags = value; }
        }

		[Description("")]


        public Payload Payload
        {
            get { return payload; }
            set { payload = value; }
        }
			
		/// <summary>
        /// Flag to qualify if this event is internal to an interface only 
		/// </summary>
		/// <see cref="DeviceEvent.IsInternal"/>
		[DefaultValue(typeof(bool),"false")]
        public override bool IsInternal
        {
            get { return false;	}
        }

		/// <summary>
        /// The function(DA) of this event
		/// </summary>
		/// <see cref="DeviceEvent.Func_Id"/>
		[Browsable( false )]
        public override byte    Func_Id
        {
            // This literal must stay equal to Id. The constant is not referenced here.
            get { return 3; }
        }

        /// <summary>
        /// This event's name.  This is an indirect reference to a EventConfiguration structure.  This property is used by the metadata aware classes
        /// </summary>
		[Browsable( false )]
        public override string  Func_Name
        {
            get { return "QueryCommand"; }
        }

		/// <summary>
        /// The Interface's Id (IN) This event belongs to.  This is an indirect reference to a EventConfiguration structre
		/// </summary>
		[Browsable( false )]
        public override byte    Func_InterfaceId
        {
            get { return 0xFB; }
        }

		/// <summary>
		/// gets the timeout for the request.  This is the default timeout to wait when sending this request.
		/// </summary>
		[Browsable( false )]
		public override TU16  DefaultTimeOut
		{
			get { return 3; }
		}
		#endregion

		#region Serialize/Deserialize

		/// <summary>
		/// Writes the device value type to a binary stream.
		/// </summary>
		/// <param name="writer">The binary stream to write to</param>
		/// <see cref="ParseBinaryStream"/>
		/// <seealso cref="DeviceValueType.ToBinaryStream" />
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				commandId.ToBinaryStream(writer);
				flags.ToBinaryStream(writer);
				payload.ToBinaryStream(writer);
			}
			catch( Exception e )
			{
				throw;
			}

		}

		/// <summary>
		/// Parses a binary stream and updates the value of this object
		/// </summary>
		/// <seealso cref="DeviceValueType.ParseBinaryStream" />
		/// <param name="reader">The binary stream to read from</param>
		/// <param name="count"></param>
		/// <see cref="ToBinaryStream"/>
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				Globals.UnPack(reader, out commandId);
				Globals.UnPack(reader, out flags);
				Globals.UnPack(reader, out payload);

				Parsed = ParsedStatus.ParsedOkay;
			}
			catch( Exception e )
			{
				Parsed = ParsedStatus.ParseFail;
				throw;
			}
           
		}
		#endregion
	
    }

	/// <summary>
	/// Reply to QueryCommand_Request with the same layout as CloseCommand_Response: commandId,
	/// status, payload.
	/// </summary>
	[Response]
    public class QueryCommand_Response : DeviceResponse<QueryCommand_Response>
    {
        #region Event Identifiers
			
		/// <summary>
        /// The function Id (DA) for this event type
		/// </summary>
		public const byte				Id = 0x03;

			
		#endregion

		#region Member Variables

		private TU32 commandId;

		private QueryStatus status;

		private Payload payload;



        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public QueryCommand_Response()
        {

				commandId = new TU32();		

				status = QueryStatus.None;		

				payload = new Payload();		
        }

           
        /// <summary>
        /// Verbose constructor
        /// </summary>
        public QueryCommand_Response
				(
				TU32 commandId,
				QueryStatus status,
				Payload payload
				)
		{

				this.commandId = commandId;

				this.status = status;

				this.payload = payload;
		}

        #endregion

        #region Properties


		[Description("")]


        public TU32 CommandId
        {
            get { return commandId; }
            set { commandId = value; }
        }

		[Description("")]


        public QueryStatus Status
        {
            get { return status; }
            set { status = value; }
        }

		[Description("")]


        public Payload Payload
        {
            get { return payload; }
            set { payload = value; }
        }
			
		/// <summary>
        /// Flag to qualify if this event is internal to an interface only 
		/// </summary>
		/// <see cref="DeviceEvent.IsInternal"/>
		[DefaultValue(typeof(bool),"false")]
        public override bool IsInternal
        {
            get { return false;	}
        }

		/// <summary>
        /// The function(DA) of this event
		/// </summary>
		/// <see cref="DeviceEvent.Func_Id"/>
		[Browsable( false )]
        public override byte    Func_Id
        {
            // This literal must stay equal to Id and to the request's Func_Id.
            get { return 3; }
        }

        /// <summary>
        /// This event's name.  This is an indirect reference to a EventConfiguration structure.  This property is used by the metadata aware classes
        /// </summary>
		[Browsable( false )]
        public override string  Func_Name
        {
            get { return "QueryCommand"; }
        }

		/// <summary>
        /// The Interface's Id (IN) This event belongs to.  This is an indirect reference to a EventConfiguration structre
		/// </summary>
		[Browsable( false )]
        public override byte    Func_InterfaceId
        {
            get { return 0xFB; }
        }

		/// <summary>
		/// gets the timeout for the request.  This is the default timeout to wait when sending this request.
		/// </summary>
		[Browsable( false )]
		public override TU16  DefaultTimeOut
		{
			get { return 3; }
		}
		#endregion

		#region Serialize/Deserialize

		/// <summary>
		/// Writes the device value type to a binary stream.
		/// </summary>
		/// <param name="writer">The binary stream to write to</param>
		/// <see cref="ParseBinaryStream"/>
		/// <seealso cref="DeviceValueType.ToBinaryStream" />
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				commandId.ToBinaryStream(writer);
				// The encoding of status decides where payload starts. Keep it in step with
				// ReadEnum in ParseBinaryStream.
				CalrivoSerializeRoot.WriteEnum<QueryStatus>(status, writer);
				payload.ToBinaryStream(writer);
			}
			catch( Exception e )
			{
				throw;
			}

		}

		/// <summary>
		/// Parses a binary stream and updates the value of this object
		/// </summary>
		/// <seealso cref="DeviceValueType.ParseBinaryStream" />
		/// <param name="reader">The binary stream to read from</param>
		/// <param name="count"></param>
		/// <see cref="ToBinaryStream"/>
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				Globals.UnPack(reader, out commandId);
				// The read order must match the write order. If status is read with another width,
				// the nested Payload is misread.
				status = (QueryStatus)CalrivoSerializeRoot.ReadEnum<QueryStatus>(reader);
				Globals.UnPack(reader, out payload);

				Parsed = ParsedStatus.ParsedOkay;
			}
			catch( Exception e )
			{
				Parsed = ParsedStatus.ParseFail;
				throw;
			}
           
		}
		#endregion
	
    }



}
