using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>The tilt offsets valid at the time of the measurement</summary> 
	[TypeConverterAttribute(typeof(ExpandableObjectConverter)), DataAttribute]
    public class TiltOffset : DeviceValueType
	{
        /// <summary>Type ID for TiltOffset</summary>
		public const ushort TypeId = 3598;
		/// <summary>
		/// Both offsets are in radians. Trunnion is always written and read before sighting.
		/// </summary>
		private TD64 trunnion;
		private TD64 sighting;
		/// <summary>Default constructor</summary>
        public TiltOffset()
		{
			// Fresh default values let a new TiltOffset be compared and serialized before either
			// offset is set.
			trunnion = new TD64();
			sighting = new TD64();
		}
		/// <summary>Constructor allowing for initialization of parameters</summary>
		public TiltOffset(TD64 trunnion, TD64 sighting )
		{
			this.trunnion = trunnion;
			this.sighting = sighting;
		}
		/// <summary>Offset [rad]</summary> 
        [Description("Offset [rad]")]
		public TD64 Trunnion
		{
			get { return trunnion; }
			set { trunnion = (TD64)value; }
		}
		/// <summary>Offset [rad]</summary> 
        [Description("Offset [rad]")]
		public TD64 Sighting
		{
			get { return sighting; }
			set { sighting = (TD64)value; }
		}
		/// <summary>Type ID for this class</summary> 
		public override UInt16 Type_Id
		{
			get { return TypeId; }
		}
		/// <summary>Calculates and returns the hash code for this object</summary> 
		/// <returns>The hash code for this object</returns> 
		public override Int32 GetHashCode()
		{
			// All instances share one hash, which keeps the hash consistent with Equals after
			// either offset changes.
			return 0;
		}
		/// <summary>Checks whether this object is semantically equal to the parameter 
		/// object</summary> 
		/// <param name ="obj">The object to compare with</param> 
		/// <returns>True if obj is this type and all fields has the same value as this object, 
		/// otherwise false</returns> 
		public override Boolean Equals(object obj)
		{
			TiltOffset value;
			if (obj == null)
				return false;
			// Exact type only. Derived classes are handed to base.Equals and never compared on
			// trunnion and sighting here.
			if (obj.GetType() == typeof(TiltOffset))
			{
				value = ((TiltOffset)(obj));
				if (!(trunnion.Equals(value.trunnion)))
					return false;
				if (!(sighting.Equals(value.sighting)))
					return false;
				return true;
			}

			return base.Equals(obj);
		}
		/// <summary>Checks whether two objects are semantically equal</summary> 
		/// <param name ="a">First object to compare</param> 
		/// <param name ="b">Second object to compare</param> 
		/// <returns>True if the two objects are semantically equal.</returns> 
		public static Boolean operator ==(TiltOffset a, TiltOffset b)
		{
			// Both null gives true and a null left side gives false. Otherwise Equals decides and
			// returns false for a null right side.
			if (((object)a == null) && ((object)b == null))
				return true;
			if (((object)a == null))
				return false;
			return a.Equals(b);
		}
		/// <summary>Checks whether two objects are not semantically equal</summary> 
		/// <param name ="a">First object to compare</param> 
		/// <param name ="b">Second object to compare</param> 
		/// <returns>True if the two objects are not semantically equal.</returns> 
		public static Boolean operator !=(TiltOffset a, TiltOffset b)
		{
			return !(a == b);
		}
		///<summary>Serializes the struct to a binary stream</summary>
		///<param name="writer">The stream to which the struct is serialized</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Both are TD64, so a swapped order on one side only would still parse but
				// exchange trunnion and sighting values.
				trunnion.ToBinaryStream(writer);
				sighting.ToBinaryStream(writer);
			}
			catch(Exception ) { throw; }
		}
		///<summary>De-serializes the struct from a binary stream</summary>
		///<param name="reader">The stream from which the struct is deserialized</param>
		///<param name="count">The number of bytes to expect in the stream</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
		{
			try
			{
				// Must read in write order. A failure on sighting leaves the new trunnion value in
				// place and sets Parsed to Failure.
				Brimeto.Types.Globals.UnPack<TD64>(reader, out trunnion);
				Brimeto.Types.Globals.UnPack<TD64>(reader, out sighting);
				Parsed = Brimeto.Types.ParsedStatus.Success;
			}
			catch(Exception ) { Parsed = Brimeto.Types.ParsedStatus.Failure; throw; }
		}
	}
}
