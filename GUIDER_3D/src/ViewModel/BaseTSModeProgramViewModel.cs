/*
 * Base view model for the pages of a total-station mode program. It holds four right-hand and four
 * left-hand button labels and enabled flags, which the hosting page reads through properties that
 * return copies. The setters ignore out-of-range indices; on success they call the host-assigned
 * DoButtonUpdate so the page can refresh. Next, previous and direct-jump navigation each first
 * send a stop-measure request to InstrumentStatusViewModel and wait 50 ms, then call the delegate
 * the host assigned. An unassigned delegate makes that call a no-op. Subclasses override the empty
 * virtual hooks to react to buttons, showing, recording, measuring and ending.
 */
namespace ProjectSally.ViewModel
{
    using ProjectSally.Controls;
    using ProjectSally.Model;
    using ProjectSally.Ssi;
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Brimeto.Ssi.Core.Portable.Exceptions;
    using Brimeto.Ssi.Interfaces.TotalStation;
    using Brimeto.Ssi.Interfaces.Vision.Camera;
    using Brimeto.Ssi.Interfaces.Vision.Vision;

    public class BaseTSModeProgramViewModel : BaseViewModel
    {
        /// <summary>
        /// Host-assigned callbacks. Every invocation is null-conditional, so a callback that was
        /// never wired is silently skipped.
        /// </summary>
        public Action DoNextPage;
        public Action DoPrevPage;
        public Action DoButtonUpdate;
        public Action DoRevertTitle;
        public Action<string> DoChangeTitle;
        public Func<Type, bool> DoDirectJump;
        string[] _buttonTexts = new string[4];
        bool[] _buttonEnables = new bool[4];
        string[] _leftButtonTexts = new string[4];
        bool[] _leftButtonEnables = new bool[4];

        /// <summary>
        /// Returns a fresh copy on each read, so writing into the returned array changes nothing;
        /// use SetButtonText instead.
        /// </summary>
        public string[] ButtonTexts
            => _buttonTexts.Take(4).ToArray();
        public bool[] ButtonEnables
            => _buttonEnables.Take(4).ToArray();

        public string[] LeftButtonTexts
            => _leftButtonTexts.Take(4).ToArray();
        public bool[] LeftButtonEnables
            => _leftButtonEnables.Take(4).ToArray();
        public bool EnableLeftButton { get; set; }

        public SyncCommand NextPageCommand { get; }
        public SyncCommand PrevPageCommand { get; }

        /// <summary>
        /// All eight buttons start enabled, while their labels start null until a subclass sets
        /// them.
        /// </summary>
        public BaseTSModeProgramViewModel()
        {
            NextPageCommand = new SyncCommand(NextPage);
            PrevPageCommand = new SyncCommand(PrevPage);
            for (int i = 0; i < _buttonEnables.Length; ++i)
            {
                _buttonEnables[i] = true;
            }
            for (int i = 0; i < _leftButtonEnables.Length; ++i)
            {
                _leftButtonEnables[i] = true;
            }
        }
        /// <summary>
        /// These default hooks do nothing; subclasses override only the ones their page uses.
        /// </summary>
        public virtual void OnButton0() { }
        public virtual void OnButton1() { }
        public virtual void OnButton2() { }
        public virtual void OnButton3() { }
        public virtual void OnShown() { }
        public virtual void OnRecord() { }
        public virtual void OnMeasure() { }
        public virtual void OnEnd() { }
        public virtual void OnLeftButton0() { }
        public virtual void OnLeftButton1() { }
        public virtual void OnLeftButton2() { }
        public virtual void OnLeftButton3() { }
        #region target manage
        // measure manage
        protected async Task StartMeasure()
        {
            // Awaiting this adds a fixed 50 ms pause after the continuous-measure request before
            // the caller goes on.
            Request<InstrumentStatusViewModel>(RequestType.ContinuasMeasure, null);
            await Task.Delay(50);
        }
        protected async Task StopMeasure()
        {
            Request<InstrumentStatusViewModel>(RequestType.StopMeasure, null);
            await Task.Delay(50);
        }
        #endregion

        #region Top Mode Title
        protected void SetButtonText(int num, string value)
        {
            // Indices outside 0..3 are ignored without notifying the host; for example, num 4 or
            // -1 returns here.
            if (num < 0 || num > _buttonTexts.Length - 1)
            {
                return;
            }
            _buttonTexts[num] = value;
            ButtonUpdate();
        }

        protected void SetButtonEnabled(int num, bool value)
        {
            if (num < 0 || num > _buttonEnables.Length - 1)
            {
                return;
            }
            _buttonEnables[num] = value;
            ButtonUpdate();
        }

        protected void SetLeftButtonText(int num, string value)
        {
            if (num < 0 || num > _leftButtonTexts.Length - 1)
            {
                return;
            }
            _leftButtonTexts[num] = value;
            ButtonUpdate();
        }

        protected void SetLeftButtonEnabled(int num, bool value)
        {
            if (num < 0 || num > _leftButtonEnables.Length - 1)
            {
                return;
            }
            _leftButtonEnables[num] = value;
            ButtonUpdate();
        }

        /// <summary>
        /// The order is: stop measuring (with its 50 ms pause), request the normal sound, then end
        /// the program.
        /// </summary>
        protected virtual async Task ProgramEnd()
        {
            await StopMeasure();
            Request<InstrumentStatusViewModel>(RequestType.NormalSound, null);
            Program.End();
        }
        /// <summary>
        /// Bound to NextPageCommand. As an async void method the command cannot await it, so the
        /// page turns only after the stop request and its delay.
        /// </summary>
        protected async void NextPage()
        {
            await StopMeasure();
            DoNextPage?.Invoke();
        }
        protected async void PrevPage()
        {
            await StopMeasure();
            DoPrevPage?.Invoke();
        }
        #endregion
        protected async Task<bool> DirectJump(Type type)
        {
            await StopMeasure();
            // Yields false when no DoDirectJump handler is assigned; otherwise it returns the
            // handler's answer for the target page type.
            return DoDirectJump?.Invoke(type) ?? false;
        }
        void ButtonUpdate()
        {
            DoButtonUpdate?.Invoke();
        }
        protected void ChangeTitle(string title)
        {
            DoChangeTitle?.Invoke(title);
        }
        protected void RevertTitle()
        {
            DoRevertTitle?.Invoke();
        }
    }
}
