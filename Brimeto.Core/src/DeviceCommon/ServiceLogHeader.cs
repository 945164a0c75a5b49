/*
 * Holds the common header of a service-log entry. It records which device wrote the entry (serial
 * and type byte), when it was written, the firmware version, a severity and a type id for the
 * entry's data. Equality compares all six fields one by one. ToBinaryStream and ParseBinaryStream
 * handle the fields in one shared order: deviceSerial, timeStamp, fwVersion, severity,
 * serviceLogTypeId, deviceType.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;

using Brimeto.Core.CommonTypes;
using System.ComponentModel;

namespace Brimeto.Core.DeviceCommon
{

	[ Data ]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ServiceLogHeader 
		: DeviceValueType
	{
		/// <summary>
		/// new Severity() on an enum yields its zero value, the same as default(Severity). Every
		/// other field gets a fresh empty wrapper, so a default header compares and serializes
		/// without null fields.
		/// </summary>
		public ServiceLogHeader()
		{      
			deviceSerial = new Brimeto.Types.TU32();
			timeStamp = new Brimeto.Core.CommonTypes.TSyncTime();
			fwVersion = new Brimeto.Core.CommonTypes.VersionNumber();
			severity = new Severity();
			serviceLogTypeId = new Brimeto.Types.TU16();
			deviceType = new Brimeto.Types.TU8();
		}

		/// <summary>
		/// Stores the six arguments as given, with no checks on their values or on null.
		/// </summary>
		public ServiceLogHeader(
			Brimeto.Types.TU32 deviceSerial,
			Brimeto.Core.CommonTypes.TSyncTime timeStamp,
			Brimeto.Core.CommonTypes.VersionNumber fwVersion,
			Brimeto.Core.CommonTypes.Severity severity,
			Brimeto.Types.TU16 serviceLogTypeId,
			Brimeto.Types.TU8 deviceType

			)
		{
			this.deviceSerial = deviceSerial ;
			this.timeStamp = timeStamp ;
			this.fwVersion = fwVersion ;
			this.severity = severity ;
			this.serviceLogTypeId = serviceLogTypeId ;
			this.deviceType = deviceType ;
		}

		[ Description(@"The serial number of the Device.") ]
		public Brimeto.Types.TU32 DeviceSerial
		{
			get { return deviceSerial; }
			set { deviceSerial = value; }
		}

		[ Description(@"Time when entry was wriiten") ]
		public Brimeto.Core.CommonTypes.TSyncTime TimeStamp
		{
			get { return timeStamp; }
			set { timeStamp = value; }
		}

		[ Description(@"Version of the firmware") ]
		public Brimeto.Core.CommonTypes.VersionNumber FwVersion
		{
			get { return fwVersion; }
			set { fwVersion = value; }
		}

		[ Description(@"Can be used to scan service-log for warnings, errors and critical-errors, also GUI display") ]
		public Brimeto.Core.CommonTypes.Severity Severity
		{
			get { return severity; }
			set { severity = value; }
		}

		/// <summary>
		/// Stored and serialized as a plain TU16; nothing here checks it against any class's TypeId
		/// constant.
		/// </summary>
		[ Description(@"Type id number of the data. e.g. TU32, TStringA, ServiceLogTypes...") ]
		public Brimeto.Types.TU16 ServiceLogTypeId
		{
			get { return serviceLogTypeId; }
			set { serviceLogTypeId = value; }
		}

		[ Description(@"The type of device.") ]
		public Brimeto.Types.TU8 DeviceType
		{
			get { return deviceType; }
			set { deviceType = value; }
		}

		private Brimeto.Types.TU32 deviceSerial;
		private Brimeto.Core.CommonTypes.TSyncTime timeStamp;
		private Brimeto.Core.CommonTypes.VersionNumber fwVersion;
		private Brimeto.Core.CommonTypes.Severity severity;
		private Brimeto.Types.TU16 serviceLogTypeId;
		private Brimeto.Types.TU8 deviceType;

		/// <summary>
		/// Class-wide constant returned by Type_Id, shared by every header instance.
		/// </summary>
		public const ushort TypeId = 0xFC6F;
		public override ushort Type_Id { get { return ServiceLogHeader.TypeId; } }

		/// <summary>
		/// A constant hash makes hash-based collections rely on Equals alone. Equal headers still
		/// always hash alike after any setter call.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals( object obj )
		{
			if( ( (object)obj ) == null )
				return false;
			// Only an exact ServiceLogHeader is compared field by field; anything else, derived
			// types included, goes to base.Equals.
			if( obj.GetType() == typeof( ServiceLogHeader ) )
			{
				ServiceLogHeader that = ( ServiceLogHeader )obj;
				if ( !this.deviceSerial.Equals( that.deviceSerial ) ) return false;
				if ( !this.timeStamp.Equals( that.timeStamp ) ) return false;
				if ( !this.fwVersion.Equals( that.fwVersion ) ) return false;
				if ( !this.severity.Equals( that.severity ) ) return false;
				if ( !this.serviceLogTypeId.Equals( that.serviceLogTypeId ) ) return false;
				if ( !this.deviceType.Equals( that.deviceType ) ) return false;
				return true;
			}
			return base.Equals( obj );
		}

		/// <summary>
		/// Both null gives true and a null left side gives false. Otherwise Equals decides, and it
		/// returns false for a null right side.
		/// </summary>
		public static bool operator == ( ServiceLogHeader a, ServiceLogHeader b )
		{
			if( ( ( (object)a ) == null ) && ( ( (object)b ) == null ) )
				return true;
			if( ( (object)a ) == null )
				return false;
			return a.Equals( b );
		}

		public static bool operator != ( ServiceLogHeader a, ServiceLogHeader b )
		{
			return !( a == b );
		}

		/// <summary>
		/// Severity is the only enum and is written through WriteEnum between fwVersion and
		/// serviceLogTypeId. ParseBinaryStream must keep this same position for it.
		/// </summary>
		public override void ToBinaryStream( System.IO.BinaryWriter writer )
		{
			try
			{
				deviceSerial.ToBinaryStream( writer );
				timeStamp.ToBinaryStream( writer );
				fwVersion.ToBinaryStream( writer );
				CalrivoSerializeRoot.WriteEnum<Brimeto.Core.CommonTypes.Severity>( severity, writer );
				serviceLogTypeId.ToBinaryStream( writer );
				deviceType.ToBinaryStream( writer );
			}
			catch( Exception )
			{ 
				throw ; 
			}
		}

		/// <summary>
		/// Mirrors ToBinaryStream field for field. Parsed turns OK only once deviceType, the last
		/// field, has been read.
		/// </summary>
		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{
			try
			{
				Globals.UnPack( reader, out deviceSerial );
				Globals.UnPack( reader, out timeStamp );
				Globals.UnPack( reader, out fwVersion );
				Brimeto.Core.CommonTypes.Severity enumSeverity;
				enumSeverity = ( Brimeto.Core.CommonTypes.Severity )CalrivoSerializeRoot.ReadEnum<Brimeto.Core.CommonTypes.Severity>( reader );
				severity = enumSeverity;
				Globals.UnPack( reader, out serviceLogTypeId );
				Globals.UnPack( reader, out deviceType );
				this.Parsed = ParsedStatus.OK;
			}
			catch( Exception )
			{
				// A failure marks the object FAIL before rethrowing. Any fields unpacked before
				// the error keep their new values.
				this.Parsed = ParsedStatus.FAIL ;
				throw ;
			}
		}
	}
}
