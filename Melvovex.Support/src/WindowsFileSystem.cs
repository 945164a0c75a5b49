/*
 * Reads file timestamps through FileInfo and writes creation times through File, both in local
 * time.
 */
using System;
using System.IO;

namespace Melvovex.Support
{
	public class WindowsFileSystem : IFileSystem
	{
		public string RootDir { get; set; }

		public void Scan(string path)
		{
		}

		public DateTime GetCreationTime(FileInfo fi)
		{
			return fi.CreationTime;
		}

		public DateTime GetLastWriteTime(FileInfo fi)
		{
			return fi.LastWriteTime;
		}

		/// <summary>
		/// The file at path must already exist, or File.SetCreationTime throws.
		/// </summary>
		public void SetCreationTime(string path, DateTime creationTime)
		{
			File.SetCreationTime(path, creationTime);
		}
	}
}
