/*
 * Holds the principal-distance compensation coefficients for the tele camera's focus motor
 * position as one exchange variable, number 6955, sent over the camera functions interface. An
 * instance is built empty or from a given coefficient set and compared field by field.
 * ToBinaryStream writes the coefficients and ParseBinaryStream reads them back in the same layout,
 * recording the outcome in the inherited Parsed status.
 */
using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Sally.CameraS
{
	/// <summary>
	/// Compensation models for focus motor position, compensate principal distance for lens position
	/// </summary>
	[System.ComponentModel.Description(@"Compensation models for focus motor position, compensate principal distance for lens position")]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Variable]
	public class Var_CompensationFocusMotorPositionTele : VariableType
	{
		/// <summary>
		/// Variablen ID
		/// </summary>
		public const ushort VariableId = (ushort)6955;

		private HyperbolicCoefficients principalDistance;
		[System.ComponentModel.Description(@"A linear model describing how the principal distance changes with the focus distance for the tele camera")]
		public HyperbolicCoefficients PrincipalDistance
		{
			get { return principalDistance; }
			set { principalDistance = value; }
		}

		public Var_CompensationFocusMotorPositionTele()
		{
			// Starts from a new coefficient set, so the field holds an object before any
			// comparison or serialization.
			this.principalDistance = new HyperbolicCoefficients();
		}

		public Var_CompensationFocusMotorPositionTele(HyperbolicCoefficients principalDistance)
		{
			this.principalDistance = principalDistance;
		}

		public override ushort Variable_Id
		{
			// Returns the same number as the VariableId constant, so the two must be changed
			// together.
			get { return (ushort)6955; }
		}

		public override ushort Category
		{
			get { return (ushort)2; }
		}

		public override byte Func_InterfaceId
		{
			get { return (byte)ExchangeInterfaces.CamFunctionsInterfaceIf; }
		}

		/// <summary>
		/// Every instance hashes to 0, which keeps hashing consistent with Equals whatever the
		/// coefficients hold.
		/// </summary>
		public override int GetHashCode() { return 0; }
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			// Only an object of exactly this type is compared by its coefficients. A derived or
			// unrelated type falls through to the base comparison.
			if (obj.GetType() == typeof(Var_CompensationFocusMotorPositionTele))
			{
				Var_CompensationFocusMotorPositionTele cast = (Var_CompensationFocusMotorPositionTele) obj;
				if (!principalDistance.Equals(cast.principalDistance)) return false;
				return true;
			}
			return base.Equals (obj);
		}

		public static bool operator==(Var_CompensationFocusMotorPositionTele a, Var_CompensationFocusMotorPositionTele b)
		{
			// Casting to object keeps these null tests from calling this operator again. Two nulls
			// are equal, and a null left side against a non-null right side is not.
			if (((object)a == null) && ((object)b == null)) return true;
			if ((object)a == null) return false;
			return a.Equals(b);
		}
		
		public static bool operator!=(Var_CompensationFocusMotorPositionTele a, Var_CompensationFocusMotorPositionTele b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The coefficients are the whole payload, so this write defines the layout
				// ParseBinaryStream reads.
				principalDistance.ToBinaryStream(writer);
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
				// Parsed becomes OK only after this read returns without throwing.
				Globals.UnPack<HyperbolicCoefficients> (reader, out principalDistance);
				base.Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// Records the failure before rethrowing, so a caller that catches the exception
				// can still see that the parse did not complete.
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
