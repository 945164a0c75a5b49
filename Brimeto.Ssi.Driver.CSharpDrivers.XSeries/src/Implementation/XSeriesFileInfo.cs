/*
 * Plain file entry whose Type is fixed to File; subclasses hide Type with new, so a reference
 * typed as XSeriesFileInfo still reports File.
 */
using System;
using Brimeto.Ssi.Interfaces.Files;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
  /// <summary>
  /// Implements <see cref="IFileInfo"/>
  /// </summary>
  internal class XSeriesFileInfo : IFileInfo
  {
    public FileType Type => FileType.File;
    public string Path { get; set; }

    public string Name { get; set; }

    public DateTime Created { get; set; }

    public uint Size { get; set; }
  }
}
