using System;
using System.IO;
using System.Linq;
using Melvovex;
using Melvovex.Database;
using Melvovex.Support;
using ProjectSally;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using Xunit;

namespace Tests.Guider
{
    /// <summary>
    /// GUIDER_3D's site database, reached through classes that load no WPF type (Mono has none).
    /// The database layer is process-wide, so these share the Melvovex.Setup collection.
    /// </summary>
    [Collection("Melvovex.Setup")]
    public class SiteDatabaseTests : IDisposable
    {
        private readonly string _root;

        public SiteDatabaseTests()
        {
            _root = Path.Combine(Path.GetTempPath(), "guider_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_root);
            Setup.fileSystem = new WindowsFileSystem { RootDir = _root };
            // The site database is opened with the arguments ProjectManager.OpenProject gives
            // (ProjectManager itself reaches the WPF application class, which Mono lacks).
            Assert.True(Database.Initialize(new global::Melvovex.Support.Database.DatabaseSupport(), "genba1", "database.ntdb"));
        }

        public void Dispose()
        {
            Database.Dispose();
            try { Directory.Delete(_root, true); } catch (IOException) { }
        }

        [Fact]
        public void Coordinates_written_are_read_back_from_the_site_database()
        {
            var model = CoordDataModel.Instance();
            Assert.True(model.AddCoord(new DbCoordinateExt(2, "B", -12.5, 30.25, 1e-37)));
            Assert.True(model.AddCoord(new DbCoordinateExt(1, "A", 100.125, 200.5, 10.75)));
            // A second write of the same number updates the row instead of adding one.
            Assert.True(model.AddCoord(new DbCoordinateExt(1, "A2", 101.0, 201.0, 11.0)));

            Assert.True(File.Exists(Path.Combine(_root, "genba1", "database.ntdb")));
            Assert.Equal(2, Database.Select<DbCoordinateExt>().Count());

            Assert.True(model.InitCoordList());
            Assert.Equal(new[] { 1, 2 }, model.CurrentCoordinates.Select(x => x.No));
            var a = CoordDataModel.GetPoint(1);
            Assert.Equal("A2", a.Name);
            Assert.Equal(101.0, a.X);
            Assert.Equal(201.0, a.Y);
            Assert.Equal(11.0, a.Z);
            Assert.True(a.IsValid3D);
            // A point stored without a height is a plan point only.
            var b = CoordDataModel.GetPoint(2);
            Assert.True(b.IsValid);
            Assert.False(b.IsValid3D);
        }

        [Fact]
        public void Apa_coordinate_export_writes_the_valid_points_with_checksums()
        {
            var model = CoordDataModel.Instance();
            Assert.True(model.AddCoord(new DbCoordinateExt(1, "BM1", 100.5, 200.25, 12.125)));
            Assert.True(model.AddCoord(new DbCoordinateExt(2, "", -3, 4, 1e-37)));
            // A point without X and Y is not exported.
            Assert.True(model.AddCoord(new DbCoordinateExt(3, "NOXY", 1e-37, 1e-37, 5)));

            var xyz = Path.Combine(_root, "xyz.apa");
            Assert.Equal(SendRecvResult.Success, ProjectSally.Common.File.ApaHandler.Export(xyz, RWMode.XYZ).Result);
            Assert.Equal(new[]
            {
                WithCheckSum("A,01,"),
                WithCheckSum("G,BM1,100.5000,200.2500,12.1250,"),
                // A point without a name is written under its number, and without Z when it has none.
                WithCheckSum("G,2,-3.0000,4.0000,,"),
                WithCheckSum("Z,"),
            }, File.ReadAllLines(xyz));

            var xy = Path.Combine(_root, "xy.apa");
            Assert.Equal(SendRecvResult.Success, ProjectSally.Common.File.ApaHandler.Export(xy, RWMode.XY).Result);
            Assert.Equal(WithCheckSum("G,BM1,100.5000,200.2500,,"), File.ReadAllLines(xy)[1]);
            Assert.Equal("Z,&,", File.ReadAllLines(xy).Last());
        }

        [Fact]
        public void Apa_coordinate_import_skips_a_blank_line()
        {
            var file = Path.Combine(_root, "blank.apa");
            File.WriteAllLines(file, new[] { WithCheckSum("A,01,"), "", WithCheckSum("G,BM1,100.5000,200.2500,12.1250,"), WithCheckSum("Z,") });
            Assert.Equal(SendRecvResult.Success, ProjectSally.Common.File.ApaHandler.Import(file, RWMode.XYZ).Result);
            Assert.Equal("BM1", Database.Select<DbCoordinateExt>().Single().Name);
        }

        /// <summary>The record followed by its check character: the byte sum modulo 64, plus 32.</summary>
        private static string WithCheckSum(string record)
        {
            var sum = record.Sum(c => (int)c) % 64;
            return record + (char)(sum + 32) + ",";
        }

        [Fact]
        public void Heron_area_is_recomputed_from_the_stored_sides_rounded_to_millimetres()
        {
            var part = new DbPart("heron", ProgramType.MensekiHeron);
            Assert.True(Database.Insert(part));
            var partId = Database.SelectFirst<DbPart>(WhereSelector.Gen("Name", "heron")).Id;
            Assert.True(Database.Insert(new DbHeronMenData { PartId = partId, Order = 2, HenA = 13, HenB = 14, HenC = 15, Menseki = 0 }));
            // 3.0004 is rounded to 3.000 before Heron's formula, so the area is exactly 6.
            Assert.True(Database.Insert(new DbHeronMenData { PartId = partId, Order = 1, HenA = 3.0004, HenB = 4, HenC = 5, Menseki = 0 }));

            var model = HeronMenModel.Instance();
            Assert.True(model.OpenData(partId));

            Assert.Equal("heron", model.PartName);
            Assert.Equal(2, model.GetTriCnt());
            Assert.Equal(6.0, model.GetHeron(0).Menseki, 9);
            Assert.Equal(84.0, model.GetHeron(1).Menseki, 9);
            Assert.False(model.OpenData(partId + 100));
        }

        [Fact]
        public void A_3d_area_job_that_does_not_exist_keeps_no_rows_of_the_job_opened_before()
        {
            var part = new DbPart("d3", ProgramType.Menseki3D);
            Assert.True(Database.Insert(part));
            Assert.True(Database.Insert(new DbD3menData { PartId = part.Id, Order = 1, ANo = 1, BNo = 2, CNo = 3 }));

            var model = D3MenModel.Instance();
            Assert.True(model.OpenData(part.Id));
            Assert.Equal(1, model.GetD3Cnt());
            Assert.False(model.OpenData(part.Id + 100));
            Assert.Equal(0, model.GetD3Cnt());
        }
    }
}

namespace Tests.Guider
{
    /// <summary>
    /// The cross-section survey's plane geometry (OdanSurvey) on known figures.
    /// </summary>
    public class CrossSectionCalcTests
    {
        [Fact]
        public void Circle_intersection_takes_the_side_from_the_sign_of_the_first_radius()
        {
            // Circles of radius 5 around (0,0) and (8,0) meet at (4, 3) and (4, -3).
            Assert.Equal(0, OdanSurvey.Calc_cm2en(0, 0, 5, 8, 0, 5, out double xp, out double yp));
            Assert.Equal(4.0, xp, 9);
            Assert.Equal(3.0, yp, 9);
            Assert.Equal(0, OdanSurvey.Calc_cm2en(0, 0, -5, 8, 0, 5, out xp, out yp));
            Assert.Equal(4.0, xp, 9);
            Assert.Equal(-3.0, yp, 9);
            // Centres 10 apart with radii 3 and 4 do not meet.
            Assert.Equal(1, OdanSurvey.Calc_cm2en(0, 0, 3, 10, 0, 4, out xp, out yp));
        }

        [Fact]
        public void Point_on_a_straight_centre_line_and_its_offset_line()
        {
            // 4 along the line from (10,10) towards (10,20), and 2 to its left.
            OdanSurvey.Calc_linmid(10, 10, 10, 20, 0, OdanSurvey.IN_R, 4, 2, out double xp, out double yp, out double xq, out double yq, out bool cross);
            Assert.True(cross);
            Assert.Equal(10.0, xp, 9);
            Assert.Equal(14.0, yp, 9);
            Assert.Equal(8.0, xq, 9);
            Assert.Equal(14.0, yq, 9);
        }

        [Fact]
        public void A_memo_length_with_a_decimal_is_read_whole()
        {
            // The memo screen writes the code LD with a length of 1.5 m as "LD1.5".
            ProjectSally.ViewModel.OdanMemoSrv.Init();
            var memo = "LD1.5";
            var inp = new ProjectSally.ViewModel.OdanMemoSrv.MemoInp();
            Assert.Equal(51, ProjectSally.ViewModel.OdanMemoSrv.Change(ref memo, inp));
            Assert.Equal(1.5, inp.W, 9);
        }
    }
}
