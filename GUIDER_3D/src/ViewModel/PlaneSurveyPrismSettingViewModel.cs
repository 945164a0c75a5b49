/*
 * Edits the prism settings held in the RegTsuikai container. On showing, Init copies the
 * container's check flag and its five integer prism values into bindable properties, and on OK,
 * Save copies them back and stores the container with SetContainer. Both OK and close switch to
 * the PlaneSurveySetting popup and pass on the bool received in Attribute, so closing without OK
 * drops the edits.
 */
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 斉一観測設定画面cs
    /// </summary>
    public class PlaneSurveyPrismSettingViewModel : BasePopupViewModel
    {
        /// <summary>
        /// メンバー変数
        /// </summary>
        private bool _isPrismCheck;
        /// <summary>
        /// The prism values are copied to and from the RegTsuikai fields of the same names; this
        /// view model does not check their range.
        /// </summary>
        private int _backSightPrism;
        private int _multilateralPointPrism;
        private int _boundaryPointPrism;
        private int _protrudingPointPrism;
        private int _situationPointPrism;

        /// <summary>
        /// IsPrismCheckプロパティ
        /// </summary>
        public bool IsPrismCheck
        {
            get { return _isPrismCheck; }
            set { Set(ref _isPrismCheck, value); }
        }
        /// <summary>
        /// BackSightPrismプロパティ
        /// </summary>
        public int BackSightPrism
        {
            get { return _backSightPrism; }
            set { Set(ref _backSightPrism, value); }
        }
        /// <summary>
        /// MultilateralPointPrismプロパティ
        /// </summary>
        public int MultilateralPointPrism
        {
            get { return _multilateralPointPrism; }
            set { Set(ref _multilateralPointPrism, value); }
        }
        /// <summary>
        /// BoundaryPointPrismプロパティ
        /// </summary>
        public int BoundaryPointPrism
        {
            get { return _boundaryPointPrism; }
            set { Set(ref _boundaryPointPrism, value); }
        }
        /// <summary>
        /// ProtrudingPointPrismプロパティ
        /// </summary>
        public int ProtrudingPointPrism
        {
            get { return _protrudingPointPrism; }
            set { Set(ref _protrudingPointPrism, value); }
        }
        /// <summary>
        /// SituationPointPrismプロパティ
        /// </summary>
        public int SituationPointPrism
        {
            get { return _situationPointPrism; }
            set { Set(ref _situationPointPrism, value); }
        }

        /// <summary>
        /// ポップアップから遷移したかどうかbool値
        /// </summary>
        private bool _isPopUp = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlaneSurveyPrismSettingViewModel() : base(PopupType.PlaneSurveyPrismSetting)
        {
        }

        /// <summary>
        /// 画面が表示されたときの処理
        /// </summary>
        public override void OnShown()
        {
            // Init reloads from the container on every showing, so values left over from an
            // unsaved earlier visit are replaced.
            Init();
            // Reset first, so a missing or non-bool Attribute gives false rather than the previous
            // value.
            _isPopUp = false;
            if (Attribute is bool value)
            {
                _isPopUp = value;
            }

            base.OnShown();
        }

        /// <summary>
        /// OKボタン、Enterキーが押下された場合の処理
        /// </summary>
        /// <returns>true : Popupを閉じる false : Popupを閉じない</returns>
        public override bool OnAccept()
        {
            // Save runs before the switch to PlaneSurveySetting, and _isPopUp is passed on
            // unchanged. Returning false means the base accept path does not close this popup.
            Save();
            PopupMaster.Change(PopupType.PlaneSurveySetting, _isPopUp);
            return false;
        }
        /// <summary>
        /// 画面が閉じられたときの処理
        /// </summary>
        /// <returns>true : Popupを閉じる false : Popupを閉じない</returns>
        public override bool OnClose()
        {
            // 斉一観測設定へ戻る
            PopupMaster.Change(PopupType.PlaneSurveySetting, _isPopUp);
            // Same switch as in OnAccept but without Save, so any edits made here are discarded.
            return false;
        }
        /// <summary>
        /// 値の初期化を行います。
        /// </summary>
        private void Init()
        {
            // The container is fetched on every call, and each property assignment goes through
            // Set and raises its own change notice.
            var regContainer = ProjectManager.GetContainer<RegTsuikai>();
            IsPrismCheck = regContainer.IsPrismCheck;
            BackSightPrism = regContainer.BackSightPrism;
            MultilateralPointPrism = regContainer.MultilateralPointPrism;
            BoundaryPointPrism = regContainer.BoundaryPointPrism;
            ProtrudingPointPrism = regContainer.ProtrudingPointPrism;
            SituationPointPrism = regContainer.SituationPointPrism;
        }
        /// <summary>
        /// containerに値を入れて、DBに保存を行います。
        /// </summary>
        private void Save()
        {
            // Overwrites all six fields from the current property values and hands the container
            // back through SetContainer; any fields not listed here keep their stored values.
            var regContainer = ProjectManager.GetContainer<RegTsuikai>();
            regContainer.IsPrismCheck = IsPrismCheck;
            regContainer.BackSightPrism = BackSightPrism;
            regContainer.MultilateralPointPrism = MultilateralPointPrism;
            regContainer.BoundaryPointPrism = BoundaryPointPrism;
            regContainer.ProtrudingPointPrism = ProtrudingPointPrism;
            regContainer.SituationPointPrism = SituationPointPrism;
            ProjectManager.SetContainer<RegTsuikai>(regContainer);
        }
    }
}
