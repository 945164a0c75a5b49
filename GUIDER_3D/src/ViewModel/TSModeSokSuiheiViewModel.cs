/*
 * Guides the telescope onto a stakeout direction. SetupData turns the stakeout info into a target
 * horizontal angle and, when Mod3 is set, a target vertical angle derived from a height
 * difference. After SetupData, OnShown subscribes to idle-angle events, so _Ha is ready before the
 * first UpdateAngle. On each event, GetZanHA compares the current horizontal angle with the target
 * and returns the signed remaining angle and a direction index, which pick the displayed angle and
 * the arrow image. Button 3 drives the servo to the target, Measure and Record jump to the next
 * stakeout screen, and OnEnd unsubscribes.
 */
using System;
using Brimeto.Ssi;
using Melvovex.Calc;
using Melvovex.Database.Query;
using Melvovex.TotalStation.Calc;
using Melvovex.Surveying.SiteCalibration;
using Melvovex.Database;
using ProjectSally.View;
using ProjectSally.Properties;
using ProjectSally.Model;
using ProjectSally.Ssi;
using ProjectSally.DatabaseExtensions;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// プログラム ｜ 測設モード | 水平＋高低差
    /// </summary>
    public class TSModeSokSuiheiViewModel : BaseTSModeProgramViewModel
    {
        #region プロパティ

        public string HaVal
        {
            get { return _haVal; }
            set { Set(ref _haVal, value); }
        }

        public string HdVal
        {
            get { return _hdVal; }
            set { Set(ref _hdVal, value); }
        }

        public System.Drawing.Bitmap ArrowImage
        {
            get { return _arrowImage; }
            set { Set(ref _arrowImage, value); }
        }

        string _haVal;
        string _hdVal;
        System.Drawing.Bitmap _arrowImage;

        // TSモードのパラメーター放置場所クラス
        public TSModeDataModel Model => TSModeDataModel.Instance();

        /// <summary>
        /// These hold the target vertical angle, height difference, horizontal angle and horizontal
        /// distance. SetupData fills them, and OnButton3 reads _Ha and _Va.
        /// </summary>
        double _Va = 0;
        double _Vd = 0;
        double _Ha = 0;
        double _Hd = 0;

        /// <summary>
        /// GetZanHA returns 0 when on target, 1 to turn left and 2 to turn right. SetupData sets it
        /// to -1, which the arrow switch ignores until the next update.
        /// </summary>
        int _nIdxHa;

        #endregion

        public TSModeSokSuiheiViewModel()
        {
            // ファンクションキー名称指定
            SetButtonText(0, Resources.End);
            SetButtonText(3, Resources.Turn);            
        }

        public override void OnShown()
        {
            // タイトル
            ChangeTitle(Resources.Stakeout);

            // トラッキング経由の測設情報ならトラッキングの続行フラグ真で計測画面へ(測定値は初期計算して取得、画面設定はしていない）
            if (ProjectManager.GetContainer<RegStakeout>().ChangeTracking)
            {
                // This only fires when the stakeout register's ChangeTracking flag is set, and it
                // is sent before SetupData runs.
                Request<InstrumentStatusViewModel>(RequestType.TrkMeasure, null);
            }

            var sokInfo = Model.GetSokuInfo();
            if (sokInfo.Mod3)
            {
                SetButtonText(2, Resources.TargetHeight);
            }
            SetupData();
            // This restarts the shared measure counter for this screen.
            Model.MeasureCount = 0;

            SubscribeSensorEvent(SensorEventType.IdleAngles);
        }

        public override void OnEnd()
        {
            UnsubscribeSensorEvent();
        }

        public override async void OnButton0()
        {
            await DirectJump(typeof(TSModeSokInputViewModel));
        }

        public override void OnButton1()
        {
        }

        public override async void OnButton2()
        {
            var sokInfo = Model.GetSokuInfo();
            if (sokInfo.Mod3)
            {
                // 高低差なし
                Model.JknInputHasNo = false;
                // The target-height popup is offered only in Mod3. When it returns true, SetupData
                // recomputes the targets, including the value from GetCommonFs.
                var ret = await Popup.ShowAsync<bool>(PopupType.JknCoord);
                if (ret)
                {
                    SetupData();
                }
            }
        }

        public override void OnButton3()
        {
            var sokInfo = Model.GetSokuInfo();
            if (sokInfo.Mod3)
            {
                // In Mod3 both target angles must be valid numbers. Otherwise only the horizontal
                // angle is driven, and the current vertical angle is kept.
                if (!double.IsNaN(_Ha) && !double.IsNaN(_Va))
                    ServoManager.TurnToAngles(_Ha, _Va);
            }
            else
            {
                if (!double.IsNaN(_Ha))
                    ServoManager.TurnToAngles(_Ha, MeasureData.VA);
            }
        }

        public override async void OnMeasure()
        {
            await DirectJump(typeof(TSModeSokKousaViewModel));
        }

        public override async void OnRecord()
        {
            await DirectJump(typeof(TSModeSokKousaViewModel));
        }

        protected override void FacadeIdleAngles(HaVaAngles e)
        {
            UpdateAngle();
        }

        /// <summary>
        /// 向きの計算などを行う
        /// </summary>
        private void SetupData()
        {
            var sokInfo = Model.GetSokuInfo();
            // The stored angle A is converted from DMS to radians and rounded. The distance E is
            // rounded separately.
            _Ha = RoundUtility.Angle(AngUtil.DmsToRad(sokInfo.A));
            _Hd = RoundUtility.Distance(sokInfo.E);

            if (sokInfo.Mod3)
            {
                // 高低差あり
                Xyz instCoord;
                double instHi;
                this.Model.GetInstInfo(out instCoord, out instHi);

                // Vd is the target height plus the common value minus instHi. For example, H 12.0,
                // Fs 1.5 and instHi 10.0 give Vd 3.5.
                _Vd = sokInfo.H + this.Model.GetCommonFs() - instHi;
                // Level is 90°, so a point above gives a smaller angle and a point below a larger
                // one. With Hd 10, Vd 3.5 gives 90° - 19.29° = 70.71°, and Vd -3.5 gives 109.29°.
                if (_Vd < 0)
                {
                    _Va = AngUtil.DegToRad(90) + Math.Atan2(Math.Abs(_Vd), _Hd);
                }
                else
                {
                    _Va = AngUtil.DegToRad(90) - Math.Atan2(_Vd, _Hd);
                }
            }
            else
            {
                // 高低差なし
                _Va = MeasureData.VA;
                _Vd = 0;
            }

            HdVal = string.Format("{0:F3}", _Hd);
            // This marks the direction as unknown until the first angle event.
            _nIdxHa = -1;
        }

        // 表示更新
        private void UpdateAngle()
        {
            var ha = MeasureData.HA;

            double zanHA, dblSA;
            GetZanHA(this._Ha, ha, out zanHA, out dblSA, out _nIdxHa);
            // This stores the remaining angle and the turn angle in the shared model, with every
            // other field set to 0.
            Model.SetSokuData(zanHA, 0, 0, 0, dblSA, 0, 0);
            // The sign is dropped only for display. The arrow carries the direction.
            zanHA = System.Math.Abs(zanHA);
            var angleHA = RoundUtility.Angle(zanHA);

            // An exact zero-second difference shows a fixed zero text instead of a converted
            // value.
            if (_nIdxHa == 0) this.HaVal = "0-00-00";
            else this.HaVal = AngUtil.RadToDmsHyphen(zanHA);

            //IDX0 = 誤差無し
            //IDX1 = 左に回す
            //IDX2 = 右に回す
            switch (_nIdxHa)
            {
                case 0:
                    ArrowImage = Properties.Resources.arrow_ok;
                    break;
                case 1:
                    ArrowImage = Properties.Resources.arrow_left;
                    break;
                case 2:
                    ArrowImage = Properties.Resources.arrow_right;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        ///     測設計算して、残角のデータとインクリメントの可否のデータを入手する。
        /// </summary>
        /// <param name="targetHA"> </param>
        /// <param name="currentHA"> </param>
        /// <param name="zanHA"> </param>
        /// <param name="dblSA"> </param>
        /// <param name="dirIndex"> </param>
        protected void GetZanHA(double targetHA, double currentHA, out double zanHA, out double dblSA, out int dirIndex)
        {
            zanHA = 0;
            dblSA = 0;
            dirIndex = 0;

            // After AngUtil.Normalize, both angles are moved into the range -180..180 degrees. For
            // example, a target of 350° becomes -10°, so the difference is taken between signed
            // values.
            var dblTargetHA = AngUtil.RadToDeg(AngUtil.Normalize(targetHA));
            var dblCurHA = AngUtil.RadToDeg(AngUtil.Normalize(currentHA));

            // 境界は180度
            if (dblTargetHA > 180) dblTargetHA -= 360;
            if (dblCurHA > 180) dblCurHA -= 360;

            // 回し量
            var diffHA = dblTargetHA - dblCurHA;

            // If the difference is zero in seconds, index 0 is returned and the point counts as on
            // target.
            if (AngUtil.DegToSec(diffHA) == 0)
            {
                dirIndex = 0;
                zanHA = AngUtil.DegToRad(diffHA);//測定角
                dblSA = -zanHA;//回し角
            }
            else
            {
                // ViewFromPrism swaps the meaning of the sign. A positive difference means left
                // here and right in the other branch.
                if (ProjectManager.GetContainer<RegStakeout>().ViewFromPrism)
                {
                    //点が前視から後視の場合
                    //目標がプラス
                    if (diffHA > 0)
                    {
                        //望遠鏡を左に回す
                        dirIndex = 1;

                        //差が正の180より大きくなったら望遠鏡を右に回す
                        if (diffHA > 180)
                        {
                            // This takes the shorter way round. For example, a target of 170° and
                            // a current angle of -170° give 340°, which becomes -20°, and the
                            // index flips to the other side.
                            diffHA -= 360;
                            dirIndex = 2;
                        }
                    }
                    //目標がマイナス
                    else
                    {
                        //望遠鏡を右に回す
                        dirIndex = 2;

                        //差が負の-180より小さくなったら望遠鏡を左に回す
                        if (diffHA < -180)
                        {
                            diffHA += 360;
                            dirIndex = 1;
                        }
                    }
                }
                else
                {
                    //点が後視から前視の場合
                    //目標がプラス
                    if (diffHA > 0)
                    {
                        //望遠鏡を右に回す
                        dirIndex = 2;

                        //差が正の180より大きくなったら望遠鏡を左に回す
                        if (diffHA > 180)
                        {
                            diffHA -= 360;
                            dirIndex = 1;
                        }
                    }
                    //目標がマイナス
                    else
                    {
                        //望遠鏡を左に回す
                        dirIndex = 1;

                        //差が負の-180より小さくなったら望遠鏡を右に回す
                        if (diffHA < -180)
                        {
                            diffHA += 360;
                            dirIndex = 2;
                        }
                    }
                }
                // The signed difference, in radians, becomes both the remaining angle and the turn
                // angle.
                zanHA = AngUtil.DegToRad(diffHA);//測定角
                dblSA = zanHA;//回し角
            }
        }
    }
}
