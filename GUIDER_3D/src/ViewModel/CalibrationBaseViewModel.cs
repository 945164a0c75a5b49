/*
 * Base for the calibration screens. It wires the Start and End buttons to the abstract Start and
 * End, subscribes each screen to connection-state sensor events, and exposes the model returned by
 * CalibrationModel.Instance(). It also gives subclasses two helpers. NormalizeScope turns the
 * scope to a 90° vertical angle, changing face first when the video image is flipped.
 * CheckCompensator lets a calibration start only when the instrument is leveled.
 */
using System.Threading.Tasks;
using Melvovex.Calc;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Ssi;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 各調整ページ共通VM
    /// ボタンクリック時処理は全ページで共通のため
    /// </summary>
    public abstract class CalibrationBaseViewModel : BaseViewModel
    {
        public SyncCommand EndCommand { get; }
        public SyncCommand StartCommand { get; }

        /// <summary>
        /// Screens use this model's MainView to switch between the menu and the calibration
        /// screens.
        /// </summary>
        protected CalibrationModel _model = CalibrationModel.Instance();

        public CalibrationBaseViewModel()
        {
            EndCommand = new SyncCommand(End);
            StartCommand = new SyncCommand(Start);
            SubscribeSensorEvent(SensorEventType.ConnectionState);
        }

        /// <summary>
        /// 終了ボタンクリック
        /// </summary>
        public abstract void End();

        /// <summary>
        /// 開始ボタンクリック
        /// </summary>
        public abstract void Start();

        /// <summary>
        /// メニューから各調整フェーズ移行時コール
        /// </summary>
        public virtual void OnShown()
        {            
        }

        /// <summary>
        /// 各調整フェーズからメニュー移行時コール
        /// </summary>
        public virtual void OnHide()
        {
        }


        /// <summary>
        /// 映像が反転している場合は対面し
        /// 鉛直角を90度に向ける
        /// </summary>
        protected void NormalizeScope()
        {
            // Without a vision container nothing moves, including the vertical turn.
            if (VisionManager.Container == null) return;
            if (VisionManager.Container.IsImageFlipped)
            {
                // 反転しているので対面する
                ServoManager.ChangeFace();
            }
            // 90 degrees is converted to radians, about 1.5708, for TurnToVertical.
            double verticalAngle = AngUtil.DegToRad(90);
            ServoManager.TurnToVertical(verticalAngle);
        }

        /// <summary>
        /// 整準されていない場合
        /// 調整できないのでエラーを表示し傾斜画面を出す
        /// </summary>
        /// <returns></returns>
        public async Task<bool> CheckCompensator()
        {
            // A disabled compensator returns false without showing any message.
            if (!TiltManager.IsEnabledCompensator) return false;
            if (TiltManager.CurrentTiltState != Brimeto.Ssi.Interfaces.Tilt.TiltState.InCompensatorRange)
            {
                await App.Error(
                    Resources.Error,
                    Resources.NotLeveled,
                    IconType.Error,
                    true);
                // The tilt popup is opened without awaiting it, so false is returned right away.
                Popup.Show(PopupType.Tilt);
                return false;
            }
            return true;
        }
    }
}
