/*
 * Lists the TPs held by the odan survey model in a grid and can draw a diagram of the selected TP.
 * The chosen TP index goes back through _model.TpSearch_SelectedId, with a popup result of true.
 * OnShown restores the display flag from the RegOdan container, then LoadData builds rows whose
 * Seq is the zero-based TP index as text. Selecting a row updates the "n / total" counter and,
 * while Disp is on, redraws through OdanKakuzuSrv. Double-click or OK return the selected index,
 * New returns GetTpCnt() (one past the last TP), and Cancel returns false.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Melvovex.TotalStation.Calc;
using Melvovex.Shared.Log;
using ProjectSally.View;
using ProjectSally.Controls;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using static ProjectSally.Model.OdanSurvey;
using ProjectSally.Model.PlaneSurvey;
using ProjectSally.Ssi;
using ProjectSally.Properties;
using ProjectSally.Communication.PurunMessage;
using System.Windows.Controls;
using Brimeto.Contracts.Spatial;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Core.Portable.Logging;
using ProjectSally.Communication.IPC;
using System.Windows;

namespace ProjectSally.ViewModel
{
	/// <summary>
	/// 小段成果「TP選択/新規」ポップアップViewModel
	/// </summary>
	internal class OdanSurveyTpSearchViewModel : OdanSurveyPopupViewModel
	{

		#region public commands

		public SyncCommand TpNewCommand { get; private set; }
		public SyncCommand GridDblClickCommand { get; private set; }

		#endregion

        #region public properties

        private List<TpSearchGridRow> _tpSearchData;
        public List<TpSearchGridRow> TpSearchData
        {
            get { return _tpSearchData; }
            set { Set(ref _tpSearchData, value, "TpSearchData"); }
        }
        private string _count;
        public string Count
        {
            get { return _count; }
            set { Set(ref _count, value, "Count"); }
        }
        private bool _disp;
        public bool Disp
        {
            get { return _disp; }
            set
            {
                // Every set writes the flag into the RegOdan container so the next OnShown
                // restores it. OnShown itself writes the stored value straight back.
                var newData = ProjectManager.GetContainer<RegOdan>();
                newData.KakuDsp = value;
                ProjectManager.SetContainer<RegOdan>(newData, false);

                Set(ref _disp, value, "Disp");
            }
        }
        private bool _newButtonEnable = false;
        public bool NewButtonEnable
        {
            get { return _newButtonEnable; }
            set { Set(ref _newButtonEnable, value, "NewButtonEnable"); }
        }


        /// <summary>
        /// 図描画用情報のリスト
        /// </summary>
        private List<OdanVisualData> _vData;
        public List<OdanVisualData> VData
        {
            get { return _vData; }
            set { Set(ref _vData, value, "VData"); }
        }

        private int _selectedId;
        public int SelectedId
        {
            get { return _selectedId; }
            set { Set(ref _selectedId, value, "SelectedId"); }
        }

        private TpSearchGridRow _selectedRow;
        public TpSearchGridRow SelectedRow
        {
            get { return _selectedRow; }
            set
            {
                // Seq holds the zero-based row index as text, so it converts straight back to the
                // TP index; a null row only clears the selection.
                if (value == null)
                {
                    Set(ref _selectedRow, value, "SelectedRow");
                    return;
                }
                Int32 index = Convert.ToInt32(value.Seq);
                if (Disp)
                {
                    // The diagram for the chosen TP is rebuilt only while display is on; VData is
                    // taken from the service after MakeKakuPart fills it.
                    OdanKakuzuSrv.MakeKakuPart(index, false);
                    VData = OdanKakuzuSrv.VData;
                }
                // A Seq of "2" gives index 2; with 5 TPs the counter reads "3 / 5".
                Count = String.Format("{0} / {1}", (index + 1).ToString(), _model.GetTpCnt());
                Set(ref _selectedRow, value, "SelectedRow");
            }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OdanSurveyTpSearchViewModel() :
            base(PopupType.OdanSurveyTpSearch)
        {
            TpNewCommand = new SyncCommand(OnNew);
            GridDblClickCommand = new SyncCommand(OnGridDblClick);
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~OdanSurveyTpSearchViewModel()
        {
        }

        /// <summary>
        /// 画面を表示する時呼び出されます。M VVM
        /// </summary>
        public override void OnShown()
        {
            RegOdan reg = ProjectManager.GetContainer<RegOdan>();
            // Disp is restored before LoadData because LoadData draws the first TP only when Disp
            // is true.
            Disp = reg.KakuDsp;
            // Starts with an empty diagram list so nothing from an earlier showing stays visible
            // when Disp is off.
            VData = new List<OdanVisualData>();
            LoadData();
            base.OnShown();
        }

        private void OnGridDblClick()
        {
            if (SelectedRow != null)
            {
                // Same hand-off as OnAcceptAsync; a double-click with no selected row does
                // nothing.
                Int32 idx = Convert.ToInt32(SelectedRow.Seq);
                _model.TpSearch_SelectedId = idx;
                // A result of true tells the caller to read TpSearch_SelectedId.
                Popup.SetPopupResult(true);
                Popup.Hide();
            }
        }

        /// <summary>
        /// OKボタンを押した時に呼び出されます。
        /// </summary>
        public override async Task<Boolean> OnAcceptAsync()
        {
            if (SelectedRow != null)
            {
                Int32 idx = Convert.ToInt32(SelectedRow.Seq);
                _model.TpSearch_SelectedId = idx;
                Popup.SetPopupResult(true);
                Popup.Hide();
                return true;
            }
            else
            {
                // With no row selected, an error is shown and the popup stays open.
                await App.Error(Resources.SelectError, Resources.AlertSelectData);
                return false;
            }
        }

        /// <summary>
        /// キャンセルボタンを押した時に呼び出されます。
        /// </summary>
        public override bool OnClose()
        {
            // A result of false means TpSearch_SelectedId is left as it was and should not be
            // used.
            Popup.SetPopupResult(false);
            Popup.Hide();

            return base.OnClose();
        }

        private void OnNew()
        {
            // An index equal to the TP count means a new TP; with 4 TPs this stores 4.
            _model.TpSearch_SelectedId = _model.GetTpCnt();
            Popup.SetPopupResult(true);
            Popup.Hide();
        }

        private void LoadData()
        {
            var list = new List<TpSearchGridRow>();

            for (int i = 0; i < _model.GetTpCnt(); i++)
            {
                TpRec rec = new TpRec();
                // GetTpData fills rec by ref. Indexes for which it returns false get no row, but
                // each row's Seq still matches its model index.
                if (_model.GetTpData(i, ref rec))
                {
                    var row = new TpSearchGridRow();
                    row.Seq = i.ToString();
                    // A Hoho value outside 0 to 2 leaves SettiHoho unset for that row.
                    switch (rec.Hoho)
                    {
                        case 0: row.SettiHoho = "TS直接設置";//0:直接 
                            break;
                        case 1: row.SettiHoho = "TS間接設置";//1:間接 
                            break;
                        case 2: row.SettiHoho = "レベル設置";//2:レベル
                            break;
                    }
                    row.SettiKnm = rec.Snm;
                    list.Add(row);
                }
            }
            TpSearchData = list;

            // New stays enabled only while the TP count is below TP_MAX.
            NewButtonEnable = _model.GetTpCnt() < OdanSurveyModel.TP_MAX;

            if (Disp)
            {
                // On load the diagram shows TP 0.
                OdanKakuzuSrv.MakeKakuPart(0, false);
                VData = OdanKakuzuSrv.VData;
            }
        }
    }
}
