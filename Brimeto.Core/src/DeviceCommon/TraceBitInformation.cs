/*
 * Describes one bit of a 32-bit trace mask by its position, a short name and a text about what it
 * enables. The values are stored through plain properties and compared field by field. They are
 * written and read back in the order bitNumber, bitName, bitDescription.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;

using System.ComponentModel;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.DeviceCommon
{

	[ Data ]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TraceBitInformation 
		: DeviceValueType
	{
		/// <summary>
		/// Starts with an empty bit number and two empty strings, so no field is null on a default
		/// instance.
		/// </summary>
		public TraceBitInformation()
		{      
			bitNumber = new Brimeto.Types.TU8();
			bitName = new Brimeto.Types.TStringA();
			bitDescription = new Brimeto.Types.TStringA();
		}

		/// <summary>
		/// Stores the three arguments as given, without checking the bit number's range.
		/// </summary>
		public TraceBitInformation(
			Brimeto.Types.TU8 bitNumber,
			Brimeto.Types.TStringA bitName,
			Brimeto.Types.TStringA bitDescription

			)
		{
			this.bitNumber = bitNumber ;
			this.bitName = bitName ;
			this.bitDescription = bitDescription ;
		}

		/// <summary>
		/// The 0 to 31 range is only stated in the description; the setter accepts any TU8. A
		/// BitNumber of 3, for example, names the bit worth 0x8 in a 32-bit mask.
		/// </summary>
		[ Description(@"A value between 0 and 31, but number in a 32-bit trace mask.") ]
		public Brimeto.Types.TU8 BitNumber
		{
			get { return bitNumber; }
			set { bitNumber = value; }
		}

		[ Description(@"A symbolic name for the bit.") ]
		public Brimeto.Types.TStringA BitName
		{
			get { return bitName; }
			set { bitName = value; }
		}

		[ Description(@"A short desciption of which trace events this ceration bit enables.") ]
		public Brimeto.Types.TStringA BitDescription
		{
			get { return bitDescription; }
			set { bitDescription = value; }
		}

		private Brimeto.Types.TU8 bitNumber;
		private Brimeto.Types.TStringA bitName;
		private Brimeto.Types.TStringA bitDescription;

		public const ushort TypeId = 0x3652;
		public override ushort Type_Id { get { return TraceBitInformation.TypeId; } }

		/// <summary>
		/// A constant hash, so lookups in hash-based collections fall through to Equals and equal
		/// instances always hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals( object obj )
		{
			if( ( (object)obj ) == null )
				return false;
			// Field-by-field comparison applies only to an exact TraceBitInformation; other types
			// go to base.Equals.
			if( obj.GetType() == typeof( TraceBitInformation ) )
			{
				TraceBitInformation that = ( TraceBitInformation )obj;
				if ( !this.bitNumber.Equals( that.bitNumber ) ) return false;
				if ( !this.bitName.Equals( that.bitName ) ) return false;
				if ( !this.bitDescription.Equals( that.bitDescription ) ) return false;
				return true;
			}
			return base.Equals( obj );
		}

		/// <summary>
		/// Nulls are handled before Equals runs: null == null is true, and null == instance is
		/// false.
		/// </summary>
		public static bool operator == ( TraceBitInformation a, TraceBitInformation b )
		{
			if( ( ( (object)a ) == null ) && ( ( (object)b ) == null ) )
				return true;
			if( ( (object)a ) == null )
				return false;
			return a.Equals( b );
		}

		public static bool operator != ( TraceBitInformation a, TraceBitInformation b )
		{
			return !( a == b );
		}

		/// <summary>
		/// bitNumber is written first, then the two strings; ParseBinaryStream depends on that
		/// order.
		/// </summary>
		public override void ToBinaryStream( System.IO.BinaryWriter writer )
		{
			try
			{
				bitNumber.ToBinaryStream( writer );
				bitName.ToBinaryStream( writer );
				bitDescription.ToBinaryStream( writer );
			}
			catch( Exception )
			{ 
				throw ; 
			}
		}

		/// <summary>
		/// Reads the fields back in write order and sets Parsed to OK only after bitDescription.
		/// </summary>
		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{
			try
			{
				Globals.UnPack( reader, out bitNumber );
				Globals.UnPack( reader, out bitName );
				Globals.UnPack( reader, out bitDescription );
				this.Parsed = ParsedStatus.OK;
			}
			catch( Exception )
			{
				// Parsed becomes FAIL and the exception continues. Fields read before the error
				// keep their new values.
				this.Parsed = ParsedStatus.FAIL ;
				throw ;
			}
		}
	}
}
