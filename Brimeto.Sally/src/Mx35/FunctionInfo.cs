/*
 * Value type that pairs a function number with a process id and a process name. It is serialized
 * as a one-byte number, a 32-bit id and a text, in that order. Equality compares all three fields,
 * and the == and != operators go through Equals with explicit null handling. Type_Id returns
 * TypeId so the value can be recognized when it is packed into device messages.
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
	public class FunctionInfo : DeviceValueType
	{
		/// <summary>
		/// Type number returned by Type_Id.
		/// </summary>
		public const ushort TypeId = 5001;

		private TU8 functionId;
		private TU32 processId;
		private TStringA processName;

		public FunctionInfo()
		{
			functionId = new TU8();
			processId = new TU32();
			processName = new TStringA();
		}

		public FunctionInfo(TU8 functionId, TU32 processId, TStringA processName)
		{
			this.functionId = functionId;
			this.processId = processId;
			this.processName = processName;
		}

		[Description("Function number.")]
		public TU8 FunctionId
		{
			get { return functionId; }
			set { functionId = value; }
		}

		[Description("Id for a OSE process, with the ose type PROCESS.")]
		public TU32 ProcessId
		{
			get { return processId; }
			set { processId = value; }
		}

		[Description("Name of the ose process.")]
		public TStringA ProcessName
		{
			get { return processName; }
			set { processName = value; }
		}

		/// <summary>
		/// Every instance gives the same hash, so the hash agrees with the field-wise Equals
		/// whatever the fields hold. Hashed collections then depend on Equals for each lookup.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			// Objects of any other type, subclasses included, are judged by the base class Equals
			// and not by their fields.
			if (obj.GetType() != typeof(FunctionInfo))
				return base.Equals(obj);
			FunctionInfo other = (FunctionInfo)obj;
			return functionId.Equals((object)other.functionId)
				&& processId.Equals((object)other.processId)
				&& processName.Equals((object)other.processName);
		}

		public static bool operator ==(FunctionInfo a, FunctionInfo b)
		{
			// Two nulls are equal, and a null left side against a non-null right side is unequal.
			// A non-null left side with a null right side reaches Equals, whose null check returns
			// false.
			if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
				return true;
			if (ReferenceEquals(a, null))
				return false;
			return a.Equals((object)b);
		}

		public static bool operator !=(FunctionInfo a, FunctionInfo b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				functionId.ToBinaryStream(writer);
				processId.ToBinaryStream(writer);
				processName.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads functionId, processId and processName in the order ToBinaryStream writes them.
		/// Parsed is Ok only if all three succeed; otherwise it is PARSING_ERROR and the exception
		/// is rethrown.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out functionId);
				Globals.UnPack(reader, out processId);
				Globals.UnPack(reader, out processName);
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
