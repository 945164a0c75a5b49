/*
 * Builds traverse records in the database from the instrument stations and sightings stored for a
 * part, in the form chosen by CurrentTrvCalcType. MakeTrv first loads the part's stations into
 * _kikaiTbl. For the radial type it writes one record per station. For the closed, connecting and
 * open types it reads the part's route points, chains the stations into an ordered point list and
 * writes one record for it. Each builder inserts a new traverse part, stores a DbTrvInfoData row,
 * writes the type-specific data through PutTrvData, then fills and saves the point list through
 * AddPno and SavePno. Shared fields (_kikaiTbl, _sijunTbl, _kousiNo, _pInf, _pnoChange) carry
 * state between these calls, so Sijun_Tbl_Set must run before _sijunTbl or _kousiNo is read for a
 * station.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvovex.Calc;
using ProjectSally.DatabaseExtensions;
using ProjectSally.ViewModel;
using Database = Melvovex.Database;

namespace ProjectSally.Model
{
    /// <summary>
    /// トラバース作成モデルクラス
    /// </summary>
    public class MakeTrvModel
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private MakeTrvModel()
        {
        }
        /// <summary>
        /// TrvCalcITemの一括設定用一時データ
        /// </summary>
        public class TrvCalcPartInfo
        {
            /// <summary>
            /// Info
            /// </summary>
            public DbTrvInfoData Info { get; set; }
            /// <summary>
            /// Type
            /// </summary>
            public TrvCalcType Type { get; set; }
            /// <summary>
            /// Data
            /// </summary>
            public DbTrvBaseData Data { get; set; }
            /// <summary>
            /// PointNoList
            /// </summary>
            public List<int> PointNoList { get; set; } = new List<int>();
        }
        /// <summary>
        ///  視準点テーブルのレコード
        /// </summary>
        private class SijunRec
        {
            /// <summary>
            /// 種分
            /// </summary>
            public TsuikaiPointType knd { get; set; } = TsuikaiPointType.Instrument;
            /// <summary>
            /// 追加計算ポイントの種類
            /// </summary>
            public TsuikaiType ktyp { get; set; } = TsuikaiType.Multilateral;
            /// <summary>
            /// 追加計算用管理番号
            /// </summary>
            public int tui { get; set; } = 0;
            /// <summary>
            /// 視準点別使用フラグ
            /// </summary>
            public bool s_flg { get; set; } = false;
            /// <summary>
            /// 視準点点番号
            /// </summary>
            public int sno { get; set; } = 0;
            /// <summary>
            /// 視準ポイント区分
            /// 0:機械点入力に続く視準点であればそのまま
            /// 0以外（マニュアル等）機械点に”0”を含んでいれば0、
            /// ”0”を含んでいなければ自動で”1”存在しなければ”2”を入れる。
            /// </summary>
            public TsuikaiPointType kbn { get; set; } = TsuikaiPointType.Instrument;
            /// <summary>
            /// 視準点水平角[DMS]
            /// </summary>
            public double a { get; set; } = 0.0;
            /// <summary>
            /// 視準点高度角[DMS]
            /// </summary>
            public double v { get; set; } = 0.0;
            /// <summary>
            /// 視準点斜距離[M]
            /// </summary>
            public double naikaku { get; set; } = 0.0;
        }

        /// <summary>
        /// [ 機械点FROM TO ] 情報構造体.初期化.
        /// </summary>
        private class KBSNo
        {
            /// <summary>
            /// 機械点点番号
            /// </summary>
            public int kno { get; set; } = 0;
            /// <summary>
            /// 視準点FROM点 BackSight(後視点)
            /// </summary>
            public int bno { get; set; } = 0;
            /// <summary>
            /// 視準点TO点 Sight(正視点)
            /// </summary>
            public int sno { get; set; } = 0;
        }
        #region 定数定義内容
        /// <summary>
        /// 視準点最大値
        /// </summary>
        public static readonly double SIJUN_MAX = 300.0;
        /// <summary>
        /// Z置数値
        /// </summary>
        public static readonly double ZERO = 1e-7;
        /// <summary>
        /// NULL代替値
        /// </summary>
        public static readonly int NULL_VAL = 999999999;
        /// <summary>
        /// ポイント最大値
        /// </summary>
        public static readonly int MAX_PNT = 300;
        /// <summary>
        /// 水平角標準偏差最大値
        /// </summary>
        public static readonly double SIGMA_AMAX = 99999.5959;
        /// <summary>
        /// 高度角標本偏差最大値
        /// </summary>
        public static readonly double SIGMA_SMAX = 99999.999;
        /// <summary>
        /// 測定精度
        /// </summary>
        public static readonly double SEIDO_MAX = 999999.0;
        /// <summary>
        /// 偏心量最大値
        /// </summary>
        public static readonly double DELTA_SMAX = 999.999;
        /// <summary>
        /// 偏心量最小値
        /// </summary>
        public static readonly double DELTA_SMIN = -99.999;
        /// <summary>
        /// 点座標最小値
        /// </summary>
        public static readonly double XYZ_MIN = -9999999.9999;
        /// <summary>
        /// 点座標最大値
        /// </summary>
        public static readonly double XYZ_MAX = 99999999.9999;
        /// <summary>
        /// 変数初期化用
        /// </summary>
        public static readonly int NULL_CHK = NULL_VAL - 1;
        #endregion
        #region メンバー変数
        /// <summary>
        /// 画面選択中の機械点番号
        /// </summary>
        private int _subKno;
        /// <summary>
        /// 画面選択中の後視点番号
        /// </summary>
        private int _kousiNo;
        /// <summary>
        /// クラスインスタンス
        /// </summary>
        private static MakeTrvModel _instance;
        /// <summary>
        /// 計算対象の機械点リスト
        /// </summary>
        private List<DbTsuikaiStation> _kikaiTbl = new List<DbTsuikaiStation>();
        /// <summary>
        /// 計算対象の視準点リスト
        /// </summary>
        private List<SijunRec> _sijunTbl = new List<SijunRec>();
        /// <summary>
        /// 一括作成用のトラバース作成機能要のデータ
        /// </summary>
        private TrvCalcPartInfo _pInf = new TrvCalcPartInfo();
        /// <summary>
        /// 一括作成Pointに指定されているポイント一覧から変更があったかを保持する
        /// </summary>
        private bool _pnoChange = false;
        #endregion
        #region パブリックプロパティ

        /// <summary>
        /// 処理対象となるトラバース計算の種類
        /// </summary>
        public TrvCalcType CurrentTrvCalcType { get; set; }

        #endregion

        #region メソッド
        /// <summary>
        /// クラスインスタンスのハンドラを取得する
        /// </summary>
        /// <returns>インスタンスのハンドラ</returns>
        public static MakeTrvModel Instance()
        {
            // インスタンス初期化
            if (_instance == null)
            {
                // Created lazily on the first call, so CurrentTrvCalcType and the station set by
                // SetSubSno stay on this one object across every later call.
                _instance = new MakeTrvModel();
            }
            // Later calls return the same object, so state left by an earlier MakeTrv run (such as
            // _subKno) is still in effect.
            return _instance;
        }
        /// <summary>下位画面のポイントを必要としない、後視・振り出し・器械高を指示している際に、
        /// 選択中の機械点を指定することで健全な状態データのを作成する
        /// </summary>
        /// <param name="sno"></param>
        public void SetSubSno(int sno)
        {
            // Only MakeHou reads this value. A positive number limits its output to the station
            // whose InstCoordNo equals it; zero or a negative number lets every station through.
            _subKno = sno;
        }
        /// <summary>現在指定しているサブポイント番号を取得する
        /// </summary>
        /// <returns></returns>
        public long GetSubSno()
        {
            // The stored int is widened to long on return.
            return _subKno;
        }
        /// <summary>
        /// 画面指定情報から、公開データベースに公開するトラバースデータを作成する
        /// </summary>
        public string MakeTrv(DbPart part)
        {
            // Stays empty when CurrentTrvCalcType is none of the four handled types; otherwise it
            // becomes a part id text or a message from the builder.
            string result = string.Empty;
            // Must run before any builder, because each of them reads the station list this fills.
            HeimenDataLoad(part);
            switch (CurrentTrvCalcType)
            {
                case TrvCalcType.Housha:
                    // The radial type works station by station and needs no route record, so it
                    // skips GetRosenInf.
                    result = MakeHou(part);
                    break;
                default:
                    // GetRosenInf succeeds whenever a route record exists, even if some of its
                    // point ids do not resolve; those numbers come back as 0 and each builder
                    // checks for zeros itself.
                    if (GetRosenInf(part, out int sno, out int bno, out int eno, out int tno))
                    {
                        switch (CurrentTrvCalcType)
                        {
                            case TrvCalcType.Heigo:
                                result = MakeHei(part, sno, bno);
                                break;
                            case TrvCalcType.Ketugo:
                                result = MakeKet(part, sno, bno, eno, tno);
                                break;
                            case TrvCalcType.Kaiho:
                                result = MakeKai(part, sno, bno);
                                break;
                        }
                    }
                    else
                    {
                        // Reached only when the part has no route record at all.
                        result = Properties.Resources.MekeTrvResultRosenNashi;
                    }

                    break;
            }
            return result;
        }
        /// <summary>
        /// 平面座標系（機械点室）のデータテーブルを設定する
        /// </summary>
        /// <param name="Part"></param>
        private void HeimenDataLoad(DbPart Part)
        {
            // 機械点情報クリア
            _kikaiTbl.Clear();

            // Collects every station of every tsuikai info that belongs to the part, one database
            // query per info, in the order the queries return them.
            foreach (DbTsuikaiInfo tsuikaiInfo in
                Database.Database.Select<DbTsuikaiInfo>().Where(x => x.PartId == Part.Id))
            {
                foreach (var itemTsuikaiStation in
                    Database.Database.Select<DbTsuikaiStation>().Where(x => x.TsuikaiInfoID == tsuikaiInfo.Id))
                {
                    // The list is cleared first, so stations from an earlier call never remain.
                    _kikaiTbl.Add(itemTsuikaiStation);
                }
            }
        }
        /// <summary>
        /// 平面座標系（視準点）のデータテーブルを設定する
        /// </summary>
        /// <param name="tsuikaiStation">キーとなる機械点</param>
        private void Sijun_Tbl_Set(DbTsuikaiStation tsuikaiStation)
        {
            // 視準点データクリア
            _sijunTbl.Clear();
            // Reset so that a station without any backsight record leaves 0, which MakeKBSLst then
            // rejects.
            _kousiNo = 0;

            foreach (var itemCollimationData in
                Database.Database.Select<DbCollimationData>().Where(
                    x => x.TsuikaiStationID == tsuikaiStation.Id))
            {
                // Only records whose TsuikaiNumber is 0 are read; TsuikaiType 1 sets the
                // backsight, 2 adds a sighting, and any other type is only logged.
                if (itemCollimationData.TsuikaiNumber == 0)
                {
                    if (itemCollimationData.TsuikaiType == 1) // Tsuikaitype.Back
                    {
                        // "後視点
                        _kousiNo = itemCollimationData.CoordNo;
                        // If a station has more than one backsight record, the last one read wins.
                        WriteDebugLog(@"後視点 : " + _kousiNo.ToString() + string.Format("[{0}][{1}]", itemCollimationData.TsuikaiNumber, itemCollimationData.TsuikaiType));
                    }
                    else if (itemCollimationData.TsuikaiType == 2) // Tsuikaitype Instrumentl
                    {
                        // ktyp is taken from DataType; MakeKBSLst later looks for the Multilateral
                        // value in it.
                        _sijunTbl.Add(new SijunRec()
                        {
                            ktyp = (TsuikaiType)itemCollimationData.DataType,
                            // 視準点点番号
                            sno = itemCollimationData.CoordNo
                        });

                        WriteDebugLog(@"視準点 : " + itemCollimationData.CoordNo.ToString() + string.Format("[{0}][{1}]", itemCollimationData.TsuikaiNumber, itemCollimationData.TsuikaiType));
                        // Reading stops once SIJUN_MAX (300) sightings are held; backsight records
                        // that would come later are then not read either.
                        if (SIJUN_MAX <= _sijunTbl.Count())
                        {
                            break;
                        }
                    }
                    else
                    {
                        WriteDebugLog(@"無視   : " + itemCollimationData.CoordNo.ToString() + string.Format("[{0}][{1}]", itemCollimationData.TsuikaiNumber, itemCollimationData.TsuikaiType));
                    }
                }
            }
        }
        /// <summary>
        /// 選択中のイベントから路線情報を取得する
        /// </summary>
        /// <param name="part">選択中の工事</param>
        /// <param name="sno">始点点番号</param>
        /// <param name="bno">後視点番号</param>
        /// <param name="eno">終点点番号</param>
        /// <param name="tno">器械高点番号</param>
        /// <returns></returns>
        private bool GetRosenInf(DbPart part, out int sno, out int bno, out int eno, out int tno)
        {
            bool result = false;
            // Only the first route record of the part is used, even if more exist.
            var Info = Database.Database.Select<DbRodeInfo>().Where(x => x.PartId == part.Id).FirstOrDefault();
            // All four outputs start at 0 so that the false path still returns defined numbers.
            tno = bno = eno = sno = 0;
            if (Info != null)
            {
                // Each stored id is turned into a point number; an id with no point gives 0.
                sno = CoordDataModel.GetPointById(Info.StartPointId)?.No ?? 0;
                bno = CoordDataModel.GetPointById(Info.BackPointId)?.No ?? 0;
                eno = CoordDataModel.GetPointById(Info.EndPointId)?.No ?? 0;
                tno = CoordDataModel.GetPointById(Info.MountPointId)?.No ?? 0;
                result = true;
            }
            return result;
        }
        /// <summary>
        /// 選択中の機械点・視準点からトラバースの作成元テーブル（機械点からの計算ルート情報）を作成する
        /// </summary>
        /// <returns></returns>
        private List<KBSNo> MakeKBSLst()
        {
            // Builds one link record per station: kno is the station's point, bno its backsight
            // and sno its first Multilateral sighting. GetLnkPno follows these records as a chain.
            List<KBSNo> kbsNoList = new List<KBSNo>();
            // 機械点単位に処理
            foreach (var kikaiItem in _kikaiTbl)
            {
                MakeTrvModel.KBSNo Kbs = new MakeTrvModel.KBSNo();
                Kbs.kno = kikaiItem.InstCoordNo;
                // Replaces _sijunTbl and _kousiNo with this station's data, so both must be read
                // before the next station is loaded.
                Sijun_Tbl_Set(kikaiItem);
                // A station without sightings keeps bno and sno at 0 and is dropped by the check
                // below.
                if (0 < _sijunTbl.Count())
                {
                    // 後視点番号
                    Kbs.bno = _kousiNo;
                    foreach (var item in _sijunTbl)
                    {
                        // Only the first Multilateral sighting is used as the next point; any
                        // later sightings of the station are ignored here.
                        if (item.ktyp == TsuikaiType.Multilateral)
                        {
                            // 視準点番号・他辺（全セオドライトの平均値使用）
                            Kbs.sno = item.sno;
                            break;
                        }
                    }
                }

                // Kept only when all three numbers are non-zero and pairwise different; for
                // example kno 5, bno 5, sno 7 is dropped, as is any station lacking a Multilateral
                // sighting.
                if (Kbs.kno != Kbs.bno && Kbs.bno != Kbs.sno && Kbs.sno != Kbs.kno &&
                    Kbs.kno != 0 && Kbs.bno != 0 && Kbs.sno != 0)
                {
                    kbsNoList.Add(Kbs);
                }
            }
            return kbsNoList;
        }
        /// <summary>
        /// トラバース図形を作成する
        /// 閉合路線として、始点と後視点が同じポイントを指定した場合には
        /// 単、返の往路・復路を作成する
        /// </summary>
        /// <param name="kno">始点機械点→終点機械点</param>
        /// <param name="bno">後視点機械点→終点機械点</param>
        /// <param name="eno">終点点確認用</param>
        /// <returns></returns>
        private List<int> GetLnkPno(int kno, int bno, int eno, List<KBSNo> kbsNoList)
        {
            // Walks the chain from the start station: it finds the record whose kno is the current
            // station and whose bno is the point it came from, takes its sno as the next point,
            // and repeats. For records {2,1,3} and {3,2,4}, GetLnkPno(2,1,4) adds 3, moves to kno
            // 3 with bno 2, finds sno 4 equal to eno and stops, returning [3]. The start point is
            // never in the result.
            List<int> lnkPno = new List<int>();
            // KBSNo does not override equality, so this set tracks record objects by reference.
            HashSet<KBSNo> usedKbs = new HashSet<KBSNo>();
            for (int i = 0; i < kbsNoList.Count; i++)
            {
                var item = kbsNoList[i];
                if (item.kno == kno && item.bno == bno)
                {
                    // A station record reached a second time means the route loops back on itself.
                    if (!usedKbs.Add(item))
                    {
                        // Ends the walk with the points gathered so far.
                        break;
                    }
                    // The end point itself is not added; callers append it when they need it.
                    if (item.sno == eno)
                    {
                        break;
                    }
                    lnkPno.Add(item.sno);
                    // The station just left becomes the backsight of the next station looked up.
                    bno = kno;
                    kno = item.sno;
                    // IsMaxCount always returns false, so this exit never happens. If the stations
                    // form a loop that never reaches eno, the walk stops when a station record
                    // is reached a second time.
                    if (IsMaxCount(lnkPno.Count))
                    {
                        // 最大数上限のため終了
                        break;
                    }
                    // Set to -1 so the loop's increment brings the search back to index 0.
                    i = -1; // トラバースリストのチェック開始位置を先頭に戻し最初から検索をやり直す。
                }
            }
            return lnkPno;
        }
        /// <summary>
        /// 放射作成
        /// </summary>
        /// <returns></returns>
        private string MakeHou(DbPart Part)
        {
            // Writes one radial record per qualifying station and returns the first new part id,
            // that id followed by "〜" when several were made, or "測点無し" when none were.
            string res = string.Empty;

            int partId = 0;
            int firstPartId = 0;
            int cnt = 0;
            foreach (DbTsuikaiStation kikaiItem in _kikaiTbl)
            {
                // Set through SetSubSno; when it is 0 or less every station is processed.
                if (0 < _subKno) // 画面上に機械点指定がある場合は、健全な機械点だけにデータ出力対象を這わせる
                {
                    if (kikaiItem.InstCoordNo != _subKno) // 画面に指定があり、自分が指定で無ければ除外
                    {
                        continue;
                    }
                }

                // 視準点データクリア
                Sijun_Tbl_Set(kikaiItem);
                // A station with no sightings gets no part and does not count.
                if (0 < _sijunTbl.Count)
                {
                    // Every qualifying station gets its own part, and _pInf is replaced, so the
                    // point list starts empty for each one.
                    partId = PartManager.InsertPart(Part.Name, ProgramType.Traverse);
                    _pInf = new TrvCalcPartInfo();
                    _pInf.Type = CurrentTrvCalcType;
                    _pInf.Info = new DbTrvInfoData();
                    _pInf.Info.PartId = partId;
                    _pInf.Info.TrvCalcType = (int)CurrentTrvCalcType;
                    _pInf.Info.DataId = 0;
                    // Info is stored first with DataId 0 so its Id can go into the data record's
                    // InfoId; PutTrvData fills DataId once the data row is written.
                    Database.Database.InsertOrUpdate<DbTrvInfoData>(_pInf.Info);

                    // Keeps only the id of the first part made, which is the id reported to the
                    // caller.
                    firstPartId = firstPartId == 0 ? partId : firstPartId;

                    int sno = kikaiItem.InstCoordNo;
                    // Comes from the Sijun_Tbl_Set call above for this same station, so it is 0
                    // when the station has no backsight record.
                    int bno = _kousiNo;
                    _pInf.Data = new DbTrvHoushaData()
                    {
                        InfoId = _pInf.Info.Id,
                        // 始点機械点番号
                        KNo = sno,
                        // 後視点番号
                        BNo = bno,
                        // 後視点区分
                        BKnd = 1,
                        // 後視点水平角[度]
                        BAng = GetHoukou(sno, bno)
                    };
                    // The data row is written before the points so that Info already links to it
                    // when SavePno stores the targets.
                    PutTrvData();
                    foreach (var item in _sijunTbl)
                    {
                        // AddPno skips repeated point numbers, so each sighted point appears once
                        // in sighting order.
                        AddPno(item.sno);
                    }
                    SavePno();
                    cnt += 1;
                }
            }
            // For example three stations with sightings give "firstId〜", one gives just the id,
            // none gives "測点無し".
            if (1 < cnt)
            {
                res = firstPartId.ToString() + "〜";
            }
            else if (1 == cnt)
            {
                res = firstPartId.ToString();
            }
            else
            {
                res = @"測点無し";
            }
            return res;
        }
        /// <summary>
        /// 閉合路線作成
        /// sno・bnoを前提としたトラバース図形からポイントと割付を作成する
        /// </summary>
        /// <param name="part">画面情報</param>
        /// <param name="sno">始点点番号</param>
        /// <param name="bno">後視点点番号</param>
        /// <returns></returns>
        private string MakeHei(DbPart part, int sno, int bno)
        {
            // Both the start and the backsight are required; a route point that did not resolve
            // arrives here as 0.
            if ((sno == 0 || bno == 0))
            {
                return Properties.Resources.MekeTrvResultRosenNashi;
            }

            string res = string.Empty;
            // トラバースルート作成機を生ｔ
            var kbsNoList = MakeKBSLst();
            // 点リストを作成
            var pnoList = GetLnkPno(sno, bno, bno, kbsNoList);
            if (!IsMaxCount(pnoList.Count))
            {
                // Closes the loop: the backsight and then the start are appended. With start 1,
                // backsight 9 and chain 1→2→3→9, the walk gives [2,3] and the list becomes
                // [2,3,9,1].
                pnoList.Add(bno);
            }
            if (!IsMaxCount(pnoList.Count))
            {
                pnoList.Add(sno);
            }
            // One part is made per call, unlike MakeHou.
            int partId = PartManager.InsertPart(part.Name, ProgramType.Traverse);
            _pInf = new TrvCalcPartInfo();
            _pInf.Type = CurrentTrvCalcType;
            _pInf.Info = new DbTrvInfoData();
            _pInf.Info.PartId = partId;
            _pInf.Info.TrvCalcType = (int)CurrentTrvCalcType;
            _pInf.Info.DataId = 0;
            // Info is stored first with DataId 0 so its Id can fill the data's InfoId; PutTrvData
            // sets DataId afterwards.
            Database.Database.InsertOrUpdate<DbTrvInfoData>(_pInf.Info);
            // トラバース器械点データ更新
            _pInf.Data = new DbTrvHeigoData()
            {
                InfoId = _pInf.Info.Id,
                // 始点点番号
                SNo = sno,
                // 始点区分
                SKnd = 1,
                // 始点方向角[度]
                SAng = GetHoukou(sno, bno),
                // 終点点番号
                Eno = bno
            };
            // Writes the data row and links Info to it, then the point list is stored against the
            // same Info id.
            PutTrvData();
            foreach (var pno in pnoList)
            {
                // A point already in the list is skipped, so the start is not stored twice if the
                // walk already reached it.
                AddPno(pno);
            }
            SavePno();

            res = partId.ToString();

            return res;
        }
        /// <summary>
        /// 結合路線作成
        /// 3点がわかっていればトラバース図形を作成して、ある程度の計算は行う
        /// 全部は端点だと計算できないことが多々あるので、始終点が同じ上、中点が異なる場合は、
        /// 一から計算をしようと試み、始終点が異なり中点が同なはあり得るが、
        /// 最終的にはどちらが全点を通過することが条件になる
        /// </summary>
        /// <param name="part">処理対象となる工事</param>
        /// <param name="sno">始点点番号</param>
        /// <param name="bno">後視点点番号</param>
        /// <param name="eno">終点点番号</param>
        /// <param name="tno">器械高点点番号</param>
        /// <returns></returns>
        private string MakeKet(DbPart part, int sno, int bno, int eno, int tno)
        {
            // Start, backsight and end are required; the mount point may be 0 and is then left out
            // of the list.
            if (sno == 0 || bno == 0 || eno == 0)
            {
                return Properties.Resources.MekeTrvResultRosenNashi;
            }

            string res = string.Empty;
            // トラバースルート作成機を生ｔ
            var kbsNoList = MakeKBSLst();
            // 点リストを作成
            var pnoList = GetLnkPno(sno, bno, eno, kbsNoList);
            // 基本的に結合路線の場合には最後に終点を追加しておく
            if (!IsMaxCount(pnoList.Count))
            {
                // GetLnkPno never includes eno, so it is appended here as the last route point.
                pnoList.Add(eno);
            }
            // 器械高点の指定があれば追加しておく
            if (!IsMaxCount(pnoList.Count) && tno != 0)
            {
                // Placed after the end point, so the mount point follows the route in the stored
                // order.
                pnoList.Add(tno);
            }

            int partId = PartManager.InsertPart(part.Name, ProgramType.Traverse);
            _pInf = new TrvCalcPartInfo();
            _pInf.Type = CurrentTrvCalcType;
            _pInf.Info = new DbTrvInfoData();
            _pInf.Info.PartId = partId;
            _pInf.Info.TrvCalcType = (int)CurrentTrvCalcType;
            _pInf.Info.DataId = 0;
            // Info is stored first with DataId 0 so its Id can fill the data's InfoId; PutTrvData
            // sets DataId afterwards.
            Database.Database.InsertOrUpdate<DbTrvInfoData>(_pInf.Info);
            // トラバース器械点データ更新
            _pInf.Data = new DbTrvKetugoData()
            {
                InfoId = _pInf.Info.Id,
                // 始点機械点番号
                SNo = sno,
                // 後視点番号
                Bno = bno,
                // 後視点区分
                BKnd = 1,
                // 後視点角[度]
                BAng = GetHoukou(sno, bno),
                // 終点点番号
                ENo = eno,
                // 器械高点番号
                TNo = tno,
                // 終点区分
                TKnd = 1,
                // 終点角[度]
                TAng = GetHoukou(eno, tno)
            };
            // The data row is written first so Info already points to it when the points are
            // saved.
            PutTrvData();
            foreach (var pno in pnoList)
            {
                AddPno(pno);
            }
            SavePno();
            res = partId.ToString();

            return res;
        }
        /// <summary>
        /// 開放路線作成
        /// 1つのポイントから一本線を伸ばす処理路線
        /// </summary>
        /// <param name="part">対象工事</param>
        /// <param name="sno">始点点番号</param>
        /// <param name="bno">後視点番号</param>
        /// <returns></returns>
        private string MakeKai(DbPart part, int sno, int bno)
        {
            // Only start and backsight are needed; an open route has no fixed end.
            if (sno == 0 || bno == 0)
            {
                return Properties.Resources.MekeTrvResultRosenNashi;
            }

            string res = string.Empty;
            // トラバースルート作成機を生ｔ
            var kbsNoList = MakeKBSLst();
            // 点リストを作成
            var pnoList = GetLnkPno(sno, bno, 0, kbsNoList);

            int partId = PartManager.InsertPart(part.Name, ProgramType.Traverse);
            _pInf = new TrvCalcPartInfo();
            _pInf.Type = CurrentTrvCalcType;
            _pInf.Info = new DbTrvInfoData();
            _pInf.Info.PartId = partId;
            _pInf.Info.TrvCalcType = (int)CurrentTrvCalcType;
            _pInf.Info.DataId = 0;
            // Info is stored first with DataId 0 so its Id can fill the data's InfoId; PutTrvData
            // sets DataId afterwards.
            Database.Database.InsertOrUpdate<DbTrvInfoData>(_pInf.Info);
            // トラバース器械点データ更新
            _pInf.Data = new DbTrvKaihoData()
            {
                InfoId = _pInf.Info.Id,
                // 始点機械点番号
                SNo = sno,
                // 後視点番号
                BNo = bno,
                // 後視点種
                BKnd = 1,
                //後視点水平角[度]
                BAng = GetHoukou(sno, bno)
            };
            // Nothing is appended after the walk, so the list holds only the points reached from
            // the start.
            PutTrvData();
            // ポイントリスト追記
            foreach (var pno in pnoList)
            {
                AddPno(pno);
            }
            SavePno();
            res = partId.ToString();

            return res;
        }
        /// <summary>
        /// 2点間の方向角を求める
        /// </summary>
        /// <param name="sno"></param>
        /// <param name="eno"></param>
        /// <returns></returns>
        private double GetHoukou(int sno, int eno)
        {
            // Stays 0 when either point is missing or not valid, so callers store 0 for an unknown
            // direction.
            double ret = 0;
            var s = CoordDataModel.GetPoint(sno);
            var e = CoordDataModel.GetPoint(eno);
            if (s != null && e != null && s.IsValid && e.IsValid)
            {
                // Both positions go through RoundUtility before the angle is computed, so the
                // result uses the rounded coordinates.
                Xyz sPos = RoundUtility.CoordinateWithRegCalc(s.X, s.Y);
                Xyz ePos = RoundUtility.CoordinateWithRegCalc(e.X, e.Y);
                double L, angDms;
                // L receives the distance between the points and is not used further.
                GeomCalc.Larecsub(sPos.X, sPos.Y, ePos.X, ePos.Y, out L, out angDms);
                // The angle is passed through AngleDMS and then RadToDms before it is returned.
                angDms = RoundUtility.AngleDMS(angDms);
                angDms = AngUtil.RadToDms(angDms);
                ret = angDms;
            }
            return ret;
        }
        /// <summary>
        /// DBにトラバースデータを挿入・更新する
        /// </summary>
        private bool PutTrvData()
        {
            // Writes _pInf.Data in the table for _pInf.Type, then stores the new data id in
            // Info.DataId.
            bool result = false;
            int id = 0;
            // If Data's runtime type does not match Type, nothing is written, result stays false
            // and Info keeps DataId 0.
            switch (_pInf.Type)
            {
                case TrvCalcType.Heigo:
                    if (_pInf.Data is DbTrvHeigoData)
                    {
                        DbTrvHeigoData trvData = _pInf.Data as DbTrvHeigoData;
                        result = Database.Database.InsertOrUpdate<DbTrvHeigoData>(trvData);
                        if (result)
                        {
                            id = trvData.Id;
                        }
                    }
                    break;
                case TrvCalcType.Housha:
                    if (_pInf.Data is DbTrvHoushaData)
                    {
                        DbTrvHoushaData trvData = _pInf.Data as DbTrvHoushaData;
                        result = Database.Database.InsertOrUpdate<DbTrvHoushaData>(trvData);
                        if (result)
                            id = trvData.Id;
                    }
                    break;
                case TrvCalcType.Kaiho:
                    if (_pInf.Data is DbTrvKaihoData)
                    {
                        DbTrvKaihoData trvData = _pInf.Data as DbTrvKaihoData;
                        result = Database.Database.InsertOrUpdate<DbTrvKaihoData>(trvData);
                        if (result)
                            id = trvData.Id;
                    }
                    break;
                case TrvCalcType.Ketugo:
                    if (_pInf.Data is DbTrvKetugoData)
                    {
                        DbTrvKetugoData trvData = _pInf.Data as DbTrvKetugoData;
                        result = Database.Database.InsertOrUpdate<DbTrvKetugoData>(trvData);
                        if (result)
                            id = trvData.Id;
                    }
                    break;
            }
            if (result)
            {
                // Runs only after the data row was written, so Info is never linked to an id that
                // failed to store.
                _pInf.Info.DataId = id;
                result = Database.Database.InsertOrUpdate<DbTrvInfoData>(_pInf.Info);
            }
            return result;
        }
        /// <summary>
        /// 指定インデックスからトラバース座標用ポイント番号を取得する
        /// ポイント数以上のリストを作らないようにしているのは、計算時にポイント数上限エラーが絶対に起こるため
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        private int GetPno(int idx, out int pno)
        {
            // Return codes: -1 when idx is at or past the end, -2 when it is negative, 0 when pno
            // was read; on failure pno stays 0.
            pno = 0;
            if (_pInf.PointNoList.Count <= idx)
                return -1;
            if (idx < 0)
                return -2;
            pno = _pInf.PointNoList[idx];
            return 0;
        }
        /// <summary>
        /// トラバース座標用ポイント番号を追加する
        /// ポイント数以上のリストを作らないようにしているのは、計算時にポイント数上限エラーが絶対に起こるため
        /// </summary>
        /// <param name="pno"></param>
        private int AddPno(int pno)
        {
            // Return codes: -1 when the list is already full, -2 when pno is already present (list
            // and change flag untouched), 1 when added and now full, 0 when added.
            int cnt = _pInf.PointNoList.Count;
            if (IsMaxCount(cnt))
                return -1;
            if (_pInf.PointNoList.Contains(pno))
                return -2;
            // Marks the list as changed so the next SavePno rewrites the stored targets.
            _pnoChange = true;
            _pInf.PointNoList.Add(pno);
            cnt = _pInf.PointNoList.Count;
            if (IsMaxCount(cnt))
                return 1;
            return 0;
        }
        /// <summary>
        /// トラバース座標用ポイント番号を指定箇所へ挿入する。
        /// ポイント数以上のリストを作らないようにしているのは、計算時にポイント数上限エラーが絶対に起こるため
        /// </summary>
        /// <param name="pno"></param>
        private int InsPno(int idx, int pno)
        {
            // Same return codes as AddPno; idx must lie between 0 and the list count, as
            // List.Insert requires.
            int cnt = _pInf.PointNoList.Count;
            if (IsMaxCount(cnt))
                return -1;
            if (_pInf.PointNoList.Contains(pno))
                return -2;
            _pnoChange = true;
            _pInf.PointNoList.Insert(idx, pno);
            cnt = _pInf.PointNoList.Count;
            if (IsMaxCount(cnt))
                return 1;
            return 0;
        }
        /// <summary>
        /// トラバース座標用ポイント番号を削除する
        /// </summary>
        /// <param name="idx"></param>
        private int DelPno(int idx)
        {
            // Return codes: -1 when idx is at or past the end, -2 when negative, 0 when the point
            // was removed and the list marked as changed.
            int cnt = _pInf.PointNoList.Count;
            if (cnt <= idx)
                return -1;
            if (idx < 0)
                return -2;
            _pnoChange = true;
            _pInf.PointNoList.RemoveAt(idx);
            return 0;
        }
        /// <summary>
        /// レコードに出力するトラバース座標用ポイント番号の保存処理
        /// </summary>
        /// <returns></returns>
        private void SavePno()
        {
            // Does nothing unless AddPno, InsPno or DelPno changed the list since the last save.
            if (_pnoChange)
            {
                var cs = Database.Database.Select<DbTrvTargetCoordData>(
                    Database.WhereSelector.Gen("InfoId", _pInf.Info.Id, Database.Comparison.Equal));
                if (cs != null)
                {
                    // The existing targets for this Info are removed first, so the stored rows
                    // always match the whole current list.
                    Database.Database.Delete<DbTrvTargetCoordData>(cs);
                }
                {
                    int i = 0;
                    foreach (var pno in _pInf.PointNoList)
                    {
                        // A point number with no coordinate row is stored with CoordId -1.
                        int id = GetCoordId(pno);
                        DbTrvTargetCoordData tData = new DbTrvTargetCoordData();
                        tData.InfoId = _pInf.Info.Id;
                        tData.CoordId = id;
                        // Order follows list position from 0 upward, so a later reader can rebuild
                        // the route sequence.
                        tData.Order = i++;
                        Database.Database.Insert<DbTrvTargetCoordData>(tData);
                    }
                }
            }
            // Cleared in every case, so a second call without edits writes nothing.
            _pnoChange = false;
        }
        /// <summary>
        /// ポイント番号から座標テーブルIDを返す
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        private int GetCoordId(int no)
        {
            // Uses the first coordinate whose No matches and returns -1 when there is none.
            var coord = Database.Database.SelectFirst<DbCoordinateExt>(
                Database.WhereSelector.Gen("No", no, Database.Comparison.Equal));
            if (coord == null)
                return -1;
            return coord.Id;
        }

        /// <summary>
        /// Each point-count limit check in this class goes through here, in GetLnkPno, the builders
        /// and AddPno and InsPno, so a limit changed here applies to all of them.
        /// </summary>
        private bool IsMaxCount(int nowCount)
        {
            return false;
        }

        #endregion

        #region デバッグ
        /// <summary>
        /// デバッグ出力
        /// </summary>
        /// <param name="message"></param>
        private void WriteDebugLog(string message)
        {
            // Prefixes each message with the class name so the lines can be told apart in the
            // shared log.
            Melvovex.Logger.Debug(GetType().Name + " : " + message);
        }
        #endregion
    }
}
