/*
 * Lists the readable observation entries of the model from index 1 upward and lets the user pick
 * one or ask for a new one, returning the choice through Search_SelectedId. Index 0 is left out of
 * the grid and of the displayed total, so each row's Seq equals its model index and is passed back
 * unchanged. The New command instead passes GetSijunCnt(), the index one past the last entry.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ProjectSally.Model;
using static ProjectSally.Model.OdanSurvey;

namespace ProjectSally.ViewModel
{
    internal class OdanSurveySearchViewModel : OdanSurveyPopupViewModel
    {
        public List<SearchGridRow> SearchData
        {
            get => _searchData;
            set => Set(ref _searchData, value);
        }
        public SearchGridRow SelectedRow
        {
            get => _selectedRow;
            set
            {
                if (value != null)
                {
                    int idx = Convert.ToInt32(value.Seq);
                    // With GetSijunCnt() at 6, index 0 plus five entries, selecting Seq 3 shows "3
                    // / 5".
                    int cnt = _model.GetSijunCnt() - 1; // 中心点ｶｳﾝﾄしないように
                    Count = String.Format("{0} / {1}", idx.ToString(), cnt);

                }
                Set(ref _selectedRow, value);
            }
        }
        public bool NewButtonEnable
        {
            get => _newButtonEnable;
            set => Set(ref _newButtonEnable, value);
        }
        public string Count
        {
            get => _count;
            set => Set(ref _count, value);
        }
        public SyncCommand NewKansokuCommand { get; }
        public SyncCommand GridDblClickCommand { get; }

        private List<SearchGridRow> _searchData;
        private SearchGridRow _selectedRow;

        private bool _newButtonEnable;
        private string _count;
        public OdanSurveySearchViewModel() : base(PopupType.OdanSurveySearch)
        {
            NewKansokuCommand = new SyncCommand(OnNew);
            GridDblClickCommand = new SyncCommand(OnGridDblClick);
        }

        public override void OnShown()
        {
            LoadData();
            base.OnShown();
        }
        private void OnNew()
        {
            // One past the highest existing index; a count of 6 selects index 6 for the new entry.
            _model.Search_SelectedId = _model.GetSijunCnt();
            BaseViewModel.Popup.SetPopupResult(true);
            BaseViewModel.Popup.Hide();
        }
        private void OnGridDblClick()
        {
            if (SelectedRow != null)
            {
                // SelectedRow.Seqは 1 スタート
                int idx = Convert.ToInt32(SelectedRow.Seq);
                _model.Search_SelectedId = idx;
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
                // SelectedRow.Seqは 1 スタート
                int idx = Convert.ToInt32(SelectedRow.Seq);
                _model.Search_SelectedId = idx;
                BaseViewModel.Popup.SetPopupResult(true);
                BaseViewModel.Popup.Hide();
                return true;
            }
            // Unlike a double-click with no row, which does nothing, the OK key shows the
            // selection error and returns false without hiding the popup.
            await App.Error(Properties.Resources.SelectError, Properties.Resources.AlertSelectData, View.IconType.Error, true, "");
            return false;
        }

        private void LoadData()
        {
            List<SearchGridRow> data = new List<SearchGridRow>();

            // Starts at 1 so index 0 never becomes a row; entries whose KansokuRead does not
            // return 0 are skipped, leaving gaps in Seq.
            for (int i = 1; i < _model.GetSijunCnt(); i++)
            {
                if (_model.KansokuRead(i, out OInput_Work oInput_work) == 0)
                {
                    SearchGridRow gr = new SearchGridRow();
                    gr.Seq = i.ToString();
                    // Hoho values other than 0, 1 and 2 leave the method column unset; any Sayu
                    // other than 0 is shown as right.
                    switch (oInput_work.Sijun.Hoho)
                    {
                        case 0: gr.Hoho = Properties.Resources.TSMode; break;  //トータルステーション
                        case 1: gr.Hoho = Properties.Resources.Level; break;   //レベル
                        case 2: gr.Hoho = Properties.Resources.Point; break;   //入力
                    }

                    if (oInput_work.Sijun.Sayu == 0) gr.Sayu = Properties.Resources.Left;
                    else gr.Sayu = Properties.Resources.Right;

                    gr.Knm = oInput_work.Sijun.Snm;

                    data.Add(gr);
                }
            }
            SearchData = data;
            // The New button is enabled only while the count, index 0 included, is below
            // SIJUNTEN_MAX.
            NewButtonEnable = _model.GetSijunCnt() < OdanSurveyModel.SIJUNTEN_MAX;
        }
    }
}
