/*
 * Prepares automatic measurement in plane survey. It shows how many points in the model's
 * AutoPointList carry each TsuikaiNumber and lets the user choose half or full automatic mode.
 * Once the user confirms, it sets AutoMeasureMode on the PlaneSurveyInstPointModel singleton and
 * closes with result true. Init resets the mode to None each time a non-empty list is shown. Full
 * auto with a connected instrument also checks the target, switches to prism and saves the
 * AutoLockOff setting into RegCorr.
 */
using System;
using System.Threading.Tasks;
using Melvovex.TotalStation.Calc;
using Melvovex.Shared.Log;
using ProjectSally.View;
using ProjectSally.Controls;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Ssi;
using ProjectSally.Properties;
using ProjectSally.Communication.IPC;
using System.Collections.Generic;
using Melvovex.Shared.Calculation.Matrix;
using System.Linq;
using Melvovex.Calc;
using Melvovex.Shared.Extension;
using ProjectSally.Draw;
using System.Windows.Threading;
using ProjectSally.Model.KjMsg;
using Brimeto.Ssi.Core.Portable.Logging;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace ProjectSally.ViewModel
{
    public class PlaneSurveyAutoViewModel : BasePopupViewModel
    {
        #region プロパティ

        /// <summary> 自動測定を行う時の処理です。 </summary>
        public SyncCommand DoAutoCommand { get; private set; }

        #region 表示系

        /// <summary>
        /// "0点" stays shown when Init returns early on a null or empty list.
        /// </summary>
        private string _point1L = "0点";
        public string Point1L
        {
            get { return _point1L; }
            set { Set(ref _point1L, value); }
        }

        private string _point2L = "0点";
        public string Point2L
        {
            get { return _point2L; }
            set { Set(ref _point2L, value); }
        }

        private string _point2r = "0点";
        public string Point2r
        {
            get { return _point2r; }
            set { Set(ref _point2r, value); }
        }

        private string _point3r = "0点";
        public string Point3r
        {
            get { return _point3r; }
            set { Set(ref _point3r, value); }
        }

        private string _point3L = "0点";
        public string Point3L
        {
            get { return _point3L; }
            set { Set(ref _point3L, value); }
        }

        private string _pointTotal = "0点";
        public string PointTotal
        {
            get { return _pointTotal; }
            set { Set(ref _pointTotal, value); }
        }

        /// <summary>
        /// Both flags raise TsuikaiAutoMessage, but IsHalf alone picks the message and the mode in
        /// DoAuto; IsAll is not read elsewhere here.
        /// </summary>
        private bool _isHalf = true;
        public bool IsHalf
        {
            get { return _isHalf; }
            set 
            { 
                Set(ref _isHalf, value);
                RaisePropertyChanged("TsuikaiAutoMessage");
            }
        }
        private bool _isAll = false;
        public bool IsAll
        {
            get { return _isAll; }
            set 
            {
                Set(ref _isAll, value);
                RaisePropertyChanged("TsuikaiAutoMessage");
            }
        }

        public string TsuikaiAutoMessage
        {
            // Shows the half message while IsHalf is true and the full message otherwise.
            get { return IsHalf ? Resources.TsuikaiAutoHaifMessage : Resources.TsuikaiAutoAllMessage; }
        }

        private bool _endCheck = false;
        public bool EndCheck
        {
            get { return _endCheck; }
            set { Set(ref _endCheck, value); }
        }
        #endregion

        #endregion プロパティ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlaneSurveyAutoViewModel() :
            base(PopupType.PlaneSurveyAuto)
        {
            DoAutoCommand = new SyncCommand(DoAuto);
            // OK is hidden; measurement starts through DoAutoCommand.
            UseOk = false;
        }

        /// <summary> 画面を表示する時呼び出されます。M VVM </summary>
        public override void OnShown()
        {
            Init();
            base.OnShown();
        }

        /// <summary>
        /// OKボタンを押した時に呼び出されます。
        /// </summary>
        public override bool OnAccept()
        {
            // OK and Cancel both give result false; only Confirm sets true.
            BasePopupViewModel.Popup.SetPopupResult(false);
            return base.OnAccept();
        }

        /// <summary>
        /// キャンセルボタンを押した時に呼び出されます。
        /// </summary>
        public override bool OnClose()
        {
            BasePopupViewModel.Popup.SetPopupResult(false);
            return base.OnClose();
        }

        #region Private Method

        /// <summary>
        /// 初期化
        /// </summary>
        private void Init()
        {
            PlaneSurveyInstPointModel model = PlaneSurveyInstPointModel.Instance();

            List<PlaneSurveyPointInfoBaseModel> list = model.AutoPointList;

            // A null or empty list returns before the counts, EndCheck and the mode reset, so
            // earlier values remain.
            if (list == null)
                return;

            if (list.Count == 0)
                return;

            // TsuikaiNumber 1 to 5 map to the five labels in this order. Three points numbered 1
            // and two numbered 4 give Point1L "3点", Point3r "2点" and PointTotal "5点".
            Point1L = SetPointNum(list.Count(x => x.TsuikaiNumber == 1)); // Count()は、条件を指定することが可能.
            Point2L = SetPointNum(list.Count(x => x.TsuikaiNumber == 2));
            Point2r = SetPointNum(list.Count(x => x.TsuikaiNumber == 3));
            Point3r = SetPointNum(list.Count(x => x.TsuikaiNumber == 4));
            Point3L = SetPointNum(list.Count(x => x.TsuikaiNumber == 5));
            PointTotal = SetPointNum(list.Count());

            // The check box starts from the stored AutoLockOff value.
            EndCheck = ProjectManager.GetContainer<RegCorr>().AutoLockOff;
            
            // 初期化防止のために処理を追加
            model.AutoMeasureMode = AutoMeasureMode.None;
        }

        private string SetPointNum(int count)
        {
            // For example, 3 becomes "3点".
            return string.Format("{0}点", count.ToString());
        }

        private async void DoAuto()
        {
            PlaneSurveyInstPointModel model = PlaneSurveyInstPointModel.Instance();
            // async void: the outcome is shown only through model.AutoMeasureMode and the popup
            // closing.
            if (IsHalf)
            {
                // ハーフ
                if (await Confirm())
                    model.AutoMeasureMode = AutoMeasureMode.Half;
            }
            else
            {
                // 全自動
                // TS接続してれば、反射フィルム咥えているかの確認が必要
                if (!ConnectionManager.IsConnected)
                {
                    // With no instrument connected, full auto skips the target check and the
                    // registry write.
                    if (await Confirm())
                        model.AutoMeasureMode = AutoMeasureMode.All;
                }
                else
                {
                    // ダイレクト反射フィルム設定時は、追加開始時の自動測定時に警告メッセージを表示
                    if (TargetsManager.IsDirectReflex)
                    {
                        // If the user declines, the method returns with the mode unchanged and the
                        // popup still open.
                        if (await App.Confirm(Properties.Resources.Confirm, Properties.Resources.AlertTsuikaiAutoPrism) == false)
                        {
                            return;
                        }
                    }
                    // Switches to prism before the final confirmation, so the switch stays in
                    // effect even if the user declines.
                    TargetsManager.SetPrismTarget(WorkingMode.Prism);

                    // 追加各ポイントで作業終了後の自動タイタン電源OFF操作をレジストリに保存
                    RegCorr reg = ProjectManager.GetContainer<RegCorr>();
                    // EndCheck is saved only on this connected full-auto path.
                    reg.AutoLockOff = EndCheck;
                    ProjectManager.SetContainer<RegCorr>(reg, false);

                    // The mode is set only after Confirm has already hidden the popup.
                    if (await Confirm())
                        model.AutoMeasureMode = AutoMeasureMode.All;
                }
            }
        }

        /// <summary>
        /// OKボタンが押された時の確認処理
        /// </summary>
        /// <returns></returns>
        private async Task<bool> Confirm()
        {
            // 警告表示
            if (await App.Confirm(Properties.Resources.Confirm, Properties.Resources.AlertTsuikaiAutoMeasure))
            {
                // Closes with result true before returning, so the caller's mode assignment
                // happens after the popup is hidden.
                BasePopupViewModel.Popup.SetPopupResult(true);
                BasePopupViewModel.Popup.Hide();
                return true;
            }
            return false;
        }

        #endregion
    }
}
