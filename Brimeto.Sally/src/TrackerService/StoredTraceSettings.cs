namespace Brimeto.Sally.TrackerService
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	using Brimeto.Core.DeviceCommon;

	[VariableAttribute()]
	[Description("The stored channels and mask to use at startup.")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class StoredTraceSettings: VariableType
	{
		public const ushort VariableId = 0x2201;

		TArray<TraceStoreStartSetting> channelAndMask;

		public StoredTraceSettings()
		{
			channelAndMask = new TArray<TraceStoreStartSetting>();
		}

		public StoredTraceSettings(TArray<TraceStoreStartSetting> channelAndMask)
		{
			this.channelAndMask = channelAndMask;
		}

		[Description("The stored channels and mask to use at startup.")]
		public TraceStoreStartSetting[] ChannelAndMask
		{
			// Converts through TArray's explicit conversion operators in each direction.
			get { return (TraceStoreStartSetting[])channelAndMask; }
			set { channelAndMask = (TArray<TraceStoreStartSetting>)value; }
		}

		public override ushort Variable_Id
		{
			get { return VariableId; }
		}

		public override ushort Category
		{
			get { return 32; }
		}

		public override byte Func_InterfaceId
		{
			get { return 45; }
		}

		public override int GetHashCode()
		{
			// A constant hash keeps equal instances hashing alike, even though the compared array
			// field can be replaced after construction.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (obj.GetType() == typeof(StoredTraceSettings))
			{
				StoredTraceSettings temp = (StoredTraceSettings)obj;
				if (!channelAndMask.Equals(temp.channelAndMask)) return false;
				return true;
			}
			// Objects of any other type, including subclasses, fall back to the base comparison.
			return base.Equals(obj);
		}

		public static bool operator ==(StoredTraceSettings a, StoredTraceSettings b)
		{
			// Nulls are handled here so a.Equals is never called on null. With a non-null and b
			// null, Equals(null) returns false.
			if ((object)a == null && (object)b == null) return true;
			if ((object)a == null) return false;
			return a.Equals(b);
		}

		public static bool operator !=(StoredTraceSettings a, StoredTraceSettings b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				channelAndMask.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TArray<TraceStoreStartSetting>>(reader, out channelAndMask);
				Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
