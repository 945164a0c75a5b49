using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Ssi.Interfaces.Files;
using Brimeto.Ssi.Interfaces.Vision;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
  /// <summary>
  /// Implements <see cref="IPanoramaFileInfo"/>
  /// </summary>
  internal class XSeriesPanoramaFileInfo : XSeriesFileInfo, IPanoramaFileInfo
  {
    /// <summary>
    /// Holds a function to provide the stream to create a bitmap of the panorama thumbnail
    /// </summary>
    internal Func<int, Stream> ThumbnailFunction;

    public new FileType Type => FileType.Panorama;
    
    public int PanoramaId { get; set; }

    public int NumberOfCaptures { get; set; }

    /// <summary>
    /// Valid ids run from 0 to NumberOfCaptures - 1; e.g. with 3 captures, ids 0, 1 and 2 are
    /// allowed.
    /// </summary>
    public Stream Thumbnail(int id)
    {
      if (id < 0 || id >= NumberOfCaptures) throw new ArgumentOutOfRangeException();
      return ThumbnailFunction.Invoke(id);
    }

    public IEnumerable<ICaptureParameter> PanoramaParameter { get; set; }
  }
}
