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
	public class Var_TemperatureCollimationCompensationOver : VariableType
	{
		/// <summary>
		/// Id 6977 picks this set. Category 1 and interface 27 are shared with the Meas and Pano
		/// variants.
		/// </summary>
		public const ushort VariableId = 6977;
		/// <summary>
		/// Coefficients are indexed by exponent. [1, -0.1] applied to an input of 20 gives 1 - 0.1
		/// * 20 = -1.
		/// </summary>
		private TArray<TD64> ha = null;
		private TArray<TD64> va = null;

		/// <summary>
		/// Empty arrays give Equals and serialisation non-null fields from the start.
		/// </summary>
		public Var_TemperatureCollimationCompensationOver()
		{
			ha = new TArray<TD64>();
			va = new TArray<TD64>();
		}

		/// <summary>
		/// Arguments are stored as given. Passing null breaks Equals and ToBinaryStream.
		/// </summary>
		public Var_TemperatureCollimationCompensationOver(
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
		/// Same hash for every instance, so equal contents always hash alike even after mutation.
		/// </summary>
		public override int GetHashCode() { return 0; }
		public override bool Equals(System.Object obj) 
		{
			if (obj == null)
				return false;
			// Only an exact type match compares Ha and Va. Other objects go to base.Equals.
			if (obj.GetType() == typeof(Var_TemperatureCollimationCompensationOver))
			{
				Var_TemperatureCollimationCompensationOver inst = (Var_TemperatureCollimationCompensationOver)obj;
				if(!ha.Equals(inst.ha))    return false;
				if(!va.Equals(inst.va))    return false;
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(Var_TemperatureCollimationCompensationOver a, Var_TemperatureCollimationCompensationOver b) 
		{
			// If both are null, or both are same instance, return true
			if (ReferenceEquals(a,b))
				return true;
			// If one is null, but not both, return false
			if (((object)a == null) || ((object)b == null))
				return false; 
			return a.Equals(b);
		}

		public static bool operator !=(Var_TemperatureCollimationCompensationOver a, Var_TemperatureCollimationCompensationOver b)
		{
			return !(a == b);
		}

		#region CalrivoBinReaderWriter

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Ha is written first and Va second, the order ParseBinaryStream expects.
				ha.ToBinaryStream(writer);
				va.ToBinaryStream(writer);
			}
			catch (System.Exception /*e*/)
			{
				throw;
			}
		}

		/// <summary>
		/// count is ignored. Failures are recorded in Parsed and then rethrown.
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
