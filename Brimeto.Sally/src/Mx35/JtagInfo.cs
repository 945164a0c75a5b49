/*
 * Value type that describes a JTAG device by a text and two 32-bit codes. It is serialized with
 * the text first, then IdCode, then UserCode. Equality compares all three fields, and == and != go
 * through Equals with null handling. Type_Id returns TypeId so that packed values of this type can
 * be recognized.
 */
#region Using directives

using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

#endregion

namespace Brimeto.Sally.Mx35
{
	[DataAttribute]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class JtagInfo : DeviceValueType
	{
		/// <summary>
		/// Type number returned by Type_Id.
		/// </summary>
		public const ushort TypeId = 12803;

		private TStringA deviceInfo;
		private TU32 idCode;
		private TU32 userCode;

		public JtagInfo()
		{
			// An unparsed instance shows the text "None" and zero for both codes.
			deviceInfo = new TStringA("None");
			idCode = new TU32(0u);
			userCode = new TU32(0u);
		}

		public JtagInfo(TStringA deviceInfo, TU32 idCode, TU32 userCode)
		{
			this.deviceInfo = deviceInfo;
			this.idCode = idCode;
			this.userCode = userCode;
		}

		[Description("Device type etc.")]
		public TStringA DeviceInfo
		{
			get { return deviceInfo; }
			set { deviceInfo = value; }
		}

		[Description("Id for device (vvvv:ffff:ffff:aaaa:aaaa:cccc:cccc:ccc1 where v = the die version number, f = the PROM family code, a = the specific Platform Flash PROM product ID, c = the Xilinx manufacturer's ID).")]
		public TU32 IdCode
		{
			get { return idCode; }
			set { idCode = value; }
		}

		[Description("Code programmed by user.")]
		public TU32 UserCode
		{
			get { return userCode; }
			set { userCode = value; }
		}

		/// <summary>
		/// Every instance hashes alike, which keeps the hash consistent with the field-wise Equals
		/// whatever the fields contain.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			// Any other runtime type, including a subclass, falls back to the base class Equals.
			if (obj.GetType() != typeof(JtagInfo))
				return base.Equals(obj);
			JtagInfo other = (JtagInfo)obj;
			return deviceInfo.Equals((object)other.deviceInfo)
				&& idCode.Equals((object)other.idCode)
				&& userCode.Equals((object)other.userCode);
		}

		public static bool operator ==(JtagInfo a, JtagInfo b)
		{
			// Two nulls compare equal, and a null left side is unequal to any instance. A null
			// right side goes to Equals, which returns false for null.
			if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
				return true;
			if (ReferenceEquals(a, null))
				return false;
			return a.Equals((object)b);
		}

		public static bool operator !=(JtagInfo a, JtagInfo b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				deviceInfo.ToBinaryStream(writer);
				idCode.ToBinaryStream(writer);
				userCode.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads deviceInfo, idCode and userCode in write order. Parsed is Ok only after all three
		/// succeed; otherwise it is PARSING_ERROR and the exception is rethrown.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out deviceInfo);
				Globals.UnPack(reader, out idCode);
				Globals.UnPack(reader, out userCode);
				Parsed = ParsedStatus.Ok;
			}
			catch(Exception)
			{
				Parsed = ParsedStatus.PARSING_ERROR;
				throw;
			}
		}

		public override ushort Type_Id
		{
			get { return TypeId; }
		}
	}
}
