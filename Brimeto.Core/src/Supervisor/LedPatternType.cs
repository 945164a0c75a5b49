using System.ComponentModel;

namespace Brimeto.Core.Supervisor
{
	/// <summary>
	/// Defines the different kind of LED Patterns used in Brimeto Instruments
	/// </summary>
	public enum LedPatternType : uint
	{
		/// <summary>
		/// Invalid value
		/// </summary>
		[Description("Invalid value")]
		None = 0,

		/// <summary>
		/// Instrument is in state Off.
		/// </summary>
		[Description("Instrument is in state of Off")]
		StateOff = 1,

		/// <summary>
		/// Instrument is in state Boot.
		/// </summary>
		[Description("Instrument is in state of Boot")]
		StateBoot = 2,

		/// <summary>
		/// Instrument is in state Configure.
		/// </summary>
		[Description("Instrument is in state of Configure")]
		StateConfigure = 3,

		/// <summary>
		/// Instrument is in state PowerSave.
		/// </summary>
		[Description("Instrument is in state of PowerSave")]
		StatePowerSave = 4,

		/// <summary>
		/// Instrument is in state Run.
		/// </summary>
		[Description("Instrument is in state of Run")]
		StateRun = 5,

		/// <summary>
		/// Instrument is in state Service.
		/// </summary>
		[Description("Instrument is in state of Service")]
		StateService = 6,

		/// <summary>
		/// Instrument is in state Update.
		/// </summary>
		[Description("Instrument is in state of Update")]
		StateUpdate = 7,

		/// <summary>
		/// Instrument is in state Idle
		/// </summary>
		[Description("Instrument is in state of Idle")]
		StateIdle = 8,

		/// <summary>
		/// Cirronet radio is the active radio
		/// </summary>
		[Description("Active radio is Cirronet")]
		RadioCirronetBlink = 50,

		/// <summary>
		/// Wifi is the active radio
		/// </summary>
		[Description("Active radio is WIFI")]
		RadioWifiBlink = 51,

		/// <summary>
		/// Change in progress
		/// </summary>
		[Description("Radio is in process of changing")]
		ActionChangeRadio = 100,

		/// <summary>
		/// Instrument is shutting down
		/// </summary>
		[Description("Instrument is in process of shutting down")]
		ActionShuttingDown = 101,

		/// <summary>
		/// Batteries in warning level
		/// </summary>
		[Description("Battery is low (warning level)")]
		ModeBatteryWarning = 150,

		/// <summary>
		/// Batteries in critical level
		/// </summary>
		[Description("Battery is critically low")]
		ModeBatteryCritical = 151
	}
}
