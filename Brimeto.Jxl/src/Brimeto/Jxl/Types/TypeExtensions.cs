/*
 * Converts the library's own enums into the matching JXLSchema enums through extension methods,
 * with one switch per enum. Each switch lists the library values it accepts and throws
 * ArgumentOutOfRangeException for any other value, for example an integer cast to the enum that
 * matches no case. The exception names the parameter and carries the rejected value. Record
 * classes call these methods while building schema objects: JXLVerticalAdjustmentRecord uses the
 * vertical adjustment conversion, JXLDenmarkProjectionRecord the Denmark area one, and
 * JXLStationRecord the height measurement one.
 */
using System;

namespace Brimeto.Jxl.Types
{
    #region AzimuthTypeExtensions

    /// <summary>
    /// Undefined maps to the schema's Item member rather than to a member of the same name. The
    /// other five values map to identically named schema members.
    /// </summary>
    internal static class AzimuthTypeExtensions
    {
        public static JXLSchema.azimuthType ToSchemaType(this AzimuthType value)
        {
            switch (value)
            {
                case AzimuthType.Undefined: return JXLSchema.azimuthType.Item;
                case AzimuthType.Grid: return JXLSchema.azimuthType.Grid;
                case AzimuthType.Magnetic: return JXLSchema.azimuthType.Magnetic;
                case AzimuthType.Local: return JXLSchema.azimuthType.Local;
                case AzimuthType.WGS84: return JXLSchema.azimuthType.WGS84;
                case AzimuthType.Sun: return JXLSchema.azimuthType.Sun;
                // Reached for values such as (AzimuthType)99 that match none of the six cases
                // above.
                default: throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }

    #endregion


    #region AzimuthFormatTypeExtension

    /// <summary>
    /// Both cases map into azimuthOriginAtType: GridAzimuth is written as Equator and
    /// GeodeticAzimuth as ProjectionCentre. These are the same outputs OriginCenterTypeExtension
    /// gives for OriginAtEquator and OriginAtProjectionCenter.
    /// </summary>
    internal static class AzimuthFormatTypeExtension
    {
        public static JXLSchema.azimuthOriginAtType ToSchemaType(this AzimuthFormatType value)
        {
            switch (value)
            {
                case AzimuthFormatType.GridAzimuth: return JXLSchema.azimuthOriginAtType.Equator;
                case AzimuthFormatType.GeodeticAzimuth: return JXLSchema.azimuthOriginAtType.ProjectionCentre;
                default: throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }

    #endregion


    #region DenmarkAreaTypeExtensions

    /// <summary>
    /// JXLDenmarkProjectionRecord also sets AreaSpecified, so the result is always serialized,
    /// including None.
    /// </summary>
    internal static class DenmarkAreaTypeExtensions
    {
        public static JXLSchema.denmarkAreaType ToSchemaType(this DenmarkAreaType value)
        {
            switch (value)
            {
                case DenmarkAreaType.None: return JXLSchema.denmarkAreaType.None;
                case DenmarkAreaType.Zeeland: return JXLSchema.denmarkAreaType.Zeeland;
                case DenmarkAreaType.Jutland: return JXLSchema.denmarkAreaType.Jutland;
                case DenmarkAreaType.Bornholm: return JXLSchema.denmarkAreaType.Bornholm;
                default: throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }

    #endregion


    #region DistanceDisplayTypeExtensions

    /// <summary>
    /// The three distance kinds map by identical names, and any other value throws.
    /// </summary>
    internal static class DistanceDisplayTypeExtensions
    {
        public static JXLSchema.distanceDisplayType ToSchemaType(this DistanceDisplayType value)
        {
            switch (value)
            {
                case DistanceDisplayType.GridDistance: return JXLSchema.distanceDisplayType.GridDistance;
                case DistanceDisplayType.GroundDistance: return JXLSchema.distanceDisplayType.GroundDistance;
                case DistanceDisplayType.EllipsoidDistance: return JXLSchema.distanceDisplayType.EllipsoidDistance;
                default: throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }

    #endregion


    #region GridOrientationTypeExtensions

    /// <summary>
    /// Public, like HeightMeasurementTypeExtensions, so code outside the assembly can call it. The
    /// four orientations map by identical names.
    /// </summary>
    public static class GridOrientationTypeExtensions
    {
        public static JXLSchema.gridOrientType ToSchemaType(this GridOrientationType value)
        {
            switch (value)
            {
                case GridOrientationType.IncreasingNorthEast: return JXLSchema.gridOrientType.IncreasingNorthEast;
                case GridOrientationType.IncreasingSouthWest: return JXLSchema.gridOrientType.IncreasingSouthWest;
                case GridOrientationType.IncreasingNorthWest: return JXLSchema.gridOrientType.IncreasingNorthWest;
                case GridOrientationType.IncreasingSouthEast: return JXLSchema.gridOrientType.IncreasingSouthEast;
                default: throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }

    #endregion


    #region HeightMeasurementTypeExtensions

    /// <summary>
    /// JXLStationRecord calls this for the raw theodolite height method. BottomNotch is also the
    /// value that makes that record write its fixed nonzero offsets, while TrueHeight leaves them
    /// at zero.
    /// </summary>
    public static class HeightMeasurementTypeExtensions
    {
        public static JXLSchema.instTargetMeasurementMethodType ToSchemaType(this HeightMeasurementType value)
        {
            switch (value)
            {
                case HeightMeasurementType.TrueHeight: return JXLSchema.instTargetMeasurementMethodType.TrueHeight;
                case HeightMeasurementType.BottomNotch: return JXLSchema.instTargetMeasurementMethodType.BottomNotch;
                default: throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }

    #endregion


    #region HorizontalAdjustmentTypeExtensions

    /// <summary>
    /// Accepts only NoAdjustment and PlaneAdjustment; any other value throws.
    /// </summary>
    internal static class HorizontalAdjustmentTypeExtensions
    {
        public static JXLSchema.horizAdjType ToSchemaType(this HorizontalAdjustmentType value)
        {
            switch (value)
            {
                case HorizontalAdjustmentType.NoAdjustment: return JXLSchema.horizAdjType.NoAdjustment;
                case HorizontalAdjustmentType.PlaneAdjustment: return JXLSchema.horizAdjType.PlaneAdjustment;
                default: throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }

    #endregion


    #region ImageTypeExtensions

    /// <summary>
    /// Normal, the two HDR kinds and Plummet map by identical names.
    /// </summary>
    internal static class ImageTypeExtensions
    {
        public static JXLSchema.imageType ToSchemaType(this ImageType value)
        {
            switch (value)
            {
                case ImageType.Normal: return JXLSchema.imageType.Normal;
                case ImageType.HDRCombined: return JXLSchema.imageType.HDRCombined;
                case ImageType.HDRMulti: return JXLSchema.imageType.HDRMulti;
                case ImageType.Plummet: return JXLSchema.imageType.Plummet;
                default: throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }

    #endregion


    #region LensModelTypeExtensions

    /// <summary>
    /// Accepts only the two lens models, Rectilinear and FTheta.
    /// </summary>
    internal static class LensModelTypeExtensions
    {
        public static JXLSchema.lensModelType ToSchemaType(this LensModelType value)
        {
            switch (value)
            {
                case LensModelType.Rectilinear: return JXLSchema.lensModelType.Rectilinear;
                case LensModelType.FTheta: return JXLSchema.lensModelType.FTheta;
                default: throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }

    #endregion


    #region OriginCenterTypeExtension

    /// <summary>
    /// Targets the same schema enum as AzimuthFormatTypeExtension, so the two conversions can give
    /// identical schema values from different library enums.
    /// </summary>
    internal static class OriginCenterTypeExtension
    {
        public static JXLSchema.azimuthOriginAtType ToSchemaType(this OriginCenterType value)
        {
            switch (value)
            {
                case OriginCenterType.OriginAtEquator: return JXLSchema.azimuthOriginAtType.Equator;
                case OriginCenterType.OriginAtProjectionCenter: return JXLSchema.azimuthOriginAtType.ProjectionCentre;
                default: throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }

    #endregion


    #region PrismTypeExtensions

    /// <summary>
    /// Named ToJXLEnum rather than ToSchemaType, so callers must use that name. All thirteen prism
    /// types, including UnknownPrism, map by name, so only values outside the enum throw.
    /// </summary>
    internal static class PrismTypeExtensions
    {
        public static JXLSchema.prismType ToJXLEnum(this PrismType value)
        {
            switch (value)
            {
                case PrismType.SSeries360Prism: return JXLSchema.prismType.SSeries360Prism;
                case PrismType.SSeriesTraversePrism: return JXLSchema.prismType.SSeriesTraversePrism;
                case PrismType.Small318mmTiltablePrism: return JXLSchema.prismType.Small318mmTiltablePrism;
                case PrismType.Large635mmTiltablePrism: return JXLSchema.prismType.Large635mmTiltablePrism;
                case PrismType.MiniPrism: return JXLSchema.prismType.MiniPrism;
                case PrismType.SuperPrism: return JXLSchema.prismType.SuperPrism;
                case PrismType.CustomPrism: return JXLSchema.prismType.CustomPrism;
                case PrismType.VXSSeriesMultiTrack: return JXLSchema.prismType.VXSSeriesMultiTrack;
                case PrismType.DRTarget: return JXLSchema.prismType.DRTarget;
                case PrismType.R10_360Prism: return JXLSchema.prismType.R10_360Prism;
                case PrismType.ActiveTrack360: return JXLSchema.prismType.ActiveTrack360;
                case PrismType.HiPerPrism: return JXLSchema.prismType.HiPerPrism;
                case PrismType.UnknownPrism: return JXLSchema.prismType.UnknownPrism;
                default: throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }

    #endregion


    #region ScanTypeExtensions

    /// <summary>
    /// The schema members carry a Scan prefix that the library names do not: FullCircle becomes
    /// ScanFullCircle, and the same holds for Rectangle, Polygon and FullDome.
    /// </summary>
    internal static class ScanTypeExtensions
    {
        public static JXLSchema.scanType ToSchemaType(this ScanType value)
        {
            switch (value)
            {
                case ScanType.FullCircle: return JXLSchema.scanType.ScanFullCircle;
                case ScanType.Rectangle: return JXLSchema.scanType.ScanRectangle;
                case ScanType.Polygon: return JXLSchema.scanType.ScanPolygon;
                case ScanType.FullDome: return JXLSchema.scanType.ScanFullDome;
                default: throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }

    #endregion


    #region VerticalAdjustmentTypeExtensions

    /// <summary>
    /// Used by JXLVerticalAdjustmentRecord for both its ID-carrying and its ID-less schema objects.
    /// The four adjustment kinds, including the combined GeoidModelAndInclinedPlane, map by
    /// identical names.
    /// </summary>
    internal static class VerticalAdjustmentTypeExtensions
    {
        public static JXLSchema.vertAdjType ToSchemaType(this VerticalAdjustmentType value)
        {
            switch (value)
            {
                case VerticalAdjustmentType.NoAdjustment: return JXLSchema.vertAdjType.NoAdjustment;
                case VerticalAdjustmentType.InclinedPlane: return JXLSchema.vertAdjType.InclinedPlane;
                case VerticalAdjustmentType.GeoidModel: return JXLSchema.vertAdjType.GeoidModel;
                case VerticalAdjustmentType.GeoidModelAndInclinedPlane: return JXLSchema.vertAdjType.GeoidModelAndInclinedPlane;
                // Any value outside these four cases throws before a schema object is returned, so
                // neither of JXLVerticalAdjustmentRecord's schema objects is created for it.
                default: throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }

    #endregion
}
