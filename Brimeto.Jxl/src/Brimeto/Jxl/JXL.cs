/*
 * Collects survey records into an in-memory job and writes them out as one XML job file. Each Add
 * method gives the record the next id from a static counter shared by all instances. It then
 * builds the record's schema object and appends it, with its element-name tag, to two parallel
 * field-book lists. Some overloads also remember state that later records need (current station,
 * back bearing, last atmosphere), or copy values into the environment settings or the reductions
 * list. Write rewrites image and scanning file names relative to the output path, assembles a
 * JOBFile from all of this, and serializes it with XmlSerializer.
 */
using JXLSchema;
using System;
using System.IO;
using System.Collections.Generic;
using Brimeto.Jxl.Common;
using Brimeto.Jxl.CoordinateSystem;
using Brimeto.Jxl.Job;
using Brimeto.Jxl.TotalStation;
using Brimeto.Jxl.Types;
using Brimeto.Jxl.Vision;
using System.Xml.Serialization;

namespace Brimeto.Jxl
{
    public class JXL
    {
        /// <summary>
        /// Kept in step with fieldBookItemsElementName: entry i of each list describes the same
        /// record, because AddFieldBookRecord is the only place that appends to them and it appends
        /// to both. Write turns both into the FieldBook arrays.
        /// </summary>
        readonly List<object> fieldBookItems = new List<object>();
        readonly List<ItemsChoiceType4> fieldBookItemsElementName = new List<ItemsChoiceType4>();
        /// <summary>
        /// Points derived from keyed-in and resection records, written under Reductions. Each
        /// carries the id of the field-book record it came from.
        /// </summary>
        readonly List<Point> reductionsItems = new List<Point>();
        
        /// <summary>
        /// Empty schema objects until Add(JXLUnitsRecord) or Add(JXLTimeZoneRecord) replaces them.
        /// environmentCoordinateSystem stays null until AddCoordinateSystem is called.
        /// </summary>
        unitsRecType environmentDisplaySettings = new unitsRecType();
        JobSettings environmentJobSettings = new JobSettings();
        timeZoneRecType environmentTimeZone = new timeZoneRecType();
        JXLSchema.CoordinateSystem environmentCoordinateSystem;
        /// <summary>
        /// Context for records added later: the measurement, image and scanning overloads attach
        /// whichever station and back bearing are current when they are added. Measurements also
        /// get the latest atmosphere.
        /// </summary>
        JXLAtmosphereRecord lastAtmosphere;
        JXLStationRecord currentStationRecord;
        JXLBackBearingRecord currentBackBearingRecord;
        readonly string product;
        readonly string productVersion;

        /// <summary>
        /// app and version name the program that writes the job; they go into the file header.
        /// </summary>
        public JXL(string app, string version)
        {
            product = app;
            productVersion = version;
        }

        /// <summary>
        /// Static, so ids keep rising across every JXL instance in the process rather than
        /// restarting per job. Since it starts at 1, an Id of 0 means the record has not been
        /// added; JXLCameraRecord2 relies on this.
        /// </summary>
        internal static int NextId = 1;

        /// <summary>
        /// Builds the environment copy of the coordinate system from the same records, using their
        /// id-less schema forms. The combined scale factor is fixed at "1" with an empty Location.
        /// </summary>
        private void CreateEnvironmentCoordinateSystem(JXLEllipsoidRecord ellipsoid, JXLProjectionRecord projection,
            JXLDatumRecord datum, JXLHorizontalAdjustmentRecord horizontalAdjustment,
            JXLVerticalAdjustmentRecord verticalAdjustment, JXLCoordinateSystemRecord coordinateSystem)
        {
            environmentCoordinateSystem = new JXLSchema.CoordinateSystem
            {
                SystemName = coordinateSystem.SystemName,
                ZoneName = coordinateSystem.ZoneName,
                DatumName = coordinateSystem.DatumName,
                Ellipsoid = ellipsoid.GetSchemaObjectWithoutID(),
                Projection = projection.Projection,
                Datum = datum.GetSchemaObjectWithoutID(),
                HorizontalAdjustment = horizontalAdjustment.GetSchemaObjectWithoutID(),
                VerticalAdjustment = verticalAdjustment.GetSchemaObjectWithoutID(),

                CombinedScaleFactor = new CombinedScaleFactor
                {
                    Scale = "1",
                    Location = new Location
                    {
                    }
                }
            };
        }

        /// <summary>
        /// Both records must produce PointRecord schema objects; otherwise the as-casts return null
        /// and the following line throws. The point is built from the reduction record, but its ID
        /// is the base record's Id. That Id must already be assigned, which is why callers add to
        /// the field book first.
        /// </summary>
        public void AddReductionsRecord(JXLPointRecord baseRecord, JXLPointGridRecord record)
        {
            var baseSchema = baseRecord.GetSchemaObject() as PointRecord;
            var reduction = record.GetSchemaObject() as PointRecord;
            baseSchema.Grid = reduction.Grid;
            var point = PointRecordToPoint(reduction);
            point.ID = baseRecord.Id.ToByteString();
            this.reductionsItems.Add(point);
        }
        /// <summary>
        /// ID is not copied here; the caller sets it.
        /// </summary>
        private static Point PointRecordToPoint(PointRecord record)
        {
            return new Point
            {
                SurveyMethod = record.SurveyMethod,
                Classification = record.Classification,
                Grid = record.Grid,
                Name = record.Name,
                Code = record.Code,
                Description1 = record.Description1,
                Description2 = record.Description2,
                Features = record.Features,
                WGS84 = record.WGS84,
                CustomXmlSubRecord = record.CustomXmlSubRecord,
                Layer = record.Layer,
                Local = record.Local
            };
        }

        /// <summary>
        /// The same record is also used, without its id, as the job's display settings. A later
        /// units record replaces them.
        /// </summary>
        public void Add(JXLUnitsRecord record)
        {
            AddFieldBookRecord(record);
            environmentDisplaySettings = record.GetSchemaObjectWithoutID();
        }

        public void Add(JXLFeatureCodingRecord record)
        {
            AddFieldBookRecord(record);
        }

        public void Add(JXLCorrectionsRecord record)
        {
            AddFieldBookRecord(record);
        }
        /// <summary>
        /// As with units, the last time-zone record added becomes the environment time zone.
        /// </summary>
        public void Add(JXLTimeZoneRecord record)
        {
            AddFieldBookRecord(record);
            environmentTimeZone= record.GetSchemaObjectWithoutID();
        }
        /// <summary>
        /// The six records are added in this order and get consecutive ids. The environment
        /// coordinate system is then built from them, so calling this again replaces it.
        /// </summary>
        public void AddCoordinateSystem(JXLEllipsoidRecord ellipsoid, JXLProjectionRecord projection,
            JXLDatumRecord datum, JXLHorizontalAdjustmentRecord horizontalAdjustment,
            JXLVerticalAdjustmentRecord verticalAdjustment, JXLCoordinateSystemRecord coordinateSystem)
        {
            AddFieldBookRecord(ellipsoid);
            AddFieldBookRecord(projection);
            AddFieldBookRecord(datum);
            AddFieldBookRecord(horizontalAdjustment);
            AddFieldBookRecord(verticalAdjustment);
            AddFieldBookRecord(coordinateSystem);
            CreateEnvironmentCoordinateSystem(ellipsoid, projection, datum, horizontalAdjustment, verticalAdjustment, coordinateSystem);
        }

        /// <summary>
        /// Must come after AddFieldBookRecord so the record's Id is set before AddReductionsRecord
        /// copies it into the point.
        /// </summary>
        public void Add(JXLPointKeyinRecord record)
        {
            AddFieldBookRecord(record);
            AddReductionsRecord(record, record);
        }

        public void Add(JXLPointAzimuthOnlyRecord record)
        {
            AddFieldBookRecord(record);
        }

        public void Add(JXLInstrumentRecord record)
        {
            AddFieldBookRecord(record);
        }

        /// <summary>
        /// Measurements added later take this record; if none was ever added, they get a null
        /// atmosphere rather than an error.
        /// </summary>
        public void Add(JXLAtmosphereRecord record)
        {
            lastAtmosphere = record;
            AddFieldBookRecord(record);
        }

        /// <summary>
        /// Replaces the current station but leaves the back bearing as it was, so the earlier back
        /// bearing stays current until a new one is added.
        /// </summary>
        public void Add(JXLStationRecord record)
        {
            currentStationRecord = record;
            AddFieldBookRecord(record);
        }

        /// <summary>
        /// Throws JXLException if no station has been added yet.
        /// </summary>
        public void Add(JXLBackBearingRecord record)
        {
            record.Station = loadStation();
            currentBackBearingRecord = record;
            AddFieldBookRecord(record);
        }

        public void Add(JXLTargetRecord record)
        {
            AddFieldBookRecord(record);
        }

        /// <summary>
        /// The links are set before AddFieldBookRecord because that is where the schema object is
        /// built. Station and back bearing are required; a missing one throws before anything is
        /// added.
        /// </summary>
        public void Add(JXLTotalStationMeasurementRecord record)
        {
            record.Station = loadStation();
            record.BackBearing = loadBackBearing();
            record.Atmosphere = this.lastAtmosphere;
            AddFieldBookRecord(record);
        }

        public void Add(JXLPointResectionRecord record)
        {
            AddFieldBookRecord(record);
            AddReductionsRecord(record, record);
        }

        public void Add(JXLStationResidualsRecord record)
        {
            AddFieldBookRecord(record);
        }

        public void Add(JXLCameraDesignRecord record)
        {
            AddFieldBookRecord(record);
        }

        public void Add(JXLCameraRecord2 record)
        {
            AddFieldBookRecord(record);
        }

        public void Add(JXLPanoramaRecord record)
        {
            AddFieldBookRecord(record);
        }

        /// <summary>
        /// Same ordering and requirements as total-station measurements, but no atmosphere is
        /// attached.
        /// </summary>
        public void Add(JXLImageRecord record)
        {
            record.Station = loadStation();
            record.BackBearing = loadBackBearing();
            AddFieldBookRecord(record);
        }

        public void Add(JXLScanningRecord record)
        {
            record.Station = loadStation();
            record.BackBearing = loadBackBearing();
            AddFieldBookRecord(record);
        }

        public void Add(JXLTiltCompensatorStatusRecord record)
        {
            AddFieldBookRecord(record);
        }


        public void Add(JXLJobPropertiesRecord record)
        {
            AddFieldBookRecord(record);
        }

        public void Add(JXLLinkedFilesRecord record)
        {
            AddFieldBookRecord(record);
        }

        public void Add(JXLActiveMapFilesRecord record)
        {
            AddFieldBookRecord(record);
        }

        public void Add(JXLLineRecord record)
        {
            AddFieldBookRecord(record);
        }

        /// <summary>
        /// The id is assigned before GetSchemaObject runs, so a schema object that throws still
        /// uses up an id while adding nothing to either list.
        /// </summary>
        private void AddFieldBookRecord(JXLBaseRecord record)
        {
            record.Id = NextId++;
            this.fieldBookItems.Add(record.GetSchemaObject());
            this.fieldBookItemsElementName.Add(record.GetSchemaType());
        }

        /// <summary>
        /// Throws rather than returning null, so dependent records fail at Add time instead of
        /// being written without a station.
        /// </summary>
        private JXLStationRecord loadStation()
        {
            if (currentStationRecord == null)
            {
                throw new JXLException("StationRecord not set", JXLErrorCodes.TOBEDEFINED);
            }

            return currentStationRecord;
        }

        private JXLBackBearingRecord loadBackBearing()
        {
            if (currentBackBearingRecord==null)
            {
                throw new JXLException("BackBearingRecord not set", JXLErrorCodes.TOBEDEFINED);
            }

            return currentBackBearingRecord;
        }

        /// <summary>
        /// Note that Write passes the output file path itself, not its folder. Example: working
        /// "C:\jobs\a.jxl", full "C:\jobs\img\1.jpg". The segments are [C,,jobs,a.jxl] and
        /// [C,,jobs,img,1.jpg]; they first differ at index 3, the ".." loop runs 1..&lt;1 (none),
        /// and the result is "img\1.jpg". With full "C:\data\1.jpg" they differ at index 2, one
        /// "..\" is added, and the result is "..\data\1.jpg".
        /// </summary>
        private string GetRelativePath(string workingPath, string fullPath)
        {
            string relativePath = string.Empty;

            // Strips the prefix plus one separator character.
            if (fullPath.StartsWith(workingPath))
            {
                return fullPath.Substring(workingPath.Length + 1);
            }

            var workingArray = workingPath.Split(':', '\\', '/');
            var fullArray = fullPath.Split(':', '\\', '/');

            // A different first segment (for example another drive letter) means no relative path
            // exists, so the full path is returned unchanged.
            if (workingArray.Length == 0 || fullArray.Length == 0 || workingArray[0] != fullArray[0])
            {
                return fullPath;
            }

            int index;

            for (index = 1; index < workingArray.Length; index++)
            {
                if (workingArray[index] != fullArray[index])
                {
                    break;
                }
            }

            // Starts at 1 rather than 0 because the last working segment is the job file name, not
            // a folder.
            for (int i = 1; i < workingArray.Length - index; i++)
            {
                relativePath += @"..\";
            }

            // Output always uses backslash separators, whatever separator the input used.
            for (int i = index; i < fullArray.Length - 1; i++)
            {
                relativePath += fullArray[i] + @"\";
            }

            relativePath += fullArray[fullArray.Length - 1];

            return relativePath;
        }

        public void Write(string filePath)
        {
            if (filePath == null)
            {
                throw new ArgumentNullException(nameof(filePath));
            }

            // The stored schema objects are changed in place, so their file names stay relative
            // after Write returns.
            foreach (var item in this.fieldBookItems)
            {
                var imageRecord = item as ImageRecord;
                if (imageRecord != null)
                {
                    imageRecord.FileName = GetRelativePath(filePath, imageRecord.FileName);
                }

                var scanningRecord = item as ScanningRecord;
                if (scanningRecord != null)
                {
                    scanningRecord.FileName = GetRelativePath(filePath, scanningRecord.FileName);
                }
            }

            // The version attribute is written as the fixed string shown. The timestamp is taken
            // at write time in UTC, and the job name is the output file name without its
            // extension.
            var jobAsSchema = new JOBFile
            {
                version = "5.71",    
                product = this.product,
                productVersion = this.productVersion,
                TimeStamp = DateTime.UtcNow,
                jobName = Path.GetFileNameWithoutExtension(filePath),
                FieldBook = new FieldBook
                {
                    Items = this.fieldBookItems.ToArray(),
                    ItemsElementName = this.fieldBookItemsElementName.ToArray()
                   
                },
                Reductions = new Reductions
                {
                    Items = this.reductionsItems.ToArray()
                },
                Environment = new JXLSchema.Environment
                {
                    DisplaySettings = this.environmentDisplaySettings,
                    JobSettings = this.environmentJobSettings,
                    TimeZone = this.environmentTimeZone,
                    CoordinateSystem = this.environmentCoordinateSystem,
                }
            };

            var serializer = new XmlSerializer(typeof(JOBFile));
            // StreamWriter creates or overwrites the file at filePath.
            using (TextWriter writer = new StreamWriter(filePath))
            {
                serializer.Serialize(writer, jobAsSchema);
            }
        }
    }
}
