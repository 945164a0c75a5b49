/*
 * Loads a survey part's records from the database into static in-memory tables and hands them out
 * by index. JudanDatSub keeps two TP lists, one for the outbound run and one for the return run,
 * and a static flag picks which list and index every TP accessor uses. Jdn_OpenData fills those
 * lists. For each TP, KansokuLoad builds a sighting list, KansokuRead fetches each row again by
 * Id, and GetSokDat copies it into a JsokDat; Jdn_SetJdnLib drives that chain to feed
 * JudanServiceModel. OdanDatSub preallocates fixed-length tables with separate used-entry counts,
 * fills them in OpenData, and builds one TP's sighting table in TpDataSet for KansokuRead. Because
 * the tables in both classes are static, every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;

namespace ProjectSally.ViewModel.Program.JOdanData
{
    /// <summary>
    /// Every field here is static, so the static helpers and all instances work on one shared set
    /// of tables; calling Jdn_OpenData on any instance resets that shared state for everyone.
    /// </summary>
    public class JudanDatSub
    {
        /// <summary>
        /// Reads the static _partId, so it reports the part last opened through any instance, and
        /// stays 0 until an open succeeds.
        /// </summary>
        public int PartNo { get { return _partId; } }

        #region メンバ変数

        /// <summary>
        /// InitKanJokyo refills this same object on each open, and Jdn_GetKanJokyo returns that
        /// object itself, so callers see later refills.
        /// </summary>
        private static JkanJokyo _KanJoky = new JkanJokyo();
        /// <summary>
        /// Replaced on each open by the BM row selected for the part.
        /// </summary>
        private static DbJudanBMJoho _BM_Joho = new DbJudanBMJoho();

        /// <summary>
        /// Every TP accessor (count, index, read, add, new-index) branches on this flag, so it must
        /// be set to the wanted direction before those calls.
        /// </summary>
        private static bool _TpOuro = true;                                //true:往・false:復
        /// <summary>
        /// Kept separate from _fTpIdx so switching direction does not lose the other run's
        /// position.
        /// </summary>
        private static int _oTpIdx = 0;                                    //往ＴＰ位置指示
        private static int _fTpIdx = 0;                                    //復ＴＰ位置指示

        /// <summary>
        /// Never grows past JudanSurveyModel.JTP_MAX, because AddTpData drops records once that
        /// many are held.
        /// </summary>
        private static List<JdnTpRec> _oTpTbl  = new List<JdnTpRec>();  //往ＴＰテーブル
		private static List<JdnTpRec> _fTpTbl = new List<JdnTpRec>();	//復ＴＰテーブル

        /// <summary>
        /// Rebuilt by KansokuLoad for the current TP: one Setti entry first, then one Sijun entry
        /// per sighting row in ascending OrderNo.
        /// </summary>
        private static List<JdnSijunRec> _sjnTbl = new List<JdnSijunRec>(); //視準点テーブル

        /// <summary>
        /// Holds only row Ids; Jdn_KessenRead queries the database again for the full row.
        /// </summary>
        private static List<JdnKsnRec> _ksnTbl = new List<JdnKsnRec>();     //結線テーブル

        #endregion



        /// <summary>
        /// 完了状況の初期化
        /// </summary>
        /// <param name="jokyo">完了状況構造体</param>
        public static void InitKanJokyo(JkanJokyo jokyo)
        {
            // The start and centring picture names and the survey name are taken from the RegOdan
            // registered in the project container.
            RegOdan regs = ProjectManager.GetContainer<RegOdan>();

            jokyo.Sta_Pic = regs.Sta;                       //起点表示ファイル名
            jokyo.Cal_Pic = regs.Cal;                       //求心表示ファイル名

            jokyo.Sok_Name = regs.FKname;

            return;
        }


        /// <summary>
        /// 往復フラグ設定
        /// </summary>
        /// <param name="ouro">往復属性</param>
        public static void SetTpOuro(bool ouro)
        {
            // Only flips the flag; the stored indices and tables are unchanged, so the next TP
            // calls simply address the other run.
            _TpOuro = ouro;

            return;
        }


        /// <summary>
        /// 往復フラグ取得
        /// </summary>
        /// <returns>往復属性</returns>
        public static bool GetTpOuro()
        {
            return _TpOuro;
        }


        /// <summary>
        /// ＴＰ個数取得
        /// </summary>
        /// <returns>ＴＰ個数</returns>
        public static int GetTpCnt()
        {
            // Returns the used length of whichever list the flag selects, e.g. 5 outbound and 3
            // return TPs give 5 when the flag is true.
            if (GetTpOuro())
                return _oTpTbl.Count;
            else
                return _fTpTbl.Count;
        }


        /// <summary>
        /// ＴＰ位置設定
        /// </summary>
        /// <param name="idx">設定インデックス</param>
        public static void SetTpIdx(int idx)
        {
            // No range check is made, so an index past the list is stored as is and later reads
            // resolve it through GetTpData.
            if (GetTpOuro())
                _oTpIdx = idx;
            else
                _fTpIdx = idx;

            return;
        }


        /// <summary>
        /// ＴＰ位置取得
        /// </summary>
        /// <returns>取得インデックス</returns>
        public static int GetTpIdx()
        {
            int idx;

            if (GetTpOuro())
                idx = _oTpIdx;
            else
                idx = _fTpIdx;

            return idx;
        }


        /// <summary>
        /// ＴＰデータ取得
        /// </summary>
        /// <param name="idx">ＴＰのインデックス</param>
        /// <returns>ＴＰレコード</returns>
        public static JdnTpRec GetTpData(int idx)
        {
            JdnTpRec rec;

            // An index at or past the count yields a new record marked Miteigi instead of
            // throwing: with 3 TPs, idx 3 returns that placeholder. A negative index passes this
            // test and reaches the List indexer, which throws ArgumentOutOfRangeException.
            if (idx < GetTpCnt())
            {
                if (GetTpOuro())
                    rec = _oTpTbl[idx];
                else
                    rec = _fTpTbl[idx];
            }
            else
            {
                rec = new JdnTpRec();
                rec.Knd = JTbl_Knd.Miteigi;
            }

            return rec;
        }


        /// <summary>
        /// ＴＰレコード追加
        /// </summary>
        /// <param name="tpRec">追加するＴＰレコード</param>
        public static void AddTpData(JdnTpRec tpRec)
        {
            // When the selected list already holds JTP_MAX records, the new record is ignored
            // without any signal to the caller.
            if (GetTpCnt() < JudanSurveyModel.JTP_MAX)	//追加可能はTP数以内
            {
                if (GetTpOuro())
                    _oTpTbl.Add(tpRec);
                else
                    _fTpTbl.Add(tpRec);
            }

            return;
        }


        /// <summary>
        /// 新規ＴＰ位置設定
        /// 最終位置に設定する
        /// </summary>
        public static void SetNewTpIdx()
        {
            // Points at the slot after the last TP, where a new one would go, but never beyond
            // JTP_MAX - 1. With 4 TPs and a larger JTP_MAX the index becomes 4, and GetTpData(4)
            // then returns a Miteigi placeholder.
            if (GetTpOuro())
                _oTpIdx = Math.Min(GetTpCnt(), (JudanSurveyModel.JTP_MAX - 1));
            else
                _fTpIdx = Math.Min(GetTpCnt(), (JudanSurveyModel.JTP_MAX - 1));

            return;
        }


        /// <summary>
        /// 観測のセットアップ
        /// 現在のＴＰから視準点テーブルを作成し
        /// 帳票出力のための事前データ提供を行う
        /// </summary>
        /// <returns>セットアップ結果
        ///          0:正常
        /// </returns>
        public static int KansokuLoad()
        {
            // Cleared first so rows from the previously loaded TP do not remain; for Miteigi or
            // Ins_Dat TPs the table is left empty.
            _sjnTbl.Clear();

            // Uses the current direction and that direction's stored index, so SetTpOuro and
            // SetTpIdx must come before this call.
            JdnTpRec tpRec = GetTpData(GetTpIdx());

            switch (tpRec.Knd)
            {
                case JTbl_Knd.Kizon:
                    // Only a Kizon TP has a stored setti row, found through its SettiId.
                    WhereSelector wherer = WhereSelector.Gen("Id", tpRec.SettiId, Comparison.Equal);
                    DbJudanSettiJoho settijoho = Database.SelectFirst<DbJudanSettiJoho>(wherer);
                    // If no setti row is found, no entries are added and KansokuCnt returns 0.
                    if (settijoho != null)    //設置未登録状態ではない
                    {
                        // The setti entry always takes position 0, ahead of its sighting rows.
                        JdnSijunRec sjnRec = new JdnSijunRec();
                        sjnRec.Knd = JTbl_Knd.Setti;
                        sjnRec.TblId = settijoho.Id;
                        _sjnTbl.Add(sjnRec);

                        // Sighting rows belonging to this setti are fetched in ascending OrderNo,
                        // which fixes their read order in KansokuRead.
                        wherer = WhereSelector.Gen("SettiId", settijoho.Id, Comparison.Equal);
                        OrderBySelector orderer = OrderBySelector.Gen("OrderNo", OrderBy.Asc);
                        var sjnjoho = Database.Select<DbJudanSijunJoho>(wherer, orderer);

                        foreach (DbJudanSijunJoho sijun in sjnjoho)
                        {
                            JdnSijunRec sijunRec = new JdnSijunRec();
                            sijunRec.Knd = JTbl_Knd.Sijun;
                            sijunRec.TblId = sijun.Id;
                            sijunRec.OrderNo = sijun.OrderNo;
                            _sjnTbl.Add(sijunRec);
                            
                        }

                    }
                    break;
                case JTbl_Knd.Miteigi:
                    break;
                case JTbl_Knd.Ins_Dat:
                    break;
            }
            // Returns 0 in every case, including when nothing was loaded.
            return 0;
        }


        /// <summary>
        /// 観測テーブル個数取得
        /// </summary>
        /// <returns>読み込まれている観測テーブル個数</returns>
        public static int KansokuCnt()
        {
            return _sjnTbl.Count;
        }


        /// <summary>
        /// 観測データ読み込み
        /// </summary>
        /// <param name="idx">観測インデックス</param>
        /// <param name="dat">観測データ</param>
        /// <returns>読み込み結果
        ///         0:正常
        ///         1:指定データなし</returns>
        public static int KansokuRead(int idx, out JInput_Work dat)
        {
            // The output starts as Miteigi and keeps that kind when the index is valid but the row
            // is missing or the entry is of another kind.
            dat = new JInput_Work();
            dat.Knd = JTbl_Knd.Miteigi;

            JdnTpRec tpRec = GetTpData(GetTpIdx());

            // Returns 1 only when idx is at or past the loaded count; Jdn_SetJdnLib processes a
            // row only on 0.
            if (idx < KansokuCnt())
            {
                switch (_sjnTbl[idx].Knd)
                {
                    case JTbl_Knd.Setti:
                        // Each read queries the database by the stored Id rather than caching the
                        // row.
                        WhereSelector wherer = WhereSelector.Gen("Id", _sjnTbl[idx].TblId, Comparison.Equal);
                        DbJudanSettiJoho settijoho = Database.SelectFirst<DbJudanSettiJoho>(wherer);

                        if (settijoho != null)
                        {
                            dat.SettiJoho = settijoho;
                            dat.Knd = JTbl_Knd.Setti;
                        }
                        break;

                    case JTbl_Knd.Sijun:
                        wherer = WhereSelector.Gen("Id", _sjnTbl[idx].TblId, Comparison.Equal);
                        DbJudanSijunJoho sijunjoho = Database.SelectFirst<DbJudanSijunJoho>(wherer);

                        if (sijunjoho != null)
                        {
                            dat.SijunJoho = sijunjoho;
                            dat.Knd = JTbl_Knd.Sijun;
                        }
                        break;
                }

                // Returns 0 even if the lookup found nothing, so callers must also check dat.Knd.
                return 0;
            }
            return 1;
        }


        /// <summary>
        /// 観測データから測定データ返送
        /// </summary>
        /// <param name="joho">観測データ</param>
        /// <param name="sok">測定データ格納先</param>
        public static void GetSokDat(DbJudanSettiJoho joho, JsokDat sok)
        {
            // Kan_Knd is stored as an int; only the LV value takes the level branch, and every
            // other value is treated as a total station reading.
            if (joho.Kan_Knd == (int)J_KKND.LV)          //レベルのとき
            {
                // The record is passed to Jdn_NulSokDat for the level kind first, and only then is
                // the staff reading filled in.
                JudanServiceModel.Jdn_NulSokDat(J_KKND.LV, sok);

                sok.Lv.Staff = joho.Fs;
            }
            else
            {
                JudanServiceModel.Jdn_NulSokDat(J_KKND.TS, sok);

                sok.Ts.Moku = joho.Fs;                  //Ｐ１のミラー高
                sok.Ts.Sui_Ang = joho.Ha;               //水平角
                sok.Ts.Ens_Ang = joho.Va;               //鉛直角
                sok.Ts.Kyori = joho.Sd;                 //斜距離

            }

            // The stored int is cast straight to J_SKND; a C# enum cast does not check that the
            // value is a defined member.
            sok.Sok_Knd = (J_SKND)joho.Sok_Knd;
            sok.Sok_Name = joho.Sok_Name;
            sok.Tuika = joho.Tuika;

            return;
        }


        /// <summary>
        /// 観測データから測定データ返送
        /// </summary>
        /// <param name="joho">観測データ</param>
        /// <param name="sok">測定データ格納先</param>
        public static void GetSokDat(DbJudanSijunJoho joho, JsokDat sok)
        {
            // Works like the setti overload, but for a sighting row it also copies the stake
            // fields and the memo in both branches.
            if (joho.Kan_Knd == (int)J_KKND.LV)        //レベルのとき
            {
                JudanServiceModel.Jdn_NulSokDat(J_KKND.LV, sok);

                sok.Lv.Staff = joho.Fs;
                // The stake flag for a level reading comes from Kh_Knd through Convert.ToBoolean.
                sok.Lv.Is_Kui = Convert.ToBoolean(joho.Kh_Knd);
                sok.Lv.Kui_Cho = joho.Kh;
                sok.Lv.Memo = joho.Memo;
            }
            else
            {
                JudanServiceModel.Jdn_NulSokDat(J_KKND.TS, sok);

                sok.Ts.Moku = joho.Fs;                  //Ｐ１のミラー高
                sok.Ts.Sui_Ang = joho.Ha;               //水平角
                sok.Ts.Ens_Ang = joho.Va;               //鉛直角
                sok.Ts.Kyori = joho.Sd;                 //斜距離
                sok.Ts.Kui_Cho = joho.Kh;
                sok.Ts.Memo = joho.Memo;
            }

            sok.Sok_Knd = (J_SKND)joho.Sok_Knd;
            sok.Sok_Name = joho.Sok_Name;
            sok.Tuika = joho.Tuika;

            return;
        }


        /// <summary>
        /// 観測データから測定データ返送
        /// </summary>
        /// <param name="joho">観測データ</param>
        /// <param name="sok">測定データ格納先</param>
        public static void GetSokDat(JInput_Work joho, JsokDat sok)
        {
            // Any kind other than Setti, Miteigi included, goes to the sighting overload;
            // Jdn_SetJdnLib only calls this with Setti or Sijun.
            if (joho.Knd == JTbl_Knd.Setti)
                GetSokDat(joho.SettiJoho, sok);
            else
                GetSokDat(joho.SijunJoho, sok);

            return;
        }


        #region 測量の開始
        /// <summary>
        /// 観測データを開く
        /// </summary>
        /// <returns>観測データのOPEN結果
        ///          0:正常
        ///         -1:パートID不正</returns>
        private static int _partId;
        /// <summary>
        /// A part id below 1 returns -1 before any shared state is touched. Otherwise it resets all
        /// tables, loads the BM row, the outbound TPs, the return TPs and the connection Ids for
        /// that part, and returns 0.
        /// </summary>
        public int Jdn_OpenData(int partId)
        {
            if (partId < 1)
                return -1;
            else
                _partId = partId;

            // Refills the shared completion-status object in place, not a new instance.
            InitKanJokyo(_KanJoky);

            // Indices, both TP lists and both other tables are reset so nothing from a previously
            // opened part survives.
            _TpOuro = true;
            _oTpIdx = 0;
            _fTpIdx = 0;

            _oTpTbl.Clear();
            _fTpTbl.Clear();

            _sjnTbl.Clear();
            _ksnTbl.Clear();

            WhereSelector wherer = WhereSelector.Gen("PartId", _partId, Comparison.Equal);
            _BM_Joho = Database.SelectFirst<DbJudanBMJoho>(wherer);

            // The flag must be true here because AddTpData and SetNewTpIdx choose their list by
            // it.
            SetTpOuro(true);
            _oTpIdx = 0;
            wherer = WhereSelector.Gen("PartId", _partId, Comparison.Equal);
            wherer.And("IsOuro", true, Comparison.Equal);
            OrderBySelector orderer = OrderBySelector.Gen("OrderNo", OrderBy.Asc);

            var tps = Database.Select<DbJudanSettiJoho>(wherer, orderer);

            // Each outbound setti row becomes a Kizon TP that keeps the setti Id for KansokuLoad;
            // rows beyond JTP_MAX are dropped by AddTpData.
            foreach (DbJudanSettiJoho joho in tps)
            {
                JdnTpRec tpRec = new JdnTpRec();

                tpRec.Knd = JTbl_Knd.Kizon;
                tpRec.Kan_Knd = joho.Kan_Knd;
                tpRec.Sok_Knd = joho.Sok_Knd;
                tpRec.Sok_Name = joho.Sok_Name;
                tpRec.Tuika = joho.Tuika;
                tpRec.SettiId = joho.Id;
                AddTpData(tpRec);
                _oTpIdx++;
            }
            // Leaves the outbound index at the slot after the last TP, clamped as in SetNewTpIdx.
            SetNewTpIdx();

            // The flag stays false after opening, so later TP calls address the return run until
            // SetTpOuro(true) is called.
            SetTpOuro(false);
            _fTpIdx = 0;
            wherer = WhereSelector.Gen("PartId", _partId, Comparison.Equal);
            wherer.And("IsOuro", false, Comparison.Equal);

            // Reuses the same ascending OrderNo ordering as the outbound query.
            var tf = Database.Select<DbJudanSettiJoho>(wherer, orderer);

            foreach (DbJudanSettiJoho joho in tf)
            {
                JdnTpRec tpRec = new JdnTpRec();

                tpRec.Knd = JTbl_Knd.Kizon;
                tpRec.Kan_Knd = joho.Kan_Knd;
                tpRec.Sok_Knd = joho.Sok_Knd;
                tpRec.Sok_Name = joho.Sok_Name;
                tpRec.Tuika = joho.Tuika;
                tpRec.SettiId = joho.Id;
                AddTpData(tpRec);
                _fTpIdx++;
            }
            SetNewTpIdx();

            wherer = WhereSelector.Gen("PartId", _partId, Comparison.Equal);
            // Connection rows are taken without an ordering, and only their Ids are kept.
            var ketsu = Database.Select<DbJudanKessenJoho>(wherer);

            foreach (DbJudanKessenJoho joho in ketsu)
            {
                JdnKsnRec ksnRec = new JdnKsnRec();

                ksnRec.Knd = JTbl_Knd.Kizon;
                ksnRec.TblId = joho.Id;
                _ksnTbl.Add(ksnRec);
            }

            return 0;
        }
        #endregion


        /// <summary>
        /// 測量名の取得
        /// </summary>
        /// <returns>測量名</returns>
        public string Jdn_GetPrtName()
        {
            // Looks up the part by the shared _partId and returns an empty string when no part row
            // is found.
            DbPart prt = Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", _partId, Comparison.Equal));
            string name = string.Empty;
            if (prt != null)
            { 
                name = prt.Name;
            }
            
            return name;
        }


        #region 観測ファイルのクローズ
        /// <summary>
        /// 観測ファイルのクローズ
        /// </summary>
        /// <returns>ファイルクローズ結果
        ///          0:正常</returns>
        public int Jdn_CloseData()
        {
            // Does no work; the loaded tables stay in memory and are only replaced by the next
            // open.
            return 0;
        }
        #endregion


        #region 測定データ更新
        /// <summary>
        /// 測量エンジンデータベースの更新
        /// </summary>
        public void Jdn_SetJdnLib()
        {
            // Pass 0 is the outbound run and pass 1 the return run; each pass opens the engine's
            // data for that direction before adding readings.
            for (int fs = 0; fs < 2; fs++)
            {
                JudanServiceModel.Jdn_OpnSokDat(fs == 0);

                // Keeps the direction flag in step with the engine pass, so GetTpCnt and the TP
                // index refer to the same run.
                SetTpOuro(fs == 0);

                int tpn = GetTpCnt();

                int kan;

                for (int tpCnt = 0; tpCnt < tpn; tpCnt++)	//往はTP数分ループ
                {
                    // This overwrites the stored index for the run, so after the loop it rests on
                    // that run's last TP instead of the value set at open.
                    SetTpIdx(tpCnt);

                    // Rebuilds the sighting table for this TP, replacing the previous TP's
                    // entries.
                    KansokuLoad();

                    int kancnt = KansokuCnt();

                    for (kan = 0; kan < kancnt; kan++)
                    {
                        JInput_Work indat;

                        if (KansokuRead(kan, out indat) == 0)
                        {
                            // Entries whose row was not found come back as Miteigi and are skipped
                            // rather than sent to the engine.
                            if (indat.Knd == JTbl_Knd.Setti || indat.Knd == JTbl_Knd.Sijun)
                            {
                                // A new JsokDat is created for each row, so no values carry over
                                // between readings.
                                JsokDat sok = new JsokDat();

                                GetSokDat(indat, sok);
                                JudanServiceModel.Jdn_AddSokDat(sok);
                            }
                        }
                    }
                }


            }

            return;
        }

        #endregion


        #region 完了状況取得
        /// <summary>
        /// 完了状況取得
        /// </summary>
        /// <returns>完了状況構造体</returns>
        public JkanJokyo Jdn_GetKanJokyo()
        {
            return _KanJoky;
        }

        /// <summary>
        /// Returns the BM row that Jdn_OpenData loaded.
        /// </summary>
        public DbJudanBMJoho Jdn_GetBM_Joho()
        {
            return _BM_Joho;
        }

        #endregion

        /// <summary>
        /// Counts the connection Ids loaded by Jdn_OpenData.
        /// </summary>
        public int Jdn_KessenCnt()
        {
            return _ksnTbl.Count;
        }

        /// <summary>
        /// Returns null for an index at or past the count; otherwise the row is fetched by its
        /// stored Id.
        /// </summary>
        public DbJudanKessenJoho Jdn_KessenRead(int idx)
        {
            DbJudanKessenJoho joho = null;

            if (idx < Jdn_KessenCnt())
            {

                WhereSelector wherer = WhereSelector.Gen("Id", _ksnTbl[idx].TblId, Comparison.Equal);
                joho = Database.SelectFirst<DbJudanKessenJoho>(wherer);

            }

            return joho;
        }
    }


    #region ****二重水準の測量データクラス****
    /// <summary>
    /// ****二重水準の測量データクラス****
    /// </summary>
    public class OdanDatSub
    {
        /// <summary>
        /// PartNo belongs to the instance while the tables are static, so two instances keep their
        /// own PartNo but share the tables.
        /// </summary>
        public int PartNo { get; set; }                                                     //パートID

        #region メンバー変数

        /// <summary>
        /// TPテーブル
        /// </summary>
        static List<TpRec> _TpTbl;
        /// <summary>
        /// The list is preallocated to TP_MAX entries, so this count, not the list's Count, gives
        /// how many TPs are in use.
        /// </summary>
        static int _TpCnt;
        /// <summary>
        /// Set by TpDataSet; KansokuRead takes the setti Id from the TP at this index.
        /// </summary>
        static int _TpIdx;

        /// <summary>
        /// 視準点テーブル
        /// </summary>
        static List<SijunRec> _SijunTbl;
        /// <summary>
        /// The number of valid sighting-table entries for the TP last passed to TpDataSet.
        /// </summary>
        static int _SijunCnt;

        /// <summary>
        /// 基点テーブル
        /// </summary>
        static List<KichiRec> _KichiTbl;
        /// <summary>
        /// The number of base-point rows loaded by OpenData.
        /// </summary>
        static int _KichiCnt;

        /// <summary>
        /// 結線テーブル
        /// </summary>
        static List<KsnRec> _KessenTbl;
        /// <summary>
        /// The number of connection rows loaded by OpenData.
        /// </summary>
        static int _KessenCnt;

        /// <summary>
        /// OpenData sums the sighting-row counts of every setti row for the part into this total.
        /// </summary>
        static int _AllCnt;

        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OdanDatSub()
        {
            // The constructor replaces the static lists, so constructing another instance discards
            // tables loaded through an earlier one.
            _TpTbl = new List<TpRec>();
            // Every slot is created up front so OpenData and TpDataSet can write by index; row
            // counts beyond the *_MAX sizes would go past the list and throw.
            for (int tp = 0; tp < OdanSurveyModel.TP_MAX; tp++)	//TP分ループ
            {
                _TpTbl.Add(new TpRec());
            }

            _SijunTbl = new List<SijunRec>();
            for (int mk = 0; mk < OdanSurveyModel.SIJUNTEN_MAX; mk++)	 //TP別視準点数
            {
                _SijunTbl.Add(new SijunRec());
            }

            _KichiTbl = new List<KichiRec>();
            for (int kc = 0; kc < OdanSurveyModel.KICHITEN_MAX; kc++)	 //観測別付属数
            {
                _KichiTbl.Add(new KichiRec());
            }

            _KessenTbl = new List<KsnRec>();
            for (int ks = 0; ks < OdanSurveyModel.KESSEN_MAX; ks++)	 //観測別付属数
            {
                _KessenTbl.Add(new KsnRec());
            }
        }


        /// <summary>
        /// 二重水準測量をオープンする
        /// </summary>
        public void OpenData(int partNo)
        {
            PartNo = partNo;

            // Counts restart at zero because the preallocated entries are reused across opens.
            _AllCnt = 0;
            _TpCnt = 0;
            _SijunCnt = 0;
            _KichiCnt = 0;
            _KessenCnt = 0;

            _TpIdx = 0;

            // Each TP slot is reset to undefined with no name, setti Id -1 and no link, so stale
            // data from a previous part does not show through.
            for (int i = 0; i < OdanSurveyModel.TP_MAX; i++)
            {
                _TpTbl[i].Knd = Otbl_Knd.OMiteigi;
                _TpTbl[i].Snm = string.Empty;
                _TpTbl[i].SettiId = -1;
                _TpTbl[i].SimTPIdx = -1;
            }

            for (int i = 0; i < OdanSurveyModel.KICHITEN_MAX; i++)
            {
                _KichiTbl[i].Knd = Otbl_Knd.OMiteigi;
            }

            for (int i = 0; i < OdanSurveyModel.KESSEN_MAX; i++)
            {
                _KessenTbl[i].Knd = Otbl_Knd.OMiteigi;
            }

            // A part number of 0 or less leaves every table undefined and every count at zero.
            if (partNo > 0)
            {
                var kichi = Database.Select<DbOdanKichiJoho>(WhereSelector.Gen("PartId", PartNo, Comparison.Equal));

                foreach (DbOdanKichiJoho mk in kichi)
                {
                    // Rows fill slots in the order the database returns them, and the count
                    // advances with each one.
                    _KichiTbl[_KichiCnt].Knd = Otbl_Knd.OKizon;
                    _KichiTbl[_KichiCnt].TblId = mk.Id;
                    _KichiCnt++;
                }


                var ketsu = Database.Select<DbOdanKessenJoho>(WhereSelector.Gen("PartId", PartNo, Comparison.Equal));
                foreach (DbOdanKessenJoho ks in ketsu)
                {
                    _KessenTbl[_KessenCnt].Knd = Otbl_Knd.OKizon;
                    _KessenTbl[_KessenCnt].TblId = ks.Id;
                    _KessenCnt++;
                }

                var settei = Database.Select<DbOdanSettiJoho>(WhereSelector.Gen("PartId", PartNo, Comparison.Equal));

                // Setti rows are taken without an ordering, unlike the sighting rows in TpDataSet.
                foreach (DbOdanSettiJoho sy in settei)
                {
                    _TpTbl[_TpCnt].Knd = Otbl_Knd.OKizon;
                    _TpTbl[_TpCnt].SettiId = sy.Id;
                    _TpTbl[_TpCnt].SimTPIdx = -1;
                    _TpTbl[_TpCnt].Snm = sy.Snm;
                    _TpTbl[_TpCnt].Hoho = sy.Hoho;
                    _TpCnt++;

                    // Only the number of sighting rows is used here, to add to _AllCnt.
                    var span = Database.Select<DbOdanSijunJoho>(WhereSelector.Gen("SettiId", sy.Id, Comparison.Equal)).OrderBy(x => x.SettiOrderNo);
                    _AllCnt += span.Count();
                }
            }
        }


        /// <summary>
        /// ヘッダデータの読み込み
        /// </summary>
        public DbOdanHeadJoho HeadRead()
        {
            // Returns the first header row for the current PartNo.
            WhereSelector wherer = WhereSelector.Gen("PartId", PartNo, Comparison.Equal);
            return Database.SelectFirst<DbOdanHeadJoho>(wherer);
        }

        /// <summary>
        /// 基点データの読み込み
        /// </summary>
        public DbOdanKichiJoho KichiRead(int idx)
        {
            // Returns null for slots that hold no loaded row; idx must lie within KICHITEN_MAX or
            // the list indexer throws.
            if (_KichiTbl[idx].Knd == Otbl_Knd.OKizon)
            {
                WhereSelector wherer = WhereSelector.Gen("Id", _KichiTbl[idx].TblId, Comparison.Equal);
                return Database.SelectFirst<DbOdanKichiJoho>(wherer);
            }
            return null;
        }

        public int GetKichiCnt()
        {
            return _KichiCnt;
        }

        /// <summary>
        /// 結線データの読み込み
        /// </summary>
        public DbOdanKessenJoho KessenRead(int idx)
        {
            // For a slot with no loaded row, a default record with zero distance and heights, Kbn
            // 1 and empty texts is returned instead of null.
            if (_KessenTbl[idx].Knd == Otbl_Knd.OKizon)
            {
                WhereSelector wherer = WhereSelector.Gen("Id", _KessenTbl[idx].TblId, Comparison.Equal);
                return Database.SelectFirst<DbOdanKessenJoho>(wherer);
            }
            else
            {
                DbOdanKessenJoho joho = new DbOdanKessenJoho
                {
                    Kyori = 0.0,
                    Hyoko = 0,
                    KHyoko = 0,
                    Kbn = 1,
                    Knm = string.Empty,
                    Memo = string.Empty,
                };
                return joho;
            }
        }

        public int GetKessenCnt()
        {
            return _KessenCnt;
        }

        /// <summary>
        /// ＴＰセット（指定されたＴＰから視準点テーブルのセットを行う）
        /// </summary>
        /// <param name="idx">ＴＰのインデックス番号</param>
        /// <returns>成否（常にtrue）</returns>
        public bool TpDataSet(int idx)
        {
            // The index is stored even for an undefined TP, and KansokuRead then uses it.
            _TpIdx = idx;

            int sijun;

            _SijunCnt = 0;

            // An undefined TP leaves the sighting table empty, with _SijunCnt at 0.
            if (_TpTbl[idx].Knd == Otbl_Knd.OMiteigi)
            {
                for (sijun = 0; sijun < OdanSurveyModel.SIJUNTEN_MAX; sijun++)
                {
                    _SijunTbl[sijun].Knd = Otbl_Knd.OMiteigi;
                }
            }
            else
            {
                // All slots are cleared before refilling, so entries from a TP with more sightings
                // are not left behind.
                for (int i = 0; i < OdanSurveyModel.SIJUNTEN_MAX; i++)
                {
                    _SijunTbl[i].Knd = Otbl_Knd.OMiteigi;
                }

                int set = _TpTbl[idx].SettiId;
                // Slot 0 holds the setti row, then its sighting rows follow in SettiOrderNo order;
                // a setti with 3 sightings gives _SijunCnt 4.
                _SijunTbl[_SijunCnt].Knd = Otbl_Knd.OsettiD;
                _SijunTbl[_SijunCnt].TblId = set;
                _SijunCnt++;

                WhereSelector wherer = WhereSelector.Gen("SettiId", set, Comparison.Equal);
                var spans = Database.Select<DbOdanSijunJoho>(wherer).OrderBy(x => x.SettiOrderNo);

                foreach (DbOdanSijunJoho span in spans)
                {
                    _SijunTbl[_SijunCnt].Knd = Otbl_Knd.OsijunD;
                    _SijunTbl[_SijunCnt].TblId = span.Id;
                    _SijunCnt++;
                }
            }

            return true;
        }

        /// <summary>
        /// TP総数の取得
        /// </summary>
        /// <returns>TP総数を返す</returns>
        public int GetTpCnt()
        {
            return _TpCnt;
        }

        /// <summary>
        /// Returns the index of the first defined TP whose name matches exactly (ordinal,
        /// case-sensitive), or -1 when none matches.
        /// </summary>
        public int CheckTp(string snm)
        {
            int idx = -1;
            for (int i = 0; i < _TpCnt; i++)
            {
                if (_TpTbl[i].Knd == Otbl_Knd.OMiteigi)
                    continue;

                if (_TpTbl[i].Snm.Equals(snm))
                {
                    idx = i;
                    break;
                }
            }

            return idx;
        }

        /// <summary>
        /// A result of -1 can mean either that no TP has the name or that the TP found has no link,
        /// since OpenData sets SimTPIdx to -1.
        /// </summary>
        public int GetTpLinkNo(string snm)
        {
            int result = CheckTp(snm);
            if (result >= 0)
            {
                result = _TpTbl[result].SimTPIdx;
            }

            return result;
        }



        /// <summary>
        /// Unlike CheckTp, this sets the link on every defined TP with the matching name, not only
        /// the first.
        /// </summary>
        public void SetTpLinkNo(string snm, int idx)
        {
            for (int i = 0; i < _TpCnt; i++)
            {
                if (_TpTbl[i].Knd == Otbl_Knd.OMiteigi)
                    continue;

                if (_TpTbl[i].Snm.Equals(snm))
                {
                    _TpTbl[i].SimTPIdx = idx;
                }
            }
        }

        /// <summary>
        /// 観測データの読み込み
        /// </summary>
        /// <param name="idx">インデックス</param>
        /// <param name="data">観測データ格納先</param>
        /// <returns>状態（常に0）</returns>
        public int KansokuRead(int idx, out OInput_Work data)
        {
            // Relies on TpDataSet having been called, because the setti entry is resolved through
            // _TpTbl[_TpIdx] and the sighting entries through the table it built.
            data = new OInput_Work();

            // For the setti slot the Id comes from the current TP's SettiId, which is the same
            // value TpDataSet stored as TblId.
            if (_SijunTbl[idx].Knd == Otbl_Knd.OsettiD)
            {
                long id = _TpTbl[_TpIdx].SettiId;

                WhereSelector wherer = WhereSelector.Gen("Id", id, Comparison.Equal);
                data.Setti = Database.SelectFirst<DbOdanSettiJoho>(wherer);
                data.Knd = Otbl_Knd.OsettiD;

            }
            else if (_SijunTbl[idx].Knd == Otbl_Knd.OsijunD)
            {
                long id = _SijunTbl[idx].TblId;

                WhereSelector wherer = WhereSelector.Gen("Id", id, Comparison.Equal);
                data.Sijun = Database.SelectFirst<DbOdanSijunJoho>(wherer);
                data.Knd = Otbl_Knd.OsijunD;

            }

            // Returns 0 even for an undefined slot, in which case data carries neither row and
            // keeps its default kind.
            return 0;
        }

        /// <summary>
        /// 視準点の読み取り
        /// </summary>
        /// <returns>視準点のレコード数</returns>
        public int GetSijunCnt()
        {
            // Only the first _SijunCnt slots hold valid entries; the remaining preallocated slots
            // are marked undefined.
            return _SijunCnt;
        }


        #endregion
    }
    #endregion
}
