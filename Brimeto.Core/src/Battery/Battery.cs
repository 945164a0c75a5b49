/*
 * Codes for the battery interface: a function id, an event id, and value sets for status flags,
 * chemistry and AC source. Flag is a bit set, so one status can carry several members at once; for
 * example, Low with Charging gives 0x2 | 0x8 = 0xA. Chemistry and Ac each hold a single value. The
 * Description strings supply readable text.
 */
using System;
using System.ComponentModel;

namespace Brimeto.Core.Battery
{
#region Generated from Constants.Battery.FunctionIds
public enum FunctionId: byte{
	BatteryStatus = 0x01
}
#endregion
#region Generated from Constants.Battery.Flags
[Flags]
public enum Flag: uint{
	[Description("Battery flag high")]
	High = 0x1,
	[Description("Battery flag low")]
	Low = 0x2,
	[Description("Battery flag critical")]
	Critical = 0x4,
	[Description("Battery flag charging")]
	Charging = 0x8,
	[Description("No Battery")]
	NoBattery = 0x80,
	/// <summary>
	/// UnknownBatteryFlag is 0xFF, which sets every bit of the low byte, so a bit test for High,
	/// Low, Critical, Charging or NoBattery also succeeds on it; only an equality test tells it
	/// apart.
	/// </summary>
	[Description("Undefined battery flag")]
	UnknownBatteryFlag = 0xFF,
	[Description("Temprature is out of Normal-Good range")]
	SystemHeatWarm = 0x1000,
	[Description("System is overheated and will shutdown")]
	SystemHeatCritical = 0x2000,
	ButtonPowerOff = 65536,
	SoftwarePowerOff = 131072
}
#endregion
#region Generated from Constants.Battery.Chemistries
public enum Chemistry: uint{
	[Description("Battery chemistry alkaline")]
	Alkaline = 0x01,
	[Description("Battery chemistry NiCd")]
	Nicd = 0x02,
	[Description("Battery chemistry NiCd")]
	Nimh = 0x03,
	[Description("Battery chemistry LiOn")]
	Lion = 0x04,
	[Description("Battery chemistry Lipoly")]
	Lipoly = 0x05,
	[Description("Battery chemistry Zincair")]
	Zincair = 0x06,
	[Description("Undefined battery chemistry ")]
	UnknownBatteryChemistry = 0xFF
}
#endregion
#region Generated from Constants.Battery.Ac
public enum Ac: uint{
	[Description("AC power disconnected")]
	Offline = 0x00,
	[Description("AC power connected")]
	Online = 0x01,
	[Description("Undefined power source")]
	UnknownAcPower = 0xFF,
	[Description("Backup power connected")]
	BackupPower = 0x02
}
#endregion
#region Generated from Constants.Battery.Events
public enum EventId: byte{
	PowerChanged = 0x01
}
#endregion
}
