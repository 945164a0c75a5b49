using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Melvovex;
using Melvovex.Database;
using ProjectSally;
using ProjectSally.Common.File;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using Xunit;

namespace Tests.Guider
{
    /// <summary>
    /// The file exports of GUIDER_3D's send screens, each run on a site database opened as
    /// ProjectManager.OpenProject opens it. OpenProject itself cannot run under Mono (its state
    /// machine holds a WPF colour from PresentationCore), so its first two steps are done here:
    /// open the database and make the site current. App's static members load through the
    /// Application stand-in.
    /// </summary>
    [Collection("Melvovex.Setup")]
    public class FileExportTests : IAsyncLifetime
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "guiderexp_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public Task InitializeAsync()
        {
            Directory.CreateDirectory(_root);
            App.RootDir = _root;
            ProjectManager.Initialize(_root);
            Assert.True(Database.Initialize(new global::Melvovex.Support.Database.DatabaseSupport(), "genba1", "database.ntdb"));
            typeof(ProjectManager).GetProperty(nameof(ProjectManager.CurrentProject))
                .SetValue(null, new ProjectDataModel("genba1", DateTime.Now, DateTime.Now));
            return Task.CompletedTask;
        }

        public Task DisposeAsync()
        {
            Database.Dispose();
            typeof(ProjectManager).GetProperty(nameof(ProjectManager.CurrentProject)).SetValue(null, null);
            try { Directory.Delete(_root, true); } catch (IOException) { }
            return Task.CompletedTask;
        }

        private static string[] Read(string file) => File.ReadAllLines(file, Encoding.GetEncoding("shift_jis"));

        private static int AddPart(string name, ProgramType type)
        {
            Assert.True(Database.Insert(new DbPart(name, type)));
            return Database.SelectFirst<DbPart>(WhereSelector.Gen("Name", name)).Id;
        }

        [Fact]
        public async Task Sima_export_writes_the_valid_points_as_A01_records()
        {
            Assert.True(Database.Insert(new DbCoordinateExt(1, "BM1", 100.5, 200.25, 12.125)));
            Assert.True(Database.Insert(new DbCoordinateExt(2, "T2", -3, 4, 1e-37)));
            // A point without X and Y is not written.
            Assert.True(Database.Insert(new DbCoordinateExt(3, "NOXY", 1e-37, 1e-37, 5)));

            var file = Path.Combine(_root, "coord.sim");
            Assert.Equal(SendRecvResult.Success, await SimaHandler.Export(file, RWMode.XYZ));
            Assert.Equal(new[]
            {
                "G00,01,genba1,",
                "Z00,座標ﾃﾞｰﾀ,",
                "A00,",
                "A01,1,BM1,100.5000,200.2500,12.1250,",
                "A01,2,T2,-3.0000,4.0000,,",
                "A99,",
            }, Read(file));
        }

        [Fact]
        public async Task Sango_plane_survey_export_writes_the_station_and_its_sightings()
        {
            Assert.True(Database.Insert(new DbCoordinateExt(1, "BM1", 100.5, 200.25, 12.125)));
            Assert.True(Database.Insert(new DbCoordinateExt(2, "BS", 150, 200.25, 1e-37)));
            Assert.True(Database.Insert(new DbCoordinateExt(3, "P3", 90, 210, 11)));
            var partId = AddPart("traverse", ProgramType.PlaneSurvey);
            Assert.True(Database.Insert(new DbTsuikaiInfo(partId, 2, 0, 3, 1, 1, 1, 1, 1, 1)));
            var infoId = Database.SelectFirst<DbTsuikaiInfo>(WhereSelector.Gen("PartId", partId)).Id;
            Assert.True(Database.Insert(new DbTsuikaiStation(0, infoId, 1, 1.5, 0.999, 12.0, 20, 1013, 1, 2, 1, DateTime.Now, DateTime.Now)));
            var stationId = Database.SelectFirst<DbTsuikaiStation>(WhereSelector.Gen("TsuikaiInfoID", infoId)).Id;
            Assert.True(Database.Insert(new DbCollimationData(0, stationId, 0, 1, 0, 2, 0, 0, Math.PI / 2, 49.5, 49.5, 1.6, 0, 0, 0)));
            Assert.True(Database.Insert(new DbCollimationData(0, stationId, 0, 2, 0, 3, 0, Math.PI, Math.PI / 2, 123.456, 123.457, 1.7, 0, 0, 1)));

            var file = Path.Combine(_root, "plane.sim");
            var part = Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", partId));
            Assert.True(await SangoHandler.Export(file, ProgramType.PlaneSurvey, new[] { part }));

            var lines = Read(file);
            // Without a route record the header says ROSEN; a tolerance of 0 is written as 0.5.
            Assert.Equal("/HEAD,ROSEN,3.3", lines[0]);
            Assert.Equal("多角 ,2.0,3.0,0.5", lines[1]);
            var kikai = Array.IndexOf(lines, "/KIKAI");
            Assert.Equal("    1,BM1             ,    100.5000,    200.2500,     12.1250", lines[kikai + 1]);
            Assert.Equal("    2,BS              ,    150.0000,    200.2500,", lines[kikai + 2]);
            Assert.Equal("2,  12.000, 1.500,0.999000,,", lines[kikai + 3]);
            var second = Array.IndexOf(lines, "/SHIJYUN,2");
            Assert.Equal("    3,P3              ", lines[second + 2]);
            Assert.Equal("180.0000, 90.0000, 123.456, 123.457,   0.000,   0.000, 1.700", lines[second + 3]);
            Assert.Equal(new[] { "/END", "/EOP", "/EOF" }, lines.Skip(lines.Length - 3));
        }

        [Fact]
        public async Task Sango_plane_survey_import_reads_back_the_weather_and_wind_it_exports()
        {
            var file = await ExportPlaneSurveyStation(null);

            Assert.True(await SangoHandler.Import(file, ProgramType.PlaneSurvey));
            // The import adds a second station, with the first one's weather 1 and wind 2 (written as 32).
            var imported = Database.Select<DbTsuikaiStation>().OrderBy(x => x.Id).Last();
            Assert.Equal((1, 2), (imported.Weather, imported.Wind));
        }

        [Fact]
        public async Task Sango_plane_survey_import_drops_a_route_whose_start_point_line_is_blank()
        {
            // The route's start point no longer exists, so its line is written blank; its back and end points are there.
            int Id(int no) => Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", no)).Id;
            var file = await ExportPlaneSurveyStation(partId => new DbRodeInfo(partId, 1, 999, Id(2), Id(1)));

            Assert.True(await SangoHandler.Import(file, ProgramType.PlaneSurvey));
            Assert.Equal(2, Database.Select<DbTsuikaiStation>().Count());
            Assert.Single(Database.Select<DbRodeInfo>());
        }

        [Fact]
        public async Task Sango_plane_survey_import_keeps_the_route_points_after_a_blank_back_point_line_in_place()
        {
            // The route's backsight point no longer exists, so its line is written blank between the start and end points.
            int Id(int no) => Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", no)).Id;
            var file = await ExportPlaneSurveyStation(partId => new DbRodeInfo(partId, 1, Id(1), 999, Id(3)));

            Assert.True(await SangoHandler.Import(file, ProgramType.PlaneSurvey));
            var imported = Database.Select<DbRodeInfo>().OrderBy(x => x.Id).Last();
            Assert.Equal((Id(1), 0, Id(3)), (imported.StartPointId, imported.BackPointId, imported.EndPointId));
        }

        /// <summary>
        /// Writes a plane survey part with one station on BM1 (weather 1, wind 2), its backsight BS and a foresight P3,
        /// and the route record that <paramref name="route"/> makes for the part, if any; returns the file.
        /// </summary>
        private async Task<string> ExportPlaneSurveyStation(Func<int, DbRodeInfo> route)
        {
            Assert.True(Database.Insert(new DbCoordinateExt(1, "BM1", 100.5, 200.25, 12.125)));
            Assert.True(Database.Insert(new DbCoordinateExt(2, "BS", 150, 200.25, 1e-37)));
            Assert.True(Database.Insert(new DbCoordinateExt(3, "P3", 90, 210, 11)));
            var partId = AddPart("traverse", ProgramType.PlaneSurvey);
            if (route != null) Assert.True(Database.Insert(route(partId)));
            Assert.True(Database.Insert(new DbTsuikaiInfo(partId, 2, 0, 3, 1, 1, 1, 1, 1, 1)));
            var infoId = Database.SelectFirst<DbTsuikaiInfo>(WhereSelector.Gen("PartId", partId)).Id;
            Assert.True(Database.Insert(new DbTsuikaiStation(0, infoId, 1, 1.5, 0.999, 12.0, 20, 1013, 1, 2, 1, DateTime.Now, DateTime.Now)));
            var stationId = Database.SelectFirst<DbTsuikaiStation>(WhereSelector.Gen("TsuikaiInfoID", infoId)).Id;
            Assert.True(Database.Insert(new DbCollimationData(0, stationId, 0, 1, 0, 2, 0, 0, Math.PI / 2, 49.5, 49.5, 1.6, 0, 0, 0)));
            Assert.True(Database.Insert(new DbCollimationData(0, stationId, 0, 2, 0, 3, 0, Math.PI, Math.PI / 2, 123.456, 123.457, 1.7, 0, 0, 1)));

            var file = Path.Combine(_root, "plane.sim");
            Assert.True(await SangoHandler.Export(file, ProgramType.PlaneSurvey, new[] { Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", partId)) }));
            return file;
        }

        [Fact]
        public async Task JOdan_cross_section_result_export_writes_the_stored_connections()
        {
            var partId = AddPart("No.1", ProgramType.OdanSurvey);
            Assert.True(Database.Insert(new DbOdanHeadJoho(partId) { PartName = "No.1", Tuika = 20 }));
            Assert.True(Database.Insert(new DbOdanKessenJoho { PartId = partId, Kyori = -5, KHyoko = 10, Hyoko = 9.5, Kbn = 1, Syu = 0, Knm = "", Memo = "" }));
            Assert.True(Database.Insert(new DbOdanKessenJoho { PartId = partId, Kyori = 0, KHyoko = 11, Hyoko = 10, Kbn = 1, Syu = 0, Knm = "", Memo = "" }));

            var file = Path.Combine(_root, "odan.k57");
            var part = Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", partId));
            Assert.True(await new JOdanHandler().ExportStandard(file, 1, new[] { part }));
            Assert.Equal(new[]
            {
                "/LS,1,genba1,",
                // With no reference point, the centre line heights come from the connection at distance zero.
                $"/OS,{partId},No.1        ,20.0000,11.0000,10.0000,0.0000,1,",
                "/OD,-5.0000,10.0000,9.5000,1,",
                "/OD,0.0000,11.0000,10.0000,1,",
                "/OE,",
                "/EF,",
            }, Read(file));
        }

        [Fact]
        public async Task JOdan_observation_export_of_a_section_without_reference_points_writes_the_placeholder()
        {
            var partId = AddPart("No.2", ProgramType.OdanSurvey);
            Assert.True(Database.Insert(new DbOdanHeadJoho(partId) { PartName = "No.2", Tuika = 40 }));

            var file = Path.Combine(_root, "odan.k56");
            var part = Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", partId));
            Assert.True(await new JOdanHandler().ExportStandard(file, 0, new[] { part }));
            Assert.Equal(new[] { "ERROR,0.0000,0.0000,0.0000", "/END", "/EOP", "/EOF" }, Read(file).Skip(2));
        }

        [Fact]
        public async Task JOdan_sima_observation_export_writes_a_fixed_set_up_on_the_centre_line_as_kind_1()
        {
            var partId = AddPart("No.3", ProgramType.OdanSurvey);
            Assert.True(Database.Insert(new DbOdanHeadJoho(partId) { PartName = "No.3", Tuika = 60 }));
            Assert.True(Database.Insert(new DbOdanKichiJoho { PartId = partId, Knm = "CL", Kyori = 0, Hyoko = 10, KHyoko = 10 }));
            Assert.True(Database.Insert(new DbOdanSettiJoho { PartId = partId, Hoho = 2, Snm = "CL", Fs = 1.5 }));

            var file = Path.Combine(_root, "odan.sim");
            var part = Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", partId));
            Assert.True(await new JOdanHandler().ExportSIMA(file, 0, new[] { part }));
            Assert.StartsWith("L07,1,CL,", Read(file).Single(x => x.StartsWith("L07,")));
        }

        [Fact]
        public async Task JOdan_sima_observation_export_writes_the_side_of_each_sight_1_left_and_2_right()
        {
            var partId = AddPart("No.4", ProgramType.OdanSurvey);
            Assert.True(Database.Insert(new DbOdanHeadJoho(partId) { PartName = "No.4", Tuika = 80 }));
            Assert.True(Database.Insert(new DbOdanKichiJoho { PartId = partId, Knm = "CL", Kyori = 0, Hyoko = 10, KHyoko = 10 }));
            Assert.True(Database.Insert(new DbOdanSettiJoho { PartId = partId, Hoho = 2, Snm = "CL", Fs = 1.5 }));
            var settiId = Database.Select<DbOdanSettiJoho>().Single().Id;
            // A total station sight (L15), a level reading (L09) and a staff reading (L16) on each side; sides are stored
            // 0 left and 1 right.
            var order = 0;
            foreach (var hoho in new[] { 0, 1, 2 })
            {
                foreach (var sayu in new[] { 0, 1 })
                {
                    Assert.True(Database.Insert(new DbOdanSijunJoho { SettiId = settiId, SettiOrderNo = order++, Hoho = hoho, Sayu = sayu, Snm = "", Memo = "" }));
                }
            }

            var file = Path.Combine(_root, "odan.sim");
            var part = Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", partId));
            Assert.True(await new JOdanHandler().ExportSIMA(file, 0, new[] { part }));
            var lines = Read(file);
            foreach (var record in new[] { "L15,", "L09,", "L16," })
            {
                Assert.Equal(new[] { "1", "2" }, lines.Where(x => x.StartsWith(record)).Select(x => x.Split(',')[2]));
            }
        }

        [Fact]
        public async Task JOdan_export_writes_a_memo_of_only_its_code_as_an_OZ_record()
        {
            var partId = AddPart("No.1", ProgramType.OdanSurvey);
            Assert.True(Database.Insert(new DbOdanHeadJoho(partId) { PartName = "No.1", Tuika = 20 }));
            Assert.True(Database.Insert(new DbOdanKessenJoho { PartId = partId, Kyori = 0, KHyoko = 11, Hyoko = 10, Kbn = 1, Syu = 0, Knm = "", Memo = "PF" }));

            var file = Path.Combine(_root, "odan.k57");
            var part = Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", partId));
            Assert.True(await new JOdanHandler().ExportStandard(file, 1, new[] { part }));
            Assert.Contains("/OZ,0,PF              ,0.000,0.000,", Read(file));
        }

        [Fact]
        public async Task JOdan_export_writes_the_height_and_width_of_a_memo_in_its_OZ_record()
        {
            var partId = AddPart("No.1", ProgramType.OdanSurvey);
            Assert.True(Database.Insert(new DbOdanHeadJoho(partId) { PartName = "No.1", Tuika = 20 }));
            Assert.True(Database.Insert(new DbOdanKessenJoho { PartId = partId, Kyori = 0, KHyoko = 11, Hyoko = 10, Kbn = 1, Syu = 0, Knm = "", Memo = "HB1.5W2.0" }));

            var file = Path.Combine(_root, "odan.k57");
            var part = Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", partId));
            Assert.True(await new JOdanHandler().ExportStandard(file, 1, new[] { part }));
            Assert.Contains("/OZ,0,HB              ,1.500,2.000,", Read(file));
        }

        [Fact]
        public async Task Jxl_export_writes_the_station_points_from_the_site_database()
        {
            Assert.True(Database.Insert(new DbCoordinateExt(1, "BM1", 100.5, 200.25, 12.125)));
            Assert.True(Database.Insert(new DbCoordinateExt(2, "", 150, 200.25, 13)));
            var inst = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", 1)).Id;
            var bs = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", 2)).Id;
            Assert.True(Database.Insert(new DbScanStation(inst, 1.5, bs, 0.5, "SX10", "12345678", "S1.86.2")));

            await JxlHandler.Export(Enumerable.Empty<DbScanData>(), "scan");

            // The export writes App.RootDir + site + "\\" + name + ".jxl", i.e. into the site folder.
            var doc = XDocument.Load(Path.Combine(_root, "genba1", "scan.jxl"));
            var points = doc.Descendants().Where(x => x.Name.LocalName == "PointRecord" || x.Name.LocalName == "Point")
                .Where(x => x.Elements().Any(e => e.Name.LocalName == "Name")).ToList();
            var bm1 = points.First(x => x.Elements().First(e => e.Name.LocalName == "Name").Value == "1(BM1)");
            Assert.Equal(100.5, (double)bm1.Descendants().First(e => e.Name.LocalName == "North"));
            Assert.Equal(200.25, (double)bm1.Descendants().First(e => e.Name.LocalName == "East"));
            Assert.Equal(12.125, (double)bm1.Descendants().First(e => e.Name.LocalName == "Elevation"));
            // Without name mode a nameless point is written under its number.
            Assert.Contains(points, x => x.Elements().First(e => e.Name.LocalName == "Name").Value == "2");
        }

        [Fact]
        public async Task Jxl_export_reduces_a_station_after_a_resection_with_its_own_coordinates()
        {
            for (var no = 1; no <= 4; no++)
            {
                Assert.True(Database.Insert(new DbCoordinateExt(no, "P" + no, no * 100, no * 10, no)));
            }
            int Id(int no) => Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", no)).Id;
            Assert.True(Database.Insert(new DbScanStation(Id(1), 1.5, Id(2), 0, "SX10", "12345678", "S1.86.2")));
            Assert.True(Database.Insert(new DbScanResection(Database.Select<DbScanStation>().Single().Id, Id(1), 1.5)));
            Assert.True(Database.Insert(new DbScanResectionMeasurement(Database.Select<DbScanResection>().Single().Id, Id(2), true, 0, 0, Math.PI / 2, 10, 1.5)));
            // The next station is set up on P3 with its backsight on P4.
            Assert.True(Database.Insert(new DbScanStation(Id(3), 1.5, Id(4), 0, "SX10", "12345678", "S1.86.2")));

            await JxlHandler.Export(Enumerable.Empty<DbScanData>(), "scan");

            var doc = XDocument.Load(Path.Combine(_root, "genba1", "scan.jxl"));
            // The backsight's reduction, the last one, carries its station's coordinates.
            var reduction = doc.Descendants().Single(x => x.Name.LocalName == "Reductions").Elements().Last();
            Assert.Equal("4(P4)", reduction.Elements().First(e => e.Name.LocalName == "Name").Value);
            Assert.Equal(300.0, (double)reduction.Descendants().First(e => e.Name.LocalName == "North"));
        }
    }
}
