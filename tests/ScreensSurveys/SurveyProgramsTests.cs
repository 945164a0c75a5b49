using System;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Melvovex.Calc;
using Melvovex.Database;
using ProjectSally;
using ProjectSally.Common.File;
using ProjectSally.Controls;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.ViewModel;
using Tests.GuiderScreens;
using Xunit;

namespace Tests.ScreensSurveys
{
    /// <summary>
    /// The cross-section, longitudinal and boundary survey programs of GUIDER_3D, page by page through the
    /// commands and buttons their screens bind, against the stand-in instrument (its prism is 9.849 m away
    /// horizontally and 0.3 m above the trunnion axis) and a new site database.
    /// </summary>
    [Collection("Melvovex.Setup")]
    public class SurveyProgramsTests : IDisposable
    {
        private ProgramFrame _pages;

        public SurveyProgramsTests()
        {
            GuiderHost.Start();
            GuiderHost.Connect();
        }

        public void Dispose()
        {
            _pages?.Dispose();
            GuiderHost.Stop();
        }

        [Fact]
        public void Cross_section_survey_records_points_left_and_right_and_works_out_their_offsets_and_heights()
        {
            // Without continuous tracking (on by default) the record key takes one distance measurement.
            var reg = ProjectManager.GetContainer<RegOdan>();
            reg.TrkContinue = false;
            ProjectManager.SetContainer(reg, false);
            _pages = new ProgramFrame(Make("OdanSurveySagyoViewModel"), Make("OdanSurveySettiSelViewModel"), Make("OdanSurveySettiInpViewModel"), Make("OdanSurveyKansokuViewModel"));
            var sagyo = _pages.Shown;
            Set(sagyo, "Tuika", 40.0);
            Set(sagyo, "Snm", "No.2");
            Run(sagyo, "SettiSelCommand");
            Run(WaitFor("OdanSurveySettiSelViewModel"), "SettiInpDirectlyCommand");
            // The instrument stands on the centre point CL (height 0) with an instrument height of 1.6 m.
            var inp = WaitFor("OdanSurveySettiInpViewModel");
            Set(inp, "Snm", "CL");
            Set(inp, "Ih", 1.6);
            _pages.Run(inp.OnButton5);
            // The prism on its 1.8 m pole, recorded once as a point on the left and once on the right.
            var kansoku = WaitFor("OdanSurveyKansokuViewModel");
            Set(kansoku, "Fs", 1.8);
            Record();
            Assert.True(GuiderHost.WaitUntil(() => Get<string>(kansoku, "Count") == "002 / 001"));
            Set(kansoku, "Sayu", SayuType.R);
            Record();
            Assert.True(GuiderHost.WaitUntil(() => Database.Select<DbOdanSijunJoho>().Count() == 2));

            Assert.Equal("No.2", Database.Select<DbOdanHeadJoho>().Single().PartName);
            // Sides are stored as 0 left and 1 right.
            Assert.Equal(new[] { 0, 1 }, Database.Select<DbOdanSijunJoho>().OrderBy(x => x.Id).Select(x => x.Sayu));
            Assert.All(Database.Select<DbOdanSijunJoho>(), x => Assert.Equal(9.853, x.Sd, 3));

            // The confirmation popup's drawing: offset across the line and height, 1.6 + 0.3 - 1.8 above CL.
            var kakuzu = (BasePopupViewModel)Activator.CreateInstance(typeof(OdanSurveyModel).Assembly.GetType("ProjectSally.ViewModel.OdanSurveyKakuzuViewModel"), true);
            kakuzu.OnShown();
            var main = Get<System.Collections.Generic.List<OdanVisualData>>(kakuzu, "Data").Where(x => x.Line == OdanConnect.Main);
            Assert.Equal(new[] { (-9.848, 0.1), (0.0, 0.0), (9.848, 0.1) }, main.Select(x => (Math.Round(x.Coordinate.X, 3), Math.Round(x.Coordinate.Y, 3))));

            // The JOdan observation file: the set-up and both sights, sides written 1 left and 2 right.
            var file = Path.Combine(GuiderHost.Root, "odan.k57");
            var part = Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", OdanSurveyModel.Instance().PartId));
            Assert.True(new JOdanHandler().ExportStandard(file, 0, new[] { part }).Result);
            var lines = File.ReadAllLines(file);
            Assert.Equal("CL        ,1.600", lines[Array.IndexOf(lines, "/OSET2") + 1]);
            Assert.Equal(new[] { "          ,1,                ,1.800,0.000,23.5745,9.853,88.1519,1,0,0", "          ,2,                ,1.800,0.000,23.5745,9.853,88.1519,1,0,0" },
                lines.Where((l, i) => i > 0 && lines[i - 1] == "/TAKIO"));
        }

        [Fact]
        public void Cross_section_survey_opens_with_the_stored_auto_naming_choice()
        {
            var reg = ProjectManager.GetContainer<RegOdan>();
            reg.AutoFlg = true;
            ProjectManager.SetContainer(reg, false);
            _pages = new ProgramFrame(Make("OdanSurveySagyoViewModel"));
            Assert.True(GuiderHost.WaitUntil(() => _pages.Shown != null && Get<bool>(_pages.Shown, "MakeSnm")));
        }

        [Fact]
        public void Longitudinal_survey_records_a_point_and_the_end_benchmark_and_works_out_heights_and_closure()
        {
            _pages = new ProgramFrame(new JudanSurveySelectViewModel(), new JudanSurveySetteiViewModel(), new JudanSurveyOufukuViewModel(),
                new JudanSurveySettiSelViewModel(), new JudanSurveySettiInpViewModel(), new JudanSurveyKansokuViewModel());
            var select = (JudanSurveySelectViewModel)_pages.Shown;
            select.PartName = "Line A";
            var settei = _pages.Press<JudanSurveySetteiViewModel>(() => select.KansokuSetteiCommand.Execute(null));
            settei.SName = "BM1";
            settei.SHyo = 10.0;
            settei.EName = "BM2";
            settei.EHyo = 10.31;
            var oufuku = _pages.Press<JudanSurveyOufukuViewModel>(settei.OnButton5);
            var settiSel = _pages.Press<JudanSurveySettiSelViewModel>(() => oufuku.SettiSelOuroCommand.Execute(null));
            // Backsight: the prism on a 1.8 m pole on BM1, so the trunnion axis is at 10 + 1.8 - 0.3.
            var settiInp = _pages.Press<JudanSurveySettiInpViewModel>(() => settiSel.SettiInpTSCommand.Execute(null));
            Assert.Equal("BM1", settiInp.BmName);
            settiInp.Kyo = 0;
            settiInp.Fs = 1.8;
            Record();
            // Foresight: the prism on a 1.5 m pole at chainage 20.
            var kansoku = _pages.WaitFor<JudanSurveyKansokuViewModel>();
            kansoku.Name = "No.1";
            kansoku.Tui = 20;
            kansoku.Fs = 1.5;
            Record();
            Assert.True(GuiderHost.WaitUntil(() => kansoku.SokCnt == "  2/  1"));
            // The closing sight: the same prism taken as the end benchmark BM2.
            kansoku.Knd = 3;
            kansoku.Tui = 40;
            kansoku.Fs = 1.5;
            Record();
            Assert.True(GuiderHost.WaitUntil(() => Database.Select<DbJudanSijunJoho>().Count() == 2));
            Assert.Equal(9.853, Database.Select<DbJudanSettiJoho>().Single().Sd, 3);
            var seido = new JudanSurveySeidoDspViewModel();
            seido.OnShown();
            seido.StartCalcCommand.Execute(null);
            // The accuracy display: BM2 reached at 10.300 against its 10.310.
            Assert.Equal(new[] { "10.300", "10.310", "0.010" }, new[] { seido.OuroSKui, seido.OuroEKui, seido.OuroKaku });

            // The connection calculation (the completion popup's work) stores the point's height.
            Assert.True(new JudanSurveyCompIngViewModel().DoCalc().Result);
            var point = Database.Select<DbJudanKessenJoho>().Single();
            Assert.Equal(("No.1", 20.0, 10.3), (point.Sok_Name, point.Tuika, point.Hyoko));
        }

        [Fact]
        public void Longitudinal_survey_reads_the_chainage_of_a_point_name_with_a_two_digit_station()
        {
            // Stations every 20 m (the default) named "No.": No.12+5.25 lies 12 * 20 + 5.25 from the start.
            var model = JudanSurveyModel.Instance();
            model.InitKanJokyo();
            double tuika = 0;
            model.MakTuika("No.12+5.25", ref tuika);
            Assert.Equal(245.25, tuika, 6);
        }

        [Fact]
        public void Cross_section_survey_keeps_the_last_base_point_when_an_earlier_one_is_deleted()
        {
            // A new section starts with its base point CL; a second one is added, then CL is deleted.
            var model = OdanSurveyModel.Instance();
            Assert.True(model.OdanDataLoad(PartManager.InsertPart("S1", ProgramType.OdanSurvey)).Result);
            Assert.True(model.KichiWrite(1, new DbOdanKichiJoho { PartId = model.PartId, Knm = "P1" }).Result);
            Assert.True(model.KichiDel(0));

            Assert.Equal(1, model.GetKichiCnt());
            Assert.Equal("P1", model.KichiRead(0).Knm);
        }

        [Fact]
        public void Boundary_survey_measures_a_line_and_compares_it_with_the_coordinates()
        {
            // A is the instrument's point, B the prism's (X north, Y east).
            var a = GuiderHost.Point(1, 0, 0, 0, "A");
            var b = GuiderHost.Point(2, 9, 4, 0, "B");
            _pages = new ProgramFrame(new KyokaiMainViewModel(), Make("KyokaiSurveyViewModel"), Make("KyokaiSelectViewModel"));
            var main = (KyokaiMainViewModel)_pages.Shown;
            main.SetSantiCommand.Execute(null);
            _pages.Run(main.OnButton5);
            var select = WaitFor("KyokaiSelectViewModel");
            var asm = typeof(KyokaiMainViewModel).Assembly;
            Run(select, "ChokusetsuObservationCommand", asm.GetType("ProjectSally.ViewModel.KyokaiSurveyViewModel"));
            var survey = WaitFor("KyokaiSurveyViewModel");
            Set(survey, "ACoord", a);
            Set(survey, "BCoord", b);
            // The first shot of the recorded pair gives the first distance.
            Record();
            Assert.True(GuiderHost.WaitUntil(() => !double.IsNaN(Get<double>(survey, "Sd1"))));
            var sd = Get<double>(survey, "Sd1");
            Assert.Equal(9.853, sd, 3);

            // The last page's Next shows the result popup (a view) before it writes: the popup's view model and the
            // model it reads are driven here with the line as measured, the second distance as typed.
            var model = asm.GetType("ProjectSally.Model.KyokaiSurveyDataModel").GetMethod("Instance").Invoke(null, null);
            var line = new DbKyokaiChokusetsuJoho { ANo = 1, BNo = 2, BHa = 0, BVa = AngUtil.RadToDms(MeasureDataModel.Instance().VA), BSd1 = sd, BSd2 = sd + 0.002 };
            Set(model, "TargetType", ObserveType.Chokusetsu);
            Set(model, "TargetJoho", line);
            var result = (BasePopupViewModel)Activator.CreateInstance(asm.GetType("ProjectSally.ViewModel.KyokaiResultViewModel"), true);
            result.OnShown();
            // Mountain land: 20 m / 1000 gives 20 mm as the limit.
            Assert.Equal(new[] { "9.849", "9.849", "0", "20", "OK" }, new[] { "DspCalcResult", "DspDistance", "DspKakusa", "DspSeigen", "DspHantei" }.Select(p => Get<string>(result, p)));
            var write = (System.Threading.Tasks.Task<int>)model.GetType().GetMethod("KansokuWrite").Invoke(model, new object[] { 0, ObserveType.Chokusetsu, line });
            Assert.Equal(1, write.Result);

            var conditions = Database.Select<DbKyokaiJokenJoho>().Single();
            Assert.Equal(1000, conditions.Tolerance);
            Assert.Equal(conditions.Id, Database.Select<DbKyokaiChokusetsuJoho>().Single().JokenId);
            select.OnShown();
            Assert.Equal(1, Get<int>(select, "EdgeCount"));
        }

        private BaseProgramViewModel WaitFor(string viewModel) => _pages.WaitFor<BaseProgramViewModel>(viewModel);

        /// <summary>
        /// Aims the instrument at the stand-in's prism (4 m east, 9 m north, 0.3 m above the trunnion axis) and presses
        /// the record key: the page starts a measurement, which the status panel takes from the instrument.
        /// </summary>
        private static void Record()
        {
            GuiderHost.TurnTo(Math.Atan2(4, 9), Math.Atan2(Math.Sqrt(97), 0.3));
            GuiderHost.Record();
        }

        /// <summary>Makes a page's view model by name (several are internal to the program).</summary>
        private static BaseProgramViewModel Make(string name)
        {
            return (BaseProgramViewModel)Activator.CreateInstance(typeof(BaseProgramViewModel).Assembly.GetType("ProjectSally.ViewModel." + name), true);
        }

        private static void Set(object vm, string property, object value) => vm.GetType().GetProperty(property).SetValue(vm, value);

        private static T Get<T>(object vm, string property) => (T)vm.GetType().GetProperty(property).GetValue(vm);

        /// <summary>Executes a bound command as its button does.</summary>
        private void Run(object vm, string command, object parameter = null) => _pages.Run(() => Get<ICommand>(vm, command).Execute(parameter));
    }
}
