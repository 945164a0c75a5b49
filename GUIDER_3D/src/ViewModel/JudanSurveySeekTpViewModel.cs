/*
 * Lists the earlier turning points from the model's TpName list in a grid and stores the chosen
 * entry's list index in SeekTp_SelectedId. LoadData runs on every show. It builds display rows
 * holding the formatted added distance, a method text and a type text, then tries to preselect a
 * row from the previously stored id. Accepting and double-clicking a row both parse the row's Seq
 * back to an int, store it, and hide the popup with result true. Accepting with no row selected
 * shows an error and keeps the popup open.
 */
using ProjectSally.Model;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Threading.Tasks;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// Lets the user pick a turning point recorded before the current one.
    /// </summary>
    public class JudanSurveySeekTpViewModel : JudanSurveyPopupViewModel
    {
        /// <summary>
        /// Bound to double-clicking the grid; it acts like accept, but does nothing, with no error,
        /// when no row is selected.
        /// </summary>
        public SyncCommand GridDblClickCommand { get; }

        public List<JudanSearchGridRow> SearchData
        {
            get { return _searchData; }
            set { Set(ref _searchData, value, nameof(SearchData)); }
        }
        private List<JudanSearchGridRow> _searchData;

        public JudanSearchGridRow SelectedRow
        {
            get { return _selectedRow; }
            set { Set(ref _selectedRow, value, nameof(SelectedRow)); }
        }
        private JudanSearchGridRow _selectedRow;

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set { Set(ref _selectedIndex, value, nameof(SelectedIndex)); }
        }
        private int _selectedIndex;


        public JudanSurveySeekTpViewModel() : base(PopupType.JudanSurveySeekTp)
        {
            GridDblClickCommand = new SyncCommand(OnGridDblClick);
        }

        public override void OnShown()
        {
            // Rows are rebuilt on each show, so the filter uses the model's current TpIdx.
            LoadData();

            base.OnShown();
        }

        public override async Task<bool> OnAcceptAsync()
        {
            if (SelectedRow != null)
            {
                // Seq is the index in the turning-point name list, not the row position in the
                // grid.
                _model.SeekTp_SelectedId = System.Convert.ToInt32(SelectedRow.Seq);
                Popup.SetPopupResult(true);
                Popup.Hide();
                return true;
            }
            else
            {
                await App.Error(Properties.Resources.SelectError, Properties.Resources.AlertSelectTpPoint, View.IconType.Error);
                return false;
            }
        }

        private void OnNew()
        {
            // Stores the observation count from KansokuCnt() as the id rather than an index from
            // the turning-point list.
            _model.SeekTp_SelectedId = _model.KansokuCnt();
            Popup.SetPopupResult(true);
            Popup.Hide();
        }

        private void OnGridDblClick()
        {
            if (SelectedRow != null)
            {
                _model.SeekTp_SelectedId = System.Convert.ToInt32(SelectedRow.Seq);
                Popup.SetPopupResult(true);
                Popup.Hide();
            }
        }

        private void LoadData()
        {
            List<JudanSearchGridRow> list = new List<JudanSearchGridRow>();

            double panelStation = JudanSyubo.NULL_VAL;

            int cnt = _model.CntTpName();
            for (var i = 0; i < cnt; ++i)
            {
                var tmp = _model.GetTpName(i);
                // Only entries whose TpIdx is below the current one are listed.
                if (_model.GetTpIdx() > tmp.TpIdx)
                {

                    JudanSearchGridRow row = new JudanSearchGridRow();

                    // Display.
                    row.Seq = i.ToString();
                    row.Name = tmp.Sok_Name;
                    J_SKND kind = (J_SKND)tmp.Sok_Knd;
                    switch (kind)
                    {
                        case J_SKND.SOK:
                        case J_SKND.DS:
                        case J_SKND.DP:
                            // The distance is shown only for SOK, DS and DP kinds with a value
                            // below NULL_VAL; otherwise Tuika stays null and the cell is empty.
                            if (tmp.Tuika < JudanSyubo.NULL_VAL)
                            {
                                row.Tuika = string.Format("{0:0.0000}", tmp.Tuika);
                            }
                            break;
                        default:
                            break;
                    }
                    J_KKND kansokuKind = (J_KKND)tmp.Kan_Knd;
                    // Method kinds other than LV and TS leave Hoho null.
                    switch (kansokuKind)
                    {
                        case J_KKND.LV: row.Hoho = Properties.Resources.Lv; break;
                        case J_KKND.TS: row.Hoho = Properties.Resources.TSMode; break;
                    }
                    // DS and DP have no case here, so their Type stays null.
                    switch (kind)
                    {
                        case J_SKND.SOK: row.Type = Properties.Resources.SurveyPoint; break;
                        case J_SKND.HENKA: row.Type = Properties.Resources.ChangePoint; break;
                        case J_SKND.NINNI: row.Type = Properties.Resources.AnyPoint; break;
                        // POLE overwrites the Hoho set by the method switch above, so pole rows
                        // show the Pl text whatever their method kind.
                        case J_SKND.POLE: row.Hoho = Properties.Resources.Pl; row.Type = Properties.Resources.Pole; break;
                        case J_SKND.EBM: row.Type = Properties.Resources.Ebm; break;
                    }

                    list.Add(row);
                }
            }
            SearchData = list;
            // Rows are filtered, so the saved id can differ from the grid index and may select a
            // different row.
            if (_model.SeekTp_SelectedId < cnt)
            {
                SelectedIndex = _model.SeekTp_SelectedId; 
            }
        }
    }


    /// <summary>
    /// One grid row, with every field a display string; Seq is converted back to an int when a row
    /// is chosen.
    /// </summary>
    public class JudanSearchGridRow
    {
        public string Name { get; set; }
        public string Tuika { get; set;}
        public string Hoho { get; set; }
        public string Type { get; set; }
        public string Seq { get; set; }
    }
}
