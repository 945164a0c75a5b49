/*
 * Edits the width-related settings held in the RegOdan project container: OnShown copies HabaDsp,
 * HabaChk, HabaL and HabaR into the bound properties, and OnAccept copies them back and stores the
 * container again.
 */
using Melvovex.Database;
using ProjectSally.Common;
using ProjectSally.Estimate;
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 断面測量計算中の幅測量設定画面の ビューモデルクラスです
    /// </summary>
    internal class OdanSurveyHabaSetViewModel : OdanSurveyPopupViewModel
    {
        /// <summary>
        /// 幅自動検出 チェックボックス有効/無効
        /// </summary>
        public bool Disp
        {
            get => _disp;
            set => Set(ref _disp, value);
        }
        /// <summary>
        /// 幅自動検出 チェックボックス チェック
        /// </summary>
        public bool Check
        {
            get => _check;
            set => Set(ref _check, value);
        }
        /// <summary>
        /// 左指標差
        /// </summary>
        public double LE
        {
            get => _lE;
            set => Set(ref _lE, value);
        }
        /// <summary>
        /// 右指標差
        /// </summary>
        public double RE
        {
            get => _rE;
            set => Set(ref _rE, value);
        }
        private bool _disp;
        private bool _check;

        private double _lE;
        private double _rE;

        public OdanSurveyHabaSetViewModel() : base(PopupType.OdanSurveyHabaSet)
        {
        }

        public override void OnShown()
        {
            // Values are read from the container on every show, so edits abandoned without OK are
            // not carried into the next showing.
            var odan = ProjectManager.GetContainer<RegOdan>();


            Disp = odan.HabaDsp;
            Check = odan.HabaChk;
            LE = odan.HabaL;
            RE = odan.HabaR;
            base.OnShown();
        }

        public override bool OnAccept()
        {
            var odan = ProjectManager.GetContainer<RegOdan>();
            // All four fields are assigned before SetContainer so the stored container carries the
            // edits; the popup gets a true result but is not hidden by this method itself.
            odan.HabaDsp = Disp;
            odan.HabaChk = Check;
            odan.HabaL = LE;
            odan.HabaR = RE;
            ProjectManager.SetContainer(odan, false);

            BaseViewModel.Popup.SetPopupResult(true);
            return base.OnAccept();
        }


    }
}
