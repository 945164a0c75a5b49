using System;
using System.IO;


using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;



namespace Brimeto.Core.BurstTest
{
    /// <summary>
    /// This structure is used to contain the decoded value(s) of a burst test payload.
    /// </summary>
	[Data]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class BurstPayload : DeviceValueType
	{
					
		/// <summary>
        /// This structure's Type Id.  This is used to register the structure 
        /// </summary>
		public const ushort				TypeId = 0xFA03;



		private TU32 index;

		private TU32 maxCount;

		private TU32 checksum;

		private TBlob data;


		/// <summary>
		/// Default constructor, (needed for serialization)
		/// </summary>
		public BurstPayload()
		{
				index = new TU32();
				maxCount = new TU32();
				checksum = new TU32();
				data = new TBlob();
		}

		/// <summary>
		/// Verbose constructor
		/// </summary>
		/// <param name="index">UInt32: </param>
		/// <param name="maxCount">UInt32: </param>
		/// <param name="checksum">UInt32: </param>
		/// <param name="data">Blob: </param>
		public BurstPayload(
				TU32 index,
				TU32 maxCount,
				TU32 checksum,
				TBlob data		)
		{
				this.index = index;
				this.maxCount = maxCount;
				this.checksum = checksum;
				this.data = data;
		}
		
		#region Properties


		[Description("")]
		
		public TU32 Index
		{
			get { return index; }  
			set {  index = value;  }
		}
		[Description("")]
		
		public TU32 MaxCount
		{
			get { return maxCount; }  
			set {  maxCount = value;  }
		}
		[Description("")]
		
		public TU32 Checksum
		{
			get { return checksum; }  
			set {  checksum = value;  }
		}
		[Description("")]
		
		public TBlob Data
		{
			get { return data; }  
			set {  data = value;  }
		}
				
		/// <summary>
        /// The Type ID of this object.  This is used to register the structure for serialization
		/// </summary>		
        public override ushort Type_Id
        {
            // Must stay equal to TypeId. The value is repeated here rather than taken from the
            // constant, so change both together. Its high byte, 0xFA, matches Func_InterfaceId of
            // the two burst events below.
            get { return 0xFA03; }            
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
			// instance lands in the same bucket.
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

			// This is an exact type match, so an instance of a subclass is never compared field by
			// field here and goes to base.Equals instead.
			if( obj.GetType() == typeof( BurstPayload ) )
			{
				BurstPayload	them = (BurstPayload)obj;

				// Every field on this side must be non-null, or the comparison throws
				// NullReferenceException.
				if( !( index.Equals( them.index ) ) )
					return false;

				if( !( maxCount.Equals( them.maxCount ) ) )
					return false;

				if( !( checksum.Equals( them.checksum ) ) )
					return false;

				if( !( data.Equals( them.data ) ) )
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
		public static bool operator==(BurstPayload a, BurstPayload b)
		{			
			// The casts to object avoid calling this operator recursively. A non-null a with a
			// null b reaches Equals(null), which returns false.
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
		public static bool operator!=( BurstPayload a, BurstPayload b )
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
				// This order is the wire layout.
				index.ToBinaryStream(writer);
				maxCount.ToBinaryStream(writer);
				checksum.ToBinaryStream(writer);
				data.ToBinaryStream(writer);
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
				// Reads in the same order ToBinaryStream writes: index, maxCount, checksum, data.
				// Reordering either method alone shifts every later field. The field types alone
				// decide how many bytes are consumed, so the reader is left just after data.
				Globals.UnPack(reader, out index);
				Globals.UnPack(reader, out maxCount);
				Globals.UnPack(reader, out checksum);
				Globals.UnPack(reader, out data);

				Parsed = ParsedStatus.ParsedOkay;
			}
			catch( Exception e )
			{
				// Parsed is set to ParseFail before the exception is rethrown. Fields unpacked
				// before the failure keep their new values, so the object can hold a mix of new
				// and earlier fields.
				Parsed = ParsedStatus.ParseFail;
				throw;
			}
		}

		#endregion
	}

	/// <summary>
	/// Burst event sent from the client side. It shares Id 0x01, the name "Burst" and interface
	/// 0xFA with Burst_ServerEvent, so only the base class tells the two directions apart. On the
	/// wire it is exactly the embedded BurstPayload, with nothing before or after it.
	/// </summary>
	[ClientEvent]
    public class Burst_ClientEvent : DeviceEventFromClient<Burst_ClientEvent>
    {
        #region Event Identifiers
			
		/// <summary>
        /// The function Id (DA) for this event type
		/// </summary>
		public const byte				Id = 0x01;

			
		#endregion

		#region Member Variables

		private BurstPayload data;



        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public Burst_ClientEvent()
        {

				// Default construction keeps data non-null so a fresh event can be written at
				// once.
				data = new BurstPayload();		
        }

           
        /// <summary>
        /// Verbose constructor
        /// </summary>
        public Burst_ClientEvent
				(
				BurstPayload data
				)
		{

				// BurstPayload is a class, so the caller's instance is kept, and later changes
				// through that reference show up in this event. A null argument makes
				// ToBinaryStream and ParseBinaryStream callers hit NullReferenceException on
				// write.
				this.data = data;
		}

        #endregion

        #region Properties


		[Description("")]


        public BurstPayload Data
        {
            get { return data; }
            set { data = value; }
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
            get { return "Burst"; }
        }

		/// <summary>
        /// The Interface's Id (IN) This event belongs to.  This is an indirect reference to a EventConfiguration structre
		/// </summary>
		[Browsable( false )]
        public override byte    Func_InterfaceId
        {
            get { return 0xFA; }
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
				data.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out data);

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
	/// Server-side counterpart of Burst_ClientEvent, with the same ids, name and byte layout. Any
	/// change to one event's fields must be matched in the other.
	/// </summary>
	[DeviceEvent]
    public class Burst_ServerEvent : DeviceEventFromServer<Burst_ServerEvent>
    {
        #region Event Identifiers
			
		/// <summary>
        /// The function Id (DA) for this event type
		/// </summary>
		public const byte				Id = 0x01;

			
		#endregion

		#region Member Variables

		private BurstPayload data;



        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public Burst_ServerEvent()
        {

				data = new BurstPayload();		
        }

           
        /// <summary>
        /// Verbose constructor
        /// </summary>
        public Burst_ServerEvent
				(
				BurstPayload data
				)
		{

				this.data = data;
		}

        #endregion

        #region Properties


		[Description("")]


        public BurstPayload Data
        {
            get { return data; }
            set { data = value; }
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
            get { return "Burst"; }
        }

		/// <summary>
        /// The Interface's Id (IN) This event belongs to.  This is an indirect reference to a EventConfiguration structre
		/// </summary>
		[Browsable( false )]
        public override byte    Func_InterfaceId
        {
            get { return 0xFA; }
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
				data.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out data);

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
