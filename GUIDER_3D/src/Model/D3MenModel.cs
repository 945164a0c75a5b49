/*
 * Keeps one part's list of three-point area rows in memory and writes every edit back to the
 * database. OpenData loads the part's rows in Order sequence and fills each row's area from the
 * coordinates of its three points. GetD3Cnt, GetD3 and GetD3List read the loaded list. PutD3 and
 * DelD3 change the list, then rewrite every row in one transaction and renumber Order from 1. The
 * single shared instance keeps the open part number between these calls, so OpenData must run
 * before any edit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvovex.Calc;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.ViewModel;

namespace ProjectSally.Model
{
    /// <summary>
    /// ３次元面積計算結果DBデータアクセスクラス
    /// </summary>
    public class D3MenModel
    {
        public static readonly int DAT_MAX = 500;

        private static D3MenModel _instance;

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

        private int _partNo;

        /// <summary>
        /// Rows of the open part in Order sequence; the idx taken by GetD3, PutD3 and DelD3 is a
        /// position in this list.
        /// </summary>
        private List<DbD3menData> _d3Data = new List<DbD3menData>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private D3MenModel()
        {
        }

        /// <summary>
        /// シングルトンインスタンス取得
        /// </summary>
        /// <returns></returns>
        public static D3MenModel Instance()
        {
            // Created on the first request; later calls return the same object, so every caller
            // shares the open part and its rows.
            if (_instance == null)
            {
                _instance = new D3MenModel();
            }
            return _instance;
        }

        /// <summary>
        /// 指定された工事番号のデータを開く
        /// </summary>
        /// <param name="partNo">工事番号</param>
        /// <returns>true=成功、false=失敗</returns>
        public bool OpenData(int partNo)
        {
            // State is reset first, so a part number of zero or less leaves an empty model with no
            // name and still returns true.
            _partNo = 0;
            PartName = string.Empty;
            _d3Data.Clear();
            if (partNo > 0)
            {
                _partNo = partNo;
                DbPart part = Database.SelectFirst<DbPart>(
                    WhereSelector.Gen("Id", _partNo));
                // At this point _partNo already holds the requested number while the row list is
                // empty.
                if (part == null) return false;

                PartName = part.Name;

                IOrderedEnumerable<DbD3menData> regs = Database.Select<DbD3menData>(
                    WhereSelector.Gen("PartId", part.Id)).
                    OrderBy(r => r.Order);
                // On this early return the list stays empty.
                if (regs == null) return false;
                _d3Data = regs.ToList();

                // 面積計算
                foreach (DbD3menData row in _d3Data)
                {
                    // Areas are recomputed from the current point coordinates on every open rather
                    // than taken from the stored value; a row whose point is missing gets 0.
                    row.Menseki = CalcMenseki(row.ANo, row.BNo, row.CNo);
                }
            }
            else
            {
                _d3Data.Clear();
            }

            return true;
        }

        /// <summary>
        /// 指定の点番号の座標を取得する
        /// </summary>
        /// <param name="pno">点番号</param>
        /// <returns>座標データ（見つからない場合はnull）</returns>
        public DbCoordinateExt GetPnt(int pno)
        {
            // Point numbers of zero or less are not looked up and give null.
            if (pno <= 0) return null;
            return Database.SelectFirst<DbCoordinateExt>(
                WhereSelector.Gen("No", pno));
        }

        /// <summary>
        /// 指定のＸＹＺを取得する
        /// </summary>
        /// <param name="pno">点番号</param>
        /// <param name="pt">取得座標</param>
        /// <returns>true=成功、false=失敗</returns>
        private bool GetXYZ(int pno, out Xyz pt)
        {
            pt = new Xyz();

            if (pno <= 0)
            {
                pt = null;
                return false;
            }

            DbCoordinateExt coord = Database.SelectFirst<DbCoordinateExt>(
                WhereSelector.Gen("No", pno));
            if (coord == null)
            {
                pt = null;
                return false;
            }

            pt.X = coord.X;
            pt.Y = coord.Y;
            pt.Z = coord.Z;
            return true;
        }

        /// <summary>
        /// 面積計算（結果は㎡)
        /// </summary>
        /// <param name="pnoA">点A番号</param>
        /// <param name="pnoB">点B番号</param>
        /// <param name="pnoC">点C番号</param>
        /// <returns>面積（㎡）</returns>
        public double CalcMenseki(int pnoA, int pnoB, int pnoC)
        {
            Xyz ptA;
            // Points are fetched in turn, and the first number that is not positive or not found
            // ends the calculation with 0, so 0 marks both an unknown point and a true zero area.
            if (!GetXYZ(pnoA, out ptA)) return 0;

            Xyz ptB;
            if (!GetXYZ(pnoB, out ptB)) return 0;

            Xyz ptC;
            if (!GetXYZ(pnoC, out ptC)) return 0;

            // The area comes from the three 3D coordinates, and GeomCalc.RoundArea rounds it
            // before it is returned.
            double menseki = GeomCalc.Menseki3DZahyo(ptA, ptB, ptC);
            return GeomCalc.RoundArea(menseki);
        }

        /// <summary>
        /// D3面積データ件数取得
        /// </summary>
        /// <returns>件数</returns>
        public int GetD3Cnt()
        {
            return _d3Data.Count;
        }

        /// <summary>
        /// D3面積データを指定位置で取得
        /// </summary>
        /// <param name="idx">指定インデックス</param>
        /// <returns></returns>
        public DbD3menData GetD3(int idx)
        {
            // An index at or past Count gives null.
            if (idx >= _d3Data.Count) return null;
            return _d3Data[idx];
        }

        public List<DbD3menData> GetD3List()
        {
            // The returned list holds the same row objects, so adding or removing items leaves the
            // model alone, but editing a row changes it.
            return new List<DbD3menData>(_d3Data);
        }

        /// <summary>
        /// D3面積データ保存
        /// </summary>
        /// <returns></returns>
        private bool SaveData()
        {
            bool ret = false;

            try
            {
                Database.BeginTransaction();
                // Order is rewritten from list position: three rows get 1, 2 and 3, which also
                // closes any gap left by a delete.
                int order = 1;
                foreach (DbD3menData row in _d3Data)
                {
                    // Every row is tied to the open part number, whatever PartId it carried
                    // before.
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

        /// <summary>
        /// D3面積データ書き込み
        /// </summary>
        /// <param name="idx">書き込みインデックス</param>
        /// <param name="row">書き込みデータ</param>
        /// <returns>true=成功、false=失敗</returns>
        public bool PutD3(int idx, DbD3menData row)
        {
            // At an existing position the fields are copied into the stored object; the PartId and
            // Order copied here are then overwritten by SaveData.
            if (idx < _d3Data.Count)
            {
                _d3Data[idx].PartId = row.PartId;
                _d3Data[idx].Order = row.Order;
                _d3Data[idx].ANo = row.ANo;
                _d3Data[idx].BNo = row.BNo;
                _d3Data[idx].CNo = row.CNo;
                _d3Data[idx].Menseki = row.Menseki;
            }
            else
            {
                // Any index at or past Count appends, so idx 10 on a three-row list adds a fourth
                // row.
                _d3Data.Add(row);
            }

            // The whole list is written, not only the changed row.
            return SaveData();
        }

        /// <summary>
        /// D3面積データ削除
        /// </summary>
        /// <param name="idx">削除インデックス</param>
        /// <returns></returns>
        public bool DelD3(int idx)
        {
            if (idx >= _d3Data.Count) return false;

            var row = _d3Data[idx];
            // The database row is deleted before the list item is removed; SaveData then renumbers
            // the rest, so deleting index 1 of three rows leaves Order 1 and 2.
            Database.Delete(row);
            _d3Data.RemoveAt(idx);

            return SaveData();
        }
    }
}
