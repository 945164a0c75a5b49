/*
 * Holds red, green and blue signed offsets for the measure camera's automatic white balance as
 * exchange variable 6952 on the camera functions interface. The class is marked obsolete, so code
 * that uses it gets a compiler warning. An instance is built with zero offsets or from given
 * values and compared channel by channel. ToBinaryStream writes red, green and blue in that order,
 * and ParseBinaryStream reads them in the same order and sets the inherited Parsed status.
 */
using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Sally.CameraS
{
	/// <summary>
	/// Korrektion des Auto-Weissabgleichs für die Messkamera.
	/// </summary>
	[System.Obsolete]
	[System.ComponentModel.Description(null)]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Variable]
	public class Var_WbOffsetMeas : VariableType
	{
		/// <summary>
		/// Variablen ID
		/// </summary>
		public const ushort VariableId = (ushort)6952;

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

		public Var_WbOffsetMeas()
		{
			// All three offsets start at 0, so every field holds an object before comparison or
			// serialization.
			this.offsetRed = new TS32(0);
			this.offsetGreen = new TS32(0);
			this.offsetBlue = new TS32(0);
		}

		public Var_WbOffsetMeas(TS32 offsetRed, TS32 offsetGreen, TS32 offsetBlue)
		{
			this.offsetRed = offsetRed;
			this.offsetGreen = offsetGreen;
			this.offsetBlue = offsetBlue;
		}

		public override ushort Variable_Id
		{
			// Must equal the VariableId constant.
			get { return (ushort)6952; }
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
		/// The constant hash of 0 agrees with Equals for any offsets.
		/// </summary>
		public override int GetHashCode() { return 0; }
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			// Channel comparison applies only to exactly this type. Other types go to base.Equals,
			// and the channels are checked red, green, blue, stopping at the first difference.
			if (obj.GetType() == typeof(Var_WbOffsetMeas))
			{
				Var_WbOffsetMeas cast = (Var_WbOffsetMeas) obj;
				if (!offsetRed.Equals(cast.offsetRed)) return false;
				if (!offsetGreen.Equals(cast.offsetGreen)) return false;
				if (!offsetBlue.Equals(cast.offsetBlue)) return false;
				return true;
			}
			return base.Equals (obj);
		}

		public static bool operator==(Var_WbOffsetMeas a, Var_WbOffsetMeas b)
		{
			// Casting to object avoids calling this operator recursively. Null equals only null.
			if (((object)a == null) && ((object)b == null)) return true;
			if ((object)a == null) return false;
			return a.Equals(b);
		}
		
		public static bool operator!=(Var_WbOffsetMeas a, Var_WbOffsetMeas b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The write order is red, green, blue, and ParseBinaryStream reads in the same
				// sequence.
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
				// Reads the channels in the order they were written. Reordering these lines would
				// swap colour channels.
				Globals.UnPack<TS32> (reader, out offsetRed);
				Globals.UnPack<TS32> (reader, out offsetGreen);
				Globals.UnPack<TS32> (reader, out offsetBlue);
				base.Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// Records the failure before rethrowing, so a caller can tell an incomplete parse
				// from a successful one.
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
