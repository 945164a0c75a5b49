using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>Array of ScanDataXyzRgb written to a file</summary> 
	[TypeConverterAttribute(typeof(ExpandableObjectConverter)), DataAttribute]
    public class ScanFileDataXyzRgb : DeviceValueType
	{
        /// <summary>Type ID for ScanFileDataXyzRgb</summary>
		public const ushort TypeId = 3591;
		/// <summary>
		/// The array is the record's whole state, so Equals, ToBinaryStream and ParseBinaryStream
		/// each touch only this field.
		/// </summary>
		private TArray<ScanDataXyzRgb> data;
		/// <summary>Default constructor</summary>
        public ScanFileDataXyzRgb()
		{
			data = new TArray<ScanDataXyzRgb>();
		}
		/// <summary>Constructor allowing for initialization of parameters</summary>
		public ScanFileDataXyzRgb(TArray<ScanDataXyzRgb> data )
		{
			// The array is stored as passed. A null here makes Equals and ToBinaryStream throw,
			// because both call members on the field.
			this.data = data;
		}
		/// <summary>Array of ScanDataXyzRgb to write to file</summary> 
        [Description(null)]
		public ScanDataXyzRgb[] Data
		{
			get { return (ScanDataXyzRgb[])data; }
			set { data = (TArray<ScanDataXyzRgb>)value; }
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
			// Every instance returns the same hash. Objects that Equals reports equal therefore
			// always hash alike, even after Data is replaced.
			return 0;
		}
		/// <summary>Checks whether this object is semantically equal to the parameter 
		/// object</summary> 
		/// <param name ="obj">The object to compare with</param> 
		/// <returns>True if obj is this type and all fields has the same value as this object, 
		/// otherwise false</returns> 
		public override Boolean Equals(object obj)
		{
			ScanFileDataXyzRgb value;
			if (obj == null)
				return false;
			// Exact type match only. A subclass instance is not compared field by field here and
			// falls through to base.Equals.
			if (obj.GetType() == typeof(ScanFileDataXyzRgb))
			{
				value = ((ScanFileDataXyzRgb)(obj));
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
		public static Boolean operator ==(ScanFileDataXyzRgb a, ScanFileDataXyzRgb b)
		{
			// Two nulls are equal and a null left side is unequal to anything else. Otherwise
			// Equals handles a null right side by returning false.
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
		public static Boolean operator !=(ScanFileDataXyzRgb a, ScanFileDataXyzRgb b)
		{
			return !(a == b);
		}
		///<summary>Serializes the struct to a binary stream</summary>
		///<param name="writer">The stream to which the struct is serialized</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Must stay in step with ParseBinaryStream, which reads back this one array.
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
				// If UnPack throws, Parsed becomes Failure and the exception still reaches the
				// caller.
				Brimeto.Types.Globals.UnPack<TArray<ScanDataXyzRgb>>(reader, out data);
				Parsed = Brimeto.Types.ParsedStatus.Success;
			}
			catch(Exception ) { Parsed = Brimeto.Types.ParsedStatus.Failure; throw; }
		}
	}
}
