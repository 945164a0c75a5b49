/*
 * Steps through re-measuring the points of one pair of TsuikaiNumber indexes, with the inherited
 * point properties acting as the current point. GetData takes the BackSight and Collimation rows
 * of the pair chosen by the parent's ReMeasureTsuikaiNumber and retypes them as re-measure rows.
 * _reMeasureList then works as a queue whose head is the current point, and _deleteList as a stack
 * of handled points. SetNextData loads the head, sets the IsFirst flags and turns the face.
 * DeleteData, UpdateData and ChangeData move points between the two lists to go forward, go back,
 * or switch to the other index of the pair. Init has to run first to fill the lists.
 */
#pragma warning disable CS1591
#pragma warning disable SA1600
using System.Collections.Generic;
using System.Linq;
using Melvovex.Calc;
using ProjectSally.ViewModel;

namespace ProjectSally.Model
{
    /// <summary>
    /// 追加再測情報モデル
    /// </summary>
    public class PlaneSurveyPointInfoReMeasureModel : PlaneSurveyPointInfoCollimationF2Model
    {
        /// <summary>
        /// Pending points in list order; element 0 is the point loaded by SetNextData.
        /// </summary>
        private List<PlaneSurveyPointInfoBaseModel> _reMeasureList = new List<PlaneSurveyPointInfoBaseModel>();
        /// <summary>
        /// Handled points, with the last element being the most recent one; UpdateData and
        /// RemeasureListAdd restore points from that end.
        /// </summary>
        private List<PlaneSurveyPointInfoBaseModel> _deleteList = new List<PlaneSurveyPointInfoBaseModel>();

        private bool _isFirst;
        private bool _isFirstMeasure;

        public bool IsFirst
        {
            get => _isFirst;
            set => Set(ref _isFirst, value, nameof(IsFirst));
        }

        public bool IsFirstMeasure
        {
            get => _isFirstMeasure;
            set => Set(ref _isFirstMeasure, value, nameof(IsFirstMeasure));
        }

        /// <summary>
        /// 再測データ取得
        /// </summary>
        /// <returns>true:データあり false:データなし</returns>
        public bool Init()
        {
            _reMeasureList.Clear();
            _deleteList.Clear();
            var isExist = GetData();
            if (isExist)
            {
                isExist = SetNextData();
            }

            return isExist;
        }

        /// <summary>
        /// 再測データ取得
        /// </summary>
        /// <returns>true:データあり false:データなし</returns>
        public bool GetData()
        {
            List<PlaneSurveyPointInfoBaseModel> list = new List<PlaneSurveyPointInfoBaseModel>();
            switch (ParentModel.ReMeasureTsuikaiNumber)
            {
                // ReMeasureTsuikaiNumber 1, 2 and 3 select indexes 0/1, 2/3 and 4/5; any other
                // value gives no data.
                case 1: list = ParentModel.CurrentPointList.Where(x => x.TsuikaiNumber == 0 || x.TsuikaiNumber == 1).ToList(); break;
                case 2: list = ParentModel.CurrentPointList.Where(x => x.TsuikaiNumber == 2 || x.TsuikaiNumber == 3).ToList(); break;
                case 3: list = ParentModel.CurrentPointList.Where(x => x.TsuikaiNumber == 4 || x.TsuikaiNumber == 5).ToList(); break;
                default: return false;
            }

            list = list.Where(x => x.TsuikaiType == TsuikaiPointType.BackSight || x.TsuikaiType == TsuikaiPointType.Collimation).ToList();
            if (list.Count == 0)
            {
                return false;
            }

            // The listed objects are retyped in place, so these entries of the parent's current
            // list become re-measure rows before InitCurrentPointList runs.
            foreach (var p in list)
            {
                if (p.TsuikaiType == TsuikaiPointType.BackSight)
                {
                    p.TsuikaiType = TsuikaiPointType.BackSightReMeasure;
                }
                else if (p.TsuikaiType == TsuikaiPointType.Collimation)
                {
                    p.TsuikaiType = TsuikaiPointType.CollimationReMeasure;
                }
            }

            _reMeasureList = list;
            ParentModel.InitCurrentPointList();
            return true;
        }

        /// <summary>
        /// 次データセット
        /// </summary>
        /// <returns>true:データあり false:データなし</returns>
        public bool SetNextData()
        {
            if (_reMeasureList.Count == 0)
            {
                return false;
            }

            // The head is only read here; it leaves the queue through DeleteData or ChangeData.
            var data = _reMeasureList[0];
            TsuikaiNumber = data.TsuikaiNumber;
            switch (TsuikaiNumber)
            {
                // IsFirst is set only at index 0. IsFirstMeasure is also set only there, and stays
                // false when the head is the backsight.
                case 0:
                    IsFirst = true;
                    IsFirstMeasure = data.TsuikaiType == TsuikaiPointType.BackSightReMeasure ? false : true;
                    break;
                default:
                    IsFirst = false;
                    IsFirstMeasure = false;
                    break;
            }

            SetNextData(data, data.TsuikaiNumber);

            // Records whether this point's partner row exists in the parent's list, meaning the
            // paired index with the same TsuikaiType and Order.
            IsDataExist = CheckTsuikai();

            // 反転処理
            TurnDirection();

            return true;
        }

        /// <summary>
        /// データ比較
        /// </summary>
        /// <returns>true:データ変更あり false:データ変更なし</returns>
        public bool Compare()
        {
            // Without a stored row having the same index, point number, DataType and TsuikaiType
            // the result is false; otherwise DataCompare decides.
            var model = ParentModel.CurrentPointList.Where(x => x.TsuikaiNumber == TsuikaiNumber && x.SelectCoord.No == SelectCoord.No && x.DataType == DataType && x.TsuikaiType == TsuikaiType).FirstOrDefault();
            if (model == null)
            {
                return false;
            }

            return DataCompare(model);
        }

        /// <summary>
        /// F1データか判定
        /// </summary>
        /// <returns>true:F1データ false:F2データ</returns>
        public bool CheckVerticalAngle()
        {
            // An unset VA is never accepted. Unlike CheckF1Data, the radians are not normalized
            // before CheckF1.
            if (double.IsNaN(_va))
            {
                return false;
            }

            double angle = AngUtil.DmsToRad(_va);
            // Indexes 0, 3 and 4 expect face 1, while 1, 2 and 5 expect the other face; this is
            // the same split TurnDirection uses. Any other index gives false.
            switch (TsuikaiNumber)
            {
                case 0:
                case 3:
                case 4:
                    return CheckF1(angle);
                case 1:
                case 2:
                case 5:
                    return !CheckF1(angle);
            }

            return false;
        }

        private void TurnDirection()
        {
            // Indexes 0, 3 and 4 need an unflipped image and 1, 2 and 5 a flipped one. ChangeFace
            // runs only on a mismatch and only when a vision container exists.
            switch (TsuikaiNumber)
            {
                case 0:
                case 3:
                case 4:
                    if (ProjectSally.Ssi.VisionManager.Container != null)
                    {
                        if (ProjectSally.Ssi.VisionManager.Container.IsImageFlipped)
                        {
                            Ssi.ServoManager.ChangeFace();
                        }
                    }

                    break;
                case 1:
                case 2:
                case 5:
                    if (ProjectSally.Ssi.VisionManager.Container != null)
                    {
                        if (!ProjectSally.Ssi.VisionManager.Container.IsImageFlipped)
                        {
                            Ssi.ServoManager.ChangeFace();
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// 再測リストから削除
        /// </summary>
        /// <param name="inputType">入力タイプ</param>
        public void DeleteData(int inputType)
        {
            if (_reMeasureList.Count == 0)
            {
                return;
            }

            // The head's InputType is updated before it moves onto the handled stack. An empty
            // queue leaves both lists unchanged.
            _reMeasureList[0].InputType = inputType;
            _deleteList.Add(_reMeasureList[0]);
            _reMeasureList.RemoveAt(0);
            return;
        }

        /// <summary>
        /// 削除リストにデータが存在するか
        /// </summary>
        /// <returns>true:データあり false:データなし</returns>
        public bool MeasuredPointIsExist()
        {
            return _deleteList.Count == 0 ? false : true;
        }

        /// <summary>
        /// 1つ前に戻る
        /// </summary>
        /// <returns>true:データあり false:データなし</returns>
        public bool UpdateData()
        {
            if (_deleteList.Count == 0)
            {
                return false;
            }

            // Stepping back restores the most recently deleted point to the head of the queue,
            // even if the queue is empty.
            _reMeasureList.Insert(0, _deleteList[_deleteList.Count - 1]);
            _deleteList.RemoveAt(_deleteList.Count - 1);
            SetNextData();
            return true;
        }

        /// <summary>
        /// データタイプの切替
        /// </summary>
        public void ChangeData()
        {
            int number = 0;

            // 違う面の場合、再測候補内に存在しないので、削除リストから移動するか再測リストから削除リストに移動するか判定
            switch (TsuikaiNumber)
            {
                // An even index goes forward to its odd partner by skipping queue entries; an odd
                // index goes back to its even partner by restoring handled entries. SetNextData
                // then loads whatever is at the head.
                case 0:
                case 2:
                case 4:
                    number = TsuikaiNumber + 1;
                    DeleteListAdd(number);
                    break;
                default:
                    number = TsuikaiNumber - 1;
                    RemeasureListAdd(number);
                    break;
            }

            SetNextData();
        }

        /// <summary>
        /// 削除リストからデータを移動
        /// </summary>
        /// <param name="number">追開回数</param>
        public void RemeasureListAdd(int number)
        {
            if (_reMeasureList.Count == 0)
            {
                return;
            }

            // 削除リストのデータが移動できるものか
            var removeList = new System.Collections.ObjectModel.ObservableCollection<PlaneSurveyPointInfoBaseModel>(_deleteList);
            // Restores handled points from the top of the stack, stopping right after the partner
            // row (given index, same TsuikaiType and Order). The snapshot's element i is the one
            // just moved. Without a match, every handled point goes back.
            for (var i = (removeList.Count - 1); 0 <= i; i--)
            {
                _reMeasureList.Insert(0, _deleteList[_deleteList.Count - 1]);
                _deleteList.RemoveAt(_deleteList.Count - 1);
                if (removeList[i].TsuikaiNumber == number && removeList[i].TsuikaiType == this.TsuikaiType && removeList[i].Order == this.Order)
                {
                    return;
                }
            }

            return;
        }

        /// <summary>
        /// 再測リストからデータを移動
        /// </summary>
        /// <param name="number">追開回数</param>
        public void DeleteListAdd(int number)
        {
            if (_reMeasureList.Count == 0)
            {
                return;
            }

            // Moves queue heads onto the handled stack until the partner row reaches the head;
            // iterating the snapshot keeps the loop valid while the queue shrinks. Without a match
            // the queue ends up empty, and SetNextData then keeps the current point.
            var removeList = new System.Collections.ObjectModel.ObservableCollection<PlaneSurveyPointInfoBaseModel>(_reMeasureList);
            foreach (var r in removeList)
            {
                if (r.TsuikaiNumber == number && r.TsuikaiType == this.TsuikaiType && r.Order == this.Order)
                {
                    return;
                }

                _deleteList.Add(r);
                _reMeasureList.RemoveAt(0);
            }
        }

        /// <summary>
        /// 追加再測リスト存在確認
        /// </summary>
        /// <returns>true:データあり false:データなし</returns>
        private bool CheckTsuikai()
        {
            int number = 0;
            // The partner index is 0→1, 2→3, 4→5, and any other index minus one.
            switch (TsuikaiNumber)
            {
                case 0:
                case 2:
                case 4:
                    number = TsuikaiNumber + 1;
                    break;
                default:
                    number = TsuikaiNumber - 1;
                    break;
            }

            return ParentModel.CurrentPointList.Any(x => x.TsuikaiNumber == number && x.TsuikaiType == this.TsuikaiType && x.Order == this.Order);
        }
    }
}
