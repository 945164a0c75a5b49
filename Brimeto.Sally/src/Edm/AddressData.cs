    using System;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Types;
    using Brimeto.Types.Annotations;
    using Brimeto.Types.Devices;
    using TypeIdType = System.UInt16;

    namespace Brimeto.Sally.Edm
    {
	/// <summary>
	/// Pairs a register address with its value. Both are TU32 and neither has a description.
	/// </summary>
	[Data]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class AddressData : DeviceValueType
	{
		/// <summary>
		/// Assigned type Id for AddressData type.
		/// </summary>
		public const TypeIdType TypeId = 0xb03;

		[System.ComponentModel.Description("")]
		public TU32 Address
		{
			get { return address; }
			set { address = value; }
		}
		private TU32 address;

		[System.ComponentModel.Description("")]
		public TU32 Data
		{
			get { return data; }
			set { data = value; }
		}
		private TU32 data;


		/// <summary>
		/// AddressData Default Constructor
		/// </summary>
		public AddressData()
			:base()
		{
			this.address = new TU32();
			this.data = new TU32();
		}

		/// <summary>
		/// AddressData Constructor including all member variables.
		/// </summary>
		/// <param name="address"></param>
		/// <param name="data"></param>
		public AddressData(
			TU32 address,
			TU32 data
			)
			:base()
		{
			this.address = address;
			this.data = data;
		}

		/// <summary>
		/// Gets the id of the type
		/// </summary>
		public override TypeIdType Type_Id { get { return AddressData.TypeId; } }

		/// <summary>
		/// Overrides System.Object.GetHashCode()
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// A constant hash, as in the other value types here, so changing Address or Data never
			// breaks the hash of an instance already in a hashed collection.
			return 0;
		}

		/// <summary>
		/// Overrides System.Object.Equals(Object obj)
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			// If parameter cannot be cast to AddressData return false.
			if (obj.GetType() != typeof(AddressData))
				return base.Equals(obj); // base.Equals returns false
			
			// Only an exact AddressData gets this far; a subclass instance is handled by the type
			// test above.
			AddressData p = (AddressData) obj;

			if (!this.address.Equals(p.address))
				return false;
			if (!this.data.Equals(p.data))
				return false;
					
			return true;
		}

		/// <summary>
		/// Overrides operator ==(AddressData a, AddressData b)
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		public static bool operator == (AddressData a, AddressData b) 
		{
			// If both are null, or both are same instance, return true.
			if (System.Object.ReferenceEquals(a, b)) 
			{
				return true;
			}
			// If one is null, but not both, return false.
			if (((object)a == null) || ((object)b == null)) 
			{
				return false;
			}

			return a.Equals(b);
		}
		
		/// <summary>
		/// Overrides operator !=(AddressData a, AddressData b)
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		public static bool operator != (AddressData a, AddressData b) 
		{
			return !(a == b);
		}

		/// <summary>
		/// Write this AddressData instance to the specific BinaryWriter.
		/// </summary>
		/// <param name="writer"></param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// Address is written before Data. Nothing on the wire marks which is which, so
				// ParseBinaryStream must keep the same order.
				address.ToBinaryStream(writer);
				data.ToBinaryStream(writer);
			}
			catch(System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Set member values of this AddressData instance from the data inthe specific BinaryReader.
		/// This method will also set the Parsed state.
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="count"></param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out address);
				Globals.UnPack(reader, out data);
				// Success is set only after both values have been read.
				Parsed = ParsedStatus.Success;
			}
			catch (System.Exception)
			{
				// If Data fails to unpack, Address already holds its new value.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
