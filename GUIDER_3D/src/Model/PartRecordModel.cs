/*
 * Backs the part-data management screen from one shared instance. It reads DbPart rows from the
 * database, wraps each in a PartRecord, filters them by the chosen program type and tracks which
 * ones are selected. Update rebuilds the filter choices and the record list, then keeps the
 * previous filter if its type still exists and otherwise falls back to the all-data entry. Each
 * PartRecord calls OnSelectedChanged whenever its IsSelected is set, and that keeps IsEnabled and
 * SelectAll in step. Calculate and Delete pass the ids of the selected records to PartManager.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using static ProjectSally.Service.Manager;
using Resource = ProjectSally.Properties.Resources;

namespace ProjectSally.Model
{
    /// <summary>
    /// [部分データ管理]画面のモデルです。
    /// </summary>
    public class PartRecordModel : BaseModel
    {
        /// <summary>
        /// 絞り込み設定値辞書です。
        /// </summary>
        public static readonly Dictionary<ProgramType, string> ProgramNames = new Dictionary<ProgramType, string>()
        {
            { ProgramType.None, Resource.AllData },
            { ProgramType.PlaneSurvey, Resource.PlaneSurvey },
            { ProgramType.CalcInstrumentCoord, Resource.CalcInstrumentCoord },
            { ProgramType.CoordCollect, Resource.CoordCollect },
            { ProgramType.Stakeout, Resource.Stakeout },
            { ProgramType.OdanSurvey, Resource.OdanSurvey },
            { ProgramType.KyokaiSurvey, Resource.KyokaiSurvey },
            { ProgramType.JudanSurvey, Resource.JudanSurvey },
            { ProgramType.Traverse, "トラバース計算" },
            { ProgramType.MakeTraverse, "トラバース作成" },
            { ProgramType.Kouten, "交点計算" },
            { ProgramType.MensekiZahyo, "座標面積計算" },
            { ProgramType.MensekiHeron, "ヘロン面積計算" },
            { ProgramType.Menseki3D, "３次元面積計算" },
            { ProgramType.ZahyoHenkan, "座標変換" },
            { ProgramType.CheckCalc, "チェック計算" },
        };

        /// <summary>
        /// Created on the first call to Instance.
        /// </summary>
        private static PartRecordModel _instance;
        /// <summary>
        /// Holds the current filter. A null filter or a None type means no filtering in
        /// GetPartRecordList.
        /// </summary>
        private ProgramSet _filterProgramSet;
        private IEnumerable<ProgramSet> _existProgramSets;
        private ObservableCollection<PartRecord> _partRecords;
        private bool _selectAll;
        private bool _isEnabled;

        private PartRecordModel()
        {
        }

        /// <summary>
        /// 引数なしのインスタンス化を行います。
        /// </summary>
        /// <returns></returns>
        public static PartRecordModel Instance()
        {
            // Lazy creation with no locking; the private constructor leaves Instance as the only
            // source.
            if (_instance == null)
            {
                _instance = new PartRecordModel();
            }

            return _instance;
        }

        /// <summary>
        /// 現在の絞り込み設定を取得、設定します。
        /// </summary>
        public ProgramSet FilterProgramSet
        {
            get => _filterProgramSet;
            set
            {
                // Stored first, because GetPartRecordList below reads FilterProgramSet to filter.
                Set(ref _filterProgramSet, value);
                // Deselects every record in the old collection before it is replaced. Each
                // deselection calls OnSelectedChanged.
                SelectAll = false;
                IsEnabled = false;
                // Rebuilt from the database. New PartRecord objects start unselected, which
                // matches SelectAll and IsEnabled being false.
                PartRecords = new ObservableCollection<PartRecord>(GetPartRecordList());
            }
        }

        /// <summary>
        /// 存在する絞り込み設定一覧を取得、設定します。
        /// </summary>
        public IEnumerable<ProgramSet> ExistProgramSets
        {
            get => _existProgramSets;
            set => Set(ref _existProgramSets, value);
        }

        /// <summary>
        /// 表示する一覧を取得、設定します。
        /// </summary>
        public ObservableCollection<PartRecord> PartRecords
        {
            get => _partRecords;
            set => Set(ref _partRecords, value);
        }

        /// <summary>
        /// 全選択の状態を取得、設定します。
        /// </summary>
        public bool SelectAll
        {
            get => _selectAll;
            set
            {
                // Setting each record's IsSelected invokes OnSelectedChanged once per record, and
                // that method may write _selectAll again directly.
                Set(ref _selectAll, value);
                if (PartRecords != null)
                {
                    foreach (PartRecord partRecord in PartRecords)
                    {
                        partRecord.IsSelected = value;
                    }
                }
            }
        }

        /// <summary>
        /// コマンドの利用可能状況を取得、設定します。
        /// </summary>
        public bool IsEnabled
        {
            get => _isEnabled;
            set => Set(ref _isEnabled, value);
        }

        /// <summary>
        /// 最新のデータを参照し情報を更新します。
        /// </summary>
        public void Update()
        {
            // Saved before ExistProgramSets is replaced, so its Type can be matched in the new
            // list.
            ProgramSet tmpFilterProgramSet = FilterProgramSet;
            ExistProgramSets = GetExistProgramSet();
            // Built with the old filter. Assigning FilterProgramSet below builds the list again
            // and clears the selection.
            PartRecords = new ObservableCollection<PartRecord>(GetPartRecordList());
            // Matched by Type rather than by reference, because GetExistProgramSet creates new
            // ProgramSet objects on each call.
            ProgramSet matchedProgramSet = tmpFilterProgramSet == null ? null : ExistProgramSets.FirstOrDefault(x => x.Type == tmpFilterProgramSet.Type);
            if (matchedProgramSet == null)
            {
                // GetExistProgramSet always puts a None entry first, so this finds the all-data
                // choice when the old type no longer has any parts.
                FilterProgramSet = ExistProgramSets.FirstOrDefault(x => x.Type == ProgramType.None);
            }
            else
            {
                FilterProgramSet = matchedProgramSet;
            }
        }

        /// <summary>
        /// 選択された部分データを集計します。
        /// </summary>
        /// <returns></returns>
        public async Task<bool> Calculate()
        {
            // Collects the No, that is the DbPart Id, of each selected record, in list order.
            int[] numbers = PartRecords.Where(x => x.IsSelected).Select(x => x.No).ToArray();
            return await PartManager.CalculatePart(numbers);
        }

        /// <summary>
        /// 画面の情報をクリアします。
        /// </summary>
        public void Clear()
        {
            // Leaves only the all-data choice and no records. Unlike Update, it does not change
            // FilterProgramSet.
            List<ProgramSet> programSets = new List<ProgramSet>()
            {
                new ProgramSet(ProgramNames[ProgramType.None], ProgramType.None)
            };
            ExistProgramSets = programSets;
            PartRecords = null;
        }

        /// <summary>
        /// 選択された部分データを削除します。
        /// </summary>
        public void Delete()
        {
            int[] numbers = PartRecords.Where(x => x.IsSelected).Select(x => x.No).ToArray();
            // Update afterwards reloads the rows, so deleted parts drop out of the list and the
            // filter choices.
            PartManager.DeletePart(numbers);
            Update();
        }

        /// <summary>
        /// すべての部分データを削除します。
        /// </summary>
        public void DeleteAll()
        {
            // Passes every DbPart row itself rather than an array of numbers.
            PartManager.DeletePart(Database.Select<DbPart>().ToArray());
            Update();
        }

        #region Private Method

        /// <summary>
        /// DbからProgramTypeを取得し絞り込み設定値一覧を取得します。
        /// </summary>
        /// <returns></returns>
        private IEnumerable<ProgramSet> GetExistProgramSet()
        {
            // existProgramTypes records the types already seen, so each type is added once, in the
            // order it first appears. For example, parts of type Stakeout, Traverse, Stakeout give
            // [all data, Stakeout, Traverse].
            List<ProgramType> existProgramTypes = new List<ProgramType>();
            List<ProgramSet> existProgramSets = new List<ProgramSet>();
            foreach (DbPart part in Database.Select<DbPart>())
            {
                if (!existProgramTypes.Contains(part.ProgramType))
                {
                    // Indexing ProgramNames throws KeyNotFoundException for a ProgramType with no
                    // entry in the dictionary.
                    existProgramSets.Add(new ProgramSet(ProgramNames[part.ProgramType], part.ProgramType));
                    existProgramTypes.Add(part.ProgramType);
                }
            }

            // The all-data entry goes in at index 0 after the loop, even when the database has no
            // parts.
            existProgramSets.Insert(0, new ProgramSet(ProgramNames[ProgramType.None], ProgramType.None));

            return existProgramSets;
        }

        /// <summary>
        /// DbからPartを取得し部分データクラスに変換、絞り込み設定に沿ってフィルタリングした部分データクラス一覧を取得します。
        /// </summary>
        /// <returns></returns>
        private IEnumerable<PartRecord> GetPartRecordList()
        {
            // With a closed database the result is an empty list, so setting the filter or calling
            // Update yields an empty collection.
            if (!Database.IsOpen())
            {
                return new List<PartRecord>();
            }

            // Deferred query: it runs and builds new PartRecord objects only when enumerated, here
            // by the ObservableCollection constructor. Each record gets OnSelectedChanged as its
            // callback.
            IEnumerable<PartRecord> partRecords = Database.Select<DbPart>().Select(x => new PartRecord(x, OnSelectedChanged));
            if (FilterProgramSet == null || FilterProgramSet.Type == ProgramType.None)
            {
                return partRecords;
            }

            // The lambda reads FilterProgramSet when the query is enumerated, not when this method
            // returns.
            return partRecords.Where(x => x.Type == FilterProgramSet.Type);
        }

        /// <summary>
        /// 部分データクラスのIsSelectプロパティでの値の変更をビューに通知し、それに合わせて処理を行います。
        /// </summary>
        private void OnSelectedChanged()
        {
            // Commands are enabled when at least one record is selected.
            IsEnabled = PartRecords.Count(x => x.IsSelected) > 0;
            // _selectAll is written directly and then raised, instead of going through the
            // SelectAll setter, whose loop would set every record again and call back into this
            // method.
            if (PartRecords.Count == PartRecords.Count(x => x.IsSelected))
            {
                _selectAll = true;
                RaisePropertyChanged("SelectAll");
            }
            else if (PartRecords.Count(x => x.IsSelected) == 0 || PartRecords.Count != PartRecords.Count(x => x.IsSelected))
            {
                _selectAll = false;
                RaisePropertyChanged("SelectAll");
            }
        }

        #endregion
    }

    /// <summary>
    /// 絞り込み設定情報（絞り込み設定名と絞り込み情報）を保持するクラスです。
    /// </summary>
    public class ProgramSet
    {
        /// <summary>
        /// 絞り込み設定名を取得します。
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// 絞り込み設定で使われる絞り込まれる情報を取得します。
        /// </summary>
        public ProgramType Type { get; private set; }

        /// <summary>
        /// コンストラクタです。絞り込み設定名、絞り込み情報を指定する必要があります。
        /// </summary>
        /// <param name="text"></param>
        /// <param name="type"></param>
        public ProgramSet(string text, ProgramType type)
        {
            // Text is the label shown for the filter, and Type is the value compared in
            // GetPartRecordList and Update.
            Text = text;
            Type = type;
        }
    }

    /// <summary>
    /// 部分データクラス。座標部分データ<see cref="DbPart"/>と選択状況を管理します。
    /// </summary>
    public class PartRecord : BaseModel
    {
        /// <summary>
        /// Supplied by the owning model; the null-conditional call lets a record be made without
        /// one.
        /// </summary>
        private readonly Action _selectChanged;
        private bool _isSelected;

        /// <summary>
        /// 座標の部分データを取得します。
        /// </summary>
        public DbPart Part { get; private set; }

        /// <summary>
        /// 部分データで選択されているかどうか取得、設定します。
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                Set(ref _isSelected, value);
                // Invoked on every assignment, after Set, so the owning model sees the new value
                // when it counts selections.
                _selectChanged?.Invoke();
            }
        }

        /// <summary>
        /// 番号を取得します。
        /// </summary>
        public int No => Part.Id;

        /// <summary>
        /// 名前を取得します。
        /// </summary>
        public string Name => Part.Name;

        /// <summary>
        /// 「ProgramType」に対応した名前を取得します。
        /// </summary>
        public string ProgramName => PartRecordModel.ProgramNames[Type];

        /// <summary>
        /// 生成日を取得します。
        /// </summary>
        public DateTime CreatedTime => Part.CreateDate;

        /// <summary>
        /// 更新日を取得します。
        /// </summary>
        public DateTime LastWriteTime => Part.UpdateDate;

        /// <summary>
        /// プログラム状況を取得します。
        /// </summary>
        public ProgramType Type => Part.ProgramType;


        /// <summary>
        /// 部分データ<see cref="DbPart"/>からインスタンス化を行います。
        /// </summary>
        /// <param name="part"></param>
        /// <param name="selectChanged"></param>
        public PartRecord(DbPart part, Action selectChanged)
        {
            // Part is kept as given. No, Name, Type and the dates read through to it on each
            // access.
            Part = part;
            _selectChanged = selectChanged;
        }
    }
}
