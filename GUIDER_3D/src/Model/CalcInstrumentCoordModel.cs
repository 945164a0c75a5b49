/*
 * Keeps the observations for an instrument-point resection and computes the instrument position
 * from them. Two parallel lists hold the same observations. PointInfoList holds the measurement
 * objects given to the resection, and SelectCoordList holds the matching point records. Every
 * method that edits one list edits the other at the same position, using the 1-based indexes that
 * callers pass. CalcMain copies the measurements, marks empty values as NaN, and keeps a result
 * only when it is numerically usable; CalcCheckData and CalcCheckExistCoord are the input checks
 * for that step. SetData and AddDB load and save the header (part, instrument point, instrument
 * height) and the observation rows, and one shared instance carries this state between callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvovex.TotalStation.Calc.Resection;
using Melvovex.Calc;
using ProjectSally;
using ProjectSally.DatabaseExtensions;
using Melvovex.Database;
using System.Windows;
using ProjectSally.Ssi;

namespace ProjectSally.Model
{
    public class CalcInstrumentCoordModel : BaseModel
    {
        /// <summary>
        /// The single shared instance. Instance creates it on the first request, and the private
        /// constructor leaves Instance as the only way to get it.
        /// </summary>
        static CalcInstrumentCoordModel _instance;
        /// <summary>
        /// Measurements sent to the resection; item i always pairs with item i of SelectCoordList.
        /// </summary>
        public List<ResectionMeasurement> PointInfoList = new List<ResectionMeasurement>();
        /// <summary>
        /// Null until CalcMain succeeds. It is reset to null at the start of each CalcMain run and
        /// whenever SetData clears or reloads.
        /// </summary>
        public ResectionResult ResectionResult = null;
        /// <summary>
        /// Set by SetData from the stored header; null when no header exists or when its instrument
        /// point cannot be found.
        /// </summary>
        public CalcCoordInfo CoordInfo = null;
        /// <summary>
        /// Point records chosen for each observation. CheckCoordData compares them by Id, and AddDB
        /// stores them by No.
        /// </summary>
        public List<DbCoordinateExt> SelectCoordList = new List<DbCoordinateExt>();
        public bool IsProgramStart = false;

        private CalcInstrumentCoordModel()
        {
        }

        public static CalcInstrumentCoordModel Instance()
        {
            if (null == _instance) _instance = new CalcInstrumentCoordModel();
            return _instance;
        }

        /// <summary>
        /// リストにIndex指定で座標、水平角、鉛直角、斜距離、目標高のデータを格納する
        /// </summary>
        /// <param name="index"></param>
        /// <param name="coord"></param>
        /// <param name="ha"></param>
        /// <param name="va"></param>
        /// <param name="sd"></param>
        /// <param name="th"></param>
        public void ListAdd(int index, DbCoordinateExt coord, double ha, double va, double sd, double th)
        {
            // A null point is ignored, so neither list changes.
            if (coord == null)
            {
                return;
            }
            ResectionMeasurement ins = new ResectionMeasurement(new Xyz(coord.X, coord.Y, coord.Z), ha, va, sd, th);
            if (VisionManager.Container != null)
            {
                // When the vision container reports a flipped image, this observation is marked as
                // face 2.
                if(VisionManager.Container.IsImageFlipped)
                {
                    /// 撮影画像を逆に把握しているかどうか
                    ins.IsFace2 = true;
                }
            }
            // Index is 1-based, and callers must pass 1 or more because the else branch subtracts
            // one. Any index past the end appends rather than leaving a gap: with 2 entries, index
            // 5 becomes entry 3.
            if (index > PointInfoList.Count)
            {
                PointInfoList.Add(ins);
                SelectCoordList.Add(coord);
            }
            else
            {
                PointInfoList[index - 1] = ins;
                SelectCoordList[index - 1] = coord;
            }
        }

        /// <summary>
        /// Indexで指定したリストのデータを取得する
        /// </summary>
        /// <param name="index"></param>
        /// <param name="coord"></param>
        /// <param name="ha"></param>
        /// <param name="va"></param>
        /// <param name="sd"></param>
        /// <param name="th"></param>
        /// <returns></returns>
        public bool GetListData(int index, ref DbCoordinateExt coord, ref double ha, ref double va, ref double sd, ref double th)
        {
            // A 1-based index past the end returns false and leaves all ref arguments as they
            // were. Otherwise all five values are read from the two lists at index - 1.
            if (index > PointInfoList.Count)
            {
                /// リストのサイズを超えている
                return false;
            }
            coord = SelectCoordList[index - 1];
            ha = PointInfoList[index - 1].Ha;
            va = PointInfoList[index - 1].Va;
            sd = PointInfoList[index - 1].Sd;
            th = PointInfoList[index - 1].Th;
            return true;
        }

        /// <summary>
        /// リストをクリアする
        /// </summary>
        public void ListClear()
        {
            PointInfoList.Clear();
            SelectCoordList.Clear();
        }

        /// <summary>
        /// Indexで指定したリストのデータを削除する
        /// </summary>
        /// <param name="index"></param>
        public void Remove(int index)
        {
            // An index past the end is ignored. For a valid 1-based index, both lists drop the
            // same position, so later entries shift down by one.
            if (index <= PointInfoList.Count)
            {
                PointInfoList.RemoveAt(index - 1);
                SelectCoordList.RemoveAt(index - 1);
            }
        }

        /// <summary>
        /// 未知点座標を計算する
        /// </summary>
        /// <returns></returns>
        public bool CalcMain()
        {
            // Cleared first, so a failed or throwing run never leaves an earlier result in place.
            ResectionResult = null;
            try
            {
                ResectionContainer rc = new ResectionContainer();
                List<ResectionMeasurement> list = new List<ResectionMeasurement>();
                // Copies are built instead of passing PointInfoList itself. Any value that IsEmpty
                // reports as empty becomes NaN, so the resection sees it as missing.
                foreach (var pntInfo in PointInfoList)
                {
                    list.Add(new ResectionMeasurement(new Xyz(
                                                                        pntInfo.X.IsEmpty()?double.NaN:pntInfo.X,
                                                                        pntInfo.Y.IsEmpty()?double.NaN:pntInfo.Y,
                                                                        pntInfo.Z.IsEmpty()?double.NaN:pntInfo.Z),
                                                                        pntInfo.Ha.IsEmpty()?double.NaN:pntInfo.Ha,
                                                                        pntInfo.Va.IsEmpty()?double.NaN:pntInfo.Va,
                                                                        pntInfo.Sd.IsEmpty()?double.NaN:pntInfo.Sd,
                                                                        pntInfo.Th.IsEmpty()?double.NaN:pntInfo.Th));
                }
                rc.AddMeasurements(list);
                ResectionResult re;
                // The 0.0 argument is passed as given. A result is kept only when Compute returns
                // true, re is non-null, and none of result X, result Y, gap X or gap Y is NaN.
                if (rc.Compute(0.0, out re))
                {
                    if (re != null)
                    {
                        if (!(double.IsNaN(re.Result.X) || double.IsNaN(re.Result.Y) ||
                            double.IsNaN(re.Gap.X) || double.IsNaN(re.Gap.Y)))
                        {
                            // Gaps are read from the copies given to the container and written
                            // onto the matching original measurements. This relies on list and
                            // PointInfoList having the same length and order.
                            for (int i = 0; i <  PointInfoList.Count; i++)
                            {
                                PointInfoList[i].Gap = list[i].Gap;
                            }
                            ResectionResult = re;
                        }
                    }
                }
            }
            catch
            {
                // Any exception gives false, and ResectionResult stays null.
                return false;
            }
            if (ResectionResult == null)
            {
                /// 計算に失敗
                return false;
            }
            else
            {
                /// 計算に成功
                return true;
            }
        }

        /// <summary>
        /// 格納されている座標データにいま引数で格納されている座標データが入っているかどうか 
        /// </summary>
        /// <param name="index"></param>
        /// <param name="coord"></param>
        /// <returns>true:一致している　false:していない</returns>
        public bool CheckCoordData(int index, DbCoordinateExt coord)
        {
            if (coord == null)
            {
                return false;
            }
            // Walks SelectCoordList with a 1-based counter and rejects the point only when the
            // same Id sits at another position. Example: with stored Ids 7 and 9, a coord with Id
            // 9 gives true for index 2 and false for index 1; an Id that is not stored gives true.
            int i = 1;
            foreach (var CoordList in SelectCoordList)
            {
                if (coord.Id == CoordList.Id)
                {
                    if (index != i)
                    {
                        /// 座標格納にすでに入っている座標データのため本登録不可
                        return false;
                    }
                }
                i++;
            }
            return true;
        }

        /// <summary>
        /// 計算処理ボタンが押下されたときの入力チェック
        /// </summary>
        /// <returns></returns>
        public bool CalcCheckData()
        {
            if (PointInfoList.Count < 2)
            {
                //観測データが2点未満の場合は計算エラー
                return false;
            }
            // Only the case of exactly two observations gets the slope distance check; three or
            // more pass with nothing else checked.
            if (PointInfoList.Count == 2)
            {
                //観測データが2点の場合器械高と観測データの中で斜距離がEmptyな場合は計算エラー
                if (PointInfoList[0].Sd.IsEmpty() || PointInfoList[1].Sd.IsEmpty())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 座標格納にすでにIndexに格納されている座標データがポイントマスタに後続しているかどうか 
        /// </summary>
        /// <param name="errorString">存在しない観測点がある場合、その点番と点名を格納する</param>
        /// <returns>true:している  false:ポイントマスタに存在していない観測点がある場合、座標格納に一つもない場合</returns>
        public bool CalcCheckExistCoord(ref String errorString)
        {
            bool existError = true;
            // An empty list fails, and errorString is left as it was.
            if (SelectCoordList.Count == 0)
            {
                //SelectCoordListに何もデータがない
                return false;
            }
            foreach (var coord in SelectCoordList)
            {
                if (!coord.IsVisible)
                {
                    // DISPフラグが0の場合、ポイントマスタに存在してないので計算エラー 
                    existError = false;
                    // Each hidden point appends its number, a full-width colon, its name and a
                    // newline. So every hidden point is listed, and whatever errorString held
                    // before stays in front.
                    errorString = errorString + coord.No.ToString() + "：" + coord.Name + Environment.NewLine;
                }
            }
            return existError;
        }

        /// <summary>
        /// 座標計算に使用したデータを読み込む
        /// </summary>
        /// <param name="partid"></param>
        /// <returns></returns>
        public bool SetData(int partid)
        {
            try
            {
                // The header is looked up by part id, and only the first match is used.
                var header = Database.Select<DbCalcInstCoord>(WhereSelector.Gen("PartId", partid, Comparison.Equal)).FirstOrDefault();
                if (header != null)
                {
                    /// 既に座標計算ヘッダに登録されているならデータベースから読み込む
                    DbCoordinateExt coord = CoordDataModel.GetPoint(header.InstCoordId);
                    if (coord != null)
                    {
                        CoordInfo = new CalcCoordInfo(header.Id, coord, header.Hi);
                    }
                    else
                    {
                        CoordInfo = null;
                    }
                    // The lists and the previous result are cleared before loading, so stale
                    // observations never mix with stored ones.
                    PointInfoList.Clear();
                    SelectCoordList.Clear();
                    ResectionResult = null;
                    // Observation rows are linked to the header through its Id.
                    var data = Database.Select<DbCalcInstData>(WhereSelector.Gen("CalcInstID", header.Id, Comparison.Equal));
                    if (data.Count() > 0)
                    {
                        foreach (var dt in data)
                        {
                            coord = CoordDataModel.GetPoint(dt.CoordNo);
                            // A row whose point number no longer resolves is skipped, so the
                            // loaded lists can be shorter than the stored rows.
                            if (coord != null)
                            {
                                ResectionMeasurement ins = new ResectionMeasurement(new Xyz(coord.X, coord.Y, coord.Z), dt.HA, dt.VA, dt.SD, dt.TH);
                                PointInfoList.Add(ins);
                                SelectCoordList.Add(coord);
                            }
                        }
                    }
                }
                else
                {
                    // With no header, everything is cleared and false is returned. This is the
                    // same value as for an exception, so callers cannot tell the two apart.
                    PointInfoList.Clear();
                    SelectCoordList.Clear();
                    ResectionResult = null;
                    CoordInfo = null;
                    /// 座標計算ヘッダに今引数で渡した器械点の情報が保存されていない場合データベースには何も格納されていないのでFalseを返す
                    return false;
                }
            }
            catch
            {
                // An exception returns false and may leave the lists partly cleared or partly
                // loaded.
                return false;
            }
            return true;
        }

        /// <summary>
        /// この段階での器械点座標で登録することをデータベースに格納する
        /// </summary>
        /// <param name="id"></param>
        /// <param name="no"></param>
        /// <param name="hi"></param>
        /// <returns></returns>
        public bool AddDB(int id, int no, double hi)
        {
            try
            {
                // A part id or instrument point number of 0 is refused before any database access.
                if (id == 0 || no == 0)
                {
                    return false;
                }
                // A NaN instrument height is stored as 1e-37 instead.
                hi = double.IsNaN(hi) ? 1e-37 : hi;

                //器械点座標ヘッダ
                var header = Database.Select<DbCalcInstCoord>(WhereSelector.Gen("PartId", id, Comparison.Equal)).FirstOrDefault();
                // An existing header for the part is updated in place; otherwise a new one is
                // built.
                if (header != null)
                {
                    header.InstCoordId = no;
                    header.Hi = hi;
                }
                else
                {
                    header = new DbCalcInstCoord(id, no, hi);
                }
                if (!Database.InsertOrUpdate<DbCalcInstCoord>(header))
                {
                    return false;
                }

                //器械点座標データ
                //登録してる器械点座標データを削除
                var data = Database.Select<DbCalcInstData>(WhereSelector.Gen("CalcInstID", header.Id, Comparison.Equal));
                Database.Delete<DbCalcInstData>(data);
                //登録しなおし
                List<ResectionMeasurement> list = Instance().PointInfoList;
                int i = 0;
                foreach (var pntInfo in list)
                {
                    DbCalcInstData calcInstData = new DbCalcInstData(header.Id, pntInfo.Th, pntInfo.Ha, pntInfo.Va, pntInfo.Sd, SelectCoordList[i].No);
                    if (!Database.InsertOrUpdate<DbCalcInstData>(calcInstData))
                    {
                        //コミットエラーの場合は処理止める
                        return false;
                    }
                    i++;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 計算結果を表示するためのメンバ変数をまとめたデータ構造 
        /// </summary>
        public class CalcCoordInfo
        {
            public int ID
            {
                get;
                private set;
            }
            public DbCoordinateExt Coord
            {
                get;
                private set;
            }
            public double Hi
            {
                get;
                private set;
            }

            /// <summary>
            /// Values are set only through this constructor. SetData builds one from the header Id,
            /// its instrument point and the instrument height.
            /// </summary>
            public CalcCoordInfo(int id, DbCoordinateExt coord, double hi)
            {
                ID = id;
                Coord = coord;
                Hi = hi;
            }
        }
    }
}
