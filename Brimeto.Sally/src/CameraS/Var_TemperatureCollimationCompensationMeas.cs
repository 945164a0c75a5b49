using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CameraS
{
	#region TypeConverter
	#endregion Type Converter

	#region UITypeEditor
	#endregion UITypeEditor

	/// <summary>Temperature and collimation compensation of the spherical angle values, it is measured by using the VGA/WFOV camera in the GEOCOM environment (NVM Meas system).</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable()]
	[Description("")]
	public class Var_TemperatureCollimationCompensationMeas : VariableType
	{
		/// <summary>
		/// Selects this coefficient set on interface 27. The Pano and Over variants share category
		/// 1 and differ only in this id (6975, 6976, 6977).
		/// </summary>
		public const UInt16 VariableId = 6975;
		/// <summary>
		/// Coefficients are indexed by exponent. [1e-5, 2e-6] applied to an input of 10 gives 1e-5
		/// + 2e-6 * 10 = 3e-5.
		/// </summary>
		private TArray<TD64> ha = null;
		private TArray<TD64> va = null;

		/// <summary>
		/// Starts with empty arrays, so Equals and ToBinaryStream have non-null fields to work on.
		/// </summary>
		public Var_TemperatureCollimationCompensationMeas()
		{
			ha = new TArray<TD64>(); 
			va = new TArray<TD64>(); 
		}

		/// <summary>
		/// Arguments are stored as given. A null here makes Equals and ToBinaryStream throw.
		/// </summary>
		public Var_TemperatureCollimationCompensationMeas(
			TArray<TD64> ha,
			TArray<TD64> va
		)
		{
			this.ha = ha;
			this.va = va;
		}

		/// <summary>Temperature and collimation compensation of the horizontal angle values</summary>
		[System.ComponentModel.Description("Polynomial coeffecients, the index coresponds to the exponent. [C0, C1, ... Cn]")]
		public TD64[] Ha { get { return ha; } set { ha = value; } }

		/// <summary>Temperature and collimation compensation of the vertical angle values</summary>
		[System.ComponentModel.Description("Polynomial coeffecients, the index coresponds to the exponent. [C0, C1, ... Cn]")]
		public TD64[] Va { get { return va; } set { va = value; } }

		public override ushort Variable_Id { get { return VariableId; } }
		public override UInt16 Category { get { return 1; } }
		public override Byte Func_InterfaceId { get { return 27; } }
		/// <summary>
		/// Every instance gets the same hash, so hashing never disagrees with the content-based
		/// Equals, even after the arrays are replaced.
		/// </summary>
		public override int GetHashCode() { return 0; }
		public override bool Equals(System.Object obj) 
		{
			if (obj == null)
				return false;
			// Only the exact type compares by content. Anything else falls back to the base
			// comparison.
			if (obj.GetType() == typeof(Var_TemperatureCollimationCompensationMeas))
			{
				Var_TemperatureCollimationCompensationMeas inst = (Var_TemperatureCollimationCompensationMeas)obj;
				if(!ha.Equals(inst.ha))    return false;
				if(!va.Equals(inst.va))    return false;
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(Var_TemperatureCollimationCompensationMeas a, Var_TemperatureCollimationCompensationMeas b) 
		{
			// If both are null, or both are same instance, return true
			if (ReferenceEquals(a,b))
				return true;
			// If one is null, but not both, return false
			if (((object)a == null) || ((object)b == null))
				return false; 
			return a.Equals(b);
		}

		public static bool operator !=(Var_TemperatureCollimationCompensationMeas a, Var_TemperatureCollimationCompensationMeas b)
		{
			return !(a == b);
		}

		#region CalrivoBinReaderWriter

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Ha goes before Va, and ParseBinaryStream reads in the same order, so both must
				// change together.
				ha.ToBinaryStream(writer);
				va.ToBinaryStream(writer);
			}
			catch (System.Exception /*e*/)
			{
				throw;
			}
		}

		/// <summary>
		/// count is not consulted. On any error Parsed becomes Failure and the exception is
		/// rethrown.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TArray<TD64>>(reader, out ha);
				Globals.UnPack<TArray<TD64>>(reader, out va);
				this.Parsed = ParsedStatus.Success;
			}
			catch (System.Exception /*e*/)
			{
				this.Parsed = ParsedStatus.Failure;
				throw;
			}
		}

		#endregion

	
	} // End VariableType

} // End namespace
