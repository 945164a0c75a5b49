/*
 * Holds a red, green and blue triple of TD32 values as a device value type identified by Type_Id.
 * It serializes the three components in red, green, blue order and parses them back in that order.
 * Equality compares all three components, and the == and != operators route through Equals.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;

namespace Brimeto.Sally.CameraS {
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class WhiteBalance : Brimeto.Types.Devices.DeviceValueType {
		#region Type Definition
		public const UInt16 TypeId = 12296;
		#endregion

		#region Local Properties //
		private TD32 red;
		private TD32 green;
		private TD32 blue;
		#endregion

		#region Constructors //
		/// <summary>
		/// The parameterless constructor sets all three components to 0.
		/// </summary>
		public WhiteBalance() {
			this.red = new TD32((Single)0);
			this.green = new TD32((Single)0);
			this.blue = new TD32((Single)0);
		}
		public WhiteBalance(TD32 red, TD32 green, TD32 blue) {
			this.red = red;
			this.green = green;
			this.blue = blue;
		}
		#endregion

		#region Properties //
		[Description("1.0 corresponds to OV5642 register value 1024.")]
		public TD32 Red {
			get { return red; }
			set { red = value; }
		}

		[Description("1.0 corresponds to OV5642 register value 1024.")]
		public TD32 Green {
			get { return green; }
			set { green = value; }
		}

		[Description("1.0 corresponds to OV5642 register value 1024.")]
		public TD32 Blue {
			get { return blue; }
			set { blue = value; }
		}
		#endregion

		#region Interface Properties //
		public override UInt16 Type_Id {
			get { return WhiteBalance.TypeId; }
		}
		#endregion

		#region Interface Methods //
		/// <summary>
		/// Two nulls compare equal, and a null left operand with a non-null right one compares
		/// unequal. Otherwise the result comes from Equals, which returns false when b is null.
		/// </summary>
		public static bool operator ==(WhiteBalance a, WhiteBalance b) {
			if (ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
			else if (ReferenceEquals(a, null)) return false;
			else return a.Equals(b);
		}

		public static bool operator !=(WhiteBalance a, WhiteBalance b) {
			return !(a == b);
		}
		/// <summary>
		/// Every instance hashes to 0, so instances that Equals treats as equal always share a hash
		/// code.
		/// </summary>
		public override int GetHashCode() {
			unchecked {
				return 0;
			}
		}

		/// <summary>
		/// Component-wise comparison applies only when obj's exact runtime type is WhiteBalance.
		/// Any other type, including a subclass, falls through to base.Equals.
		/// </summary>
		public override bool Equals(object obj) {
			if (obj == null) return false;
			if (obj.GetType() == typeof(WhiteBalance)) {
				WhiteBalance instance = (WhiteBalance)obj;
				if (!this.red.Equals(instance.red)) return false;
				if (!this.green.Equals(instance.green)) return false;
				if (!this.blue.Equals(instance.blue)) return false;
				return true;
			} else return base.Equals(obj);
		}
		/// <summary>
		/// Writes red, then green, then blue. ParseBinaryStream must read them in that order.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer){
 			try {
				red.ToBinaryStream(writer);
				green.ToBinaryStream(writer);
				blue.ToBinaryStream(writer);
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Unpacks the components in write order. A failure sets Parsed to ParseError and rethrows,
		/// leaving the components read so far updated.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
			try {
				Globals.UnPack<TD32>(reader, out red);
				Globals.UnPack<TD32>(reader, out green);
				Globals.UnPack<TD32>(reader, out blue);
				Parsed = ParsedStatus.Ok;
			} catch (Exception) {
				Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
		#endregion
	}
}
