/*
 * Autolock calibration screen. On showing, it normalizes the scope and sets the prism target for
 * scanning mode. Start requires the compensator check to pass, then waits on the calibration popup
 * and returns to the menu only when the popup reports true.
 */
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Ssi;
using ProjectSally.View;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace ProjectSally.ViewModel
{
    public class AutoLockAdjustViewModel : CalibrationBaseViewModel
    {
        public override void End()
        {
            _model.MainView.ChangeView(CalibrationViewType.Menu);
        }

        public override void OnShown()
        {
            NormalizeScope();
            TargetsManager.SetPrismTarget(WorkingMode.Scanning);
        }

        public override async void Start()
        {
            bool ret = await CheckCompensator();
            // When the instrument is not leveled, CheckCompensator has already shown the error and
            // the tilt popup, so nothing more happens here.
            if (!ret) return;
            ret = await Popup.ShowAsync<bool>(PopupType.CalibrationWait);
            if (ret)
            {
                // 処理正常完了 画面戻る
                _model.MainView.ChangeView(CalibrationViewType.Menu);
            }
        }
    }
}
