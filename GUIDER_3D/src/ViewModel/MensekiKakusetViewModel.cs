/*
 * Edits the drawing range for the area diagram. Stored settings are loaded from the
 * RegMensekiKakuzu container when the dialog opens and written back on accept. The mode choice
 * switches two visibility flags: both are off for all, start and end are on for a specific range,
 * and range is on for a focus area. Accept validates only the inputs of the chosen mode and shows
 * an error, keeping the dialog open, when a value is missing. Otherwise it stores the mode as 0, 1
 * or 2 together with that mode's inputs and the refresh flag.
 */
using ProjectSally.Model;
using System;
using System.Threading.Tasks;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 面積図描画範囲設定ダイアログ用ViewModel
    /// </summary>
    class MensekiKakusetViewModel : BasePopupViewModel
    {
        #region　プロパティ定義

        private KakusetType _mode;
        public KakusetType Mode
        {
            get { return _mode; }
            set
            {
                Set(ref _mode, value);
                // All turns both flags off, Focus turns on only the range flag, and Specific turns
                // on only the start and end flag. Any other value leaves both flags as they were.
                switch (_mode)
                {
                    case KakusetType.All:
                        this.StartEndVisibility = false;
                        this.RangeVisibility = false;
                        break;
                    case KakusetType.Focus:
                        this.StartEndVisibility = false;
                        this.RangeVisibility = true;
                        break;
                    case KakusetType.Specific:
                        this.StartEndVisibility = true;
                        this.RangeVisibility = false;
                        break;
                    default:
                        break;
                }
            }
        }

        private bool _startEndVisibility;
        public bool StartEndVisibility
        {
            get { return _startEndVisibility; }
            set
            {
                Set(ref _startEndVisibility, value);
            }
        }
        private bool _rangeVisibility;
        public bool RangeVisibility
        {
            get { return _rangeVisibility; }
            set
            {
                Set(ref _rangeVisibility, value);
            }
        }

        /// <summary>
        /// Point numbers are held as doubles so that NaN can mark an empty input; they are
        /// truncated to int when stored.
        /// </summary>
        private double _sno;
        public double SNo
        {
            get { return _sno; }
            set { Set(ref _sno, value); }
        }

        private double _eno;
        public double ENo
        {
            get { return _eno; }
            set { Set(ref _eno, value); }
        }

        private double _cno;
        public double CNo
        {
            get { return _cno; }
            set { Set(ref _cno, value); }
        }

        private double _radius;
        public double Radius
        {
            get { return _radius; }
            set { Set(ref _radius, value); }
        }

        /// <summary>
        /// Stored back on every accept that passes validation, whatever the mode.
        /// </summary>
        private bool _refresh;
        public bool Refresh
        {
            get { return _refresh; }
            set { Set(ref _refresh, value); }
        }
        #endregion

        D3MenModel _model = D3MenModel.Instance();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MensekiKakusetViewModel()
            : base(PopupType.MensekiKakuset)
        {
        }

        /// <summary>
        /// ダイアログが開く時の処理
        /// </summary>
        public override void OnShown()
        {
            RegMensekiKakuzu _reg = ProjectManager.GetContainer<RegMensekiKakuzu>();
            // The stored mode number is cast directly to KakusetType, and assigning Mode also sets
            // the visibility flags.
            this.Mode = (KakusetType)_reg.Mode;
            this.SNo = _reg.SNo;
            this.ENo = _reg.ENo;
            this.CNo = _reg.CNo;
            this.Radius = _reg.Radius;
            this.Refresh = _reg.Refresh;
        }

        /// <summary>
        /// 決定押下処理
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> OnAcceptAsync()
        {
            RegMensekiKakuzu reg = ProjectManager.GetContainer<RegMensekiKakuzu>();
            switch (this.Mode)
            {
                // All needs no inputs; any start, end, center or radius values already stored stay
                // as they were.
                case KakusetType.All:
                    reg.Mode = 0;
                    break;
                case KakusetType.Specific:
                    // A specific range needs at least a start number.
                    if (double.IsNaN(this.SNo))
                    {
                        await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformDirection, Properties.Resources.DrawStartNo), View.IconType.Error, true);
                        return false;
                    }
                    else
                    {
                        // Fractional input is truncated, so 15.9 is stored as 15.
                        reg.SNo = (int)this.SNo;
                        // With no end number, the range collapses to the start point; start 15
                        // with an empty end stores 15 to 15.
                        if (double.IsNaN(this.ENo))
                        {
                            reg.ENo = (int)this.SNo;
                        }
                        else
                        {
                            reg.ENo = (int)this.ENo;
                        }
                        reg.Mode = 1;
                    }
                    break;
                case KakusetType.Focus:
                    if (double.IsNaN(this.CNo))
                    {
                        await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformDirection, Properties.Resources.DrawCenterNo), View.IconType.Error, true);
                        return false;
                    }
                    // The center number must refer to a point that the model has registered, not
                    // merely be filled in.
                    var cpt = _model.GetPnt((int)this.CNo);
                    if (cpt == null)
                    {
                        await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformCoordNotRegisted, Properties.Resources.CenterPoint), View.IconType.Error, true);
                        return false;
                    }
                    // The radius is checked last, after the center point lookup has succeeded.
                    if (double.IsNaN(this.Radius))
                    {
                        await App.Error(Properties.Resources.InputError, string.Format(Properties.Resources.AlertInformDirection, Properties.Resources.Radius), View.IconType.Error, true);
                        return false;
                    }
                    reg.CNo = (int)this.CNo;
                    // The radius keeps its fractional part, unlike the point numbers.
                    reg.Radius = this.Radius;
                    reg.Mode = 2;
                    break;
                default:
                    break;
            }
            reg.Refresh = this.Refresh;
            // Reached only after validation passes; no error path changes any field of reg before
            // returning.
            ProjectManager.SetContainer<RegMensekiKakuzu>(reg, false);
            BaseViewModel.Popup.SetPopupResult(true);
            BaseViewModel.Popup.Hide();
            return await base.OnAcceptAsync();
        }

        /// <summary>
        /// キャンセルボタン押下処理
        /// </summary>
        /// <returns></returns>
        public override bool OnClose()
        {
            // Cancel discards the edits and leaves the stored settings untouched.
            BaseViewModel.Popup.SetPopupResult(false);
            BaseViewModel.Popup.Hide();
            return base.OnClose();
        }
    }
}
