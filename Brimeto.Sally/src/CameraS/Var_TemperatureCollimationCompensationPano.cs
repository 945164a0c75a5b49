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
	[Description("")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable()]
	public class Var_TemperatureCollimationCompensationPano : VariableType
	{
		/// <summary>
		/// Id 6976 picks this set. Category 1 and interface 27 are shared with the Meas and Over
		/// variants.
		/// </summary>
		public const ushort VariableId = 6976;
		/// <summary>
		/// Coefficients are indexed by exponent. [0.5, 0, 2] applied to an input of 3 gives 0.5 + 0
		/// * 3 + 2 * 9 = 18.5.
		/// </summary>
		private TArray<TD64> ha = null;
		private TArray<TD64> va = null;

		/// <summary>
		/// Empty arrays keep the fields non-null for Equals and serialisation.
		/// </summary>
		public Var_TemperatureCollimationCompensationPano()
		{
			ha = new TArray<TD64>();
			va = new TArray<TD64>();
		}

		/// <summary>
		/// Arguments are stored as given. A null array makes Equals and ToBinaryStream throw.
		/// </summary>
		public Var_TemperatureCollimationCompensationPano(
			TArray<TD64> ha,
			TArray<TD64> va
		)
		{
			this.ha = ha;
			this.va = va;
		}

		/// <summary>Temperature and collimation compensation of the horizontal angle values</summary>
		[Description("Polynomial coeffecients, the index coresponds to the exponent. [C0, C1, ... Cn]")]
		public TD64[] Ha { get { return ha; } set { ha = value; } }

		/// <summary>Temperature and collimation compensation of the vertical angle values</summary>
		[Description("Polynomial coeffecients, the index coresponds to the exponent. [C0, C1, ... Cn]")]
		public TD64[] Va { get { return va; } set { va = value; } }

		public override ushort Variable_Id { get { return VariableId; } }
		public override UInt16 Category { get { return 1; } }
		public override Byte Func_InterfaceId { get { return 27; } }
		/// <summary>
		/// A constant hash keeps every instance in one bucket, so it stays consistent with Equals
		/// whatever the coefficients are.
		/// </summary>
		public override int GetHashCode() { return 0; }
		public override bool Equals(System.Object obj) 
		{
			if (obj == null)
				return false;
			// Content comparison applies only to this exact type. Subclasses and other types use
			// base.Equals.
			if (obj.GetType() == typeof(Var_TemperatureCollimationCompensationPano))
			{
				Var_TemperatureCollimationCompensationPano inst = (Var_TemperatureCollimationCompensationPano)obj;
				if(!ha.Equals(inst.ha))    return false;
				if(!va.Equals(inst.va))    return false;
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(Var_TemperatureCollimationCompensationPano a, Var_TemperatureCollimationCompensationPano b) 
		{
			// If both are null, or both are same instance, return true
			if (ReferenceEquals(a,b))
				return true;
			// If one is null, but not both, return false
			if (((object)a == null) || ((object)b == null))
				return false; 
			return a.Equals(b);
		}

		public static bool operator !=(Var_TemperatureCollimationCompensationPano a, Var_TemperatureCollimationCompensationPano b)
		{
			return !(a == b);
		}

		#region CalrivoBinReaderWriter

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The wire layout is Ha then Va, mirrored by ParseBinaryStream below.
				ha.ToBinaryStream(writer);
				va.ToBinaryStream(writer);
			}
			catch (System.Exception /*e*/)
			{
				throw;
			}
		}

		/// <summary>
		/// count is unused. A failed read sets Parsed to Failure and rethrows.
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
