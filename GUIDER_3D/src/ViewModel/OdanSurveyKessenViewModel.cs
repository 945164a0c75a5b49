/*
 * Prepares a confirmation view of the Kessen records stored in the model: a grid of every readable
 * record plus the full figure from OdanKakuzuSrv. OnShown builds the grid rows first, then calls
 * MakeKakuAll and exposes its VData list as Data. SelectedId is only stored; nothing in this class
 * reacts to it.
 */
using System.Collections.Generic;
using Melvovex.Database;
using ProjectSally.Common;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Estimate;
using ProjectSally.Model;
using static ProjectSally.Model.OdanSurvey;
using ProjectSally.Properties;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 横断測量 角結線確認の ビューモデルクラスです
    /// </summary>
    internal class OdanSurveyKessenViewModel : OdanSurveyPopupViewModel
    {
        public List<KessenGridRow> KessenData
        {
            get => _kessenData;
            set => Set(ref _kessenData, value);
        }
        public List<Controls.OdanVisualData> Data
        {
            get => _data;
            set => Set(ref _data, value);
        }

        public int SelectedId
        {
            get => _selectedId;
            set => Set(ref _selectedId, value);
        }

        private List<KessenGridRow> _kessenData;
        private List<Controls.OdanVisualData> _data;

        private int _selectedId;
        public OdanSurveyKessenViewModel() : base(PopupType.OdanSurveyKessen)
        {
        }
        ~OdanSurveyKessenViewModel()
        {
        }
        /// <summary>
        /// 画面を出す時に通る
        /// /// </summary>
        public override void OnShown()
        {
            // The grid and the figure read separate sources, the model's records and
            // OdanKakuzuSrv.VData, so the order of these two steps does not feed one into the
            // other.
            LoadData();
            OdanKakuzuSrv.MakeKakuAll();
            Data = OdanKakuzuSrv.VData;
            base.OnShown();
        }

        /// <summary>
        /// Gridに表示するデータを作成する
        /// </summary>
        private void LoadData()
        {
            List<KessenGridRow> data = new List<KessenGridRow>();
            // GetKessenCnt() is evaluated on every pass; a null record is skipped, and since Seq
            // is the position plus one the numbering then has a gap, for example 1, 2, 4.
            for (int i = 0; i < _model.GetKessenCnt(); i++)
            {
                DbOdanKessenJoho dbGa = _model.KessenRead(i);
                if (dbGa != null)
                {
                    // Gridのソースを作成
                    KessenGridRow gr = new KessenGridRow();
                    // 通し番号
                    gr.Seq = (i + 1).ToString();

                    // 交点名
                    gr.Knm = dbGa.Knm;
                    // 距離
                    gr.Kyori = RoundUtility.Distance(dbGa.Kyori).ToString();
                    // 標高
                    gr.Hyoko = RoundUtility.Height(dbGa.Hyoko).ToString();
                    // 交点標高
                    gr.KHyoko = RoundUtility.Height(dbGa.KHyoko).ToString();
                    // 種別
                    string lineType = string.Empty;
                    // A Syu or Kbn outside the listed cases gives an empty column because both
                    // strings start as string.Empty; distance and both heights go through
                    // RoundUtility before conversion.
                    switch (dbGa.Syu)
                    {
                        case 0: lineType = Resources.MainSection; break;
                        case 1: lineType = Resources.AuxiliarySection; break;
                    }
                    gr.LineType = lineType;
                    // 区分
                    string kbn = string.Empty;
                    switch (dbGa.Kbn)
                    {
                        case 0: kbn = Resources.KnownPoint; break;
                        case 1: kbn = Resources.ObservationPoint; break;
                        case 2: kbn = Resources.CalcPoint; break;
                        case 3: kbn = Resources.OdanMemoExpansionPoint; break;
                    }
                    gr.Kbn = kbn;

                    data.Add(gr);

                }
            }
            KessenData = data;
        }
    }
}
