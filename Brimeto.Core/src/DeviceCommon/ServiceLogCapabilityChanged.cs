/*
 * Holds one service-log record about a capability. The record has its type, id, serial and
 * revision, plus an error status, an error code and free-form extra text. An instance starts empty
 * or from all seven values and is edited through plain properties. Equality compares it field by
 * field. ToBinaryStream and ParseBinaryStream move it to and from a binary stream, walking the
 * fields in the same order, so the two methods must always be changed together.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;

using Brimeto.Core.CommonTypes;
using Brimeto.Core.XnpProtocol;
using System.ComponentModel;

namespace Brimeto.Core.DeviceCommon
{

	/// <summary>
	/// ExpandableObjectConverter lets a property grid open the object and show each property as a
	/// child row, with its Description text as help.
	/// </summary>
	[ Data ]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ServiceLogCapabilityChanged 
		: DeviceValueType
	{
		/// <summary>
		/// Gives every field a fresh empty wrapper or an enum default (CapabilityType.None,
		/// RequestStatus.Ok), so Equals and ToBinaryStream find no null field on a new instance.
		/// </summary>
		public ServiceLogCapabilityChanged()
		{      
			type = Brimeto.Core.CommonTypes.CapabilityType.None;
			capabilityId = new Brimeto.Types.TU16();
			serial = new Brimeto.Types.TStringA();
			revision = new Brimeto.Types.TStringA();
			errorType = Brimeto.Core.XnpProtocol.RequestStatus.Ok;
			errorCode = new Brimeto.Types.TU16();
			extraInfo = new Brimeto.Types.TStringA();
		}

		/// <summary>
		/// Assigns all seven arguments unchanged and without validation; whatever is passed, null
		/// included, is what Equals and ToBinaryStream later use.
		/// </summary>
		public ServiceLogCapabilityChanged(
			Brimeto.Core.CommonTypes.CapabilityType type,
			Brimeto.Types.TU16 capabilityId,
			Brimeto.Types.TStringA serial,
			Brimeto.Types.TStringA revision,
			Brimeto.Core.XnpProtocol.RequestStatus errorType,
			Brimeto.Types.TU16 errorCode,
			Brimeto.Types.TStringA extraInfo

			)
		{
			this.type = type ;
			this.capabilityId = capabilityId ;
			this.serial = serial ;
			this.revision = revision ;
			this.errorType = errorType ;
			this.errorCode = errorCode ;
			this.extraInfo = extraInfo ;
		}

		[ Description(@"See CapabilityV2") ]
		public Brimeto.Core.CommonTypes.CapabilityType Type
		{
			get { return type; }
			set { type = value; }
		}

		[ Description(@"See CapabilityV2") ]
		public Brimeto.Types.TU16 CapabilityId
		{
			get { return capabilityId; }
			set { capabilityId = value; }
		}

		[ Description(@"See CapabilityV2") ]
		public Brimeto.Types.TStringA Serial
		{
			get { return serial; }
			set { serial = value; }
		}

		[ Description(@"See CapabilityV2") ]
		public Brimeto.Types.TStringA Revision
		{
			get { return revision; }
			set { revision = value; }
		}

		[ Description(@"The error type HardwareError....") ]
		public Brimeto.Core.XnpProtocol.RequestStatus ErrorType
		{
			get { return errorType; }
			set { errorType = value; }
		}

		/// <summary>
		/// Nothing in this class ties ErrorCode to ErrorType; each is set, compared and serialized
		/// on its own.
		/// </summary>
		[ Description(@"Depending on ErrorType = HwErrorCode, RuntimeErrorCode...") ]
		public Brimeto.Types.TU16 ErrorCode
		{
			get { return errorCode; }
			set { errorCode = value; }
		}

		/// <summary>
		/// The text is stored and written exactly as given; the tag=value format named in the
		/// description is not checked here.
		/// </summary>
		[ Description(@"Use with care, when used apply the following format: ""tag1=x,tag2=y"".") ]
		public Brimeto.Types.TStringA ExtraInfo
		{
			get { return extraInfo; }
			set { extraInfo = value; }
		}

		private Brimeto.Core.CommonTypes.CapabilityType type;
		private Brimeto.Types.TU16 capabilityId;
		private Brimeto.Types.TStringA serial;
		private Brimeto.Types.TStringA revision;
		private Brimeto.Core.XnpProtocol.RequestStatus errorType;
		private Brimeto.Types.TU16 errorCode;
		private Brimeto.Types.TStringA extraInfo;

		/// <summary>
		/// One constant for the whole class; Type_Id returns it through the base class, so code
		/// holding only a DeviceValueType can read it without a type test.
		/// </summary>
		public const ushort TypeId = 0xFC70;
		public override ushort Type_Id { get { return ServiceLogCapabilityChanged.TypeId; } }

		/// <summary>
		/// Every instance returns the same hash, so hash-based collections fall back on Equals for
		/// each lookup. Equal instances therefore always hash alike, whatever the setters later
		/// change.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals( object obj )
		{
			if( ( (object)obj ) == null )
				return false;
			// The match is on the exact type: an instance of a derived class is not compared field
			// by field here but handed to base.Equals.
			if( obj.GetType() == typeof( ServiceLogCapabilityChanged ) )
			{
				ServiceLogCapabilityChanged that = ( ServiceLogCapabilityChanged )obj;
				// Fields are compared in declaration order and the first difference returns false;
				// the two enum fields compare by value.
				if ( !this.type.Equals( that.type ) ) return false;
				if ( !this.capabilityId.Equals( that.capabilityId ) ) return false;
				if ( !this.serial.Equals( that.serial ) ) return false;
				if ( !this.revision.Equals( that.revision ) ) return false;
				if ( !this.errorType.Equals( that.errorType ) ) return false;
				if ( !this.errorCode.Equals( that.errorCode ) ) return false;
				if ( !this.extraInfo.Equals( that.extraInfo ) ) return false;
				return true;
			}
			return base.Equals( obj );
		}

		/// <summary>
		/// Two nulls are equal, and a null left side is unequal to any instance. Otherwise Equals
		/// decides, and it returns false for a null right side, so neither operand is dereferenced
		/// when null.
		/// </summary>
		public static bool operator == ( ServiceLogCapabilityChanged a, ServiceLogCapabilityChanged b )
		{
			if( ( ( (object)a ) == null ) && ( ( (object)b ) == null ) )
				return true;
			if( ( (object)a ) == null )
				return false;
			return a.Equals( b );
		}

		public static bool operator != ( ServiceLogCapabilityChanged a, ServiceLogCapabilityChanged b )
		{
			return !( a == b );
		}

		/// <summary>
		/// The write order is type, capabilityId, serial, revision, errorType, errorCode,
		/// extraInfo. ParseBinaryStream reads in exactly this order, so moving one line here
		/// without the matching line there shifts every later field.
		/// </summary>
		public override void ToBinaryStream( System.IO.BinaryWriter writer )
		{
			try
			{
				// The two enum fields go through WriteEnum; every other field writes itself.
				CalrivoSerializeRoot.WriteEnum<Brimeto.Core.CommonTypes.CapabilityType>( type, writer );
				capabilityId.ToBinaryStream( writer );
				serial.ToBinaryStream( writer );
				revision.ToBinaryStream( writer );
				CalrivoSerializeRoot.WriteEnum<Brimeto.Core.XnpProtocol.RequestStatus>( errorType, writer );
				errorCode.ToBinaryStream( writer );
				extraInfo.ToBinaryStream( writer );
			}
			catch( Exception )
			{ 
				// Rethrows the original exception with its stack trace; bytes already written
				// before the failure stay in the writer.
				throw ; 
			}
		}

		/// <summary>
		/// Reads each field in the order ToBinaryStream wrote it. Parsed is set to OK only after
		/// the last field, extraInfo, has been read.
		/// </summary>
		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{
			try
			{
				Brimeto.Core.CommonTypes.CapabilityType enumType;
				// Each enum is read into a local and cast, then stored in the field.
				enumType = ( Brimeto.Core.CommonTypes.CapabilityType )CalrivoSerializeRoot.ReadEnum<Brimeto.Core.CommonTypes.CapabilityType>( reader );
				type = enumType;
				Globals.UnPack( reader, out capabilityId );
				Globals.UnPack( reader, out serial );
				Globals.UnPack( reader, out revision );
				Brimeto.Core.XnpProtocol.RequestStatus enumErrorType;
				enumErrorType = ( Brimeto.Core.XnpProtocol.RequestStatus )CalrivoSerializeRoot.ReadEnum<Brimeto.Core.XnpProtocol.RequestStatus>( reader );
				errorType = enumErrorType;
				Globals.UnPack( reader, out errorCode );
				Globals.UnPack( reader, out extraInfo );
				this.Parsed = ParsedStatus.OK;
			}
			catch( Exception )
			{
				// On any failure Parsed becomes FAIL and the exception propagates. Fields read
				// before the failure keep their new values, so the object can hold a mix of new
				// and earlier data.
				this.Parsed = ParsedStatus.FAIL ;
				throw ;
			}
		}
	}
}
