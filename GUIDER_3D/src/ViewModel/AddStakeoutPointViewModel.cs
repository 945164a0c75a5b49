/*
 * Edits the stakeout points of one stakeout setup in memory and writes them to the database only
 * on accept. OnShown must run first with a DbStakeoutSetup as Attribute, since it sets _setup and
 * loads that setup's stored rows into _list. The add and delete commands change only _list and
 * then call Update, which writes the range onto the shared setup object and publishes the list
 * again. OnAccept then deletes stored rows missing from _list, inserts rows whose Id is 0, and
 * saves the range, where 10000 marks the range as switched off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// Edits the list of points to stake out.
    /// </summary>
    public class AddStakeoutPointViewModel : BasePopupViewModel
    {
        #region Private Members

        /// <summary>
        /// Setup passed in as Attribute; Update changes its Range in memory before accept, and
        /// every row provider shares this object.
        /// </summary>
        private DbStakeoutSetup _setup;
        /// <summary>
        /// Working copy of the setup's rows; providers whose Data.Id is 0 have not been inserted
        /// yet.
        /// </summary>
        private List<DbStakeoutDataProvider> _list;
        private DbStakeoutDataProvider _selectData;
        private bool _isEnableRange;

        #endregion

        #region properties

        public List<DbStakeoutDataProvider> StakeoutList
        {
            get { return _stakeoutList; }
            set { Set(ref _stakeoutList, value); }
        }
        private List<DbStakeoutDataProvider> _stakeoutList = new List<DbStakeoutDataProvider>();

        public DbStakeoutDataProvider SelectData
        {
            get { return _selectData; }
            set { Set(ref _selectData, value); }
        }

        public bool IsEnableRange
        {
            get { return _isEnableRange; }
            set
            {
                Set(ref _isEnableRange, value);
            }
        }

        public double Range
        {
            get { return _range; }
            set { Set(ref _range, value); }
        }
        /// <summary>
        /// NaN means no range has been entered; Update and OnAccept turn NaN into 10000.
        /// </summary>
        private double _range = double.NaN;

        public double FromNo
        {
            get { return _fromNo; }
            set { Set(ref _fromNo, value); }
        }
        /// <summary>
        /// Number bounds for Add stay NaN until entered, and Add does nothing while either one is
        /// NaN.
        /// </summary>
        private double _fromNo = double.NaN;

        public double ToNo
        {
            get { return _toNo; }
            set { Set(ref _toNo, value); }
        }
        private double _toNo = double.NaN;

        public SyncCommand UpdateCommand    { get; }

        public SyncCommand AddCommand       { get; }

        public SyncCommand AddAllCommand    { get; }

        public SyncCommand DeleteCommand    { get; }

        public SyncCommand DeleteAllCommand { get; }

        #endregion

        // ctor
        public AddStakeoutPointViewModel()
            : base(PopupType.AddStakeoutPoint)
        {
            UpdateCommand    = new SyncCommand(Update);
            AddCommand       = new SyncCommand(Add);
            AddAllCommand    = new SyncCommand(AddAll);
            DeleteCommand    = new SyncCommand(Delete);
            DeleteAllCommand = new SyncCommand(DeleteAll);
        }

        // override
        public override void OnShown()
        {
            // Cleared first, so an Attribute of null leaves the list empty instead of showing the
            // previous setup's points.
            StakeoutList = null;

            if (Attribute != null)
            {
                _list = new List<DbStakeoutDataProvider>();

                _setup = Attribute as DbStakeoutSetup;
                WhereSelector param = WhereSelector.Gen("SetupId", _setup.Id, Comparison.Equal);
                foreach (DbStakeoutData data in Database.Select<DbStakeoutData>(param))
                {
                    // Each provider gets _setup, so its Remarks use the in-memory range and not
                    // the stored one.
                    _list.Add(new DbStakeoutDataProvider(data, _setup));
                }
                StakeoutList = _list;
                Range        = double.NaN;
                // A stored range of 10000 leaves the range switch off and Range NaN; a stored
                // range of 50 turns the switch on and shows 50.
                IsEnableRange = _setup.Range != 10000;
                if (IsEnableRange)
                {
                    Range = _setup.Range;
                }
            }
        }

        // override
        public override bool OnAccept()
        {
            // 削除
            WhereSelector deleteParam = WhereSelector.Gen("SetupId", _setup.Id, Comparison.Equal);
            // Rows are matched by Id, so a stored row is deleted only when no provider in _list
            // still carries its Id.
            foreach (DbStakeoutData data in Database.Select<DbStakeoutData>(deleteParam))
            {
                if (_list.Count(x => x.Data.Id == data.Id) == 0)
                {
                    Database.Delete(data);
                }
            }

            // 追加
            Database.Insert(_list.Where(x => x.Data.Id == 0).Select(x => x.Data));

            // Same rule as Update: a range that is switched on and holds a number is kept, and
            // otherwise 10000 is stored. For example, switched on with NaN gives 10000, so the
            // switch shows as off on the next OnShown.
            _setup.Range = IsEnableRange ? !double.IsNaN(Range) ? Range : 10000 : 10000;
            Database.Update(_setup);

            return true;
        }

        // execute
        private void Select()
        {
            // Hands the selected row's record back as the popup result and closes the popup.
            Popup.SetPopupResult(SelectData.Data);
            Popup.Hide();
        }

        // execute
        private void Update()
        {
            // Nulling before assigning the same _list instance again makes the later assignment a
            // different value from the current one, so the list is published again.
            StakeoutList = null;
            _setup.Range = IsEnableRange && !double.IsNaN(Range) ? Range : 10000;
            foreach (DbStakeoutDataProvider data in _list)
            {
                // New rows from Add and AddAll are created without a setup and get it here.
                data.Setup = _setup;
            }
            StakeoutList = _list;
        }

        // execute
        private void Add()
        {
            if (!double.IsNaN(FromNo) && !double.IsNaN(ToNo))
            {
                // Bounds are inclusive: from 3 to 5 takes the points numbered 3, 4 and 5, and from
                // 5 to 3 takes none.
                foreach (DbCoordinateExt coord in CoordDataModel.CurrentCoordinates.Where(x => x.No >= FromNo && x.No <= ToNo))
                {
                    // A coordinate that already has a row in _list is skipped, so adding the same
                    // range twice adds nothing.
                    if (_list.Count(x => x.Data.StakeoutCoordId == coord.Id) == 0)
                    {
                        _list.Add(new DbStakeoutDataProvider(new DbStakeoutData(_setup.Id, coord.Id, 0)));
                    }
                }
                // Bounds are reset so the next Add needs fresh input.
                FromNo = double.NaN;
                ToNo = double.NaN;
                Update();
            }
        }

        // execute
        private void AddAll()
        {
            foreach (DbCoordinateExt coord in CoordDataModel.CurrentCoordinates)
            {
                if (_list.Count(x => x.Data.StakeoutCoordId == coord.Id) == 0)
                {
                    _list.Add(new DbStakeoutDataProvider(new DbStakeoutData(_setup.Id, coord.Id, 0)));
                }
            }
            Update();
        }

        // execute
        private void Delete()
        {
            if (SelectData != null)
            {
                // Removes the row only from memory; its database row is deleted in OnAccept.
                _list.Remove(SelectData);
                Update();
            }
        }

        // execute
        private void DeleteAll()
        {
            // After this, accepting deletes every stored row of the setup.
            _list.Clear();
            Update();
        }
    }
}
