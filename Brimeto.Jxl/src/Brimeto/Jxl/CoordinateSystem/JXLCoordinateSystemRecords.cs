/*
 * Maps coordinate-system settings (system names, datums, ellipsoid, horizontal adjustment and map
 * projections) onto generated JXLSchema objects. Each record overrides GetSchemaObject to build a
 * schema object stamped with its Id and Time, and GetSchemaType to name the choice slot that
 * object fills. Datum, ellipsoid and horizontal-adjustment records also offer a second form
 * without ID and timestamp. Projection records build their JXLSchema.Projection through a chain of
 * Projection getters, each taking base.Projection and adding its own fields.
 * JXLProjectionRecord.GetSchemaObject then copies any attached corrections and wraps the result in
 * a ProjectionRecord.
 */
using Brimeto.Jxl.Common;
using Brimeto.Jxl.Types;

namespace Brimeto.Jxl.CoordinateSystem
{
    /// <summary>
    /// This class represents a JXL Coordinate Sytem Record.
    /// </summary>
    public class JXLCoordinateSystemRecord : JXLBaseRecord
    {
        public string SystemName { get; set; }
        public string ZoneName { get; set; }
        public string DatumName { get; set; }

        /// <summary>
        /// Builds the standalone CoordinateSystemRecord: Id is converted with ToBytes, Time becomes
        /// TimeStamp, and the three name strings are copied as they are, so a null name reaches the
        /// schema object unchanged.
        /// </summary>
        internal override object GetSchemaObject()
        {
            return new JXLSchema.CoordinateSystemRecord()
            {
                ID = Id.ToBytes(),
                TimeStamp = this.Time,
                SystemName = SystemName,
                ZoneName = ZoneName,
                DatumName = DatumName
            };
        }
        /// <summary>
        /// Tags which choice slot the object from GetSchemaObject fills; because the object and its
        /// tag are returned by separate methods, the two must be kept in agreement when either
        /// changes.
        /// </summary>
        internal override JXLSchema.ItemsChoiceType4 GetSchemaType()
        {
            return JXLSchema.ItemsChoiceType4.CoordinateSystemRecord;
        }
    }

    /// <summary>
    /// Base JXL Datum Records
    /// </summary>
    public abstract class JXLDatumRecord : JXLBaseRecord
    {
        /// <summary>
        /// Each datum subclass supplies its content twice: GetSchemaObject returns a
        /// datumRecWithIDType carrying ID and TimeStamp, and this method returns the same fields as
        /// a datumRecType without them. A field added to one builder has to be added to the other.
        /// </summary>
        internal abstract JXLSchema.datumRecType GetSchemaObjectWithoutID();

        internal override JXLSchema.ItemsChoiceType4 GetSchemaType()
        {
            return JXLSchema.ItemsChoiceType4.DatumRecord;
        }
        /// <summary>
        /// Protected, so only the concrete datum kinds below can be created.
        /// </summary>
        protected JXLDatumRecord() { }
    }

    /// <summary>
    /// Datum choice that applies no transformation and carries no parameters.
    /// </summary>
    public class JXLNoDatumRecord : JXLDatumRecord
    {
        internal override object GetSchemaObject()
        {
            // Direction is left null here, whereas every other datum kind in this file writes
            // WGS84ToLocal.
            return new JXLSchema.datumRecWithIDType()
            {
                ID = Id.ToBytes(),
                Type = JXLSchema.datumType.NoDatum,
                TimeStamp = Time,
                Direction = null
            };
        }
        internal override JXLSchema.datumRecType GetSchemaObjectWithoutID()
        {
            return new JXLSchema.datumRecType()
            {
                Type = JXLSchema.datumType.NoDatum,
                Direction = null
            };
        }
    }

    public class JXLGridDatum : JXLDatumRecord
    {
        public string GridName { get; set; }

        /// <summary>
        /// Writes a GridDatum whose direction is fixed to WGS84ToLocal; GridName is the only value
        /// the caller supplies.
        /// </summary>
        internal override object GetSchemaObject()
        {
            return new JXLSchema.datumRecWithIDType()
            {
                ID = Id.ToBytes(),
                Type = JXLSchema.datumType.GridDatum,
                TimeStamp = Time,
                Direction = "WGS84ToLocal",
                GridName = GridName
            };
        }
        internal override JXLSchema.datumRecType GetSchemaObjectWithoutID()
        {
            return new JXLSchema.datumRecType()
            {
                Type = JXLSchema.datumType.GridDatum,
                Direction = "WGS84ToLocal",
                GridName = GridName
            };
        }
    }
    /// <summary>
    /// Same shape as JXLGridDatum; only the RTCMGrid datum type differs.
    /// </summary>
    public class JXLRTCMGridDatum : JXLDatumRecord
    {
        public string GridName { get; set; }

        internal override object GetSchemaObject()
        {
            return new JXLSchema.datumRecWithIDType()
            {
                ID = Id.ToBytes(),
                Type = JXLSchema.datumType.RTCMGrid,
                TimeStamp = Time,
                Direction = "WGS84ToLocal",
                GridName = GridName

            };
        }
        internal override JXLSchema.datumRecType GetSchemaObjectWithoutID()
        {
            return new JXLSchema.datumRecType()
            {
                Type = JXLSchema.datumType.RTCMGrid,
                Direction = "WGS84ToLocal",
                GridName = GridName
            };
        }
    }

    /// <summary>
    /// Translation-only datum shift. The ellipsoid values written with it come from no property:
    /// EarthRadius is Constants.WGS84EarthRadius and Flattening is computed as 1 / 298.257223563.
    /// Both therefore describe WGS84 whatever the translations are.
    /// </summary>
    public class JXLThreeParameterDatum : JXLDatumRecord
    {
        /// <summary>
        /// Translations are written through ToSchemaString with no unit conversion.
        /// </summary>
        public double TranslationX { get; set; }
        public double TranslationY { get; set; }
        public double TranslationZ { get; set; }

        /// <summary>
        /// Each translation is paired with its Specified flag set true, so all three are marked
        /// present even when left at zero.
        /// </summary>
        internal override object GetSchemaObject()
        {
            return new JXLSchema.datumRecWithIDType()
            {
                ID = Id.ToBytes(),
                Type = JXLSchema.datumType.ThreeParameter,
                TimeStamp = Time,
                Direction = "WGS84ToLocal",
                EarthRadius = Constants.WGS84EarthRadius.ToSchemaString(),
                Flattening = (1.0/298.257223563).ToSchemaString(),
                TranslationX = TranslationX.ToSchemaString(),
                TranslationXSpecified = true,
                TranslationY = TranslationY.ToSchemaString(),
                TranslationYSpecified = true,
                TranslationZ = TranslationZ.ToSchemaString(),
                TranslationZSpecified = true
            };
        }
        internal override JXLSchema.datumRecType GetSchemaObjectWithoutID()
        {
            return new JXLSchema.datumRecType()
            {
                Type = JXLSchema.datumType.ThreeParameter,
                Direction = "WGS84ToLocal",
                EarthRadius = Constants.WGS84EarthRadius.ToSchemaString(),
                Flattening = (1.0 / 298.257223563).ToSchemaString(),
                TranslationX = TranslationX.ToSchemaString(),
                TranslationXSpecified = true,
                TranslationY = TranslationY.ToSchemaString(),
                TranslationYSpecified = true,
                TranslationZ = TranslationZ.ToSchemaString(),
                TranslationZSpecified = true
            };
        }
    }
    /// <summary>
    /// Seven-parameter datum with three rotations, three translations and a scale. It is written
    /// with the same fixed WGS84 radius and flattening as JXLThreeParameterDatum.
    /// </summary>
    public class JXLSevenParameterDatum : JXLDatumRecord
    {
        /// <summary>
        /// Rotations go straight to ToSchemaString without the ToDegree step that the projection
        /// angles get, so they reach the schema in whatever unit the caller stored.
        /// </summary>
        public double RotationX { get; set; }
        public double RotationY { get; set; }
        public double RotationZ { get; set; }
        public double TranslationX { get; set; }
        public double TranslationY { get; set; }
        public double TranslationZ { get; set; }
        public double Scale { get; set; }

        /// <summary>
        /// Every Specified flag is set to true, so all seven parameters are emitted even when they
        /// keep their default of zero.
        /// </summary>
        internal override object GetSchemaObject()
        {
            return new JXLSchema.datumRecWithIDType()
            {
                ID = Id.ToBytes(),
                Type = JXLSchema.datumType.SevenParameter,
                TimeStamp = Time,
                Direction = "WGS84ToLocal",
                EarthRadius = Constants.WGS84EarthRadius.ToSchemaString(),
                Flattening = (1.0 / 298.257223563).ToSchemaString(),
                RotationX = RotationX.ToSchemaString(),
                RotationXSpecified = true,
                RotationY = RotationY.ToSchemaString(),
                RotationYSpecified = true,
                RotationZ = RotationZ.ToSchemaString(),
                RotationZSpecified = true,
                TranslationX = TranslationX.ToSchemaString(),
                TranslationXSpecified = true,
                TranslationY = TranslationY.ToSchemaString(),
                TranslationYSpecified = true,
                TranslationZ = TranslationZ.ToSchemaString(),
                TranslationZSpecified = true,
                Scale = this.Scale.ToSchemaString(),
                ScaleSpecified = true
            };
        }
        /// <summary>
        /// Mirrors GetSchemaObject field for field, minus ID and TimeStamp; the two must be changed
        /// together.
        /// </summary>
        internal override JXLSchema.datumRecType GetSchemaObjectWithoutID()
        {
            return new JXLSchema.datumRecType()
            {
                Type = JXLSchema.datumType.SevenParameter,
                Direction = "WGS84ToLocal",
                EarthRadius = Constants.WGS84EarthRadius.ToSchemaString(),
                Flattening = (1.0 / 298.257223563).ToSchemaString(),
                RotationX = RotationX.ToSchemaString(),
                RotationXSpecified = true,
                RotationY = RotationY.ToSchemaString(),
                RotationYSpecified = true,
                RotationZ = RotationZ.ToSchemaString(),
                RotationZSpecified = true,
                TranslationX = TranslationX.ToSchemaString(),
                TranslationXSpecified = true,
                TranslationY = TranslationY.ToSchemaString(),
                TranslationYSpecified = true,
                TranslationZ = TranslationZ.ToSchemaString(),
                TranslationZSpecified = true,
                Scale= this.Scale.ToSchemaString(),
                ScaleSpecified = true
            };
        }
    }

    /// <summary>
    /// JXL Ellipsoid Record
    /// </summary>
    public class JXLEllipsoidRecord : JXLBaseRecord
    {
        /// <summary>
        /// Equatorial (equal to semi-major) radius of ellipsoid in meters
        /// </summary>
        public double EarthRadius { get; set; } = double.NaN;

        /// <summary>
        /// Flattening of ellipsoid (Equatorial radius - polar radius)/ equatorial radius
        /// </summary>
        public double Flattening { get; set; } = double.NaN;

        /// <summary>
        /// EarthRadius and Flattening default to NaN, so a record whose values were never set
        /// passes NaN, not zero, into ToSchemaString.
        /// </summary>
        internal override object GetSchemaObject()
        {
            return new JXLSchema.ellipsoidRecWithIDType()
            {
                ID = Id.ToBytes(),
                TimeStamp = Time,
                EarthRadius = EarthRadius.ToSchemaString(),
                Flattening = Flattening.ToSchemaString()
            };
        }
        /// <summary>
        /// Declared without override, so it is reached through a JXLEllipsoidRecord reference
        /// rather than through the base record.
        /// </summary>
        internal JXLSchema.ellipsoidRecType GetSchemaObjectWithoutID()
        {
            return new JXLSchema.ellipsoidRecType()
            {
                EarthRadius = EarthRadius.ToSchemaString(),
                Flattening = Flattening.ToSchemaString()
            };
        }
        internal override JXLSchema.ItemsChoiceType4 GetSchemaType()
        {
            return JXLSchema.ItemsChoiceType4.EllipsoidRecord;
        }
    }

    /// <summary>
    /// Records the horizontal adjustment choice; its whole content is Type, converted by
    /// ToSchemaType.
    /// </summary>
    public class JXLHorizontalAdjustmentRecord : JXLBaseRecord
    {
        public HorizontalAdjustmentType Type { get; set; }

        internal override object GetSchemaObject()
        {
            return new JXLSchema.horizAdjRecWithIDType()
            {
                ID = Id.ToBytes(),
                TimeStamp = Time,
                Type = Type.ToSchemaType()
            };
        }
        /// <summary>
        /// Same content as GetSchemaObject without ID and TimeStamp; like the ellipsoid form, it is
        /// not an override.
        /// </summary>
        internal JXLSchema.horizAdjRecType GetSchemaObjectWithoutID()
        {
            return new JXLSchema.horizAdjRecType()
            {
                Type = Type.ToSchemaType()
            };
        }
        internal override JXLSchema.ItemsChoiceType4 GetSchemaType()
        {
            return JXLSchema.ItemsChoiceType4.HorizontalAdjustmentRecord;
        }
    }

    /// <summary>
    /// Base JXL Projection Records
    /// </summary>
    public abstract class JXLProjectionRecord : JXLBaseRecord
    {
        /// <summary>
        /// Optional. When null, GetSchemaObject leaves south azimuth, grid orientation and
        /// sea-level correction unset on the projection.
        /// </summary>
        public JXLCorrectionsRecord CorrectionsRecord { get; set; }

        /// <summary>
        /// Each access builds a new schema Projection, so GetSchemaObject can add corrections to
        /// the returned object without affecting later calls.
        /// </summary>
        internal abstract JXLSchema.Projection Projection { get; }

        /// <summary>
        /// Reads Projection once into p, so the subclass getter chain runs a single time and the
        /// corrections land on that one instance before it is wrapped.
        /// </summary>
        internal override object GetSchemaObject()
        {
            JXLSchema.Projection p = Projection;

            // All three corrections are copied together, each with its Specified flag; there is no
            // way to supply only one of them.
            if (CorrectionsRecord != null)
            {
                p.SouthAzimuth = CorrectionsRecord.SouthAzimuth.ToSchemaType();
                p.SouthAzimuthSpecified = true;
                p.GridOrientation = CorrectionsRecord.GridOrientation.ToSchemaType();
                p.GridOrientationSpecified = true;
                p.ApplySeaLevelCorrection = CorrectionsRecord.ApplySeaLevelCorrection.ToSchemaType();
                p.ApplySeaLevelCorrectionSpecified = true;
            }

            // The wrapper carries ID and TimeStamp, while the nested Projection holds the
            // type-specific fields.
            return new JXLSchema.ProjectionRecord()
            {
                ID = Id.ToBytes(),
                TimeStamp = Time,
                Projection = p
            };
        }

        internal override JXLSchema.ItemsChoiceType4 GetSchemaType()
        {
            return JXLSchema.ItemsChoiceType4.ProjectionRecord;
        }
        protected JXLProjectionRecord() { }
    }
    /// <summary>
    /// Writes only its projection type; none of the origin fields from JXLMapProjectionRecordBase
    /// are included.
    /// </summary>
    public class JXLNoProjectionRecord : JXLProjectionRecord
    {
        internal override JXLSchema.Projection Projection
        {
            get
            {
                return new JXLSchema.Projection {
                    Type = JXLSchema.projectionType.NoProjection
                };
            }
        }
    }
    /// <summary>
    /// Writes a type and Scale, and no origin fields.
    /// </summary>
    public class JXLScaleOnlyProjectionRecord : JXLProjectionRecord
    {
        public double Scale { get; set; }

        internal override JXLSchema.Projection Projection
        {
            get
            {
                return new JXLSchema.Projection {
                    Type = JXLSchema.projectionType.ScaleOnly,
                    Scale = Scale.ToSchemaString()
                };
            }
        }
    }

    /// <summary>
    /// Base JXL Map Projections that do not have a scale factor
    /// </summary>
    public abstract class JXLMapProjectionRecordBase : JXLProjectionRecord
    {
        /// <summary>
        /// Each concrete projection returns its fixed schema type here, and the Projection getter
        /// below writes it.
        /// </summary>
        internal abstract JXLSchema.projectionType ProjectionType { get; }

        /// <summary>
        /// Copied unchanged, so a null file name is passed through to the schema object.
        /// </summary>
        public string ShiftGridFileName { get; set; }
        /// <summary>
        /// Both central angles pass through ToDegree, the same conversion that turns
        /// Constants.HalfPi into the pole latitude for UPS North, so they are held in radians.
        /// </summary>
        public double CentralLatitude { get; set; }
        public double CentralLongitude { get; set; }
        /// <summary>
        /// False northing and easting are written without conversion and are always flagged
        /// Specified, so zero is written rather than omitted.
        /// </summary>
        public double FalseNorthing { get; set; }
        public double FalseEasting { get; set; }

        /// <summary>
        /// Base of the getter chain. It creates a new Projection with the type and origin fields;
        /// subclasses call base.Projection and add their own fields to that object.
        /// </summary>
        internal override JXLSchema.Projection Projection
        {
            get
            {
                return new JXLSchema.Projection()
                {
                    Type = ProjectionType,
                    ShiftGridFileName = ShiftGridFileName,
                    CentralLatitude = CentralLatitude.ToDegree().ToSchemaString(),
                    CentralLongitude = CentralLongitude.ToDegree().ToSchemaString(),
                    FalseNorthing = FalseNorthing.ToSchemaString(),
                    FalseNorthingSpecified = true,
                    FalseEasting = FalseEasting.ToSchemaString(),
                    FalseEastingSpecified = true
                };
            }
        }
        protected JXLMapProjectionRecordBase() { }
    }

    /// <summary>
    /// Adds Scale on top of the origin fields. Most concrete projections derive from here, while
    /// the two conic ones skip this level and write no Scale.
    /// </summary>
    public abstract class JXLScaledMapProjectionRecordBase : JXLMapProjectionRecordBase
    {
        public double Scale { get; set; }

        internal override JXLSchema.Projection Projection
        {
            get
            {
                // Starting from the base object means type and origin fields are already filled
                // before Scale is added.
                JXLSchema.Projection p = base.Projection;

                p.Scale = Scale.ToSchemaString();

                return p;
            }
        }
        protected JXLScaledMapProjectionRecordBase() { }
    }

    /// <summary>
    /// JXL Plane Projection Record
    /// </summary>
    public class JXLPlaneProjectionRecord : JXLScaledMapProjectionRecordBase
    {
        /// <summary>
        /// OriginHeight and OriginElevation are written as stored; only Rotation goes through
        /// ToDegree.
        /// </summary>
        public double OriginHeight { get; set; }
        public double OriginElevation { get; set; }
        public double Rotation { get; set; }

        internal override JXLSchema.projectionType ProjectionType
        {
            get
            {
                return JXLSchema.projectionType.Plane;
            }
        }
        /// <summary>
        /// For a Plane the chain runs map base, then scale, then these three values, each marked
        /// Specified.
        /// </summary>
        internal override JXLSchema.Projection Projection
        {
            get
            {
                JXLSchema.Projection p = base.Projection;
                p.OriginHeight = OriginHeight.ToSchemaString();
                p.OriginHeightSpecified = true;
                p.OriginElevation = OriginElevation.ToSchemaString();
                p.OriginElevationSpecified = true;
                p.Rotation = Rotation.ToDegree().ToSchemaString();
                p.RotationSpecified = true;
                return p;
            }
        }
    }
    /// <summary>
    /// Like the other one-member projection classes below, this only chooses the schema type; every
    /// written field comes from the scaled base.
    /// </summary>
    public class JXLMercatorProjectionRecord : JXLScaledMapProjectionRecordBase
    {
        internal override JXLSchema.projectionType ProjectionType
        {
            get
            {
                return JXLSchema.projectionType.Mercator;
            }
        }
    }
    public class JXLTransverseMercatorProjectionRecord : JXLScaledMapProjectionRecordBase
    {
        internal override JXLSchema.projectionType ProjectionType
        {
            get
            {
                return JXLSchema.projectionType.TransverseMercator;
            }
        }

    }
    public class JXLUniversalTransverseMercatorProjectionRecord : JXLScaledMapProjectionRecordBase
    {
        internal override JXLSchema.projectionType ProjectionType
        {
            get
            {
                return JXLSchema.projectionType.UniversalTransverseMercator;
            }
        }

    }
    public class JXLLambert1ParallelProjectionRecord : JXLScaledMapProjectionRecordBase
    {
        internal override JXLSchema.projectionType ProjectionType
        {
            get
            {
                return JXLSchema.projectionType.Lambert1Parallel;
            }
        }

    }
    public class JXLObliqueConformalCylindricalProjectionRecord : JXLScaledMapProjectionRecordBase
    {
        internal override JXLSchema.projectionType ProjectionType
        {
            get
            {
                return JXLSchema.projectionType.ObliqueConformalCylindrical;
            }
        }
    }
    public class JXLObliqueStereographicProjectionRecord : JXLScaledMapProjectionRecordBase
    {
        internal override JXLSchema.projectionType ProjectionType
        {
            get
            {
                return JXLSchema.projectionType.ObliqueStereographic;
            }
        }
    }
    public class JXLRDStereographicProjectionRecord : JXLScaledMapProjectionRecordBase
    {
        internal override JXLSchema.projectionType ProjectionType
        {
            get
            {
                return JXLSchema.projectionType.RDStereographic;
            }
        }
    }
    public class JXLCassiniSoldnerProjectionRecord : JXLScaledMapProjectionRecordBase
    {
        internal override JXLSchema.projectionType ProjectionType
        {
            get
            {
                return JXLSchema.projectionType.CassiniSoldner;
            }
        }
    }
    public class JXLNewZealandMapGridProjectionRecord : JXLScaledMapProjectionRecordBase
    {
        internal override JXLSchema.projectionType ProjectionType
        {
            get
            {
                return JXLSchema.projectionType.NewZealandMapGrid;
            }
        }
    }
    public class JXLHungarianEOVProjectionRecord : JXLScaledMapProjectionRecordBase
    {
        internal override JXLSchema.projectionType ProjectionType
        {
            get
            {
                return JXLSchema.projectionType.HungarianEOV;
            }
        }
    }
    public class JXLStereographicDoubleProjectionRecord : JXLScaledMapProjectionRecordBase
    {
        internal override JXLSchema.projectionType ProjectionType
        {
            get
            {
                return JXLSchema.projectionType.StereographicDouble;
            }
        }
    }
    public class JXLPolarStereographicProjectionRecord : JXLScaledMapProjectionRecordBase
    {
        internal override JXLSchema.projectionType ProjectionType
        {
            get
            {
                return JXLSchema.projectionType.PolarStereographic;
            }
        }
    }
    /// <summary>
    /// Base JXL Conic Map Projection Record
    /// </summary>
    public abstract class JXLConicMapProjectionRecordBase : JXLMapProjectionRecordBase
    {
        /// <summary>
        /// Standard parallels, converted with ToDegree like the central latitude and longitude.
        /// </summary>
        public double Parallel1 { get; set; }
        public double Parallel2 { get; set; }

        /// <summary>
        /// Conic projections derive directly from JXLMapProjectionRecordBase, so their object has
        /// the origin fields and both parallels but no Scale.
        /// </summary>
        internal override JXLSchema.Projection Projection
        {
            get
            {
                JXLSchema.Projection p = base.Projection;
                p.Parallel1 = Parallel1.ToDegree().ToSchemaString();
                p.Parallel2 = Parallel2.ToDegree().ToSchemaString();
                return p;
            }
        }
        protected JXLConicMapProjectionRecordBase() { }
    }
    public class JXLLambert2ParallelProjectionRecord : JXLConicMapProjectionRecordBase
    {
        internal override JXLSchema.projectionType ProjectionType
        {
            get
            {
                return JXLSchema.projectionType.Lambert2Parallel;
            }
        }
    }
    public class JXLAlbersEqualAreaConicProjectionRecord : JXLConicMapProjectionRecordBase
    {
        internal override JXLSchema.projectionType ProjectionType
        {
            get
            {
                return JXLSchema.projectionType.AlbersEqualAreaConic;
            }
        }
    }

    /// <summary>
    /// Base JXL Oblique Mercator Projection Record
    /// </summary>
    public class JXLObliqueMercatorAngleProjectionRecord : JXLScaledMapProjectionRecordBase
    {
        /// <summary>
        /// Azimuth goes through ToDegree. AzimuthFormat, OriginCenter and Rectify are mapped with
        /// ToSchemaType into the AzimuthAt, OriginAt and Rectify fields.
        /// </summary>
        public double Azimuth { get; set; }
        public AzimuthFormatType AzimuthFormat { get; set; }
        public OriginCenterType OriginCenter { get; set; }
        public bool Rectify { get; set; }

        internal override JXLSchema.projectionType ProjectionType
        {
            get
            {
                return JXLSchema.projectionType.ObliqueMercatorAngle;
            }
        }
        /// <summary>
        /// Adds the four oblique-mercator fields, each with its Specified flag, after the scaled
        /// base has set type, origin and Scale.
        /// </summary>
        internal override JXLSchema.Projection Projection
        {
            get
            {
                JXLSchema.Projection p = base.Projection;

                p.Azimuth = Azimuth.ToDegree().ToSchemaString();
                p.AzimuthSpecified = true;
                p.AzimuthAt = AzimuthFormat.ToSchemaType();
                p.AzimuthAtSpecified = true;
                p.OriginAt = OriginCenter.ToSchemaType();
                p.OriginAtSpecified = true;
                p.Rectify = Rectify.ToSchemaType();
                p.RectifySpecified = true;
               
                return p;
            }
        }
    }
    /// <summary>
    /// Inherits and writes every oblique-mercator field; only the projection type differs.
    /// </summary>
    public class JXLRSOProjectionRecord : JXLObliqueMercatorAngleProjectionRecord
    {
        internal override JXLSchema.projectionType ProjectionType
        {
            get
            {
                return JXLSchema.projectionType.RSO;
            }
        }
    }

    public class JXLUPSNorthProjectionRecord : JXLScaledMapProjectionRecordBase
    {
        internal override JXLSchema.projectionType ProjectionType
        {
            get
            {
                return JXLSchema.projectionType.UPSNorth;
            }
        }
        /// <summary>
        /// Replaces the CentralLatitude set by the base chain with Constants.HalfPi converted to
        /// degrees. Whatever the caller put in CentralLatitude is not written; CentralLongitude and
        /// the other fields are kept.
        /// </summary>
        internal override JXLSchema.Projection Projection
        {
            get
            {
                JXLSchema.Projection p = base.Projection;
                p.CentralLatitude = Constants.HalfPi.ToDegree().ToSchemaString();
                return p;
            }
        }
    }
}
