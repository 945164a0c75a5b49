/*
 * Carries the overview camera's user collimation correction as exchange variable 6958 on the
 * camera functions interface, as the two angles Ha and Va. An instance is built with zero angles
 * or from given values and compared field by field. ToBinaryStream writes Ha then Va, and
 * ParseBinaryStream reads them back in that order and sets the inherited Parsed status.
 */
using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Sally.CameraS
{
	/// <summary>
	/// User collimation calibration for overview camera
	/// </summary>
	[System.ComponentModel.Description(@"User collimation calibration for overview camera")]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Variable]
	public class Var_UserCollimationCalibrationOver : VariableType
	{
		/// <summary>
		/// Variablen ID
		/// </summary>
		public const ushort VariableId = (ushort)6958;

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

		public Var_UserCollimationCalibrationOver()
		{
			// Zero defaults mean a fresh instance holds objects in both fields and represents no
			// correction.
			this.ha = new TD64(0.0);
			this.va = new TD64(0.0);
		}

		public Var_UserCollimationCalibrationOver(TD64 ha, TD64 va)
		{
			this.ha = ha;
			this.va = va;
		}

		public override ushort Variable_Id
		{
			// Has to match the VariableId constant declared above.
			get { return (ushort)6958; }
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
		/// All instances hash to 0, which can never contradict the field-wise Equals.
		/// </summary>
		public override int GetHashCode() { return 0; }
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			// Field comparison applies only to exactly this type. Anything else is left to
			// base.Equals.
			if (obj.GetType() == typeof(Var_UserCollimationCalibrationOver))
			{
				Var_UserCollimationCalibrationOver cast = (Var_UserCollimationCalibrationOver) obj;
				if (!ha.Equals(cast.ha)) return false;
				if (!va.Equals(cast.va)) return false;
				return true;
			}
			return base.Equals (obj);
		}

		public static bool operator==(Var_UserCollimationCalibrationOver a, Var_UserCollimationCalibrationOver b)
		{
			// Comparing through object avoids re-entering this operator. Null equals null, and a
			// null left side never equals a non-null one.
			if (((object)a == null) && ((object)b == null)) return true;
			if ((object)a == null) return false;
			return a.Equals(b);
		}
		
		public static bool operator!=(Var_UserCollimationCalibrationOver a, Var_UserCollimationCalibrationOver b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The order is Ha, then Va, and ParseBinaryStream has to read in the same order.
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
				// Mirrors the write order, so swapping these lines would swap the two angles.
				Globals.UnPack<TD64> (reader, out ha);
				Globals.UnPack<TD64> (reader, out va);
				base.Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// The failure is recorded before the exception is rethrown, so callers that catch
				// it can check Parsed.
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
