using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using Brimeto.Jxl;
using Brimeto.Jxl.CoordinateSystem;
using Brimeto.Jxl.Job;
using Brimeto.Jxl.TotalStation;
using Brimeto.Jxl.Types;
using Brimeto.Jxl.Vision;
using JXLSchema;
using Xunit;

namespace Tests.Jxl
{
    public class JxlWriterTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "jxltests_" + Guid.NewGuid().ToString("N"));

        public JxlWriterTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private static JOBFile Read(string path)
        {
            using (var reader = new StreamReader(path))
            {
                return (JOBFile)new XmlSerializer(typeof(JOBFile)).Deserialize(reader);
            }
        }

        private static T Item<T>(JOBFile job, ItemsChoiceType4 name, int index = 0)
        {
            var items = job.FieldBook.Items.Where((item, i) => job.FieldBook.ItemsElementName[i] == name).ToList();
            return (T)items[index];
        }

        private static void AddLocalCoordinateSystem(JXL jxl, JXLDatumRecord datum, JXLProjectionRecord projection)
        {
            jxl.AddCoordinateSystem(new JXLEllipsoidRecord(), projection, datum, new JXLHorizontalAdjustmentRecord(),
                new JXLVerticalAdjustmentRecord(), new JXLCoordinateSystemRecord { SystemName = "", ZoneName = "", DatumName = "" });
        }

        [Fact]
        public void JobWithStationBacksightMeasurementsPointsAndScanIsReadBackIntact()
        {
            var jxl = new JXL("GUIDER 3D", "1.2.3.4");
            jxl.Add(new JXLUnitsRecord());
            jxl.Add(new JXLFeatureCodingRecord());
            jxl.Add(new JXLCorrectionsRecord { Distances = DistanceDisplayType.GroundDistance });
            AddLocalCoordinateSystem(jxl, new JXLNoDatumRecord(), new JXLScaleOnlyProjectionRecord { Scale = 1.0 });
            jxl.Add(new JXLJobPropertiesRecord());
            jxl.Add(new JXLLinkedFilesRecord());
            jxl.Add(new JXLActiveMapFilesRecord());
            jxl.Add(new JXLTimeZoneRecord { HoursToUTC = -9, Name = "Tokyo" });

            var instPoint = new JXLPointKeyinRecord { Name = "P1", Northing = 100, Easting = 200, Elevation = 10.5 };
            jxl.Add(instPoint);
            jxl.Add(new JXLPointKeyinRecord { Name = "P2", Northing = 150, Easting = 200, Elevation = 11 });
            var ir = new JXLInstrumentRecord { Type = "BrimetoSX10", Model = "SX10", Serial = "123", HorizontalAnglePrecision = Math.PI / 180 };
            jxl.Add(ir);
            var ar = new JXLAtmosphereRecord { Pressure = 1013.25, Temperature = 20, PPM = 0.5 };
            jxl.Add(ar);
            var station = new JXLKnownStationRecord
            {
                InstrumentRecord = ir, AtmosphereRecord = ar, StationName = "P1", StationHeight = 1.5,
                MeasuredHeight = 1.5, NumberOfMeasurements = 1, NumberOfPoints = 1, ScaleFactor = 1
            };
            jxl.Add(station);
            var backBearing = new JXLBackBearingRecord
            {
                BacksightName = "P2",
                Orientation = { HorizontalCircleOrientatedFace1 = Math.PI / 2, OrientationOffset = 0, OrientationStdDev = double.NaN }
            };
            jxl.Add(backBearing);
            var prism = new JXLTargetRecord { Type = PrismType.HiPerPrism, PrismConstant = -0.03, TargetHeight = 1.8 };
            jxl.Add(prism);
            var backsight = new JXLTotalStationMeasurementRecord { Name = "P2", Target = prism, BackSight = true, HA = Math.PI / 2 };
            jxl.Add(backsight);
            var residuals = new JXLStationResidualsRecord();
            residuals.AddResdiuals(backsight, 2, 0, 0, 0, 0, 0, 0);
            jxl.Add(residuals);
            var shot = new JXLTotalStationMeasurementRecord
            {
                Name = "P3", Target = prism, HA = Math.PI, VA = Math.PI / 2, SD = 12.345,
                Northing = 90, Easting = 200, Elevation = 10
            };
            jxl.Add(shot);
            jxl.Add(new JXLScanningRecord
            {
                ScanType = ScanType.FullCircle, FileName = "job Files\\Sde.rwi\\scan1", NumberOfPoints = 1000,
                HorizontalStep = Math.PI / 180, VerticalStep = Math.PI / 180, Note = "2.0"
            });
            jxl.AddReductionsRecord(shot, new JXLPointGridRecord { Name = "P3", Northing = 90, Easting = 200, Elevation = 10 });

            var path = Path.Combine(dir, "job.jxl");
            jxl.Write(path);
            var job = Read(path);

            Assert.Equal("GUIDER 3D", job.product);
            Assert.Equal("1.2.3.4", job.productVersion);
            Assert.Equal("job", job.jobName);
            Assert.Equal(job.FieldBook.Items.Length, job.FieldBook.ItemsElementName.Length);

            var stationRec = Item<StationRecord>(job, ItemsChoiceType4.StationRecord);
            Assert.Equal(stationType.StationSetup, stationRec.StationType);
            Assert.Equal("P1", stationRec.StationName);
            Assert.Equal("1.5", stationRec.TheodoliteHeight);
            Assert.Equal(Item<instrumentRecWithIDType>(job, ItemsChoiceType4.InstrumentRecord).ID, stationRec.InstrumentID);
            Assert.Equal("1", Item<instrumentRecWithIDType>(job, ItemsChoiceType4.InstrumentRecord).HorizontalAnglePrecision);
            Assert.Equal(Item<AtmosphereRecord>(job, ItemsChoiceType4.AtmosphereRecord).ID, stationRec.AtmosphereID);
            Assert.Equal("1013.25", Item<AtmosphereRecord>(job, ItemsChoiceType4.AtmosphereRecord).Pressure);

            var bb = Item<BackBearingRecord>(job, ItemsChoiceType4.BackBearingRecord);
            Assert.Equal(stationRec.ID, bb.StationRecordID);
            Assert.Equal("P2", bb.BackSight);
            Assert.Equal("90", bb.Face1HorizontalCircle);
            Assert.Equal("", bb.OrientationCorrectionStandardError);

            var target = Item<TargetRecord>(job, ItemsChoiceType4.TargetRecord);
            Assert.Equal(prismType.HiPerPrism, target.PrismType);
            Assert.Equal("-0.03", target.PrismConstant);

            var keyin = Item<PointRecord>(job, ItemsChoiceType4.PointRecord, 0);
            Assert.Equal("P1", keyin.Name);
            Assert.Equal(surveyMethodType.KeyedIn, keyin.SurveyMethod);
            Assert.Equal("10.5", keyin.Grid.Elevation);

            var bsRec = Item<PointRecord>(job, ItemsChoiceType4.PointRecord, 2);
            Assert.Equal(classificationType.BackSight, bsRec.Classification);
            Assert.Equal("90", bsRec.Circle.HorizontalCircle);
            Assert.Equal("", bsRec.Circle.EDMDistance);
            Assert.Null(bsRec.ComputedGrid);
            Assert.Equal(stationRec.ID, bsRec.StationID);
            Assert.Equal(bb.ID, bsRec.BackBearingID);
            Assert.Equal(target.ID, bsRec.TargetID);

            var shotRec = Item<PointRecord>(job, ItemsChoiceType4.PointRecord, 3);
            Assert.Equal(classificationType.Normal, shotRec.Classification);
            Assert.Equal("180", shotRec.Circle.HorizontalCircle);
            Assert.Equal("12.345", shotRec.Circle.EDMDistance);
            Assert.Equal("90", shotRec.ComputedGrid.North);

            var residual = (ResidualsRecord)Item<StationResiduals>(job, ItemsChoiceType4.StationResiduals).Items.Single();
            Assert.Equal(bsRec.ID, residual.ObservationID);
            Assert.Equal(stationSetupBacksightObservationUseType.Horizontal, residual.ObservationUsedInSolutionFor);

            var scan = Item<ScanningRecord>(job, ItemsChoiceType4.ScanningRecord);
            Assert.Equal(scanType.ScanFullCircle, scan.Type);
            Assert.Equal("job Files\\Sde.rwi\\scan1", scan.FileName);
            Assert.Equal(stationRec.ID, scan.StationID);
            Assert.Equal("1", scan.HorizontalStep);
            Assert.Equal(new[] { "2.0" }, scan.Notes.Note);

            // Key-in points reduce under their own ID; the shot under its ID with the given grid.
            Assert.Equal(new[] { "P1", "P2", "P3" }, job.Reductions.Items.Select(p => p.Name));
            Assert.Equal(shot.Id.ToString("X8"), job.Reductions.Items[2].ID);
            Assert.Equal("200", job.Reductions.Items[2].Grid.East);

            Assert.Equal("Tokyo", job.Environment.TimeZone.ZoneName);
            Assert.Equal("-9", job.Environment.TimeZone.HoursToUTC);
            Assert.Equal(projectionType.ScaleOnly, job.Environment.CoordinateSystem.Projection.Type);
            Assert.Equal("1", job.Environment.CoordinateSystem.CombinedScaleFactor.Scale);
            Assert.Equal(stationingFormatType.Item100002, job.Environment.DisplaySettings.StationingFormat);
        }

        [Fact]
        public void AbsoluteScanPathsAreWrittenRelativeToTheJobFile()
        {
            var jxl = new JXL("app", "1");
            var ir = new JXLInstrumentRecord();
            var ar = new JXLAtmosphereRecord();
            jxl.Add(ir);
            jxl.Add(ar);
            jxl.Add(new JXLScanStation { InstrumentRecord = ir, AtmosphereRecord = ar, StationName = "Station0001" });
            jxl.Add(new JXLBackBearingRecord { BacksightName = "BackSight0001" });
            var jobDir = Path.Combine(dir, "b");
            Directory.CreateDirectory(jobDir);
            jxl.Add(new JXLScanningRecord { FileName = Path.Combine(dir, "c", "x.rwi") });
            jxl.Add(new JXLScanningRecord { FileName = "D:\\scans\\y.rwi" });

            var path = Path.Combine(jobDir, "job.jxl");
            jxl.Write(path);
            var job = Read(path);

            Assert.Equal(stationType.ScanStation, Item<StationRecord>(job, ItemsChoiceType4.StationRecord).StationType);
            Assert.Equal("..\\c\\x.rwi", Item<ScanningRecord>(job, ItemsChoiceType4.ScanningRecord, 0).FileName);
            Assert.Equal("D:\\scans\\y.rwi", Item<ScanningRecord>(job, ItemsChoiceType4.ScanningRecord, 1).FileName);
        }

        [Fact]
        public void MapProjectionAndSevenParameterDatumReachTheEnvironmentWithTheirCorrections()
        {
            var jxl = new JXL("app", "1");
            var corrections = new JXLCorrectionsRecord { SouthAzimuth = true, GridOrientation = GridOrientationType.IncreasingSouthWest };
            jxl.Add(corrections);
            var datum = new JXLSevenParameterDatum { RotationX = 1.5, Scale = 2.5 };
            var projection = new JXLTransverseMercatorProjectionRecord { CentralLongitude = Math.PI / 4, Scale = 0.9996, CorrectionsRecord = corrections };
            AddLocalCoordinateSystem(jxl, datum, projection);
            var path = Path.Combine(dir, "cs.jxl");
            jxl.Write(path);
            var job = Read(path);

            var record = Item<ProjectionRecord>(job, ItemsChoiceType4.ProjectionRecord).Projection;
            Assert.Equal(projectionType.TransverseMercator, record.Type);
            Assert.Equal("45", record.CentralLongitude);
            Assert.Equal("0.9996", record.Scale);
            Assert.True(record.SouthAzimuthSpecified);
            Assert.Equal(booleanType.@true, record.SouthAzimuth);
            Assert.Equal(gridOrientType.IncreasingSouthWest, record.GridOrientation);

            Assert.Equal(datumType.SevenParameter, Item<datumRecWithIDType>(job, ItemsChoiceType4.DatumRecord).Type);
            var env = job.Environment.CoordinateSystem;
            Assert.Equal(datumType.SevenParameter, env.Datum.Type);
            Assert.Equal("1.5", env.Datum.RotationX);
            Assert.Equal("2.5", env.Datum.Scale);
            Assert.Equal("45", env.Projection.CentralLongitude);
        }

        [Fact]
        public void RecordsAddedBeforeWhatTheyReferToAreRefusedWithJXLException()
        {
            var jxl = new JXL("app", "1");
            var noStation = Assert.ThrowsAny<Exception>(() => jxl.Add(new JXLBackBearingRecord()));
            Assert.Equal("JXLException", noStation.GetType().Name);
            Assert.Equal("StationRecord not set (-1)", noStation.Message);

            var ir = new JXLInstrumentRecord();
            var noInstrument = Assert.ThrowsAny<Exception>(() => jxl.Add(new JXLKnownStationRecord { InstrumentRecord = ir, AtmosphereRecord = new JXLAtmosphereRecord() }));
            Assert.Equal("JXLException", noInstrument.GetType().Name);

            jxl.Add(ir);
            var ar = new JXLAtmosphereRecord();
            jxl.Add(ar);
            jxl.Add(new JXLKnownStationRecord { InstrumentRecord = ir, AtmosphereRecord = ar });
            var noBackBearing = Assert.ThrowsAny<Exception>(() => jxl.Add(new JXLTotalStationMeasurementRecord()));
            Assert.Equal("BackBearingRecord not set (-1)", noBackBearing.Message);

            jxl.Add(new JXLBackBearingRecord());
            var noTarget = Assert.ThrowsAny<Exception>(() => jxl.Add(new JXLTotalStationMeasurementRecord { Target = new JXLTargetRecord() }));
            Assert.Equal("JXLException", noTarget.GetType().Name);
            Assert.Contains("(2002)", noTarget.Message);
        }

        [Fact]
        public void JobTimeStampIsReadAndWrittenAgainUnchangedUnderAnotherCultureAndTimeZone()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            var tz = System.Environment.GetEnvironmentVariable("TZ");
            try
            {
                // Finnish writes times as 03.04.05; Tokyo is UTC+9.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("fi-FI");
                System.Environment.SetEnvironmentVariable("TZ", "Asia/Tokyo");
                TimeZoneInfo.ClearCachedData();
                var serializer = new XmlSerializer(typeof(JOBFile));
                var job = (JOBFile)serializer.Deserialize(new StringReader("<JOBFile TimeStamp=\"2020-01-02T03:04:05\" />"));
                var written = new StringWriter();
                serializer.Serialize(written, job);
                Assert.Contains("TimeStamp=\"2020-01-02T03:04:05\"", written.ToString());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                System.Environment.SetEnvironmentVariable("TZ", tz);
                TimeZoneInfo.ClearCachedData();
            }
        }
    }
}
