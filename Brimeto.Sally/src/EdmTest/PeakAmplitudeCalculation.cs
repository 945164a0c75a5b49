/*
 * Wraps one TBool flag as device variable 0x1510, with a binary round trip and value equality.
 * Unlike the neighbouring variable classes, it reports Category 2.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core;
using System.IO;

namespace Brimeto.Sally.EdmTest
{
	/// <summary/>
	[System.ComponentModel.Description(null)]
	[VariableAttribute]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class PeakAmplitudeCalculation : VariableType
	{
		public const ushort VariableId = 0x1510;
		
		private TBool calculateInFw;
		/// <summary/>
		public PeakAmplitudeCalculation()
		{
			// A new TBool keeps the flag non-null for Equals and ToBinaryStream.
			calculateInFw = new TBool();

		}

		/// <summary/>
		public PeakAmplitudeCalculation(TBool calculateInFw)
		{
			this.calculateInFw = calculateInFw;

		}
		
		[System.ComponentModel.Description(null)]
		public TBool CalculateInFw
		{
			get
			{
				return calculateInFw;

			}

			set
			{
				calculateInFw = value;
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
				// Returns 2 here, while the sibling classes in this namespace return 1.
				return 2;				
			}
		}
		
		public override byte Func_InterfaceId
		{
			get
			{
				return 21;				
			}
		}
		
		public override int GetHashCode()
		{
			// A constant hash keeps equal instances hashing alike.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			// This is an exact type test; other types, subclasses included, go to base.Equals.
			if (obj.GetType() == typeof(PeakAmplitudeCalculation))
			{
				PeakAmplitudeCalculation temp = (PeakAmplitudeCalculation)obj;

				if (!this.calculateInFw.Equals(temp.calculateInFw))
					return false;

				return true;
			}
			else
				return base.Equals(obj);
		}

		public static bool operator==(PeakAmplitudeCalculation a, PeakAmplitudeCalculation b)
		{
			// The casts to object keep these null checks from recursing into this operator.
			if ((object)a == null && (object)b == null)
				return true;
			
			if ((object)a == null)
				return false;
			
			return a.Equals(b);
		}
		
		public static bool operator!=(PeakAmplitudeCalculation a, PeakAmplitudeCalculation b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{

				this.calculateInFw.ToBinaryStream(writer);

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

				// Reads back the single flag that ToBinaryStream wrote.
				Globals.UnPack(reader, out calculateInFw);
			
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				// Error is recorded, then the exception is rethrown unchanged.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
}
