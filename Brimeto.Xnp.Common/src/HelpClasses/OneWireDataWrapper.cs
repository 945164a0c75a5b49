/*
 * Decodes a 144-byte one-wire memory image into display strings. Most fields are binary-coded
 * decimal, in which each nibble is one decimal digit and multi-byte numbers store the lowest digit
 * pair first. ExportData collects the Browsable(true) properties by reflection into a
 * name-to-string dictionary, while Data, Address and Position hold the raw input. The low nibble
 * of the first byte picks the memory map version, and a Position of UnknownPosition turns the
 * validity output into N/A.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Brimeto.Core.SupervisorManagement;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using Brimeto.Core.SupervisorDiagnostic;


namespace Brimeto.Xnp.Common.HelpClasses
{
	public class OneWireDataWrapper
	{
		#region Fields
		/// <summary>
		/// Marks a wrapper with no known position. Valid and HexPosition then read N/A, and
		/// IsValidatedFalse stays false.
		/// </summary>
		public const uint UnknownPosition = 0xFFFFFFFF;
		private const int DataSize = 144;
		private readonly bool _valid;
		#endregion Fields

		#region Properties

		#region Browsable

		#region Version A and Version B
		[Browsable(true)]
		public string PartNumber { get { return OwireBytesToInt(DataList.GetRange(28, 4).ToArray()).ToString("D08"); } }
		[Browsable(true)]
		public string SerialNumber { get { return OwireBytesToInt(DataList.GetRange(1, 3).ToArray()).ToString("D06"); } }
		[Browsable(true)]
		public string PartName { get { return GetStringFromByteArray(DataList.GetRange(19, 5).ToArray()); } }
		#endregion
		#region Version Version B
		[Browsable(true)]
		public string HwInterface
		{
			get
			{
				// Versions A and B return N/A. Any other value, including C, reads byte 16 as a
				// plain decimal number.
				switch (MemoryMemoryMapVersion)
				{
					case OneWireMemoryMapVersion.VersionA:
					case OneWireMemoryMapVersion.VersionB:
						return "N/A";
					default:
						return Data[16].ToString("D03");
				}
			}
		}
		[Browsable(true)]
		public string PcbRevision
		{
			get
			{
				// The letter comes from byte 27 as ASCII and the two digits from byte 26 as BCD,
				// so 'B' with 0x03 gives "B03".
				string letterPart = Encoding.ASCII.GetString(new byte[] { Data[27] });
				return letterPart + OwireBytesToInt(new byte[] { Data[26] }).ToString("D02");
			}
		}
		[Browsable(true)]
		public string PcbaRevision
		{
			get
			{
				string letterPart = Encoding.ASCII.GetString(new byte[] { Data[25] });
				return letterPart + OwireBytesToInt(new byte[] { Data[24] }).ToString("D02");
			}
		}
		[Browsable(true)]
		public string FormatRevision { get { byte temp = Data[0]; temp &= 0x0F; return temp.ToString("D03"); } }
		[Browsable(true)]
		public string ManufacturingId { get { return GetStringFromByteArray(DataList.GetRange(8, 8).ToArray()); } }
		[Browsable(true)]
		public string ManufacturingDate
		{
			get
			{
				// The year byte gives two BCD digits after the fixed "20". The month is the high
				// nibble of byte 6, and the day is the low nibble of byte 6 times ten plus the
				// high nibble of byte 5. For example, byte 6 = 0x91 with byte 5 = 0x50 gives month
				// 9, day 15.
				int year = OwireBytesToInt(DataList.GetRange(7, 1).ToArray());
				int month = OwireByte4BitToInt((byte)(Data[6] >> 4));
				int day = OwireByte4BitToInt((byte)(Data[6] & 0x0F)) * 10 + OwireByte4BitToInt((byte)(Data[5] >> 4));
				return String.Format("20{0}-{1}-{2}", year.ToString("D02"), month.ToString("D02"), day.ToString("D02"));
			}
		}
		[Browsable(true)]
		public string ProductionPart { get { if (((Data[0] >> 7) & 0x01) == 0) return "False"; else return "True"; } }
		[Browsable(true)]
		public string SparePart { get { if (((Data[0] >> 6) & 0x01) == 0) return "False"; else return "True"; } }
		#endregion
		#region Version None
		[Browsable(true)]
		public string HexAddress { get { return "0x" + Address.ToString("X016"); } }
		[Browsable(true)]
		public string HexPosition
		{
			get
			{
				if (Position == UnknownPosition)
					return "N/A";
				return "0x" + Position.ToString("X08");
			}
		}
		[Browsable(true)]
		public string Valid
		{
			get
			{
				if (Position == UnknownPosition)
					return "N/A";
				return _valid.ToString(CultureInfo.InvariantCulture);
			}
		}
		#endregion
		#endregion
		#region NonBrowsable
		[Browsable(false)]
		public bool IsValidatedFalse { get { return !(Position == UnknownPosition) && (_valid == false); } }
		[Browsable(false)]
		public byte[] Data { get; set; }
		/// <summary>
		/// Builds a new copy of Data on every read, so GetRange calls never change the underlying
		/// array.
		/// </summary>
		[Browsable(false)]
		public List<byte> DataList { get { return new List<byte>(Data); } }
		[Browsable(false)]
		public ulong Address { get; set; }
		[Browsable(false)]
		public OneWireMemoryMapVersion MemoryMemoryMapVersion
		{
			get
			{
				// Only an array of exactly DataSize bytes is mapped, and low-nibble values above 2
				// fall through to None.
				if (Data != null && Data.Length == DataSize)
				{
					switch (Data[0] & 0x0F)
					{
						case 0x00:
							return OneWireMemoryMapVersion.VersionA;
						case 0x01:
							return OneWireMemoryMapVersion.VersionB;
						case 0x02:
							return OneWireMemoryMapVersion.VersionC;
					}
				}
				return OneWireMemoryMapVersion.None;
			}
		}
		[Browsable(false)]
		public Dictionary<string, string> ExportData
		{
			get
			{
				Dictionary<string, string> retVal = new Dictionary<string, string>();
				// Only properties whose first BrowsableAttribute is true are exported, keyed by
				// property name. A property that returns null would make ToString throw here.
				foreach (PropertyInfo prop in typeof(OneWireDataWrapper).GetProperties())
				{
					object[] propAttribs = prop.GetCustomAttributes(typeof(BrowsableAttribute), true);
					if (propAttribs.Any() && (((BrowsableAttribute)propAttribs.First()).Browsable))
						retVal.Add(prop.Name, prop.GetValue(this, null).ToString());
				}
				return retVal;
			}
		}
		[Browsable(false)]
		public uint Position { get; set; }
		#endregion NonBrowsable
		#endregion Properties

		#region Constructors
		/// <summary>
		/// The position is unknown and the data is marked valid by default.
		/// </summary>
		public OneWireDataWrapper(OWireData oWireData)
			: this(oWireData.Data, oWireData.Address, UnknownPosition, true)
		{
		}

		public OneWireDataWrapper(byte[] data, ulong address, uint position, bool valid)
		{
			Data = data;
			Address = address;
			Position = position;
			_valid = valid;
		}
		#endregion Constructors

		#region Converters
		public override string ToString()
		{
			return String.Format("Address=<{0}>, PNO=<{1}>, SNO=<{2}>, Name=<{3}>",
								HexAddress, PartNumber, SerialNumber, PartName);
		}

		public static bool IsOneWireMemoryType(ulong oneWireId)
		{
			// Checks only the lowest byte of the id; the upper bytes are ignored.
			return ((oneWireId & 0xFF) == 0x2D);
		}
		#endregion Converters

		#region Help methods
		private static int OwireByte4BitToInt(byte value)
		{
			// Reads a byte as two BCD digits, so 0x42 gives 4 * 10 + 2 = 42. A nibble that was
			// already shifted down, such as 0x09, gives 9.
			return 10 * ((value & 0xF0) >> 4) + (value & 0x0F);
		}

		private static int OwireBytesToInt(byte[] data)
		{
			int bcdVal = 0;
			for (int i = 0; i < data.Length; i++)
			{
				// Byte i is weighted by 100^i, so {0x56, 0x34, 0x12} gives 56 + 3400 + 120000 =
				// 123456.
				bcdVal = bcdVal + (int)Math.Pow(100, (double)i) * OwireByte4BitToInt(data[i]);
			}
			return bcdVal;
		}
		private static string GetStringFromByteArray(byte[] rawData)
		{
			string stringPart = Encoding.ASCII.GetString(rawData);
			// Trailing NUL padding is removed, so a fixed-width field shorter than its slot reads
			// as the bare text.
			stringPart = stringPart.TrimEnd('\0');
			return stringPart;
		}
		#endregion
  }
}
