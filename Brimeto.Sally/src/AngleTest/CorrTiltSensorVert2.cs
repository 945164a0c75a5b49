/*
 * Represents one unsigned 32-bit setup value as device variable 797 with interface id 12. The
 * value is the entire binary payload: ToBinaryStream writes it and ParseBinaryStream reads it with
 * Globals.UnPack. Two instances compare equal when both are exactly this class and hold equal
 * values.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.AngleTest
{
	// CorrTiltSensorVert2---------------------------------------------

	/// <summary>
	/// Correction for tilted sensor.
	/// </summary>
	[Variable]
	[Description("Correction for tilted sensor.")]
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class CorrTiltSensorVert2 : VariableType 
	{
		/// <summary>
		/// Value returned by Variable_Id; 794 to 796 belong to the other tilt-correction classes.
		/// </summary>
		public const ushort VariableId	= 797;

		private TU32	value;


		public CorrTiltSensorVert2(): base()		{
		    // Defaults to zero so serialization before any assignment still writes a defined
		    // value.
		    value		=	new TU32(0);
		}

		public CorrTiltSensorVert2(TU32 value): base()		{
			this.value	=	value;
		}


		// *************************************************
		// class Properties
		// *************************************************

		[Description("Correction for tilted sensor.")]
		public TU32 Value {
			get {return value;}
			set {this.value = value;}
		}


		// *************************************************
		// Virtual class Methods
		// *************************************************

		public override ushort Variable_Id
		{
			get{ return VariableId;}
		}

		public override ushort Category
		{
			get{ return (ushort)Brimeto.Types.Devices.VariableCategory.Setup;}
		}

		public override byte Func_InterfaceId
		{
			get{ return 12;}
		}

		/// <summary>
		/// Every instance hashes to 0, which agrees with the value-based Equals because equal
		/// objects always share the same hash.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		
		public override bool Equals(Object obj)
		{
			if (obj == null) {return false;}

			// Requires the exact runtime type; objects of other types, derived ones included, are
			// left to base.Equals.
			if (obj.GetType() == typeof(CorrTiltSensorVert2)) {
				CorrTiltSensorVert2 obj2 = (CorrTiltSensorVert2)obj;
				if (!value.Equals(obj2.value)) {return false;}
				return true;
			}
			return base.Equals (obj);
		}
		public static bool operator == (CorrTiltSensorVert2 a, CorrTiltSensorVert2 b) 
		{
			// A pair of nulls is equal and a lone null left side is not; a null right side is
			// rejected inside Equals.
			if ((object)a == null && (object)b == null) {return true;}
			if ((object)a == null) {return false;}
			return (a.Equals(b)); // invokes CorrTiltSensorVert2.Equals()
		}
		public static bool operator != (CorrTiltSensorVert2 a, CorrTiltSensorVert2 b) 
		{
			return !(a == b); // invokes CorrTiltSensorVert2 ==()
		}


		public override void ToBinaryStream(BinaryWriter writer)
		{
			try {
				value.ToBinaryStream(writer);
			}
			catch(Exception) {throw;} 
		}
		
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
		    try {
				Globals.UnPack(reader, out value);
				// Marked Partially only after UnPack succeeds; on an exception Parsed is set to No
				// before rethrowing.
				Parsed = ParsedStatus.Partially;
			}
			catch(Exception) {Parsed = ParsedStatus.No; throw;}
		}
	}
}
