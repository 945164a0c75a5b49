/*
 * Appends a run of consecutive point numbers to the model's area point list, from a start point to
 * an end point in either direction. Accept checks that both points are set and that the list is
 * not yet full. It then walks every number between the two, inclusive, and adds each registered,
 * valid point after the existing entries. The _doRefresh flag clears both inputs at the next
 * opening, but only when the previous showing ended with accept or cancel.
 */
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using System;
using System.Threading.Tasks;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 面積連続処理ダイアログ用ViewModel
    /// </summary>
    class MensekiRenzokuViewModel : BasePopupViewModel
    {
        #region プロパティー定義

        private DbCoordinateExt _kpt;
        public DbCoordinateExt KPt
        {
            get { return _kpt; }
            set { Set(ref _kpt, value); }
        }

        private DbCoordinateExt _rpt;
        public DbCoordinateExt RPt
        {
            get { return _rpt; }
            set { Set(ref _rpt, value); }
        }
        #endregion

        ZahyoMenModel _model = ZahyoMenModel.Instance();
        /// <summary>
        /// True at first, so the first opening starts with empty inputs.
        /// </summary>
        bool _doRefresh = true;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MensekiRenzokuViewModel()
            : base(PopupType.MensekiRenzoku)
        {
        }

        /// <summary>
        /// ダイアログが開く時の処理
        /// </summary>
        public override void OnShown()
        {
            // If the previous showing did not end through accept or cancel, the entered points are
            // kept.
            if (this._doRefresh)
            {
                this.KPt = null;
                this.RPt = null;
            }
            this._doRefresh = false;
        }

        /// <summary>
        /// 決定押下処理
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> OnAcceptAsync()
        {
            if (this.KPt == null)
            {
                await App.Error(Resources.InputError, string.Format(Resources.AlertInformDirection, Resources.BeginPoint), View.IconType.Error, true);
                return false;
            }
            if (this.RPt == null)
            {
                await App.Error(Resources.InputError, string.Format(Resources.AlertInformDirection, Resources.FinishPoint), View.IconType.Error, true);
                return false;
            }

            int kno = this.KPt.No;
            int rno = this.RPt.No;
            // New points are appended starting at the current count.
            int idx = _model.GetZnoCnt();
            // A full list ends the dialog with a false result through the cancel path, and nothing
            // is added.
            if (ZahyoMenModel.DAT_MAX <= idx)
            {
                await App.Warning(Resources.Confirm, Resources.AlertMaxDataCount, View.IconType.Warning, true);
                BaseViewModel.Popup.SetPopupResult(false);
                BaseViewModel.Popup.Hide();
                return base.OnClose();
            }
            int zno = kno;
            // Start 3 and end 6 tries 3, 4, 5, 6; start 6 and end 3 tries 6, 5, 4, 3. Equal
            // numbers try that single number once, through the decreasing branch.
            while (true)
            {
                DbCoordinateExt zpt = _model.GetPnt(zno);
                // Numbers that are not registered, or whose point is not valid, are skipped
                // without a message.
                if (zpt != null && zpt.IsValid)
                {
                    // When PutZno refuses a point, the points already added stay in the list and
                    // the loop stops.
                    if (!this._model.PutZno(idx, zpt.No))
                    {
                        await App.Warning(Resources.Confirm, Resources.AlertMaxDataCount, View.IconType.Warning, true);
                        break;
                    }
                    idx++;
                }
                if (kno < rno)
                {
                    zno++;
                    if (zno > rno) break;
                }
                else
                {
                    zno--;
                    if (zno < rno) break;
                }
            }
            // Clears the inputs at the next opening, after a completed run.
            this._doRefresh = true;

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
            // Cancel also clears the inputs at the next opening.
            this._doRefresh = true;
            BaseViewModel.Popup.SetPopupResult(false);
            BaseViewModel.Popup.Hide();
            return base.OnClose();
        }
    }
}
