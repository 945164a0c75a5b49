using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Ssi.Interfaces.Files;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
  /// <summary>
  /// Implements <see cref="IFolderInfo"/>
  /// </summary>
  internal class XSeriesProjectInfo : XSeriesFileInfo, IFolderInfo
  {
    /// <summary>
    /// Holds a function to provide the stream to create a Bitmap of the project image
    /// </summary>
    internal Func<Stream> ProjectImageFunction;

    /// <summary>
    /// Hides the base Type with new; callers typed as XSeriesFileInfo still get File.
    /// </summary>
    public new FileType Type => FileType.Folder;

    public Guid ProjectUuid { get; set; }

    public int NextProjectScanID { get; set; }

    /// <summary>
    /// Throws NullReferenceException if ProjectImageFunction was never set.
    /// </summary>
    public Stream ProjectImage()
    {
      return ProjectImageFunction.Invoke();
    }

    public IEnumerable<string> FilesInside { get; set; }
  }
}
