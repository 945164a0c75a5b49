/*
 * Runs a four-page coordinate calculation. Page 0 takes the height GH. Page 1 measures a point
 * that becomes the local origin. Page 2 measures a second point whose horizontal angle from the
 * origin sets the rotation as sine and cosine. On page 3, each further reading is shifted and
 * rotated into that frame and shown as PX, PY and PZ. Pages only move forward: button 3 leaves
 * page 0 after checking GH, and MeasureCalc advances pages 1 and 2. _Fs comes from the model's
 * common value and is subtracted from every Z.
 */
using System;
using Melvovex.Calc;
using Melvovex.Database.Query;
using Melvovex.TotalStation.Calc;
using Melvovex.Surveying.SiteCalibration;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using Melvovex.Database;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// プログラム ｜ 座標計算モード
    /// </summary>
    public class TSModeZhyHknViewModel : BaseTSModeProgramViewModel
    {
        #region プロパティ

        public double GH
        {
            get { return _gh; }
            set { Set(ref _gh, value); }
        }

        public string PX
        {
            get { return _px; }
            set { Set(ref _px, value); }
        }
        public string PY
        {
            get { return _py; }
            set { Set(ref _py, value); }
        }
        public string PZ
        {
            get { return _pz; }
            set { Set(ref _pz, value); }
        }

        /// <summary>
        /// These are computed from _currentPage, which is why ChangePage raises a change for all
        /// four.
        /// </summary>
        public bool IsPage0 => _currentPage == 0;
        public bool IsPage1 => _currentPage == 1;
        public bool IsPage2 => _currentPage == 2;
        public bool IsPage3 => _currentPage == 3;

        #endregion

        private bool _isMeasuring;

        private int _currentPage = 0;
        private Xyz _orgCoord = new Xyz();
        private Xyz _xPlusCoord = new Xyz();
        /// <summary>
        /// This is read by IniCoord at construction and after a successful target-height popup, and
        /// used in SetupXYZ.
        /// </summary>
        private double _Fs = 0;
        private double _dblSin;
        private double _dblCos;
        private double _gh;
        private string _px;
        private string _py;
        private string _pz;

        public TSModeDataModel Model => TSModeDataModel.Instance();
        
        public TSModeZhyHknViewModel()
        {
            GH = 0;
            IniCoord();
        }

        public override void OnShown()
        {
            ChangePage(0);
        }

        /// <summary>
        /// Function key event : End
        /// </summary>
        public override async void OnButton0()
        {
            await ProgramEnd();
        }

        /// <summary>
        /// Function key event : TargetHeight
        /// </summary>
        public override async void OnButton2()
        {
            // The popup is offered only on the measuring pages. A true result re-reads _Fs.
            if (_currentPage == 1 || _currentPage == 2 || _currentPage == 3)
            {
                // 高低差なし
                Model.JknInputHasNo = false;
                var ret = await Popup.ShowAsync<bool>(PopupType.JknCoord);
                if (ret)
                {
                    IniCoord();
                }
            }
        }

        public override async void OnButton3()
        {
            if (_currentPage == 0)
            {
                // A NaN height keeps the screen on page 0 and shows an input error.
                if (double.IsNaN(GH))
                {
                    await App.Error(Resources.InputError, Resources.AlertInputOriginHeight);
                    return;
                }

                ChangePage(_currentPage + 1);
            }
        }

        /// <summary>
        /// ページ
        /// </summary>
        /// <param name="page">ページ</param>
        private void ChangePage(int page)
        {
            _currentPage = page;

            // Button texts depend on the page. The counter is reset so each page starts counting
            // readings from zero.
            ButtonUpdate();

            RaisePropertyChanged(nameof(IsPage0));
            RaisePropertyChanged(nameof(IsPage1));
            RaisePropertyChanged(nameof(IsPage2));
            RaisePropertyChanged(nameof(IsPage3));

            Model.MeasureCount = 0;
        }

        private void ButtonUpdate()
        {
            switch (_currentPage)
            {
                // 器械点標高入力画面ページ
                case 0:
                    SetButtonText(0, Resources.End);
                    SetButtonText(1, string.Empty);
                    SetButtonText(2, string.Empty);
                    SetButtonText(3, Resources.Next);
                    break;

                // 器械点観測
                case 1:
                // 後/前方観測中
                case 2:
                // 座標計算中
                case 3:
                    SetButtonText(0, Resources.End);
                    SetButtonText(1, string.Empty);
                    SetButtonText(2, Resources.TargetHeight);
                    SetButtonText(3, string.Empty);
                    break;
                default:
                    break;
            }
        }

        private void SetupXYZ()
        {
            // The raw reading is placed with the instrument at 0,0,0, in the same frame as
            // _orgCoord and _xPlusCoord.
            Xyz tsXYZ = new Xyz(0, 0, 0);

            // Before page 1 has produced a valid origin, the outputs stay unchanged.
            if (this._orgCoord.IsValid3D())
            {
                double tmpHa = MeasureData.HA;
                double tmpVa = MeasureData.VA;
                double tmpSd = MeasureData.SD;

                var pResults = BasicCalc.CalcCoordinate(tsXYZ, new Avd(tmpHa, tmpVa, tmpSd));
                double deltaX = pResults.X - this._orgCoord.X;
                double deltaY = pResults.Y - this._orgCoord.Y;
                double deltaZ = pResults.Z - this._orgCoord.Z;

                // This rotates the offset by the stored angle. For example, with sin 1 and cos 0,
                // an offset of (0, 5) becomes X 5, Y 0.
                pResults.X = RoundUtility.Distance((deltaX * this._dblCos) + (deltaY * this._dblSin));// X
                pResults.Y = RoundUtility.Distance((deltaY * this._dblCos) - (deltaX * this._dblSin));// Y
                // The height is taken relative to the origin point, plus GH minus _Fs. For
                // example, deltaZ 1.2, GH 100 and _Fs 1.5 give 99.7.
                pResults.Z = RoundUtility.Height(deltaZ + GH - this._Fs); // Z + 入力器械高
                
                this.PX = string.Format("{0:F3}", pResults.X);
                this.PY = string.Format("{0:F3}", pResults.Y);
                this.PZ = string.Format("{0:F3}", pResults.Z);
            }
        }

        public override async void OnRecord()
        {
            // On page 0, Record does nothing.
            if (_currentPage == 1 || _currentPage == 2 || _currentPage == 3)
            {
                Model.MeasureCount = 0;
                Model.OnRec = true;
                await StartMeasure();
            }
        }

        public override async void OnMeasure()
        {
            if (_currentPage == 1 || _currentPage == 2 || _currentPage == 3)
            {
                int mc = ProjectManager.GetContainer<RegTS>().MeasCnt;
                bool calcFlg = false;
                Model.MeasureCount++;

                //計算処理実行チェック
                if (mc == 0 || (mc > 0 && Model.MeasureCount >= mc))
                {
                    await StopMeasure();
                    Model.MeasureCount = 0;
                    calcFlg = true;
                }
                if (calcFlg)
                {
                    // This guard skips a second calculation that arrives while one is running.
                    if (!_isMeasuring)
                    {
                        _isMeasuring = true;
                        MeasureCalc();
                        _isMeasuring = false;
                    }
                }
            }
        }

        /// <summary>
        /// 座標計算
        /// </summary>
        private void MeasureCalc()
        {
            Xyz tsXYZ = new Xyz(0, 0, 0);
            double tmpHa = MeasureData.HA;
            double tmpVa = MeasureData.VA;
            double tmpSd = MeasureData.SD;

            switch (_currentPage)
            {
                // 器械点観測
                case 1:
                    // The first point is stored rounded and becomes the origin, and the page moves
                    // to 2.
                    _orgCoord = BasicCalc.CalcCoordinate(tsXYZ, new Avd(tmpHa, tmpVa, tmpSd));
                    _orgCoord = RoundUtility.Coordinate(_orgCoord);
                    ChangePage(_currentPage + 1);
                    break;
                // 後/前方観測中
                case 2:
                    // Without a valid origin, page 2 stays where it is and the reading is dropped.
                    if (_orgCoord != null && _orgCoord.IsValid3D())
                    {
                        _xPlusCoord = BasicCalc.CalcCoordinate(tsXYZ, new Avd(tmpHa, tmpVa, tmpSd));
                        _xPlusCoord = RoundUtility.Coordinate(_xPlusCoord);
                        double angRadH = BasicCalc.HorizontalAngle(_orgCoord, _xPlusCoord);
                        this._dblSin = Math.Sin(angRadH);
                        this._dblCos = Math.Cos(angRadH);
                        ChangePage(_currentPage + 1);
                        // SetupXYZ runs at once after page 3 is selected, showing the second point
                        // itself. After rotation, it lies on the +X axis, so its Y is near 0.
                        SetupXYZ();
                    }
                    break;
                // 座標計算中
                case 3:
                    // On page 3, every accepted reading only refreshes the displayed coordinates.
                    // The frame does not change.
                    SetupXYZ();
                    break;
            }
        }

        private void IniCoord()
        {
            // Only _Fs is refreshed here. The origin and the rotation are kept.
            _Fs = Model.GetCommonFs();
        }
    }
}
