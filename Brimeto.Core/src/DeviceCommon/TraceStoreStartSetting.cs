/*
 * Pairs a trace channel number with a 32-bit mask value. It is compared by both fields. It is
 * written and read as traceChannel followed by mask.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;

using System.ComponentModel;

namespace Brimeto.Core.DeviceCommon
{

	[ Data ]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TraceStoreStartSetting 
		: DeviceValueType
	{
		/// <summary>
		/// Both fields start as fresh empty wrappers, so a default instance has no null field.
		/// </summary>
		public TraceStoreStartSetting()
		{      
			traceChannel = new Brimeto.Types.TU16();
			mask = new Brimeto.Types.TU32();
		}

		/// <summary>
		/// Stores the channel and mask as given, without range or null checks.
		/// </summary>
		public TraceStoreStartSetting(
			Brimeto.Types.TU16 traceChannel,
			Brimeto.Types.TU32 mask

			)
		{
			this.traceChannel = traceChannel ;
			this.mask = mask ;
		}

		[ Description(@"Selected trace channel") ]
		public Brimeto.Types.TU16 TraceChannel
		{
			get { return traceChannel; }
			set { traceChannel = value; }
		}

		/// <summary>
		/// Kept as a plain TU32; nothing here relates it to the channel's current TraceMask.
		/// </summary>
		[ Description(@"The mask value to store.") ]
		public Brimeto.Types.TU32 Mask
		{
			get { return mask; }
			set { mask = value; }
		}

		private Brimeto.Types.TU16 traceChannel;
		private Brimeto.Types.TU32 mask;

		public const ushort TypeId = 0xBED8;
		public override ushort Type_Id { get { return TraceStoreStartSetting.TypeId; } }

		/// <summary>
		/// Every instance shares one hash value, which stays consistent with Equals after either
		/// setter runs.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals( object obj )
		{
			if( ( (object)obj ) == null )
				return false;
			// Only an exact TraceStoreStartSetting is compared field by field, channel first and
			// then mask.
			if( obj.GetType() == typeof( TraceStoreStartSetting ) )
			{
				TraceStoreStartSetting that = ( TraceStoreStartSetting )obj;
				if ( !this.traceChannel.Equals( that.traceChannel ) ) return false;
				if ( !this.mask.Equals( that.mask ) ) return false;
				return true;
			}
			return base.Equals( obj );
		}

		public static bool operator == ( TraceStoreStartSetting a, TraceStoreStartSetting b )
		{
			if( ( ( (object)a ) == null ) && ( ( (object)b ) == null ) )
				return true;
			if( ( (object)a ) == null )
				return false;
			return a.Equals( b );
		}

		public static bool operator != ( TraceStoreStartSetting a, TraceStoreStartSetting b )
		{
			return !( a == b );
		}

		/// <summary>
		/// The channel is written before the mask; ParseBinaryStream must read them in that order.
		/// </summary>
		public override void ToBinaryStream( System.IO.BinaryWriter writer )
		{
			try
			{
				traceChannel.ToBinaryStream( writer );
				mask.ToBinaryStream( writer );
			}
			catch( Exception )
			{ 
				throw ; 
			}
		}

		/// <summary>
		/// Parsed turns OK once both fields are unpacked.
		/// </summary>
		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{
			try
			{
				Globals.UnPack( reader, out traceChannel );
				Globals.UnPack( reader, out mask );
				this.Parsed = ParsedStatus.OK;
			}
			catch( Exception )
			{
				// A failure marks the object FAIL and rethrows. traceChannel may already hold the
				// newly read value.
				this.Parsed = ParsedStatus.FAIL ;
				throw ;
			}
		}
	}
}
