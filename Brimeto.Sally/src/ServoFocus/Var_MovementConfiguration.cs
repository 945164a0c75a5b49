/*
 * Holds how the servo focus motor performs a positioning move as one device variable with a fixed
 * variable id, category and interface id. The five settings are resting current, settle time, step
 * pause, slow-step count and overshoot. ToBinaryStream writes the resting current through
 * CalrivoSerializeRoot's enum writer and then the four TU8 values, and ParseBinaryStream reads
 * them back in that same order, so the two methods must change together. Parsed records whether
 * the last parse completed. Equality compares all five fields, and only between objects of exactly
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
	/// <para>Variable containing configuration for how servo focus motor should move.</para>
	/// </summary>
	[Variable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("The movement configuration for how a step is performed by the driver.")]
	public class Var_MovementConfiguration : VariableType {
		/// <summary>
		/// <para>The variable id used for this type.</para>
		/// </summary>
		public const ushort VariableId = 5640;

		MotorCurrent restingCurrent;

		TU8 settleTime;

		TU8 stepPause;

		TU8 slowSteps;

		TU8 overShoot;

		/// <summary>
		/// Empty default constructor.
		/// </summary>
		public Var_MovementConfiguration () {
			// Only the overshoot gets a nonzero default; the other three TU8 fields start at 0 and
			// the resting current is off.
			restingCurrent = MotorCurrent.Off;
			settleTime = new TU8(0);
			stepPause = new TU8(0);
			slowSteps = new TU8(0);
			overShoot = new TU8(15);
		}

		/// <summary>
		/// Constructor setting all fields.
		/// </summary>
		public Var_MovementConfiguration (MotorCurrent restingCurrent, TU8 settleTime, TU8 stepPause, TU8 slowSteps, TU8 overShoot) {
			// The arguments are stored as given, with no range checks here.
			this.restingCurrent = restingCurrent;
			this.settleTime = settleTime;
			this.stepPause = stepPause;
			this.slowSteps = slowSteps;
			this.overShoot = overShoot;
		}

		[Description("Current applied when motor is idle between steps")]
		public MotorCurrent RestingCurrent {
			get {
				return restingCurrent;
			}
			set {
				restingCurrent = value;
			}
		}

		[Description("When overshooting this is the time in ms you wait before starting to move the opposite direction")]
		public TU8 SettleTime {
			get {
				return settleTime;
			}
			set {
				settleTime = value;
			}
		}

		[Description("The time to wait after a slow step. When this time runs out either another slow step is performed or the resting current is applied.")]
		public TU8 StepPause {
			get {
				return stepPause;
			}
			set {
				stepPause = value;
			}
		}

		[Description("Number of slow steps to take at the end of positioning")]
		public TU8 SlowSteps {
			get {
				return slowSteps;
			}
			set {
				slowSteps = value;
			}
		}

		[Description("over shoot to use when positioning in the positive direction.")]
		public TU8 OverShoot {
			get {
				return overShoot;
			}
			set {
				overShoot = value;
			}
		}

		public override ushort Variable_Id {
			get {
				return Var_MovementConfiguration.VariableId;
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
		/// Every instance hashes to 0, so equal instances always share a hash whatever their fields
		/// hold or later become.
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
			// The match must be exact: an instance of a subclass goes to base.Equals instead of
			// the field comparison.
			if (obj.GetType() == typeof( Var_MovementConfiguration )) {
				Var_MovementConfiguration objtype = (Var_MovementConfiguration)obj ;
				// Fields are compared in the same order they are serialized, and the first
				// mismatch ends the check.
				if (!restingCurrent.Equals (objtype.restingCurrent)) {
					return false;
				}
				if (!settleTime.Equals (objtype.settleTime)) {
					return false;
				}
				if (!stepPause.Equals (objtype.stepPause)) {
					return false;
				}
				if (!slowSteps.Equals (objtype.slowSteps)) {
					return false;
				}
				if (!overShoot.Equals (objtype.overShoot)) {
					return false;
				}
				return true;
			}
			else {
				return base.Equals(obj);
			}
		}

		[SuppressMessage("Microsoft.Usage", "CA2303:Do not hardcode repeated System Types")]
		public static bool operator == (Var_MovementConfiguration a, Var_MovementConfiguration b) {
			// Casting to object makes these reference null checks; a null b is passed on to
			// Equals, which returns false.
			if ( (object)a == null && (object)b == null) {
				return true;
			}
			if ((object)a == null) {
				return false;
			}
			return a.Equals(b);
		}

		[SuppressMessage("Microsoft.Usage", "CA2303:Do not hardcode repeated System Types")]
		public static bool operator != (Var_MovementConfiguration a, Var_MovementConfiguration b) {
			return !(a == b);
		}

		public override void ToBinaryStream (BinaryWriter writer) {
			try {
				// Wire layout is the enum first, then settleTime, stepPause, slowSteps and
				// overShoot, each written by its own TU8 serializer. ParseBinaryStream must read
				// them in this order.
				CalrivoSerializeRoot.WriteEnum<MotorCurrent>(restingCurrent, writer);				settleTime.ToBinaryStream (writer);				stepPause.ToBinaryStream (writer);				slowSteps.ToBinaryStream (writer);				overShoot.ToBinaryStream (writer);			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream (BinaryReader reader, int count) {
			try {
				// The enum's width on the wire is decided by CalrivoSerializeRoot, so changing
				// MotorCurrent's underlying type can change the byte layout.
				restingCurrent = (MotorCurrent)CalrivoSerializeRoot.ReadEnum<MotorCurrent>(reader);
				// Each UnPack writes straight into its field through out, so if a later read
				// throws, the fields read before it keep their new values while Parsed becomes
				// Error.
				Globals.UnPack (reader, out settleTime);
				Globals.UnPack (reader, out stepPause);
				Globals.UnPack (reader, out slowSteps);
				Globals.UnPack (reader, out overShoot);
				Parsed = ParsedStatus.OK;
			}
			catch (Exception) {
				// Any failure marks the object as not parsed and is rethrown unchanged to the
				// caller.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
}
