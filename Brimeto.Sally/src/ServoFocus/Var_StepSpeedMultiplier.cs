/*
 * Holds a single TD32 step-frequency multiplier as a device variable with a fixed variable id,
 * category and interface id. ToBinaryStream writes the value through its own serializer, and
 * ParseBinaryStream reads it back with Globals.UnPack. Parsing sets Parsed to OK, or to Error
 * before it rethrows. Equality compares only the multiplier, and only between objects of exactly
 * this type.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoFocus {
	/// <summary>
	/// <para>Variable containing a multiplier for how fast steps are performed by servo focus motor.</para>
	/// </summary>
	[Variable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Used to boost the step frequency of the servo focus motor, decreasing the time it takes to position.")]
	public class Var_StepSpeedMultiplier : VariableType {
		/// <summary>
		/// <para>The variable id used for this type.</para>
		/// </summary>
		public const ushort VariableId = 5641;

		TD32 multiplier;

		/// <summary>
		/// Empty default constructor.
		/// </summary>
		public Var_StepSpeedMultiplier () {
			// The default of 1.0 leaves the step frequency unchanged until another value is set.
			multiplier = new TD32(1.0F);
		}

		/// <summary>
		/// Constructor setting all fields.
		/// </summary>
		public Var_StepSpeedMultiplier (TD32 multiplier) {
			this.multiplier = multiplier;
		}

		/// <summary>
		/// This setter does not apply the 4.0 limit named in the description; any TD32 value is
		/// stored and serialized as given.
		/// </summary>
		[Description("Multiplier. Limited to 4.0")]
		public TD32 Multiplier {
			get {
				return multiplier;
			}
			set {
				multiplier = value;
			}
		}

		public override ushort Variable_Id {
			get {
				return Var_StepSpeedMultiplier.VariableId;
			}
		}

		public override ushort Category {
			get {
				return 2;
			}
		}

		public override byte Func_InterfaceId {
			get {
				return 22;
			}
		}

		/// <summary>
		/// Every instance hashes to 0, which stays consistent with Equals however the multiplier
		/// changes.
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
			// The match must be exact: an instance of a subclass is handed to base.Equals.
			if (obj.GetType() == typeof( Var_StepSpeedMultiplier )) {
				Var_StepSpeedMultiplier objtype = (Var_StepSpeedMultiplier)obj ;
				// The comparison relies entirely on TD32.Equals for the stored values.
				if (!multiplier.Equals (objtype.multiplier)) {
					return false;
				}
				return true;
			}
			else {
				return base.Equals(obj);
			}
		}

		[SuppressMessage("Microsoft.Usage", "CA2303:Do not hardcode repeated System Types")]
		public static bool operator == (Var_StepSpeedMultiplier a, Var_StepSpeedMultiplier b) {
			// Casting to object makes these reference null checks; a null b reaches Equals and
			// yields false.
			if ( (object)a == null && (object)b == null) {
				return true;
			}
			if ((object)a == null) {
				return false;
			}
			return a.Equals(b);
		}

		[SuppressMessage("Microsoft.Usage", "CA2303:Do not hardcode repeated System Types")]
		public static bool operator != (Var_StepSpeedMultiplier a, Var_StepSpeedMultiplier b) {
			return !(a == b);
		}

		public override void ToBinaryStream (BinaryWriter writer) {
			try {
				multiplier.ToBinaryStream (writer);			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream (BinaryReader reader, int count) {
			try {
				// The multiplier is the whole payload, read with the same layout its
				// ToBinaryStream writes.
				Globals.UnPack (reader, out multiplier);
				Parsed = ParsedStatus.OK;
			}
			catch (Exception) {
				// If the read throws, the object is marked as not parsed and the exception
				// propagates unchanged.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
}
