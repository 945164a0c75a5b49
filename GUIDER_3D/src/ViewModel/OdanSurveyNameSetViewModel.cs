/*
 * Edits the station pitch, middle pitch and optional station name held in the RegOdan project
 * container. OnShown copies Sta, Cal and FKname into the bound properties and ticks AddNam when a
 * name is present; OnAcceptAsync validates the pitches, writes the values back as whole numbers
 * and stores the container again.
 */
using Melvovex.Database;
using ProjectSally.Common;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using System;
using System.Threading.Tasks;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 観測情報からの名称登録 のビューモデル
    /// </summary>
    internal class OdanSurveyNameSetViewModel : OdanSurveyPopupViewModel
    {
        /// <summary>
        /// 測点ピッチ入力
        /// </summary>
        public double Sta
        {
            get => _sta;
            set => Set(ref _sta, value);
        }
        /// <summary>
        /// 中間ピッチ入力
        /// </summary>
        public double Cal
        {
            get => _cal;
            set => Set(ref _cal, value);
        }

        /// <summary>
        /// 測点名挿入 チェック
        /// </summary>
        public bool AddNam
        {
            get => _addNam;
            set => Set(ref _addNam, value);
        }
        /// <summary>
        /// 測点名入力
        /// </summary>
        public string Nam
        {
            get => _nam;
            set => Set(ref _nam, value);
        }
        private double _sta;
        private double _cal;
        private bool _addNam;
        private string _nam;
        public OdanSurveyNameSetViewModel() : base(PopupType.OdanSurveyNameSet)
        {
        }
        /// <summary>
        /// //画面を出す時に通る
        /// </summary>
        public override void OnShown()
        {
            RegOdan odan = ProjectManager.GetContainer<RegOdan>();

            Sta = odan.Sta;
            Cal = odan.Cal;
            Nam = odan.FKname;
            // Because an unticked AddNam saves an empty name, the box reopens unticked exactly
            // when no name was stored.
            AddNam = Nam.Length > 0;
            base.OnShown();
        }
        /// <summary>
        /// OKキー押し下げ時処理
        /// </summary>
        public override async Task<bool> OnAcceptAsync()
        {
            // NaN is checked for each pitch separately so each gets its own message; only a Cal
            // larger than Sta is rejected, equal pitches pass.
            if (double.IsNaN(Sta))
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputStationPitch, View.IconType.Error, true, "");
                return false;
            }
            if (double.IsNaN(Cal))
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputMiddlePitch, View.IconType.Error, true, "");
                return false;
            }
            if (Sta < Cal)
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputErrorMiddlePitch, View.IconType.Error, true, "");
                return false;
            }

            RegOdan reg = ProjectManager.GetContainer<RegOdan>();
            // Convert.ToInt32 rounds to the nearest integer with halves going to the even one, so
            // 20.5 gives 20 and 21.5 gives 22; the check above compares unrounded values, and this
            // rounding cannot put Sta below Cal.
            reg.Sta = Convert.ToInt32(Sta);
            reg.Cal = Convert.ToInt32(Cal);
            if (AddNam)
            {
                reg.FKname = Nam;
            }
            else
            {
                // The typed name is discarded when AddNam is unticked, so the container never
                // keeps a name the user switched off.
                reg.FKname = string.Empty;
            }
            ProjectManager.SetContainer<RegOdan>(reg, false);

            BaseViewModel.Popup.SetPopupResult(true);
            BaseViewModel.Popup.Hide();

            return await base.OnAcceptAsync();
        }
        /// <summary>
        /// 画面の×ボタン押し下げ時処理 
        /// </summary>
        /// <returns>
        /// 画面を閉じる場合:true 
        /// </returns>
        public override bool OnClose()
        {
            BaseViewModel.Popup.SetPopupResult(false);
            return base.OnClose();
        }
    }
}
