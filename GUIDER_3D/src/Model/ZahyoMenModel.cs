/*
 * Edits, as one shared instance, an ordered list of TenNo numbers that belong to one part.
 * OpenData loads the list from DbZahyoMenData rows sorted by Order. The Put, Ins and Del methods
 * change the list in memory and set the modified flag. SaveData replaces the part's stored rows in
 * one transaction. Index checks go through isDataExist, and the list is capped at DAT_MAX entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;

namespace ProjectSally.Model
{
    /// <summary>
    /// 座標メンテナンスモデル
    /// </summary>
    public class ZahyoMenModel
    {
        /// <summary>
        /// Upper limit on list entries, checked by CanAdd and PutZno.
        /// </summary>
        public static readonly int DAT_MAX = 500;

        /// <summary>
        /// 部品名称
        /// </summary>
        public string PartName { get; set; }

        /// <summary>
        /// 選択中の行番号
        /// </summary>
        public int SelectedIdx { get; set; } = -1;

        // 編集用データ
        /// <summary>
        /// 材料番号
        /// </summary>
        private int _partNo = 0;

        /// <summary>
        /// 対象リスト
        /// </summary>
        private List<int> _znoList = new List<int>();
        /// <summary>
        /// 編集済みかどうか
        /// </summary>
        private bool _modified = false;

        #region インスタンス処理
        private static ZahyoMenModel _instance;

        private ZahyoMenModel()
        { }

        public static ZahyoMenModel Instance()
        {
            if (_instance == null)
            {
                _instance = new ZahyoMenModel();
            }
            return _instance;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// データベースから読む
        /// </summary>
        /// <param name="partNo">部品番号（０を指定すると部品名なしから読む）</param>
        /// <returns>true:成功false:失敗</returns>
        public bool OpenData(int partNo)
        {
            #region Arrange
            // State is reset first. If the part is not found, the list is empty and unmodified,
            // _partNo already holds the requested number, and PartName is unchanged.
            _partNo = 0;
            _modified = false;
            _znoList.Clear();
            #endregion
            #region Act
            if (partNo > 0)
            {
                _partNo = partNo;
                var dbPart = Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", _partNo, Comparison.Equal));
                if (dbPart == null) { return false; }
                PartName = dbPart.Name;

                var dbZHenkan = Database.Select<DbZahyoMenData>(WhereSelector.Gen("PartId", dbPart.Id, Comparison.Equal)).OrderBy(r => r.Order);
                if (dbZHenkan == null) { return false; }
                foreach (var zHenkan in dbZHenkan)
                {
                    _znoList.Add(zHenkan.TenNo);
                }
            }
            else
            {
                // A part number of 0 or below gives an empty list, an empty name and a _partNo of
                // 0, so a later SaveData works on rows with PartId 0.
                _znoList = new List<int>();
                PartName = string.Empty;
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Changes the target part without touching the list or the modified flag, so a following
        /// SaveData writes the current list under the new part number.
        /// </summary>
        public void SetPart(int partNo, string partName)
        {
            _partNo = partNo;
            PartName = partName;
        }

        /// <summary>
        /// 編集されたかどうか
        /// </summary>
        /// <returns></returns>
        public bool Modified()
        {
            return _modified;
        }

        /// <summary>
        /// データベースに保存する
        /// </summary>
        public bool SaveData()
        {
            var result = false;
            try
            {
                // All existing rows for the part are deleted and then written again with Order
                // values 1, 2, 3 and so on. The finally block commits only when every row was
                // written, and rolls back otherwise.
                Database.BeginTransaction();
                // 材料・天弓が紐づくデータを削除します
                var delList = Database.Select<DbZahyoMenData>(WhereSelector.Gen("PartId", _partNo, Comparison.Equal));
                if (!Database.Delete(delList))
                    return result;
                // 対象データをデータベースに書き込みます。
                int ord = 1;
                foreach (var tenNo in _znoList)
                {
                    DbZahyoMenData insData = new DbZahyoMenData();
                    insData.PartId = _partNo;
                    insData.Order = ord++;
                    insData.TenNo = tenNo;

                    if (!Database.Insert(insData))
                        return result;
                }
                // The modified flag is cleared only when every row was written; otherwise the
                // in-memory list stays as edited and still counts as modified.
                _modified = false;
                result = true;
            }
            finally
            {
                if (result)
                {
                    Database.Commit();
                }
                else
                {
                    Database.Rollback();
                }
            }

            return result;
        }

        /// <summary>
        /// 座標の総数を取得します。
        /// </summary>
        public int GetZnoCnt()
        {
            return _znoList.Count;
        }

        /// <summary>
        /// 指定位置の座標番号を取得します。
        /// これは材料名称の引用番号です。
        /// </summary>
        /// <param name="idx">取得位置</param>
        /// <param name="zno">座標番号</param>
        public bool GetZno(int idx, out int zno)
        {
            // zno stays 0 whenever the index is out of range.
            zno = 0;
            if (!isDataExist(idx)) return false;
            zno = _znoList[idx];
            return true;
        }
        /// <summary>
        /// 指定位置に座標番号をセットします。
        /// これは材料名称の引用番号です。
        /// </summary>
        /// <param name="idx">格納位置</param>
        /// <param name="zno">座標番号</param>
        public bool PutZno(int idx, int zno)
        {
            // Only an idx of DAT_MAX or more is refused. An index that is not present, including a
            // negative one, appends at the end, so PutZno(10, 7) on a three-entry list stores 7 at
            // index 3. The count cannot pass DAT_MAX this way, because at 500 entries every
            // accepted idx already exists.
            if (!(DAT_MAX > idx)) { return false; }
            if (isDataExist(idx))
            {
                _znoList[idx] = zno;
            }
            else
            {
                _znoList.Add(zno);
            }
            _modified = true;
            return true;
        }
        /// <summary>
        /// 指定位置の座標番号を削除します。
        /// </summary>
        /// <param name="idx">格納位置</param>
        public bool DelZno(int idx)
        {
            if (!isDataExist(idx)) return false;
            _znoList.RemoveAt(idx);
            _modified = true;
            return true;
        }
        /// <summary>
        /// 指定位置に座標番号を挿入します。
        /// 既存のデータは後ろにズレます。
        /// </summary>
        /// <param name="idx">格納位置</param>
        /// <param name="zno">座標番号</param>
        public bool InsZno(int idx, int zno)
        {
            // Accepts only an existing position, and only while the count is below DAT_MAX.
            // Inserting at the end position is refused, so appending goes through PutZno.
            if (!CanInsert(idx)) { return false; }
            _znoList.Insert(idx, zno);
            _modified = true;
            return true;
        }
        /// <summary>
        /// 座標番号から座標データを引用します。
        /// </summary>
        /// <param name="pno">座標番号</param>
        public DbCoordinateExt GetPnt(int pno)
        {
            // A number of zero or below returns null without a database query; otherwise the first
            // coordinate whose No matches is returned.
            if (!(pno > 0)) return null;
            return Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", pno, Comparison.Equal));
        }

        /// <summary>
        /// 指定位置にデータが存在するか
        /// </summary>
        public bool isDataExist(int idx)
        {
            // Valid indexes run from 0 to Count - 1, so an empty list has no valid index.
            if (0 > idx || _znoList.Count <= idx) return false;
            return true;
        }
        /// <summary>
        /// 指定位置に挿入できるか
        /// </summary>
        public bool CanInsert(int idx)
        {
            if (isDataExist(idx) && CanAdd()) return true;
            return false;
        }
        /// <summary>
        /// 末尾に挿入できるか
        /// </summary>
        public bool CanAdd()
        {
            if (GetZnoCnt() < DAT_MAX) return true;
            return false;
        }

        #endregion
    }
}
