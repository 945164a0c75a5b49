/*
 * Wraps one TU32 chunk position as device variable 0x1512. ToBinaryStream writes it,
 * ParseBinaryStream reads it back and records the outcome in Parsed, and equality compares that
 * single value.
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
	[System.ComponentModel.Description("Set the chunk number where Dafne FPGA will switch from High to Low noise level detection.")]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class NoiseLevelChangeChunkPosition : VariableType
	{
		public const ushort VariableId = 0x1512;
		
		/// <summary>
		/// This is the only field, so the serialized form is just this TU32.
		/// </summary>
		private TU32 chunkPosition;
		/// <summary/>
		public NoiseLevelChangeChunkPosition()
		{
			// A fresh TU32 keeps the field non-null for Equals and ToBinaryStream.
			chunkPosition = new TU32();

		}

		/// <summary/>
		public NoiseLevelChangeChunkPosition(TU32 chunkPosition)
		{
			this.chunkPosition = chunkPosition;

		}
		
		[System.ComponentModel.Description(null)]
		public TU32 ChunkPosition
		{
			get
			{
				return chunkPosition;

			}

			set
			{
				chunkPosition = value;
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
			// Every instance returns 0, so equal instances always hash alike.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			// This is an exact type test; subclass instances go to base.Equals.
			if (obj.GetType() == typeof(NoiseLevelChangeChunkPosition))
			{
				NoiseLevelChangeChunkPosition temp = (NoiseLevelChangeChunkPosition)obj;

				if (!this.chunkPosition.Equals(temp.chunkPosition))
					return false;

				return true;
			}
			else
				return base.Equals(obj);
		}

		public static bool operator==(NoiseLevelChangeChunkPosition a, NoiseLevelChangeChunkPosition b)
		{
			// The object casts make these reference checks. Both null counts as equal, and a null
			// left side alone counts as unequal.
			if ((object)a == null && (object)b == null)
				return true;
			
			if ((object)a == null)
				return false;
			
			// A null b is rejected by the null check in Equals.
			return a.Equals(b);
		}
		
		public static bool operator!=(NoiseLevelChangeChunkPosition a, NoiseLevelChangeChunkPosition b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{

				this.chunkPosition.ToBinaryStream(writer);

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

				// Reads the value back in the form ToBinaryStream writes it.
				Globals.UnPack(reader, out chunkPosition);
			
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				// Error is set before the exception is rethrown to the caller.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
}
