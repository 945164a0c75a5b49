/*
 * Groups six TD64 values as a device data type with a fixed type id: an angle, a reference angle
 * and a control value for the vertical axis and again for the horizontal axis. ToBinaryStream
 * writes the vertical triple and then the horizontal one, each in angle, reference, control order,
 * and ParseBinaryStream reads them back in exactly that order. The two methods must therefore
 * change together. Equality requires exactly this type and all six values to be equal, and Parsed
 * records whether the last parse finished.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoTest {
	/// <summary>
	/// <para>Datatype for the Ctrl commands</para>
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CtrlData : DeviceValueType {
		/// <summary>
		/// <para>The data type id used for this type.</para>
		/// </summary>
		public const ushort TypeId = 5121;

		TD64 vertAngle;

		TD64 vertRef;

		TD64 vertCtrl;

		TD64 horAngle;

		TD64 horRef;

		TD64 horCtrl;

		/// <summary>
		/// Empty default constructor.
		/// </summary>
		public CtrlData () {
			// Every field starts from TD64's parameterless default rather than a chosen value.
			vertAngle = new TD64();
			vertRef = new TD64();
			vertCtrl = new TD64();
			horAngle = new TD64();
			horRef = new TD64();
			horCtrl = new TD64();
		}

		/// <summary>
		/// Constructor setting all fields.
		/// </summary>
		public CtrlData (TD64 vertAngle, TD64 vertRef, TD64 vertCtrl, TD64 horAngle, TD64 horRef, TD64 horCtrl) {
			// The values are stored as given, with no checks between an angle and its reference or
			// control value.
			this.vertAngle = vertAngle;
			this.vertRef = vertRef;
			this.vertCtrl = vertCtrl;
			this.horAngle = horAngle;
			this.horRef = horRef;
			this.horCtrl = horCtrl;
		}

		[Description("Vertical angle")]
		public TD64 VertAngle {
			get {
				return vertAngle;
			}
			set {
				vertAngle = value;
			}
		}

		[Description("Vertical reference angle")]
		public TD64 VertRef {
			get {
				return vertRef;
			}
			set {
				vertRef = value;
			}
		}

		[Description("Vertical control value")]
		public TD64 VertCtrl {
			get {
				return vertCtrl;
			}
			set {
				vertCtrl = value;
			}
		}

		[Description("Horizontal angle")]
		public TD64 HorAngle {
			get {
				return horAngle;
			}
			set {
				horAngle = value;
			}
		}

		[Description("Horizontal reference angle")]
		public TD64 HorRef {
			get {
				return horRef;
			}
			set {
				horRef = value;
			}
		}

		[Description("Horizontal control value")]
		public TD64 HorCtrl {
			get {
				return horCtrl;
			}
			set {
				horCtrl = value;
			}
		}

		public override ushort Type_Id {
			get {
				return CtrlData.TypeId;
			}
		}

		/// <summary>
		/// Every instance hashes to 0, so equal instances always share a hash even after their
		/// fields change.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2303:Do not hardcode repeated System Types")]
		public override int GetHashCode () {
			return 0;
		}

		[SuppressMessage("Microsoft.Usage", "CA2303:Do not hardcode repeated System Types")]
		[SuppressMessage("Microsoft.Usage", "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals")]
		public override bool Equals (object obj) {
			if (obj == null) {
				return false;
			}
			// The match must be exact: an instance of a subclass is handed to base.Equals instead.
			if (obj.GetType() == typeof( CtrlData )) {
				CtrlData objtype = (CtrlData)obj ;
				// Fields are compared in serialization order, and the first mismatch returns
				// false.
				if (!vertAngle.Equals (objtype.vertAngle)) {
					return false;
				}
				if (!vertRef.Equals (objtype.vertRef)) {
					return false;
				}
				if (!vertCtrl.Equals (objtype.vertCtrl)) {
					return false;
				}
				if (!horAngle.Equals (objtype.horAngle)) {
					return false;
				}
				if (!horRef.Equals (objtype.horRef)) {
					return false;
				}
				if (!horCtrl.Equals (objtype.horCtrl)) {
					return false;
				}
				return true;
			}
			else {
				return base.Equals(obj);
			}
		}

		[SuppressMessage("Microsoft.Usage", "CA2303:Do not hardcode repeated System Types")]
		public static bool operator == (CtrlData a, CtrlData b) {
			// Casting to object makes these reference null checks; a null b reaches Equals and
			// gives false.
			if ( (object)a == null && (object)b == null) {
				return true;
			}
			if ((object)a == null) {
				return false;
			}
			return a.Equals(b);
		}

		[SuppressMessage("Microsoft.Usage", "CA2303:Do not hardcode repeated System Types")]
		public static bool operator != (CtrlData a, CtrlData b) {
			return !(a == b);
		}

		public override void ToBinaryStream (BinaryWriter writer) {
			try {
				// Wire layout is vertAngle, vertRef, vertCtrl, horAngle, horRef, horCtrl, each
				// written by its own TD64 serializer.
				vertAngle.ToBinaryStream (writer);				vertRef.ToBinaryStream (writer);				vertCtrl.ToBinaryStream (writer);				horAngle.ToBinaryStream (writer);				horRef.ToBinaryStream (writer);				horCtrl.ToBinaryStream (writer);			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream (BinaryReader reader, int count) {
			try {
				// Each UnPack writes straight into its field, so a throw partway through leaves
				// the earlier fields holding new values and the later ones holding old values.
				Globals.UnPack (reader, out vertAngle);
				Globals.UnPack (reader, out vertRef);
				Globals.UnPack (reader, out vertCtrl);
				Globals.UnPack (reader, out horAngle);
				Globals.UnPack (reader, out horRef);
				Globals.UnPack (reader, out horCtrl);
				Parsed = ParsedStatus.OK;
			}
			catch (Exception) {
				// Any failure marks the data as not parsed and is rethrown unchanged to the
				// caller.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
}
