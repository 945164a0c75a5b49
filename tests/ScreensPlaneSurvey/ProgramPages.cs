using System;
using System.Collections.Concurrent;
using System.Threading;
using Melvovex.Database;
using ProjectSally;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.ViewModel;

namespace Tests.ScreensPlaneSurvey
{
    /// <summary>
    /// A program's pages as GUIDER_3D's program frame (ProgramMasterView) runs them: one page shown at a time, its
    /// Do* delegates wired when it is shown, the part the run makes, and the instrument bar's measure and record
    /// events handed to the page shown.
    /// </summary>
    public sealed class ProgramPages : IDisposable
    {
        private static ProgramPages _shown;
        private readonly BaseProgramViewModel[] _pages;
        private DbPart _part;

        static ProgramPages()
        {
            MeasureDataModel.Instance().SubscribeMeasureEvent(() => _shown?.Current.OnMeasure());
            MeasureDataModel.Instance().SubscribeRecordEvent(() => _shown?.Current.OnRecord());
        }

        public ProgramPages(string partName, params BaseProgramViewModel[] pages)
        {
            _pages = pages;
            PartName = partName;
            foreach (var page in pages)
                page.DoIsCurrent = type => Current.GetType() == type;
            _shown = this;
            Show(0);
        }

        public string PartName { get; }

        /// <summary>The page shown, once its OnShown has run.</summary>
        public BaseProgramViewModel Shown { get; private set; }

        private BaseProgramViewModel Current { get; set; }

        public DbPart Part => _part;

        /// <summary>The frame is hidden: no more events reach the pages.</summary>
        public void Dispose() => _shown = null;

        private void Show(int index)
        {
            index = Math.Max(0, Math.Min(_pages.Length - 1, index));
            var vm = Current = _pages[index];
            vm.DoPrevPage = () => Show(index - 1);
            vm.DoNextPage = () => Show(index + 1);
            vm.DoNewPart = (type, name) =>
            {
                var id = PartManager.InsertPart(string.IsNullOrEmpty(name) ? PartName : name, type);
                _part = Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", id));
                return id;
            };
            vm.DoExistPart = () => _part == null ? -1 : _part.Id;
            vm.DoGetPart = () => _part;
            vm.DoDirectJump = type =>
            {
                var at = Array.FindIndex(_pages, p => p.GetType() == type);
                if (at >= 0)
                    Show(at);
                return at >= 0;
            };
            vm.OnShown();
            Shown = vm;
        }
    }

    /// <summary>
    /// Runs the view models' asynchronous handlers on the thread pool, standing in for the program's dispatcher, and
    /// keeps what they throw (under Mono, a handler that ends by asking a master model, which cannot make its views)
    /// instead of failing the run.
    /// </summary>
    public sealed class Handlers : SynchronizationContext, IDisposable
    {
        private readonly SynchronizationContext _old = Current;

        public Handlers()
        {
            SetSynchronizationContext(this);
        }

        public ConcurrentQueue<Exception> Thrown { get; } = new ConcurrentQueue<Exception>();

        public override void Post(SendOrPostCallback d, object state) => ThreadPool.QueueUserWorkItem(_ => Send(d, state));

        public override void Send(SendOrPostCallback d, object state)
        {
            var old = Current;
            SetSynchronizationContext(this);
            try { d(state); }
            catch (Exception e) { Thrown.Enqueue(e); }
            finally { SetSynchronizationContext(old); }
        }

        public void Dispose() => SetSynchronizationContext(_old);
    }
}
