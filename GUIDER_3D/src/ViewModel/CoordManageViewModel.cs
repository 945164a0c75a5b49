/*
 * Manages the stored coordinates in a popup with a list mode and an edit mode. In list mode,
 * _originalList wraps every coordinate from CoordDataModel in a CoordManageDataItem that calls
 * back OnSelectionChanged; SetFilter narrows it by number range and name pattern into CoordList,
 * and selected items can be deleted after confirmation. In edit mode, typing a number or a name,
 * depending on RegInput.Input, looks up an existing item and copies its values into the Edit
 * fields, and CheckChange flags which fields differ from the stored record. After a save or a
 * successful delete, InitList and SetFilter rebuild the list so it matches the model.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    public class CoordManageViewModel : BasePopupViewModel
    {
        /// <summary>
        /// Values for FilterNameMode, matched in SetFilter as contains, starts with, ends with and
        /// equals; any other value applies no name filter.
        /// </summary>
        private const int ModeContain = (0);
        private const int ModeFront = (1);
        private const int ModeBack = (2);
        private const int ModeAll = (3);

        public CoordManageViewModel() : base(PopupType.CoordManage)
        {
            UseOk = false;

            ModeChangeCommand = new SyncCommand(ModeChange);
            ResetFilterCommand = new SyncCommand(ResetFilter);

            DeleteCommand = new SyncCommand(Delete);

            SaveCommand = new SyncCommand(Save);

            DoubleClickCommand = new SyncCommand<CoordManageDataItem>(DoubleClick);
        }

        /// <summary>
        /// Each showing starts in list mode with freshly read coordinates and cleared filters;
        /// InitList must come first because the filter methods read _originalList.
        /// </summary>
        public override void OnShown()
        {
            IsListMode = true;
            InitList();
            ResetFilter();
        }



        /// <summary>
        /// _originalList holds every current coordinate; after SetFilter, CoordList is a deferred
        /// LINQ query over it, so it is re-evaluated each time it is enumerated.
        /// </summary>
        private List<CoordManageDataItem> _originalList;
        private IEnumerable<CoordManageDataItem> _coordList;
        public IEnumerable<CoordManageDataItem> CoordList
        {
            get { return _coordList; }
            set { Set(ref _coordList, value); }
        }

        private bool _isListMode;
        public bool IsListMode
        {
            get { return _isListMode; }
            set
            {
                // IsEditMode is derived from IsListMode, so its change notification is raised here
                // by hand.
                Set(ref _isListMode, value);
                RaisePropertyChanged(nameof(IsEditMode));
            }
        }

        public bool IsEditMode
        {
            get { return !IsListMode; }
        }

        /// <summary>
        /// 表示／編集切り替え
        /// </summary>
        public SyncCommand ModeChangeCommand { get; }

        /*
         * フィルター
         */

        /// <summary>
        /// フィルター開始点番号
        /// </summary>
        private double _fromNo = double.NaN;
        /// <summary>
        /// NaN means no lower bound. The setter refilters on every assignment, even when the value
        /// is unchanged.
        /// </summary>
        public double FromNo
        {
            get { return _fromNo; }
            set
            {
                Set(ref _fromNo, value);
                SetFilter();
            }
        }


        /// <summary>
        /// フィルター終了点番号
        /// </summary>
        private double _toNo = double.NaN;
        public double ToNo
        {
            get { return _toNo; }
            set
            {
                Set(ref _toNo, value);
                SetFilter();
            }
        }


        /// <summary>
        /// フィルター点名
        /// </summary>
        private string _filterName = string.Empty;
        public string FilterName
        {
            get { return _filterName; }
            set
            {
                // Unlike the number bounds, the name only refilters when it actually changed.
                var isChanged = Set(ref _filterName, value);
                if (isChanged == true)
                {
                    SetFilter();
                }
            }
        }


        /// <summary>
        /// 点名フィルターモード
        /// </summary>
        private int _filterNameMode = ModeContain;
        public int FilterNameMode
        {
            get { return _filterNameMode; }
            set
            {
                var isChanged = Set(ref _filterNameMode, value);
                if (isChanged == true)
                {
                    SetFilter();
                }
            }
        }


        /// <summary>
        /// フィルターリセット
        /// </summary>
        public SyncCommand ResetFilterCommand { get; }


        /*
         * リストモード
         */


        private bool _isEnableDelete;
        public bool IsEnableDelete
        {
            get { return _isEnableDelete; }
            set
            {
                Set(ref _isEnableDelete, value);
            }
        }


        public SyncCommand DeleteCommand { get; }


        public SyncCommand<CoordManageDataItem> DoubleClickCommand { get; }


        /*
         * 編集モード
         */


        /// <summary>
        /// 編集対象
        /// </summary>
        private CoordManageDataItem _editCoord;
        public CoordManageDataItem EditCoord
        {
            get { return _editCoord; }
            set
            {
                Set(ref _editCoord, value);
                // A non-null item copies its values into the Edit fields through ChangeValue;
                // assigning null only clears the reference and leaves the fields as they are.
                if (value != null)
                {
                    ChangeValue();
                }
            }
        }


        private bool _isEnableNo;
        public bool IsEnableNo
        {
            get { return _isEnableNo; }
            set { Set(ref _isEnableNo, value); }
        }


        /// <summary>
        /// 編集点番号
        /// </summary>
        private double _editNo = double.NaN;
        public double EditNo
        {
            get { return _editNo; }
            set
            {
                // In number-input mode a new number looks up the point with that number, truncated
                // to int, so 12.7 searches point 12. When none exists, the name and coordinates
                // are cleared for a new entry. NaN skips the lookup and keeps the current
                // EditCoord. When ChangeValue writes the same number back, Set returns false,
                // which ends the recursion.
                if (Set(ref _editNo, value))
                {
                    var inputType = ProjectManager.GetContainer<RegInput>().Input;
                    if (inputType == InputType.No)
                    {
                        if (!double.IsNaN(EditNo))
                        {
                            EditCoord = _originalList.FirstOrDefault(x => x.No == (int)EditNo);
                            if (EditCoord == null)
                            {
                                EditName = string.Empty;
                                EditX = double.NaN;
                                EditY = double.NaN;
                                EditZ = double.NaN;
                            }
                        }
                        CheckChange();
                    }
                }
            }
        }


        /// <summary>
        /// 編集点名
        /// </summary>
        private string _editName = string.Empty;
        public string EditName
        {
            get { return _editName; }
            set
            {
                if (Set(ref _editName, value))
                {
                    var inputType = ProjectManager.GetContainer<RegInput>().Input;
                    if (inputType == InputType.Name)
                    {
                        // In name-input mode the point is found by exact name; when absent, a free
                        // number comes from CoordDataModel.GetEmptyPointNo and the coordinates are
                        // cleared. Setting EditNo here does no lookup because the input type is
                        // Name.
                        EditCoord = _originalList.FirstOrDefault(x => x.Name == EditName);
                        if (EditCoord == null)
                        {
                            EditNo = CoordDataModel.GetEmptyPointNo();
                            EditX = double.NaN;
                            EditY = double.NaN;
                            EditZ = double.NaN;
                        }
                        CheckChange();
                    }
                }
            }
        }


        private bool _is3D = true;
        public bool Is3D
        {
            get { return _is3D; }
            set
            {
                // Turning 3D off forces Is2D on and clears EditZ; turning it on leaves Is2D as it
                // is.
                Set(ref _is3D, value);
                if (value == false)
                {
                    if (Is2D == false)
                    {
                        Is2D = true;
                    }
                    EditZ = double.NaN;
                }
                CheckChange();
            }
        }


        private bool _is2D;
        public bool Is2D
        {
            get { return _is2D; }
            set
            {
                Set(ref _is2D, value);
            }
        }


        /// <summary>
        /// 編集X
        /// </summary>
        private double _editX = double.NaN;
        public double EditX
        {
            get { return _editX; }
            set
            {
                // Each coordinate edit immediately recomputes the change flags against the stored
                // record.
                Set(ref _editX, value);
                CheckChange();
            }
        }


        /// <summary>
        /// 編集Y
        /// </summary>
        private double _editY = double.NaN;
        public double EditY
        {
            get { return _editY; }
            set
            {
                Set(ref _editY, value);
                CheckChange();
            }
        }


        /// <summary>
        /// 編集Z
        /// </summary>
        private double _editZ = double.NaN;
        public double EditZ
        {
            get { return _editZ; }
            set
            {
                Set(ref _editZ, value);
                CheckChange();
            }
        }


        /// <summary>
        /// 編集点名変更フラグ
        /// </summary>
        private bool _isChangedName;
        public bool IsChangedName
        {
            get { return _isChangedName; }
            set { Set(ref _isChangedName, value); }
        }


        /// <summary>
        /// 編集X変更フラグ
        /// </summary>
        private bool _isChangedX;
        public bool IsChangedX
        {
            get { return _isChangedX; }
            set { Set(ref _isChangedX, value); }
        }


        /// <summary>
        /// 編集Y変更フラグ
        /// </summary>
        private bool _isChangedY;
        public bool IsChangedY
        {
            get { return _isChangedY; }
            set { Set(ref _isChangedY, value); }
        }


        /// <summary>
        /// 編集Z変更フラグ
        /// </summary>
        private bool _isChangedZ;
        public bool IsChangedZ
        {
            get { return _isChangedZ; }
            set { Set(ref _isChangedZ, value); }
        }


        /// <summary>
        /// 保存
        /// </summary>
        public SyncCommand SaveCommand { get; }



        /// <summary>
        /// Rebuilding the wrappers drops every selection; each item gets OnSelectionChanged so
        /// toggling it updates IsEnableDelete.
        /// </summary>
        private void InitList()
        {
            _originalList = new List<CoordManageDataItem>();
            foreach (var c in CoordDataModel.CurrentCoordinates)
            {
                _originalList.Add(new CoordManageDataItem(c, OnSelectionChanged));
            }
        }


        /// <summary>
        /// Switches mode and resets the list, the filters and the edit fields, then reads the 3D
        /// flag and, through IsEnableNo, whether the number field is editable (only in number-input
        /// mode) from the stored RegInput settings.
        /// </summary>
        private void ModeChange()
        {
            IsListMode = !IsListMode;
            InitList();
            ResetFilter();
            ClearValue();
            Is3D = ProjectManager.GetContainer<RegInput>().InputZ;
            IsEnableNo = ProjectManager.GetContainer<RegInput>().Input == InputType.No;
        }


        private void SetFilter()
        {
            // Missing bounds default to 1 and RegInput.MaxNo, so with both NaN every number from 1
            // to MaxNo passes. Bounds are truncated, so FromNo 3.9 becomes 3.
            var fromNo = 1;
            if (!double.IsNaN(FromNo))
            {
                fromNo = (int)FromNo;
            }
            var toNo = RegInput.MaxNo;
            if (!double.IsNaN(ToNo))
            {
                toNo = (int)ToNo;
            }

            var list = _originalList.Where(x => x.No >= fromNo && x.No <= toNo);
            // The name filter is case-sensitive and applies on top of the number range; an empty
            // name skips it.
            if (string.IsNullOrEmpty(FilterName) == false)
            {
                switch (FilterNameMode)
                {
                    case ModeContain:
                        list = list.Where(x => x.Name.Contains(FilterName));
                        break;
                    case ModeFront:
                        list = list.Where(x => x.Name.StartsWith(FilterName));
                        break;
                    case ModeBack:
                        list = list.Where(x => x.Name.EndsWith(FilterName));
                        break;
                    case ModeAll:
                        list = list.Where(x => x.Name.Equals(FilterName));
                        break;
                }
            }
            CoordList = list;
        }


        private void ResetFilter()
        {
            // The number setters refilter on their own; CoordList is then replaced by the whole
            // unfiltered list, and OnSelectionChanged recomputes whether Delete is enabled.
            FromNo = double.NaN;
            ToNo = double.NaN;
            FilterName = string.Empty;
            FilterNameMode = ModeContain;

            CoordList = _originalList;
            OnSelectionChanged();
        }


        private async void Delete()
        {
            var count = _originalList.Where(x => x.IsSelected == true).Count();
            // Nothing happens without a selection; otherwise the user must confirm before the
            // progress indicator is shown.
            if (count == 0) return;

            if (await App.Confirm(Properties.Resources.Confirm, Properties.Resources.ConfirmDeleteCoord, View.IconType.Warning, true) == true)
            {
                Progress.Show(Properties.Resources.CoordDeleting, null, false, false);
                // Deletion runs on a worker task. The progress indicator is hidden before the
                // result message, and only on success are the project's coordinate list and this
                // view's list reloaded.
                await Task.Run( async() =>
                {
                    var ret = CoordDataModel.DeleteCoord(CoordList.Where(x => x.IsSelected).Select(x => x.DbData));
                    Progress.Hide();

                    await App.Information(Properties.Resources.Confirm, ret ? Properties.Resources.AlertEndDeleteCoord : Properties.Resources.AlertFailedToDeleteCoord, View.IconType.Information, true);

                    if (ret == true)
                    {
                        // プロジェクトで保持しているコーディネイトデータリストを読み込み直す
                        CoordDataModel.InitCoordList();

                        // コーディネイトデータの再取得
                        InitList();
                        SetFilter();
                    }
                } );
            }
        }


        private void DoubleClick(CoordManageDataItem provider)
        {
            // Toggling IsSelected runs the item's callback, which updates IsEnableDelete.
            provider.IsSelected = !provider.IsSelected;
        }


        private void OnSelectionChanged()
        {
            // Counts over CoordList, so only selections that pass the current filter enable
            // Delete.
            IsEnableDelete = CoordList.Where(x => x.IsSelected == true).Count() > 0;
        }


        /// <summary>
        /// Writes the backing fields directly so the number and name setters skip their lookups,
        /// then raises the notifications by hand. EditCoord is cleared first, so CheckChange
        /// reports no changes.
        /// </summary>
        private void ClearValue()
        {
            EditCoord = null;
            _editNo = double.NaN;
            _editName = string.Empty;
            _editX = double.NaN;
            _editY = double.NaN;
            _editZ = double.NaN;
            RaisePropertyChanged(nameof(EditNo));
            RaisePropertyChanged(nameof(EditName));
            RaisePropertyChanged(nameof(EditX));
            RaisePropertyChanged(nameof(EditY));
            RaisePropertyChanged(nameof(EditZ));
            CheckChange();
        }


        /// <summary>
        /// Copies the chosen point into the edit fields. In number-input mode the EditNo setter
        /// finds the same item again and re-enters ChangeValue once; the repeated assignments stop
        /// there because the values no longer change. Z is copied only for valid 3D points;
        /// otherwise the Is3D setter has already set EditZ to NaN.
        /// </summary>
        private void ChangeValue()
        {
            EditNo = EditCoord.No;
            EditName = EditCoord.Name;
            if (EditCoord.IsValid)
            {
                EditX = EditCoord.DbData.X;
                EditY = EditCoord.DbData.Y;
            }
            else
            {
                EditX = double.NaN;
                EditY = double.NaN;
            }
            Is3D = EditCoord.DbData.IsValid3D;
            if (Is3D)
            {
                EditZ = EditCoord.DbData.Z;
            }
            CheckChange();
        }


        /// <summary>
        /// In name-input mode the name is the lookup key, so it is never flagged as changed. A Z
        /// left NaN while the stored Z reports IsEmpty is not counted as a change.
        /// </summary>
        private void CheckChange()
        {
            var inputType = ProjectManager.GetContainer<RegInput>().Input;
            if (inputType == InputType.Name)
            {
                IsChangedName = false;
            }
            else
            {
                IsChangedName = EditCoord != null && !EditName.Equals(EditCoord.Name);
            }
            IsChangedX = EditCoord != null && CheckChangeValue(EditX, EditCoord.DbData.X);
            IsChangedY = EditCoord != null && CheckChangeValue(EditY, EditCoord.DbData.Y);
            IsChangedZ = EditCoord != null && CheckChangeValue(EditZ, EditCoord.DbData.Z);
            if (EditCoord != null)
            {
                if (double.IsNaN(EditZ) && EditCoord.DbData.Z.IsEmpty())
                {
                    IsChangedZ = false;
                }
            }
        }


        /// <summary>
        /// A NaN input against a stored value that reports IsEmpty counts as unchanged.
        /// double.Equals treats NaN as equal to NaN, so NaN against NaN is also unchanged, while
        /// 1.0 against 1.5 counts as a change.
        /// </summary>
        private bool CheckChangeValue(double a, double b)
        {
            if (b.IsEmpty() && double.IsNaN(a))
            {
                return false;
            }
            return a.Equals(b) ? false : true;
        }


        private async void Save()
        {
            // 入力値判定
            var inputType = ProjectManager.GetContainer<RegInput>().Input;
            // Returns silently when the key field for the current input type, X or Y, or a
            // required Z is missing.
            if (inputType == InputType.No && double.IsNaN(EditNo)) return;
            if (inputType == InputType.Name && string.IsNullOrEmpty(EditName)) return;
            if (double.IsNaN(EditX) || EditX.IsEmpty() || double.IsNaN(EditY) || EditY.IsEmpty())
            {
                return;
            }
            if (Is3D)
            {
                if (double.IsNaN(EditZ))
                {
                    return;
                }
            }

            // 新規登録
            DatabaseExtensions.DbCoordinateExt data;
            // Without a looked-up point a new record is built from the number and gets the name
            // afterwards; an existing point is updated in place, after a confirmation when
            // RegInput.Overwrite is set.
            if (EditCoord == null)
            {
                data = new DatabaseExtensions.DbCoordinateExt((int)(EditNo), "");
            }
            else
            {
                // 既存更新
                data = EditCoord.DbData;
                if (ProjectManager.GetContainer<RegInput>().Overwrite == true)
                {
                    if ( await App.Warning(Properties.Resources.UpdateConfirm, Properties.Resources.ConfirmUpdateCoord, View.IconType.Warning, true) == false)
                    {
                        return;
                    }
                }
            }
            data.Name = EditName;
            data.X = EditX;
            data.Y = EditY;
            // In 3D a Z reporting IsDeleted or IsEmpty is stored as 0; in 2D a NaN or deleted Z is
            // stored as 1e-37.
            if (Is3D == true)
            {
                var z = EditZ;
                if (z.IsDeleted() || z.IsEmpty())
                {
                    z = 0;
                }
                data.Z = z;
            }
            else
            {
                var z = EditZ;
                if (double.IsNaN(z) || z.IsDeleted())
                {
                    z = 1e-37;
                }
                data.Z = z;
            }
            CoordDataModel.AddCoord(data);

            // 3次元入力フラグ設定
            var reg = ProjectManager.GetContainer<RegInput>();
            // The 3D choice is saved in RegInput, so the next ModeChange starts with it.
            reg.InputZ = Is3D;
            ProjectManager.SetContainer(reg, false);

            // リストの再表示
            InitList();
            SetFilter();

            // 次の点情報準備
            var nextData = CoordDataModel.GetNextPoint(data.No);
            // A next point with a non-zero Id is an existing record and is loaded for editing.
            // Otherwise the fields are cleared and only its number and name are pre-filled,
            // written to the backing fields so no lookup runs.
            if (nextData.Id != 0)
            {
                EditCoord = _originalList.FirstOrDefault(x => x.No == nextData.No);
            }
            else
            {
                ClearValue();
                _editNo = nextData.No;
                _editName = nextData.Name;
                RaisePropertyChanged(nameof(EditNo));
                RaisePropertyChanged(nameof(EditName));
            }
        }
    }


    /// <summary>
    /// 表示用クラス
    /// </summary>
    public class CoordManageDataItem : Model.BaseModel
    {
        /// <summary>
        /// データ
        /// </summary>
        public DatabaseExtensions.DbCoordinateExt DbData { get; private set; }

        /// <summary>
        /// 番号
        /// </summary>
        public int No => DbData.No;

        /// <summary>
        /// 点名
        /// </summary>
        public string Name => DbData.Name;


        /// <summary>
        /// X
        /// </summary>
        public string Xstr => IsValid ? string.Format("{0:F4} m", DbData.X) : "";

        /// <summary>
        /// Y
        /// </summary>
        public string Ystr => IsValid ? string.Format("{0:F4} m", DbData.Y) : "";

        /// <summary>
        /// Z
        /// </summary>
        public string Zstr => IsValid3D ? string.Format("{0:F4} m", DbData.Z) : "";

        /// <summary>
        /// 有効な座標か
        /// </summary>
        public bool IsValid => DbData.IsValid;

        /// <summary>
        /// 有効な3次元座標か
        /// </summary>
        public bool IsValid3D => DbData.IsValid3D;


        /// <summary>
        /// 選択フラグ
        /// </summary>
        private bool _isSelected = false;
        /// <summary>
        /// The callback runs on every assignment, even when the value is unchanged.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                Set(ref _isSelected, value);
                _selectionChangedAction?.Invoke();
            }
        }


        /// <summary>
        /// 選択変更時イベント
        /// </summary>
        private readonly System.Action _selectionChangedAction;


        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="coordinate">座標</param>
        public CoordManageDataItem(DatabaseExtensions.DbCoordinateExt coordinate, System.Action selectionChangedAction)
        {
            DbData = coordinate;
            _selectionChangedAction = selectionChangedAction;
        }
    }
}
