using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Melvovex.Database;
using ProjectSally;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.ViewModel;
using Xunit;

namespace Tests.GuiderScreens
{
    /// <summary>
    /// What a program's frame (ProgramMasterView, TSModeProgramMasterView, PointSurveyManageView) does for its pages, under
    /// Mono (its pages are views, which Mono cannot make): one page shown at a time with the delegates its ChangePage wires
    /// and its OnShown (OnStart), the part the pages make, and the instrument bar's measure and record events, subscribed
    /// once a process as a frame subscribes them, handed to the page of the frame shown only. The pages run on a thread of
    /// the frame's own, as on the application's dispatcher; what they throw is kept in Errors (under Mono the end of a
    /// program and a popup reach ProgramMasterModel and PopupMasterModel, whose initialisers build every view and fail).
    /// Dispose hides the frame (every page's OnEnd) and waits for the pages' asynchronous work.
    /// </summary>
    public sealed class ProgramFrame : SynchronizationContext, IDisposable
    {
        private static volatile ProgramFrame _shown;
        private readonly BaseViewModel[] _pages;
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private int _operations;
        private volatile BaseViewModel _page;

        static ProgramFrame()
        {
            MeasureDataModel.Instance().SubscribeMeasureEvent(() => Hand(page => ((dynamic)page).OnMeasure()));
            MeasureDataModel.Instance().SubscribeRecordEvent(() => Hand(page => ((dynamic)page).OnRecord()));
        }

        public ProgramFrame(params BaseViewModel[] pages)
        {
            _pages = pages;
            foreach (var page in pages.OfType<BaseProgramViewModel>())
                page.DoIsCurrent = type => _page.GetType() == type;
            new Thread(() =>
            {
                SetSynchronizationContext(this);
                foreach (var action in _queue.GetConsumingEnumerable())
                {
                    try { action(); } catch (Exception e) { Errors.Enqueue(e); }
                }
            }) { IsBackground = true }.Start();
            _shown = this;
            if (pages.Length > 0)
                Run(() => Show(0));
        }

        /// <summary>The text of the frame's part entry, the name of a part a page makes without one.</summary>
        public string PartName { get; set; } = "";

        public DbPart Part { get; private set; }

        /// <summary>The page shown, once its OnShown has run.</summary>
        public BaseViewModel Shown { get; private set; }

        /// <summary>The page a page last asked to jump to, shown if it is one of the frame's.</summary>
        public Type Jumped { get; private set; }

        public ConcurrentQueue<Exception> Errors { get; } = new ConcurrentQueue<Exception>();

        /// <summary>True once a page has ended the program.</summary>
        public bool Ended => Errors.Any(e => Unloadable(e, typeof(ProgramMasterModel)));

        /// <summary>
        /// Waits for the pages' asynchronous work, and asserts that they threw only where they show a view (a popup, the
        /// end of the program).
        /// </summary>
        public void AssertNoFault()
        {
            GuiderHost.WaitUntil(() => _operations == 0);
            Assert.Empty(Errors.Where(e => !Unloadable(e, typeof(ProgramMasterModel)) && !Unloadable(e, typeof(PopupMasterModel))));
        }

        /// <summary>Runs on the frame's thread, as a click or a key does, and waits for it.</summary>
        public void Run(Action action)
        {
            if (Current == this)
            {
                action();
                return;
            }
            var done = new ManualResetEventSlim();
            Post(_ => { try { action(); } finally { done.Set(); } }, null);
            Assert.True(done.Wait(GuiderHost.Timeout), "the frame's thread is busy");
        }

        /// <summary>Runs a page's command as its button does, and waits until the page of type T shows.</summary>
        public T Press<T>(Action command) where T : BaseViewModel
        {
            Run(command);
            return WaitFor<T>();
        }

        /// <summary>Shows the frame's page of type T, as a page's jump to it does.</summary>
        public T Show<T>() where T : BaseViewModel => Press<T>(() => Jump(typeof(T)));

        /// <summary>Waits until the page shown is a T (of the type named, where its type is not public).</summary>
        public T WaitFor<T>(string name = null) where T : BaseViewModel
        {
            Assert.True(GuiderHost.WaitUntil(() => Shown is T && (name == null || Shown.GetType().Name == name)), string.Join("\n", Errors));
            return (T)Shown;
        }

        /// <summary>Waits until a page has ended the program, with no fault but the views Mono cannot make.</summary>
        public void AssertEnded()
        {
            Assert.True(GuiderHost.WaitUntil(() => Ended), string.Join("\n", Errors));
            AssertNoFault();
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            // Once hidden, nothing more runs.
            try { _queue.Add(() => d(state)); } catch (InvalidOperationException) { }
        }

        public override void Send(SendOrPostCallback d, object state) => Run(() => d(state));

        public override SynchronizationContext CreateCopy() => this;

        public override void OperationStarted() => Interlocked.Increment(ref _operations);

        public override void OperationCompleted() => Interlocked.Decrement(ref _operations);

        public void Dispose()
        {
            Run(() =>
            {
                if (_shown == this)
                    _shown = null;
                foreach (dynamic page in _pages)
                    page.OnEnd();
            });
            GuiderHost.WaitUntil(() => _operations == 0);
            _queue.CompleteAdding();
        }

        private static bool Unloadable(Exception e, Type type) => (e as TypeInitializationException)?.TypeName == type.FullName;

        private static void Hand(Action<BaseViewModel> handle)
        {
            var frame = _shown;
            frame?.Post(_ =>
            {
                if (_shown == frame && frame._page != null)
                    handle(frame._page);
            }, null);
        }

        private bool Jump(Type type)
        {
            Jumped = type;
            var at = Array.FindIndex(_pages, p => p.GetType() == type);
            if (at >= 0)
                Show(at);
            return at >= 0;
        }

        private void Show(int index)
        {
            index = Math.Max(0, Math.Min(_pages.Length - 1, index));
            var vm = _page = _pages[index];
            if (vm is PointSurveyBaseViewModel survey)
            {
                survey.Jump = type => Jump(type);
                survey.OnStart();
            }
            else if (vm is BaseTSModeProgramViewModel ts)
            {
                ts.DoPrevPage = () => Show(index - 1);
                ts.DoNextPage = () => Show(index + 1);
                ts.DoDirectJump = Jump;
                ts.OnShown();
            }
            else if (vm is BaseProgramViewModel page)
            {
                page.DoPrevPage = () => Show(index - 1);
                page.DoNextPage = () => Show(index + 1);
                page.DoDirectJump = Jump;
                page.DoNewPart = (type, name) => (Part = Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", PartManager.InsertPart(string.IsNullOrEmpty(name) ? PartName : name, type)))).Id;
                page.DoExistPart = () => Part?.Id ?? -1;
                page.DoGetPart = () => Part;
                page.DoUpdatePartName = (part, name) => PartManager.UpdatePart(part, name) >= 0;
                page.OnShown();
            }
            if (_page == vm)
                Shown = vm;
        }
    }
}
