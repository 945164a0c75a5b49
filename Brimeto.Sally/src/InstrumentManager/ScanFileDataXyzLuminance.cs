using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>Array of ScanDataXyzLuminance written to a file</summary> 
	[TypeConverterAttribute(typeof(ExpandableObjectConverter)), DataAttribute]
    public class ScanFileDataXyzLuminance : DeviceValueType
	{
        /// <summary>Type ID for ScanFileDataXyzLuminance</summary>
		public const ushort TypeId = 3593;
		/// <summary>
		/// Whole state of the record: one array of luminance points, written and read as a unit.
		/// </summary>
		private TArray<ScanDataXyzLuminance> data;
		/// <summary>Default constructor</summary>
        public ScanFileDataXyzLuminance()
		{
			data = new TArray<ScanDataXyzLuminance>();
		}
		/// <summary>Constructor allowing for initialization of parameters</summary>
		public ScanFileDataXyzLuminance(TArray<ScanDataXyzLuminance> data )
		{
			// Stored as given. Passing null leaves Equals and ToBinaryStream without an array to
			// call into, so both throw.
			this.data = data;
		}
		/// <summary>Array of ScanDataXyzLuminance to write to file</summary> 
        [Description("Array of ScanDataXyzLuminance to write to file")]
		public ScanDataXyzLuminance[] Data
		{
			get { return (ScanDataXyzLuminance[])data; }
			set { data = (TArray<ScanDataXyzLuminance>)value; }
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
			// Same hash for every instance, which keeps the hash consistent with Equals even when
			// Data is swapped for another array.
			return 0;
		}
		/// <summary>Checks whether this object is semantically equal to the parameter 
		/// object</summary> 
		/// <param name ="obj">The object to compare with</param> 
		/// <returns>True if obj is this type and all fields has the same value as this object, 
		/// otherwise false</returns> 
		public override Boolean Equals(object obj)
		{
			ScanFileDataXyzLuminance value;
			if (obj == null)
				return false;
			// GetType comparison, not "is": derived types skip the array comparison and go to
			// base.Equals.
			if (obj.GetType() == typeof(ScanFileDataXyzLuminance))
			{
				value = ((ScanFileDataXyzLuminance)(obj));
				if (!(data.Equals(value.data)))
					return false;
				return true;
			}

			return base.Equals(obj);
		}
		/// <summary>Checks whether two objects are semantically equal</summary> 
		/// <param name ="a">First object to compare</param> 
		/// <param name ="b">Second object to compare</param> 
		/// <returns>True if the two objects are semantically equal.</returns> 
		public static Boolean operator ==(ScanFileDataXyzLuminance a, ScanFileDataXyzLuminance b)
		{
			// Both null gives true and left null alone gives false. Any other case is delegated to
			// Equals, which rejects a null right side.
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
		public static Boolean operator !=(ScanFileDataXyzLuminance a, ScanFileDataXyzLuminance b)
		{
			return !(a == b);
		}
		///<summary>Serializes the struct to a binary stream</summary>
		///<param name="writer">The stream to which the struct is serialized</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Sole write. ParseBinaryStream must unpack exactly one
				// TArray<ScanDataXyzLuminance> to mirror it.
				this.data.ToBinaryStream(writer);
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
				// On failure Parsed is set to Failure before rethrowing, so callers can still
				// inspect the status on this instance.
				Brimeto.Types.Globals.UnPack<TArray<ScanDataXyzLuminance>>(reader, out data);
				Parsed = Brimeto.Types.ParsedStatus.Success;
			}
			catch(Exception ) { Parsed = Brimeto.Types.ParsedStatus.Failure; throw; }
		}
	}
}
