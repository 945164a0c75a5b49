/*
 * Holds red, green and blue signed offsets for the panorama automatic white balance as exchange
 * variable 6953 on the camera functions interface. The class is marked obsolete, so any use
 * produces a compiler warning. An instance is built with zero offsets or from given values and
 * compared channel by channel. ToBinaryStream writes the three channels in red, green, blue order,
 * and ParseBinaryStream reads them in that order and updates the inherited Parsed status.
 */
using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Sally.CameraS
{
	/// <summary>
	/// Korrektion des Auto-Weissabgleichs für Panorama.
	/// </summary>
	[System.Obsolete]
	[System.ComponentModel.Description(null)]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Variable]
	public class Var_WbOffsetPano : VariableType
	{
		/// <summary>
		/// Variablen ID
		/// </summary>
		public const ushort VariableId = (ushort)6953;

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

		public Var_WbOffsetPano()
		{
			// Zero offsets ensure each field holds an object before comparison or serialization.
			this.offsetRed = new TS32(0);
			this.offsetGreen = new TS32(0);
			this.offsetBlue = new TS32(0);
		}

		public Var_WbOffsetPano(TS32 offsetRed, TS32 offsetGreen, TS32 offsetBlue)
		{
			this.offsetRed = offsetRed;
			this.offsetGreen = offsetGreen;
			this.offsetBlue = offsetBlue;
		}

		public override ushort Variable_Id
		{
			// Kept equal to the VariableId constant.
			get { return (ushort)6953; }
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
		/// Every instance hashes to 0, so hashing cannot contradict Equals.
		/// </summary>
		public override int GetHashCode() { return 0; }
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			// Only exactly this type is compared channel by channel. Other types are left to
			// base.Equals.
			if (obj.GetType() == typeof(Var_WbOffsetPano))
			{
				Var_WbOffsetPano cast = (Var_WbOffsetPano) obj;
				if (!offsetRed.Equals(cast.offsetRed)) return false;
				if (!offsetGreen.Equals(cast.offsetGreen)) return false;
				if (!offsetBlue.Equals(cast.offsetBlue)) return false;
				return true;
			}
			return base.Equals (obj);
		}

		public static bool operator==(Var_WbOffsetPano a, Var_WbOffsetPano b)
		{
			// The object casts keep these checks from recursing. Two nulls are equal, and a null
			// left side is unequal to anything else.
			if (((object)a == null) && ((object)b == null)) return true;
			if ((object)a == null) return false;
			return a.Equals(b);
		}
		
		public static bool operator!=(Var_WbOffsetPano a, Var_WbOffsetPano b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// Fixes the layout as red, green, blue, which ParseBinaryStream assumes.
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
				// Reads the channels back in their written order.
				Globals.UnPack<TS32> (reader, out offsetRed);
				Globals.UnPack<TS32> (reader, out offsetGreen);
				Globals.UnPack<TS32> (reader, out offsetBlue);
				base.Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// Sets Failed, then rethrows the original exception unchanged.
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
