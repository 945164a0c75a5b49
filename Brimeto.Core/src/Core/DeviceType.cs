namespace Brimeto.Core.Core
{
	/// <summary>
	/// DeviceTypes
	/// </summary>
	public enum DeviceType : byte
	{
		/// <summary>
		/// These are byte codes; Supervisor takes the highest value, 255.
		/// </summary>
		Test = 100,
		Supervisor = 255
	}
}
