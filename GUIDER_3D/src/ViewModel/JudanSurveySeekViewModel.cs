/*
 * Lists the model's observation records in a popup grid and closes the popup with a true result
 * after writing the chosen record number, or a new one, to the model's Seek_SelectedId. OnShown
 * fills the grid through LoadData, and each selection change refreshes the counter text through
 * CountDsp. Accept, double-click and the new command each end the popup the same way. Accept is
 * the only one that reports a missing selection.
 */
using ProjectSally.Model;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Threading.Tasks;

namespace ProjectSally.ViewModel
{
    public class JudanSurveySeekViewModel : JudanSurveyPopupViewModel
    {
        public SyncCommand NewKansokuCommand { get; }
        public SyncCommand GridDblClickCommand { get; }

        /// <summary>
        /// Rows built by LoadData, one for each record index for which KansokuRead returned 0; Seq
        /// holds that index as text.
        /// </summary>
        public List<JudanSearchGridRow> SearchData
        {
            get { return _searchData; }
            set { Set(ref _searchData, value, nameof(SearchData)); }
        }
        private List<JudanSearchGridRow> _searchData;

        /// <summary>
        /// Setting the selection also refreshes KskCnt, so the counter follows every selection
        /// change in the grid.
        /// </summary>
        public JudanSearchGridRow SelectedRow
        {
            get { return _selectedRow; }
            set { Set(ref _selectedRow, value, nameof(SelectedRow)); CountDsp(); }
        }
        private JudanSearchGridRow _selectedRow;

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set { Set(ref _selectedIndex, value, nameof(SelectedIndex)); }
        }
        private int _selectedIndex;

        public bool NewButtonEnable
        {
            get { return _newButtonEnable; }
            set { Set(ref _newButtonEnable, value, nameof(NewButtonEnable)); }
        }
        private bool _newButtonEnable;

        /// <summary>
        /// Counter text built by CountDsp, for example "[  2/  4]".
        /// </summary>
        public string KskCnt
        {
            get { return _kskCnt; }
            set { Set(ref _kskCnt, value, nameof(KskCnt)); }
        }
        private string _kskCnt;



        public JudanSurveySeekViewModel() : base(PopupType.JudanSurveySeek)
        {
            NewKansokuCommand = new SyncCommand(OnNew);
            GridDblClickCommand = new SyncCommand(OnGridDblClick);
        }

        /// <summary>
        /// LoadData runs before the base handler, so the grid, selection and counter are rebuilt
        /// from the model on every show.
        /// </summary>
        public override void OnShown()
        {
            LoadData();

            base.OnShown();
        }

        /// <summary>
        /// Seq is parsed back to an int and stored as Seek_SelectedId. With no selection an error
        /// is shown and false is returned, so the popup stays open.
        /// </summary>
        public override async Task<bool> OnAcceptAsync()
        {
            if (SelectedRow != null)
            {
                _model.Seek_SelectedId = System.Convert.ToInt32(SelectedRow.Seq);
                Popup.SetPopupResult(true);
                Popup.Hide();
                return true;
            }
            else
            {
                await App.Error(Properties.Resources.SelectError, Properties.Resources.AlertSelectObservationPoint, View.IconType.Error);
                return false;
            }
        }

        /// <summary>
        /// 新規ボタン押下
        /// </summary>
        private void OnNew()
        {
            // The new record number is KansokuCnt() itself, one past the highest index LoadData
            // reads: with a count of 5, rows 1 to 4 are listed and 5 is chosen.
            _model.Seek_SelectedId = (_model.KansokuCnt());
            Popup.SetPopupResult(true);
            Popup.Hide();
        }

        /// <summary>
        /// 一覧の項目をダブルクリック
        /// </summary>
        private void OnGridDblClick()
        {
            // A double-click with no row selected does nothing; otherwise it behaves like accept,
            // without the error path.
            if (SelectedRow != null)
            {
                _model.Seek_SelectedId = System.Convert.ToInt32(SelectedRow.Seq);
                Popup.SetPopupResult(true);
                Popup.Hide();
            }
        }

        /// <summary>
        /// 一覧用の情報を取得
        /// </summary>
        private void LoadData()
        {
            List<JudanSearchGridRow> list = new List<JudanSearchGridRow>();

            // Running station: SOK, DS or DP rows that carry a Tuika reset it, POLE rows move it,
            // and any other kind clears it to NULL_VAL. A value below NULL_VAL counts as set.
            double panelStation = JudanSyubo.NULL_VAL;

            int cnt = _model.KansokuCnt();
            // Indices run from 1 to cnt - 1. A nonzero KansokuRead result skips that record, so
            // Seq values can have gaps.
            for(int i = 1; i < cnt; ++i)
            {
                JInput_Work joho;

                if(_model.KansokuRead(i, out joho) == 0)
                {
                    JudanSearchGridRow row = new JudanSearchGridRow();

                    // Display.
                    row.Seq = i.ToString();
                    row.Name = joho.SijunJoho.Sok_Name;
                    J_SKND kind = (J_SKND)joho.SijunJoho.Sok_Knd;
                    switch (kind)
                    {
                        case J_SKND.SOK:
                        case J_SKND.DS:
                        case J_SKND.DP:
                            if(joho.SijunJoho.Tuika < JudanSyubo.NULL_VAL)
                            {
                                row.Tuika = string.Format("{0:0.0000}", joho.SijunJoho.Tuika);
                                panelStation = joho.SijunJoho.Tuika;
                            }
                            break;
                        case J_SKND.POLE:
                            if (panelStation < JudanSyubo.NULL_VAL)
                            {
                                // Example: after a DS row with Tuika 100.0, a POLE row with Tuika
                                // 2.5 moves the station to 102.5 when GetTpOuro() is true, or to
                                // 97.5 when false. The row shows 2.5000.
                                panelStation += (_model.GetTpOuro() == true ? 1 : -1) * joho.SijunJoho.Tuika;
                                row.Tuika = string.Format("{0:0.0000}", joho.SijunJoho.Tuika);
                            }
                            break;
                        default:
                            // Any other kind breaks the chain, so later POLE rows show no Tuika
                            // until a SOK, DS or DP row sets the station again.
                            panelStation = JudanSyubo.NULL_VAL;
                            break;
                    }
                    J_KKND kansokuKind = (J_KKND)joho.SijunJoho.Kan_Knd;
                    switch(kansokuKind)
                    {
                        case J_KKND.LV: row.Hoho = Properties.Resources.Level; break;
                        case J_KKND.TS: row.Hoho = Properties.Resources.TSMode; break;
                    }
                    switch (kind)
                    {
                        case J_SKND.SOK: row.Type = Properties.Resources.SurveyPoint; break;
                        case J_SKND.HENKA: row.Type = Properties.Resources.ChangePoint; break;
                        case J_SKND.NINNI: row.Type = Properties.Resources.PointOutOfLine; break;
                        // POLE overwrites the Hoho text set by the method switch above, so this
                        // switch has to run after it.
                        case J_SKND.POLE: row.Hoho = Properties.Resources.Pole; row.Type = Properties.Resources.Pole; break;
                        case J_SKND.EBM: row.Type = Properties.Resources.Ebm; break;
                    }

                    list.Add(row);
                }
            }
            SearchData = list;
            // Seek_SelectedId n selects grid position n - 1. A value at or above cnt, such as the
            // one OnNew stores, leaves the current index unchanged.
            if(_model.Seek_SelectedId < cnt)
            {
                SelectedIndex = _model.Seek_SelectedId - 1;
            }
            // New is offered only while the count from KansokuCnt() is below JSIJUN_MAX.
            NewButtonEnable = (cnt < JudanSurveyModel.JSIJUN_MAX);
            CountDsp();
        }
        private void CountDsp()
        {
            // With no selection the first number is the row count; otherwise it is the selected
            // Seq. The second is cnt - 1, and both are right-aligned to width 3.
            int sel = SearchData.Count;
            if (SelectedRow != null)
            {
                sel = System.Convert.ToInt32(SelectedRow.Seq);
            }
            KskCnt = string.Format("[{0, 3}/{1, 3}]", sel, _model.KansokuCnt() - 1);
        }
    }
}
