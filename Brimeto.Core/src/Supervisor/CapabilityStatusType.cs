using System.ComponentModel;

namespace Brimeto.Core.Supervisor
{
	/// <summary>
	/// Defines the status types currently used in CapabilityV2
	/// </summary>
	[Description("Defines the status types currently used in CapabilityV2")]
	public enum CapabilityStatusType : byte
	{
		/// <summary>
		/// Zero is the default, so an uninitialised field never reads as Valid, FactoryCalibration
		/// or UserCalibration.
		/// </summary>
		None = 0,
		/// <summary>
		/// Represents the status type that indicates if a capability is invalid
		/// </summary>
		[Description("Represents the status type that indicates if a capability is invalid")]
		Valid = 1,
		/// <summary>
		/// Represents the status type of a capability that indicates that something needs a factory calibration
		/// </summary>
		[Description("Represents the status type of a capability that indicates that something needs a factory calibration")]
		FactoryCalibration = 2,

		/// <summary>
		/// Represents the status type of a capability that indicates that something needs a user calibration
		/// </summary>
		[Description("Represents the status type of a capability that indicates that something needs a user calibration")]
		UserCalibration = 3,
	}
}
