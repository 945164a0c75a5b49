using System;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using Melvovex.Database;
using ProjectSally;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Ssi;
using ProjectSally.ViewModel;
using Tests.GuiderScreens;
using Xunit;

namespace Tests.ScreensSurveys
{
    /// <summary>
    /// A program's pages as ProgramMasterView joins them (its pages are views, which Mono cannot make): the page
    /// shown gets the Do* delegates and OnShown, the instrument's measure and record events go to it, and the
    /// instrument status view model (made before the connection, as MainView makes it) answers the pages'
    /// measure requests.
    /// </summary>
    public sealed class Pages
    {
        private static volatile BaseProgramViewModel _current, _shown;
        private static InstrumentStatusViewModel _status;

        private readonly BaseProgramViewModel[] _pages;
        private DbPart _part;

        public Pages(params string[] viewModels)
        {
            _pages = viewModels.Select(Make).ToArray();
        }

        /// <summary>The status view model, and once a process the events that ProgramMasterView subscribes.</summary>
        public static void Start()
        {
            _current = _shown = null;
            if (_status == null)
            {
                MeasureDataModel.Instance().SubscribeMeasureEvent(() => _current?.OnMeasure());
                MeasureDataModel.Instance().SubscribeRecordEvent(() => _current?.OnRecord());
            }
            _status = new InstrumentStatusViewModel();
        }

        /// <summary>Lets go of the instrument's events and gives it back its direct reflex target (the status view model set the prism).</summary>
        public static void Stop()
        {
            _status.Dispose();
            Assert.True(TargetsManager.SetDirectReflexTarget(false));
            Assert.True(GuiderHost.WaitUntil(() => TargetsManager.IsDirectReflex));
        }

        public BaseProgramViewModel Show(int index)
        {
            var vm = _pages[index];
            vm.DoNewPart = (type, name) =>
            {
                var id = PartManager.InsertPart(name, type);
                _part = Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", id));
                return id;
            };
            vm.DoGetPart = () => _part;
            vm.DoUpdatePartName = (part, name) => PartManager.UpdatePart(part, name) >= 0;
            vm.DoIsCurrent = type => _current?.GetType() == type;
            vm.DoDirectJump = type =>
            {
                var i = Array.FindIndex(_pages, p => p.GetType() == type);
                if (i < 0)
                    return false;
                Show(i);
                return true;
            };
            _current = vm;
            vm.OnShown();
            _shown = vm;
            return vm;
        }

        /// <summary>Waits until the program shows the page of the view model named.</summary>
        public BaseProgramViewModel WaitFor(string viewModel)
        {
            Assert.True(GuiderHost.WaitUntil(() => _shown?.GetType().Name == viewModel), "page " + viewModel);
            return _shown;
        }

        /// <summary>
        /// Aims the instrument at the stand-in's prism (4 m east, 9 m north, 0.3 m above the trunnion axis) and presses the record key (the instrument status screen's RecordCommand): the page
        /// starts a measurement, which InstrumentStatusViewModel takes from the stand-in instrument into
        /// MeasureDataModel. Its notice to the page is sent here: the rest of its handler asks ProgramMasterModel,
        /// which makes every view and so cannot load under Mono.
        /// </summary>
        public static void Record()
        {
            var turned = new ManualResetEventSlim();
            Assert.True(ServoManager.TurnToAngles(Math.Atan2(4, 9), Math.Atan2(Math.Sqrt(97), 0.3), turned.Set));
            Assert.True(turned.Wait(GuiderHost.Timeout));
            MeasureDataModel.Instance().Clear();
            _status.RecordCommand.Execute(null);
            Assert.True(GuiderHost.WaitUntil(() => !double.IsNaN(MeasureDataModel.Instance().SD)));
            MeasureDataModel.Instance().NotifyMeasure();
        }

        /// <summary>Makes a page's view model by name (several are internal to the program).</summary>
        public static BaseProgramViewModel Make(string name)
        {
            return (BaseProgramViewModel)Activator.CreateInstance(typeof(BaseProgramViewModel).Assembly.GetType("ProjectSally.ViewModel." + name), true);
        }

        public static void Set(object vm, string property, object value)
        {
            vm.GetType().GetProperty(property).SetValue(vm, value);
        }

        public static T Get<T>(object vm, string property)
        {
            return (T)vm.GetType().GetProperty(property).GetValue(vm);
        }

        /// <summary>Executes a bound command as its button does.</summary>
        public static void Run(object vm, string command, object parameter = null)
        {
            Get<ICommand>(vm, command).Execute(parameter);
        }
    }
}
