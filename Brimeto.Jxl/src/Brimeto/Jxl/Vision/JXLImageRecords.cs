/*
 * Builds schema objects for camera images, panoramas and scans taken at a station. JXLImageRecord
 * produces an ImageRecord linked by ID to its Station, BackBearing and Camera, with the point and
 * panorama IDs left empty. Its two subclasses call the base builder, cast the result and fill in
 * one of those IDs. JXLPanoramaRecord and JXLScanningRecord each map their own properties directly
 * onto a standalone record. Angles go through ToDegree, doubles through ToSchemaString, and counts
 * and pixel sizes through ToString.
 */
using System;
using Brimeto.Jxl.Types;
using Brimeto.Jxl.TotalStation;
using Brimeto.Jxl.Common;

namespace Brimeto.Jxl.Vision
{
    /// <summary>
    /// This class represents a JXL Image Record.
    /// An Image instance must be tied to a StationRecord
    /// </summary>
    public class JXLImageRecord : JXLBaseRecord
    {
        /// <summary>
        /// Telescope offset, written as a vector3DType with each component passed through
        /// ToSchemaString.
        /// </summary>
        public class TelescopeOffsetProperties
        {
            public double X { get; set; }
            public double Y { get; set; }
            public double Z { get; set; }
        }
        /// <summary>
        /// Written as a biVector3DType; the components are passed without ToDegree, unlike
        /// HorizontalAngle and VerticalAngle.
        /// </summary>
        public class TelescopeAngleProperties
        {
            public double XX { get; set; }
            public double YY { get; set; }
            public double ZZ { get; set; }
        }
        
        /// <summary>
        /// Both telescope objects start initialised, so GetSchemaObject can read their components
        /// even if the caller never sets them; assigning null to either would break that.
        /// </summary>
        public TelescopeOffsetProperties TelescopeOffset { get; set; } = new TelescopeOffsetProperties();
        public TelescopeAngleProperties TelescopeAngle { get; set; } = new TelescopeAngleProperties();

        /// <summary>
        /// GetSchemaObject reads the Id of both links, so they must be assigned before the record
        /// is written.
        /// </summary>
        internal JXLStationRecord Station { get; set; }
        internal JXLBackBearingRecord BackBearing { get; set; }

        public JXLCameraRecord2 Camera { get; set; }
        public string FileName { get; set; }
        public string FileNameModified { get; set; }
        public double HorizontalAngle { get; set; }
        public double VerticalAngle { get; set; }
        /// <summary>
        /// The pixel sizes and source rectangle are unsigned and written with plain ToString.
        /// </summary>
        public UInt32 Width { get; set; }
        public UInt32 Height { get; set; }
        public UInt32 SourceX { get; set; }
        public UInt32 SourceY { get; set; }
        public UInt32 SourceWidth { get; set; }
        public UInt32 SourceHeight { get; set; }
        public ImageType ImageType { get; set; }
        public bool Rotated180 { get; set; }

        internal override object GetSchemaObject()
        {
            // A Camera whose Id is 0 is treated the same as a missing one; both raise JXLException
            // before any other field is read.
            if (Camera == null || Camera.Id == 0)
            {
                throw new JXLException("JXLImageRecord requires an attached Camera.", JXLErrorCodes.TOBEDEFINED);
            }

            // StationID and BackBearingID use ToByteString while ID and CameraID use ToBytes.
            // PointRecordID and PanoramaID start empty so that the subclasses can fill them.
            return new JXLSchema.ImageRecord()
            {
                ID = Id.ToBytes(),
                TimeStamp = this.Time,
                StationID = Station.Id.ToByteString(),
                BackBearingID = BackBearing.Id.ToByteString(),
                CameraID = Camera.Id.ToBytes(),
                PointRecordID = string.Empty,
                PanoramaID = string.Empty,
                FileName = FileName,
                FileNameModified = FileNameModified,
                HorizontalAngle = HorizontalAngle.ToDegree().ToSchemaString(),
                VerticalAngle = VerticalAngle.ToDegree().ToSchemaString(),
                Width = Width.ToString(),
                Height = Height.ToString(),
                SourceX = SourceX.ToString(),
                SourceY = SourceY.ToString(),
                SourceWidth = SourceWidth.ToString(),
                SourceHeight = SourceHeight.ToString(),
                ImageType = ImageType.ToSchemaType(),
                Rotated180 = Rotated180.ToSchemaType(),
                TelescopeOffset = new JXLSchema.vector3DType()
                {
                    X = TelescopeOffset.X.ToSchemaString(),
                    Y = TelescopeOffset.Y.ToSchemaString(),
                    Z = TelescopeOffset.Z.ToSchemaString()
                },
                TelescopeAngle = new JXLSchema.biVector3DType()
                {
                    XX = TelescopeAngle.XX.ToSchemaString(),
                    YY = TelescopeAngle.YY.ToSchemaString(),
                    ZZ = TelescopeAngle.ZZ.ToSchemaString()
                }
            };
        }

        internal override JXLSchema.ItemsChoiceType4 GetSchemaType()
        {
            return JXLSchema.ItemsChoiceType4.ImageRecord;
        }
    }

    /// <summary>
    /// This class represents a JXL Image Record that is tied to a point record.
    /// </summary>
    public class JXLImageFromPointRecord : JXLImageRecord
    {
        public JXLPointRecord PointRecord { get; set; }

        internal override object GetSchemaObject()
        {
            // Reusing the base builder means the camera check runs first; PointRecord must also be
            // set, since its Id is read next.
            JXLSchema.ImageRecord rec = (JXLSchema.ImageRecord)base.GetSchemaObject();

            rec.PointRecordID = PointRecord.Id.ToByteString();

            return rec;
        }
    }

    /// <summary>
    /// This class represents a JXL Image Record that was made by the panorama feature of the camera.
    /// </summary>
    public class JXLImageFromPanoramaRecord : JXLImageRecord
    {
        public JXLPanoramaRecord PanoramaItem { get; set; }

        internal override object GetSchemaObject()
        {
            JXLSchema.ImageRecord rec = (JXLSchema.ImageRecord)base.GetSchemaObject();
            // A null PanoramaItem keeps the empty PanoramaID that the base set.
            rec.PanoramaID = PanoramaItem?.Id.ToByteString() ?? string.Empty;
            return rec;
        }
    }

    /// <summary>
    /// JXL Panorama Record
    /// </summary>
    public class JXLPanoramaRecord : JXLBaseRecord
    {
        public string ScanID { get; set; }
        /// <summary>
        /// FrameType reuses the ScanType enumeration; Overlap and Resolution are copied as strings
        /// without parsing.
        /// </summary>
        public ScanType FrameType { get; set; }
        public double AtDistance { get; set; }
        public string Overlap { get; set; }
        public string Resolution { get; set; }
        public bool FixedExposure { get; set; }
        public int NumberOfImages { get; set; }

        internal override object GetSchemaObject()
        {
            return new JXLSchema.PanoramaRecord()
            {
                ID = Id.ToBytes(),
                TimeStamp = Time,
                ScanID = ScanID,
                FrameType = FrameType.ToSchemaType(),
                AtDistance = AtDistance.ToSchemaString(),
                Overlap = Overlap,
                Resolution = Resolution,
                FixedExposure = FixedExposure.ToSchemaType(),
                NumberOfImages = NumberOfImages.ToString()
            };
        }

        internal override JXLSchema.ItemsChoiceType4 GetSchemaType()
        {
            return JXLSchema.ItemsChoiceType4.PanoramaRecord;
        }
    }

    /// <summary>
    /// This class represents a JXL Scanning Record
    /// An ScanningRecord instance must be tied to a StationRecord
    /// </summary>
    public class JXLScanningRecord : JXLBaseRecord
    {
        internal JXLStationRecord Station { get; set; }
        internal JXLBackBearingRecord BackBearing { get; set; }
        public ScanType ScanType { get; set; }
        public string FileName { get; set; }
        public int NumberOfPoints { get; set; }
        public double HorizontalStep { get; set; }
        public double VerticalStep { get; set; }
        /// <summary>
        /// Optional note written with the scan; null writes none.
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// Station and BackBearing must be assigned, since their Ids are read here. The step angles
        /// go through ToDegree, and TiltChangeWarningGiven and Deleted are always written as false.
        /// </summary>
        internal override object GetSchemaObject()
        {
            return new JXLSchema.ScanningRecord()
            {
                ID = Id.ToBytes(),
                TimeStamp = Time,
                StationID = Station.Id.ToBytes(),
                BackBearingID = BackBearing.Id.ToBytes(),
                Type = ScanType.ToSchemaType(),
                FileName = FileName,
                NumberOfPoints = NumberOfPoints.ToString(),
                HorizontalStep = HorizontalStep.ToDegree().ToSchemaString(),
                VerticalStep = VerticalStep.ToDegree().ToSchemaString(),
                TiltChangeWarningGiven = JXLSchema.booleanType.@false,
                Deleted = JXLSchema.booleanType.@false,
                Notes = Note == null ? null : new JXLSchema.Notes { Note = new[] { Note } }
            };
        }

        internal override JXLSchema.ItemsChoiceType4 GetSchemaType()
        {
            return JXLSchema.ItemsChoiceType4.ScanningRecord;
        }
    }
}
