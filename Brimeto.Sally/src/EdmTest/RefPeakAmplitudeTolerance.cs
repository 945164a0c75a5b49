/*
 * Wraps one TD64 percentage as device variable 0x1513. ToBinaryStream writes it, ParseBinaryStream
 * reads it back with the outcome kept in Parsed, and Equals compares it by value.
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
	[System.ComponentModel.Description("Set a percent value that is the tolerance (+/-) for reference pulse peak amplitude.")]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class RefPeakAmplitudeTolerance : VariableType
	{
		public const ushort VariableId = 0x1513;
		
		/// <summary>
		/// Neither the constructor nor the setter checks the sign or range of this percentage.
		/// </summary>
		private TD64 perCent;
		/// <summary/>
		public RefPeakAmplitudeTolerance()
		{
			// A new TD64 keeps the field non-null for Equals and ToBinaryStream.
			perCent = new TD64();

		}

		/// <summary/>
		public RefPeakAmplitudeTolerance(TD64 perCent)
		{
			this.perCent = perCent;

		}
		
		[System.ComponentModel.Description(null)]
		public TD64 PerCent
		{
			get
			{
				return perCent;

			}

			set
			{
				perCent = value;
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
		
		public override int GetHashCode()
		{
			// Every instance hashes to 0, so equal instances always agree.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			// This is an exact type test; subclasses go to base.Equals.
			if (obj.GetType() == typeof(RefPeakAmplitudeTolerance))
			{
				RefPeakAmplitudeTolerance temp = (RefPeakAmplitudeTolerance)obj;

				if (!this.perCent.Equals(temp.perCent))
					return false;

				return true;
			}
			else
				return base.Equals(obj);
		}

		public static bool operator==(RefPeakAmplitudeTolerance a, RefPeakAmplitudeTolerance b)
		{
			// The object casts make these reference checks rather than calls back into this
			// operator.
			if ((object)a == null && (object)b == null)
				return true;
			
			if ((object)a == null)
				return false;
			
			return a.Equals(b);
		}
		
		public static bool operator!=(RefPeakAmplitudeTolerance a, RefPeakAmplitudeTolerance b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{

				this.perCent.ToBinaryStream(writer);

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

				// Reads the single TD64 in the form ToBinaryStream writes it.
				Globals.UnPack(reader, out perCent);
			
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				// Error is recorded, then the exception is rethrown to the caller.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
}
