using System;
using System.ComponentModel;
namespace Brimeto.Core.FileTransfer
{
	/// <summary>
	/// Predefined file areas to use with the file transfer protocol.
	/// </summary>
	[Description("Predefined file areas to use with the file transfer protocol.")]
	public enum FileArea : byte
	{
		/// <summary>
		/// No predefined file area, absolute file paths for the targer file system is used.
		/// </summary>
		[Description("No predefined file area, absolute file paths for the targer file system is used.")]
		None = 0,

		/// <summary>
		/// Predefined file area used for scan files
		/// </summary>
		[Description("Predefined file area used for scan files")]
		Scan,

		/// <summary>
		/// Predefined file area used for image files
		/// </summary>
		[Description("Predefined file area used for image files")]
		Images,

		/// <summary>
		/// Predefined file area used for trace files
		/// </summary>
		[Description("Predefined file area used for trace files")]
		Trace,

		/// <summary>
		/// Predefined file area used for service files
		/// </summary>
		[Description("Predefined file area used for service files")]
		Service,

		/// <summary>
		/// Predefined file area used for variable files
		/// </summary>
		[Description("Predefined file area used for variable files")]
		Variables,

		/// <summary>
		/// Predefined file area used for firmware files
		/// </summary>
		Firmware,

		/// <summary>
		/// I.e Usb memory stick
		/// </summary>
		[Description("I.e Usb memory stick")]
		ThumbDrive,

		/// <summary>
		/// Complete device memory, from root.
		/// </summary>
		Memory,

		/// <summary>
		/// Predefined file area used for panorama files
		/// </summary>
		[Description("Predefined file area used for panorama files")]
		Panorama,

		/// <summary>
		/// Predefined file area used for temporary files
		/// </summary>
		[Description("Predefined file area used for temporary files")]
		Temp = 0xFF,
	}
}
