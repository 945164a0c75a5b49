using System;
using Brimeto.Types.Devices;

using System.ComponentModel;

namespace Brimeto.Sally.CameraS
{
    using Sally = global::Brimeto.Sally; // Sally.X names the interface Brimeto.Sally.X, not Brimeto.Sally.Sally.X
	/// <summary>
	/// Record with id 6962 holding one principal-distance temperature model as a
	/// CorrectionCoefficients value. The id, category and interface are fixed for the class, not
	/// taken from the data.
	/// </summary>
	[Types.Variable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Temperature compensation calibration values for principal distance")]
	public class Var_OverPrincipalDistanceTemperatureCompensation : Types.Devices.VariableType
	{
		/// <summary>
		/// The primary Id of the Variable.
		/// </summary>
		public const ushort VariableId = 6962;

		#region private Members

		private Sally.InstrumentManager.CorrectionCoefficients		principalDistance;
		#endregion

		#region Constructors
		
		/// <summary>
		/// Starts from a default-constructed coefficient set.
		/// </summary>
		public Var_OverPrincipalDistanceTemperatureCompensation()
		{
			principalDistance			= new Brimeto.Sally.InstrumentManager.CorrectionCoefficients();
		}
		
		public Var_OverPrincipalDistanceTemperatureCompensation(Brimeto.Sally.InstrumentManager.CorrectionCoefficients principalDistance)
		{
			this.principalDistance = principalDistance;
		}
		#endregion

	
		#region Properties
		/// <summary>
		/// A linear model describing how the principal distance changes with temperature for the measure camera
		/// </summary>

		[Description("A linear model describing how the principal distance changes with temperature for the measure camera")]
		public Brimeto.Sally.InstrumentManager.CorrectionCoefficients PrincipalDistance
		{
			get { return principalDistance; }
			set { principalDistance = value; }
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
			get { return 1; }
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
        /// A constant hash keeps equal records with equal hashes, even though the setter can
        /// replace the value.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			// The type must match exactly, so a derived type falls to base.Equals.
			if (obj.GetType() == typeof(Var_OverPrincipalDistanceTemperatureCompensation))
			{
				Var_OverPrincipalDistanceTemperatureCompensation o = (Var_OverPrincipalDistanceTemperatureCompensation)obj;
				if (principalDistance.Equals(o.principalDistance) == false) return false;

				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(Var_OverPrincipalDistanceTemperatureCompensation a, Var_OverPrincipalDistanceTemperatureCompensation b)
		{
			// Two nulls are equal, and a null left side never equals a non-null right side. A null
			// right side reaches Equals, which returns false.
			if (((object)a == null) && ((object)b == null)) return true;
			if ((object)a == null) return false;
			return a.Equals(b);
		}

		public static bool operator !=(Var_OverPrincipalDistanceTemperatureCompensation a, Var_OverPrincipalDistanceTemperatureCompensation b)
		{
			return !(a == b);
		}

		#endregion

		#region AvailableDataVariant operations

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The whole payload is this one value, so ParseBinaryStream must unpack the same
				// type.
				principalDistance.ToBinaryStream(writer); // A linear model describing how the principal distance changes with temperature for the measure camera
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
				Brimeto.Types.Globals.UnPack<Brimeto.Sally.InstrumentManager.CorrectionCoefficients>(reader, out principalDistance);
				// Marked OK only after the value has been fully unpacked.
				Parsed = Types.ParsedStatus.OK;
			}
			catch (Exception)
			{
				// Marks the record as failed, then passes the exception on to the caller.
				Parsed = Types.ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}
}
