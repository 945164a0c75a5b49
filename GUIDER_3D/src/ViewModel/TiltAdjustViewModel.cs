/*
 * Tilt calibration screen. OnShown normalizes the scope and passes false to SetPrismTarget. Start
 * checks that the instrument is leveled, waits on the calibration popup, and returns to the menu
 * only when the popup reports true.
 */
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Ssi;
using ProjectSally.View;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace ProjectSally.ViewModel
{
    public class TiltAdjustViewModel : CalibrationBaseViewModel
    {
        public override void End()
        {
            _model.MainView.ChangeView(CalibrationViewType.Menu);
        }

        public override void OnShown()
        {
            NormalizeScope();
            TargetsManager.SetPrismTarget(false);
        }

        public override async void Start()
        {
            bool ret = await CheckCompensator();
            // When the check fails, CheckCompensator has already shown the error and the tilt
            // popup.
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
