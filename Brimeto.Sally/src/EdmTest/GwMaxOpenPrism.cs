/*
 * Wraps a single TU16 position as device variable 0x1515. ToBinaryStream writes it,
 * ParseBinaryStream reads it back and records the outcome in Parsed, and equality compares that
 * one value.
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
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[System.ComponentModel.Description(null)]
	public class GwMaxOpenPrism : VariableType
	{
		public const ushort VariableId = 0x1515;
		
		private TU16 position;
		/// <summary/>
		public GwMaxOpenPrism()
		{
			// A fresh TU16 means Equals and ToBinaryStream never meet a null after default
			// construction.
			position = new TU16();

		}

		/// <summary/>
		public GwMaxOpenPrism(TU16 position)
		{
			this.position = position;

		}
		
		[System.ComponentModel.Description("The greywedge will not open more then to this position in prism mode.")]
		public TU16 Position
		{
			get
			{
				return position;

			}

			set
			{
				position = value;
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
		/// A constant hash keeps equal instances hashing alike, whatever the position.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			// Only an exact GwMaxOpenPrism is compared by position; every other type, subclasses
			// included, goes to base.Equals.
			if (obj.GetType() == typeof(GwMaxOpenPrism))
			{
				GwMaxOpenPrism temp = (GwMaxOpenPrism)obj;

				if (!this.position.Equals(temp.position))
					return false;

				return true;
			}
			else
				return base.Equals(obj);
		}

		public static bool operator==(GwMaxOpenPrism a, GwMaxOpenPrism b)
		{
			// The object casts keep these null checks from calling this operator again.
			if ((object)a == null && (object)b == null)
				return true;
			
			if ((object)a == null)
				return false;
			
			return a.Equals(b);
		}
		
		public static bool operator!=(GwMaxOpenPrism a, GwMaxOpenPrism b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{

				this.position.ToBinaryStream(writer);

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

				// With a single field, the stream layout is just this TU16, as ToBinaryStream
				// writes it.
				Globals.UnPack(reader, out position);
			
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				// Error is recorded first, then the exception is rethrown unchanged.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
}
