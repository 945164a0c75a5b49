/*
 * Lists the model's Tp records in a grid and lets the user pick one or start a new one. Either
 * choice sets the model's Tp index and closes the popup with a result. OnShown restores the
 * KakuDsp flag from RegJudan. LoadData then builds one grid row per record, keeping the record's
 * index in Seq, and that Seq value is what later reaches SetTpIdx. InfoDsp runs after every
 * selection or flag change. It updates the position counter and, when DispKakuzu is on, the VData
 * drawn from JudanKakuzuSrv.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Melvovex;
using ProjectSally.Controls;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// One grid line of display strings only. Seq is the record's model index as text and is parsed
    /// back with Convert.ToInt32.
    /// </summary>
    public class JudanTpSearchGridRow
    {
        public string Name
        {
            get;
            set;
        }
        public string Tuika
        {
            get;
            set;
        }
        public string Setti
        {
            get;
            set;
        }
        public string Tp
        {
            get;
            set;
        }
        public string Seq
        {
            get;
            set;
        }
        public JudanTpSearchGridRow()
        {
        }
    }
    public class JudanSurveyTpLstViewModel : JudanSurveyPopupViewModel
    {
        private List<JudanTpSearchGridRow> _tpSearchData;
        private string _tpCnt;
        private bool _dispKakuzu;
        // new button
        private Boolean _newButtonEnable;
        public SyncCommand NewTpCommand
        {
            get;

        }
        private List<JudanVisualData> _vData;

        private int _selectedId;
        private JudanTpSearchGridRow _selectedRow;
        public JudanTpSearchGridRow SelectedRow
        {
            get { return _selectedRow; }
            set
            {
                // Every selection change, including a clear to null, runs InfoDsp at once, so the
                // counter and drawing follow the grid.
                Set(ref _selectedRow, value, nameof(SelectedRow));
                InfoDsp();
            }
        }

        private int _selectedPointId;

        public int SelectedPointId
        {
            get
            {
                return _selectedPointId;
            }

            // Writes both SelectedId and the backing field; the getter returns the backing field.
            set
            {
                SelectedId = value;
                _selectedPointId  = value;
            }
        }

        //Gridの内容
        public List<JudanTpSearchGridRow> TpSearchData
        {
            get { return _tpSearchData; }
            set { Set(ref _tpSearchData, value, nameof(TpSearchData)); }
        }
        public string TpCnt
        {
            get { return _tpCnt; }
            set { Set(ref _tpCnt, value, nameof(TpCnt)); }
        }


        public bool DispKakuzu {
            get { return _dispKakuzu; }
            set
            {
                // The flag is saved to RegJudan before the field changes, so even the assignment
                // in OnShown writes the stored value back.
                RegJudan reg = ProjectManager.GetContainer<RegJudan>();
                reg.KakuDsp = value;
                ProjectManager.SetContainer<RegJudan>(reg, false);
                Set(ref _dispKakuzu, value, nameof(DispKakuzu));
                InfoDsp();
            }
        }

        public Boolean NewButtonEnable
        {
            get
            {
                return _newButtonEnable;
            }
            set
            {
                Set(ref _newButtonEnable, value, nameof(NewButtonEnable));
            }
        }
        public List<JudanVisualData> VData
        {
            get
            {
                return _vData;
            }
            set
            {
                Set(ref _vData, value, nameof(VData));
            }
        }

        public int SelectedId
        {
            get
            {
                return _selectedId;
            }
            set
            {
                Set(ref _selectedId, value, nameof(SelectedId));
            }
        }

        public SyncCommand GridDblClickCommand { get; }

        public JudanSurveyTpLstViewModel() : base(Model.PopupType.JudanSurveyTpLst)
        {
            NewTpCommand = new SyncCommand(OnNew);

            GridDblClickCommand = new SyncCommand(OnGridDblClick);
        }

        public override void OnShown()
        {
            RegJudan reg = ProjectManager.GetContainer<RegJudan>();
            // Assigning through the property runs InfoDsp, which returns at once while
            // TpSearchData is still null.
            DispKakuzu = reg.KakuDsp;
            VData = new List<JudanVisualData>();
            LoadData();
            InfoDsp();
        }

        private async void OnGridDblClick()
        {
            if(SelectedRow != null)
            {
                // SetTpIdx receives the model index from Seq, not the grid position. If record 1
                // is null and skipped, the second grid row carries Seq 2.
                int idx = Convert.ToInt32(SelectedRow.Seq);
                _model.SetTpIdx(idx);

                BaseViewModel.Popup.SetPopupResult(true);
                BaseViewModel.Popup.Hide();
            }
            else
            {
                await App.Error(Properties.Resources.SelectError, Properties.Resources.AlertSelectData, View.IconType.Error);
            }
        }

        /// <summary>
        /// Follows the double-click path but shows a different message and returns false when no
        /// row is selected.
        /// </summary>
        public override async Task<bool> OnAcceptAsync()
        {
            if (SelectedRow != null)
            {
                int idx = Convert.ToInt32(SelectedRow.Seq);
                _model.SetTpIdx(idx);

                BaseViewModel.Popup.SetPopupResult(true);
                BaseViewModel.Popup.Hide();
                return true;
            }
            await App.Error(Properties.Resources.SelectError, Properties.Resources.AlertSelectTpPoint, View.IconType.Error);
            return false;
        }

        public override bool OnClose()
        {
            // Sets a false result before hiding, unlike the accept, double-click and New paths,
            // which set true.
            BaseViewModel.Popup.SetPopupResult(false);
            BaseViewModel.Popup.Hide();
            return base.OnClose();
        }

        private void OnNew()
        {
            // An index equal to the current count points one past the last record; with 5 records
            // the index is 5.
            _model.SetTpIdx(_model.GetTpCnt());
            BaseViewModel.Popup.SetPopupResult(true);
            BaseViewModel.Popup.Hide();
        }

        private void LoadData()
        {
            List < JudanTpSearchGridRow > list = new List<JudanTpSearchGridRow>();

            for (int i = 0; i < _model.GetTpCnt(); i++)
            {
                Model.JdnTpRec data = _model.GetTpData(i);
                if (data != null)
                {
                    string wTuikaVal = "";
                    // Tuika is shown with four decimals only when it is below NULL_VAL and the
                    // record's Sok_Knd is not SBM; otherwise the cell is empty.
                    if ( (data.Tuika < JudanSyubo.NULL_VAL) && (data.Sok_Knd != (int)Model.J_SKND.SBM) )
                        wTuikaVal = String.Format("{0:0.0000}", data.Tuika);

                    string wSettiVal = "";
                    // Kan_Knd values other than LV and TS leave Setti empty, just as Sok_Knd
                    // values other than SBM and TP leave Tp empty.
                    if (data.Kan_Knd == (int)Model.J_KKND.LV)
                        wSettiVal = Properties.Resources.Lv;
                    else if (data.Kan_Knd == (int)Model.J_KKND.TS)
                        wSettiVal = Properties.Resources.TSMode;

                    string wTpVal = "";
                    if (data.Sok_Knd == (int)Model.J_SKND.SBM)
                        wTpVal = Properties.Resources.Bm;
                    else if (data.Sok_Knd == (int)Model.J_SKND.TP)
                        wTpVal = Properties.Resources.OdanTp;

                    JudanTpSearchGridRow d = new JudanTpSearchGridRow()
                    {
                        Name = data.Sok_Name,
                        Tuika = wTuikaVal,
                        Setti = wSettiVal,
                        Tp = wTpVal,
                        Seq = i.ToString()
                    };
                    list.Add(d);
                }
            }
            // After the list is published, New is enabled only while the record count stays below
            // JTP_MAX.
            TpSearchData = list;
            // new button
            NewButtonEnable = (_model.GetTpCnt() < Model.JudanSurveyModel.JTP_MAX)?true:false;
            InfoDsp();
        }

        private void InfoDsp()
        {
            if (TpSearchData == null) return;

            // With no selection, idx is the row count, so the counter shows one past the last row;
            // 4 rows display "  5/  4".
            int idx = TpSearchData.Count;
            if(SelectedRow != null)
            {
                idx = Convert.ToInt32(SelectedRow.Seq);

                if (DispKakuzu)
                {
                    // VData is rebuilt only when a row is selected and DispKakuzu is on; otherwise
                    // the previous drawing data stays. A new list is built each time, so the bound
                    // property gets a different instance.
                    JudanKakuzuSrv.MakeTpListData(idx);
                    VData = new List<JudanVisualData>(JudanKakuzuSrv.VData);
                }
            }

            TpCnt = String.Format("{0, 3}/{1, 3}", idx + 1, _model.GetTpCnt());
        }
    }
}
