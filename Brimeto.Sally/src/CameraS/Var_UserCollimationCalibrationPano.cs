/*
 * Holds the panorama camera's collimation corrections Ha and Va, in radians, as device variable
 * 6959 with category 8 on interface 0x1B. ToBinaryStream writes Ha then Va through each value's
 * own writer, and ParseBinaryStream reads them back in that same order, so the two methods must
 * change together. Equality compares both values, and the == and != operators route through
 * Equals.
 */
using System;
using Brimeto.Types.Devices;

using System.ComponentModel;

namespace Brimeto.Sally.CameraS
{
	[Types.Variable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("User collimation calibration for panorama camera")]
	public class Var_UserCollimationCalibrationPano : Types.Devices.VariableType
	{
		/// <summary>
		/// The primary Id of the Variable.
		/// </summary>
		public const ushort VariableId = 6959;

		#region private Members

		private Types.TD64		ha;
		private Types.TD64		va;
		#endregion

		#region Constructors
		
		/// <summary>
		/// Starts both corrections at zero, so a new instance carries no correction until values
		/// are set or parsed.
		/// </summary>
		public Var_UserCollimationCalibrationPano()
		{
			ha			= new Brimeto.Types.TD64(0d);
			va			= new Brimeto.Types.TD64(0d);

		}
		
		/// <summary>
		/// Stores the given values as they are, with no range check.
		/// </summary>
		public Var_UserCollimationCalibrationPano(Brimeto.Types.TD64 ha, Brimeto.Types.TD64 va)
		{
			this.ha = ha;
			this.va = va;
		}
		#endregion

	
		#region Properties
		/// <summary>
		/// Collimation correction in [rad]
		/// </summary>

		[Description("Collimation correction in [rad]")]
		public Brimeto.Types.TD64 Ha
		{
			get { return ha; }
			set { ha = value; }
		}

		/// <summary>
		/// Collimation correction in [rad]
		/// </summary>

		[Description("Collimation correction in [rad]")]
		public Brimeto.Types.TD64 Va
		{
			get { return va; }
			set { va = value; }
		}


		/// <summary>
		/// Returns the  Id for This Variable.
		/// </summary>
		public override ushort Variable_Id
		{
			get { return VariableId; }
		}

		/// <summary>
		/// Returns the category for This Variable.
		/// </summary>
		public override ushort Category
		{
			get { return 8; }
		}
		/// <summary>
		/// Returns the Function ID / Interface ID this Variable is registered on.
		/// </summary>
		public override byte Func_InterfaceId
		{
			get { return 0x1B; }
		}	
		#endregion
        
		#region Equals and HashCode

        /// <summary>
        /// Every instance returns 0, which keeps hashing consistent with Equals whatever the field
        /// values are.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			// Fields are compared only on an exact type match; a derived type or any other object
			// falls through to base.Equals.
			if (obj.GetType() == typeof(Var_UserCollimationCalibrationPano))
			{
				Var_UserCollimationCalibrationPano o = (Var_UserCollimationCalibrationPano)obj;
				// Each field must be non-null here, because its own Equals is called on it.
				if (ha.Equals(o.ha) == false) return false;
				if (va.Equals(o.va) == false) return false;

				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(Var_UserCollimationCalibrationPano a, Var_UserCollimationCalibrationPano b)
		{
			// Two nulls are equal and a null left side never equals a non-null right side; a null
			// right side reaches Equals, which returns false.
			if (((object)a == null) && ((object)b == null)) return true;
			if ((object)a == null) return false;
			return a.Equals(b);
		}

		public static bool operator !=(Var_UserCollimationCalibrationPano a, Var_UserCollimationCalibrationPano b)
		{
			return !(a == b);
		}

		#endregion

		#region AvailableDataVariant operations

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				ha.ToBinaryStream(writer); // Collimation correction in [rad]
				va.ToBinaryStream(writer); // Collimation correction in [rad]
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Reads Ha before Va to mirror the write order in ToBinaryStream.
				Brimeto.Types.Globals.UnPack<Brimeto.Types.TD64>(reader, out ha);
				Brimeto.Types.Globals.UnPack<Brimeto.Types.TD64>(reader, out va);
				// Marked OK only after both values have been read.
				Parsed = Types.ParsedStatus.OK;
			}
			catch (Exception)
			{
				// Any failure while reading marks the variable as Error and rethrows the original
				// exception to the caller.
				Parsed = Types.ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}
}
