/*
 * Holds two TD64 user offsets, one for each face, as a device variable with its own variable id,
 * category and interface id. ToBinaryStream writes offsetFace1 and then offsetFace2, and
 * ParseBinaryStream reads them in that order with Globals.UnPack, so the order must match on both
 * sides. Parsing marks Parsed as OK or Error. Equality requires exactly this type and both offsets
 * to be equal.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoFocus {
	/// <summary>
	/// <para>Variable containing user calibration parameters.</para>
	/// </summary>
	[Variable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("The user calibration that will be applied when auto focus positioning")]
	public class Var_UserAutoFocusCalibration : VariableType {
		/// <summary>
		/// <para>The variable id used for this type.</para>
		/// </summary>
		public const ushort VariableId = 5639;

		TD64 offsetFace1;

		TD64 offsetFace2;

		/// <summary>
		/// Empty default constructor.
		/// </summary>
		public Var_UserAutoFocusCalibration () {
			// Both offsets start at 0.0, so a fresh calibration applies no offset on either face.
			offsetFace1 = new TD64(0.0);
			offsetFace2 = new TD64(0.0);
		}

		/// <summary>
		/// Constructor setting all fields.
		/// </summary>
		public Var_UserAutoFocusCalibration (TD64 offsetFace1, TD64 offsetFace2) {
			this.offsetFace1 = offsetFace1;
			this.offsetFace2 = offsetFace2;
		}

		[Description("The user definable offset that will be applied when auto focu positioning in face 1")]
		public TD64 OffsetFace1 {
			get {
				return offsetFace1;
			}
			set {
				offsetFace1 = value;
			}
		}

		[Description("The user definable offset that will be applied when auto focu positioning in face 2")]
		public TD64 OffsetFace2 {
			get {
				return offsetFace2;
			}
			set {
				offsetFace2 = value;
			}
		}

		public override ushort Variable_Id {
			get {
				return Var_UserAutoFocusCalibration.VariableId;
			}
		}

		public override ushort Category {
			get {
				return 8;
			}
		}

		public override byte Func_InterfaceId {
			get {
				return 22;
			}
		}

		/// <summary>
		/// Every instance hashes to 0, which stays consistent with Equals whatever the offsets
		/// hold.
		/// </summary>
		public override int GetHashCode () {
			return 0;
		}

		[SuppressMessage("Microsoft.Usage", "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals")]
		public override bool Equals (object obj) {
			if (obj == null) {
				return false;
			}
			// The match must be exact: an instance of a subclass goes to base.Equals instead.
			if (obj.GetType() == typeof( Var_UserAutoFocusCalibration )) {
				Var_UserAutoFocusCalibration objtype = (Var_UserAutoFocusCalibration)obj ;
				// Face 1 is checked first, and any mismatch returns false at once.
				if (!offsetFace1.Equals (objtype.offsetFace1)) {
					return false;
				}
				if (!offsetFace2.Equals (objtype.offsetFace2)) {
					return false;
				}
				return true;
			}
			else {
				return base.Equals(obj);
			}
		}

		public static bool operator == (Var_UserAutoFocusCalibration a, Var_UserAutoFocusCalibration b) {
			// Casting to object makes these reference null checks; a null b is passed to Equals,
			// which returns false.
			if ( (object)a == null && (object)b == null) {
				return true;
			}
			if ((object)a == null) {
				return false;
			}
			return a.Equals(b);
		}

		public static bool operator != (Var_UserAutoFocusCalibration a, Var_UserAutoFocusCalibration b) {
			return !(a == b);
		}

		public override void ToBinaryStream (BinaryWriter writer) {
			try {
				// The layout is face 1 then face 2, each written by its own TD64 serializer.
				offsetFace1.ToBinaryStream (writer);				offsetFace2.ToBinaryStream (writer);			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream (BinaryReader reader, int count) {
			try {
				// Each UnPack writes straight into its field, so if the face 2 read throws, face 1
				// already holds its new value.
				Globals.UnPack (reader, out offsetFace1);
				Globals.UnPack (reader, out offsetFace2);
				Parsed = ParsedStatus.OK;
			}
			catch (Exception) {
				// Any failure marks the object as not parsed and is rethrown unchanged.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
}
