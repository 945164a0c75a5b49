/*
 * Adds a register step to the shared Kentei angle screen. CanRegist turns true only once all
 * twelve angles (HA and VA for both faces at 5 m, 10 m and infinite) have been recorded.
 * Registering hands them, with the sensor serial number, to KenteiDataSerializer.SetParameter,
 * hides this menu and reserves the KenteiMenu popup.
 */
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Ssi;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{
    public class KenteiMenu1ViewModel : KenteiMenuBaseViewModel
    {
        #region  public変数
        public SyncCommand RegistCommand { get; }

        private bool _canRegist;
        public bool CanRegist
        {
            get { return _canRegist; }
            set { Set(ref _canRegist, value, nameof(CanRegist)); }
        } 
        #endregion

        #region  コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KenteiMenu1ViewModel()
            : base()
        {
            // コマンド
            RegistCommand = new SyncCommand(Regist);
        }
        #endregion

        #region privateメソッド

        /// <summary>
        /// 登録
        /// </summary>
        private void Regist()
        {
            // Argument order is serial, then for 5 m, 10 m and infinite in turn: HA face 1, VA
            // face 1, HA face 2, VA face 2.
            KenteiDataSerializer.SetParameter(SensorManager.SerialNumber, _ha05mFace1, _va05mFace1, _ha05mFace2, _va05mFace2, _ha10mFace1, _va10mFace1, _ha10mFace2, _va10mFace2, _haInfFace1, _vaInfFace1, _haInfFace2, _vaInfFace2);
            Visibility.IsKenteiMenu1 = false;
            Popup.Reserve(PopupType.KenteiMenu);
        }
        #endregion

        public override void OnShown()
        {
            base.OnShown();
            // The base OnShown resets every angle to NaN, so registering is disabled until the
            // angles are recorded again.
            CanRegist = false;
        }

        public override void OnRecord()
        {
            base.OnRecord();
            // Recomputed after each record. For example, recording both faces at 5 m only leaves
            // the 10 m and infinite values NaN, so the result stays false.
            CanRegist =
                !double.IsNaN(_ha05mFace1) &&
                !double.IsNaN(_va05mFace1) &&
                !double.IsNaN(_ha10mFace1) &&
                !double.IsNaN(_va10mFace1) &&
                !double.IsNaN(_haInfFace1) &&
                !double.IsNaN(_vaInfFace1) &&
                !double.IsNaN(_ha05mFace2) &&
                !double.IsNaN(_va05mFace2) &&
                !double.IsNaN(_ha10mFace2) &&
                !double.IsNaN(_va10mFace2) &&
                !double.IsNaN(_haInfFace2) &&
                !double.IsNaN(_vaInfFace2);
        }
    }
}
