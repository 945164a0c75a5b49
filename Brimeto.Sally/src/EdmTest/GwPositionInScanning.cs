/*
 * Wraps one TU16 position as device variable 0x1511. ToBinaryStream and ParseBinaryStream give it
 * a binary round trip, and equality compares that one field.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core;
using System.IO;

namespace Brimeto.Sally.EdmTest
{
	/// <summary/>
	[System.ComponentModel.Description("This is the position the grey wedge will have in scanning mode.")]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[VariableAttribute]
	public class GwPositionInScanning : VariableType
	{
		public const ushort VariableId = 0x1511;
		
		private TU16 position;
		/// <summary/>
		public GwPositionInScanning()
		{
			// Starts from an explicit 0, so a default-constructed instance writes position 0 until
			// a setter or ParseBinaryStream replaces it.
			position = new TU16(0);

		}

		/// <summary/>
		public GwPositionInScanning(TU16 position)
		{
			this.position = position;

		}
		
		[System.ComponentModel.Description(null)]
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
		/// Every instance gets the same hash, so equal instances always agree on it.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			// This is an exact type test, so a subclass instance is handed to base.Equals instead
			// of having its position compared.
			if (obj.GetType() == typeof(GwPositionInScanning))
			{
				GwPositionInScanning temp = (GwPositionInScanning)obj;

				if (!this.position.Equals(temp.position))
					return false;

				return true;
			}
			else
				return base.Equals(obj);
		}

		public static bool operator==(GwPositionInScanning a, GwPositionInScanning b)
		{
			if ((object)a == null && (object)b == null)
				return true;
			
			if ((object)a == null)
				return false;
			
			// Only a non-null a reaches this line; a null b then fails the null check in Equals.
			return a.Equals(b);
		}
		
		public static bool operator!=(GwPositionInScanning a, GwPositionInScanning b)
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

				// Reads back the single TU16 that ToBinaryStream wrote.
				Globals.UnPack(reader, out position);
			
				// Ok is set only after the read succeeds.
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				// On a failed read, Error is recorded and the exception propagates unchanged.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
}
