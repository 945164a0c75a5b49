/*
 * Holds the one shared set of screen visibility flags and keeps the global angle display settings
 * in step with them. The total-station and scan program flags work as a pair: each setter writes
 * both fields, and CheckProgramVisible keeps exactly one of them true. Choosing scan saves
 * AngUtil.VerticalOffset in TempVO and forces H0, and choosing the total-station program writes
 * TempVO back. The three Kentei flags combine into IsKenteiMenu, and whenever that combined value
 * flips, CheckKentei swaps the registry and global angle settings in or out.
 */
using Melvovex.Calc;
using Melvovex.TotalStation.Calc;
using ProjectSally.View;
using static ProjectSally.LogUtility;

namespace ProjectSally.Model
{
    /// <summary>
    /// 可視化クラス
    /// </summary>
    public class VisibilityModel : BaseModel
    {
        #region プロパティ
        /// <summary>
        /// プログラム管理の可視
        /// </summary>
        public bool ProgramManageVisible
        {
            get => _programManageVisible;
            set { Set(ref _programManageVisible, value); }
        }
        private bool _programManageVisible;

        /// <summary>
        /// 器械・ビジョンプログラム管理の可視
        /// </summary>
        public bool TotalStationProgramVisible
        {
            get => _totalStationProgramVisible;
            set
            {
                // Fields are written directly, not through Set, and CheckProgramVisible raises the
                // notices for both flags. Assigning false clears both fields, so
                // CheckProgramVisible turns this flag back on. TempVO is written back on every
                // assignment; if scan was never chosen, it still holds the value from its static
                // initializer.
                _totalStationProgramVisible = value;
                _scanProgramVisible = false;

                // 鉛直角は器械プログラム選択時に設定値を反映する。
                AngUtil.VerticalOffset = TempVO;

                CheckProgramVisible(nameof(TotalStationProgramVisible));
            }
        }
        private bool _totalStationProgramVisible = true;

        /// <summary>
        /// スキャンプログラム管理の可視
        /// </summary>
        public bool ScanProgramVisible
        {
            get => _scanProgramVisible;
            set
            {
                // wasScan stops a repeated scan assignment from overwriting the saved offset with
                // the H0 that this setter has already applied.
                var wasScan = _scanProgramVisible;
                _totalStationProgramVisible = false;
                _scanProgramVisible = value;
                // Any assignment, true or false, hides program management.
                ProgramManageVisible = false;

                // 鉛直角は仰角表示に固定する
                if (!wasScan)
                {
                    TempVO = AngUtil.VerticalOffset;
                }
                AngUtil.VerticalOffset = VerticalOffset.H0;

                //すでに切り替わってるならメッセージを出さない。
                if (TempVO == VerticalOffset.T0)
                {
                    // _showMessage becomes true only after the awaited dialog call finishes.
                    if (!_showMessage)
                    {
                        ShowChangeMessage();
                    }
                }

                // Assigning false leaves both fields false, so scan is turned back on. For
                // example, ScanProgramVisible = false ends with scan still selected and H0 still
                // applied.
                CheckProgramVisible(nameof(ScanProgramVisible));
            }
        }
        private bool _scanProgramVisible;

        /// <summary>
        /// ビューワの可視
        /// </summary>
        public bool ViewerVisible
        {
            get => _viewerVisible;
            set { Set(ref _viewerVisible, value); }
        }
        private bool _viewerVisible;

        /// <summary>
        /// 校正の可視
        /// </summary>
        public bool CalibrationVisible
        {
            get => _calibrationVisible;
            set { Set(ref _calibrationVisible, value); }
        }
        private bool _calibrationVisible;

        /// <summary>
        /// ビジョン画面表示切替
        /// </summary>
        public bool ShowVision
        {
            get => _showVision;
            set
            {
                // Every assignment raises the derived flag and sizes and writes LastShowVision to
                // the RegCommon container, even when the value did not change.
                Set(ref _showVision, value);
                RaisePropertyChanged(nameof(ShowBackVision));
                RaisePropertyChanged(nameof(VisionAreaWidth));
                RaisePropertyChanged(nameof(VisionAreaHeight));

                // レジストリに反映
                var reg = ProjectManager.GetContainer<RegCommon>();
                reg.LastShowVision = value;
                ProjectManager.SetContainer(reg, false);
            }
        }
        /// <summary>
        /// Read from the same RegCommon container that the setter writes, so the last choice
        /// carries over.
        /// </summary>
        private bool _showVision = ProjectManager.GetContainer<RegCommon>().LastShowVision;

        /// <summary>
        /// ビジョン画面非表示フラグ
        /// </summary>
        public bool ShowBackVision => !ShowVision;

        /// <summary>
        /// ビジョン表示エリアサイズ
        /// </summary>
        public double VisionAreaHeight => 239 * (ShowVision ? 1.0 : 1.72);
        /// <summary>
        /// Both sizes grow by 1.72 when vision is hidden, so 425 × 239 becomes 731 × 411.08.
        /// </summary>
        public double VisionAreaWidth => 425 * (ShowVision ? 1.0 : 1.72);

        /// <summary>
        /// 検定メニュー流用フラグ
        /// </summary>
        public bool IsKenteiMenu => IsKenteiMenu1 == true || IsKenteiMenu2 == true || IsKenteiMenu3 == true;

        /// <summary>
        /// 検定メニュー流用フラグ
        /// </summary>
        public bool IsKentei12 => IsKenteiMenu1 == true || IsKenteiMenu2 == true;

        /// <summary>
        /// 検定メニュー説明文言
        /// </summary>
        public string KenteiContent
        {
            get => _kenteiContent;
            private set { Set(ref _kenteiContent, value); }
        }
        private string _kenteiContent;


        /// <summary>
        /// 検定メニュー判定フラグ1
        /// </summary>
        public bool IsKenteiMenu1
        {
            get => _isKenteiMenu1;
            set
            {
                // b1 is read before the change, so CheckKentei runs only when the combined
                // IsKenteiMenu flips. If IsKenteiMenu2 is already true, setting this flag to true
                // changes only KenteiContent. Setting a flag to false never changes KenteiContent.
                var b1 = IsKenteiMenu;
                Set(ref _isKenteiMenu1, value);
                if (value == true)
                {
                    KenteiContent = Properties.Resources.Kentei_Kentei1;
                }
                RaisePropertyChanged(nameof(IsKenteiMenu));
                RaisePropertyChanged(nameof(IsKentei12));
                if (b1 != IsKenteiMenu)
                {
                    CheckKentei();
                }
            }
        }
        private bool _isKenteiMenu1;

        /// <summary>
        /// 検定メニュー判定フラグ2
        /// </summary>
        public bool IsKenteiMenu2
        {
            get => _isKenteiMenu2;
            set
            {
                var b1 = IsKenteiMenu;
                Set(ref _isKenteiMenu2, value);
                if (value == true)
                {
                    KenteiContent = Properties.Resources.Kentei_Kentei2;
                }
                RaisePropertyChanged(nameof(IsKenteiMenu));
                RaisePropertyChanged(nameof(IsKentei12));
                if (b1 != IsKenteiMenu)
                {
                    CheckKentei();
                }
            }
        }
        private bool _isKenteiMenu2;

        /// <summary>
        /// 検定メニュー判定フラグ3
        /// </summary>
        public bool IsKenteiMenu3
        {
            get => _isKenteiMenu3;
            set
            {
                // Same transition check as IsKenteiMenu1; this flag counts toward IsKenteiMenu but
                // not toward IsKentei12.
                var b1 = IsKenteiMenu;
                Set(ref _isKenteiMenu3, value);
                if (value == true)
                {
                    KenteiContent = Properties.Resources.Kentei_Kentei3;
                }
                RaisePropertyChanged(nameof(IsKenteiMenu));
                RaisePropertyChanged(nameof(IsKentei12));
                if (b1 != IsKenteiMenu)
                {
                    CheckKentei();
                }
            }
        }
        private bool _isKenteiMenu3;

        /// <summary>
        /// Angle settings saved when the Kentei menu turns on and written back when it turns off.
        /// </summary>
        private Second _internalSecond;
        private VerticalOffset _internalOffset;

        /// <summary>
        /// ビジョン処理中フラグ
        /// </summary>
        public bool ProgressingVision
        {
            get => _progressingVision;
            set
            {
                Set(ref _progressingVision, value);
            }
        }
        private bool _progressingVision = false;
        #endregion
        #region インスタンス処理
        protected VisibilityModel()
        { }

        private static VisibilityModel _instance;
        public static VisibilityModel Instance()
        {
            if (_instance == null)
                _instance = new VisibilityModel();
            return _instance;
        }
        #endregion

        private bool _showMessage = false;

        /// <summary>
        /// 器械選択か
        /// </summary>
        /// <param name="propertyName"></param>
        private void CheckProgramVisible(string propertyName)
        {
            // If both flags ended up false, the flag that was just assigned is forced back to
            // true, so exactly one of the two is true afterwards.
            if (!_totalStationProgramVisible && !_scanProgramVisible)
            {
                if (propertyName == nameof(TotalStationProgramVisible))
                {
                    _totalStationProgramVisible = true;
                }
                else
                {
                    _scanProgramVisible = true;
                }
            }

            RaisePropertyChanged(nameof(TotalStationProgramVisible));
            RaisePropertyChanged(nameof(ScanProgramVisible));
        }

        /// <summary>
        /// 退避した鉛直角表示
        /// </summary>
        private static VerticalOffset TempVO = AngUtil.VerticalOffset;

        private void CheckKentei()
        {
            var reg = ProjectManager.GetContainer<RegInst>();

            // On entry, saves the current minimum angle second and vertical offset, stores S1 and
            // H0 in the RegInst container, and copies them to RoundUtility and AngUtil.
            if (IsKenteiMenu)
            {
                _internalSecond = reg.MinimumAngleSecond;
                _internalOffset = reg.VerticalAngleOffset;

                reg.MinimumAngleSecond = Second.S1;
                reg.VerticalAngleOffset = VerticalOffset.H0;

                ProjectManager.SetContainer(reg, false);

                RoundUtility.AngleSecond = reg.MinimumAngleSecond;
                AngUtil.VerticalOffset = reg.VerticalAngleOffset;
            }
            else
            {
                // This branch is reached only after an entry, because all three flags start false,
                // so these fields hold the values saved on entry.
                reg.MinimumAngleSecond = _internalSecond;
                reg.VerticalAngleOffset = _internalOffset;

                ProjectManager.SetContainer(reg, false);

                RoundUtility.AngleSecond = _internalSecond;
                AngUtil.VerticalOffset = _internalOffset;
            }
        }

        private async void ShowChangeMessage()
        {
            // Runs inside async void, so the ScanProgramVisible setter returns before this call
            // finishes.
            await App.Information(Properties.Resources.Confirm, Properties.Resources.ChangeVerticalOffset, IconType.Information, true);
            _showMessage = true;
        }
    }
}
