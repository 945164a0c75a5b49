/*
 * Edits the odan survey model's single "continue traverse" flag: OnShown loads it with
 * GetTrkContinue, OK writes it back with SetTrkContinue and closes with result true, and Cancel
 * closes with false and leaves the model unchanged.
 */
using ProjectSally.View;
using ProjectSally.Model;
using static ProjectSally.Model.OdanSurvey;
using ProjectSally.Ssi;
using ProjectSally.Properties;
using ProjectSally.DatabaseExtensions;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 小段成果「トラバース設定」ポップアップViewModel
    /// </summary>
    internal class OdanSurveyTrkSetViewModel : OdanSurveyPopupViewModel
    {
        #region public properties

        private bool _trkContinue;
        public bool TrkContinue
        {
            get { return _trkContinue; }
            set { Set(ref _trkContinue, value, "TrkContinue"); }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OdanSurveyTrkSetViewModel() :
            base(PopupType.OdanSurveyTrkSet)
        {
        }

        /// <summary>
        /// 画面を表示する時呼び出されます。M VVM
        /// </summary>
        public override void OnShown()
        {
            // The check box starts from the model's current value each time the popup opens.
            TrkContinue = _model.GetTrkContinue();
            base.OnShown();
        }

        /// <summary>
        /// OKボタンを押した時に呼び出されます。
        /// </summary>
        public override bool OnAccept()
        {
            // The model changes only here, so toggling the check box and then cancelling has no
            // effect.
            _model.SetTrkContinue(TrkContinue);
            BasePopupViewModel.Popup.SetPopupResult(true);
            BasePopupViewModel.Popup.Hide();

            return base.OnAccept();
        }

        /// <summary>
        /// キャンセルボタンを押した時に呼び出されます。
        /// </summary>
        public override bool OnClose()
        {
            // A result of false tells the caller nothing was changed.
            BasePopupViewModel.Popup.SetPopupResult(false);
            BasePopupViewModel.Popup.Hide();

            return base.OnClose();
        }
    }
}
