/*
 * Camera calibration record that refers to a camera design by id and carries lens distortion and
 * camera geometry values. The nested property objects start as new instances, so a caller can set
 * any value directly. Every double is written through ToSchemaString. The principal point and
 * principal distance are negated on output.
 */
using JXLSchema;
using Brimeto.Jxl.Common;

namespace Brimeto.Jxl.Vision
{
    public class JXLCameraRecord2 : JXLBaseRecord
    {
        /// <summary>
        /// These defaults must stay non-null: GetSchemaObject reads every nested value, so
        /// replacing any of them with null makes it throw a NullReferenceException.
        /// </summary>
        public OpticalProperties Optics { get; set; } = new OpticalProperties();
        public GeometryProperties Geometry { get; set; } = new GeometryProperties();
        /// <summary>
        /// Its Id stays 0 until the design is passed to JXL, so the design has to be added before
        /// this record.
        /// </summary>
        public JXLCameraDesignRecord CameraDesign { get; set; }
        public int CameraPosition { get; set; }

        internal override object GetSchemaObject()
        {
            // JXL calls this while adding the record, after assigning its id. A missing or unadded
            // design therefore makes Add throw, uses up that id, and leaves the job unchanged.
            if (this.CameraDesign == null || this.CameraDesign.Id==0)
            {
                throw new JXLException("JXLCameraRecord2 requires an attached CameraDesign.", JXLErrorCodes.TOBEDEFINED);
            }

            return new CameraRecord2
            {
                ID = Id.ToBytes(),
                TimeStamp = Time,
                CameraDesignID = CameraDesign.Id.ToBytes(),
                CameraPosition = CameraPosition.ToString(),
                Optics = new CameraRecord2Optics
                {
                    IdealAngularMagnification = Optics.IdealAngularMagnification.ToSchemaString(),
                    AngleSymmetricDistortion = new CameraRecord2OpticsAngleSymmetricDistortion
                    {
                        Order3 = Optics.AngleSymmetricDistortion.Order3.ToSchemaString(),
                        Order5 = Optics.AngleSymmetricDistortion.Order5.ToSchemaString(),
                        Order7 = Optics.AngleSymmetricDistortion.Order7.ToSchemaString(),
                        Order9 = Optics.AngleSymmetricDistortion.Order9.ToSchemaString(),
                    },
                    AngleDecenteringDistortion = new CameraRecord2OpticsAngleDecenteringDistortion
                    {
                        Column = Optics.AngleDecenteringDistortion.Column.ToSchemaString(),
                        Row = Optics.AngleDecenteringDistortion.Row.ToSchemaString(),
                    },
                },
                Geometry = new CameraRecord2Geometry
                {
                    PerspectiveCenterPixels = new CameraRecord2GeometryPerspectiveCenterPixels
                    {
                        PrincipalPointColumn = (Geometry.PerspectiveCenterPixels.PrincipalPointColumn * -1).ToSchemaString(),
                        PrincipalPointRow = (Geometry.PerspectiveCenterPixels.PrincipalPointRow * -1).ToSchemaString(),
                        PrincipalDistance = (Geometry.PerspectiveCenterPixels.PrincipalDistance * -1).ToSchemaString(),
                    },
                    VectorOffset = new vector3DType
                    {
                        X = Geometry.VectorOffset.X.ToSchemaString(),
                        Y = Geometry.VectorOffset.Y.ToSchemaString(),
                        Z = Geometry.VectorOffset.Z.ToSchemaString(),
                    },
                    BiVectorAngle = new biVector3DType
                    {
                        XX = Geometry.BiVectorAngle.XX.ToSchemaString(),
                        YY = Geometry.BiVectorAngle.YY.ToSchemaString(),
                        ZZ = Geometry.BiVectorAngle.ZZ.ToSchemaString(),
                    }
                }
            };
        }

        internal override ItemsChoiceType4 GetSchemaType()
        {
            return ItemsChoiceType4.CameraRecord2;
        }

        /// <summary>
        /// Angular magnification and distortion coefficients. Each value is copied one-to-one into
        /// CameraRecord2Optics.
        /// </summary>
        public class OpticalProperties
        {
            public double IdealAngularMagnification { get; set; }
            public AngleSymmetricDistortionProperties AngleSymmetricDistortion { get; set; } = new AngleSymmetricDistortionProperties();
            public AngleDecenteringDistortionProperties AngleDecenteringDistortion { get; set; } = new AngleDecenteringDistortionProperties();

            /// <summary>
            /// The order 3, 5, 7 and 9 coefficients map to the elements of the same names.
            /// </summary>
            public class AngleSymmetricDistortionProperties
            {
                public double Order3 { get; set; }
                public double Order5 { get; set; }
                public double Order7 { get; set; }
                public double Order9 { get; set; }
            }

            /// <summary>
            /// Column and row components, each written as its own element.
            /// </summary>
            public class AngleDecenteringDistortionProperties
            {
                public double Column { get; set; }
                public double Row { get; set; }
            }
        }

        /// <summary>
        /// Perspective centre, offset vector and angle values, copied into CameraRecord2Geometry.
        /// </summary>
        public class GeometryProperties
        {
            public PerspectiveCenterPixelsProperties PerspectiveCenterPixels { get; set; } = new PerspectiveCenterPixelsProperties();
            public VectorOffsetProperties VectorOffset { get; set; } = new VectorOffsetProperties();
            public BiVectorAngleProperties BiVectorAngle { get; set; } = new BiVectorAngleProperties();

            /// <summary>
            /// All three values are negated when written.
            /// </summary>
            public class PerspectiveCenterPixelsProperties
            {
                public double PrincipalPointColumn { get; set; }
                public double PrincipalPointRow { get; set; }
                public double PrincipalDistance { get; set; }
            }
            /// <summary>
            /// Written as the X, Y and Z of a vector3DType without change.
            /// </summary>
            public class VectorOffsetProperties
            {
                public double X { get; set; }
                public double Y { get; set; }
                public double Z { get; set; }
            }
            /// <summary>
            /// Written as the XX, YY and ZZ of a biVector3DType without change.
            /// </summary>
            public class BiVectorAngleProperties
            {
                public double XX { get; set; }
                public double YY { get; set; }
                public double ZZ { get; set; }
            }
        }
    }
}
