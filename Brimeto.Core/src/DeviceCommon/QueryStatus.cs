namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
	/// Status of query of instrument for description string and UI description file.
	/// </summary>
	public enum QueryStatus : ushort
	{
		/// <summary>
		/// Status not yet valid.
		/// </summary>
		None,

		/// <summary>
		/// Query command completed with success and (if requested) file exists at specified path.
		/// </summary>
		Present,

		/// <summary>
		/// Query completed with success but (if requested) file at specified path was not found.
		/// </summary>
		NotFound
	};
}
