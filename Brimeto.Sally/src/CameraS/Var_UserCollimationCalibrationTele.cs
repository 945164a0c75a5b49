/*
 * Carries the tele camera's user collimation correction as exchange variable 6956 on the camera
 * functions interface, in the two angles Ha and Va. An instance is built with zeros or from given
 * values and compared field by field. ToBinaryStream writes Ha then Va, and ParseBinaryStream
 * reads them back in the same order, updating the inherited Parsed status.
 */
using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Sally.CameraS
{
	/// <summary>
	/// User collimation calibration for tele camera
	/// </summary>
	[System.ComponentModel.Description(@"User collimation calibration for tele camera")]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Variable]
	public class Var_UserCollimationCalibrationTele : VariableType
	{
		/// <summary>
		/// Variablen ID
		/// </summary>
		public const ushort VariableId = (ushort)6956;

		private TD64 ha;
		[System.ComponentModel.Description(@"Collimation correction in [rad]")]
		public TD64 Ha
		{
			get { return ha; }
			set { ha = value; }
		}

		private TD64 va;
		[System.ComponentModel.Description(@"Collimation correction in [rad]")]
		public TD64 Va
		{
			get { return va; }
			set { va = value; }
		}

		public Var_UserCollimationCalibrationTele()
		{
			// Both angles start at 0.0, so serialization and comparison find objects in both
			// fields.
			this.ha = new TD64(0.0);
			this.va = new TD64(0.0);
		}

		public Var_UserCollimationCalibrationTele(TD64 ha, TD64 va)
		{
			this.ha = ha;
			this.va = va;
		}

		public override ushort Variable_Id
		{
			// Kept identical to the VariableId constant.
			get { return (ushort)6956; }
		}

		public override ushort Category
		{
			get { return (ushort)VariableCategories.Package8; }
		}

		public override byte Func_InterfaceId
		{
			get { return (byte)ExchangeInterfaces.CamFunctionsInterfaceIf; }
		}

		/// <summary>
		/// Returning 0 for every instance satisfies the rule that equal objects hash alike.
		/// </summary>
		public override int GetHashCode() { return 0; }
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			// Only an exact type match is compared by angle. Other types fall back to base.Equals.
			if (obj.GetType() == typeof(Var_UserCollimationCalibrationTele))
			{
				Var_UserCollimationCalibrationTele cast = (Var_UserCollimationCalibrationTele) obj;
				if (!ha.Equals(cast.ha)) return false;
				if (!va.Equals(cast.va)) return false;
				return true;
			}
			return base.Equals (obj);
		}

		public static bool operator==(Var_UserCollimationCalibrationTele a, Var_UserCollimationCalibrationTele b)
		{
			// The object casts prevent recursion into this operator. Both null is equal, and a
			// null left side is unequal to anything else.
			if (((object)a == null) && ((object)b == null)) return true;
			if ((object)a == null) return false;
			return a.Equals(b);
		}
		
		public static bool operator!=(Var_UserCollimationCalibrationTele a, Var_UserCollimationCalibrationTele b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The stream layout is Ha followed by Va, and the parser relies on it.
				ha.ToBinaryStream(writer);
				va.ToBinaryStream(writer);
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Reads Ha first, then Va, matching ToBinaryStream.
				Globals.UnPack<TD64> (reader, out ha);
				Globals.UnPack<TD64> (reader, out va);
				base.Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// Marks the variable Failed, then rethrows the original exception.
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
