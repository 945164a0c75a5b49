using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>3D Cartesian coord (C-System) in millimeter and the reflectance</summary> 
	[TypeConverterAttribute(typeof(ExpandableObjectConverter)), DataAttribute]
    public class ScanDataXyzLuminance : DeviceValueType
	{
        /// <summary>Type ID for ScanDataXyzLuminance</summary>
		public const ushort TypeId = 3592;
		/// <summary>
		/// Coord is written before luminance and read back in the same order. Changing the order on
		/// one side only breaks reading of data written by the other.
		/// </summary>
		private CoordXyz coord;
		private TU8 luminance;
		/// <summary>Default constructor</summary>
        public ScanDataXyzLuminance()
		{
			// Both fields get fresh defaults, so a default-constructed point can be compared and
			// serialized without first setting Coord or Luminance.
			coord = new CoordXyz();
			luminance = new TU8();
		}
		/// <summary>Constructor allowing for initialization of parameters</summary>
		public ScanDataXyzLuminance(CoordXyz coord, TU8 luminance )
		{
			this.coord = coord;
			this.luminance = luminance;
		}
		/// <summary>Holds 3D Cartesian coord (C-System) in millimeter</summary> 
        [Description(null)]
		public CoordXyz Coord
		{
			get { return coord; }
			set { coord = (CoordXyz)value; }
		}
		/// <summary>Luminance of the point measured by the distance-meter</summary> 
        [Description("Luminance of the point measured by the distance-meter")]
		public TU8 Luminance
		{
			get { return luminance; }
			set { luminance = (TU8)value; }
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
			// Constant hash for all instances, so points equal under Equals always share a hash
			// regardless of coordinates or luminance.
			return 0;
		}
		/// <summary>Checks whether this object is semantically equal to the parameter 
		/// object</summary> 
		/// <param name ="obj">The object to compare with</param> 
		/// <returns>True if obj is this type and all fields has the same value as this object, 
		/// otherwise false</returns> 
		public override Boolean Equals(object obj)
		{
			ScanDataXyzLuminance value;
			if (obj == null)
				return false;
			// Only an exact ScanDataXyzLuminance is compared field by field. Coord is checked
			// first and the luminance only if the coordinates match.
			if (obj.GetType() == typeof(ScanDataXyzLuminance))
			{
				value = ((ScanDataXyzLuminance)(obj));
				if (!(coord.Equals(value.coord)))
					return false;
				if (!(luminance.Equals(value.luminance)))
					return false;
				return true;
			}

			return base.Equals(obj);
		}
		/// <summary>Checks whether two objects are semantically equal</summary> 
		/// <param name ="a">First object to compare</param> 
		/// <param name ="b">Second object to compare</param> 
		/// <returns>True if the two objects are semantically equal.</returns> 
		public static Boolean operator ==(ScanDataXyzLuminance a, ScanDataXyzLuminance b)
		{
			// Null on both sides is equal and null on the left only is unequal. A null right side
			// reaches Equals, which returns false.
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
		public static Boolean operator !=(ScanDataXyzLuminance a, ScanDataXyzLuminance b)
		{
			return !(a == b);
		}
		///<summary>Serializes the struct to a binary stream</summary>
		///<param name="writer">The stream to which the struct is serialized</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Order must match ParseBinaryStream: coordinates first, then the luminance byte
				// value.
				this.coord.ToBinaryStream(writer);
				this.luminance.ToBinaryStream(writer);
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
				// If coord unpacks but luminance then fails, coord keeps its newly read value
				// while Parsed is set to Failure.
				Brimeto.Types.Globals.UnPack<CoordXyz>(reader, out coord);
				Brimeto.Types.Globals.UnPack<TU8>(reader, out luminance);
				Parsed = Brimeto.Types.ParsedStatus.Success;
			}
			catch(Exception ) { Parsed = Brimeto.Types.ParsedStatus.Failure; throw; }
		}
	}
}
