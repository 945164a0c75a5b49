/*
 * Shows a stakeout setup's points and returns the chosen row's DbStakeoutData as the popup result.
 * The result is given either on accept or through SelectCommand, which also hides the popup
 * itself. The setup comes from Attribute on each showing.
 */
using System.Collections.Generic;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    public class StakeoutPointListViewModel : BasePopupViewModel
    {
        #region Private Members

        private DbStakeoutDataProvider _selectData;
        #endregion

        #region properties

        public SyncCommand SelectCommand { get; }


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

        #endregion

        // ctor
        public StakeoutPointListViewModel()
            : base(PopupType.StakeoutList)
        {
            SelectCommand = new SyncCommand(Select);
        }

        // override
        public override void OnShown()
        {
            // Cleared so that a null Attribute shows no points from an earlier showing.
            StakeoutList = null;

            if (Attribute != null)
            {
                List<DbStakeoutDataProvider> list = new List<DbStakeoutDataProvider>();
                DbStakeoutSetup stakeout = Attribute as DbStakeoutSetup;
                WhereSelector param = WhereSelector.Gen("SetupId", stakeout.Id, Comparison.Equal);
                foreach (DbStakeoutData data in Database.Select<DbStakeoutData>(param))
                {
                    // Built without a setup, so each remark reads the setup stored in the
                    // database.
                    list.Add(new DbStakeoutDataProvider(data));
                }
                StakeoutList = list;
            }
        }

        public override bool OnAccept()
        {
            // With no row selected, accept returns false and sets no result.
            if (SelectData == null)
            {
                return false;
            }
            Popup.SetPopupResult(SelectData.Data);
            return true;
        }
        // execute
        private void Select()
        {
            // Sets the result and hides the popup directly, without going through OnAccept.
            Popup.SetPopupResult(SelectData.Data);
            Popup.Hide();
        }

    }
}
