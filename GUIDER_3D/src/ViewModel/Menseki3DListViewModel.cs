/*
 * Shows the stored three-dimensional area entries in a grid and returns the user's choice through
 * the model's SearchIndex. Each row gives an entry's three point numbers and its rounded area.
 * Selecting a row stores its 1-based Seq, which the double-click and accept handlers convert to a
 * 0-based index. The new-data button instead sets SearchIndex to the current entry count, one past
 * the last entry, and is disabled once that count reaches D3MenModel.DAT_MAX.
 */
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using System.Collections.Generic;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 三次元面積検索、新規作成選択ダイアログ用ViewModel
    /// </summary>
    class Menseki3DListViewModel : BasePopupViewModel
    {
        public SyncCommand NewDataCommand { get; }

        public SyncCommand GridDblClickCommand { get; }

        /// <summary>
        /// Source of the entries, and receiver of SearchIndex when the dialog closes.
        /// </summary>
        D3MenModel _model = D3MenModel.Instance();

        /// <summary>
        /// リスト
        /// </summary>
        private List<D3SearchGridRow> _d3SearchData;

        public List<D3SearchGridRow> D3SearchData
        {
            get { return _d3SearchData; }
            set { Set(ref _d3SearchData, value); }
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
        private D3SearchGridRow _selectedRow;

        /// <summary>
        /// 1-based entry position parsed from the selected row's Seq; it is 0 when no row is
        /// selected.
        /// </summary>
        private int _selectedSeqNo;

        public D3SearchGridRow SelectedRow
        {
            get { return _selectedRow; }
            set
            {
                Set(ref _selectedRow, value);
                if (this._selectedRow != null)
                {
                    int retno;
                    // If Seq does not parse, the previous value is kept.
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
        public Menseki3DListViewModel()
            : base(PopupType.Menseki3DList)
        {
            this.NewDataCommand = new SyncCommand(NewData);
            this.GridDblClickCommand = new SyncCommand(OnGridDblClick);
        }

        /// <summary>
        /// カウント表示設定
        /// </summary>
        private void DispCnt()
        {
            // Right-aligns both numbers in three characters; SelectedIdx 0 with 7 entries shows "[
            // 1/  7]".
            this.Count = "[" + $"{SelectedIdx + 1,3}" + "/" + $"{_model.GetD3Cnt(),3}" + "]";
        }

        #region　PopupWindow虚仮実装

        /// <summary>
        /// ダイアログが開く時の処理
        /// </summary>
        public override void OnShown()
        {
            // Rebuilt on each showing. Every entry gets a row, so the row for model index i always
            // has Seq i + 1.
            List<D3SearchGridRow> retlist = new List<D3SearchGridRow>();
            this._selectedSeqNo = 0;
            int n_cnt = _model.GetD3Cnt();
            for (int i = 0; i < n_cnt; i++)
            {
                DbD3menData xdata = _model.GetD3(i);
                D3SearchGridRow g3row = new D3SearchGridRow();
                g3row.Seq = (i + 1).ToString();
                g3row.APt = xdata.ANo.ToString();
                g3row.BPt = xdata.BNo.ToString();
                g3row.CPt = xdata.CNo.ToString();
                // The area text uses the rounding format from GeomCalc.RoundAreaFormat().
                g3row.Area = xdata.Menseki.ToString(GeomCalc.RoundAreaFormat());
                retlist.Add(g3row);
            }
            this.D3SearchData = retlist;
            NewBtnEnable = true;
            // Once DAT_MAX entries exist, new entries are blocked.
            if (this._model.GetD3Cnt() >= D3MenModel.DAT_MAX)
                NewBtnEnable = false;
            // Called directly because SelectedIdx is not assigned here, and its setter is the only
            // other path that refreshes Count.
            DispCnt();
        }

        /// <summary>
        /// 新規作成押下時処理
        /// </summary>
        private void NewData()
        {
            // With 7 entries this sets SearchIndex to 7, the slot after the last entry.
            this._model.SearchIndex = this._model.GetD3Cnt();
            BaseViewModel.Popup.SetPopupResult(true);
            BaseViewModel.Popup.Hide();
        }

        /// <summary>
        /// 検索ダイアロググリッド行ダブルクリック時の処理
        /// </summary>
        private void OnGridDblClick()
        {
            // A double-click does nothing until a row with Seq 1 or more is selected.
            if (1 > this._selectedSeqNo)
            {
                return;
            }
            // Converts 1-based Seq to a 0-based index; Seq "4" becomes SearchIndex 3.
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
            // With a non-negative index, SearchIndex is updated only if a Seq was parsed;
            // otherwise it keeps its previous value. With a negative index, the popup is not
            // hidden here and only the base result is returned.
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
            // Cancel sets a false result and leaves SearchIndex untouched.
            BaseViewModel.Popup.SetPopupResult(false);
            BaseViewModel.Popup.Hide();
            return base.OnClose();
        }
        #endregion
    }
}
