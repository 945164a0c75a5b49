/*
 * Edits three stored scan settings in a popup. Fields load from the RegScan container at
 * construction and again in OnShown. OnAccept sets a true result, writes the fields back and saves
 * them, while OnClose only sets a false result. Overlap is stored in steps of 10 but exposed as a
 * zero-based index.
 */
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// ポップアップパノラマ設定のViewModel
    /// </summary>
    public class PointSurveyPanoramaSettingViewModel : BasePopupViewModel
    {
        #region Properties

        /// <summary>
        /// 初期サムネイル確認するか
        /// </summary>
        public bool IsCheckThumbnail
        {
            get
            {
                return _isCheckThumbnail;
            }

            set
            {
                Set(ref _isCheckThumbnail, value);
            }
        }

        private bool _isCheckThumbnail = ProjectManager.GetContainer<RegScan>().IsCheckThumbnail;

        /// <summary>
        /// 次回以降の露出スライド有効/無効
        /// </summary>
        public bool FixExposure
        {
            get
            {
                return _fixExposure;
            }

            set
            {
                Set(ref _fixExposure, value);
            }
        }

        private bool _fixExposure = ProjectManager.GetContainer<RegScan>().FixExposure;

        /// <summary>
        /// オーバーラップ
        /// </summary>
        public int OverlapIndex
        {
            get
            {
                return _overlapIndex;
            }

            set
            {
                Set(ref _overlapIndex, value);
            }
        }

        /// <summary>
        /// Maps the stored overlap to an index by dividing by 10 and subtracting 1, so 30 gives 2.
        /// Integer division drops the remainder, so 35 also gives 2.
        /// </summary>
        private int _overlapIndex = ProjectManager.GetContainer<RegScan>().Overlap / 10 - 1;

        #endregion Properties

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PointSurveyPanoramaSettingViewModel() : base(PopupType.PointSurveyPanoramaSetting)
        {
        }

        /// <summary>
        /// OK押下
        /// </summary>
        /// <returns></returns>
        public override bool OnAccept()
        {
            BaseViewModel.Popup.SetPopupResult(true); //OKだよ

            RegScan item = ProjectManager.GetContainer<RegScan>();
            item.IsCheckThumbnail = IsCheckThumbnail;   // サムネイル確認するか
            // Inverse of the load mapping: index 2 gives (2 + 1) * 10 = 30.
            item.Overlap = (OverlapIndex + 1) * 10;     // オーバーラップ
            item.FixExposure = FixExposure;             // 次回以降の露出スライド有効/無効
            ProjectManager.SetContainer(item, false);

            return base.OnAccept();
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        /// <returns></returns>
        public override bool OnClose()
        {
            BaseViewModel.Popup.SetPopupResult(false); //キャンセルだよ
            return base.OnClose();
        }

        /// <summary>
        /// 表示時に設定
        /// </summary>
        public override void OnShown()
        {
            //入力欄の設定
            IsCheckThumbnail = ProjectManager.GetContainer<RegScan>().IsCheckThumbnail;
            FixExposure = ProjectManager.GetContainer<RegScan>().FixExposure;
            OverlapIndex = ProjectManager.GetContainer<RegScan>().Overlap / 10 - 1;
        }
    }
}
