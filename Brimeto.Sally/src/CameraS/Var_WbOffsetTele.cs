/*
 * Holds red, green and blue signed offsets for the tele automatic white balance as exchange
 * variable 6951 on the camera functions interface. The class is marked obsolete, so any use raises
 * a compiler warning. An instance is built with zero offsets or from given values and compared
 * channel by channel. ToBinaryStream writes red, green and blue in that order, and
 * ParseBinaryStream reads them back the same way and sets the inherited Parsed status.
 */
using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Sally.CameraS
{
	/// <summary>
	/// Korrektion des Auto-Weissabgleichs für Teleaufnahmen.
	/// </summary>
	[System.Obsolete]
	[System.ComponentModel.Description(null)]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Variable]
	public class Var_WbOffsetTele : VariableType
	{
		/// <summary>
		/// Variablen ID
		/// </summary>
		public const ushort VariableId = (ushort)6951;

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

		public Var_WbOffsetTele()
		{
			// Zero defaults mean every field holds an object before comparison or serialization.
			this.offsetRed = new TS32(0);
			this.offsetGreen = new TS32(0);
			this.offsetBlue = new TS32(0);
		}

		public Var_WbOffsetTele(TS32 offsetRed, TS32 offsetGreen, TS32 offsetBlue)
		{
			this.offsetRed = offsetRed;
			this.offsetGreen = offsetGreen;
			this.offsetBlue = offsetBlue;
		}

		public override ushort Variable_Id
		{
			// Has to stay equal to the VariableId constant.
			get { return (ushort)6951; }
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
		/// Returning 0 for all instances means equal objects always hash alike.
		/// </summary>
		public override int GetHashCode() { return 0; }
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			// Only exactly this type is compared channel by channel. Anything else goes to
			// base.Equals.
			if (obj.GetType() == typeof(Var_WbOffsetTele))
			{
				Var_WbOffsetTele cast = (Var_WbOffsetTele) obj;
				if (!offsetRed.Equals(cast.offsetRed)) return false;
				if (!offsetGreen.Equals(cast.offsetGreen)) return false;
				if (!offsetBlue.Equals(cast.offsetBlue)) return false;
				return true;
			}
			return base.Equals (obj);
		}

		public static bool operator==(Var_WbOffsetTele a, Var_WbOffsetTele b)
		{
			// The object casts stop recursion into this operator. Both null is equal, and a null
			// left side is unequal to a non-null right side.
			if (((object)a == null) && ((object)b == null)) return true;
			if ((object)a == null) return false;
			return a.Equals(b);
		}
		
		public static bool operator!=(Var_WbOffsetTele a, Var_WbOffsetTele b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The red, green, blue write order defines the stream layout ParseBinaryStream
				// reads.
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
				// Reads the channels in the written order. Changing either side alone would mix up
				// the channels.
				Globals.UnPack<TS32> (reader, out offsetRed);
				Globals.UnPack<TS32> (reader, out offsetGreen);
				Globals.UnPack<TS32> (reader, out offsetBlue);
				base.Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// Records Failed before rethrowing, so the status shows the parse did not
				// complete.
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
