using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;
using Melvovex.Database;
using ProjectSally;
using ProjectSally.Common.File;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Ssi;
using ProjectSally.ViewModel;
using Tests.GuiderScreens;
using Xunit;
using static ProjectSally.Data.Data3D;

namespace Tests.ScreensMenus
{
    /// <summary>
    /// GUIDER_3D's menus, sites, coordinates, field book, records, data sending and version screens, driven through
    /// their view models on a new data folder. Where a screen's OK goes on through a confirmation (App's dialogs,
    /// which need WPF's dispatcher) or a popup (PopupMasterModel, which makes every view), the test does what it
    /// does after that: it calls the model or manager the view model calls.
    /// </summary>
    [Collection("Melvovex.Setup")]
    public class MenusScreensTests : IDisposable
    {
        public MenusScreensTests()
        {
            GuiderHost.Start();
        }

        public void Dispose()
        {
            GuiderHost.Stop();
        }

        private static string Site(string name) => Path.Combine(GuiderHost.Root, name);

        [Fact]
        public void The_maker_menu_choices_set_the_instrument_target_and_the_utility_menu_lists_each_category()
        {
            GuiderHost.Connect();
            // What the maker menu's AutoLockOnCommand and NonPrismCommand call before they close the popup (its view
            // model hears the target only while PopupMasterModel shows it).
            Assert.True(TargetsManager.SetPrismTarget(WorkingMode.AutoLockOnMode));
            Assert.True(GuiderHost.WaitUntil(() => TargetsManager.IsPrism && ((IPrismAdvancedTarget)TargetsManager.CurrentTarget).WorkingMode == WorkingMode.AutoLockOnMode));
            Assert.True(TargetsManager.SetDirectReflexTarget(false));
            Assert.True(GuiderHost.WaitUntil(() => TargetsManager.IsDirectReflex));

            var utility = new UtilityViewModel();
            utility.SelectedUtilityMenuItem = utility.UtilityMenuItems[1];
            Assert.Contains(utility.UtilitySubMenuItems, x => x.Popup == PopupType.InputCoord);
            utility.SelectedUtilityMenuItem = utility.UtilityMenuItems[2];
            Assert.Contains(utility.UtilitySubMenuItems, x => x.Popup == PopupType.DeleteFieldBook);
        }

        [Fact]
        public async Task A_new_site_and_its_copy_appear_in_the_data_folder_and_a_deleted_one_goes()
        {
            var create = new NewSiteViewModel();
            create.OnShown();
            Assert.Equal("genba1 (1)", create.Name);
            // What OK does once confirmed.
            Assert.True(ProjectManager.CreateProject(create.Name));
            ProjectManager.ProjectListInit();
            await ProjectManager.OpenProject(ProjectManager.ProjectList.Single(x => x.Name == create.Name));
            Assert.True(File.Exists(Path.Combine(Site("genba1 (1)"), "database.ntdb")));

            var copy = new CopySiteViewModel();
            copy.OnShown();
            Assert.Equal("genba1 (1) (1)", copy.Name);
            ProjectManager.CopyProject(copy.SelectedProject, copy.Name);
            Assert.True(File.Exists(Path.Combine(Site("genba1 (1) (1)"), "database.ntdb")));

            var delete = new DeleteSiteViewModel();
            delete.OnShown();
            // The open site is not offered.
            Assert.Equal(new[] { "genba1", "genba1 (1) (1)" }, delete.ProjectList.Select(x => x.Name).OrderBy(x => x));
            Assert.True(ProjectManager.DeleteProject(delete.ProjectList.Single(x => x.Name == "genba1")));
            Assert.False(Directory.Exists(Site("genba1")));
        }

        [Fact]
        public void An_input_coordinate_lands_in_the_site_database_and_is_deleted_again()
        {
            var input = new InputCoordViewModel();
            input.OnShown();
            input.No = 5;
            input.Name = "K5";
            input.X = 100.25;
            input.Y = -20.5;
            input.IsZChecked = true;
            input.Z = 3.125;
            input.RegistCommand.Execute(null);
            var stored = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", 5));
            Assert.Equal(new object[] { "K5", 100.25, -20.5, 3.125 }, new object[] { stored.Name, stored.X, stored.Y, stored.Z });
            // The form moves on to the next number.
            Assert.Equal(6, input.No);

            var manage = new CoordManageViewModel();
            manage.OnShown();
            manage.ModeChangeCommand.Execute(null);
            manage.EditNo = 7;
            manage.EditName = "K7";
            manage.EditX = 1;
            manage.EditY = 2;
            manage.EditZ = 3;
            manage.SaveCommand.Execute(null);
            Assert.Equal("K7", Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", 7)).Name);
            manage.ModeChangeCommand.Execute(null);
            manage.FilterName = "5";
            Assert.Equal(new[] { 5 }, manage.CoordList.Select(x => x.No));

            var reference = new ReferenceCoordViewModel();
            reference.OnShown();
            reference.SelectedCoord = reference.CoordList.Single(x => x.No == 7);
            Assert.True(reference.OnAccept());
            Assert.Equal("K7", TSModeDataModel.Instance().ReferencePoint.Name);

            var delete = new DeleteCoordViewModel();
            delete.OnShown();
            delete.FromNo = 5;
            delete.ToNo = 5;
            delete.FilterCommand.Execute(null);
            delete.CoordList.Single().IsSelected = true;
            // What DeleteCommand does once confirmed.
            Assert.True(CoordDataModel.Instance().DeleteCoord(delete.CoordList.Where(x => x.IsSelected).Select(x => x.Coord)));
            Assert.Equal("", Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", 5)).Name);
            Assert.True(Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", 7)).IsValid3D);
        }

        [Fact]
        public async Task Sent_coordinates_reach_the_receiving_site()
        {
            GuiderHost.Point(1, 100.5, 200.25, 12.125, "BM1");
            GuiderHost.Point(2, -3, 4, 1e-37, "T2");
            var send = new SendRecvCoordViewModel(SendRecvMode.Send) { Format = 1, FilePath = Path.Combine(GuiderHost.Root, "coord.apa") };
            // What SendCommand runs for the APA format once confirmed.
            Assert.Equal(SendRecvResult.Success, await ApaHandler.Export(send.FilePath, send.CoordMode));

            Assert.True(ProjectManager.CreateProject("receiver"));
            ProjectManager.ProjectListInit();
            await ProjectManager.OpenProject(ProjectManager.ProjectList.Single(x => x.Name == "receiver"));
            var recv = new SendRecvCoordViewModel(SendRecvMode.Recv) { Format = 1, FilePath = send.FilePath };
            Assert.Equal(SendRecvResult.Success, await ApaHandler.Import(recv.FilePath, recv.CoordMode));

            var points = Database.Select<DbCoordinateExt>().OrderBy(x => x.No).ToList();
            Assert.Equal(new[] { "BM1", "T2" }, points.Select(x => x.Name));
            Assert.Equal(new[] { 100.5, 200.25, 12.125 }, new[] { points[0].X, points[0].Y, points[0].Z });
            Assert.False(points[1].IsValid3D);
        }

        [Fact]
        public void A_field_book_entry_is_stored_for_its_three_points_and_the_next_sighting_is_proposed()
        {
            var model = CoordDataModel.Instance();
            Assert.True(model.AddCoord(new DbCoordinateExt(1, "I1", 0, 0, 0)));
            Assert.True(model.AddCoord(new DbCoordinateExt(2, "B2", 10, 0, 0)));
            var vm = new InputFieldBookViewModel
            {
                InstrumentPoint = CoordDataModel.GetPoint(1),
                BacksightPoint = CoordDataModel.GetPoint(2),
                CollimationPoint = new DbCoordinateExt(3, "P3"),
                FixInstrumentPoint = true,
                FixBacksightPoint = true,
            };
            vm.HA = 45.3;
            vm.VA = 90;
            vm.SD = 12.345;
            vm.EnterCommand.Execute(null);

            var row = Database.Select<DbFieldBook>().Single();
            Assert.Equal(CoordDataModel.GetPoint(3).Id, row.CollimationId);
            Assert.Equal(45.5 * Math.PI / 180, row.HorizontalAngle, 12);
            Assert.Equal(12.345, row.SlopeDistance);
            Assert.Equal("P4", vm.CollimationPoint.Name);
            Assert.Equal(1, vm.InstrumentPoint.No);

            var delete = new DeleteFieldBookViewModel();
            delete.OnShown();
            Assert.Equal("P3", delete.FieldBooks.Single().CollimationName);
        }

        [Fact]
        public void Records_list_the_site_parts_and_delete_the_checked_one_and_record_settings_are_kept()
        {
            Assert.True(Database.Insert(new DbPart("traverse", ProgramType.PlaneSurvey)));
            Assert.True(Database.Insert(new DbPart("boundary", ProgramType.KyokaiSurvey)));
            PartRecordModel.Instance().Update();
            var vm = new RecordViewModel();
            vm.SelectPart = vm.Model.PartRecords.Single(x => x.Name == "traverse");
            Assert.Equal($"{vm.SelectPart.No}:    traverse:{vm.SelectPart.ProgramName}", vm.SelectPartText);
            vm.SelectPart.IsSelected = true;
            // What DeleteCommand does once confirmed.
            vm.Model.Delete();
            Assert.Equal(new[] { "boundary" }, Database.Select<DbPart>().Select(x => x.Name));

            var sett = new RecordSettViewModel();
            sett.OnShown();
            sett.IsShowResult = false;
            sett.IsShotInInvalidCoord = true;
            Assert.True(sett.OnAccept());
            var reg = ProjectManager.GetContainer<RegRecAndShot>();
            Assert.False(reg.IsShowResult);
            Assert.True(reg.IsShotInInvalidCoord);
        }

        [Fact]
        public async Task Calculating_a_plane_survey_part_that_has_no_survey_data_yet_is_done_without_a_fault()
        {
            Assert.True(Database.Insert(new DbPart("new", ProgramType.PlaneSurvey)));
            PartRecordModel.Instance().Update();
            var vm = new RecordViewModel();
            vm.Model.PartRecords.Single(x => x.Name == "new").IsSelected = true;
            Assert.True(await vm.Model.Calculate());
        }

        [Fact]
        public async Task A_plane_survey_part_and_a_boundary_survey_part_are_sent_to_files_and_read_back()
        {
            Assert.True(Database.Insert(new DbCoordinateExt(1, "BM1", 100.5, 200.25, 12.125)));
            Assert.True(Database.Insert(new DbCoordinateExt(2, "BS", 150, 200.25, 1e-37)));
            Assert.True(Database.Insert(new DbPart("traverse", ProgramType.PlaneSurvey)));
            var plane = Database.SelectFirst<DbPart>(WhereSelector.Gen("Name", "traverse")).Id;
            Assert.True(Database.Insert(new DbTsuikaiInfo(plane, 2, 0, 3, 1, 1, 1, 1, 1, 1)));
            var info = Database.SelectFirst<DbTsuikaiInfo>(WhereSelector.Gen("PartId", plane)).Id;
            Assert.True(Database.Insert(new DbTsuikaiStation(0, info, 1, 1.5, 0.999, 12.0, 20, 1013, 1, 2, 1, DateTime.Now, DateTime.Now)));
            var station = Database.SelectFirst<DbTsuikaiStation>(WhereSelector.Gen("TsuikaiInfoID", info)).Id;
            Assert.True(Database.Insert(new DbCollimationData(0, station, 0, 1, 0, 2, 0, 0, Math.PI / 2, 49.5, 49.5, 1.6, 0, 0, 0)));
            Assert.True(Database.Insert(new DbCollimationData(0, station, 0, 2, 0, 2, 0, Math.PI, Math.PI / 2, 49.5, 49.6, 1.7, 0, 0, 1)));
            // A second plane survey part without a complete station writes nothing.
            Assert.True(Database.Insert(new DbPart("unfinished", ProgramType.PlaneSurvey)));
            var unfinished = Database.SelectFirst<DbPart>(WhereSelector.Gen("Name", "unfinished")).Id;
            Assert.True(Database.Insert(new DbTsuikaiInfo(unfinished, 2, 0, 3, 1, 1, 1, 1, 1, 1)));
            Assert.True(Database.Insert(new DbPart("boundary", ProgramType.KyokaiSurvey)));
            var boundary = Database.SelectFirst<DbPart>(WhereSelector.Gen("Name", "boundary")).Id;
            Assert.True(Database.Insert(new DbKyokaiJokenJoho { PartId = boundary, Scale = 1, Tolerance = 5000, FixedValue = 20, Temperature = 15, Expansion = 0.0000115 }));
            var joken = Database.SelectFirst<DbKyokaiJokenJoho>(WhereSelector.Gen("PartId", boundary)).Id;
            Assert.True(Database.Insert(new DbKyokaiChokusetsuJoho { JokenId = joken, ANo = 1, BNo = 2, BHa = 0, BVa = 90, BSd1 = 49.5, BSd2 = 49.502 }));
            Assert.True(Database.Insert(new DbKyokaiTapeJoho { JokenId = joken, ANo = 2, BNo = 9, AH = 1.5, BH = 1.25, Hd = 12.34 }));

            var vm = new SendSurveyDataViewModel();
            vm.OnShown();
            vm.SelectData = vm.SendData.Single(x => x.Type == DataType.KyokaiSurvey);
            vm.FilePath = Path.Combine(GuiderHost.Root, "boundary");
            Assert.Equal(FormatType.Standard, vm.Formats.Single().Format);
            vm.IsCheckAll = true;
            // What the send page's Next (OnButton5) runs once confirmed.
            Assert.True(await SanyonHandler.Export(vm.FilePath, ProgramType.KyokaiSurvey, vm.PartRecords.Where(x => x.IsSelected).Select(x => x.Part)));
            Assert.Equal(new[]
            {
                "/HEAD,KYOKAI,3.3",
                "0.000,1.000000,5000,20.000,15.0,1.15E-05,0.0",
                "/KYOKAI",
                $"{boundary,3},boundary    ",
                "/KANSOKU,1,3",
                "    1,BM1             ,    100.5000,    200.2500,     12.1250",
                "    2,BS              ,    150.0000,    200.2500,",
                "0.0000,90.0000,49.5000,49.5020",
                "/KANSOKU,2,4",
                "    2,BS              ,    150.0000,    200.2500,",
                "    9,                ,,,",
                "1.5000,1.2500,999.0000,12.3400",
                "/END",
                "/EOP",
                "/EOF",
            }, File.ReadAllLines(Path.Combine(GuiderHost.Root, "boundary.34"), Encoding.GetEncoding("shift_jis")));

            vm.SelectData = vm.SendData.Single(x => x.Type == DataType.PlaneSurvey);
            Assert.EndsWith("boundary.35", vm.FilePath);
            vm.IsCheckAll = true;
            Assert.True(await SangoHandler.Export(vm.FilePath, ProgramType.PlaneSurvey, vm.PartRecords.Where(x => x.IsSelected).Select(x => x.Part)));
            var lines = File.ReadAllLines(vm.FilePath, Encoding.GetEncoding("shift_jis"));
            Assert.Equal(new[] { "/HEAD,ROSEN,3.3" }, lines.Where(x => x.StartsWith("/HEAD")));
            Assert.Equal("    1,BM1             ,    100.5000,    200.2500,     12.1250", lines[Array.IndexOf(lines, "/KIKAI") + 1]);
            Assert.Equal(new[] { "/END", "/EOP", "/EOF" }, lines.Skip(lines.Length - 3));

            // The plane data sending takes the same data kind and formats.
            var planeVm = new SendPlaneDataViewModel();
            planeVm.OnShown();
            Assert.Equal(new[] { "traverse", "unfinished" }, planeVm.PartRecords.Select(x => x.Name));
        }

        [Fact]
        public async Task The_version_screen_writes_the_support_log_and_the_pass_code_entry_refuses_a_made_up_code()
        {
            var version = new VersionInfoViewModel();
            version.OnShown();
            Assert.Equal(typeof(App).Assembly.GetName().Version.ToString(), version.Version);

            foreach (var dir in new[] { ".err", ".log", ".ssilog" })
            {
                Directory.CreateDirectory(Path.Combine(GuiderHost.Root, dir));
                File.WriteAllText(Path.Combine(GuiderHost.Root, dir, "x.1"), dir);
            }
            File.WriteAllText(Path.Combine(GuiderHost.Root, ".log.current"), "now");
            var desktop = Path.Combine(GuiderHost.Root, "Desktop");
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            // Its message at the end is one of App's dialogs: the command runs off the test's context.
            await Task.Run(() => version.OutputSupportLogCommand.Execute(null));
            Assert.True(GuiderHost.WaitUntil(() => Directory.Exists(desktop) && Directory.GetFiles(desktop, "*.zip").Length == 1));

            // The licence screen's constructor opens it through PopupMasterModel; its entry is reached without it.
            var auth = (AuthenticationViewModel)FormatterServices.GetUninitializedObject(typeof(AuthenticationViewModel));
            auth.SerialCode = "SX10000001";
            auth.AuthCode1 = "1234";
            auth.AuthCode2 = "5678";
            auth.AuthCode3 = "9012";
            auth.AuthCode4 = "3456";
            auth.AuthCode5 = "7890";
            // Refused, it goes on to tell the user (App.Information, a dialog) and stores nothing.
            var accept = auth.OnAcceptAsync();
            await Task.WhenAny(accept, Task.Delay(1000));
            Assert.False(accept.Status == TaskStatus.RanToCompletion && accept.Result);
            Assert.False(File.Exists(Path.Combine(GuiderHost.Root, "License.xml")));
            Assert.False(AuthenticationViewModel.CanOdan);
        }
    }
}
