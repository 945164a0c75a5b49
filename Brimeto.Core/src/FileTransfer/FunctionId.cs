namespace Brimeto.Core.FileTransfer
{
	/// <summary>
	/// Members are listed out of numeric order. Each value is explicit, so reordering keeps the
	/// codes, but renumbering changes what the other side receives.
	/// </summary>
	public enum FunctionId : byte
	{
		/// <summary>
		/// Copy and rename a folder.
		/// </summary>
		CopyFolder = 0x08,
		/// <summary>
		/// Copy and rename a file.
		/// </summary>
		CopyFile = 0x01,
		/// <summary>
		/// Write a file.
		/// </summary>
		WriteFile = 0x09,	
		/// <summary>
		/// Read a file.
		/// </summary>
		ReadFile = 0x0a,		
	
		/// <summary>
		/// Move and rename a file.
		/// </summary>
		MoveFile = 0x0C,	
		/// <summary>
		/// Delete a file.
		/// </summary>
		DeleteFile = 0x0D,    

		/// <summary>
		/// Create a new folder.
		/// </summary>
		CreateFolder = 0x0E,
		/// <summary>
		/// Move and rename a folder.
		/// </summary>
		MoveFolder = 0x0F,
		/// <summary>
		/// Delete a folder and all subfolders and files.
		/// </summary>
		DeleteFolder = 0x10,
		/// <summary>
		/// List all folders in a target folder.
		/// </summary>
		ListFolders = 0x11,
		/// <summary>
		/// List all files in a target folder.
		/// </summary>
		ListFiles = 0x12,
		
		/// <summary>
		/// These continue the sequence directly after ListFiles at 0x12.
		/// </summary>
		ValidateFile = 0x13,
		FileSize = 0x14
	}
}
