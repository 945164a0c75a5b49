/*
 * Lists the records that KansokuRead returns for positions 0 to GetHenCnt()-1 as grid rows and
 * lets the user pick one, handing the chosen zero-based position back through the model's
 * SearchedIndex. OnShown seeds _idx from SearchedIndex, rebuilds the rows and preselects the row
 * at that position. The SelectedRow setter keeps _idx and the EdgeCount label in step with
 * whichever row becomes selected. A double-click or the OK key writes _idx back, sets a true popup
 * result and hides the popup.
 */
using static ProjectSally.Extensions;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ProjectSally.ViewModel
{
    internal class KyokaiSearchViewModel : BasePopupViewModel
    {
        /// <summary>
        /// Label text showing position and total, each right-aligned in three characters; for _idx
        /// 4 and 12 records it reads "[  5/ 12]".
        /// </summary>
        public string EdgeCount
        {
            get => _edgeCount;
            set => Set(ref _edgeCount, value);
        }
        public SyncCommand RowDoubleClickCommand { get; }
        public List<KyokaiSurveyDataModel.SearchGridRow> SearchData
        {
            get => _searchData;
            set => Set(ref _searchData, value);
        }
        public KyokaiSurveyDataModel.SearchGridRow SelectedRow
        {
            get => _selectedRow;
            set
            {
                if (value != null)
                {
                    // Seq is 1-based, so row "5" maps back to _idx 4; a null value clears the
                    // selection but leaves _idx and EdgeCount as they were.
                    _idx = Convert.ToInt32(value.Seq) - 1;
                    EdgeCount = string.Format("[{0, 3}/{1, 3}]", _idx + 1, _model.GetHenCnt());
                }
                Set(ref _selectedRow, value);
            }
        }

        private int _idx;
        private KyokaiSurveyDataModel _model = KyokaiSurveyDataModel.Instance();
        /// <summary>
        /// Display text per observation type; only the four types added in the constructor are
        /// mapped, and LoadData's indexer throws KeyNotFoundException for any other.
        /// </summary>
        private Dictionary<ObserveType, string> _typeTextMap;

        private string _edgeCount;
        private List<KyokaiSurveyDataModel.SearchGridRow> _searchData;
        private KyokaiSurveyDataModel.SearchGridRow _selectedRow;

        public KyokaiSearchViewModel() : base(PopupType.KyokaiSearchView)
        {
            RowDoubleClickCommand = new SyncCommand(RowDoubleClick);
            _typeTextMap = new Dictionary<ObserveType, string>();
            _typeTextMap.Add(ObserveType.Kyokaku, Resources.KyokaiKyoukaku);
            _typeTextMap.Add(ObserveType.Chokusetsu, Resources.KyokaiChokusetsu);
            _typeTextMap.Add(ObserveType.Hensin, Resources.KyokaiHensin);
            _typeTextMap.Add(ObserveType.Tape, Resources.KyokaiTape);

        }
        public override void OnShown()
        {
            _idx = _model.SearchedIndex;
            // Cleared before LoadData so that no row from an earlier showing stays selected if the
            // record at _idx cannot be read; the null assignment leaves _idx untouched.
            SelectedRow = null;
            LoadData();
            // The preselection in LoadData does not change _idx, because the matching row's Seq is
            // _idx + 1.
            EdgeCount = string.Format("[{0, 3}/{1, 3}]", _idx + 1, _model.GetHenCnt());
        }

        private void RowDoubleClick()
        {
            // Same commit path as OnAcceptAsync, but a double-click with no selection does nothing
            // instead of showing an error and returning false.
            if (SelectedRow != null)
            {
                _model.SearchedIndex = _idx;
                BaseViewModel.Popup.SetPopupResult(true);
                BaseViewModel.Popup.Hide();
            }
        }

        /// <summary>
        /// OKキー押し下げ時処理
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> OnAcceptAsync()
        {
            if (SelectedRow != null)
            {
                _model.SearchedIndex = _idx;
                BaseViewModel.Popup.SetPopupResult(true);
                BaseViewModel.Popup.Hide();
                return true;
            }
            await App.Error(Resources.SelectError, Resources.AlertSelectData, IconType.Error, true,"");
            return false;
        }

        private void LoadData()
        {
            List<KyokaiSurveyDataModel.SearchGridRow> data = new List<KyokaiSurveyDataModel.SearchGridRow>();
            // GetHenCnt() is re-evaluated on every pass; positions whose KansokuRead fails produce
            // no row, so Seq can skip numbers but always equals the position plus one.
            for (int i=0;i< _model.GetHenCnt(); i++)
            {
                // 観測情報を取得する
                if (_model.KansokuRead(i, out ObserveType obsType, out DbKyokaiBaseJoho dbKyokaiBaseJoho))
                {
                    // Gridのソースを作成
                    KyokaiSurveyDataModel.SearchGridRow gr = new KyokaiSurveyDataModel.SearchGridRow();
                    // 通し番号
                    gr.Seq = (i + 1).ToString();
                    // 開始点
                    gr.ANo = dbKyokaiBaseJoho.ANo.ToString();
                    gr.BNo = dbKyokaiBaseJoho.BNo.ToString();
                    // 測量点座標値テーブル
                    var coordA = _model.GetCoord(dbKyokaiBaseJoho.ANo);
                    if( coordA != null)
                    {
                        gr.AName = coordA.Name;
                    }
                    var coordB = _model.GetCoord(dbKyokaiBaseJoho.BNo);
                    if (coordB != null)
                    {
                        gr.BName = coordB.Name;
                    }
                    // 測量種別
                    gr.SurveyType = _typeTextMap[obsType];

                    //初期SelectedRow を求める
                    if (i == _idx)
                    SelectedRow = gr;

                    data.Add(gr);
                }
            }
            SearchData = data;
        }

    }
}
