/*
 * Holds six signed 32-bit values as device variable 0x1514, arranged as three pairs, scan, prism
 * and dr, each with a RefPeak and a BaPower value. ToBinaryStream writes the pairs in that order,
 * RefPeak before BaPower within each pair. ParseBinaryStream reads them back in the same order and
 * sets Parsed to Ok or Error. Equals compares all six fields by value, and the == and != operators
 * rely on it.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core;
using System.IO;

namespace Brimeto.Sally.EdmTest
{
	/// <summary/>
	[VariableAttribute]
	[System.ComponentModel.Description("xxxBaPower sets wanted power in sender boost amplifier for given measure mode.\nxxxRefPeak is expected peak amplitude value for reference pulse (excluding DC offset) with given boost power.")]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class MeasModeOutputPower : VariableType
	{
		public const ushort VariableId = 0x1514;
		
		/// <summary>
		/// The binary methods handle the fields in this declared order, so a new field has to be
		/// placed at matching positions in both.
		/// </summary>
		private TS32 scanRefPeak;
		
		private TS32 scanBaPower;
		
		private TS32 prismRefPeak;
		
		private TS32 prismBaPower;
		
		private TS32 drRefPeak;
		
		private TS32 drBaPower;
		/// <summary/>
		public MeasModeOutputPower()
		{
			// Every field starts as a new TS32, because Equals and ToBinaryStream call into each
			// field and would fail on a null one.
			scanRefPeak = new TS32();

			scanBaPower = new TS32();

			prismRefPeak = new TS32();

			prismBaPower = new TS32();

			drRefPeak = new TS32();

			drBaPower = new TS32();

		}

		/// <summary/>
		public MeasModeOutputPower(TS32 scanRefPeak, TS32 scanBaPower, TS32 prismRefPeak, TS32 prismBaPower, TS32 drRefPeak, TS32 drBaPower)
		{
			// The arguments are not checked; each must be non-null for Equals and ToBinaryStream
			// to work.
			this.scanRefPeak = scanRefPeak;

			this.scanBaPower = scanBaPower;

			this.prismRefPeak = prismRefPeak;

			this.prismBaPower = prismBaPower;

			this.drRefPeak = drRefPeak;

			this.drBaPower = drBaPower;

		}
		
		[System.ComponentModel.Description(null)]
		public TS32 ScanRefPeak
		{
			get
			{
				return scanRefPeak;

			}

			set
			{
				scanRefPeak = value;
			}
		}

		[System.ComponentModel.Description(null)]
		public TS32 ScanBaPower
		{
			get
			{
				return scanBaPower;

			}

			set
			{
				scanBaPower = value;
			}
		}

		[System.ComponentModel.Description(null)]
		public TS32 PrismRefPeak
		{
			get
			{
				return prismRefPeak;

			}

			set
			{
				prismRefPeak = value;
			}
		}

		[System.ComponentModel.Description(null)]
		public TS32 PrismBaPower
		{
			get
			{
				return prismBaPower;

			}

			set
			{
				prismBaPower = value;
			}
		}

		[System.ComponentModel.Description(null)]
		public TS32 DrRefPeak
		{
			get
			{
				return drRefPeak;

			}

			set
			{
				drRefPeak = value;
			}
		}

		[System.ComponentModel.Description(null)]
		public TS32 DrBaPower
		{
			get
			{
				return drBaPower;

			}

			set
			{
				drBaPower = value;
			}
		}

		public override ushort Variable_Id
		{
			get
			{
				return VariableId;

			}
		}

		public override ushort Category
		{
			get
			{
				return 1;				
			}
		}
		
		public override byte Func_InterfaceId
		{
			get
			{
				return 21;				
			}
		}
		
		/// <summary>
		/// A constant hash means equal instances always share one, even as setters change the
		/// fields.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			// This is an exact type match; subclasses and other types fall through to base.Equals.
			if (obj.GetType() == typeof(MeasModeOutputPower))
			{
				MeasModeOutputPower temp = (MeasModeOutputPower)obj;

				// Returns false at the first field that differs, checking in declaration order.
				if (!this.scanRefPeak.Equals(temp.scanRefPeak))
					return false;

				if (!this.scanBaPower.Equals(temp.scanBaPower))
					return false;

				if (!this.prismRefPeak.Equals(temp.prismRefPeak))
					return false;

				if (!this.prismBaPower.Equals(temp.prismBaPower))
					return false;

				if (!this.drRefPeak.Equals(temp.drRefPeak))
					return false;

				if (!this.drBaPower.Equals(temp.drBaPower))
					return false;

				return true;
			}
			else
				return base.Equals(obj);
		}

		public static bool operator==(MeasModeOutputPower a, MeasModeOutputPower b)
		{
			// The casts to object make these plain reference checks rather than calls back into
			// this operator; both null counts as equal.
			if ((object)a == null && (object)b == null)
				return true;
			
			if ((object)a == null)
				return false;
			
			return a.Equals(b);
		}
		
		public static bool operator!=(MeasModeOutputPower a, MeasModeOutputPower b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{

				// This order defines the byte layout and must mirror ParseBinaryStream; swapping
				// two writes would put each value into the other's field when read back.
				this.scanRefPeak.ToBinaryStream(writer);

				this.scanBaPower.ToBinaryStream(writer);

				this.prismRefPeak.ToBinaryStream(writer);

				this.prismBaPower.ToBinaryStream(writer);

				this.drRefPeak.ToBinaryStream(writer);

				this.drBaPower.ToBinaryStream(writer);

			}
			catch (Exception)
			{
				throw;
			}
		}
		
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{

				// Reads the six values in the order ToBinaryStream writes them.
				Globals.UnPack(reader, out scanRefPeak);

				Globals.UnPack(reader, out scanBaPower);
			
				Globals.UnPack(reader, out prismRefPeak);
			
				Globals.UnPack(reader, out prismBaPower);
			
				Globals.UnPack(reader, out drRefPeak);
			
				Globals.UnPack(reader, out drBaPower);
			
				// Reached only once all six reads succeed.
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				// Fields read before the failure keep their new values; Error is recorded and the
				// exception rethrown.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
}
