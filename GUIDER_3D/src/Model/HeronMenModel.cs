/*
 * Keeps one part's list of triangle rows in memory and writes every edit back to the database.
 * Each row stores three side lengths, HenA, HenB and HenC, and its area is computed from them with
 * GeomCalc.MensekiHeron when the part is opened. PutHeron and DelHeron change the list and then
 * rewrite every row in one transaction, renumbering Order from 1 and tying each row to the open
 * part. The shared instance keeps the part number between calls, so OpenData must run first.
 */
using ProjectSally.DatabaseExtensions;
using ProjectSally.ViewModel;
using System.Collections.Generic;
using System.Linq;
using Melvovex.Database;


namespace ProjectSally.Model
{
    public class HeronMenModel
    {
        public static readonly int DAT_MAX = 500;

        private static HeronMenModel _instance;

        private int _partNo;

        public string PartName
        {
            get;
            set;
        }

        public int SearchIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Rows of the open part in Order sequence; the idx taken by GetHeron, PutHeron and
        /// DelHeron is a position in this list.
        /// </summary>
        private List<DbHeronMenData> _triData = new List<DbHeronMenData>();

        private HeronMenModel()
        {
        }

        /// <summary>
        /// シングルトンインスタンス取得
        /// </summary>
        /// <returns></returns>
        public static HeronMenModel Instance()
        {
            // Created on the first request; later calls return the same object and its loaded
            // rows.
            if (_instance == null)
            {
                _instance = new HeronMenModel();
            }
            return _instance;
        }

        public bool OpenData(int partNo)
        {
            _partNo = 0;
            _triData.Clear();
            // PartName is cleared only for a part number of zero or less; when a positive number's
            // lookup fails, the previous name stays.
            if (partNo > 0)
            {
                _partNo = partNo;
                DbPart part = Database.SelectFirst<DbPart>(
                    WhereSelector.Gen("Id", _partNo));
                if (part == null) return false;

                PartName = part.Name;

                IOrderedEnumerable<DbHeronMenData> regs = Database.Select<DbHeronMenData>(WhereSelector.Gen("PartId", part.Id))
                    .OrderBy(r => r.Order);
                if (regs == null) return false;
                _triData = regs.ToList();

                foreach (DbHeronMenData row in _triData)
                {
                    // The area is recomputed from the three stored sides on every open rather than
                    // read back from the database.
                    row.Menseki = GeomCalc.MensekiHeron(row.HenA, row.HenB, row.HenC);
                }
            }
            else
            {
                _triData.Clear();
                PartName = string.Empty;
            }

            return true;
        }

        public int GetTriCnt()
        {
            return _triData.Count;
        }

        public DbHeronMenData GetHeron(int idx)
        {
            // An index at or past Count gives null.
            if (idx >= _triData.Count) return null;
            return _triData[idx];
        }

        /// <summary>
        /// ヘロン計算データ保存
        /// </summary>
        /// <returns></returns>
        private bool SaveData()
        {
            bool ret = false;

            try
            {
                Database.BeginTransaction();
                int order = 1;
                foreach (DbHeronMenData row in _triData)
                {
                    // Order follows list position, so after deleting one of three rows the
                    // remaining two get 1 and 2.
                    row.PartId = _partNo;
                    row.Order = order++;
                    // A failed write comes back as false, not as an exception.
                    if (!Database.InsertOrUpdate(row)) return false;
                }
                ret = true;
            }
            finally
            {
                // Commit only when every row was written; otherwise roll back.
                if (ret) Database.Commit();
                else Database.Rollback();
            }

            return ret;
        }

        public bool PutHeron(int idx, DbHeronMenData row)
        {
            // At an existing position the fields are copied into the stored object; PartId and
            // Order are then overwritten by SaveData.
            if (idx < _triData.Count)
            {
                _triData[idx].PartId = row.PartId;
                _triData[idx].Order = row.Order;
                _triData[idx].HenA = row.HenA;
                _triData[idx].HenB = row.HenB;
                _triData[idx].HenC = row.HenC;
                _triData[idx].Menseki = row.Menseki;
            }
            else
            {
                // Any index at or past Count appends the given object itself to the list.
                _triData.Add(row);
            }

            return SaveData();
        }

        public bool DelHeron(int idx)
        {
            if (idx >= _triData.Count) return false;

            var row = _triData[idx];
            // The database row is deleted before the list item is removed, and the save that
            // follows renumbers the remaining rows.
            Database.Delete<DbHeronMenData>(row);
            _triData.RemoveAt(idx);

            return SaveData();
        }
    }
}
