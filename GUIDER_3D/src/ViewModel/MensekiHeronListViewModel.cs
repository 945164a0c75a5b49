/*
 * Shows the stored triangle area entries in a grid and returns the user's choice through the
 * model's SearchIndex. Each row gives the three side lengths to four decimals and the rounded
 * area. Selecting a row stores its 1-based Seq, which the double-click and accept handlers turn
 * into a 0-based index. The new-data button sets SearchIndex to the entry count, one past the last
 * entry, and is disabled once HeronMenModel.DAT_MAX entries exist.
 */
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using System.Collections.Generic;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 三角面積検索、新規作成ダイアログ用ViewModel
    /// </summary>
    class MensekiHeronListViewModel : BasePopupViewModel
    {
        public SyncCommand NewDataCommand { get; }

        public SyncCommand GridDblClickCommand { get; }

        /// <summary>
        /// Supplies the triangle entries and receives SearchIndex when the dialog closes.
        /// </summary>
        HeronMenModel _model = HeronMenModel.Instance();

        /// <summary>
        /// リスト
        /// </summary>
        private List<HeronSearchGridRow> _heronSearchData;

        public List<HeronSearchGridRow> HeronSearchData
        {
            get { return _heronSearchData; }
            set { Set(ref _heronSearchData, value); }
        }

        /// <summary>
        /// リストインデックス
        /// </summary>
        private int _selectedIdx = 0;

        public int SelectedIdx
        {
            get { return _selectedIdx; }
            set { Set(ref _selectedIdx, value); DispCnt(); }
        }

        /// <summary>
        /// グリッド行選択
        /// </summary>
        private HeronSearchGridRow _selectedRow;

        /// <summary>
        /// 1-based entry position parsed from the selected row's Seq; it is 0 when no row is
        /// selected.
        /// </summary>
        private int _selectedSeqNo;

        public HeronSearchGridRow SelectedRow
        {
            get { return _selectedRow; }
            set {
                Set(ref _selectedRow, value);
                if (this._selectedRow != null)
                {
                    int retno;
                    // If Seq does not parse, the earlier value stays in place.
                    if (int.TryParse(this._selectedRow.Seq, out retno))
                    {
                        _selectedSeqNo = retno;
                    }
                }
                else
                {
                    _selectedSeqNo = 0;
                }
            }
        }

        /// <summary>
        /// カウント表示
        /// </summary>
        private string _count;

        public string Count
        {
            get { return _count; }
            set { Set(ref _count, value); }
        }

        private bool _newBtnEnable;

        public bool NewBtnEnable
        {
            get { return _newBtnEnable; }
            set { Set(ref _newBtnEnable, value); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MensekiHeronListViewModel()
            : base(PopupType.MensekiHeronList)
        {
            this.NewDataCommand = new SyncCommand(NewData);
            this.GridDblClickCommand = new SyncCommand(OnGridDblClick);
        }

        /// <summary>
        /// カウント表示設定
        /// </summary>
        private void DispCnt()
        {
            // Both numbers take three characters; SelectedIdx 2 with 10 entries shows "[  3/ 10]".
            this.Count = "[" + $"{SelectedIdx + 1,3}" + "/" + $"{_model.GetTriCnt(),3}" + "]";
        }

        #region　PopupWindow虚仮実装

        /// <summary>
        /// ダイアログが開く時の処理
        /// </summary>
        public override void OnShown()
        {
            // Rebuilt on each showing with one row per entry, so the row for model index i always
            // has Seq i + 1.
            List<HeronSearchGridRow> retlist = new List<HeronSearchGridRow>();
            this._selectedSeqNo = 0;
            int n_cnt = _model.GetTriCnt();
            for(int i =0;i<n_cnt;i++)
            {
                DbHeronMenData xdata = _model.GetHeron(i);
                HeronSearchGridRow hrow = new HeronSearchGridRow();
                hrow.Seq =(i+1).ToString();
                // "f4" fixes four decimals, so a side of 12.3 shows as 12.3000.
                hrow.HenA = xdata.HenA.ToString("f4");
                hrow.HenB =xdata.HenB.ToString("f4");
                hrow.HenC = xdata.HenC.ToString("f4");
                // The area text uses the rounding format from GeomCalc.RoundAreaFormat().
                hrow.Area = xdata.Menseki.ToString(GeomCalc.RoundAreaFormat());
                retlist.Add(hrow);
            }
            this.HeronSearchData = retlist;
            NewBtnEnable = true;
            // Once DAT_MAX entries exist, creating another is blocked.
            if (this._model.GetTriCnt() >= HeronMenModel.DAT_MAX)
                NewBtnEnable = false;
            // Called directly because SelectedIdx is not assigned here, so its setter would not
            // refresh Count.
            DispCnt();
        }

        /// <summary>
        /// 新規作成押下時処理
        /// </summary>
        private void NewData()
        {
            // With 10 entries, SearchIndex becomes 10, the slot after the last entry.
            this._model.SearchIndex = this._model.GetTriCnt();
            BaseViewModel.Popup.SetPopupResult(true);
            BaseViewModel.Popup.Hide();
        }

        /// <summary>
        /// 検索ダイアロググリッド行ダブルクリック時の処理
        /// </summary>
        private void OnGridDblClick()
        {
            // A double-click is ignored until a row with Seq 1 or more is selected.
            if (1 > this._selectedSeqNo)
            {
                return;
            }
            // Converts 1-based Seq to a 0-based index; Seq "1" becomes SearchIndex 0.
            this._model.SearchIndex = this._selectedSeqNo - 1;
            BaseViewModel.Popup.SetPopupResult(true);
            BaseViewModel.Popup.Hide();
        }

        /// <summary>
        /// 決定押下時の処理
        /// </summary>
        /// <returns></returns>
        public override bool OnAccept()
        {
            // SearchIndex changes only when a Seq was parsed. With a negative index, the popup is
            // not hidden here and only the base result is returned.
            if (this.SelectedIdx >= 0)
            {
                if (1 <= this._selectedSeqNo)
                {
                    this._model.SearchIndex = this._selectedSeqNo - 1;
                }
                BaseViewModel.Popup.SetPopupResult(true);
                BaseViewModel.Popup.Hide();
            }
            return base.OnAccept();
        }

        /// <summary>
        /// キャンセル押下時の処理
        /// </summary>
        /// <returns></returns>
        public override bool OnClose()
        {
            // Cancel sets a false result and leaves SearchIndex as it was.
            BaseViewModel.Popup.SetPopupResult(false);
            BaseViewModel.Popup.Hide();
            return base.OnClose();
        }
        #endregion
    }
}
