using System;
using System.ComponentModel;

namespace Brimeto.Core.CoreCommon
{
	/// <summary>
	/// Enum values representing the beginning and ending values for different types of capabilities. When Core ranges start or end
	/// value is same as the category it is not listed seperately.
	/// </summary>
	[Description("Enum values representing the beginning and ending values for different types of capabilities. When Core ranges start or end"
		+ " value is same as the category it is not listed seperately.")]
	public enum CapabilityRanges : uint
	{
		/// <summary>
		/// The lowest value for a Device capability.
		/// </summary>
		[Description("The lowest value for a Device capability.")]
		DeviceStart = 1,
		/// <summary>
		/// The highest value for a Device capability.
		/// </summary>
		[Description("The highest value for a Device capability.")]
		DeviceEnd = 999,

		/// <summary>
		/// The lowest value for a Hardware capability.
		/// </summary>
		[Description("The lowest value for a Hardware capability.")]
		HardwareStart = 1000,
		/// <summary>
		/// The highest value for a Hardware capability.
		/// </summary>
		[Description("The highest value for a Hardware capability.")]
		HardwareEnd = 2999,
		/// <summary>
		/// The lowest value for a Function capability.
		/// </summary>
		[Description("The lowest value for a Function capability.")]
		FunctionStart = 5000,
		/// <summary>
		/// The lowest value for an Func capability defined in core.  Ending value of core range is same as FunctionEnd.
		/// (Although there are also some core Func capabilities in range 5024-5064!!!!)
		/// </summary>
		[Description("The lowest value for an Func capability defined in core.  Ending value of core range is same as FunctionEnd. "
			+ "(Although there are also some core Func capabilities in range 5024-5064!!!!)")]
		FuncCoreStart = 5900,
		/// <summary>
		/// The highest value for a Function capability.
		/// </summary>
		[Description("The highest value for a Function capability.")]
		FunctionEnd = 5999,
		/// <summary>
		/// The lowest value for a Abstract capability.
		/// </summary>
		[Description("The lowest value for a Abstract capability.")]
		AbstractStart = 6000,
		/// <summary>
		/// The highest value for a Abstract capability defined in core. Starting value of core range is same as AbstractStart.
		/// </summary>
		[Description("The highest value for a Abstract capability defined in core. "
			+ "Starting value of core range is same as AbstractStart.")]
		AbstractCoreEnd = 6050,
		/// <summary>
		/// The highest value for a Abstract capability.
		/// </summary>
		[Description("The highest value for a Abstract capability.")]
		AbstractEnd = 6999,
		/// <summary>
		/// The lowest value for a Main capability.
		/// </summary>
		[Description("The lowest value for a Main capability.")]
		MainStart = 7000,
		/// <summary>
		/// The lowest value for an Main capability defined in core.  
		/// (Although there are also some non-core Main capabilities in range 7020-7025!)
		/// </summary>
		[Description("The lowest value for an Main capability defined in core. "
			+ " (Although there are also some non-core Main capabilities in range 7020-7025!)")]
		MainCoreStart = 7016,
		/// <summary>
		/// The highest value for an Main capability defined in core. 
		/// </summary>
		[Description("The highest value for an Main capability defined in core. ")]
		MainCoreEnd = 7099,
		/// <summary>
		/// The highest value for a Main capability.
		/// </summary>
		[Description("The highest value for a Main capability.")]
		MainEnd = 7999,
		/// <summary>
		/// The lowest value for a Option capability.
		/// </summary>
		[Description("The lowest value for a Option capability.")]
		OptionsStart = 10000,
		/// <summary>
		/// The highest value for an Option capability defined in core. Starting value of core range is same as OptionsStart.
		/// </summary>
		[Description("The highest value for an Option capability defined in core. "
			+ "Starting value of core range is same as OptionsStart.")]
		OptionsCoreEnd = 10010,
		/// <summary>
		/// The highest value for an Option capability.
		/// </summary>
		[Description("The highest value for an Option capability.")]
		OptionsEnd = 10200,
		/// <summary>
		/// The lowest value for a Internal capability.
		/// </summary>
		[Description("The lowest value for a Internal capability.")]
		InternalsStart = 50000,
		/// <summary>
		/// The highest value for an Internal capability defined in core. Starting value of core range is same as InternalsStart.
		/// </summary>
		[Description("The highest value for an Internal capability defined in core. "
			+ "Starting value of core range is same as InternalsStart.")]
		InternalsCoreEnd = 50100,
		/// <summary>
		/// The highest value for an Internal capability.
		/// </summary>
		[Description("The highest value for an Internal capability.")]
		InternalsEnd = 50999

	}
}
