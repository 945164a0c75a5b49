/*
 * Holds a pair of 16-bit codes, a lowest and a highest, that bound a window. It is compared by
 * both values. It is written and read as lowestCode followed by highestCode.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;

using System.ComponentModel;

namespace Brimeto.Core.DeviceCommon
{

	[ Data ]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TraceCodeWindow 
		: DeviceValueType
	{
		/// <summary>
		/// Both bounds start as fresh empty TU16 values.
		/// </summary>
		public TraceCodeWindow()
		{      
			lowestCode = new Brimeto.Types.TU16();
			highestCode = new Brimeto.Types.TU16();
		}

		/// <summary>
		/// Takes the bounds as given; neither this constructor nor the setters check that
		/// LowestCode does not exceed HighestCode.
		/// </summary>
		public TraceCodeWindow(
			Brimeto.Types.TU16 lowestCode,
			Brimeto.Types.TU16 highestCode

			)
		{
			this.lowestCode = lowestCode ;
			this.highestCode = highestCode ;
		}

		/// <summary>
		/// A null Description gives the property grid no help text for this property.
		/// </summary>
		[ Description(null) ]
		public Brimeto.Types.TU16 LowestCode
		{
			get { return lowestCode; }
			set { lowestCode = value; }
		}

		[ Description(null) ]
		public Brimeto.Types.TU16 HighestCode
		{
			get { return highestCode; }
			set { highestCode = value; }
		}

		private Brimeto.Types.TU16 lowestCode;
		private Brimeto.Types.TU16 highestCode;

		public const ushort TypeId = 0xFC6E;
		public override ushort Type_Id { get { return TraceCodeWindow.TypeId; } }

		/// <summary>
		/// The same hash for every window, so equal windows always hash alike even after a bound
		/// changes.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals( object obj )
		{
			if( ( (object)obj ) == null )
				return false;
			// An exact type match is required; windows compare equal only when both bounds match.
			if( obj.GetType() == typeof( TraceCodeWindow ) )
			{
				TraceCodeWindow that = ( TraceCodeWindow )obj;
				if ( !this.lowestCode.Equals( that.lowestCode ) ) return false;
				if ( !this.highestCode.Equals( that.highestCode ) ) return false;
				return true;
			}
			return base.Equals( obj );
		}

		public static bool operator == ( TraceCodeWindow a, TraceCodeWindow b )
		{
			if( ( ( (object)a ) == null ) && ( ( (object)b ) == null ) )
				return true;
			if( ( (object)a ) == null )
				return false;
			return a.Equals( b );
		}

		public static bool operator != ( TraceCodeWindow a, TraceCodeWindow b )
		{
			return !( a == b );
		}

		/// <summary>
		/// lowestCode goes first; ParseBinaryStream reads the two in the same order, so swapping
		/// either side would exchange the bounds.
		/// </summary>
		public override void ToBinaryStream( System.IO.BinaryWriter writer )
		{
			try
			{
				lowestCode.ToBinaryStream( writer );
				highestCode.ToBinaryStream( writer );
			}
			catch( Exception )
			{ 
				throw ; 
			}
		}

		/// <summary>
		/// Parsed is set to OK only after both codes are read; on failure it becomes FAIL and
		/// lowestCode may already be overwritten.
		/// </summary>
		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{
			try
			{
				Globals.UnPack( reader, out lowestCode );
				Globals.UnPack( reader, out highestCode );
				this.Parsed = ParsedStatus.OK;
			}
			catch( Exception )
			{
				this.Parsed = ParsedStatus.FAIL ;
				throw ;
			}
		}
	}
}
