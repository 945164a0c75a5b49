using System;
using System.IO;
using System.Linq;
using Melvovex.Calc;
using Melvovex.Database;
using ProjectSally;
using ProjectSally.DatabaseExtensions;
using Xunit;

namespace Tests.GuiderStart
{
    /// <summary>
    /// What GUIDER_3D's start does to a new root folder before its main screen opens: the settings
    /// containers (ProjectManager.Initialize) and the site database with its migration record.
    /// </summary>
    [Collection("Melvovex.Setup")]
    public class ProjectManagerStartTests : IDisposable
    {
        private readonly string _root;

        public ProjectManagerStartTests()
        {
            _root = Path.Combine(Path.GetTempPath(), "guiderstart_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_root);
        }

        public void Dispose()
        {
            Database.Dispose();
            try { Directory.Delete(_root, true); } catch (IOException) { }
        }

        [Fact]
        public void Initialize_writes_the_common_settings_and_reads_them_back_from_the_root()
        {
            ProjectManager.Initialize(_root);

            // A new root gets the default site folder and a common container stamped with the
            // popup-location version.
            Assert.True(Directory.Exists(Path.Combine(_root, ProjectManager.DefaultJobName)));
            Assert.True(File.Exists(Path.Combine(_root, ".container.")));

            var common = ProjectManager.GetContainer<RegCommon>();
            common.JobName = "site2";
            common.ConnectDevice = "SX-10;wifi";
            ProjectManager.SetContainer(common);

            // A second start reads the (encrypted) file and opens the stored site's folder.
            ProjectManager.Initialize(_root);
            Assert.Equal("site2", ProjectManager.GetContainer<RegCommon>().JobName);
            Assert.Equal("SX-10;wifi", ProjectManager.GetContainer<RegCommon>().ConnectDevice);
            Assert.Equal("1.6.0.0", ProjectManager.GetContainer<RegPopupLocation>().Version);
            Assert.True(Directory.Exists(Path.Combine(_root, "site2")));
        }

        [Fact]
        public void Site_settings_reach_the_site_folder_only_when_flushed()
        {
            ProjectManager.Initialize(_root);
            var schema = ProjectManager.GetContainer<RegProjectSchema>();
            schema.Version = 1100;
            ProjectManager.SetContainer(schema);

            ProjectManager.Initialize(_root);
            Assert.NotEqual(1100, ProjectManager.GetContainer<RegProjectSchema>().Version);

            schema = ProjectManager.GetContainer<RegProjectSchema>();
            schema.Version = 1100;
            ProjectManager.SetContainer(schema, true);

            ProjectManager.Initialize(_root);
            Assert.Equal(1100, ProjectManager.GetContainer<RegProjectSchema>().Version);
            Assert.True(File.Exists(Path.Combine(_root, ProjectManager.DefaultJobName, ".container.")));
        }

        [Fact]
        public void The_start_opens_the_default_site_with_its_database_and_migration_record()
        {
            App.RootDir = _root + Path.DirectorySeparatorChar;
            ProjectManager.Initialize(_root);
            Assert.True(ProjectManager.InitProject().Result);

            Assert.Equal(ProjectManager.DefaultJobName, ProjectManager.CurrentProject.Name);
            Assert.True(File.Exists(Path.Combine(_root, ProjectManager.DefaultJobName, "database.ntdb")));
            Assert.Equal(new[] { "1.1.0.0" }, Database.Select<DbMigration>().Select(x => x.Version));
            ProjectManager.CloseProject();

            // A second start opens the stored site again, and the migration does not run twice.
            ProjectManager.Initialize(_root);
            Assert.True(ProjectManager.InitProject().Result);
            Assert.Equal(new[] { "1.1.0.0" }, Database.Select<DbMigration>().Select(x => x.Version));
            ProjectManager.CloseProject();
        }

        [Fact]
        public void The_migration_turns_a_stored_angle_into_degrees_minutes_and_seconds_with_two_digits_each()
        {
            Assert.Equal(12.0503, ProjectManager.avg(AngUtil.DmsToRad(12.0503)), 9);
        }
    }
}
