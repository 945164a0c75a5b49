/*
 * Carries the measure camera's user collimation correction as exchange variable 6957 on the camera
 * functions interface, as two angles, Ha and Va. An instance is built with both angles at zero or
 * from given values and compared field by field. ToBinaryStream writes Ha then Va, and
 * ParseBinaryStream reads them in that order and sets the inherited Parsed status.
 */
using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Sally.CameraS
{
	/// <summary>
	/// User collimation calibration for measure camera
	/// </summary>
	[System.ComponentModel.Description(@"User collimation calibration for measure camera")]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Variable]
	public class Var_UserCollimationCalibrationMeas : VariableType
	{
		/// <summary>
		/// Variablen ID
		/// </summary>
		public const ushort VariableId = (ushort)6957;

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

		public Var_UserCollimationCalibrationMeas()
		{
			// Both corrections default to 0.0, so a fresh instance holds objects in both fields
			// and applies no correction.
			this.ha = new TD64(0.0);
			this.va = new TD64(0.0);
		}

		public Var_UserCollimationCalibrationMeas(TD64 ha, TD64 va)
		{
			this.ha = ha;
			this.va = va;
		}

		public override ushort Variable_Id
		{
			// Must stay equal to the VariableId constant.
			get { return (ushort)6957; }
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
		/// A constant hash of 0 stays consistent with the field-wise Equals below.
		/// </summary>
		public override int GetHashCode() { return 0; }
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			// An exact type match is required. Subclasses and other types go to base.Equals.
			if (obj.GetType() == typeof(Var_UserCollimationCalibrationMeas))
			{
				Var_UserCollimationCalibrationMeas cast = (Var_UserCollimationCalibrationMeas) obj;
				if (!ha.Equals(cast.ha)) return false;
				if (!va.Equals(cast.va)) return false;
				return true;
			}
			return base.Equals (obj);
		}

		public static bool operator==(Var_UserCollimationCalibrationMeas a, Var_UserCollimationCalibrationMeas b)
		{
			// The object casts stop these null checks from recursing into this operator. Both null
			// gives true, and a null left side gives false.
			if (((object)a == null) && ((object)b == null)) return true;
			if ((object)a == null) return false;
			return a.Equals(b);
		}
		
		public static bool operator!=(Var_UserCollimationCalibrationMeas a, Var_UserCollimationCalibrationMeas b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// Ha is written before Va, and ParseBinaryStream depends on that order.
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
				// Reads in the written order: Ha first, then Va.
				Globals.UnPack<TD64> (reader, out ha);
				Globals.UnPack<TD64> (reader, out va);
				base.Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// Parsed is set to Failed first, then the exception is passed on unchanged.
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
