using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>The collimation error valid at the time of the measurement</summary> 
	[TypeConverterAttribute(typeof(ExpandableObjectConverter)), DataAttribute]
    public class CollimationError : DeviceValueType
	{
        /// <summary>Type ID for CollimationError</summary>
		public const ushort TypeId = 3599;
		/// <summary>
		/// Horizontal and vertical errors are radians. Horizontal is always serialized and parsed
		/// first.
		/// </summary>
		private TD64 horizontalAngle;
		private TD64 verticalAngle;
		/// <summary>Default constructor</summary>
        public CollimationError()
		{
			// Defaults are created so a new CollimationError can be compared and serialized before
			// either angle is set.
			horizontalAngle = new TD64();
			verticalAngle = new TD64();
		}
		/// <summary>Constructor allowing for initialization of parameters</summary>
		public CollimationError(TD64 horizontalAngle, TD64 verticalAngle )
		{
			this.horizontalAngle = horizontalAngle;
			this.verticalAngle = verticalAngle;
		}
		/// <summary>Offset [radian]</summary> 
        [Description("Offset [radian]")]
		public TD64 HorizontalAngle
		{
			get { return horizontalAngle; }
			set { horizontalAngle = (TD64)value; }
		}
		/// <summary>Offset [radian]</summary> 
        [Description("Offset [radian]")]
		public TD64 VerticalAngle
		{
			get { return verticalAngle; }
			set { verticalAngle = (TD64)value; }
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
			// Every instance returns the same hash, so equal collimation errors always hash alike
			// even after an angle is reassigned.
			return 0;
		}
		/// <summary>Checks whether this object is semantically equal to the parameter 
		/// object</summary> 
		/// <param name ="obj">The object to compare with</param> 
		/// <returns>True if obj is this type and all fields has the same value as this object, 
		/// otherwise false</returns> 
		public override Boolean Equals(object obj)
		{
			CollimationError value;
			if (obj == null)
				return false;
			// GetType comparison: only an exact CollimationError has its two angles compared, and
			// the horizontal angle is checked first.
			if (obj.GetType() == typeof(CollimationError))
			{
				value = ((CollimationError)(obj));
				if (!(horizontalAngle.Equals(value.horizontalAngle)))
					return false;
				if (!(verticalAngle.Equals(value.verticalAngle)))
					return false;
				return true;
			}

			return base.Equals(obj);
		}
		/// <summary>Checks whether two objects are semantically equal</summary> 
		/// <param name ="a">First object to compare</param> 
		/// <param name ="b">Second object to compare</param> 
		/// <returns>True if the two objects are semantically equal.</returns> 
		public static Boolean operator ==(CollimationError a, CollimationError b)
		{
			// Two nulls are equal and a null left side alone is unequal. The remaining cases go to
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
		public static Boolean operator !=(CollimationError a, CollimationError b)
		{
			return !(a == b);
		}
		///<summary>Serializes the struct to a binary stream</summary>
		///<param name="writer">The stream to which the struct is serialized</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Same-typed fields: reversing this order without changing ParseBinaryStream reads
				// back without error but swaps horizontal and vertical.
				horizontalAngle.ToBinaryStream(writer);
				verticalAngle.ToBinaryStream(writer);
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
				// Order mirrors ToBinaryStream. If the vertical angle fails, the horizontal angle
				// keeps its new value and Parsed is Failure.
				Brimeto.Types.Globals.UnPack<TD64>(reader, out horizontalAngle);
				Brimeto.Types.Globals.UnPack<TD64>(reader, out verticalAngle);
				Parsed = Brimeto.Types.ParsedStatus.Success;
			}
			catch(Exception ) { Parsed = Brimeto.Types.ParsedStatus.Failure; throw; }
		}
	}
}
