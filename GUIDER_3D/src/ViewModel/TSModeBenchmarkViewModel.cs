/*
 * Drives a three-page benchmark height check. Page 0 takes the known elevation, the instrument
 * height and the foresight height. Page 1 waits for a measured vertical distance, and page 2 shows
 * the computed height and stores it. _currentPage selects the page, and ChangePage is where it is
 * moved, refreshing the button captions and the IsPage flags together. OnRecord starts measurement
 * on page 1, OnMeasure counts results against the RegTS averaging count and then computes ResultZ,
 * and OnButton3 on page 2 writes ResultZ into the instrument coordinate held by the shared
 * TSModeDataModel.
 */
using ProjectSally.Model;
using System;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 標高しの点観測ViewModel
    /// </summary>
    class TSModeBenchmarkViewModel : BaseTSModeProgramViewModel
    {
        public double Elevation
        {
            get => _elevation;
            set => Set(ref _elevation, value);
        }
        private double _elevation;

        public double InstrumentHeight
        {
            get => _instrumentHeight;
            set => Set(ref _instrumentHeight, value);
        }
        private double _instrumentHeight;

        public double ForesightHeight
        {
            get => _foresightHeight;
            set => Set(ref _foresightHeight, value);
        }
        private double _foresightHeight;

        public double ResultZ
        {
            get => _resultZ;
            set => Set(ref _resultZ, value);
        }
        private double _resultZ;

        // 各ページのVisibility設定 ****************************
        private int _currentPage = 0;

        /// <summary>
        /// The page flags are computed from _currentPage and have no setters, so the view only sees
        /// them change through the RaisePropertyChanged calls in ChangePage.
        /// </summary>
        public bool IsPage0 => this._currentPage == 0;
        public bool IsPage1 => this._currentPage == 1;
        public bool IsPage2 => this._currentPage == 2;
        // *****************************************************

        // 子モデル *************************************
        public TSModeDataModel Model => TSModeDataModel.Instance();

        /// <summary>
        /// Raised only around the ResultZ calculation in OnMeasure and cleared right after it.
        /// </summary>
        private bool _isMeasuring = false;

        // **********************************************/

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TSModeBenchmarkViewModel()
        {
            // Starting as NaN makes the Next check on page 0 refuse to advance until an elevation
            // is entered; the two heights are filled from the model in OnShown instead.
            this.Elevation = double.NaN;
            ChangePage(0);
        }

        #region Override

        public override void OnShown()
        {
            Melvovex.Calc.Xyz instCoord;
            double instHeight;

            // Only the instrument height is used here; the coordinate is read again and updated in
            // OnButton3 on page 2.
            Model.GetInstInfo(out instCoord, out instHeight);

            this.InstrumentHeight = instHeight;
            this.ForesightHeight = Model.GetCommonFs();

            // ページの初期化
            ChangePage(0);
        }


        public override async void OnButton0()
        {
            await ProgramEnd();
        }

        public override void OnButton2()
        {
            // Prev sends both page 1 and page 2 back to page 0; once the first branch has moved
            // page 1 to page 0, the second test no longer matches.
            if (_currentPage == 1)
            {
                ChangePage(_currentPage - 1);
            }
            if (_currentPage == 2)
            {
                ChangePage(_currentPage - 2);
            }

        }

        public override async void OnButton3()
        {
            switch (_currentPage)
            {
                case 0:
                    // The three inputs are checked in order, and the first NaN shows its own alert
                    // and keeps the user on page 0.
                    if (double.IsNaN(this.Elevation))
                    {
                        await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputElevation, View.IconType.Error, true);
                        return;
                    }
                    if (double.IsNaN(this.InstrumentHeight))
                    {
                        await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputInstrumentHeight, View.IconType.Error, true);
                        return;
                    }
                    if (double.IsNaN(this.ForesightHeight))
                    {
                        await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputForesightHeight, View.IconType.Error, true);
                        return;
                    }

                    ChangePage(_currentPage + 1);
                    break;

                // There is no case for page 1, whose button 3 is blank. Setting keeps the stored X
                // and Y, replaces only Z with ResultZ, and saves the instrument height entered on
                // page 0.
                case 2:
                    Melvovex.Calc.Xyz instCoord;
                    double instHeight;

                    Model.GetInstInfo(out instCoord, out instHeight);
                    instCoord.Z = this.ResultZ;

                    Model.SetInstInfo(instCoord, InstrumentHeight);

                    await ProgramEnd();
                    break;

            }

        }

        #endregion

        #region Private

        private void ChangePage(int page)
        {
            _currentPage = page;
            ButtonUpdate();

            RaisePropertyChanged("IsPage0");
            RaisePropertyChanged("IsPage1");
            RaisePropertyChanged("IsPage2");
        }

        private void ButtonUpdate()
        {
            switch (this._currentPage)
            {
                case 0:
                    this.SetButtonText(0, Properties.Resources.End);
                    this.SetButtonText(1, "");
                    this.SetButtonText(2, "");
                    this.SetButtonText(3, Properties.Resources.Next);

                    break;
                case 1:
                    this.SetButtonText(0, Properties.Resources.End);
                    this.SetButtonText(1, "");
                    this.SetButtonText(2, Properties.Resources.Prev);
                    // Page 1 has no Next caption because leaving it happens in OnMeasure once the
                    // measurement completes.
                    this.SetButtonText(3, string.Empty);

                    break;
                case 2:
                    this.SetButtonText(0, Properties.Resources.End);
                    this.SetButtonText(1, "");
                    this.SetButtonText(2, Properties.Resources.Prev);
                    this.SetButtonText(3, Properties.Resources.Setting);

                    break;
            }
        }

        #endregion

        #region Measure / Record

        public override async void OnMeasure()
        {

            // Measurement results arriving on pages 0 and 2 are ignored.
            if (_currentPage == 1)
            {
                //边均
                int isPingJun = ProjectManager.GetContainer<RegTS>().MeasCnt;
                Model.MeasureCount++;
                bool calcFlg = false;
                // With MeasCnt 3, calls one and two only increment MeasureCount; on the third the
                // count is 3, which is not below 3, so the counter resets, measurement stops and
                // the height is calculated. MeasCnt 0 stops on the first result.
                if (isPingJun == 0 || (isPingJun > 0 && !(Model.MeasureCount < isPingJun)))
                {
                    Model.MeasureCount = 0;
                    await StopMeasure();
                    calcFlg = true;
                }

                if (calcFlg)
                {
                    if (!_isMeasuring)
                    {
                        _isMeasuring = true;
                        double vd = MeasureData.VD;

                        // Example: elevation 10.000, foresight 1.500, measured VD 2.000 and
                        // instrument height 1.600 give 10.000 + 1.500 − 2.000 − 1.600 = 7.900,
                        // rounded by RoundUtility.Height, and then page 2 shows it.
                        ResultZ = RoundUtility.Height(Elevation + ForesightHeight - vd - InstrumentHeight);
                        _isMeasuring = false;
                        ChangePage(_currentPage + 1);

                    }
                }


            }

        }

        public override async void OnRecord()
        {
            if (_currentPage == 1)
            {
                // Resetting the counter here makes the averaging in OnMeasure count from this
                // start, and OnRec is set on the shared model before measurement begins.
                Model.MeasureCount = 0;
                Model.OnRec = true;
                await StartMeasure();
            }


        }
        #endregion
    }
}
