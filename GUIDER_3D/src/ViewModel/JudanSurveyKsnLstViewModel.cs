/*
 * Lists the stored results in a grid and in a diagram and keeps the two in step. LoadData turns
 * each non-null model result into a row of formatted strings and builds diagram data through
 * JudanKakuzuSrv.MakeKsnData. Picking a point in the diagram sets SelectedPointId, which scrolls
 * the grid to the row at that index and selects it.
 */
using Melvovex.NET.Extension;
using System.Collections.Generic;
using ProjectSally.Controls;
using ProjectSally.Model;
using ProjectSally.Properties;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// Holds only display strings, already rounded and formatted.
    /// </summary>
    public class JudanKessenGridRow
    {
        public string Seq { get; set; }
        public string Name { get; set; }
        public string Tuika { get; set; }
        public string Hyoko { get; set; }
        public string KHyoko { get; set; }
        public string Kbn { get; set; }
    }

    public class JudanSurveyKsnLstViewModel : JudanSurveyPopupViewModel
    {
        private List<JudanKessenGridRow> _kessenData;
        private List<JudanVisualData> _data;
        private int _selectedId;
        private int _selectedPointId;

        /// <summary>
        /// Assigned by the view; while it is null, picks select a row without scrolling.
        /// </summary>
        public DataGridEx GridKessen { get; set; } = null;
        public List<JudanKessenGridRow> KessenData
        {
            get => _kessenData;
            set => Set(ref _kessenData, value);
        }

        public List<JudanVisualData> Data
        {
            get => _data;
            set => Set(ref _data, value);
        }

        public int SelectedId
        {
            get => _selectedId;
            set => Set(ref _selectedId, value);
        }

        public int SelectedPointId
        {
            get => _selectedPointId;
            set
            {
                SoundManager.Play(SoundType.Beep);
                // An index past the last row skips the scroll, but SelectedId is still set.
                if (GridKessen != null && KessenData != null && KessenData.Count > value)
                {
                    var row = KessenData[value];
                    GridKessen.ScrollIntoView(row);
                }
                SelectedId = value;
                _selectedPointId = value;
            }
        }

        public JudanSurveyKsnLstViewModel() : base(PopupType.JudanSurveyKsnLst)
        {
        }

        public override void OnShown()
        {
            LoadData();
            // Set after loading, so no row starts selected.
            SelectedId = -1;
        }

        private void LoadData()
        {
            var datas = new List<JudanKessenGridRow>();
            int cnt = _model.KessenCnt();
            for (int ii = 0; ii < cnt; ii++)
            {
                // 観測、後追いで追加された要素が入っている
                var row = _model.KessenRead(ii);
                if (row != null)
                {
                    var data = new JudanKessenGridRow();
                    // Right-aligned to width 3: index 4 gives "  5" and index 99 gives "100".
                    data.Seq = $"{ii + 1, 3}";
                    data.Name = row.Sok_Name;
                    double tuika = RoundUtility.Distance(row.Tuika);
                    data.Tuika = tuika.ToString("0.000");
                    // The Hyoko column shows Jiban and KHyoko shows Hyoko, both rounded by
                    // RoundUtility.Height and given three decimals.
                    double jiban = RoundUtility.Height(row.Jiban);
                    data.Hyoko = jiban.ToString("0.000");
                    double hyoko = RoundUtility.Height(row.Hyoko);
                    data.KHyoko = hyoko.ToString("0.000");
                    // Points with Henka set are labelled ChangePoint; all others are labelled
                    // SurveyPoint.
                    data.Kbn = row.Henka ? Resources.ChangePoint : Resources.SurveyPoint;
                    datas.Add(data);
                }
            }
            KessenData = datas;
            // Built after the rows, and VData is copied into a new list.
            JudanKakuzuSrv.MakeKsnData();
            Data = new List<JudanVisualData>(JudanKakuzuSrv.VData);
        }
    }
}
