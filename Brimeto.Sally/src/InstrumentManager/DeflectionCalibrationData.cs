using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>Deflection angles for 7 different facets of a DR-prism</summary> 
	[TypeConverterAttribute(typeof(ExpandableObjectConverter)), DataAttribute]
    public class DeflectionCalibrationData : DeviceValueType
	{
        /// <summary>Type ID for DeflectionCalibrationData</summary>
		public const ushort TypeId = 3595;
		/// <summary>
		/// The three arrays are stored and written separately. Their lengths are not checked here,
		/// neither against each other nor against the seven facets named above.
		/// </summary>
		private TArray<TD64> facetAngles;
		private TArray<TD64> deflectionAlong;
		private TArray<TD64> deflectionAcross;
		/// <summary>Default constructor</summary>
        public DeflectionCalibrationData()
		{
			facetAngles = new TArray<TD64>();
			deflectionAlong = new TArray<TD64>();
			deflectionAcross = new TArray<TD64>();
		}
		/// <summary>Constructor allowing for initialization of parameters</summary>
		public DeflectionCalibrationData(TArray<TD64> facetAngles, TArray<TD64> deflectionAlong, TArray<TD64> deflectionAcross )
		{
			// Arrays are taken as given. A null one makes Equals and ToBinaryStream throw when
			// they reach that field.
			this.facetAngles = facetAngles;
			this.deflectionAlong = deflectionAlong;
			this.deflectionAcross = deflectionAcross;
		}
		/// <summary>The angles of the facet at which the measurements were done. Range is [-pi/8, 
		/// pi/8] [rad].</summary> 
        [Description("The angles of the facet at which the measurements were done. Range is [-pi/8, pi/8] [rad].")]
		public TD64[] FacetAngles
		{
			// The stated range, pi/8 either side, is about 0.3927 rad or 22.5 degrees. Values are
			// not clamped or checked here.
			get { return (TD64[])facetAngles; }
			set { facetAngles = (TArray<TD64>)value; }
		}
		/// <summary>Deflection angles in the direction along the prism [rad]</summary> 
        [Description("Deflection angles in the direction along the prism [rad]")]
		public TD64[] DeflectionAlong
		{
			get { return (TD64[])deflectionAlong; }
			set { deflectionAlong = (TArray<TD64>)value; }
		}
		/// <summary>Deflection angles in the direction along the prism [rad]</summary> 
        [Description("Deflection angles in the direction along the prism [rad]")]
		public TD64[] DeflectionAcross
		{
			get { return (TD64[])deflectionAcross; }
			set { deflectionAcross = (TArray<TD64>)value; }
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
			// Every instance hashes to the same value, which keeps the hash consistent with Equals
			// whatever the arrays contain.
			return 0;
		}
		/// <summary>Checks whether this object is semantically equal to the parameter 
		/// object</summary> 
		/// <param name ="obj">The object to compare with</param> 
		/// <returns>True if obj is this type and all fields has the same value as this object, 
		/// otherwise false</returns> 
		public override Boolean Equals(object obj)
		{
			DeflectionCalibrationData value;
			if (obj == null)
				return false;
			if (obj.GetType() == typeof(DeflectionCalibrationData))
			{
				value = ((DeflectionCalibrationData)(obj));
				// Arrays are compared through TArray.Equals in field order, and the first mismatch
				// returns false.
				if (!(facetAngles.Equals(value.facetAngles)))
					return false;
				if (!(deflectionAlong.Equals(value.deflectionAlong)))
					return false;
				if (!(deflectionAcross.Equals(value.deflectionAcross)))
					return false;
				return true;
			}

			return base.Equals(obj);
		}
		/// <summary>Checks whether two objects are semantically equal</summary> 
		/// <param name ="a">First object to compare</param> 
		/// <param name ="b">Second object to compare</param> 
		/// <returns>True if the two objects are semantically equal.</returns> 
		public static Boolean operator ==(DeflectionCalibrationData a, DeflectionCalibrationData b)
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
		public static Boolean operator !=(DeflectionCalibrationData a, DeflectionCalibrationData b)
		{
			return !(a == b);
		}
		///<summary>Serializes the struct to a binary stream</summary>
		///<param name="writer">The stream to which the struct is serialized</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Order is facet angles, along, across. All three are TArray<TD64>, so swapping
				// two on one side parses cleanly but exchanges their contents.
				this.facetAngles.ToBinaryStream(writer);
				this.deflectionAlong.ToBinaryStream(writer);
				this.deflectionAcross.ToBinaryStream(writer);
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
				// Must read in the same order as ToBinaryStream. If a later array fails, earlier
				// ones keep their newly read contents and Parsed is Failure.
				Brimeto.Types.Globals.UnPack<TArray<TD64>>(reader, out facetAngles);
				Brimeto.Types.Globals.UnPack<TArray<TD64>>(reader, out deflectionAlong);
				Brimeto.Types.Globals.UnPack<TArray<TD64>>(reader, out deflectionAcross);
				Parsed = Brimeto.Types.ParsedStatus.Success;
			}
			catch(Exception ) { Parsed = Brimeto.Types.ParsedStatus.Failure; throw; }
		}
	}
}
