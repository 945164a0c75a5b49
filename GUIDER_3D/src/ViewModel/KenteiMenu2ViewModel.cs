/*
 * Extends the Kentei angle screen with three buttons that turn the servo to preset vertical
 * angles. Each button picks its target from the image-flip state and adds the angle offset from
 * MeasureData.GetKenteiOffset. The middle button's label follows the same flip state through Flip
 * sensor events and on each show.
 */
using ProjectSally.Model;
using System.ComponentModel;

namespace ProjectSally.ViewModel
{
    public class KenteiMenu2ViewModel : KenteiMenuBaseViewModel
    {
        #region private変数

        /// <summary>
        /// The leading space makes " 90°" the same length, four characters, as the "270°" shown
        /// when flipped.
        /// </summary>
        private string _v90Str = " 90°";

        #endregion private変数

        #region public変数

        public string V90Str
        {
            get { return _v90Str; }
            set { Set(ref _v90Str, value, nameof(V90Str)); }
        }
        public SyncCommand VM30Command { get; }
        public SyncCommand V90Command { get; }
        public SyncCommand VP30Command { get; }

        #endregion public変数

        #region コンストラクタ

        public KenteiMenu2ViewModel()
        {
            // コマンド
            VM30Command = new SyncCommand(VM30);
            V90Command = new SyncCommand(V90);
            VP30Command = new SyncCommand(VP30);

            // センサーイベント
            SubscribeSensorEvent(Ssi.SensorEventType.Flip);
        }

        #endregion コンストラクタ

        /// <summary>
        /// Called for Flip sensor events and from OnShown; true selects the "270°" label.
        /// </summary>
        protected override void FacadeFlip(bool e)
        {
            if (e)
            {
                V90Str = "270°";
            }
            else
            {
                V90Str = " 90°";
            }
        }

        public override void OnShown()
        {
            base.OnShown();
            // Sets the label from the current flip state on show, instead of waiting for the next
            // Flip event.
            FacadeFlip(Ssi.VisionManager.Container.IsImageFlipped);
        }

        #region eventハンドラ

        /// <summary>
        /// VM30クリック時の処理
        /// </summary>
        private void VM30()
        {
            // 器差補正
            MeasureData.GetKenteiOffset(out double pitchOffset, out double angleOffset);
            // Each flipped target is the unflipped one plus 180°: 300 and 120 here, 270 and 90 in
            // V90, 240 and 60 in VP30. For example, with angleOffset 0.001 and no flip, the target
            // is 2.0944 + 0.001 = 2.0954 rad.
            if (Ssi.VisionManager.Container.IsImageFlipped)
            {
                // 正プレートの場合
                Ssi.ServoManager.TurnToVertical(300d.ToRadians() + angleOffset);
            }
            else
            {
                // 120° plus the offset, converted to radians before the offset is added.
                Ssi.ServoManager.TurnToVertical(120d.ToRadians() + angleOffset);
            }
        }

        /// <summary>
        /// V90ボタンの処理
        /// </summary>
        private void V90()
        {
            // 器差補正
            MeasureData.GetKenteiOffset(out double pitchOffset, out double angleOffset);
            if (Ssi.VisionManager.Container.IsImageFlipped)
            {
                // 正プレートの場合
                Ssi.ServoManager.TurnToVertical(270d.ToRadians() + angleOffset);
            }
            else
            {
                // 90° plus the offset when the image is not flipped.
                Ssi.ServoManager.TurnToVertical(90d.ToRadians() + angleOffset);
            }
        }

        /// <summary>
        /// VP30ボタンの処理
        /// </summary>
        private void VP30()
        {
            // 器差補正
            MeasureData.GetKenteiOffset(out double pitchOffset, out double angleOffset);
            if (Ssi.VisionManager.Container.IsImageFlipped)
            {
                // 正プレートの場合
                Ssi.ServoManager.TurnToVertical(240d.ToRadians() + angleOffset);
            }
            else
            {
                // 60° plus the offset when the image is not flipped.
                Ssi.ServoManager.TurnToVertical(60d.ToRadians() + angleOffset);
            }
        }

        #endregion eventハンドラ
    }
}
