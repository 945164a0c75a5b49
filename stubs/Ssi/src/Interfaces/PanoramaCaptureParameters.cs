// Stand-in for the maker's SSI SDK (Brimeto.Ssi.Interfaces.Vision.CaptureParameter): the HDR and mosaic
// parameters of a panorama capture.
using Brimeto.Ssi.Interfaces.Scanner;

namespace Brimeto.Ssi.Interfaces.Vision.CaptureParameter
{
    /// <summary>Whether each picture is taken with several exposures.</summary>
    public interface ICaptureParameterHDR : IPanoramicCaptureParameter
    {
        bool HDR { get; set; }
    }

    /// <summary>How many pictures the panorama is made of.</summary>
    public interface ICaptureParameterMosaic : IPanoramicCaptureParameter
    {
        NumberOfMosaicImages NumberOfImages { get; set; }
    }
}
