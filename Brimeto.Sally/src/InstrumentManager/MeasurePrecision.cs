using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>Precission of measurement</summary> 
	[DataAttribute, TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class MeasurePrecision : DeviceValueType
	{
        /// <summary>Type ID for MeasurePrecision</summary>
		public const ushort TypeId = 3594;
		/// <summary>
		/// Angles here are radians, not gon. 1 gon is pi/200, about 0.0157 rad, so a precision of
		/// 0.0005 gon is stored as roughly 7.85e-6 rad.
		/// </summary>
		private TD64 haPrecisionInRadians;
		private TD64 vaPrecisionInRadians;
		/// <summary>
		/// The distance precision is split into a fixed part in metres and a distance-proportional
		/// part in ppm. For example, 2 ppm amounts to 0.002 m over a 1000 m distance.
		/// </summary>
		private TD64 edmPrecisionInMeter;
		private TD64 edmPrecisionInPpm;
		/// <summary>Default constructor</summary>
        public MeasurePrecision()
		{
			// All four values start as default TD64 instances, so a fresh record can be compared
			// and serialized at once.
			haPrecisionInRadians = new TD64();
			vaPrecisionInRadians = new TD64();
			edmPrecisionInMeter = new TD64();
			edmPrecisionInPpm = new TD64();
		}
		/// <summary>Constructor allowing for initialization of parameters</summary>
		public MeasurePrecision(TD64 haPrecisionInRadians, TD64 vaPrecisionInRadians, TD64 edmPrecisionInMeter, TD64 edmPrecisionInPpm )
		{
			this.haPrecisionInRadians = haPrecisionInRadians;
			this.vaPrecisionInRadians = vaPrecisionInRadians;
			this.edmPrecisionInMeter = edmPrecisionInMeter;
			this.edmPrecisionInPpm = edmPrecisionInPpm;
		}
		/// <summary>Watch out this unit. Even though all angle values are represented in gon 
		/// in the PCU! [rad]</summary> 
        [Description("[rad]")]
		public TD64 HaPrecisionInRadians
		{
			get { return haPrecisionInRadians; }
			set { haPrecisionInRadians = (TD64)value; }
		}
		/// <summary>Watch out this unit. Even though all angle values are represented in gon 
		/// in the PCU! [rad]</summary> 
        [Description("[rad]")]
		public TD64 VaPrecisionInRadians
		{
			get { return vaPrecisionInRadians; }
			set { vaPrecisionInRadians = (TD64)value; }
		}
		/// <summary>[m]</summary> 
        [Description("[m]")]
		public TD64 EdmPrecisionInMeter
		{
			get { return edmPrecisionInMeter; }
			set { edmPrecisionInMeter = (TD64)value; }
		}
		/// <summary>[ppm]</summary> 
        [Description("[ppm]")]
		public TD64 EdmPrecisionInPpm
		{
			get { return edmPrecisionInPpm; }
			set { edmPrecisionInPpm = (TD64)value; }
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
			// Constant hash. Records that Equals treats as equal always produce the same hash,
			// however their four values change.
			return 0;
		}
		/// <summary>Checks whether this object is semantically equal to the parameter 
		/// object</summary> 
		/// <param name ="obj">The object to compare with</param> 
		/// <returns>True if obj is this type and all fields has the same value as this object, 
		/// otherwise false</returns> 
		public override Boolean Equals(object obj)
		{
			MeasurePrecision value;
			if (obj == null)
				return false;
			// Exact type only. The four values are compared in declaration order and the first
			// mismatch returns false.
			if (obj.GetType() == typeof(MeasurePrecision))
			{
				value = ((MeasurePrecision)(obj));
				if (!(haPrecisionInRadians.Equals(value.haPrecisionInRadians)))
					return false;
				if (!(vaPrecisionInRadians.Equals(value.vaPrecisionInRadians)))
					return false;
				if (!(edmPrecisionInMeter.Equals(value.edmPrecisionInMeter)))
					return false;
				if (!(edmPrecisionInPpm.Equals(value.edmPrecisionInPpm)))
					return false;
				return true;
			}

			return base.Equals(obj);
		}
		/// <summary>Checks whether two objects are semantically equal</summary> 
		/// <param name ="a">First object to compare</param> 
		/// <param name ="b">Second object to compare</param> 
		/// <returns>True if the two objects are semantically equal.</returns> 
		public static Boolean operator ==(MeasurePrecision a, MeasurePrecision b)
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
		public static Boolean operator !=(MeasurePrecision a, MeasurePrecision b)
		{
			return !(a == b);
		}
		///<summary>Serializes the struct to a binary stream</summary>
		///<param name="writer">The stream to which the struct is serialized</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Write order is horizontal angle, vertical angle, metres, ppm. All four are TD64,
				// so a reordering on one side would still parse without error but silently put
				// values into the wrong fields.
				haPrecisionInRadians.ToBinaryStream(writer);
				vaPrecisionInRadians.ToBinaryStream(writer);
				edmPrecisionInMeter.ToBinaryStream(writer);
				edmPrecisionInPpm.ToBinaryStream(writer);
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
				// Reads the four values in the order ToBinaryStream writes them. Values read
				// before a failing UnPack keep their new contents while Parsed is set to Failure.
				Brimeto.Types.Globals.UnPack<TD64>(reader, out haPrecisionInRadians);
				Brimeto.Types.Globals.UnPack<TD64>(reader, out vaPrecisionInRadians);
				Brimeto.Types.Globals.UnPack<TD64>(reader, out edmPrecisionInMeter);
				Brimeto.Types.Globals.UnPack<TD64>(reader, out edmPrecisionInPpm);
				Parsed = Brimeto.Types.ParsedStatus.Success;
			}
			catch(Exception ) { Parsed = Brimeto.Types.ParsedStatus.Failure; throw; }
		}
	}
}
