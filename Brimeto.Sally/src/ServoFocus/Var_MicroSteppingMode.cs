/*
 * Holds one micro-stepping mode as a device variable with a fixed variable id, category and
 * interface id, and moves it to and from a binary stream. ToBinaryStream writes the mode through
 * CalrivoSerializeRoot's enum writer, and ParseBinaryStream reads it back with the matching reader
 * and sets Parsed to OK or Error. Equality compares only the mode, and only between objects of
 * exactly this type.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoFocus {
	/// <summary>
	/// <para>Variable for setting microstepping mode.</para>
	/// </summary>
	[Variable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Micro stepping mode used for positioning")]
	public class Var_MicroSteppingMode : VariableType {
		/// <summary>
		/// <para>The variable id used for this type.</para>
		/// </summary>
		public const ushort VariableId = 5642;

		MicroSteppingMode mode;

		/// <summary>
		/// Empty default constructor.
		/// </summary>
		public Var_MicroSteppingMode () {
			// A new instance starts at full steps until a value is set or parsed.
			mode = MicroSteppingMode.FullSteps;
		}

		/// <summary>
		/// Constructor setting all fields.
		/// </summary>
		public Var_MicroSteppingMode (MicroSteppingMode mode) {
			this.mode = mode;
		}

		[Description("The micro stepping mode used for positioning.")]
		public MicroSteppingMode Mode {
			get {
				return mode;
			}
			set {
				mode = value;
			}
		}

		public override ushort Variable_Id {
			get {
				return Var_MicroSteppingMode.VariableId;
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
		/// Every instance hashes to 0, so instances that Equals calls equal always share a hash,
		/// even after Mode changes.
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
			// The match must be exact: an instance of a subclass is not compared field by field
			// but is passed to base.Equals.
			if (obj.GetType() == typeof( Var_MicroSteppingMode )) {
				Var_MicroSteppingMode objtype = (Var_MicroSteppingMode)obj ;
				if (!mode.Equals (objtype.mode)) {
					return false;
				}
				return true;
			}
			else {
				return base.Equals(obj);
			}
		}

		[SuppressMessage("Microsoft.Usage", "CA2303:Do not hardcode repeated System Types")]
		public static bool operator == (Var_MicroSteppingMode a, Var_MicroSteppingMode b) {
			// Casting to object makes these reference null checks and keeps them from calling this
			// operator again.
			if ( (object)a == null && (object)b == null) {
				return true;
			}
			if ((object)a == null) {
				return false;
			}
			// A null b reaches Equals here, which returns false for it.
			return a.Equals(b);
		}

		[SuppressMessage("Microsoft.Usage", "CA2303:Do not hardcode repeated System Types")]
		public static bool operator != (Var_MicroSteppingMode a, Var_MicroSteppingMode b) {
			return !(a == b);
		}

		public override void ToBinaryStream (BinaryWriter writer) {
			try {
				// The mode is the whole payload. Its width on the wire follows
				// CalrivoSerializeRoot's enum handling, so changing MicroSteppingMode's
				// underlying type can change the layout.
				CalrivoSerializeRoot.WriteEnum<MicroSteppingMode>(mode, writer);			}
			catch (Exception) {
				throw;
			}
		}

		public override void ParseBinaryStream (BinaryReader reader, int count) {
			try {
				// This reads the same enum layout that ToBinaryStream writes, so the two calls
				// must stay paired.
				mode = (MicroSteppingMode)CalrivoSerializeRoot.ReadEnum<MicroSteppingMode>(reader);
				Parsed = ParsedStatus.OK;
			}
			catch (Exception) {
				// Any failure while reading marks the object as not parsed and is rethrown
				// unchanged to the caller.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
}
