/*
 * Lets the user choose either all machines or one numbered machine for TRV creation, reading and
 * writing the choice through the model's sub number. OnShown loads the current sub number: a value
 * above 0 selects a specific machine, and anything else selects all. Accept writes 0 for all or
 * the entered number for a specific machine, while cancel leaves the model unchanged.
 */
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// TRV作成から呼ばれる計算機対象を選択するポップアップのビューモデル
    /// </summary>
    class MakeTrvKikaiSelectViewModel : BasePopupViewModel
    {
        MakeTrvModel _model = MakeTrvModel.Instance();

        /// <summary>
        /// 選択された計算機
        /// </summary>
        private KikaiSelectType _kikaiSelect;

        public KikaiSelectType KikaiSelect
        {
            get { return _kikaiSelect; }
            set
            {
                // Only the specific-machine choice enables the number field; every other choice
                // disables it.
                if (value == KikaiSelectType.Specifiyied)
                {
                    IsKikaiInputEnable = true;
                }
                else
                {
                    IsKikaiInputEnable = false;
                }
                Set(ref _kikaiSelect, value);
            }
        }

        /// <summary>
        /// 計算機選択入力欄
        /// </summary>
        private bool _isKikaiInputEnable;

        public bool IsKikaiInputEnable
        {
            get { return _isKikaiInputEnable; }
            set { Set(ref _isKikaiInputEnable, value); }
        }

        /// <summary>
        /// 計算機
        /// </summary>
        private double _kikaiNo;

        /// <summary>
        /// Held as a double so that NaN can stand for an empty field, which is how it is set when
        /// no machine is chosen on opening.
        /// </summary>
        public double KikaiNo
        {
            get { return _kikaiNo; }
            set { Set(ref _kikaiNo, value); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MakeTrvKikaiSelectViewModel()
            : base(PopupType.MakeTrvKikaiSelect)
        {
        }

        #region　PopupWindow虚仮実装

        /// <summary>
        /// ダイアログが開く時の処理
        /// </summary>
        public override void OnShown()
        {
            if (0 < this._model.GetSubSno())
            {
                this.KikaiNo = this._model.GetSubSno();
                this.KikaiSelect = ProjectSally.Model.KikaiSelectType.Specifiyied;
            }
            else
            {
                // NaN leaves the number field empty while All is selected.
                this.KikaiNo = double.NaN;
                this.KikaiSelect = ProjectSally.Model.KikaiSelectType.All;
            }
            base.OnShown();
        }

        /// <summary>
        /// 決定押下時の処理
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> OnAcceptAsync()
        {
            if (this._kikaiSelect == ProjectSally.Model.KikaiSelectType.All)
            {
                // 0 in the model means no specific machine, which matches the check in OnShown.
                this._model.SetSubSno(0);
            }
            else
            {
                // The entered value is truncated toward zero, so 12.7 is stored as 12.
                this._model.SetSubSno((int)this.KikaiNo);
            }
            BaseViewModel.Popup.SetPopupResult(true);
            BaseViewModel.Popup.Hide();
            return await base.OnAcceptAsync();
        }

        /// <summary>
        /// キャンセル押下時の処理
        /// </summary>
        /// <returns></returns>
        public override bool OnClose()
        {
            BaseViewModel.Popup.SetPopupResult(false);
            BaseViewModel.Popup.Hide();
            return base.OnClose();
        }
        #endregion
    }
}
