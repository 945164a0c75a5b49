/*
 * Sets up the instrument on a known point over four pages. Page 0 takes station coordinates and
 * instrument height. Page 1 offers two routes through ToPage2Command and ToPage3Command: page 2
 * takes backsight coordinates from which a direction angle is derived, and page 3 takes the angle
 * directly. Setting on page 2 or 3 sets the horizontal angle from DirectionAngle and stores the
 * station in TSModeDataModel; only page 2 also stores the backsight. XX and YY recompute
 * DirectionAngle whenever they are assigned, and the reference-point popup fills either the
 * station or the backsight fields depending on the page.
 */
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using Melvovex.Calc;
using Melvovex.TotalStation.Calc;
using System;
using DbCoordinateExt = ProjectSally.DatabaseExtensions.DbCoordinateExt;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 既知点設置設定ViewModel
    /// </summary>
    public class TSModeKnownSetupViewModel : BaseTSModeProgramViewModel
    {

        public double Height
        {
            get => _height;
            set => Set(ref _height, value);
        }
        private double _height;

        public double X
        {
            get => _x;
            set => Set(ref _x, value);
        }
        private double _x;

        public double Y
        {
            get => _y;
            set => Set(ref _y, value);
        }
        private double _y;

        public double Z
        {
            get => _z;
            set => Set(ref _z, value);
        }
        private double _z;

        /// <summary>
        /// Every assignment runs CalcDirectionAngle, so DirectionAngle follows the backsight and
        /// becomes NaN while XX or YY is NaN.
        /// </summary>
        public double XX
        {
            get => _xx;
            set
            {
                Set(ref _xx, value);
                CalcDirectionAngle();
            }
        }
        private double _xx;

        public double YY
        {
            get => _yy;
            set
            {
                Set(ref _yy, value);
                CalcDirectionAngle();
            }
        }
        private double _yy;


        public double DirectionAngle
        {
            get => _directionAngle;
            set => Set(ref _directionAngle, value);
        }
        private double _directionAngle;

        // 各ページのVisibility設定 ****************************
        private int _currentPage = 0;

        public bool IsPage0 => _currentPage == 0;
        public bool IsPage1 => _currentPage == 1;
        public bool IsPage2 => _currentPage == 2;
        public bool IsPage3 => _currentPage == 3;
        /// <summary>
        /// These carry the choice made on page 1, where every button except End is blank.
        /// </summary>
        public SyncCommand ToPage2Command { get; }
        public SyncCommand ToPage3Command { get; }

        // *****************************************************

        // 子モデル *************************************
        public TSModeDataModel Model => TSModeDataModel.Instance();

        // **********************************************/



        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TSModeKnownSetupViewModel()
        {
            ToPage2Command = new SyncCommand(ToPage2);
            ToPage3Command = new SyncCommand(ToPage3);

        }

        #region Override

        public override void OnShown()
        {

            RegTS reg = ProjectManager.GetContainer<RegTS>();

            Melvovex.Calc.Xyz instCoord;
            double instHeight;

            Model.GetInstInfo(out instCoord, out instHeight);

            // Each field prefers the value kept in reg.Kisetsu and falls back to the stored
            // instrument info only when that value is NaN. For example, a NaN Kisetsu.X with a
            // stored instrument X of 100.0 shows 100.0.
            this.Height = double.IsNaN(reg.Kisetsu.Height) ? instHeight : reg.Kisetsu.Height;
            this.X = double.IsNaN(reg.Kisetsu.X) ? instCoord.X : reg.Kisetsu.X;
            this.Y = double.IsNaN(reg.Kisetsu.Y) ? instCoord.Y : reg.Kisetsu.Y;
            this.Z = double.IsNaN(reg.Kisetsu.Z) ? instCoord.Z : reg.Kisetsu.Z;

            Melvovex.Calc.Xyz backSightCoord;
            Model.GetBackSightInfo(out backSightCoord);

            // Assigning XX and YY computes an angle twice, but the next line replaces it with 0.0;
            // ToPage2 calculates it again when page 2 is opened.
            this.XX = backSightCoord.X;
            this.YY = backSightCoord.Y;
            this.DirectionAngle = 0.0;

            // ページの初期化
            ChangePage(0);
        }

        public override async void OnButton0()
        {
            await ProgramEnd();
        }

        public override async void OnButton1()
        {
            // 入力フォーカスページの場合のみ
            if (_currentPage == 0 || _currentPage == 2)
            {
                // 基準点ポップアップを表示
                await Popup.ShowAsync<bool>(PopupType.RefCoord);

                // ポップアップ選択データを表示へ適用
                if (this.Model.ReferencePoint != null)
                {
                    // The popup leaves its choice in Model.ReferencePoint. Page 0 copies it into
                    // the station fields and page 2 into the backsight fields; a null choice
                    // changes nothing.
                    if (_currentPage == 0)
                    {
                        this.X = this.Model.ReferencePoint.X;
                        this.Y = this.Model.ReferencePoint.Y;
                        // A reference Z exactly equal to 1E-37 is turned into NaN, so OnButton3
                        // then asks for a Z before leaving page 0.
                        this.Z = (this.Model.ReferencePoint.Z != 1E-37) ? this.Model.ReferencePoint.Z : double.NaN;
                    }
                    else
                    {
                        this.XX = this.Model.ReferencePoint.X;
                        this.YY = this.Model.ReferencePoint.Y;
                    }
                }
            }
        }

        public override async void OnButton3()
        {
            if (_currentPage == 0)
            {
                // Height, X, Y and Z are checked in that order, and the first NaN shows its alert
                // and stays on the page.
                if (double.IsNaN(Height))
                {
                    await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputInstrumentHeight, IconType.Error, true);
                    return;
                }
                if (double.IsNaN(X))
                {
                    await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputX, IconType.Error, true);
                    return;
                }
                if (double.IsNaN(Y))
                {
                    await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputY, IconType.Error, true);
                    return;
                }
                if (double.IsNaN(Z))
                {
                    await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputZ, IconType.Error, true);
                    return;
                }

                // フォーカスページ進める
                ChangePage(1);
            }
            else if (_currentPage == 2)
            {
                // The backsight X and Y must be present before the shared finishing block below
                // runs for page 2.
                if (double.IsNaN(XX))
                {
                    await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputX, IconType.Error, true);
                    return;
                }
                if (double.IsNaN(YY))
                {
                    await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputY, IconType.Error, true);
                    return;
                }
            }

            // _currentPage is read again here, so after the page-0 path has moved to page 1 this
            // block is skipped. Only pages 2 and 3 reach it.
            if (_currentPage == 2 || _currentPage == 3)
            {
                if (double.IsNaN(DirectionAngle))
                {
                    await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputAngle, IconType.Error, true);
                    return;
                }

                // DirectionAngle is held in DMS form, so it is converted to radians and passed
                // together with the current measured horizontal angle.
                ProjectSally.Ssi.AngleManager.SetHorizontalAngle(MeasureData.HA, AngUtil.DmsToRad(DirectionAngle));

                // 値確定処理
                Model.SetInstInfo(new Melvovex.Calc.Xyz(X, Y, Z), Height);

                if (_currentPage == 2)
                {
                    // The backsight is stored with Z 0.0. The page 3 route stores only the station
                    // and leaves the backsight as it was.
                    Model.SetBackSightInfo(new Melvovex.Calc.Xyz(XX, YY, 0.0));
                }

                await ProgramEnd();
            }
        }

        private void ToPage2()
        {
            ChangePage(2);
            // The page is switched first, and then the angle is recalculated from the current
            // station and backsight, replacing the 0.0 set in OnShown.
            CalcDirectionAngle();
        }

        private void ToPage3()
        {
            ChangePage(3);
        }

        /// <summary>
        /// 方向角の計算
        /// </summary>
        private void CalcDirectionAngle()
        {
            DirectionAngle = double.NaN;
            if (!double.IsNaN(XX) && !double.IsNaN(YY))
            {
                // Both points are built with GetPoint(0.0). The station-to-backsight direction
                // comes back in radians and is converted to DMS, which the view shows and
                // OnButton3 converts back.
                DbCoordinateExt stCoord = new DbCoordinateExt(X, Y);
                DbCoordinateExt bsCoord = new DbCoordinateExt(XX, YY);

                double tmpDa = BasicCalc.DirectionAngle(stCoord.GetPoint(0.0), bsCoord.GetPoint(0.0));
                DirectionAngle = AngUtil.RadToDms(tmpDa);
            }
            else
            {
                DirectionAngle = double.NaN;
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
            RaisePropertyChanged("IsPage3");
        }

        private void ButtonUpdate()
        {
            switch (this._currentPage)
            {
                // Pages 0 and 2 are the two coordinate-entry pages, so both offer Reference for
                // the popup and Setting.
                case 0:
                case 2:
                    this.SetButtonText(0, Properties.Resources.End);
                    this.SetButtonText(1, Properties.Resources.Reference);
                    this.SetButtonText(2, string.Empty);
                    this.SetButtonText(3, Properties.Resources.Setting);

                    break;
                case 1:
                    this.SetButtonText(0, Properties.Resources.End);
                    this.SetButtonText(1, string.Empty);
                    this.SetButtonText(2, string.Empty);
                    this.SetButtonText(3, string.Empty);

                    break;
                case 3:
                    this.SetButtonText(0, Properties.Resources.End);
                    this.SetButtonText(1, string.Empty);
                    this.SetButtonText(2, string.Empty);
                    this.SetButtonText(3, Properties.Resources.Setting);

                    break;
            }

        }

        #endregion
    }
}
