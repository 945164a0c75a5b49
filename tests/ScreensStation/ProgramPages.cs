using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Melvovex.Database;
using ProjectSally;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.ViewModel;
using Tests.GuiderScreens;
using Xunit;

namespace Tests.ScreensStation
{
    /// <summary>
    /// What the program master (ProgramMasterView) does for a program's pages, under Mono: shows one page at a
    /// time with its Do* delegates wired, keeps the part the pages make, and hands the instrument's measure and
    /// record events to the page shown. The commands run as on the application's thread: a command's work that
    /// fails is kept in Errors (Mono builds no views, so ending a program, which hides them, is one).
    /// </summary>
    internal sealed class ProgramPages : SynchronizationContext
    {
        private static ProgramPages _shown;
        private readonly BaseProgramViewModel[] _pages;
        private DbPart _part;
        private BaseProgramViewModel _ready;

        static ProgramPages()
        {
            MeasureDataModel.Instance().SubscribeMeasureEvent(() => _shown?.Run(() => _shown.Current.OnMeasure()));
            MeasureDataModel.Instance().SubscribeRecordEvent(() => _shown?.Run(() => _shown.Current.OnRecord()));
        }

        public ProgramPages(params BaseProgramViewModel[] pages)
        {
            _pages = pages;
            _shown = this;
            Show(0);
        }

        public ConcurrentQueue<Exception> Errors { get; } = new ConcurrentQueue<Exception>();

        public BaseProgramViewModel Current { get; private set; }

        public DbPart Part => _part;

        /// <summary>Runs a page's command as the screen's button does, and waits until the page of type T shows.</summary>
        public T Press<T>(Action command) where T : BaseProgramViewModel
        {
            _ready = null;
            Run(command);
            Assert.True(GuiderHost.WaitUntil(() => _ready is T), string.Join("; ", Errors));
            return (T)_ready;
        }

        public void Run(Action action)
        {
            var old = SynchronizationContext.Current;
            SetSynchronizationContext(this);
            try { action(); }
            catch (Exception e) { Errors.Enqueue(e); }
            finally { SetSynchronizationContext(old); }
        }

        public override void Post(SendOrPostCallback d, object state) => ThreadPool.QueueUserWorkItem(_ => Run(() => d(state)));

        public override void Send(SendOrPostCallback d, object state) => Run(() => d(state));

        /// <summary>
        /// Waits until the program has ended: under Mono the program master, which hides its pages, cannot be
        /// built, and that is the only error a finished program leaves.
        /// </summary>
        public void AssertEnded()
        {
            Assert.True(GuiderHost.WaitUntil(() => Errors.Any(e => e is TypeInitializationException)));
            AssertOnlyViewErrors();
        }

        /// <summary>The commands failed only where they show a view (a popup, the end of the program).</summary>
        public void AssertOnlyViewErrors()
        {
            Assert.True(Errors.All(e => e is TypeInitializationException), string.Join("\n", Errors));
        }

        /// <summary>Stops the events reaching the pages and lets each page go as the program's end does.</summary>
        public void Close()
        {
            _shown = null;
            foreach (var page in _pages)
                page.Dispose();
        }

        private void Show(int index)
        {
            index = Math.Max(0, Math.Min(_pages.Length - 1, index));
            var vm = _pages[index];
            vm.DoPrevPage = () => Show(index - 1);
            vm.DoNextPage = () => Show(index + 1);
            vm.DoIsCurrent = type => Current.GetType() == type;
            vm.DoNewPart = (type, name) => (_part = Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", PartManager.InsertPart(name, type)))).Id;
            vm.DoExistPart = () => _part == null ? -1 : _part.Id;
            vm.DoGetPart = () => _part;
            vm.DoDirectJump = type => { Show(Array.FindIndex(_pages, p => p.GetType() == type)); return true; };
            Current = vm;
            vm.OnShown();
            _ready = vm;
        }
    }
}
