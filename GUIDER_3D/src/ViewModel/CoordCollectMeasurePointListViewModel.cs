/*
 * Shows the shared coordinate-collection records in a popup and lets the user choose which record
 * to edit. The choice is written back as a zero-based RecodeIndex on the CoordCollectModel
 * singleton. OnShown rebuilds the list, numbers each record's Seq from 1, and shows a "current /
 * total" counter. Picking a row updates the counter. Clicking a row or accepting sets RecodeIndex
 * from that row's Seq. The new-point button sets RecodeIndex one past the last record, and each of
 * these paths closes the popup.
 */
using ProjectSally.Model;
using ProjectSally.View;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace ProjectSally.ViewModel
{
    public class CoordCollectMeasurePointListViewModel : BasePopupViewModel
    {
        #region インスタンス変数

        /// <summary> インスタンス </summary>
        private CoordCollectModel _instance = CoordCollectModel.Instance();
        /// <summary> 測定リストのコレクション </summary>
        private ObservableCollection<CoordCollectRecodeModel> _measureList = new ObservableCollection<CoordCollectRecodeModel>();
        /// <summary> リストの選択されているアイテム </summary>
        private CoordCollectRecodeModel _selectData;
        /// <summary> 測点番号 </summary>
        private string _registObsPoint;

        #endregion

        #region プロパティ

        /// <summary> 「新規測点」ボタンのコマンド </summary>
        public SyncCommand NewPointCommand { get; private set; }
        /// <summary> リスト選択処理のコマンド </summary>
        public SyncCommand SelectCommand { get; private set; }
        /// <summary> 測定リストのコレクション </summary>
        public ObservableCollection<CoordCollectRecodeModel> MeasureList
        {
            get { return _measureList; }
            set { Set(ref _measureList, value); }
        }
        /// <summary> リストの選択されているアイテム </summary>
        public CoordCollectRecodeModel SelectData
        {
            get { return _selectData; }
            set 
            { 
                Set(ref _selectData, value);
                // Seq is already 1-based, so it is shown as is; picking the third of five rows
                // gives "3 / 5".
                SetObsNum(_selectData.Seq);
            }

        }
        /// <summary> 測点番号 </summary>
        public string RegistObsPoint
        {
            get { return _registObsPoint; }
            set { Set(ref _registObsPoint, value); }
        }
        #endregion 

        /// <summary>
        /// コンストラクタ 
        /// </summary>
        public CoordCollectMeasurePointListViewModel() :
            base(PopupType.CoordCollectMeasurePointList)
        {
            NewPointCommand = new SyncCommand(NewPoint);//新規測点ボタン
            SelectCommand = new SyncCommand(SelectPoint);
        }

        /// <summary> 測点リストボタンを押した時の処理 </summary>
        public override void OnShown()
        {
            SetMeasureList();
        }

        /// <summary> 確定 </summary>
        public override async Task<bool> OnAcceptAsync()
        {
            if (_selectData == null)
            {
                await App.Error(Properties.Resources.Confirm, Properties.Resources.AlertDoNotSelectData);
                return false;
            }
            // Turns the 1-based Seq back into the zero-based index used by RecodeList.
            _instance.RecodeIndex = _selectData.Seq - 1;
            return base.OnAccept();
        }

        #region Private Method

        /// <summary>
        /// 測点リスト読み込み
        /// </summary>
        private void SetMeasureList()
        {
            // The same collection instance is cleared and refilled, so views bound to MeasureList
            // keep their binding.
            _measureList.Clear();//前回のデータは消す

            int i = 1;//測点番号を入れる

            foreach (CoordCollectRecodeModel model in _instance.RecodeList)
            {
                // Seq is written onto the model objects themselves, so the 1..n numbering follows
                // RecodeList order and subtracting 1 recovers the index.
                model.Seq = i;
                _measureList.Add(model);
                i++;
            }

            // RecodeIndex is zero-based, hence the +1. After NewPoint with five records,
            // RecodeIndex is 5, so this shows "6 / 5".
            SetObsNum(_instance.RecodeIndex + 1);//現在の編集中の測点番号を設定
            // Raised by hand because the collection changed in place and the MeasureList setter
            // never ran.
            RaisePropertyChanged("MeasureList");
        }

        /// <summary>
        /// 測点番号を表示する
        /// </summary>
        /// <param name="index"></param>
        private void SetObsNum(int index)
        {
            // Formats as "index / count", for example "2 / 7".
            RegistObsPoint = string.Format("{0} / {1}",
                index.ToString(),
                _measureList.Count.ToString());
        }

        /// <summary> 新規測点ボタンを押した時の処理 </summary>
        private void NewPoint()
        {
            // An index equal to the record count points past the last record, which is how a new
            // point is marked.
            _instance.RecodeIndex = _instance.RecodeList.Count;
            Popup.Hide();
        }

        /// <summary>
        /// リスト項目がクリックされた時の処理
        /// </summary>
        private void SelectPoint()
        {
            // Same 1-based to zero-based conversion as OnAcceptAsync, but it closes the popup
            // directly without the accept path.
            _instance.RecodeIndex = _selectData.Seq - 1;
            Popup.Hide();
        }

        #endregion
    }
}
