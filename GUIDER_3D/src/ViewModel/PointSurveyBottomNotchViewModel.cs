/*
 * Offers a two-way choice that sets ScanParameterModel's IsBottomNotch flag, false for true height
 * and true for bottom notch, and then hides the popup.
 */
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    public class PointSurveyBottomNotchViewModel : BasePopupViewModel
    {
        /// <summary>
        /// 真高を選択した場合の処理
        /// </summary>
        public SyncCommand SelectTrueHeightCommand { get; }

        /// <summary>
        /// 底切を選択した場合の処理
        /// </summary>
        public SyncCommand SelectBottomNotchCommand { get; }

        public PointSurveyBottomNotchViewModel() : base(PopupType.PointSurveyBottomNotch)
        {
            // UseOk is set false; the choice is made only through the two commands, each of which
            // writes the flag before hiding the popup.
            UseOk = false;
            SelectTrueHeightCommand = new SyncCommand(SelectTrueHeight);
            SelectBottomNotchCommand = new SyncCommand(SelectBottomNotch);
        }

        private void SelectTrueHeight()
        {
            ScanParameterModel.Instance().IsBottomNotch = false;
            Popup.Hide();
        }

        private void SelectBottomNotch()
        {
            ScanParameterModel.Instance().IsBottomNotch = true;
            Popup.Hide();
        }
    }
}
