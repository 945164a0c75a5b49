/*
 * Two code sets describe a capability: its kind (CapabilityType, a uint) and a status byte used
 * for its calibration and error fields (CapabilityStatus). Each enum also carries alias names
 * bound to existing members, so several names share one value.
 */
using System.ComponentModel;

namespace Brimeto.Core.CommonTypes
{
	[Description("The capability type identifies if a capability is a HW capability (for example a camera) or a functional capability (for example video).")]
	public enum CapabilityType: uint
	{
		#region Capability types

		/// <summary>
		/// Because aliases share values, ToString or Enum.GetName on such a value may return either
		/// name, and a switch cannot list both an alias and the member it equals as separate cases.
		/// </summary>
		None = 0,
		Functional = 1,
		Hardware = 2,
		[Description("If a function is an option the \"option\" capability is set as a dependency to calculate if the option has been bought.")]
		Option = 3,
		[Description("Aka 'main' capability. Used in supervisor to know if all mounted devices are registering.")]
		Device = 4,
		[Description("Internal capabilities are only for internal use, they should not be reported outside the instrument")]
		Internal = 5,
		[Description("This capability is depending on an options and other capabilities, to be used by customer app")]
		Main = 6,
		// Names the XNP wrapper and its controls (Brimeto.Xnp.Wrapper, Brimeto.Xnp.Common) use for these types.
		Detected = None, FuncOperSummary = Main, PublicSubsystemService = Functional,
		#endregion
	}

	[Description("Status used for factorycalibrated, usercalibrated and errordetected members in capability")]
	public enum CapabilityStatus : byte
	{
		#region CapabilityStatus

		[Description("The value was not actively set")]
		InvalidValue = 0,
		Ok = 1,
		NotOk = 2,
		[Description("Not applicable")]
		Na = 3,
		// Names the XNP controls (Brimeto.Xnp.Common) read these statuses under.
		Capability_OK = Ok, Valid = Ok, Enabled = NotOk, NotSupported = Na,
		#endregion
	}


}
