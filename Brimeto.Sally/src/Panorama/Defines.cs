#pragma warning disable 1591 // XML comments

namespace Brimeto.Sally.Panorama
{
    public enum EventId : byte
    {
        PanoramaUpdate = 0x01,
        PanoramaComplete = 0x02,
    }

    /// <summary>
    /// Auto is 0 and Fixed takes 1 implicitly, so an unset value reads as Auto.
    /// </summary>
    [System.ComponentModel.Description ("The exposure/white balancing mode. ")]
    public enum ExposureMode : uint
    {
        [System.ComponentModel.Description ("Auto exposure and whitebalancing will be active during panorama")]
        Auto = 0,
        [System.ComponentModel.Description ("Exposure settings will be taken at the beginning of the panorama and stay fixed")]
        Fixed
    }

    /// <summary>
    /// Ids 0x01 through 0x07 are each used once. The planar start and estimate take 0x06 and 0x07,
    /// after the rectangular and polygonal ones.
    /// </summary>
    public enum FunctionId : byte
    {
        StartPanoramaRectangularFrame = 0x01,
        StartPanoramaPolygonalFrame = 0x02,
        StopPanorama = 0x03,
        EstimatePanoramaRectangularFrame = 0x04,
        EstimatePanoramaPolygonalFrame = 0x05,
        StartPanoramaPlanarFrame = 0x06,
        EstimatePanoramaPlanarFrame = 0x07
    }

    /// <summary>
    /// Res04Millirad is 1, Res009Millirad 2 and Res002Millirad 3. PanoramaResolutionLow aliases
    /// value 1, so it compares equal to Res04Millirad.
    /// </summary>
    [System.ComponentModel.Description ("The panorama resolution supported by the instrument [mRad]")]
    public enum PanoramaResolution : uint
    {
        [System.ComponentModel.Description ("Denotes a panorama resolution of 0.4 mrad")]
        Res04Millirad = 1,
        [System.ComponentModel.Description ("Denotes a panorama resolution of 0.09 mrad")]
        Res009Millirad,
        [System.ComponentModel.Description ("Denotes a panorama resolution of 0.02 mrad")]
        Res002Millirad,
        PanoramaResolutionLow = Res04Millirad,
    }
}

#pragma warning restore 1591 // XML comments
