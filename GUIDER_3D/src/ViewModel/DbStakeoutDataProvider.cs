/*
 * Wraps one stakeout row for display in a list, with its point's number and name, a completion
 * mark, and a remark computed from distances. GetRemarks compares the instrument-to-point distance
 * with the instrument-to-backsight distance and with the setup's range. It uses the Setup property
 * when one is set and otherwise the setup stored in the database. The properties are computed
 * again each time they are read.
 */
using System.Linq;
using Melvovex.Database;
using Melvovex.TotalStation.Calc;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    public class DbStakeoutDataProvider : BaseModel
    {
        #region Public Properties

        /// <summary>
        /// When set, GetRemarks uses this object instead of the stored setup, so range edits not
        /// yet saved show up in the remarks.
        /// </summary>
        public DbStakeoutSetup Setup { get; set; }

        public DbStakeoutData Data { get; private set; }

        public string No
        {
            // Looks the point up in FullCoordinates, while GetRemarks searches CurrentCoordinates.
            get { return CoordDataModel.Instance().FullCoordinates.FirstOrDefault(x => x.Id == Data.StakeoutCoordId).No.ToString(); }
        }

        public string Name
        {
            get { return CoordDataModel.Instance().FullCoordinates.FirstOrDefault(x => x.Id == Data.StakeoutCoordId).Name; }
        }

        public string Situation
        {
            get { return Data.Complete ? "済" : ""; }
        }
        public string Remarks
        {
            get { return GetRemarks(); }
        }

        #endregion

        #region Constructor

        public DbStakeoutDataProvider(DbStakeoutData data)
        {
            Data = data;
        }

        public DbStakeoutDataProvider(DbStakeoutData data, DbStakeoutSetup setup)
        {
            Data = data;
            Setup = setup;
        }

        #endregion

        #region Private Methods

        private string GetRemarks()
        {
            // The stored setup is queried on every call, even when Setup then replaces it.
            WhereSelector param = WhereSelector.Gen("Id", Data.SetupId, Comparison.Equal);
            DbStakeoutSetup ss = Database.SelectFirst<DbStakeoutSetup>(param);
            if (Setup != null) ss = Setup;
            DbCoordinateExt insCoord  = CoordDataModel.Instance().CurrentCoordinates.FirstOrDefault(x => x.Id == ss.InstCoordId);
            DbCoordinateExt bsCoord   = CoordDataModel.Instance().CurrentCoordinates.FirstOrDefault(x => x.Id == ss.BacksightCoordId);
            DbCoordinateExt coord     = CoordDataModel.Instance().CurrentCoordinates.FirstOrDefault(x => x.Id == Data.StakeoutCoordId);

            // A missing stakeout point, station or backsight is reported as a missing coordinate.
            if (coord == null || insCoord == null || bsCoord == null) return Properties.Resources.NullCoordinate;

            double bs; // backsight
            double ss1; // stakeoutを指す

            // インスト局からバックサイトを指す
            BasicCalc.Distance(insCoord.GetPoint(0), bsCoord.GetPoint(0), out _, out bs, out _);
            // インスト局からstaoutを指す
            BasicCalc.Distance(insCoord.GetPoint(0), coord.GetPoint(0), out _, out ss1, out _);

            // Order of checks: being farther than the backsight wins over the range. With the
            // backsight at 80, a point at 100 gives LongerThanBacksight; a point at 60 with a
            // range of 50 gives RangeOver.
            if ((ss1 > bs))
            {
                return Properties.Resources.LongerThanBacksight;
            }
            
            // A range of 10000 skips the range check, so the remark is empty.
            return ss.Range != 10000 ? ss1 > ss.Range ? Properties.Resources.RangeOver : string.Empty : string.Empty;
        }

        #endregion
    }
}
