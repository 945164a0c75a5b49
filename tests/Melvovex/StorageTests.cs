using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using ContainerDefine;
using Melvovex;
using Melvovex.Calc;
using Melvovex.Container;
using Melvovex.Database;
using Melvovex.Encrypt;
using Melvovex.Support;
using Melvovex.Support.Database;
using Xunit;

namespace Tests.Melvovex
{
    /// <summary>
    /// Database and Container both take their folder from the process-wide Setup.fileSystem, so
    /// their tests run one after another.
    /// </summary>
    [CollectionDefinition("Melvovex.Setup", DisableParallelization = true)]
    public class SetupCollection
    {
    }

    public class DbSurveyPoint : DbTableBase
    {
        [DbColumnAttribute(Column = DbColumn.String)]
        public string Name { get; set; } = "";

        [DbColumnAttribute(Column = DbColumn.Double)]
        public double Height { get; set; }

        [DbColumnAttribute(Column = DbColumn.POINT3D)]
        public Xyz Point { get; set; } = new Xyz();

        [DbColumnAttribute(Column = DbColumn.Boolean)]
        public bool IsKnown { get; set; }
    }

    /// <summary>
    /// The same table in the program's next version, which adds a Remark column.
    /// </summary>
    public static class NextVersion
    {
        public class DbSurveyPoint : DbTableBase
        {
            [DbColumnAttribute(Column = DbColumn.String)]
            public string Name { get; set; } = "";

            [DbColumnAttribute(Column = DbColumn.Double)]
            public double Height { get; set; }

            [DbColumnAttribute(Column = DbColumn.POINT3D)]
            public Xyz Point { get; set; } = new Xyz();

            [DbColumnAttribute(Column = DbColumn.Boolean)]
            public bool IsKnown { get; set; }

            [DbColumnAttribute(Column = DbColumn.Text, IsNotNull = true)]
            public string Remark { get; set; } = "none";
        }
    }

    /// <summary>
    /// The same table in a version that adds the horizontal angle read at the point.
    /// </summary>
    public static class AngleVersion
    {
        public class DbSurveyPoint : DbTableBase
        {
            [DbColumnAttribute(Column = DbColumn.String)]
            public string Name { get; set; } = "";

            [DbColumnAttribute(Column = DbColumn.Double)]
            public double Ha { get; set; }
        }
    }

    [Collection("Melvovex.Setup")]
    public class StorageTests : IDisposable
    {
        private readonly string _root;

        public StorageTests()
        {
            _root = Path.Combine(Path.GetTempPath(), "melvovex-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_root);
            Setup.fileSystem = new WindowsFileSystem { RootDir = _root };
        }

        public void Dispose()
        {
            Database.Dispose();
            try { Directory.Delete(_root, true); } catch (IOException) { }
        }

        [Fact]
        public void DatabaseStoresSelectsUpdatesDeletesAndMigrates()
        {
            Assert.True(Database.Initialize(new DatabaseSupport(), "project", "points.db"));
            Assert.True(File.Exists(Path.Combine(_root, "project", "points.db")));

            var a = new DbSurveyPoint { Name = "A", Height = 1.5, Point = new Xyz(10, 20, 30), IsKnown = true };
            var b = new DbSurveyPoint { Name = "O'Brien", Height = 2.5, Point = new Xyz(-1.25, 0.5, 7) };
            var c = new DbSurveyPoint { Name = "C", Height = 3.5 };
            Assert.True(Database.Insert(new[] { a, b, c }));
            Assert.True(a.Id > 0 && b.Id > a.Id && c.Id > b.Id);

            var higher = WhereSelector.Gen("Height", 2.0, Comparison.GT);
            higher.And("Name", "C", Comparison.NE);
            var found = Database.Select<DbSurveyPoint>(higher).ToList();
            Assert.Single(found);
            Assert.Equal(b.Id, found[0].Id);
            Assert.Equal("O'Brien", found[0].Name);
            Assert.Equal(new Xyz(-1.25, 0.5, 7), found[0].Point);
            Assert.False(found[0].IsKnown);

            found[0].Height = 9.25;
            Assert.True(Database.Update(found[0]));
            Assert.Equal(9.25, Database.SelectFirst<DbSurveyPoint>(WhereSelector.Gen("Name", "O'Brien")).Height);

            Assert.True(Database.Delete(a));
            Assert.Equal(2, Database.Count<DbSurveyPoint>());
            Assert.Null(Database.SelectFirst<DbSurveyPoint>(WhereSelector.Gen("Name", "A")));

            // Reopened by the next version: the missing column is added with its default.
            Assert.True(Database.Initialize(new DatabaseSupport(), "project", "points.db"));
            var migrated = Database.Select<NextVersion.DbSurveyPoint>(OrderBySelector.Gen("Id", OrderBy.ASC)).ToList();
            Assert.Equal(new[] { "O'Brien", "C" }, migrated.Select(x => x.Name));
            Assert.All(migrated, x => Assert.Equal("none", x.Remark));

            Assert.True(Database.Insert(new NextVersion.DbSurveyPoint { Name = "D", Remark = "new" }));
            Assert.Equal("new", Database.SelectLast<NextVersion.DbSurveyPoint>().Remark);
        }

        [Fact]
        public void ColumnWhoseNameIsInTheTableTextIsStillAdded()
        {
            Assert.True(Database.Initialize(new DatabaseSupport(), "project", "points.db"));
            Assert.True(Database.Insert(new DbSurveyPoint { Name = "A" }));

            // Reopened by a version that adds Ha, which the table's VARCHAR also spells.
            Assert.True(Database.Initialize(new DatabaseSupport(), "project", "points.db"));
            Assert.True(Database.Insert(new AngleVersion.DbSurveyPoint { Name = "B", Ha = 1.25 }));
            Assert.Equal(1.25, Database.SelectLast<AngleVersion.DbSurveyPoint>().Ha);
        }

        [Fact]
        public void DecimalsAreStoredUnderACultureWithADecimalComma()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Assert.True(Database.Initialize(new DatabaseSupport(), "project", "points.db"));
                Assert.True(Database.Insert(new DbSurveyPoint { Name = "A", Height = 1.5, Point = new Xyz(10, 20, 30) }));
                Assert.Equal(1.5, Database.SelectFirst<DbSurveyPoint>().Height);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ContainerKeepsSettingsRecordsEncryptedAcrossInstances()
        {
            using (var container = new Container("", "settings.cnt"))
            {
                Assert.False(container.IsExist<RegCorr>());
                container.Push(new RegCorr { Pressure = 990.5, Temperature = 31.25, Weather = false });
                container.Pop<RegInst>().Prism = PrismType.SSeries_360;
                container.Flush();
            }

            byte[] stored = File.ReadAllBytes(Path.Combine(_root, "settings.cnt"));
            Assert.DoesNotContain("990.5", Encoding.UTF8.GetString(stored));

            var reopened = new Container("", "settings.cnt");
            Assert.True(reopened.IsExist<RegCorr>());
            RegCorr corr = reopened.Pop<RegCorr>();
            Assert.Equal(990.5, corr.Pressure);
            Assert.Equal(31.25, corr.Temperature);
            Assert.False(corr.Weather);
            Assert.True(corr.Scale);
            Assert.Equal(PrismType.SSeries_360, reopened.Pop<RegInst>().Prism);
            Assert.Equal(SaveTo.Common, corr.SaveTo);
        }

        [Fact]
        public void ContainerNeedsAnExistingFolder()
        {
            Assert.Throws<ArgumentException>(() => new Container("missing"));
        }
    }

    public class EncryptorTests
    {
        [Theory]
        [InlineData("")]
        [InlineData("1234-5678-9012-3456")]
        [InlineData("99999999999999999999")]
        public void PassCodeThatIsNoNumberIsRefused(string passCode)
        {
            string serial = "unset";
            int programId = -1, version = -1;

            Assert.False(new Encryptor().ReverseFromPassCode(passCode, ref serial, ref programId, ref version));
            Assert.Equal("unset", serial);
        }
    }
}
