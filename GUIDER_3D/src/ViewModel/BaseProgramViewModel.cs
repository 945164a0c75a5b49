/*
 * Base view model for measurement program pages. A host wires the public Do* delegates, and
 * derived pages call the protected wrappers to navigate, manage the current part and refresh the
 * button bar without knowing the host. Six button slots keep a text, an enabled flag and an
 * optional custom element in parallel arrays, and every setter pushes the change through
 * DoButtonUpdate. Measurement control goes through requests to InstrumentStatusViewModel.
 * Navigation steps stop measuring before they move. Derived pages override the empty OnButton0–5,
 * OnShown, OnRecord, OnMeasure and OnSetConstant hooks.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using Brimeto.Ssi.Interfaces.Vision;

namespace ProjectSally.ViewModel
{
    public class BaseProgramViewModel : BaseViewModel
    {
        /// <summary>
        /// Placeholder shown in the readouts before a value arrives; the distance readouts append
        /// "m" to it.
        /// </summary>
        protected const string NotMeasured = "--------";

        /// <summary>
        /// Host-supplied hooks. Each stays null until the host assigns it. The protected wrappers
        /// below fall back to a fixed value (0, -1, null or false) when a hook is unset, so a page
        /// still runs without a host.
        /// </summary>
        public Action DoNextPage = null;
        public Action DoPrevPage = null;
        public Action DoButtonUpdate = null;
        public Func<ProgramType, string, int> DoNewPart = null;
        public Func<Type, bool> DoIsCurrent = null;
        public Func<int> DoExistPart = null;
        public Func<int, int> DoRefreshPart = null;
        public Func<DbPart> DoGetPart = null;
        public Func<DbPart, string, bool> DoUpdatePartName = null;
        public Func<Type, bool> DoDirectJump = null;
        public Action DoUpdateSubTitle = null;
        public string SubTitle { get; protected set; } = null;

        private string[] _buttonTexts = new string[6];
        private bool[] _buttonEnables = new bool[6];
        private UIElement[] _customButtonElements = new UIElement[6];
        /// <summary>
        /// Take(6).ToArray() hands out a new array, so a binding can read the slots, but writing
        /// into the result does not change the stored values; use the Set* methods instead.
        /// </summary>
        public string[] ButtonTexts => _buttonTexts.Take(6).ToArray();
        public bool[] ButtonEnables => _buttonEnables.Take(6).ToArray();
        public UIElement[] CustomButtonElements => _customButtonElements.Take(6).ToArray();
        public bool IsUsePart { get; set; }
        public bool Fullscreen { get; set; }
        public bool Halfscreen { get; set; }
        public InputControlDataModel RegData => InputControlDataModel.Instance();

        public SyncCommand NextPageCommand { get; }
        public SyncCommand PrevPageCommand { get; }

        /// <summary>
        /// Readout strings bound by the view. Each starts at the placeholder, and its property
        /// setter goes through Set so the view refreshes.
        /// </summary>
        protected string _strHA = NotMeasured;
        protected string _strVA = NotMeasured;
        protected string _strSD = NotMeasured + "m";
        protected string _strDeltaHD = NotMeasured + "m";
        protected string _strDeltaVD = NotMeasured + "m";

        public string StrHA
        {
            get { return _strHA; }
            set { Set(ref _strHA, value); }
        }

        public string StrVA
        {
            get { return _strVA; }
            set { Set(ref _strVA, value); }
        }

        public string StrSD
        {
            get { return _strSD; }
            set { Set(ref _strSD, value); }
        }

        public string StrDeltaHD
        {
            get { return _strDeltaHD; }
            set { Set(ref _strDeltaHD, value); }
        }

        public string StrDeltaVD
        {
            get { return _strDeltaVD; }
            set { Set(ref _strDeltaVD, value); }
        }

        public UIElement SubContent { get; protected set; }

        /// <summary>
        /// The commands route to async void bridges because SyncCommand takes a plain Action. All
        /// six buttons start enabled, and their texts start null.
        /// </summary>
        public BaseProgramViewModel(ProgramType type)
        {
            NextPageCommand = new SyncCommand(BaseNextPage);
            PrevPageCommand = new SyncCommand(BasePrevPage);

            IsProgram = true;
            this.ProgramType = type;

            for (int i = 0; i < _buttonEnables.Length; i++)
            {
                _buttonEnables[i] = true;
            }
        }

        public virtual void OnButton0()
        {
        }

        public virtual void OnButton1()
        {
        }

        public virtual void OnButton2()
        {
        }

        public virtual void OnButton3()
        {
        }

        public virtual void OnButton4()
        {
        }

        public virtual void OnButton5()
        {
        }

        public virtual void OnShown()
        {
        }

        public virtual void OnRecord()
        {
        }

        public virtual void OnMeasure()
        {
        }

        /// <summary>
        /// Takes a photo tied to a measurement only when the rec-and-shot setting is on. With a
        /// point, its number, name and coordinates go into the photo parameters. Without a point,
        /// the photo is taken only if shooting on an invalid coordinate is allowed. After the
        /// request, it polls VisionViewModel.PhotoTaking every 10 ms, so the returned task
        /// completes once that flag reads false.
        /// </summary>
        protected async Task RecAndShot(string key, DbCoordinateExt point)
        {
            if (ProjectManager.GetContainer<RegRecAndShot>().IsRecAndShot)
            {
                var param = new PhotoParameter
                {
                    Key = key
                };
                if (point != null)
                {
                    param.IsPointSet = true;
                    param.No = point.No;
                    param.Name = point.Name;
                    param.X = point.X;
                    param.Y = point.Y;
                    param.Z = point.Z;
                }
                else
                {
                    if (!ProjectManager.GetContainer<RegRecAndShot>().IsShotInInvalidCoord)
                    {
                        return;
                    }
                }
                Request<VisionViewModel>(RequestType.TakePhoto, param);
                while (VisionViewModel.PhotoTaking)
                {
                    await Task.Delay(10);
                }
            }
        }

        public virtual void OnSetConstant()
        {
        }

        /// <summary>
        /// This is async void so it can serve as a plain override hook. It sends the normal sound
        /// request before stopping measurement.
        /// </summary>
        public virtual async void OnEnd()
        {
            Request <InstrumentStatusViewModel>(RequestType.NormalSound);
            await StopMeasure();
        }

        /// <summary>
        /// Stops first, so a continuous measurement is never started on top of a running one. The
        /// 50 ms wait after each request gives the instrument time to act before the caller
        /// continues.
        /// </summary>
        protected async Task StartMeasure()
        {
            await StopMeasure();
            Request<InstrumentStatusViewModel>(RequestType.ContinuasMeasure);
            await Task.Delay(50);
        }

        protected async Task StopMeasure()
        {
            Request<InstrumentStatusViewModel>(RequestType.StopMeasure);
            await Task.Delay(50);
        }

        /// <summary>
        /// Indexes outside 0 to 5 are ignored without error, here and in the two setters below.
        /// Each accepted change invokes DoButtonUpdate so the host redraws the button bar.
        /// </summary>
        protected void SetButtonText(int num, string value)
        {
            if (num < 0 || num > 5) return;
            _buttonTexts[num] = value;
            ButtonUpdate();
        }

        protected void SetButtonEnabled(int num, bool value)
        {
            if (num < 0 || num > 5) return;
            _buttonEnables[num] = value;
            ButtonUpdate();
        }

        protected void SetCustomButtonElement(int num, UIElement element)
        {
            if (num < 0 || num > 5) return;
            _customButtonElements[num] = element;
            ButtonUpdate();
        }

        /// <summary>
        /// Asks the host whether this page's runtime type is the page on show; returns false when
        /// no host is wired.
        /// </summary>
        public bool IsCurrent()
        {
            if (DoIsCurrent == null) return false;
            return DoIsCurrent.Invoke(this.GetType());
        }

        /// <summary>
        /// Saves the input settings and stops measuring before calling Program.End, so both happen
        /// before the program ends.
        /// </summary>
        protected virtual async Task ProgramEnd()
        {
            InputControlDataModel.Instance().Save();
            await StopMeasure();
            Program.End();
        }

        /// <summary>
        /// NextPage, PrevPage and DirectJump all await StopMeasure before handing over to the host,
        /// so the instrument has been told to stop when the next page appears.
        /// </summary>
        protected async Task NextPage()
        {
            await StopMeasure();
            DoNextPage?.Invoke();
        }

        protected async Task PrevPage()
        {
            await StopMeasure();
            DoPrevPage?.Invoke();
        }

        /// <summary>
        /// Asks the host to create a part of the given program type; returns 0 when no host is
        /// wired. ExistPart and RefreshPart return -1 in that case.
        /// </summary>
        protected int NewPart(ProgramType type, string partName = "")
        {
            if (DoNewPart == null) return 0;
            return DoNewPart.Invoke(type, partName);
        }

        protected int ExistPart()
        {
            if (DoExistPart == null) return -1;
            return DoExistPart.Invoke();
        }

        protected int RefreshPart(int partId)
        {
            if (DoRefreshPart == null) return -1;
            return DoRefreshPart.Invoke(partId);
        }

        protected DbPart GetPart()
        {
            if (DoGetPart == null) return null;
            return DoGetPart.Invoke();
        }

        protected bool UpdatePartName(DbPart part, string partName)
        {
            if (DoUpdatePartName == null) return false;
            return DoUpdatePartName.Invoke(part, partName);
        }

        /// <summary>
        /// Measurement is stopped even when no jump hook is set and false is returned.
        /// </summary>
        protected async Task<bool> DirectJump(Type type)
        {
            await StopMeasure();
            if (DoDirectJump == null) return false;
            return DoDirectJump.Invoke(type);
        }

        private void ButtonUpdate()
        {
            DoButtonUpdate?.Invoke();
        }

        protected void UpdateSubtitle()
        {
            DoUpdateSubTitle?.Invoke();
        }

        /// <summary>
        /// Bridges from the synchronous command to the async navigation.
        /// </summary>
        private async void BaseNextPage()
        {
            await NextPage();
        }

        private async void BasePrevPage()
        {
            await PrevPage();
        }
    }
}
