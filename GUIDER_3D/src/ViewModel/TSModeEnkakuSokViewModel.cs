/*
 * Runs a remote height measurement over five pages. On page 0 the user picks a mode. Page 1 takes
 * the instrument height GH. Pages 2 and 3 take distance observations, and page 4 follows once a
 * plane has been built. Record starts the instrument, and each OnMeasure call counts readings
 * against the configured MeasCnt. When the count is reached, MeasureCalc turns the last reading
 * into EnSokPoints and builds an EnSokModule. From then on, every IdleAngles sensor event runs
 * that module with the current angles and GH and refreshes the PZVal/PXVal strings.
 */
using Melvovex;
using Melvovex.Calc;
using Brimeto.Ssi;
using Melvovex.TotalStation.Calc.EnSok;
using ProjectSally.Model;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{
    public class TSModeEnkakuSokViewModel : BaseTSModeProgramViewModel
    {
        /// <summary>
        /// Page index from 0 to 4, changed only through ChangePage, which also refreshes button
        /// labels and the IsPageN flags.
        /// </summary>
        private int _currentPage = 0;

        // 観測モード 1 or 2
        private int _curMod = 0;

        /// <summary>
        /// Set true only around the synchronous MeasureCalc call in OnMeasure, so a completed
        /// reading skips the calculation while this flag is set.
        /// </summary>
        private bool _isMeasuring = false;

        #region Properties

        /// <summary>
        /// Exactly one of these five flags is true at a time, because each compares the single
        /// _currentPage value.
        /// </summary>
        public bool IsPage0 { get => _currentPage == 0; }
        public bool IsPage1 { get => _currentPage == 1; }
        public bool IsPage2 { get => _currentPage == 2; }
        public bool IsPage3 { get => _currentPage == 3; }
        public bool IsPage4 { get => _currentPage == 4; }

        public SyncCommand OnePointCommand { get; private set; }
        public SyncCommand TwoPointCommand { get; private set; }

        /// <summary>
        /// Shared singleton: MeasureCount and OnRec written here are the same values other screens
        /// see.
        /// </summary>
        public TSModeDataModel Model { get => TSModeDataModel.Instance(); }

        // 機械高 (m)
        private double _gh = 0.0;
        /// <summary>
        /// Read on every idle-angle event as the height passed to _module.Compute, so changing it
        /// changes the next displayed result.
        /// </summary>
        public double GH
        {
            get { return _gh; }
            set { this.Set(ref _gh, value); }
        }

        // 観測結果
        // Px : 高さ、Pz : 距離
        // この際、Pz は水平距離なので注意。
        private string _pzVal = null;
        public string PZVal
        {
            get { return _pzVal; }
            set { this.Set(ref _pzVal, value); }
        }
        private string _pxVal = null;
        public string PXVal
        {
            get { return _pxVal; }
            set { this.Set(ref _pxVal, value); }
        }

        // 内部計算オブジェクト
        private EnSokModule _module;

        // 遠隔測高複数箇所用
        // 1 回目に観測した点
        private EnSokPoint _pt1 = null;
        // 2 回目に観測した点
        private EnSokPoint _pt2 = null;
        #endregion
        /// <summary>
        /// The two commands pick the mode and move to page 1; nothing else is set up until OnShown.
        /// </summary>
        public TSModeEnkakuSokViewModel()
        {

            OnePointCommand = new SyncCommand(OnePoint);
            TwoPointCommand = new SyncCommand(TwoPoint);
        }

        public override void OnShown()
        {
            // Idle-angle events reach FacadeIdleAngles only while subscribed; OnEnd removes the
            // subscription.
            SubscribeSensorEvent(Ssi.SensorEventType.IdleAngles);

            //1ページ目から始める
            ChangePage(0);
        }

        public override void OnEnd()
        {
            UnsubscribeSensorEvent();
        }

        // 測高 1 回/測高 複数箇所
        private void OnePoint()
        {
            // Mode 0 needs one observation: page 2 builds the plane and jumps straight to page 4.
            _curMod = 0;
            ChangePage(1);
        }

        // リモート測高
        private void TwoPoint()
        {
            // Mode 1 needs two observations, on pages 2 and 3, before a plane is built.
            _curMod = 1;
            ChangePage(1);
        }

        public override async void OnButton0()
        {
            await ProgramEnd();
        }
        public override async void OnButton3()
        {
            // Only page 1 reacts to button 3, matching ButtonUpdate, where page 1 alone gets the
            // Next label.
            if (_currentPage == 1)
            {
                // Only NaN is rejected; any other number, including zero or a negative value,
                // moves on to page 2.
                if (double.IsNaN(GH))
                {
                    await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputOriginHeight, IconType.Error, true);
                    return;
                }

                // 次のページに移動
                ChangePage(_currentPage + 1);
            }
        }

        private void ChangePage(int page)
        {
            _currentPage = page;

            // Labels are set first, then all five page flags are announced, so a view showing the
            // new page already has its button text.
            ButtonUpdate();

            RaisePropertyChanged(nameof(IsPage0));
            RaisePropertyChanged(nameof(IsPage1));
            RaisePropertyChanged(nameof(IsPage2));
            RaisePropertyChanged(nameof(IsPage3));
            RaisePropertyChanged(nameof(IsPage4));
        }

        private void ButtonUpdate()
        {
            // Button 0 always shows End; button 3 shows Next only on page 1, and buttons 1 and 2
            // stay blank on every page.
            switch (_currentPage)
            {
                case 0:
                    SetButtonText(0, Properties.Resources.End);
                    SetButtonText(1, string.Empty);
                    SetButtonText(2, string.Empty);
                    SetButtonText(3, string.Empty);
                    break;
                case 1:
                    SetButtonText(0, Properties.Resources.End);
                    SetButtonText(1, string.Empty);
                    SetButtonText(2, string.Empty);
                    SetButtonText(3, Properties.Resources.Next);
                    break;
                case 2:
                    SetButtonText(0, Properties.Resources.End);
                    SetButtonText(1, string.Empty);
                    SetButtonText(2, string.Empty);
                    SetButtonText(3, string.Empty);
                    break;
                case 3:
                    SetButtonText(0, Properties.Resources.End);
                    SetButtonText(1, string.Empty);
                    SetButtonText(2, string.Empty);
                    SetButtonText(3, string.Empty);
                    break;
                case 4:
                    SetButtonText(0, Properties.Resources.End);
                    SetButtonText(1, string.Empty);
                    SetButtonText(2, string.Empty);
                    SetButtonText(3, string.Empty);
                    break;
            }
        }

        protected override void FacadeIdleAngles(HaVaAngles e)
        {
            // Until MeasureCalc builds a module, angle events are ignored. Afterwards every event
            // recomputes, even on pages other than 4.
            if (_module != null)
            {
                var strategy = _module.Compute(new EnSokMeasurement(e.HorizontalAngle, e.VerticalAngle), GH);
                if (strategy != null)
                {
                    // Three decimal places, e.g. 12.34567 is shown as 12.346, using the current
                    // culture's decimal separator.
                    PZVal = string.Format("{0:F3}", strategy.Pz);
                    PXVal = string.Format("{0:F3}", strategy.Px);
                }
            }
        }

        public override async void OnRecord()
        {
            // Only the two observation pages start a measurement; Record is ignored elsewhere.
            if (_currentPage == 2 || _currentPage == 3)
            {
                // The counter is reset before starting, so OnMeasure counts this run's readings
                // from one.
                Model.MeasureCount = 0;
                Model.OnRec = true;
                await StartMeasure();
            }
        }

        public override async void OnMeasure()
        {
            if (_currentPage == 2 || _currentPage == 3)
            {
                var count = ProjectManager.GetContainer<RegTS>().MeasCnt;
                var calcFlg = false;

                Model.MeasureCount++;
                // MeasCnt 0 stops after the first reading. With MeasCnt 3 the counter goes 1, 2, 3
                // and stops on the third call, then resets to 0.
                if (count == 0 || (count > 0 && Model.MeasureCount >= count))
                {
                    await StopMeasure();
                    Model.MeasureCount = 0;
                    calcFlg = true;
                }

                if (calcFlg)
                {
                    if (!_isMeasuring)
                    {
                        _isMeasuring = true;
                        MeasureCalc();
                        _isMeasuring = false;
                    }
                }
            }
        }

        private void MeasureCalc()
        {
            Xyz baseCoord = new Xyz(0, 0, 0);
            // The last reading's horizontal angle, vertical angle and slope distance after the
            // stop, used for whichever point the current page collects.
            var ha = MeasureData.HA;
            var va = MeasureData.VA;
            var sd = MeasureData.SD;

            switch (_currentPage)
            {
                case 2:
                    // Stored in both modes, because mode 1 reuses it on page 3 together with the
                    // second point.
                    _pt1 = new EnSokPoint(ha, va, sd);
                    if (_curMod == 0)
                    {
                        // 測高 1 回/測高 複数箇所
                        _module = new EnSokModule();
                        // On failure the page stays at 2, so the next Record measures the first
                        // point again.
                        if (_module.GeneratePlane(_pt1))
                        {
                            // Adding 2 skips page 3, which only the two-point mode uses.
                            ChangePage(_currentPage + 2);
                        }
                        else
                        {
                            // Error
                        }
                    }
                    else
                    {
                        // リモート測高
                        // 加算観測２へ
                        ChangePage(_currentPage + 1);
                    }
                    break;
                case 3:
                    // Page 3 is reached only through the mode 1 branch on page 2, so mode 0
                    // readings here do nothing.
                    if (_curMod == 1)
                    {
                        _pt2 = new EnSokPoint(ha, va, sd);
                        // A fresh module replaces any earlier one, so idle-angle results switch to
                        // the new two-point plane.
                        _module = new EnSokModule();
                        if (_module.GeneratePlane(_pt1, _pt2))
                        {
                            ChangePage(_currentPage + 1);
                        }
                        else
                        {
                            // Error
                        }
                    }
                    else
                    {
                    }
                    break;
            }
        }

    }
}
