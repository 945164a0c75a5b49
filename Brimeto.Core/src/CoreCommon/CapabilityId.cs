using System.ComponentModel;


namespace Brimeto.Core.CoreCommon
{
	/// <summary>
	/// Defines IDs for capabilities used in Core.
	/// See CapabilityRange enum for start and end ranges for different types of capabilities.
	/// </summary>	
	[Description("Defines IDs for capabilities used in Core."
		+ " See CapabilityRange enum for start and end ranges for different types of capabilities.")]
	public enum CapabilityId : ushort
	{				
		//Device Capabilities

		//		***********		CORE CAPABILITIES			*****************
		//***********		DEVICE CAPABILITIES How to use:	*****************
		//	Device capabilities are "simple" capabilties that either exist or not.	  
		//	If a capability-enum has a deskription it's because it's used in CommonDiag
		//	and/or will be shown in GUI
							
		DevTestDevice = 1,
					
		//***********		HARDWARE CAPABILITIES				*****************
		//	Hardware capabilities describe some HW component in an instrument, that "simple" HW.	  
		//	in release 0.21 the Capabilities routers got support for RootCauses these can
		//	be used to from a better capability deskription a rootcause explains why a Capability
		//	has a certain status
		//	If a capability-enum has a deskription it's because it's used in CommonDiag
		//	and/or will be shown in GUI		
		//	Hardware capabilities range from 1000-2999		
                        						
														
		/// <summary>
		/// This device is running on simluated hardware.	IntParam2 contains DeviceType on real HW unit used.
		/// </summary>
		[Description("This device is running on simluated hardware.")]
		HwSimulated = 1031,
						
		//***********		FUNCTION CAPABILITIES				*****************

		//	Function capabilities are capabilities that denotes one or more subsystem in an instrument.
		//	Function capabilities ares always simple, either there or not.		  
		//	If a capability-enum has a deskription it's because it's used in CommonDiag
		//	and/or will be shown in GUI				
		
		//		OBS!	The current implementation of template capabilities included in
		//				the TemplateCore project requires the ranges of
		//				function capabilities to have continuous values					
		
		// Function capabilities range from 5000-5999		
			
		
		//	Capabilities >= FuncCoreStart are reserved for Core,
		
		/// <summary>
		/// This device is the master FW updater on its hardware unit.
		/// </summary>
		[Description("This device is the master FW updater on its hardware unit.")]
		FuncFwUpdateMaster = 5024,	
		
		/// <summary>
		/// This device is capable of firmware update.
		/// </summary>
		[Description("This device is capable of firmware update.")]
		FuncFwUpdaterDevice = 5025,

		// RESERVED PLACE FOR GENERIC UPDATE CAPABILITIES ( <= 5026 )
		
		FuncSession = 5027,

		/// <summary>
		/// A capability to inform clients if instrument needs service.
		/// </summary>
		[Description("A capability to inform clients if instrument needs service.")]
        FuncMaintenanceService = 5028,

		/// <summary>
		/// Summary of the instrument's functional status for all functions
		/// </summary>
		[Description("Summary of the instrument's functional status for all functions")]
		FuncOperationalSummary = 5030,

		/// <summary>
		/// This device is simulated, running on either a PC or on another device's hardware.
		/// </summary>
		[Description("This device is simulated, running on either a PC or on another device's hardware.")]
		FuncSimulated = 5031,

		/// <summary>
		/// Capability representing that all mounted devices are present
		/// </summary>
		[Description("Capability representing that all mounted devices are present")]
		FuncAllMountedDevices = 5032,

		/// <summary>
		/// The device has a real time clock to keep track of time
		/// </summary>
		[Description("The device has a real time clock to keep track of time")]
		FuncRtc = 5061,

		/// <summary>
		/// The device has WiFi connection possiblity
		/// </summary>
		[Description("The device has WiFi connection possiblity")]
		FuncWiFi = 5062,

		/// <summary>
		/// The device has long range radio (LRR)  connection possiblity
		/// </summary>
		[Description("The device has long range radio (LRR)  connection possiblity")]
		FuncLongRangeRadio = 5063,

		/// <summary>
		/// The one wire cache exists and was successfully read.
		/// </summary>
		[Description("The one wire cache exists and was successfully read.")]
		FuncOneWireCache = 5064,
		

		/// <summary>
		/// Instrument has a wifi infrastructure access point
		/// </summary>
		[Description("Instrument has a wifi infrastructure access point")]
		FuncWifiInfraAp = 5996,

		/// <summary>
		/// The one wire bus is functioning correctly at a HW level.
		/// </summary>
		[Description("The one wire bus is functioning correctly at a HW level.")]
		FuncOneWireBus = 5997,

		/// <summary>
		/// Summary of InterHeatInWorkingRange
		/// </summary>
		[Description("Summary of InterHeatInWorkingRange")]
		FuncHeatInWorkingRange = 5998,

		/// <summary>
		/// Summary of InterHeatNormal
		/// </summary>
		[Description("Summary of InterHeatNormal")]
		FuncHeatNormal = 5999,
		//		***********		ABSTRACT CAPABILITIES				*****************

		/// <summary>
		/// Summary of all supervisor Abstract capabilities.
		/// </summary>
		[Description("Summary of all supervisor Abstract capabilities.")]
		FuncAbstractSummerySupervisor = 6000,
		
		/// <summary>
		/// Supervisor capability to notify that variable area is working as intended.
		/// </summary>
		[Description("Supervisor capability to notify that variable area is working as intended.")]
		FuncAbstractVariableAreaSupervisor = 6001,
		
		// Capabilities >= AbstractCriticalLimit and <= AbstractCoreEnd are reserved for Core
				
		//		***********		MAIN CAPABILITIES					*****************				

		/// <summary>
		/// Summary of the instrument's functional status for all activated functions.
		/// </summary>
		[Description("Summary of the instrument's functional status for all activated functions.")]
		MainOperationalSummary = 7016,

		/// <summary>
		/// Instrument has AdHoc WiFi.
		/// </summary>
		[Description("Instrument has AdHoc WiFi.")]
		MainWiFi = 7017,

		/// <summary>
		/// Instrument has long range radio. (LRR)
		/// </summary>
		[Description("Instrument has long range radio. (LRR)")]
		MainLongRangeRadio = 7018,

		/// <summary>
		/// Instrument general self verification has passed. These are checks that are not related to a specific instrument functions.
		/// </summary>
		[Description("Instrument general self verification has passed."
			+ " These are checks that are not related to a specific instrument functions.")]
		MainSystemVerified = 7019,




		/// <summary>
		/// Instrument supports switching wifi channel with SetChannelRange.
		/// </summary>
		[Description("Instrument supports switching wifi channel with SetChannelRange.")]
		MainWifiApSetChannel = 7096,

		/// <summary>
		/// Instrument has an infrastructure accesspoint with WPA2.
		/// </summary>
		[Description("Instrument has an infrastructure accesspoint with WPA2.")]
		MainWifiApWpa2 = 7097,

		/// <summary>
		/// Instrument has next service date capability.
		/// </summary>
		[Description("Instrument has next service date capability.")]
		MainMaintenanceServiceDate = 7098,

		/// <summary>
		/// Instrument has an infrastructure accesspoint with WEP.
		/// </summary>
		[Description("Instrument has an infrastructure accesspoint with WEP.")]
		MainWifiAp = 7099,
		

		//		***********		OPTION CAPABILITIES					*****************
		
		/// <summary>
		/// This option is set when unlocking to service or admin to enable default capabilitites before real options are set.
		/// </summary>
		[Description("This option is set when unlocking to service or admin to enable default capabilitites before real options are set.")]
		OptServiceDefault = 10000,

		/// <summary>
		/// Option numbers must stay within OptionsStart 10000 and OptionsEnd 10200. Core owns 10000
		/// to OptionsCoreEnd 10010, which OptServiceDefault and these ten entries fill.
		/// </summary>
		OptWiFi = 10001,
		/// <summary>
		/// The option, function and main values for long range radio are separate ids: 10002, 5063
		/// and 7018.
		/// </summary>
		OptLongRangeRadio = 10002,
		OptBluetooth = 10003,
		/// <summary>
		/// OptCoreReserv4 to OptCoreReserv10 hold 10004 to 10010 so no one else takes the core
		/// option slots. A new core option should reuse one of them rather than go past 10010 into
		/// the shared range.
		/// </summary>
		OptCoreReserv4 = 10004,
		OptCoreReserv5 = 10005,
		OptCoreReserv6 = 10006,
		OptCoreReserv7 = 10007,
		OptCoreReserv8 = 10008,
		OptCoreReserv9 = 10009,
		/// <summary>
		/// The underlying type is ushort, so every capability value must stay at or below 65535.
		/// InternalsEnd, 50999, is well within that.
		/// </summary>
		OptCoreReserv10 = 10010,

		//		***********		INTERNAL CAPABILITIES				*****************

		/// <summary>
		/// The device that reports this internal capability informs the supervisor that it supports the standby state is supported.
		/// </summary>
		[Description("The device that reports this internal capability informs the supervisor that it supports the standby state is supported.")]
		InterStandbyStateSupported = 50000,

		/// <summary>
		/// The device that reports this internal capability informs the supervisor that it supports the update state. 
		/// </summary>
		[Description("The device that reports this internal capability informs the supervisor that it supports the update state. ")]
		InterUpdateStateSupported = 50001,

		/// <summary>
		/// This device supports the command PrepareStateChange
		/// </summary>
		[Description("This device supports the command PrepareStateChange")]
		InterPrepareStateChangeSupported = 50002,

		/// <summary>
		/// Indicates the status of the service log
		/// </summary>
		[Description("Indicates the status of the service log")]
		InterServiceLog = 50003,

		/// <summary>
		/// Indicates that the device keeps a cache of OneWire data
		/// </summary>
		[Description("Indicates that the device keeps a cache of OneWire data")]
		InterContainsOneWireCache = 50004,
		
		
		/// <summary>
		/// Device direct user registration
		/// </summary>
		[Description("Device direct user registration")]
		InterAllowUserRegistration = 50005,
			
			
		/// <summary>
		/// If invalidated temperature is critical (turn off), else temperature is within "good" and "normal" range ... but may be warning.
		/// </summary>
		[Description("If invalidated temperature is critical (turn off), else temperature is within \"good\" and \"normal\" range ... but may be warning.")]
		InterHeatInWorkingRange = 50006,
		           	
		           	
		/// <summary>
		/// Temperature is ok, this is invalidated if temperature is out of "good" and "normal" working range.
		/// </summary>
		[Description("Temperature is ok, this is invalidated if temperature is out of \"good\" and \"normal\" working range.")]
		InterHeatNormal = 50007,


	}
}
