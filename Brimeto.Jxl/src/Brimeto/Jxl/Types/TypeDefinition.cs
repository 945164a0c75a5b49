namespace Brimeto.Jxl.Types
{
    /// <summary>
    /// Azimuth format types
    /// </summary>
    public enum AzimuthFormatType
    {
        /// <summary>
        /// Azimuth is grid format
        /// </summary>
        GridAzimuth,

        /// <summary>
        /// Azimuth is geodetic format
        /// </summary>
        GeodeticAzimuth
    };

    /// <summary>
    /// Azimuth reference types.
    /// </summary>
    public enum AzimuthType
    {
        /// <summary>
        /// Azimuth type is undefined.
        /// </summary>
        Undefined,
        /// <summary>
        /// Azimuth is grid (plane) azimuth.
        /// </summary>
        Grid,
        /// <summary>
        /// Azimuth is magnetic azimuth.
        /// </summary>
        Magnetic,
        /// <summary>
        /// Azimuth is local azimuth.
        /// </summary>
        Local,
        /// <summary>
        /// Azimuth is WGS84 azimuth (ellipsoid).
        /// </summary>
        WGS84,
        /// <summary>
        /// Azimuth is sun azimuth.
        /// </summary>
        Sun
    };

    /// <summary>
    /// Denmark Area Type
    /// </summary>
    public enum DenmarkAreaType
    {
        /// <summary>
        /// Denmark is not supported
        /// </summary>
        None,
        /// <summary>
        /// Zeeland land zone.
        /// </summary>
        Zeeland,
        /// <summary>
        /// Jutland land zone.
        /// </summary>
        Jutland,
        /// <summary>
        /// Bornholm island
        /// </summary>
        Bornholm
    };

    /// <summary>
    /// Grid distance display type
    /// </summary>
    public enum DistanceDisplayType
    {
        /// <summary>
        /// Grid distance. The distance computed in the grid projection plane.
        /// </summary>
        GridDistance,

        /// <summary>
        /// Ground distance.  The distance sea level reduced.
        /// </summary>
        GroundDistance,

        /// <summary>
        /// Ellipsoid distance.  The distance projected onto the reference ellipsoid.
        /// </summary>
        EllipsoidDistance
    };

    /// <summary>
    /// Grid orientation type.
    /// </summary>
    public enum GridOrientationType
    {
        /// <summary>
        /// X / East increasing in the northerly direction,
        /// Y / North increasing in the easterly direction.
        /// </summary>
        IncreasingNorthEast,

        /// <summary>
        /// X / East increasing in the southerly direction,
        /// Y / North increasing in the easterly direction
        /// </summary>
        IncreasingSouthWest,

        /// <summary>
        /// X / East increasing in the northerly direction
        /// Y / North increasing in the westerly direction.
        /// </summary>
        IncreasingNorthWest,

        /// <summary>
        /// X / East increasing in the southerly direction,
        /// Y / North increasing in the westerly direction
        /// </summary>
        IncreasingSouthEast,
    };

    /// <summary>
    /// Height measurement type.
    /// </summary>
    public enum HeightMeasurementType
    {
        /// <summary>
        /// True height.
        /// </summary>
        TrueHeight,

        /// <summary>
        /// Bottom notch of measure pole.
        /// </summary>
        BottomNotch
    };

    /// <summary>
    /// Coordinate system's horizontal projection adjustment type.
    /// </summary>
    public enum HorizontalAdjustmentType
    {
        /// <summary>
        /// No adjustment is applied.
        /// </summary>
        NoAdjustment,

        /// <summary>
        /// Plane adjustment type.
        /// </summary>
        PlaneAdjustment
    }

    /// <summary>
    /// Image type.
    /// </summary>
    public enum ImageType
    {
        /// <summary>
        /// Normal.
        /// </summary>
        Normal,

        /// <summary>
        /// HDR combined.
        /// </summary>
        HDRCombined,

        /// <summary>
        /// HDR multi-photo.
        /// </summary>
        HDRMulti,

        /// <summary>
        /// Plummet.
        /// </summary>
        Plummet
    };

    /// <summary>
    /// Lens model types.
    /// </summary>
    public enum LensModelType
    {
        /// <summary>
        /// Rectilinear lens.
        /// </summary>
        Rectilinear,

        /// <summary>
        /// F-Theta (fish-eye) lens.
        /// </summary>
        FTheta,
    };

    /// <summary>
    /// Origin center type.
    /// </summary>
    public enum OriginCenterType
    {
        /// <summary>
        /// Origin is at the equator.
        /// </summary>
        OriginAtEquator,

        /// <summary>
        /// Origin is at the projection center.
        /// </summary>
        OriginAtProjectionCenter,
    };

    /// <summary>
    /// Prism types
    /// </summary>
    public enum PrismType
    {
        /// <summary>
        /// 360 degree prism
        /// </summary>
        SSeries360Prism,
        /// <summary>
        /// Traverse prism
        /// </summary>
        SSeriesTraversePrism,
        /// <summary>
        /// small tilting prism
        /// </summary>
        Small318mmTiltablePrism,
        /// <summary>
        /// large tilting prism
        /// </summary>
        Large635mmTiltablePrism,
        /// <summary>
        /// Mini prism
        /// </summary>
        MiniPrism,
        /// <summary>
        /// Super prism
        /// </summary>
        SuperPrism,
        /// <summary>
        /// Custom prism
        /// </summary>
        CustomPrism,
        /// <summary>
        /// VX S-Series Multi Track 360
        /// </summary>
        VXSSeriesMultiTrack,
        /// <summary>
        /// DR Target
        /// </summary>
        DRTarget,
        /// <summary>
        /// R10 360 Prism
        /// </summary>
        R10_360Prism,
        /// <summary>
        /// ActiveTrack 360
        /// </summary>
        ActiveTrack360,
        /// <summary>
        /// HiPer prism
        /// </summary>
        HiPerPrism,
        /// <summary>
        /// All other prism types.
        /// </summary>
        UnknownPrism,
    };

    /// <summary>
    /// Scan types.
    /// </summary>
    public enum ScanType
    {
        /// <summary>
        /// Full circle scan.
        /// </summary>
        FullCircle,

        /// <summary>
        /// Rectangular scan.
        /// </summary>
        Rectangle,

        /// <summary>
        /// Polygon scan.
        /// </summary>
        Polygon,

        /// <summary>
        /// Full dome scan.
        /// </summary>
        FullDome,
    };

    /// <summary>
    /// Coordinate system's height projection adjustment type.
    /// </summary>
    public enum VerticalAdjustmentType
    {
        /// <summary>
        /// No adjustment is applied.
        /// </summary>
        NoAdjustment,

        /// <summary>
        /// Inclined plane adjustment.
        /// </summary>
        InclinedPlane,

        /// <summary>
        /// Geoid model adjustment.
        /// </summary>
        GeoidModel,
        
        /// <summary>
        /// Geoid model and inclined plane adjustment.
        /// </summary>
        GeoidModelAndInclinedPlane,
    }
}
