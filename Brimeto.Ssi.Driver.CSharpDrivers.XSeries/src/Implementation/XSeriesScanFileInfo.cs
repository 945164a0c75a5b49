using System;
using System.IO;
using Brimeto.Ssi.Interfaces.Files;
using Brimeto.Ssi.Interfaces.Scanner;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
  /// <summary>
  /// Implements <see cref="IScanFileInfo"/>
  /// </summary>
  internal class XSeriesScanFileInfo : XSeriesFileInfo, IScanFileInfo
  {
    /// <summary>
    /// Holds a function to provide the stream to create a image file (.RGB) of the preview image
    /// </summary>
    internal Func<Stream> PreviewImageFunction;
    
    /// <summary>
    /// Holds a function to provide the stream to create a image file (.png) of the thumbnail
    /// </summary>
    internal Func<Stream> ThumbnailFunction;
    
    /// <summary>
    /// Hides the base Type with new; the value seen depends on the static type of the reference.
    /// </summary>
    public new FileType Type => FileType.Scan;

    /// <summary>
    /// The identifier of the scan
    /// </summary>
    public int ScanId { get; set; }

    /// <summary>
    /// The uuid of the scan
    /// </summary>
    public Guid ScanUuid { get; set; }

    public IScanParameter ScanParameter { get; set; }

    /// <summary>
    /// Each call invokes the provider and returns the stream it gives; the delegate must be set
    /// beforehand.
    /// </summary>
    public Stream PreviewImage()
    {
      return PreviewImageFunction.Invoke();
    }

    /// <summary>
    /// Throws NullReferenceException when ThumbnailFunction is unset.
    /// </summary>
    public Stream Thumbnail()
    {
      return ThumbnailFunction.Invoke();
    }

    /// <summary>
    /// Determines whether the instrument was leveled when the scan was acquired or not
    /// </summary>
    public bool InstrumentLeveled { get; set; }
  }
}
