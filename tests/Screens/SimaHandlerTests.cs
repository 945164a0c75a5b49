using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Melvovex;
using Melvovex.Database;
using Melvovex.Support;
using ProjectSally;
using ProjectSally.DatabaseExtensions;
using Xunit;

namespace Tests.Screens
{
    /// <summary>
    /// The SIMA coordinate import of the coordinate send/receive screen, into a site database.
    /// The database layer is process-wide, so these share the Melvovex.Setup collection.
    /// </summary>
    [Collection("Melvovex.Setup")]
    public class SimaHandlerTests : IDisposable
    {
        private readonly string _root;

        public SimaHandlerTests()
        {
            _root = Path.Combine(Path.GetTempPath(), "sima_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_root);
            Setup.fileSystem = new WindowsFileSystem { RootDir = _root };
            Assert.True(Database.Initialize(new global::Melvovex.Support.Database.DatabaseSupport(), "genba1", "database.ntdb"));
        }

        public void Dispose()
        {
            Database.Dispose();
            try { Directory.Delete(_root, true); } catch (IOException) { }
        }

        [Fact]
        public async Task Sima_import_adds_the_A01_points_under_free_numbers()
        {
            Assert.True(Database.Insert(new DbCoordinateExt(1, "BM1", 1, 2, 3)));
            var file = Path.Combine(_root, "coord.sim");
            File.WriteAllLines(file, new[]
            {
                "G00,01,genba1,",
                "Z00,座標ﾃﾞｰﾀ,",
                "A00,",
                "A01,7,T1,100.5,200.25,12.125,",
                // A point without a name takes its number as the name.
                "A01,8,,-3,4,,",
                "A99,",
            }, Encoding.GetEncoding("shift_jis"));

            Assert.Equal(SendRecvResult.Success, await ProjectSally.Common.File.SimaHandler.Import(file, RWMode.XYZ));

            var points = Database.Select<DbCoordinateExt>().OrderBy(x => x.No).ToList();
            // The file's numbers are not kept: new points take the free numbers after the stored ones.
            Assert.Equal(new[] { 1, 2, 3 }, points.Select(x => x.No));
            Assert.Equal(new[] { "BM1", "T1", "8" }, points.Select(x => x.Name));
            Assert.Equal(100.5, points[1].X);
            Assert.Equal(200.25, points[1].Y);
            Assert.Equal(12.125, points[1].Z);
            Assert.True(points[2].IsValid);
            Assert.False(points[2].IsValid3D);
        }

        [Fact]
        public async Task Sima_import_in_XY_mode_drops_the_heights()
        {
            var file = Path.Combine(_root, "coord.sim");
            File.WriteAllLines(file, new[] { "A00,", "A01,1,P1,10,20,30,", "A99," });

            Assert.Equal(SendRecvResult.Success, await ProjectSally.Common.File.SimaHandler.Import(file, RWMode.XY));

            var p = Database.Select<DbCoordinateExt>().Single();
            Assert.Equal("P1", p.Name);
            Assert.False(p.IsValid3D);
        }

        [Fact]
        public void Site_names_with_characters_a_folder_name_cannot_hold_are_told_apart()
        {
            Assert.True(global::Melvovex.NameMaker.CheckInvalidChar("genba-1"));
            Assert.False(global::Melvovex.NameMaker.CheckInvalidChar("gen/ba"));
            Assert.True(global::Melvovex.NameMaker.CheckInvalidChar(string.Empty));
        }
    }
}
