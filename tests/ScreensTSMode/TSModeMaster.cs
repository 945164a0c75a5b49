using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using ProjectSally.Model;
using ProjectSally.ViewModel;

namespace Tests.ScreensTSMode
{
    /// <summary>
    /// The TS mode's program master (TSModeProgramMasterView) as its pages see it: one page shown at a time, handled on
    /// a UI thread of its own, the page moves wired to the page made current and OnShown called (as its ChangePage
    /// does), and the measure and record events handed to the shown page. What the pages' handlers throw is kept:
    /// under Mono the program's end (Program.End) and a popup's result reach ProgramMasterModel and PopupMasterModel,
    /// whose type initialisers build every view and fail; other exceptions are Faults.
    /// </summary>
    public sealed class TSModeMaster : SynchronizationContext, IDisposable
    {
        private static TSModeMaster _shown;

        static TSModeMaster()
        {
            MeasureDataModel.Instance().SubscribeMeasureEvent(() => _shown?.Run(() => _shown?.Page?.OnMeasure()));
            MeasureDataModel.Instance().SubscribeRecordEvent(() => _shown?.Run(() => _shown?.Page?.OnRecord()));
        }

        private readonly BaseTSModeProgramViewModel[] _pages;
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private readonly ConcurrentQueue<Exception> _errors = new ConcurrentQueue<Exception>();

        public TSModeMaster(params BaseTSModeProgramViewModel[] pages)
        {
            _pages = pages;
            new Thread(() =>
            {
                SetSynchronizationContext(this);
                foreach (var action in _queue.GetConsumingEnumerable())
                {
                    try { action(); } catch (Exception e) { _errors.Enqueue(e); }
                }
            }) { IsBackground = true }.Start();
            _shown = this;
            if (pages.Length > 0)
                Run(() => ChangePage(0));
        }

        public BaseTSModeProgramViewModel Page => _pages.Length > 0 ? _pages[Index] : null;

        /// <summary>The page shown, set once its OnShown has run.</summary>
        public int Index { get; private set; }

        /// <summary>True once a page has ended the program.</summary>
        public bool Ended => _errors.Any(e => Unloadable(e, typeof(ProgramMasterModel)));

        public Exception[] Faults => _errors.Where(e => !Unloadable(e, typeof(ProgramMasterModel)) && !Unloadable(e, typeof(PopupMasterModel))).ToArray();

        /// <summary>Runs on the UI thread, as a click, a key or the master's Dispatcher.Invoke does, and waits for it.</summary>
        public void Run(Action action)
        {
            if (Current == this)
            {
                action();
                return;
            }
            var done = new ManualResetEventSlim();
            Post(_ => { try { action(); } finally { done.Set(); } }, null);
            done.Wait(5000);
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            // Once hidden, nothing more runs.
            try { _queue.Add(() => d(state)); } catch (InvalidOperationException) { }
        }

        private static bool Unloadable(Exception e, Type type) => (e as TypeInitializationException)?.TypeName == type.FullName;

        private void ChangePage(int index)
        {
            index = Math.Max(0, Math.Min(index, _pages.Length - 1));
            var vm = _pages[index];
            vm.DoPrevPage = () => ChangePage(index - 1);
            vm.DoNextPage = () => ChangePage(index + 1);
            vm.DoDirectJump = type =>
            {
                var i = Array.FindIndex(_pages, p => p.GetType() == type);
                if (i >= 0)
                    ChangePage(i);
                return i >= 0;
            };
            vm.OnShown();
            Index = index;
        }

        /// <summary>Hides the program: every page's OnEnd, as its IsVisibleChanged does.</summary>
        public void Dispose()
        {
            _shown = null;
            Run(() => { foreach (var p in _pages) p.OnEnd(); });
            _queue.CompleteAdding();
        }
    }
}
