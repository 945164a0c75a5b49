using System;
using Brimeto.Jxl.Common;
using Brimeto.Jxl.Types;


namespace Brimeto.Jxl.CoordinateSystem
{
    #region JXLUPSSouthProjectionRecord

    /// <summary>
    /// Specifies Universal Polar Stereographic (South) projection.
    /// </summary>
    public class JXLUPSSouthProjectionRecord : JXLScaledMapProjectionRecordBase
    {
        /// <summary>
        /// The schema projection type is fixed for this record and is not settable.
        /// </summary>
        internal override JXLSchema.projectionType ProjectionType => JXLSchema.projectionType.UPSSouth;

        internal override JXLSchema.Projection Projection
        {
            get
            {
                // Starts from the base projection fields and overrides only CentralLatitude.
                var projection = base.Projection;
                // The latitude is always fixed at the south pole. -PI/2 radians becomes -90
                // degrees, written as "-90", and replaces any value the base set.
                projection.CentralLatitude = ((-Constants.HalfPi).ToDegree()).ToSchemaString();
                return projection;
            }
        }
    }

    #endregion


    #region JXLKrovakProjectionRecord

    /// <summary>
    /// Specifies Krovak projection (Czech Republic).
    /// </summary>
    public class JXLKrovakProjectionRecord : JXLScaledMapProjectionRecordBase
    {
        /// <summary>
        /// Gets or sets ferro constant in radians.
        /// </summary>
        public double FerroConstant { get; set; }

        internal override JXLSchema.projectionType ProjectionType => JXLSchema.projectionType.Krovak;

        internal override JXLSchema.Projection Projection
        {
            get
            {
                var projection = base.Projection;
                // FerroConstant is held in radians and written in degrees. For example, 0.5
                // radians becomes about 28.648 degrees, written with up to 14 decimals.
                projection.FerroConstant = FerroConstant.ToDegree().ToSchemaString();
                return projection;
            }
        }
    }

    #endregion


    #region JXLUnitedKingdomNationalGridProjectionRecord

    /// <summary>
    /// Specifies United Kingdom National Grid projection.
    /// </summary>
    public class JXLUnitedKingdomNationalGridProjectionRecord : JXLScaledMapProjectionRecordBase
    {
        /// <summary>
        /// Gets or sets file name of UK National Grid north grid shift file.
        /// </summary>
        public string UKNorthGridFile { get; set; }

        /// <summary>
        /// Gets or sets file name of UK National Grid east grid shift file.
        /// </summary>
        public string UKEastGridFile { get; set; }

        internal override JXLSchema.projectionType ProjectionType => JXLSchema.projectionType.UnitedKingdomNationalGrid;

        internal override JXLSchema.Projection Projection
        {
            get
            {
                var projection = base.Projection;
                // Both grid file names are copied as given, with no check for null or empty.
                projection.NorthGridFile = this.UKNorthGridFile;
                projection.EastGridFile = this.UKEastGridFile;
                return projection;
            }
        }
    }

    #endregion


    #region JXLDenmarkProjectionRecord

    /// <summary>
    /// Specifies Denmark projection.
    /// </summary>
    public class JXLDenmarkProjectionRecord : JXLScaledMapProjectionRecordBase
    {
        /// <summary>
        /// Gets or sets area type (None, Zeeland, Jutland, Bornholm).
        /// </summary>
        public DenmarkAreaType Area { get; set; }

        internal override JXLSchema.projectionType ProjectionType => JXLSchema.projectionType.Denmark;

        internal override JXLSchema.Projection Projection
        {
            get
            {
                var projection = base.Projection;
                projection.Area = this.Area.ToSchemaType();
                // Without this flag XmlSerializer omits the Area element, so it is set for every
                // area, including None.
                projection.AreaSpecified = true;
                return projection;
            }
        }
    }

    #endregion


    #region JXLProjectionGridProjectionRecord

    /// <summary>
    /// Specifies a projection defined by a projection grid file.
    /// </summary>
    public class JXLProjectionGridProjectionRecord : JXLProjectionRecord
    {
        #region Public Properties

        /// <summary>
        /// File name of horizontal shift grid file associated with the given projection.
        /// </summary>
        public string ShiftGridFile { get; set; }

        /// <summary>
        /// File name of projection grid file associated with the given projection.
        /// </summary>
        public string ProjectionGridFile { get; set; }

        internal override JXLSchema.Projection Projection
        {
            get
            {
                // This builds a new Projection rather than extending base.Projection. Only the
                // type and the two grid file names are set.
                return new JXLSchema.Projection
                {
                    Type = JXLSchema.projectionType.ProjectionGrid,
                    ShiftGridFileName = ShiftGridFile,
                    ProjectionGridFile = ProjectionGridFile
                };
            }
        }

        #endregion Public Properties
    }

    #endregion


    #region JXLSnakeGridProjectionRecord

    /// <summary>
    /// Specifies Snake Grid projection.
    /// </summary>
    public class JXLSnakeGridProjectionRecord : JXLProjectionRecord
    {
        /// <summary>
        /// Gets or sets file name of the SnakeGrid parameter file associated with the given projection.
        /// </summary>
        public string SnakeGridParameterFile { get; set; }

        #region Public Properties

        internal override JXLSchema.Projection Projection
        {
            get
            {
                // The parameter file name goes into ShiftGridFileName, the same field the
                // projection grid record uses for its shift grid file.
                return new JXLSchema.Projection
                {
                    Type = JXLSchema.projectionType.SnakeGrid,
                    ShiftGridFileName = SnakeGridParameterFile
                };
            }
        }

        #endregion Public Properties
    }

    #endregion


    #region JXLScapiCustomProjectionRecord

    /// <summary>
    /// Specifies custom SCAPI projection.
    /// </summary>
    public class JXLScapiCustomProjectionRecord : JXLProjectionRecord
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets custom SCAPI projection parameters.
        /// </summary>
        public JXLSchema.ScapiCustomProjectionData ScapiCustomProjectionData { get; set; }

        internal override JXLSchema.Projection Projection
        {
            get
            {
                // The custom parameter object is assigned as given. A null yields a projection
                // with only its type set.
                return new JXLSchema.Projection
                {
                    Type = JXLSchema.projectionType.SCAPICustom,
                    ScapiCustomProjectionData = ScapiCustomProjectionData
                };
            }
        }

        #endregion Public Properties
    }

    #endregion


    #region JXLVerticalAdjustmentRecord

    /// <summary>
    /// Vertical adjustment method. GetSchemaObject writes it as a standalone record with ID and
    /// time stamp; GetSchemaObjectWithoutID writes it as a bare type.
    /// </summary>
    public class JXLVerticalAdjustmentRecord : JXLBaseRecord
    {
        #region Public Properties

        public VerticalAdjustmentType Type { get; set; }

        #endregion Public Properties

        #region Internal Methods

        internal override object GetSchemaObject()
        {
            return new JXLSchema.vertAdjRecWithIDType
            {
                ID = Id.ToBytes(),
                TimeStamp = Time,
                Type = Type.ToSchemaType()
            };
        }

        /// <summary>
        /// Carries only the Type; no ID or TimeStamp is written.
        /// </summary>
        internal JXLSchema.vertAdjRecType GetSchemaObjectWithoutID()
        {
            return new JXLSchema.vertAdjRecType
            {
                Type = Type.ToSchemaType()
            };
        }

        internal override JXLSchema.ItemsChoiceType4 GetSchemaType()
        {
            return JXLSchema.ItemsChoiceType4.VerticalAdjustmentRecord;
        }

        #endregion Internal Methods
    }

    #endregion
}
