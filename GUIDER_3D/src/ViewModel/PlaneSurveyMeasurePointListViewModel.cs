/*
 * Drives a popup for picking an observation point from one of six point groups, flagged by Is1r,
 * Is1L, Is2L, Is2r, Is3r and Is3L. Setting a flag goes through SetData, which clears the other
 * five flags, rebuilds MeasureList from PlaneSurveyInstPointModel's list for that group index,
 * numbers the points found in the current point list, and raises the change notices. OnShown
 * resets state, selects group 0 and reads the remeasure flag from Attribute. NewPoint returns a
 * computed point without any checks, while SelectCommand and OnAcceptAsync go through CheckData,
 * which puts the chosen point into the popup result.
 */
using ProjectSally.Common.Compatibility;
using ProjectSally.Model;
using ProjectSally.Ssi;
using ProjectSally.View;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 観測点一覧ViewModelクラスです。
    /// </summary>
    public class PlaneSurveyMeasurePointListViewModel : BasePopupViewModel
    {
        //---------------------------------------
        // メンバー変数
        //---------------------------------------
        private bool? _isRemeasure = false;
        /// <summary>
        /// SetListData replaces this collection rather than editing it, so the view learns of a new
        /// list only through the explicit MeasureList notice raised in SetData.
        /// </summary>
        private ObservableCollection<PlaneSurveyPointInfoBaseModel> _measureList = new ObservableCollection<PlaneSurveyPointInfoBaseModel>();
        /// <summary>
        /// All six group flags start true, but the SetData(0, true) call in OnShown leaves only
        /// _is1r set, and each later SetData from a flag property leaves exactly one flag true.
        /// </summary>
        private bool _is1r = true;
        private bool _is1L = true;
        private bool _is2L = true;
        private bool _is2r = true;
        private bool _is3r = true;
        private bool _is3L = true;
        /// <summary>
        /// Written by SetListData and kept apart from the model's own IsNewPoint, which OnShown and
        /// NewPoint set.
        /// </summary>
        private bool _isNewPoint;
        private PlaneSurveyPointInfoBaseModel _selectData;
        private string _selectMessage = ProjectSally.Properties.Resources.SelectMeasurePoint;

        //---------------------------------------
        // プロパティ
        //---------------------------------------
        /// <summary>
        /// 新規点追加Commandバインド用のプロパティです。
        /// </summary>
        public SyncCommand NewPointCommand { get; }
        /// <summary>
        /// 選択Commandバインド用のプロパティです。
        /// </summary>
        public SyncCommand SelectCommand { get; }
        /// <summary>
        /// 設置番号の観測点リストのプロパティです。
        /// </summary>
        public ObservableCollection<PlaneSurveyPointInfoBaseModel> MeasureList
        {
            get { return _measureList; }
            set { Set(ref _measureList, value); }
        }
        /// <summary>
        /// 選択したデータリストのプロパティです。
        /// </summary>
        public PlaneSurveyPointInfoBaseModel SelectData
        {
            get { return _selectData; }
            set { Set(ref _selectData, value); }
        }
        /// <summary>
        /// 登録した観測点数のプロパティです。
        /// </summary>
        public int RegistObsPoint
        {
            get
            {
                // Counts the model's current point list on every read and gives 0 when the list is
                // null; with no backing field, SetData raises its notice by name.
                return (PlaneSurveyInstPointModel.Instance().CurrentPointList == null) ? 0 : PlaneSurveyInstPointModel.Instance().CurrentPointList.Count();
            }
        }
        /// <summary>
        /// 1楕円点かどうかを示すbool値のプロパティです。
        /// </summary>
        public bool Is1r
        {
            get { return _is1r; }
            // CallerMemberName supplies "Is1r" as propName, which ModeCheck uses to restore this
            // flag if the binding tries to clear it.
            set { SetData(0, value); }
        }
        /// <summary>
        /// 1弧上点かどうかを示すbool値のプロパティです。
        /// </summary>
        public bool Is1L
        {
            get { return _is1L; }
            set { SetData(1, value); }
        }
        /// <summary>
        /// 2弧上点かどうかを示すbool値のプロパティです。
        /// </summary>
        public bool Is2L
        {
            get { return _is2L; }
            set { SetData(2, value); }
        }
        /// <summary>
        /// 2楕円点かどうかを示すbool値のプロパティです。
        /// </summary>
        public bool Is2r
        {
            get { return _is2r; }
            // Is2r maps to index 3 and Is2L to index 2, so the indices do not follow the order of
            // the properties.
            set { SetData(3, value); }
        }
        /// <summary>
        /// 3楕円上点かどうかを示すbool値のプロパティです。
        /// </summary>
        public bool Is3r
        {
            get { return _is3r; }
            set { SetData(4, value); }
        }
        /// <summary>
        /// 3弧上点かどうかを示すbool値のプロパティです。
        /// </summary>
        public bool Is3L
        {
            get { return _is3L; }
            set { SetData(5, value); }
        }
        /// <summary>
        /// 新規設置点かどうかを示すbool値のプロパティです。
        /// </summary>
        public bool IsNewPoint
        {
            get { return _isNewPoint; }
            set { Set(ref _isNewPoint, value); }
        }
        /// <summary>
        /// 表示するメッセージのプロパティです。
        /// </summary>
        public string SelectMessage
        {
            get { return _selectMessage; }
            set { Set(ref _selectMessage, value); }
        }

        //---------------------------------------
        // コンストラクタ
        //---------------------------------------
        /// <summary>
        /// コンストラクター
        /// </summary>
        public PlaneSurveyMeasurePointListViewModel() : base(PopupType.PlaneSurveyMeasurePointList)
        {
            NewPointCommand = new SyncCommand(NewPoint);
            SelectCommand = new SyncCommand(SelectPoint);
        }

        //---------------------------------------
        // メソッド
        //---------------------------------------
        /// <summary>
        /// ポップアップ画面表示時に行う処理です。
        /// </summary>
        public override void OnShown()
        {
            // Reset before Attribute is read, so a showing without a bool Attribute is never left
            // in remeasure mode by an earlier showing.
            _isRemeasure = false;
            // Empties the old collection; SetData below then replaces it with a fresh one for
            // group 0.
            _measureList.Clear();
            var instPoint = PlaneSurveyInstPointModel.Instance();
            instPoint.IsNewPoint = false;
            // Selects group 0 and builds its list; propName here is "OnShown", and ModeCheck
            // ignores it because the value passed is true.
            SetData(0, true);
            if (Attribute is bool isRemeasure)
            {
                _isRemeasure = isRemeasure;
            }
            // Must follow the Attribute read, since SetMessage branches on _isRemeasure.
            SetMessage();
        }
        /// <summary>
        /// ポップアップ画面が閉じられたときの処理です。
        /// </summary>
        /// <returns>ポップアップ画面を閉じるかのBool値</returns>
        public override async Task<bool> OnAcceptAsync()
        {
            // Only CheckData puts a result into the popup; when it fails it has already shown an
            // error, and false keeps the popup open.
            if (await CheckData())
            {
                return await base.OnAcceptAsync();
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 画面の表示メッセージの設定を行います。
        /// </summary>
        private void SetMessage()
        {
            // 再観測の場合
            if ((bool)_isRemeasure)
            {
                SelectMessage = ProjectSally.Properties.Resources.DoNotSelectRemeasure;
            }
            else
            {
                SelectMessage = ProjectSally.Properties.Resources.SelectMeasurePoint;
            }
        }
        /// <summary>
        /// 新規点ボタンを押したときの処理です。
        /// </summary>
        private void NewPoint()
        {
            var instPoint = PlaneSurveyInstPointModel.Instance();
            instPoint.IsNewPoint = true;
            // 外向き・内向きの設定の場合
            int number = 0;
            // number is 0 when the vision container exists and the image is not flipped, 1 when it
            // is flipped, and the model's TsuikaiNumber when there is no container.
            if (VisionManager.Container != null)
            {
                if (!VisionManager.Container.IsImageFlipped)
                {
                    number = 0;
                }
                else
                {
                    number = 1;
                }
            }
            else
            {
                number = instPoint.TsuikaiNumber;
            }

            var list = instPoint.GetTsuikaiNumberList(number);
            // Only BackSight and Collimation points count here; the remeasure kinds are left out.
            var listResult = list.Where(x => x.TsuikaiType == TsuikaiPointType.BackSight || x.TsuikaiType == TsuikaiPointType.Collimation).ToList();
            // 外向きの場合
            if (number == 0)
            {
                // For 0 the point with the highest Order is returned; any other number, including
                // a TsuikaiNumber above 1, takes the lowest Order. With no matching point the
                // result is null.
                Popup.SetPopupResult(listResult.OrderBy(x => x.Order).LastOrDefault());
            }
            // 内向きの場合
            else
            {
                Popup.SetPopupResult(listResult.OrderBy(x => x.Order).FirstOrDefault());
            }
            // Hides without calling CheckData, so the selection and remeasure checks do not apply
            // on this path.
            Popup.Hide();
        }
        /// <summary>
        /// 楕円点・弧上点別のリストに登録してある測点の設定を行います。
        /// </summary>
        /// <param name="number">楕円点・弧上のNumber</param>
        private void SetData(int number, bool value, [CallerMemberName] string propName = null)
        {
            switch (number)
            {
                //1楕円
                case 0:
                    _is1r = value;
                    _is1L = false;
                    _is2L = false;
                    _is2r = false;
                    _is3r = false;
                    _is3L = false;
                    break;
                //1弧上
                case 1:
                    _is1r = false;
                    _is1L = value;
                    _is2L = false;
                    _is2r = false;
                    _is3r = false;
                    _is3L = false;
                    break;
                //2弧上
                case 2:
                    _is1r = false;
                    _is1L = false;
                    _is2L = value;
                    _is2r = false;
                    _is3r = false;
                    _is3L = false;
                    break;
                //2楕円
                case 3:
                    _is1r = false;
                    _is1L = false;
                    _is2L = false;
                    _is2r = value;
                    _is3r = false;
                    _is3L = false;
                    break;
                //3楕円
                case 4:
                    _is1r = false;
                    _is1L = false;
                    _is2L = false;
                    _is2r = false;
                    _is3r = value;
                    _is3L = false;
                    break;
                //3弧上
                case 5:
                    _is1r = false;
                    _is1L = false;
                    _is2L = false;
                    _is2r = false;
                    _is3r = false;
                    _is3L = value;
                    break;
            }
            // ModeCheck runs after the switch so it can see the all-false state that a false value
            // leaves. For example, unchecking Is2L calls SetData(2, false, "Is2L"), which clears
            // all six flags, and ModeCheck then sets _is2L back to true.
            ModeCheck(propName);
            // SetListData receives the group index, not the property name.
            SetListData(number);
            // The fields and the list were written directly, so the MeasureList and RegistObsPoint
            // notices are raised here; the flag notices come from ModeCheck.
            RaisePropertyChanged("MeasureList");
            RaisePropertyChanged("RegistObsPoint");
        }

        /// <summary>
        /// 楕円点・弧上点別のリストをセットします。
        /// </summary>
        private void SetListData(int number)
        {
            // The current point list is copied into a buffer before anything else, because
            // InitCurrentPointList is called near the end and the Seq numbers are taken from the
            // buffered copy.
            var instPoint = PlaneSurveyInstPointModel.Instance();
            // 20151014  登録リストに二つ以上のデータがある場合、不整合が発生するので、再Read
            ObservableCollection<PlaneSurveyPointInfoBaseModel> buffCurrentPointList = new ObservableCollection<PlaneSurveyPointInfoBaseModel>(instPoint.CurrentPointList);

            // The list puts BackSight and Collimation points first, sorted by Order, then appends
            // the remeasure kinds, also sorted by Order.
            var list = instPoint.GetTsuikaiNumberList(number);
            var listResult = list.Where(x => x.TsuikaiType == TsuikaiPointType.BackSight || x.TsuikaiType == TsuikaiPointType.Collimation).ToList();
            listResult = listResult.OrderBy(x => x.Order).ToList();
            var resultList = list.Where(x => x.TsuikaiType == TsuikaiPointType.BackSightReMeasure || x.TsuikaiType == TsuikaiPointType.CollimationReMeasure).ToList();
            resultList = resultList.OrderBy(x => x.Order).ToList();
            listResult.AddRange(resultList); // 再観測点のObs決定
            // Assigned to the field directly, bypassing Set.
            _measureList = new ObservableCollection<PlaneSurveyPointInfoBaseModel>(listResult);
            // Seq becomes the 1-based position of a point in the buffered list. With a buffer of
            // [A, B] and B present in the list, B gets Seq 2. The break stops at the first entry
            // with that ID; entries not in the buffer keep their Seq.
            for (int i = 0; i < buffCurrentPointList.Count(); i++)
            {
                for (int j = 0; j < _measureList.Count; j++)
                {
                    if (buffCurrentPointList[i].ID == _measureList[j].ID)
                    {
                        _measureList[j].Seq = i + 1;
                        break;
                    }
                }
            }

            // Runs after the buffer has been used. RegistObsPoint, raised after this method
            // returns, then counts the list as InitCurrentPointList leaves it.
            instPoint.InitCurrentPointList();
            // Any remeasure point clears IsNewPoint; without one, IsNewPoint is true only when the
            // model's TsuikaiNumber is at most 1.
            if (resultList.Count() > 0)
            {
                IsNewPoint = false;            // 再観測点は存在
            }
            else
            {
                IsNewPoint = (instPoint.TsuikaiNumber <= 1) ? true : false;
            }
        }
        /// <summary>
        /// 楕円点・弧上点がどちらもfalseの場合にtrueにして、PropertyChangedを発動します。
        /// </summary>
        private void ModeCheck(string propName)
        {
            // The flag named by propName is set back to true only when all six flags are false,
            // the state a false value leaves. Names outside the six, such as "OnShown", change
            // nothing.
            if (!_is1r && !_is1L && !_is2L && !_is2r && !_is3r && !_is3L)
            {
                switch (propName)
                {
                    case "Is1r":
                        _is1r = true;
                        break;
                    case "Is1L":
                        _is1L = true;
                        break;
                    case "Is2r":
                        _is2r = true;
                        break;
                    case "Is2L":
                        _is2L = true;
                        break;
                    case "Is3r":
                        _is3r = true;
                        break;
                    case "Is3L":
                        _is3L = true;
                        break;
                }
            }
            // All six notices are raised because SetData may have changed any of them.
            RaisePropertyChanged("Is1r");
            RaisePropertyChanged("Is1L");
            RaisePropertyChanged("Is2r");
            RaisePropertyChanged("Is2L");
            RaisePropertyChanged("Is3r");
            RaisePropertyChanged("Is3L");
        }
        /// <summary>
        /// 選択したときの処理です。
        /// </summary>
        private async void SelectPoint()
        {
            // Hides only when CheckData passes; by then CheckData has either set the popup result
            // or shown an error.
            if (await CheckData())
            {
                Popup.Hide();
            }
        }
        /// <summary>
        /// 選択したデータが適切かどうかのチェックを行います。
        /// </summary>
        private async Task<bool> CheckData()
        {
            // 再観測の場合
            if ((bool)_isRemeasure)
            {
                // In remeasure mode every check is skipped and no popup result is set.
                return true;
            }
            // データが選択されてなかった場合
            if (_selectData == null)
            {
                // Nothing is selected: an error is shown and the popup stays open.
                await App.Error(ProjectSally.Properties.Resources.Confirm, ProjectSally.Properties.Resources.AlertDoNotSelectData, IconType.Error, true);
                return false;
            }
            // 再観測点が含まれていた場合
            if (_selectData.IsExistRemeasure())
            {
                // A point whose IsExistRemeasure returns true is refused with its own message.
                await App.Error(ProjectSally.Properties.Resources.Confirm, ProjectSally.Properties.Resources.AlertDoNotSelectRemeasure, IconType.Error, true);
                return false;
            }
            // The result is set only after all checks pass.
            Popup.SetPopupResult(_selectData);
            return true;
        }
    }
}
