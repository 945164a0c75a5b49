/*
 * Lists the stored intersection entries in a grid and lets the user reopen one or start a new one.
 * The choice is handed back through the model's SearchIndex and Retry values. OnShown builds a row
 * for each model entry that has data, with Seq holding the entry's 1-based model position, and
 * preselects the row that matches the current SearchIndex. Selecting a row stores its parsed Seq
 * in _selectedSeqNo, which the double-click and accept handlers turn back into a 0-based model
 * index. Every closing path sets the popup result and hides the popup before returning.
 */
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 交点検索、新規作成選択ダイアログ用ViewModel
    /// </summary>
    class KoutenSearchViewModel : BasePopupViewModel
    {
        public SyncCommand NewKoutenCommand { get; }

        public SyncCommand GridDblClickCommand { get; }

        /// <summary>
        /// Model that the entry list is read from and that receives SearchIndex and Retry when the
        /// dialog closes.
        /// </summary>
        KoutenModel _model = KoutenModel.Instance();

        /// <summary>
        /// 交点リスト
        /// </summary>
        private List<KoutenSearchGridRow> _koutenSearchData;

        public List<KoutenSearchGridRow> KoutenSearchData
        {
            get { return _koutenSearchData; }
            set { Set(ref _koutenSearchData, value); }
        }

        /// <summary>
        /// 交点リストインデックス
        /// </summary>
        private int _selectedIdx = -1;

        public int SelectedIdx
        {
            get { return _selectedIdx; }
            set { Set(ref _selectedIdx, value); DispCnt(); }
        }

        /// <summary>
        /// グリッド行選択
        /// </summary>
        private KoutenSearchGridRow _selectedRow;

        /// <summary>
        /// 1-based model position of the selected row, taken from its Seq text; 0 means no usable
        /// row is selected.
        /// </summary>
        private int _selectedSeqNo;

        public KoutenSearchGridRow SelectedRow
        {
            get { return _selectedRow; }
            set
            {
                Set(ref _selectedRow, value);
                // Seq carries the model position, which can differ from the grid index once rows
                // without data are skipped. If parsing fails, the previous value stays.
                if (this._selectedRow != null)
                {
                    int retno;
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
        public KoutenSearchViewModel()
            : base(PopupType.KoutenSearch)
        {
            this.NewKoutenCommand = new SyncCommand(NewKouten);
            this.GridDblClickCommand = new SyncCommand(OnGridDblClick);
        }

        /// <summary>
        /// カウント表示設定
        /// </summary>
        private void DispCnt()
        {
            // Both numbers are right-aligned in three characters. With SelectedIdx 4 and 12 model
            // entries this gives "[  5/ 12]", and with no selection "[  0/ 12]". The total counts
            // every model entry, including any that were skipped in the grid.
            this.Count = "[" + $"{SelectedIdx + 1,3}" + "/" + $"{_model.InfoDataCnt(),3}" + "]";
        }

        #region　PopupWindow虚仮実装

        /// <summary>
        /// ダイアログが開く時の処理
        /// </summary>
        public override void OnShown()
        {
            // Rebuilt on every showing, so the grid matches the model's current contents.
            List<KoutenSearchGridRow> listdisp = new List<KoutenSearchGridRow>();
            // Cleared so that a selection left from an earlier showing cannot be accepted before
            // the user picks a row.
            this._selectedSeqNo = 0;
            for (int i = 0; i < _model.InfoDataCnt(); i++)
            {
                int no = 0;
                string name = string.Empty;
                string koutenHoho = string.Empty;
                KoutenPartInfo itm = _model.GetInfoData(i);
                // Entries without data get no row, which leaves a gap in the Seq numbers; if entry
                // 2 of 3 is empty, the rows carry Seq "1" and "3".
                if (itm.Data == null)
                {
                    continue;
                }
                // Each method type picks the point number and name to show. An unlisted type keeps
                // no at 0 and both texts empty, but still adds a row.
                switch (itm.Type)
                {
                    case KoutenType.En2:
                        DbKoutenEn2Data src1 = itm.Data as DbKoutenEn2Data;
                        koutenHoho = Resources.KoutenEn2;
                        // The first point is shown unless its number is 0, in which case the
                        // second point is used.
                        if (src1.P1No != 0)
                        {
                            no = src1.P1No;
                            name = src1.P1Name;
                        }
                        else
                        {
                            no = src1.P2No;
                            name = src1.P2Name;
                        }
                        break;
                    case KoutenType.Ensen:
                        DbKoutenEnsenData src2 = itm.Data as DbKoutenEnsenData;
                        koutenHoho = Resources.KoutenEnsen;
                        if (src2.P1No != 0)
                        {
                            no = src2.P1No;
                            name = src2.P1Name;
                        }
                        else
                        {
                            no = src2.P2No;
                            name = src2.P2Name;
                        }
                        break;
                    case KoutenType.Nbun:
                        DbKoutenNbunData src3 = itm.Data as DbKoutenNbunData;
                        koutenHoho = Resources.KoutenNbun;
                        no = src3.SNo;
                        name = src3.SName;
                        break;
                    case KoutenType.Sui:
                        DbKoutenSuiData src4 = itm.Data as DbKoutenSuiData;
                        koutenHoho = Resources.KoutenSui;
                        if (src4.MNo != 0)
                        {
                            no = src4.MNo;
                            name = src4.MName;
                        }
                        else
                        {
                            no = src4.INo;
                            name = src4.IName;
                        }
                        break;
                    case KoutenType.Ten2:
                        DbKoutenTen2Data src5 = itm.Data as DbKoutenTen2Data;
                        koutenHoho = Resources.KoutenTen2;
                        no = src5.PNo;
                        name = src5.PName;
                        break;
                    case KoutenType.Ten4:
                        DbKoutenTen4Data src6 = itm.Data as DbKoutenTen4Data;
                        koutenHoho = Resources.IntersectionCalc4Point;
                        no = src6.PNo;
                        name = src6.PName;
                        break;
                    default:
                        break;
                }
                var prm = new KoutenSearchGridRow();
                prm.Seq = (i + 1).ToString();
                // Numbers of zero or below show as a blank cell.
                prm.No = no <= 0 ? "" : no.ToString();
                prm.Name = name;
                prm.Hoho = koutenHoho;
                listdisp.Add(prm);
            }

            KoutenSearchData = listdisp;
            NewBtnEnable = true;
            // When the model reports it is full, the new-entry button is disabled.
            if (_model.IsReachedMaxSize()) NewBtnEnable = false;
            // Preselects the row whose Seq equals SearchIndex + 1. FindIndex yields -1 when no row
            // matches, for example when SearchIndex is -1, and the setter then shows 0 as the
            // position in Count.
            SelectedIdx = listdisp.FindIndex(r => r.Seq == (_model.SearchIndex + 1).ToString());
        }

        /// <summary>
        /// 新規作成押下時処理
        /// </summary>
        private void NewKouten()
        {
            // Marks the result as a new entry: Retry is true and no entry index is set.
            this._model.Retry = true;
            this._model.SearchIndex = -1;
            BaseViewModel.Popup.SetPopupResult(true);
            BaseViewModel.Popup.Hide();
        }

        /// <summary>
        /// 検索ダイアロググリッド行ダブルクリック時の処理
        /// </summary>
        private void OnGridDblClick()
        {
            // A double-click does nothing until a row with a parsed Seq of 1 or more is selected,
            // so the popup stays open.
            if (1 > this._selectedSeqNo)
            {
                return;
            }
            this._model.Retry = false;
            // Converts the 1-based Seq back to the 0-based model index; Seq "3" gives SearchIndex
            // 2.
            this._model.SearchIndex = this._selectedSeqNo - 1;
            BaseViewModel.Popup.SetPopupResult(true);
            BaseViewModel.Popup.Hide();
        }

        /// <summary>
        /// 交点検索ダイアログ（決定）
        /// </summary>
        /// <returns>処理結果</returns>
        public override async Task<bool> OnAcceptAsync()
        {
            // Retry follows whether a grid row is selected. SearchIndex is overwritten only when a
            // row's Seq was parsed; otherwise it keeps the value it had when the dialog opened.
            if (this.SelectedIdx < 0)
            {
                // 交点が選択されていなければ新規登録
                this._model.Retry = true;
            }
            else
            {
                this._model.Retry = false;
            }
            if (1 <= this._selectedSeqNo)
            {
                this._model.SearchIndex = this._selectedSeqNo - 1;
            }

            // The result is set and the popup hidden before the base call, so the popup closes on
            // the no-selection path as well.
            BaseViewModel.Popup.SetPopupResult(true);
            BaseViewModel.Popup.Hide();
            return await base.OnAcceptAsync();
        }

        /// <summary>
        /// 交点検索ダイアログ（キャンセル）
        /// </summary>
        /// <returns></returns>
        public override bool OnClose()
        {
            // A false result marks a cancel; Retry and SearchIndex are left as they were.
            BaseViewModel.Popup.SetPopupResult(false);
            BaseViewModel.Popup.Hide();
            return base.OnClose();
        }
        #endregion
    }
}
