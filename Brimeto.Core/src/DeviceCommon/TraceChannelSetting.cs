/*
 * Holds the settings of one trace channel: the channel number, a 32-bit trace mask and a
 * TraceStream enum value. It is compared field by field. ToBinaryStream and ParseBinaryStream move
 * it in the order traceChannel, traceMask, traceStream, with the enum last.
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
	public class TraceChannelSetting 
		: DeviceValueType
	{
		/// <summary>
		/// TraceStream.None is the enum default here; the channel and mask start as fresh empty
		/// wrappers.
		/// </summary>
		public TraceChannelSetting()
		{      
			traceChannel = new Brimeto.Types.TU16();
			traceMask = new Brimeto.Types.TU32();
			traceStream = TraceStream.None;
		}

		/// <summary>
		/// Copies the three arguments into the fields without validation.
		/// </summary>
		public TraceChannelSetting(
			Brimeto.Types.TU16 traceChannel,
			Brimeto.Types.TU32 traceMask,
			Brimeto.Core.CommonTypes.TraceStream traceStream

			)
		{
			this.traceChannel = traceChannel ;
			this.traceMask = traceMask ;
			this.traceStream = traceStream ;
		}

		[ Description("Trace channel number from the enum Insrtument::TraceChannels.\nThis is the trace channel the settings TraceMask and TraceStream are assosiated to.") ]
		public Brimeto.Types.TU16 TraceChannel
		{
			get { return traceChannel; }
			set { traceChannel = value; }
		}

		/// <summary>
		/// A plain 32-bit value. Per TraceBitInformation, bit positions 0 to 31 each name one bit,
		/// so enabling bits 0 and 3 gives 0x9.
		/// </summary>
		[ Description(@"TraceMask settings for given TraceMaskId.") ]
		public Brimeto.Types.TU32 TraceMask
		{
			get { return traceMask; }
			set { traceMask = value; }
		}

		[ Description(@"TraceStream settings for the given TraceMaskId.") ]
		public Brimeto.Core.CommonTypes.TraceStream TraceStream
		{
			get { return traceStream; }
			set { traceStream = value; }
		}

		private Brimeto.Types.TU16 traceChannel;
		private Brimeto.Types.TU32 traceMask;
		private Brimeto.Core.CommonTypes.TraceStream traceStream;

		public const ushort TypeId = 0x434E;
		public override ushort Type_Id { get { return TraceChannelSetting.TypeId; } }

		/// <summary>
		/// Returns one hash for all instances, which keeps hashing consistent with Equals whatever
		/// the setters change.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals( object obj )
		{
			if( ( (object)obj ) == null )
				return false;
			// Only an exact TraceChannelSetting is compared here; traceStream compares as an enum
			// value.
			if( obj.GetType() == typeof( TraceChannelSetting ) )
			{
				TraceChannelSetting that = ( TraceChannelSetting )obj;
				if ( !this.traceChannel.Equals( that.traceChannel ) ) return false;
				if ( !this.traceMask.Equals( that.traceMask ) ) return false;
				if ( !this.traceStream.Equals( that.traceStream ) ) return false;
				return true;
			}
			return base.Equals( obj );
		}

		/// <summary>
		/// Null on both sides is equal and null on the left alone is not. The remaining cases go to
		/// Equals, which rejects a null right side.
		/// </summary>
		public static bool operator == ( TraceChannelSetting a, TraceChannelSetting b )
		{
			if( ( ( (object)a ) == null ) && ( ( (object)b ) == null ) )
				return true;
			if( ( (object)a ) == null )
				return false;
			return a.Equals( b );
		}

		public static bool operator != ( TraceChannelSetting a, TraceChannelSetting b )
		{
			return !( a == b );
		}

		/// <summary>
		/// The enum field is written last through WriteEnum. Adding a field means matching its
		/// position in ParseBinaryStream.
		/// </summary>
		public override void ToBinaryStream( System.IO.BinaryWriter writer )
		{
			try
			{
				traceChannel.ToBinaryStream( writer );
				traceMask.ToBinaryStream( writer );
				CalrivoSerializeRoot.WriteEnum<Brimeto.Core.CommonTypes.TraceStream>( traceStream, writer );
			}
			catch( Exception )
			{ 
				throw ; 
			}
		}

		/// <summary>
		/// Unpacks the channel and mask, then reads the enum through a local. Parsed is OK only
		/// after all three fields are read.
		/// </summary>
		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{
			try
			{
				Globals.UnPack( reader, out traceChannel );
				Globals.UnPack( reader, out traceMask );
				Brimeto.Core.CommonTypes.TraceStream enumTraceStream;
				enumTraceStream = ( Brimeto.Core.CommonTypes.TraceStream )CalrivoSerializeRoot.ReadEnum<Brimeto.Core.CommonTypes.TraceStream>( reader );
				traceStream = enumTraceStream;
				this.Parsed = ParsedStatus.OK;
			}
			catch( Exception )
			{
				// On failure Parsed is FAIL, and the channel and mask may already hold new values.
				this.Parsed = ParsedStatus.FAIL ;
				throw ;
			}
		}
	}
}
