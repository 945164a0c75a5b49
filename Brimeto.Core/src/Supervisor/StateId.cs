using System.ComponentModel;

namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// States accepted by the supervisor state machine, Covers both instrument and power states.
    /// </summary>
    [Description("States accepted by the supervisor state machine, Covers both instrument and power states.")]
    public enum StateId : byte
    {
		/// <summary>
		/// State not known, not set
		/// </summary>
		[Description("State not known, not set")]
		None = 0,

		/// <summary>
		/// Off, Boot, Configure and PowerSave take 1 to 4. Value 5 is skipped before Run, which is
		/// pinned at 6.
		/// </summary>
		[Description("Off state")]
		Off,


		[Description("Boot state")]
		Boot,


		[Description("Configure state")]
		Configure,


		[Description("Standby state, power saving measurements are taken in concideration.")]
		PowerSave,


        [Description("Run state")]
		Run = 6,


		/// <summary>
		/// Service follows Run at 7, and 8 is unassigned before Update at 9.
		/// </summary>
		[Description("Service state")]
		Service,

		// Update = 9 is deprecated, equals SetClientIdle
		[Description("Update state, for updating the insturment nd its devices.")]
		Update = 9,

		// Idle Must be last to one can be sure to catch SetClientIdle function 
		Idle = 0xFE
    }
}
