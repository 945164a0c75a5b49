using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>Correction coefficients</summary> 
	[DataAttribute, TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class CorrectionCoefficients : DeviceValueType
	{
        /// <summary>Type ID for CorrectionCoefficients</summary>
		public const ushort TypeId = 3596;
		/// <summary>
		/// Both coefficients are in radians. C0 is always written and read before C1.
		/// </summary>
		private TD64 c0;
		private TD64 c1;
		/// <summary>Default constructor</summary>
        public CorrectionCoefficients()
		{
			// Both coefficients start explicitly at zero, so a default-constructed record holds
			// two zero coefficients.
			c0 = new TD64(0);
			c1 = new TD64(0);
		}
		/// <summary>Constructor allowing for initialization of parameters</summary>
		public CorrectionCoefficients(TD64 c0, TD64 c1 )
		{
			this.c0 = c0;
			this.c1 = c1;
		}
		/// <summary>Coefficient "offset" [rad]</summary> 
        [Description(null)]
		public TD64 C0
		{
			get { return c0; }
			set { c0 = (TD64)value; }
		}
		/// <summary>Coefficient "amplitude" [rad]</summary> 
        [Description(null)]
		public TD64 C1
		{
			get { return c1; }
			set { c1 = (TD64)value; }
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
			// A single constant hash keeps equal records hashing alike even after C0 or C1 is
			// reassigned.
			return 0;
		}
		/// <summary>Checks whether this object is semantically equal to the parameter 
		/// object</summary> 
		/// <param name ="obj">The object to compare with</param> 
		/// <returns>True if obj is this type and all fields has the same value as this object, 
		/// otherwise false</returns> 
		public override Boolean Equals(object obj)
		{
			CorrectionCoefficients value;
			if (obj == null)
				return false;
			// Only an exact CorrectionCoefficients is compared field by field. C1 is checked only
			// if C0 matches.
			if (obj.GetType() == typeof(CorrectionCoefficients))
			{
				value = ((CorrectionCoefficients)(obj));
				if (!(c0.Equals(value.c0)))
					return false;
				if (!(c1.Equals(value.c1)))
					return false;
				return true;
			}

			return base.Equals(obj);
		}
		/// <summary>Checks whether two objects are semantically equal</summary> 
		/// <param name ="a">First object to compare</param> 
		/// <param name ="b">Second object to compare</param> 
		/// <returns>True if the two objects are semantically equal.</returns> 
		public static Boolean operator ==(CorrectionCoefficients a, CorrectionCoefficients b)
		{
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
		public static Boolean operator !=(CorrectionCoefficients a, CorrectionCoefficients b)
		{
			return !(a == b);
		}
		///<summary>Serializes the struct to a binary stream</summary>
		///<param name="writer">The stream to which the struct is serialized</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Both values are TD64. Swapping this order without changing ParseBinaryStream
				// would not fail; it would exchange offset and amplitude.
				c0.ToBinaryStream(writer);
				c1.ToBinaryStream(writer);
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
				// A failure while reading C1 leaves the newly read C0 in place, with Parsed set to
				// Failure.
				Brimeto.Types.Globals.UnPack<TD64>(reader, out c0);
				Brimeto.Types.Globals.UnPack<TD64>(reader, out c1);
				Parsed = Brimeto.Types.ParsedStatus.Success;
			}
			catch(Exception ) { Parsed = Brimeto.Types.ParsedStatus.Failure; throw; }
		}
	}
}
