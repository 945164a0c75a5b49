/*
 * Holds red, green and blue signed offsets for the plumb automatic white balance as exchange
 * variable 6954 on the camera functions interface. The class is marked obsolete, so code using it
 * gets a compiler warning. An instance is built with zero offsets or from given values and
 * compared channel by channel. ToBinaryStream writes red, green, blue, and ParseBinaryStream reads
 * them in that order and sets the inherited Parsed status.
 */
using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Sally.CameraS
{
	/// <summary>
	/// Korrektion des Auto-Weissabgleichs für Plumb.
	/// </summary>
	[System.Obsolete]
	[System.ComponentModel.Description(null)]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Variable]
	public class Var_WbOffsetPlum : VariableType
	{
		/// <summary>
		/// Variablen ID
		/// </summary>
		public const ushort VariableId = (ushort)6954;

		private TS32 offsetRed;
		[System.ComponentModel.Description(null)]
		public TS32 OffsetRed
		{
			get { return offsetRed; }
			set { offsetRed = value; }
		}

		private TS32 offsetGreen;
		[System.ComponentModel.Description(null)]
		public TS32 OffsetGreen
		{
			get { return offsetGreen; }
			set { offsetGreen = value; }
		}

		private TS32 offsetBlue;
		[System.ComponentModel.Description(null)]
		public TS32 OffsetBlue
		{
			get { return offsetBlue; }
			set { offsetBlue = value; }
		}

		public Var_WbOffsetPlum()
		{
			// With all three channels at 0, no field is empty when the object is compared or
			// written.
			this.offsetRed = new TS32(0);
			this.offsetGreen = new TS32(0);
			this.offsetBlue = new TS32(0);
		}

		public Var_WbOffsetPlum(TS32 offsetRed, TS32 offsetGreen, TS32 offsetBlue)
		{
			this.offsetRed = offsetRed;
			this.offsetGreen = offsetGreen;
			this.offsetBlue = offsetBlue;
		}

		public override ushort Variable_Id
		{
			// Must match the VariableId constant.
			get { return (ushort)6954; }
		}

		public override ushort Category
		{
			get { return (ushort)1; }
		}

		public override byte Func_InterfaceId
		{
			get { return (byte)ExchangeInterfaces.CamFunctionsInterfaceIf; }
		}

		/// <summary>
		/// A hash of 0 for every instance keeps hashing consistent with Equals.
		/// </summary>
		public override int GetHashCode() { return 0; }
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			// Exact type match only. Derived and unrelated types fall back to base.Equals.
			if (obj.GetType() == typeof(Var_WbOffsetPlum))
			{
				Var_WbOffsetPlum cast = (Var_WbOffsetPlum) obj;
				if (!offsetRed.Equals(cast.offsetRed)) return false;
				if (!offsetGreen.Equals(cast.offsetGreen)) return false;
				if (!offsetBlue.Equals(cast.offsetBlue)) return false;
				return true;
			}
			return base.Equals (obj);
		}

		public static bool operator==(Var_WbOffsetPlum a, Var_WbOffsetPlum b)
		{
			// Comparing as object avoids re-entering this operator. Null equals null, and a null
			// left side does not equal a non-null object.
			if (((object)a == null) && ((object)b == null)) return true;
			if ((object)a == null) return false;
			return a.Equals(b);
		}
		
		public static bool operator!=(Var_WbOffsetPlum a, Var_WbOffsetPlum b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// Red, green and blue are written in that order, and the parser expects that
				// order.
				offsetRed.ToBinaryStream(writer);
				offsetGreen.ToBinaryStream(writer);
				offsetBlue.ToBinaryStream(writer);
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
				// Mirrors the write order, so the channels land in the right fields.
				Globals.UnPack<TS32> (reader, out offsetRed);
				Globals.UnPack<TS32> (reader, out offsetGreen);
				Globals.UnPack<TS32> (reader, out offsetBlue);
				base.Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// Leaves Parsed as Failed for callers that catch the rethrown exception.
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
