/*
 * Holds two lists of TD64 polynomial coefficients, ha and va, as the variable with id 6974, and
 * converts them to and from a binary stream. Ha is always handled before va when serializing and
 * parsing. Equality requires both lists to match.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;


namespace Brimeto.Sally.CameraS
{
	/// <summary>
	/// Only stores and transports the coefficients; nothing here evaluates the polynomials.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	[Description("")]

	public class Var_TemperatureCollimationCompensationTele : VariableType
	{
		#region Fields
		public const ushort VariableId = 6974;
		/// <summary>
		/// Each list is ordered by exponent, so [2, 0.5, 0.01] would read as 2 + 0.5·x + 0.01·x².
		/// </summary>
		TArray<TD64> ha, va;
		#endregion
		#region Constructors
		public Var_TemperatureCollimationCompensationTele()
		{
			ha = new Brimeto.Types.TArray<Brimeto.Types.TD64>();
			va = new Brimeto.Types.TArray<Brimeto.Types.TD64>();
		}
		/// <summary>
		/// Keeps references to the given lists rather than copying them, so later changes through
		/// the caller's TArray are seen here.
		/// </summary>
		public Var_TemperatureCollimationCompensationTele(TArray<TD64> ha, TArray<TD64> va)
		{
			this.ha = ha;
			this.va = va;
		}
		#endregion
		#region Public Members
		[Description("Polynomial coeffecients, the index coresponds to the exponent. [C0, C1, ... Cn]")]
		public TD64[] Ha { get { return ha; } set { ha = value; } }
		[Description("Polynomial coeffecients, the index coresponds to the exponent. [C0, C1, ... Cn]")]
		public TD64[] Va { get { return va; } set { va = value; } }
		#endregion
		#region Overridable Methods
		public override ushort Variable_Id { get { return VariableId; } }
		public override ushort Category { get { return 0x01; } }
		public override byte Func_InterfaceId { get { return 0x1b; } }
		public override int GetHashCode()
		{
			return 0;
		}
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (obj.GetType() == typeof(Var_TemperatureCollimationCompensationTele))
			{
				Var_TemperatureCollimationCompensationTele var = (Var_TemperatureCollimationCompensationTele)obj;

				// Ha is compared first, and a mismatch returns false before va is looked at; list
				// equality itself comes from TArray.
				if (!this.ha.Equals(var.ha))
					return false;

				if (!this.va.Equals(var.va))
					return false;

				return true;
			}

			return base.Equals(obj);
		}
		public static bool operator ==(Var_TemperatureCollimationCompensationTele a, Var_TemperatureCollimationCompensationTele b)
		{
			if ((object)a == null && (object)b == null)
				return true;
			if ((object)a == null && (object)b != null)
				return false;

			return a.Equals(b);
		}
		public static bool operator !=(Var_TemperatureCollimationCompensationTele a, Var_TemperatureCollimationCompensationTele b)
		{
			return !(a == b);
		}
		/// ToBinaryStrearm
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The write order, ha then va, must match the read order in ParseBinaryStream.
				ha.ToBinaryStream(writer);
				va.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// ParseBinaryStream
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// If reading va throws, ha already holds the newly parsed list while Parsed is set
				// to FAILED.
				Globals.UnPack(reader, out ha);
				Globals.UnPack(reader, out va);
				Parsed = ParsedStatus.COMPLETE;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
		#endregion
	}
}
