/*
 * Lists the instrument stations of the current tsuikai info in a popup, and lets the user make one
 * of them the current station or start a new one. GetList builds one row view model per station
 * from the database, looking up the instrument and backsight coordinates by number. OnShown
 * reloads the rows each time the popup appears, and any change of selection rebuilds the
 * "index/count" label through SetPointNumber. Picking a station looks up its row by ID and, when
 * found, stores it on the shared PlaneSurveyInstPointModel instance and rebuilds that model's
 * current point list; NewInst clears the current station instead.
 */
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace ProjectSally.ViewModel
{
    public class PlaneSurveyInstPointListViewModel : BasePopupViewModel
    {
        #region Private Part
        /// <summary>
        /// Starts empty, so if SelectData is set before the first OnShown, the label reads "1/0".
        /// </summary>
        private ObservableCollection<PlaneSurveyInstPointDataViewModel> _measureList = new ObservableCollection<PlaneSurveyInstPointDataViewModel>();
        private PlaneSurveyInstPointDataViewModel _selectData;
        /// <summary>
        /// Holds the "index/count" text shown above the list, always written through the property
        /// so the view is notified.
        /// </summary>
        private string _strRegistInstPoint = string.Empty;
        #endregion

        #region PublicProperty

        public SyncCommand NewInstCommand { get; }

        public ObservableCollection<PlaneSurveyInstPointDataViewModel> MeasureList
        {
            set { Set(ref _measureList, value); }
            get { return _measureList; }
        }

        public PlaneSurveyInstPointDataViewModel SelectData
        {
            set
            {
                Set(ref _selectData, value);
                // Runs on every assignment, including null, so clearing the selection switches the
                // label back to count+1.
                SetPointNumber();
            }
            get { return _selectData; }
        }

        public string StrRegistInstPoint
        {
            set { Set(ref _strRegistInstPoint, value); }
            get { return _strRegistInstPoint; }
        }

        /// <summary>
        /// [commands] 確定
        /// </summary>
        public SyncCommand<PlaneSurveyInstPointDataViewModel> SelectCommand { get; }
        #endregion
        #region Constructor
        public PlaneSurveyInstPointListViewModel() : base(PopupType.PlaneSurveyInstPointList)
        {
            NewInstCommand = new SyncCommand(NewInst);
            SelectCommand = new SyncCommand<PlaneSurveyInstPointDataViewModel>(SelectDataViewModel);
        }
        #endregion Constructor

        #region Method
        public override void OnShown()
        {
            // The old collection is cleared before being replaced by a fresh list, and MeasureList
            // is then raised by hand because the field is assigned directly.
            _measureList.Clear();
            _measureList = PlaneSurveyInstPointDataViewModel.GetList();
            SetPointNumber();
            RaisePropertyChanged(nameof(MeasureList));
        }

        public override async Task<bool> OnAcceptAsync()
        {
            // Accepting with no row selected shows an error and returns false, and the current
            // station is not touched.
            if (_selectData == null)
            {
                await App.Error(Resources.Confirm, Resources.AlertDoNotSelectData, IconType.Error, true);
                return false;
            }
            // The row's ID is the station's Id, so this fetches the station row the list entry was
            // built from.
            var selector = WhereSelector.Gen("Id", _selectData.ID);
            var station = Database.SelectFirst<DbTsuikaiStation>(selector);
            if (station != null)
            {
                PlaneSurveyInstPointModel.Instance().CurrentStation = station;
                PlaneSurveyInstPointModel.Instance().InitCurrentPointList();
            }
            // Accepting without a matching station row still closes the popup, but leaves the
            // current station unchanged.
            return base.OnAccept();
        }

        #endregion

        #region EventsMethod
        /// <summary>
        /// Hides the popup directly rather than through OnAccept, so no station lookup runs.
        /// </summary>
        private void NewInst()
        {
            // A null current station means the next measurement starts a new instrument station.
            PlaneSurveyInstPointModel.Instance().CurrentStation = null;
            Popup.Hide();
        }
        /// <summary>
        /// 計測点の設定方法を取得
        /// </summary>
        private void SetPointNumber()
        {
            // Guards against the field being null, which can happen if GetList's result were ever
            // assigned as null.
            if (_measureList == null)
                return;
            // With nothing selected the label shows count+1, the number a new station would get;
            // for example 3 stations show "4/3".
            var index = _selectData == null ? _measureList.Count + 1 : _selectData.Seq;
            StrRegistInstPoint = string.Format("{0}/{1}", index.ToString(), this._measureList.Count.ToString());
        }
        /// <summary>
        /// Works like OnAcceptAsync but without the no-selection check, so vm must not be null
        /// because vm.ID is read at once.
        /// </summary>
        private void SelectDataViewModel(PlaneSurveyInstPointDataViewModel vm)
        {
            // When no station row matches, the current station is left as it was, but the popup
            // still hides.
            var selector = WhereSelector.Gen("Id", vm.ID);
            var station = Database.SelectFirst<DbTsuikaiStation>(selector);
            if (station != null)
            {
                PlaneSurveyInstPointModel.Instance().CurrentStation = station;
                PlaneSurveyInstPointModel.Instance().InitCurrentPointList();
            }
            Popup.Hide();

        }
        #endregion
    }

    /// <summary>
    /// One row of the station list; GetList fills every property, and the remaining properties only
    /// format those values for display.
    /// </summary>
    public class PlaneSurveyInstPointDataViewModel : BaseViewModel
    {
        #region PublicProperty
        public int ID { get; private set; }
        /// <summary>
        /// Copied from the station's Order, and used by SetPointNumber as the selected row's
        /// number.
        /// </summary>
        public int Seq { set; get; }

        public int InstNo { set; get; }
        public string InstName { set; get; } = string.Empty;
        public int BackSightNo { set; get; } 
        public string MeasureDay { get; private set; } = string.Empty;
        /// <summary>
        /// The placeholders stay only when GetList does not overwrite them; StartTime is always
        /// overwritten for listed stations.
        /// </summary>
        public string StartTime { get; private set; } = "--:--:--";
        public string EndTime { get; private set; } = "--:--:--";
        public string InstIndex
        {
            // If the instrument coordinate was not found, InstNo stays 0 and InstName stays empty,
            // so the text shows "0：" after the caption.
            get { return string.Format(Resources.InstrumentPoint + " {0}：{1}", InstNo.ToString(), InstName); }
        }
        public string BackIndex
        {
            get
            {
                // With no backsight coordinate found, only the caption is shown, without a number
                // or name.
                if (BackSightNo == 0)
                {
                    return Resources.BacksightPoint;
                }
                return string.Format(Resources.BacksightPoint + " {0}：{1}", BackSightNo.ToString(), BackSightName);
            }
        }
        /// <summary>
        /// 後視点名称
        /// </summary>
        public string BackSightName { set; get; } = string.Empty;
        #endregion

        #region PublicMethod

        /// <summary>
        /// Returns a new collection on each call, and an empty one when the model has no current
        /// tsuikai info.
        /// </summary>
        public static ObservableCollection<PlaneSurveyInstPointDataViewModel> GetList()
        {
            var viewModelList = new ObservableCollection<PlaneSurveyInstPointDataViewModel>();
            var currentTsuikai = PlaneSurveyInstPointModel.Instance().CurrentTsuikaiInfo;
            if (currentTsuikai == null)
                return viewModelList;
            // A default DateTime (year 1, midnight), used below to tell whether EndDate was ever
            // set.
            var tmpDate = new System.DateTime();
            // Listed in the stations' Order, which is also shown as Seq.
            var stations = Database.Select<DbTsuikaiStation>(WhereSelector.Gen("TsuikaiInfoID", currentTsuikai.Id)).OrderBy(x => x.Order);
            foreach (var station in stations)
            {
                var viewModel = new PlaneSurveyInstPointDataViewModel();
                var colligsInner = Database.Select<DbCollimationData>(WhereSelector.Gen("TsuikaiStationID", station.Id));
                // Only a type 1 row counts as the registered backsight here, and stations without
                // one are not listed.
                var backsightInner = colligsInner.FirstOrDefault(x => x.TsuikaiType == (int)TsuikaiPointType.BackSight);
                DbCoordinateExt dbCoord;
                if (backsightInner != null)
                {
                    // A backsight row whose coordinate cannot be found still keeps the station in
                    // the list, with BackSightNo left at 0.
                    dbCoord = CoordDataModel.GetPointFormFull(backsightInner.CoordNo);
                    if (dbCoord != null)
                    {
                        viewModel.BackSightNo = dbCoord.No;
                        viewModel.BackSightName = dbCoord.Name;
                    }
                }
                else
                {
                    continue;   // 後視が登録されていないときはスキップ
                }
                // The instrument coordinate is looked up by the station's InstCoordNo; a failed
                // lookup leaves the defaults in place.
                dbCoord = CoordDataModel.GetPointFormFull(station.InstCoordNo);
                if (dbCoord != null)
                {
                    viewModel.InstNo = dbCoord.No;
                    viewModel.InstName = dbCoord.Name;
                }
                viewModel.ID = station.Id;
                // The date and the start time both come from StartDate and use the current
                // culture's short date and long time formats.
                viewModel.MeasureDay = station.StartDate.ToShortDateString();
                viewModel.StartTime = station.StartDate.ToLongTimeString();
                // A default DateTime means no end was recorded, so the "--:--:--" placeholder is
                // kept.
                viewModel.EndTime = station.EndDate.CompareTo(tmpDate) == 0 ? viewModel.EndTime : station.EndDate.ToLongTimeString();
                viewModel.Seq = station.Order;
                viewModelList.Add(viewModel);
            }
            return viewModelList;
        }
        #endregion
    }
}
