/*
 * Keeps one shared in-memory index of a survey section's stored records (base points, missing
 * lines, instrument setups and each setup's sighting lines) as fixed-size slot tables, each slot
 * holding a database row id. Each slot's Knd marks it undefined, recorded or inserted, and a count
 * tracks the leading used slots. Reads go to the database by the stored id, while writes insert or
 * update the row first and then update the slot. "Previous value" fields carry defaults from one
 * observation to the next, and a few of them persist through the RegOdan container. Instance and
 * OdanDataLoad come first, then TpDataSet picks a setup before KansokuRead, KansokuWrite,
 * KansokuIns or KansokuDel touch its lines, and OdanDataFini saves the carried values; geometry
 * helpers turn readings into plane coordinates and check them against a base line.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System;

using Melvovex.Calc;
using Melvovex.Database;
using Melvovex.TotalStation;
using Melvovex.TotalStation.Calc;

using ProjectSally.DatabaseExtensions;
using ProjectSally.View;

namespace ProjectSally.Model
{
    /// <summary>
    /// All working tables and carried values are static, so they are shared by every caller of
    /// Instance rather than held per object; the instance members only add section and UI state.
    /// </summary>
    public class OdanSurveyModel : BaseModel
    {
        /// <summary>
        /// Capacity of the base-point table; every slot up to this size is pre-created, so indexes
        /// 0 to 8 are always valid.
        /// </summary>
        public static readonly int KICHITEN_MAX = 9;
        /// <summary>
        /// Capacity of the missing-line table; OdanDataLoad stores ids only for the first 500 rows
        /// it reads.
        /// </summary>
        public static readonly int KESSEN_MAX = 500;
        /// <summary>
        /// Sizes both the TP name table and the setup table, which OdanDataLoad clears together.
        /// </summary>
        public static readonly int TP_MAX = 100;
        /// <summary>
        /// Line slots for the setup picked by TpDataSet; slot 0 holds the setup itself, so at most
        /// 299 lines follow it.
        /// </summary>
        public static readonly int SIJUNTEN_MAX = 300;
        public static readonly int MEMO_MAX = 50;
        public static readonly int COMBO_LIST_MAX = 5;

        /// <summary>
        /// Created on the first call to Instance and reused after that.
        /// </summary>
        private static OdanSurveyModel _instance = null;
        //--- テーブル定義
        static List<OtpRec> _TpNameTbl = null;  //TP記録済みリスト
        /// <summary>
        /// Number of leading filled slots in _TpNameTbl; SetNameTbl only ever appends, and
        /// OdanDataLoad resets it to 0.
        /// </summary>
        static int _TpNameCnt = 0;              //上記のサイズ

        /// <summary>
        /// One slot per setup, holding its database id, name and method; slots from _TpCnt on are
        /// undefined.
        /// </summary>
        static List<TpRec> _TpTbl = null;		//TP記録
        static int _TpCnt = 0;		            //高低済み件数
        /// <summary>
        /// Setup slot that KansokuRead and KansokuWrite act on, and which TpDel's line-count
        /// adjustment assumes.
        /// </summary>
        static int _TpIdx = 0;                  //カーソル

        /// <summary>
        /// Rebuilt by TpDataSet for the current setup: slot 0 is the setup row (OsettiD), then its
        /// lines in SettiOrderNo order (OsijunD), with Oins_Dat placeholders from KansokuIns.
        /// </summary>
        static List<SijunRec> _SijunTbl = null; //測線高低
        static int _SijunCnt = 0;		        //測線値件数

        /// <summary>
        /// Base-point slots in database id order; KichiRead, KichiWrite and KichiDel take the slot
        /// index directly.
        /// </summary>
        static List<KichiRec> _KichiTbl = null; //基地+器械高
        static int _KichiCnt = 0;		        //基地+器械高件数

        /// <summary>
        /// Missing-line slots in database id order; KessenAllDel clears them from a given index to
        /// the end.
        /// </summary>
        static List<KsnRec> _KessenTbl = null; //欠線
        static int _KessenCnt = 0;		        //欠線件数
        /// <summary>
        /// Total line count over all setups: counted at load, raised by KansokuIns and lowered by
        /// KansokuDel and TpDel.
        /// </summary>
        static int _AllCnt = 0;					//全高低件数

        /// <summary>
        /// Last LV distance; it is NaN until a level reading is loaded or written, so KansokuRead
        /// can hand NaN out as the LV default.
        /// </summary>
        static double _ComLvFs;		//前回入力値
        /// <summary>
        /// Last TS distance; it is seeded from RegOdan.Fs at load and written back there by
        /// OdanDataFini.
        /// </summary>
        static double _ComFs = 0;		        //前回入力値
        /// <summary>
        /// Name of the most recent TP line, offered by KansokuRead as the name of the next new
        /// setup.
        /// </summary>
        static string _NextSnm;				//次回測線名
        /// <summary>
        /// Method of the last written setup; it decides the default line method in KansokuRead and
        /// the branch taken in SetSokusenBase.
        /// </summary>
        static SettiType _ComSetti;		//前回設置方法
        static KansokuType _ComHoho;	//前回観測方法
        static bool _ComRen = false;			//前回連続
        static bool _ComHojo = false;			//前回補助
        static bool _ComKsn = false;			//前回欠線
        static SayuType _ComLR;			//前回左右
        /// <summary>
        /// Mirrors RegOdan.TrkContinue; SetTrkContinue updates both together.
        /// </summary>
        static bool _ComTrkContinue = false; //前回の軌道偏位観測の継続状態
        /// <summary>
        /// Last start distance given to HeadWrite.
        /// </summary>
        static double _EmerTuika = 0; //緊急追加レールの追加距離
        /// <summary>
        /// Base-line start and end coordinates set by SetSokusenBase and used as line A-B by
        /// SokusenCheck.
        /// </summary>
        static double _SokusenSx;
        static double _SokusenSy;
        static double _SokusenEx;
        static double _SokusenEy;
        /// <summary>
        /// Unknown until a base line is complete; for TSK it stays Unknown after the start point
        /// and becomes TSK only once the end point is accepted.
        /// </summary>
        static SettiType _SokusenSetti;

        // 作業状態
        // 工区ID
        public int PartId { get; private set; }
        // 表またはTPを観測して続けて測線観測が可能
        public bool HyokoObservated { get; set; } = false;
        // 基地+器械高情報
        public DbOdanKichiJoho CurrentKichiJoho { get; set; } = new DbOdanKichiJoho();
        // TS距離(-999の初期値が不要なので上のFsと違って宣言のみ)
        public double TSK_Fs { get; set; }
        // TP工事区間のリストビューのカーソル選択位置
        public int TpSearch_SelectedId { get; set; } = 0;
        // エリア寸法と備考入力値
        public string MemoSize_Kigou { get; set; }
        public string MemoSize_Memo { get; set; }
        // 工事区間検索のリストビューのカーソル選択位置
        public int Search_SelectedId { get; set; } = 0;

        /// <summary>
        /// Private, so Instance is the only way in; every slot of every table gets a fresh record,
        /// so later code can index any slot below its capacity without checking for null.
        /// </summary>
        private OdanSurveyModel() : base()
        {
            _TpNameTbl = new List<OtpRec>();
            _TpTbl = new List<TpRec>();
            for (int i = 0; i < TP_MAX; i++)
            {
                _TpNameTbl.Add(new OtpRec());
                _TpTbl.Add(new TpRec());
            }

            _SijunTbl = new List<SijunRec>();
            for (int i = 0; i < SIJUNTEN_MAX; i++)
            {
                _SijunTbl.Add(new SijunRec());
            }

            _KichiTbl = new List<KichiRec>();
            for (int i = 0; i < KICHITEN_MAX; i++)
            {
                _KichiTbl.Add(new KichiRec());
            }

            _KessenTbl = new List<KsnRec>();
            for (int i = 0; i < KESSEN_MAX; i++)
            {
                _KessenTbl.Add(new KsnRec());
            }
        }

        /// <summary>
        /// Lazy creation: the tables are allocated on the first call, and later calls return the
        /// same object.
        /// </summary>
        public static OdanSurveyModel Instance()
        {
            if (_instance == null)
            {
                _instance = new OdanSurveyModel();
            }
            return _instance;
        }

        /// <summary>
        /// Records a TP name once; duplicates are skipped and names past TP_MAX are dropped without
        /// notice.
        /// </summary>
        private void SetNameTbl(string snm)
        {
            if (_TpNameCnt < TP_MAX)
            {
                // Only recorded slots are compared, using exact string Equals, so names that
                // differ in case are stored as separate names.
                for (int idx = 0; idx < _TpNameCnt; idx++)
                {
                    if (_TpNameTbl[idx].Knd == Otbl_Knd.OKizon)
                    {
                        if (_TpNameTbl[idx].Tpnm.Equals(snm))
                        {
                            return;
                        }
                    }
                }
                _TpNameTbl[_TpNameCnt].Tpnm = snm;
                _TpNameTbl[_TpNameCnt].Knd = Otbl_Knd.OKizon;
                _TpNameCnt++;
            }
        }

        // ------
        // 高低データの読み込み
        // ------
        // TPリストボックス表示のためのデータロード
        public async Task<bool> OdanDataLoad(int partId)
        {
            // 工区ID
            this.PartId = partId;
            //--- 変数初期化
            _SokusenSetti = SettiType.Unknown;
            // All counts, the cursor and the carried values are reset before reading, so calling
            // this again for another section does not mix in the tables of the one before.
            _AllCnt = 0;
            _TpNameCnt = 0;
            _TpCnt = 0;
            _SijunCnt = 0;
            _KichiCnt = 0;
            _KessenCnt = 0;
            _TpIdx = 0;
            _NextSnm = "";

            // Starting defaults for the carried values; the rows read below override only the two
            // distances.
            _ComSetti = SettiType.TST;
            _ComHoho = KansokuType.TS;
            _ComRen = false;
            _ComHojo = false;
            _ComKsn = false;
            _ComLR = SayuType.L;
            _EmerTuika = 0;
            _ComLvFs = double.NaN;
            // 高低の初期値取得
            var reg = ProjectManager.GetContainer<RegOdan>();
            // The TS distance starts from the saved container value and is then overwritten by
            // each TS line read below, so the value left is the one from the last such line in
            // load order.
            _ComFs = reg.Fs; //前回入力値
            _ComTrkContinue = reg.TrkContinue; //前回の軌道偏位観測の継続状態
            //--- テーブル定義
            for (int i = 0; i < TP_MAX; i++)
            {
                // Setup and name slots are replaced with undefined records; the line table is not
                // touched here because TpDataSet resets it when a setup is picked.
                _TpNameTbl[i] = new OtpRec()
                {
                    Knd = Otbl_Knd.OMiteigi,
                    Tpnm = "",
                };
                _TpTbl[i] = new TpRec()
                {
                    Knd = Otbl_Knd.OMiteigi,
                    Snm = "",
                };
            }
            for (int i = 0; i < KICHITEN_MAX; i++)
            {
                _KichiTbl[i] = new KichiRec()
                {
                    Knd = Otbl_Knd.OMiteigi,
                };
            }
            for (int i = 0; i < KESSEN_MAX; i++)
            {
                _KessenTbl[i] = new KsnRec()
                {
                    Knd = Otbl_Knd.OMiteigi,
                };
            }

            // DBまたはコンテナからデータ取得
            var head = this.HeadRead(PartId);
            // An existing header means the section already has data: base points, missing lines,
            // setups and their lines are indexed from the database; otherwise a header and a
            // default base point are created.
            if (head != null)
            {
                // 基地＋器械高データ取得
                var selector = WhereSelector.Gen("PartId", PartId, Comparison.Equal);
                {
                    // Ordering by Id makes slot order equal to insertion order, which keeps the
                    // slot positions the same from one load to the next.
                    var data = Database.Select<DbOdanKichiJoho>(selector).OrderBy(x => x.Id);
                    foreach (DbOdanKichiJoho row in data)
                    {
                        //配列に設定
                        if (_KichiCnt < KICHITEN_MAX)
                        {
                            _KichiTbl[_KichiCnt].Knd = Otbl_Knd.OKizon;
                            _KichiTbl[_KichiCnt].TblId = row.Id;
                        }
                        // The count includes every row, even rows past the table capacity whose
                        // ids are not stored, so GetKichiCnt reports the database row count.
                        _KichiCnt++;
                    }
                }

                // 欠線データ取得
                selector = WhereSelector.Gen("PartId", PartId, Comparison.Equal);
                {
                    var data = Database.Select<DbOdanKessenJoho>(selector).OrderBy(x => x.Id);
                    foreach (DbOdanKessenJoho row in data)
                    {
                        //配列に設定
                        if (_KessenCnt < KESSEN_MAX)
                        {
                            _KessenTbl[_KessenCnt].Knd = Otbl_Knd.OKizon;
                            _KessenTbl[_KessenCnt].TblId = row.Id;
                        }
                        _KessenCnt++;
                    }
                }

                selector = WhereSelector.Gen("PartId", PartId, Comparison.Equal);
                {
                    // Each setup row, in id order, fills the next setup slot, and its lines are
                    // then walked in SettiOrderNo order to rebuild the TP names and the carried
                    // distances.
                    var data = Database.Select<DbOdanSettiJoho>(selector).OrderBy(x => x.Id);
                    foreach (DbOdanSettiJoho row in data)
                    {
                        //配列に設定
                        _TpTbl[_TpCnt].Knd = Otbl_Knd.OKizon;
                        _TpTbl[_TpCnt].SettiId = row.Id;
                        _TpTbl[_TpCnt].Snm = row.Snm;
                        _TpTbl[_TpCnt].Hoho = row.Hoho;
                        _TpCnt++;

                        var sjSelector = WhereSelector.Gen("SettiId", row.Id, Comparison.Equal);
                        var sjData = Database.Select<DbOdanSijunJoho>(sjSelector).OrderBy(x => x.SettiOrderNo);
                        foreach (DbOdanSijunJoho sjRow in sjData)
                        {
                            // A TP line's name goes into the name list once, and it becomes the
                            // default name for the next setup; after loading, _NextSnm holds the
                            // last TP name met.
                            if (sjRow.Tp) //TPのとき
                            {
                                SetNameTbl(sjRow.Snm);
                                _NextSnm = sjRow.Snm;
                            }
                            // Counted for every line of every setup, whatever its method or TP
                            // flag.
                            _AllCnt++;
                            //最初に見つけた前回FS/番線平均値を設定する
                            if ((KansokuType)sjRow.Hoho == KansokuType.TS)
                            {
                                _ComFs = sjRow.Fs;
                            }
                            else if ((KansokuType)sjRow.Hoho == KansokuType.LV)
                            {
                                _ComLvFs = sjRow.Fs;
                            }
                        }
                    }
                }
            }
            else
            {
                // The new header's start distance is the NextTuikaL value that HeadWrite saved
                // after the previous section.
                head = new DbOdanHeadJoho(PartId)
                {
                    Tuika = reg.NextTuikaL,
                    KansokuDate = DateTime.Now,
                };

                // On a failed insert the error is shown but loading carries on, and the method
                // still returns true.
                if (Melvovex.Database.Database.Insert<DbOdanHeadJoho>(head) == false)
                {
                    await App.Error(Properties.Resources.WritingError, Properties.Resources.AlertFailedToWritingData, IconType.Error, true, "");
                }

                // 基地+器械高のデフォルト値を作成する
                var kichi = new DbOdanKichiJoho()
                {
                    PartId = this.PartId,
                    Knm = "CL",
                    Sayu = 0,
                    Kyori = 0.000,
                    Hyoko = 0.000,
                    KHyoko = 0.000,
                };
                // A new section always starts with one default base point "CL" at zero offset and
                // elevation in slot 0.
                await Instance().KichiWrite(0, kichi);
                // Nothing was loaded in this branch, so _TpCnt is 0 and the cursor starts on the
                // first empty setup slot; in the other branch the cursor stays at 0.
                _TpIdx = _TpCnt;
                // Keeps the cursor inside the table when it is already full.
                if (_TpIdx >= TP_MAX) _TpIdx = TP_MAX - 1;
            }
            // Every path returns true, including the paths where a database write failed.
            return true;
        }

        // ------
        // 高低データの完了
        // ------
        public void OdanDataFini()
        {
            // Saves the last TS distance and the continuation flag so the next OdanDataLoad starts
            // from them; without this call, values changed in the session are not persisted.
            var reg = ProjectManager.GetContainer<RegOdan>();
            reg.Fs = _ComFs;
            reg.TrkContinue = _ComTrkContinue;
            ProjectManager.SetContainer<RegOdan>(reg, false);
        }

        // ------
        // TPリストボックス表示
        // ------
        public string GetTpName(int idx)
        {
            // An undefined slot yields an empty string; idx must be below TP_MAX or the List
            // indexer throws ArgumentOutOfRangeException.
            if (_TpNameTbl[idx].Knd == Otbl_Knd.OKizon)
            {
                return _TpNameTbl[idx].Tpnm;
            }
            return "";
        }

        public int GetTpNameCnt()
        {
            return _TpNameCnt;
        }

        public string GetNextSnm()
        {
            return _NextSnm;
        }

        // ------
        // ヘッダー
        // ------
        public DbOdanHeadJoho HeadRead(int partId)
        {
            // Returns the first header row for the section; OdanDataLoad treats a null result as
            // "no header yet".
            var selector = WhereSelector.Gen("PartId", partId, Comparison.Equal);
            return Database.SelectFirst<DbOdanHeadJoho>(selector);
        }

        /// <summary>
        /// 次の追加用の基点を取得する。
        /// </summary>
        /// <param name="tuika">始点追加距離</param>
        /// <param name="pitch">繰返し隔離車間距離</param>
        /// <returns>次の始点追加距離</returns>
        public double NextTuikaComp(double tuika, int pitch)
        {
            int c;
            // Negative values use Floor so the result is still the next multiple above tuika; for
            // example, with pitch 25, tuika 30 gives 50 and tuika -30 gives -25 (truncation would
            // give 0).
            if (tuika >= 0)
            {
                // Non-negative values truncate toward zero, which for them is the same as Floor.
                c = (int)(tuika / pitch);
            }
            else
            {
                c = (int)Math.Floor(tuika / pitch);
            }
            // The result is always strictly above tuika: an exact multiple moves up one pitch, for
            // example tuika 50 with pitch 25 gives c 2 and a result of 75.
            return (c + 1) * pitch;
        }

        //ヘッダー書込み
        public async Task<bool> HeadWrite(double tuika, string snm)
        {
            _EmerTuika = tuika;

            var reg = ProjectManager.GetContainer<RegOdan>();
            // The step size comes from the RegOdan container's Sta value, and the next start
            // distance is the next multiple of it above the given one.
            int pitch = reg.Sta; //繰返し隔離車間距離
            double wtuika = NextTuikaComp(tuika, pitch);
            // The next start distance is saved only within the six-digit upper limit; the header
            // itself is still updated.
            if (wtuika <= 999999.9999) //上限 999999.9999
            {
                // Rounded with RndUtil at Digit.D3 before it is stored as the default start
                // distance for the next new section.
                wtuika = RndUtil.Numeric(wtuika, Digit.D3, Rounding.FDFU);
                reg.NextTuikaL = wtuika;
                ProjectManager.SetContainer<RegOdan>(reg, false);
            }

            // This relies on a header row existing for PartId, which OdanDataLoad creates, so
            // OdanDataLoad must run first.
            var head = HeadRead(PartId);
            head.PartName = snm;
            head.Tuika = tuika;

            // The container has already been updated by this point, so NextTuikaL moves on even
            // when the header update fails.
            if (Database.Update<DbOdanHeadJoho>(head) == false)
            {
                await App.Error(Properties.Resources.WritingError, Properties.Resources.AlertFailedToWritingData, IconType.Error, true, "");
                return false;
            }
            return true;
        }

        // ------
        // 基地+器械高
        // ------
        //基地+器械高の読込
        public DbOdanKichiJoho KichiRead(int idx)
        {
            // An undefined slot gives a blank record that is not stored; a recorded slot is read
            // again from the database on each call, so edits by other code are seen.
            if (_KichiTbl[idx].Knd == Otbl_Knd.OKizon)
            {
                var tblId = _KichiTbl[idx].TblId;
                var selector = WhereSelector.Gen("Id", tblId, Comparison.Equal);
                return Database.SelectFirst<DbOdanKichiJoho>(selector);
            }
            return new DbOdanKichiJoho()
            {
                Knm = "",
                Sayu = 0,
                Kyori = 0,
                Hyoko = 0,
                KHyoko = 0,
                KFlg = false,
                Hoho = 0,
            };
        }

        //基地+器械高の書込
        //  LIT_KICHI/MAX_KICHI
        public async Task<bool> KichiWrite(int idx, DbOdanKichiJoho joho)
        {
            // An undefined slot means insert and a recorded slot means update; unlike KessenWrite,
            // PartId is not filled in here, so the caller sets it, as OdanDataLoad does for the
            // default CL point.
            if (_KichiTbl[idx].Knd == Otbl_Knd.OMiteigi)
            {
                if (Database.Insert<DbOdanKichiJoho>(joho) == false)
                {
                    await App.Error(Properties.Resources.WritingError, Properties.Resources.AlertFailedToWritingData, IconType.Error, true, "");
                    return false;
                }
                // The id read back from joho after Insert links the slot to the new row for later
                // reads, updates and deletes.
                _KichiTbl[idx].TblId = joho.Id;
                _KichiTbl[idx].Knd = Otbl_Knd.OKizon;
                // The count grows only on insert, so rewriting a recorded slot leaves it
                // unchanged.
                _KichiCnt++;
            }
            else
            {
                if (Database.Update(joho) == false)
                {
                    await App.Error(Properties.Resources.WritingError, Properties.Resources.AlertFailedToWritingData, IconType.Error, true, "");
                    return false;
                }
            }
            return true;
        }

        //基地+器械高の削除
        public bool KichiDel(int idx)
        {
            // Undefined slots and rows no longer in the database return false without changing the
            // table.
            if (_KichiTbl[idx].Knd == Otbl_Knd.OKizon)
            {
                var tblId = _KichiTbl[idx].TblId;
                var selector = WhereSelector.Gen("Id", tblId, Comparison.Equal);
                var joho = Database.SelectFirst<DbOdanKichiJoho>(selector);
                if (joho != null)
                {
                    Database.Delete(joho);
                    //配列の詰め替え
                    for (int i = idx; i < _KichiCnt - 1; i++)
                    {
                        _KichiTbl[i] = _KichiTbl[i + 1];
                    }
                    _KichiCnt--;
                    _KichiTbl[_KichiCnt] = new KichiRec() { Knd = Otbl_Knd.OMiteigi };
                    return true;
                }
            }
            return false;
        }

        public int GetKichiCnt()
        {
            return _KichiCnt;
        }

        // ------
        // 欠線
        // ------

        //欠線の読込
        public DbOdanKessenJoho KessenRead(int idx)
        {
            // Same read pattern as KichiRead: a recorded slot is fetched by id, and an undefined
            // slot gets a blank record that is not stored.
            if (_KessenTbl[idx].Knd == Otbl_Knd.OKizon)
            {
                var tblId = _KessenTbl[idx].TblId;
                var selector = WhereSelector.Gen("Id", tblId, Comparison.Equal);
                return Database.SelectFirst<DbOdanKessenJoho>(selector);
            }
            return new DbOdanKessenJoho()
            {
                Kyori = 0,
                Hyoko = 0,
                KHyoko = 0,
                Kbn = 1,
                Knm = "",
                Memo = "",
            };
        }

        //欠線の書込
        //  MAX_KESSEN
        public async Task<bool> KessenWrite(int idx, DbOdanKessenJoho joho)
        {
            if (_KessenTbl[idx].Knd == Otbl_Knd.OMiteigi)
            {
                // The section id is stamped only when inserting; on update the record keeps
                // whatever PartId it already carries.
                joho.PartId = PartId;
                if (Database.Insert<DbOdanKessenJoho>(joho) == false)
                {
                    await App.Error(Properties.Resources.WritingError, Properties.Resources.AlertFailedToWritingData, IconType.Error, true, "");
                    return false;
                }
                _KessenTbl[idx].TblId = joho.Id;
                _KessenTbl[idx].Knd = Otbl_Knd.OKizon;
                _KessenCnt++;
            }
            else
            {
                if (Database.Update(joho) == false)
                {
                    await App.Error(Properties.Resources.WritingError, Properties.Resources.AlertFailedToWritingData, IconType.Error, true, "");
                    return false;
                }
            }
            return true;
        }

        //欠線の全削除
        public bool KessenAllDel(int idx)
        {
            // The count is captured first because the loop lowers _KessenCnt as it goes; for
            // example, cnt 5 with idx 2 deletes slots 2, 3 and 4 and leaves the count at 2.
            int cnt = _KessenCnt;
            for (int i = idx; i < cnt; i++)
            {
                var tblId = _KessenTbl[i].TblId;
                var selector = WhereSelector.Gen("Id", tblId, Comparison.Equal);
                var joho = Database.SelectFirst<DbOdanKessenJoho>(selector);
                // A record that is no longer found is passed to Delete as null.
                Database.Delete(joho);
                // Slots are marked undefined in place rather than shifted, because everything from
                // idx to the end is removed.
                _KessenTbl[i].Knd = Otbl_Knd.OMiteigi;
                _KessenCnt--;
            }
            return true;
        }

        public int GetKessenCnt()
        {
            return _KessenCnt;
        }

        // ------
        // 表(TP)
        // ------
        //観測条件の取得
        public bool TpDataSet(int idx)
        {
            // Moves the cursor to setup idx and rebuilds the line table from the database; an
            // undefined setup leaves an empty table with count 0, so KansokuRead(0) then returns
            // new-setup defaults.
            _TpIdx = idx;
            _SijunCnt = 0;

            if (_TpTbl[idx].Knd == Otbl_Knd.OMiteigi)
            {
                for (int i = 0; i < SIJUNTEN_MAX; i++)
                {
                    _SijunTbl[i].Knd = Otbl_Knd.OMiteigi;
                }
            }
            else
            {
                for (int i = 0; i < SIJUNTEN_MAX; i++)
                {
                    _SijunTbl[i].Knd = Otbl_Knd.OMiteigi;
                }
                int settiId = _TpTbl[idx].SettiId;
                // Slot 0 always represents the setup itself; KansokuRead and KansokuWrite take its
                // id from _TpTbl[_TpIdx] rather than from this slot.
                _SijunTbl[_SijunCnt].Knd = Otbl_Knd.OsettiD;
                _SijunTbl[_SijunCnt].TblId = settiId;
                _SijunCnt++;

                var selector = WhereSelector.Gen("SettiId", settiId, Comparison.Equal);
                var data = Database.Select<DbOdanSijunJoho>(selector).OrderBy(x => x.SettiOrderNo);
                foreach (DbOdanSijunJoho row in data)
                {
                    //配列に設定
                    _SijunTbl[_SijunCnt].Knd = Otbl_Knd.OsijunD;
                    _SijunTbl[_SijunCnt].TblId = row.Id;
                    // The order numbers are cached so that KansokuIns and GetSijunMaxSettiOrderNo
                    // can number new lines without reading the database.
                    _SijunTbl[_SijunCnt].SettiOrderNo = row.SettiOrderNo;
                    _SijunCnt++;
                }
            }
            return true;
        }

        //観測条件の削除
        public bool TpDel(int idx)
        {
            // Setup slots that are undefined are left alone, and the method returns true either
            // way.
            if (_TpTbl[idx].Knd != Otbl_Knd.OMiteigi)
            {
                var tblId = _TpTbl[idx].SettiId;
                var selector = WhereSelector.Gen("Id", tblId, Comparison.Equal);
                var joho = Database.SelectFirst<DbOdanSettiJoho>(selector);

                if (joho != null)
                {
                    Database.Delete(joho);
                    //配列の詰め替え
                    for (int i = idx; i < _TpCnt - 1; i++)
                    {
                        _TpTbl[i] = _TpTbl[i + 1];
                    }
                    _TpCnt--;
                    _TpTbl[_TpCnt] = new TpRec() { Knd = Otbl_Knd.OMiteigi, Snm = "" };
                    // Subtracts the lines loaded for the current setup, so this is only right when
                    // idx is the setup last passed to TpDataSet.
                    _AllCnt -= _SijunCnt;
                }
            }
            return true;
        }

        public int GetTpCnt()
        {
            return _TpCnt;
        }

        public int GetTpIdx()
        {
            return _TpIdx;
        }

        public void SetNextTpIdx()
        {
            // The cursor is clamped so it never passes TP_MAX - 1, which keeps later indexing into
            // _TpTbl in range.
            _TpIdx++;
            if (_TpIdx >= TP_MAX)
            {
                //テーブルエラー
                _TpIdx--;
            }
        }

        public void SetNewTpIdx()
        {
            _TpIdx = _TpCnt;
            // When the table is full the cursor stays on the last recorded setup instead of a new
            // slot.
            if (_TpIdx >= TP_MAX)
            {
                //テーブルエラー
                _TpIdx = _TpCnt - 1;
            }
        }

        public bool GetTpData(int idx, ref TpRec rec)
        {
            // For an undefined slot, rec is left as the caller passed it and false is returned.
            if (_TpTbl[idx].Knd == Otbl_Knd.OMiteigi)
            {
                return false;
            }
            rec = _TpTbl[idx];
            return true;
        }

        public SettiType GetTpHoho(int idx)
        {
            // Hoho is stored as an int on the slot and reinterpreted as a setup method here.
            return (SettiType)_TpTbl[idx].Hoho;
        }

        public void SetTpIdx(int idx)
        {
            _TpIdx = idx;
        }

        public void SetComSetti(SettiType hoho)
        {
            _ComSetti = hoho;
        }

        // ------
        // 観測値
        // ------
        public int KansokuRead(int idx, out OInput_Work data)
        {
            // Returns 0 when the slot is a recorded setup or line read from the database, and 1
            // when it is an empty or inserted slot filled with defaults for a new entry.
            data = new OInput_Work();
            if (_SijunTbl[idx].Knd == Otbl_Knd.OsettiD)
            {
                // A setup slot is always read through the current setup cursor, so TpDataSet must
                // have been called for the same setup.
                var tblId = _TpTbl[_TpIdx].SettiId;
                var selector = WhereSelector.Gen("Id", tblId, Comparison.Equal);
                data.Setti = Database.SelectFirst<DbOdanSettiJoho>(selector);
                data.Knd = Otbl_Knd.OsettiD;
            }
            else if (_SijunTbl[idx].Knd == Otbl_Knd.OsijunD)
            {
                var tblId = _SijunTbl[idx].TblId;
                var selector = WhereSelector.Gen("Id", tblId, Comparison.Equal);
                data.Sijun = Database.SelectFirst<DbOdanSijunJoho>(selector);
                data.Knd = Otbl_Knd.OsijunD;
            }
            else
            {
                // For an empty or inserted slot, data.Knd carries that state so the caller can
                // tell a new entry from an edit.
                data.Knd = _SijunTbl[idx].Knd;
                // Slot 0 is the setup record; its defaults come from the previous setup method and
                // the next TP name.
                if (idx == 0)
                {
                    // TP追加時、必ず次のレコードがTPであることを前提とした処理
                    data.Setti.Hoho = (int)_ComSetti;
                    data.Setti.Snm = _NextSnm;
                    // Only a TSK setup carries the last TS distance into its default; for example,
                    // with _ComFs 12.5 a new TSK setup starts with Fs 12.5, and any other setup
                    // method starts with 0.
                    if (_ComSetti == SettiType.TSK)
                    {
                        data.Setti.Fs = _ComFs;
                    }
                    else
                    {
                        // 不要のはずのパラメータだがformatUchiwakeではTSK分岐ステップでしか参照しない
                        data.Setti.Fs = 0;
                    }
                    data.Setti.Ha = 0.000;
                    data.Setti.Va = 0.000;
                    data.Setti.Sd = 0.000;
                }
                else
                {
                    // 測線追加時
                    // 平面測量以外のときは器械設置作業にあわせて観測方法を設定
                    if (_ComHoho != KansokuType.PL)
                    {
                        if (_ComSetti == SettiType.LV)
                        {
                            _ComHoho = KansokuType.LV;
                        }
                        else
                        {
                            _ComHoho = KansokuType.TS;
                        }
                    }
                    else
                    {
                        // 最初の測線追加は平面測量にあわせて連後、欠
                        if (idx == 1)
                        {
                            if (_ComSetti == SettiType.LV)
                            {
                                _ComHoho = KansokuType.LV;
                            }
                            else
                            {
                                _ComHoho = KansokuType.TS;
                            }
                            _ComRen = false;
                            _ComHojo = false;
                            _ComKsn = true;
                        }
                    }

                    // The rest of the defaults repeat the last written line's flags and side,
                    // while the TP flag, name and memo start blank.
                    data.Sijun.Hoho = (int)_ComHoho;
                    data.Sijun.Tp = false;
                    data.Sijun.Snm = "";
                    data.Sijun.Memo = "";
                    data.Sijun.Renzoku = _ComRen;
                    data.Sijun.Hojo = _ComHojo;
                    data.Sijun.Kessen = _ComKsn;
                    data.Sijun.Sayu = (int)_ComLR;
                    // The previous distance is kept apart by method, so an LV reading never
                    // becomes the TS default and the reverse.
                    if (_ComHoho == KansokuType.TS)
                    {
                        data.Sijun.Fs = _ComFs;
                    }
                    else if (_ComHoho == KansokuType.LV)
                    {
                        data.Sijun.Fs = _ComLvFs;
                    }
                    else
                    {
                        // Methods other than TS and LV, such as PL, fall back to the TS distance.
                        data.Sijun.Fs = _ComFs;
                    }
                    data.Sijun.Kh = 0.000;
                    data.Sijun.Ha = 0.0000;
                    data.Sijun.Va = 0.0000;
                    data.Sijun.Sd = 0.0000;
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 測線記録のSettiOrderNoの最大値を取得する。
        /// </summary>
        /// <returns>SettiOrderNoの最大値</returns>
        private int GetSijunMaxSettiOrderNo()
        {
            // Returns -1 when no line is recorded, so the first appended line gets SettiOrderNo 0.
            int maxOrderNo = -1;
            // All slots are scanned, not just the first _SijunCnt, but only recorded lines count,
            // so undefined and placeholder slots are ignored.
            foreach (var rec in _SijunTbl)
            {
                if (rec.Knd == Otbl_Knd.OsijunD)
                {
                    if (rec.SettiOrderNo > maxOrderNo) maxOrderNo = rec.SettiOrderNo;
                }
            }
            return maxOrderNo;
        }

        /// <summary>
        /// 測線記録データを書き込む。TP記録の場合はTP記録データも書き込む。
        /// </summary>
        /// <param name="idx">測線記録データのインデックス</param>
        /// <param name="data">測線記録データ</param>
        /// <returns>書き込み結果</returns>
        public async Task<int> KansokuWrite(int idx, OInput_Work data)
        {
            // Three cases by slot kind: a recorded slot is updated, an Oins_Dat placeholder is
            // inserted with the rows after it renumbered, and an undefined slot is appended as a
            // new setup (idx 0) or a new line; 0 means success and 1 means a write failed after
            // the error was shown.
            if (_SijunTbl[idx].Knd != Otbl_Knd.OMiteigi)
            {
                // 情報表示の作業帳表配列に測線情報を形成する
                // 記録済み（最初と最後の測線情報）
                if (_SijunTbl[idx].Knd != Otbl_Knd.Oins_Dat)
                {
                    // 更新
                    if (idx == 0)
                    {
                        //設置の編集
                        _TpTbl[_TpIdx].Snm = data.Setti.Snm;
                    }
                    bool ret = false;
                    // The table is chosen by data.Knd; if it is neither a setup nor a line, ret
                    // stays false and the write is reported as failed.
                    if (data.Knd == Otbl_Knd.OsettiD)
                    {
                        ret = Database.Update<DbOdanSettiJoho>(data.Setti);
                    }
                    else if (data.Knd == Otbl_Knd.OsijunD)
                    {
                        ret = Database.Update<DbOdanSijunJoho>(data.Sijun);
                    }
                    if (ret == false)
                    {
                        await App.Error(Properties.Resources.WritingError, Properties.Resources.AlertFailedToWritingData, IconType.Error, true, "");
                        return 1;
                    }
                }
                // 挿入 
                else
                {
                    // 親レコード側の番号を得る
                    data.Sijun.SettiId = _TpTbl[_TpIdx].SettiId;

                    // 新規挿入
                    int cnt = 1;
                    // The inserted row takes the order number of the slot it replaced, and every
                    // later row moves up by one; for example, inserting at order 3 before rows 3
                    // and 4 makes them 4 and 5.
                    int orderNo = _SijunTbl[idx].SettiOrderNo;
                    // The slots after idx are the rows that KansokuIns pushed down; each is read,
                    // renumbered and written back before the new row is inserted.
                    for (int i = (idx + 1); i < _SijunCnt; i++)
                    {
                        // The database row gets orderNo+1, orderNo+2 and so on, while the
                        // in-memory value is set after cnt has moved on and is one higher.
                        int newOrderNo = orderNo + cnt++;
                        // 該当するレコードをDBから1レコードだけ取得する
                        var selector = WhereSelector.Gen("Id", _SijunTbl[i].TblId, Comparison.Equal);
                        var row = Database.SelectFirst<DbOdanSijunJoho>(selector);
                        row.SettiOrderNo = newOrderNo;
                        Database.Update(row);

                        _SijunTbl[i].SettiOrderNo = orderNo + cnt;
                    }
                    // The new row takes the order number that the placeholder copied from the row
                    // it displaced.
                    data.Sijun.SettiOrderNo = orderNo;
                    bool ret = Database.Insert<DbOdanSijunJoho>(data.Sijun);
                    if (ret == false)
                    {
                        await App.Error(Properties.Resources.WritingError, Properties.Resources.AlertFailedToWritingData, IconType.Error, true, "");
                        return 1;
                    }
                    _SijunTbl[idx].Knd = Otbl_Knd.OsijunD;
                    _SijunTbl[idx].TblId = data.Sijun.Id;
                    _SijunTbl[idx].SettiOrderNo = data.Sijun.SettiOrderNo;
                }
                // 設置の更新
                if (idx == 0) _ComSetti = (SettiType)data.Setti.Hoho;
            }
            // 未記録
            else
            {
                // SJTBに保持している表ブロックの情報を更新する
                // 最初または最終の観測値読み込み域のときは、TP/SUBデータ参照/画面初期値設定領域へ書く
                bool ret = false;
                // A new setup also adds one to the setup count and starts the line table with slot
                // 0.
                if (idx == 0)
                {
                    data.Setti.PartId = this.PartId;
                    // 設置の場合
                    ret = Database.Insert<DbOdanSettiJoho>(data.Setti);
                    if (ret == false)
                    {
                        await App.Error(Properties.Resources.WritingError, Properties.Resources.AlertFailedToWritingData, IconType.Error, true, "");
                        return 1;
                    }

                    //テーブル更新
                    _TpTbl[_TpIdx].SettiId = data.Setti.Id;
                    _TpTbl[_TpIdx].Knd = Otbl_Knd.OKizon;
                    _TpTbl[_TpIdx].Hoho = data.Setti.Hoho;
                    _TpTbl[_TpIdx].Snm = data.Setti.Snm;
                    _TpCnt++;

                    _ComSetti = (SettiType)data.Setti.Hoho;

                    // 新規の基準追加の場合はデータが移動しないのでヘッダー部も更新
                    _SijunTbl[idx].Knd = Otbl_Knd.OsettiD;
                    _SijunTbl[idx].TblId = data.Setti.Id;
                    _SijunCnt++;
                }
                // 全再計算用高低域への新規データ
                else
                {
                    data.Sijun.SettiId = _TpTbl[_TpIdx].SettiId;
                    var maxOrderNo = this.GetSijunMaxSettiOrderNo();
                    // New lines are appended after the highest order number in use, so gaps left
                    // by deletions are kept as they are.
                    data.Sijun.SettiOrderNo = maxOrderNo + 1;
                    ret = Database.Insert<DbOdanSijunJoho>(data.Sijun);
                    if (ret == false)
                    {
                        await App.Error(Properties.Resources.WritingError, Properties.Resources.AlertFailedToWritingData, IconType.Error, true, "");
                        return 1;
                    }
                    _SijunTbl[idx].Knd = Otbl_Knd.OsijunD;
                    _SijunTbl[idx].TblId = data.Sijun.Id;
                    _SijunTbl[idx].SettiOrderNo = data.Sijun.SettiOrderNo;
                    _SijunCnt++;
                }
            }

            // 前回入力値（器械設置情報はここでははっきりしないため、連注側てまとめて処理している）
            if (idx == 0) // 設置
            {
                // 設置方法がFSを含む場合、距離をRecordし、観測条件FSとする
                if (data.Setti.Hoho == 0)
                {
                    // 平均計算した単独FSを設定する
                    // 新規記録/上書きとも行う
                    _ComFs = data.Setti.Fs;
                }
            }
            else
            {
                // 測線
                if (data.Sijun.Tp)
                {
                    // A TP line's name becomes the default name for the next setup and is added
                    // once to the TP name list.
                    _NextSnm = data.Sijun.Snm;
                    SetNameTbl(data.Sijun.Snm);
                }
                // Every flag of the line just written becomes the default that KansokuRead offers
                // for the next new line.
                _ComHoho = (KansokuType)data.Sijun.Hoho;
                _ComLR = (SayuType)data.Sijun.Sayu;
                _ComRen = data.Sijun.Renzoku;
                _ComHojo = data.Sijun.Hojo;
                _ComKsn = data.Sijun.Kessen;

                // 測定方法が0TS/1LVのとき、距離を記録し、前回値FSとする
                // 平均計算した単独FSを設定する
                if (data.Sijun.Hoho == 0)
                {
                    _ComFs = data.Sijun.Fs; // 新規記録/上書きとも行う
                }
                else if (data.Sijun.Hoho == 1)
                {
                    _ComLvFs = data.Sijun.Fs; // 新規記録/上書きとも行う
                }
            }
            return 0;
        }

        //観測値の削除
        public bool KansokuDel(int idx)
        {
            // DB削除
            if (_SijunTbl[idx].Knd == Otbl_Knd.OsijunD)
            {
                var tblId = _SijunTbl[idx].TblId;
                var selector = WhereSelector.Gen("Id", tblId, Comparison.Equal);
                var joho = Database.SelectFirst<DbOdanSijunJoho>(selector);

                Database.Delete(joho);
            }

            // 記憶域配列の詰め替え
            if (_SijunTbl[idx].Knd == Otbl_Knd.OsijunD || _SijunTbl[idx].Knd == Otbl_Knd.Oins_Dat)
            {
                // Later slots shift left, for example with 4 used slots deleting idx 1 moves slots
                // 2 and 3 into 1 and 2 and frees slot 3; the remaining rows keep their order
                // numbers.
                for (int i = idx; i < _SijunCnt - 1; i++)
                {
                    _SijunTbl[i] = _SijunTbl[i + 1];
                }
                SijunRec rec = new SijunRec();
                rec.Knd = Otbl_Knd.OMiteigi;
                rec.TblId = -1;
                _SijunTbl[_SijunCnt - 1] = rec;
                _SijunCnt--;
                _AllCnt--;
            }
            return true;
        }

        //観測値の挿入
        public bool KansokuIns(int idx)
        {
            // 空が確保されていなければ、挿入レコードは置けない
            if (_SijunCnt < SIJUNTEN_MAX)
            {
                // Shifting runs from the end backwards so no slot is overwritten before it has
                // moved: with 3 used slots and idx 1, slot 2 moves to 3, slot 1 moves to 2, and
                // the placeholder goes into slot 1.
                for (int i = (_SijunCnt - 1); i >= idx; i--)
                {
                    _SijunTbl[i + 1] = _SijunTbl[i];
                }

                // 記憶域配列（RAM）への新規データ
                SijunRec rec = new SijunRec();
                rec.Knd = Otbl_Knd.Oins_Dat;
                rec.TblId = -1;
                // The new slot takes the order number of the row it pushes down; KansokuWrite
                // renumbers the rows after it.
                rec.SettiOrderNo = _SijunTbl[idx].SettiOrderNo;
                _SijunTbl[idx] = rec;
                _SijunCnt++;

                // 全測線件数の再計算
                _AllCnt++;
            }
            return true;
        }

        public int GetSijunCnt()
        {
            return _SijunCnt;
        }

        public double GetComFs()
        {
            return _ComFs;
        }

        public double GetComLvFs()
        {
            return _ComLvFs;
        }

        // ---
        // 測線端点
        // ---
        // 視準チェック
        public bool JSeihanChk(double dms)
        {
            // Stays false for any angle convention other than T0 and H0.
            bool flg = false;
            var reg = ProjectManager.GetContainer<RegInst>();
            switch (reg.VerticalAngleOffset)
            {
                // The angle is taken in degrees and is true only for face-left ranges: 0 to 180
                // exclusive for T0, below 90 or above 270 for H0. Any other
                // convention always returns false.
                case VerticalOffset.T0:
                    if (0 < dms && dms < 180)
                    {
                        flg = true;
                    }
                    break;

                case VerticalOffset.H0:
                    if (dms < 90 || 270 < dms)
                    {
                        flg = true;
                    }
                    break;
            }
            return flg;
        }

        // 測線端点チェックスキップ（チェックオン）を返す
        public bool GetSokusenChk()
        {
            // The container is read on every call, so the value is never cached in this model.
            var reg = ProjectManager.GetContainer<RegOdan>();
            return reg.SokusenChk;
        }

        // 測線端点チェックスキップ（チェックオン）を設定
        public void SetSokusenChk(bool chk)
        {
            var reg = ProjectManager.GetContainer<RegOdan>();
            // Read, change and store back, so the flag persists through the container like the
            // other RegOdan settings.
            reg.SokusenChk = chk;
            ProjectManager.SetContainer<RegOdan>(reg, false);
        }

        // チェックオンのオフセットチェックを返す
        public bool GetSokusenSessen()
        {
            var reg = ProjectManager.GetContainer<RegOdan>();
            return reg.SokusenSessen;
        }

        // チェックオンのオフセットチェックを設定
        public void SetSokusenSessen(bool chk)
        {
            var reg = ProjectManager.GetContainer<RegOdan>();
            reg.SokusenSessen = chk;
            ProjectManager.SetContainer<RegOdan>(reg, false);
        }

        // レール幅を返す
        public double GetSokusenHaba()
        {
            // The width is used by SokusenCheck as the largest sideways offset it accepts.
            var reg = ProjectManager.GetContainer<RegOdan>();
            return reg.SokusenHaba;
        }

        // レール幅を設定
        public void SetSokusenHaba(double w)
        {
            var reg = ProjectManager.GetContainer<RegOdan>();
            reg.SokusenHaba = w;
            ProjectManager.SetContainer<RegOdan>(reg, false);
        }

        // ハンドピースの設定器械を返す
        public SettiType GetSokusenSetti()
        {
            // TST or TSK once SetSokusenBase has finished a base line; Unknown after load and
            // after only a TSK start point.
            return _SokusenSetti;
        }

        //--- 斜距離 -> 平距離
        public double CmpHD(double va, double sd)
        {
            //垂直角及び時斜距離より時平距離を求める
            var reg = ProjectManager.GetContainer<RegInst>();
            // 高度線方式
            if (reg.VerticalAngleOffset == VerticalOffset.H0)
            {
                // For H0 the angle is turned into the T0 form, so BasicCalc.HorizontalDistance
                // always gets the same convention; for example, a horizontal H0 reading of 0
                // becomes π/2.
                va = Math.PI / 2 - va;
                va = AngUtil.Normalize(va);
                va = RoundUtility.Angle(va);
            }

            double HD = BasicCalc.HorizontalDistance(sd, va);
            return RoundUtility.Distance(HD);
        }

        //極 -> xy変換
        public void ZhyCmp(double a, double v, double d, out double x, out double y)
        {
            // Distance and angles are rounded before use, so repeated conversions of the same
            // reading give identical coordinates.
            d = RoundUtility.Distance(d);

            // Both angles come in as DMS and are converted to radians here, which is why callers
            // such as SetSokusenBase pass DMS values.
            a = AngUtil.DmsToRad(a);
            a = RoundUtility.Angle(a);

            v = AngUtil.DmsToRad(v);
            v = RoundUtility.Angle(v);

            //平距離を求める
            double hd = CmpHD(v, d);
            // The horizontal distance is rounded again after CmpHD's own rounding, before it is
            // split into x and y.
            hd = RoundUtility.Distance(hd);
            //xy変換
            double px = hd * RoundUtility.Antilogarithm(Math.Cos(a));
            double py = hd * RoundUtility.Antilogarithm(Math.Sin(a));

            var ret = new Melvovex.Calc.Xyz(px, py);
            ret = RoundUtility.Coordinate(ret);
            x = ret.X;
            y = ret.Y;
        }

        //測線の基点を計算する
        // pnt: 始点=0 終点=1
        // ha,va,sd: 基点観測値（ハンドピースの補正値）
        // sessen: 欠線の登録はしない、視準ずれチェックスキップが有効（ハンドピースの補正値）
        public bool SetSokusenBase(int pnt, double ha, double va, double sd, bool sessen)
        {
            // For TST the instrument is the start point at the origin and the end is a fixed 10 m
            // along the sighted direction; pnt and sd are ignored.
            if (_ComSetti == SettiType.TST)
            {
                // TST設置の場合、始点座標とbheadを求める、終点は測線始点から10m
                _SokusenSx = 0;
                _SokusenSy = 0;
                var reg = ProjectManager.GetContainer<RegInst>();
                var offset = reg.VerticalAngleOffset;  // 高度角定数型
                // The vertical angle is forced to horizontal for the instrument's angle convention
                // (0 for H0, 90 for T0), so the 10 m end point lies on the
                // horizontal plane.
                if (offset == VerticalOffset.H0)
                {
                    va = 0;
                }
                else
                {
                    va = 90;
                }

                // The offset turns the horizontal angle by 90 degrees; the value goes to radians
                // and back to DMS because ZhyCmp expects DMS input.
                if (sessen)
                {
                    // 欠線オフセットをしたときは、hangleを直角方向にずらす
                    ha = AngUtil.DmsToRad(ha);
                    ha = ha + Math.PI / 2;
                    ha = AngUtil.Normalize(ha);
                    ha = AngUtil.RadToDms(ha);
                }
                // 終点の座標計算
                ZhyCmp(ha, va, 10, out _SokusenEx, out _SokusenEy);
                // TST completes the base line in a single call, so the setup type is set at once.
                _SokusenSetti = SettiType.TST;
            }
            else if (_ComSetti == SettiType.TSK)
            {
                // TSK設置の場合、座標系始終点の算出
                if (pnt == 0)
                {
                    ZhyCmp(ha, va, sd, out _SokusenSx, out _SokusenSy);
                    _SokusenSetti = SettiType.Unknown;
                }
                else
                {
                    ZhyCmp(ha, va, sd, out _SokusenEx, out _SokusenEy);

                    // DbCoordinateExt is built with y first and x second, matching the order its
                    // constructor takes here.
                    var obj = new DbCoordinateExt(_SokusenSy, _SokusenSx);
                    var cal = new DbCoordinateExt(_SokusenEy, _SokusenEx);

                    // 方向角と始終点距離を求める
                    double angl = obj.CalcDirectionAngle(cal);
                    double dist = obj.CalcSlopeDistance(cal);
                    // Start and end points closer than 1 mm give no usable direction, so the base
                    // line is rejected.
                    if (dist < 0.001)
                    {
                        return false;
                    }
                    // 始終点座標を欠線長さだけreverseして、1/1000mで丸めて、新しい始終点座標を求める
                    if (sessen)
                    {
                        // With an offset, the end point is replaced by the point computed from the
                        // start/end pair; the rounded xyData is not used, so the stored end keeps
                        // the unrounded cx/cy.
                        OdanSurvey.Calc_linmid(
                            _SokusenSx, _SokusenSy, _SokusenEx, _SokusenEy, 0, OdanSurvey.IN_R, 0, 10,
                            out double lx, out double ly, out double cx, out double cy, out bool ok);

                        if (!ok)
                        {
                            return false;
                        }
                        var xyData = new Melvovex.Calc.Xyz(cx, cy);
                        xyData = RoundUtility.Coordinate(xyData);
                        _SokusenEx = cx;
                        _SokusenEy = cy;
                    }
                    // The base line is marked complete only after the distance check and the
                    // optional offset have both succeeded.
                    _SokusenSetti = SettiType.TSK;
                }
            }
            // It also returns true when the carried setup method is neither TST nor TSK, in which
            // case the base line is left unchanged.
            return true;
        }

        //--- 適合度計算
        // 戻り値   0:正常  1:エラー
        public int CompSuiten(double ax, double ay, double bx, double by, double cx, double cy, out double l, out double h)
        {
            // Both outputs are zero whenever 1 is returned.
            l = 0;
            h = 0;
            //緯度経度を小数6位に丸め
            var axyData = new Melvovex.Calc.Xyz(ax, ay);
            var bxyData = new Melvovex.Calc.Xyz(bx, by);
            var cxyData = new Melvovex.Calc.Xyz(cx, cy);

            axyData = RoundUtility.Coordinate(axyData);
            bxyData = RoundUtility.Coordinate(bxyData);
            cxyData = RoundUtility.Coordinate(cxyData);

            //変換行列
            var tb = new OdanSurvey.MtrxData();
            // Scale factor passed to the transform is 1, so the resulting l/h stay in the same
            // metres as the input coordinates.
            double h1 = 1;
            // A non-zero result from building the A-to-B transform is passed on as error 1, with l
            // and h left at zero.
            if (OdanSurvey.Calc_chgmtrx(axyData.X, axyData.Y, bxyData.X, bxyData.Y, h1, tb) != 0)
            {
                return 1;
            }
            //逆変換行列
            OdanSurvey.Calc_chginv(tb);

            //変換
            cx = cxyData.X;
            cy = cxyData.Y;
            // After the inverse transform, X is the distance along the line from A toward B and Y
            // is the sideways offset from that line, as read by SokusenCheck.
            OdanSurvey.Calc_chgcod(ref cx, ref cy, tb);

            // The transformed point is rounded the same way as the inputs before it is split into
            // l and h.
            cxyData = new Melvovex.Calc.Xyz(cx, cy);
            cxyData = RoundUtility.Coordinate(cxyData);

            l = cxyData.X;
            h = cxyData.Y;

            return 0;
        }

        //--- 視準ずれチェック
        // 戻り値   false:NG  true:正常
        public bool SokusenCheck(double ha, double va, double sd, out double w)
        {
            // This relies on the base line set by SetSokusenBase; a reading is turned into plane
            // coordinates and measured against it, and w gets its sideways offset.
            w = 0;
            //極 -> xy変換
            ZhyCmp(ha, va, sd, out double sx, out double sy);

            //適合度計算
            if (CompSuiten(_SokusenSx, _SokusenSy, _SokusenEx, _SokusenEy, sx, sy, out double cx, out double cy) != 0)
            {
                return false;
            }

            //0に近づける
            if (Math.Abs(cy) < 0.01)
            {
                cy = 0;
            }

            w = cy;
            // A sideways offset larger than the stored rail width fails the check; the caller
            // treats that as a missing line.
            if (GetSokusenHaba() < Math.Abs(cy))
            {  // レール幅を超えている => 欠線
                return false;
            }

            return true;
        }

        //--- 軌道偏位観測継続
        public void SetTrkContinue(bool flg)
        {
            // The container and the field are updated together, so GetTrkContinue and the next
            // OdanDataLoad agree.
            var reg = ProjectManager.GetContainer<RegOdan>();
            reg.TrkContinue = flg;
            ProjectManager.SetContainer<RegOdan>(reg, false);
            _ComTrkContinue = flg;
        }

        public bool GetTrkContinue()
        {
            return _ComTrkContinue;
        }

        //--- 観測条件 ---
        // 距離

        public List<double> GetFsList() {
            // Returns the recent distances newest first, from Fs4 down to Fs0, skipping slots that
            // hold the -999 unused marker.
            var memoList = new List<double>();
            var reg = ProjectManager.GetContainer<RegOdan>();
            if (reg.Fs4 != -999)
            {
                memoList.Add(reg.Fs4);
            }

            if (reg.Fs3 != -999)
            {
                memoList.Add(reg.Fs3);
            }

            if (reg.Fs2 != -999)
            {
                memoList.Add(reg.Fs2);
            }

            if (reg.Fs1 != -999)
            {
                memoList.Add(reg.Fs1);
            }

            if (reg.Fs0 != -999)
            {
                memoList.Add(reg.Fs0);
            }
            return memoList;
        }

        public void SetFsToList(double fs)
        {
            var reg = ProjectManager.GetContainer<RegOdan>();
            // Five-slot recent list: a new value fills the first unused slot from Fs0 up; a value
            // already present exactly changes nothing; when all five are full, the slots shift
            // down and the oldest, Fs0, drops out.
            var setted = false;

            // Once setted is true, the else-if still compares against later slots but changes
            // nothing.
            if (reg.Fs0 == -999 && !setted)
            {
                reg.Fs0 = fs;
                setted = true;
            }
            else if (reg.Fs0 == fs)
            {
                setted = true;
            }

            if (reg.Fs1 == -999 && !setted)
            {
                reg.Fs1 = fs;
                setted = true;
            }
            else if (reg.Fs1 == fs)
            {
                setted = true;
            }

            if (reg.Fs2 == -999 && !setted)
            {
                reg.Fs2 = fs;
                setted = true;
            }
            else if (reg.Fs2 == fs)
            {
                setted = true;
            }

            if (reg.Fs3 == -999 && !setted)
            {
                reg.Fs3 = fs;
                setted = true;
            }
            else if (reg.Fs3 == fs)
            {
                setted = true;
            }

            if (reg.Fs4 == -999 && !setted)
            {
                reg.Fs4 = fs;
                setted = true;
            }
            else if (reg.Fs4 == fs)
            {
                setted = true;
            }

            if (!setted)
            {
                // Full-list example: [1, 2, 3, 4, 5] with a new 6 becomes [2, 3, 4, 5, 6], and
                // GetFsList then shows 6, 5, 4, 3, 2.
                reg.Fs0 = reg.Fs1;
                reg.Fs1 = reg.Fs2;
                reg.Fs2 = reg.Fs3;
                reg.Fs3 = reg.Fs4;
                reg.Fs4 = fs;
            }

            ProjectManager.SetContainer<RegOdan>(reg, false);
        }

        // 備考
        public List<string> GetMemoList()
        {
            // コンボボックス変化対象などで、返却値を置き換える理由はない
            var memoList = new List<string>();
            // Same newest-first order as GetFsList, with an empty string marking an unused slot.
            var reg = ProjectManager.GetContainer<RegOdan>();
            if (reg.Memo4 != string.Empty)
            {
                memoList.Add(reg.Memo4);
            }

            if (reg.Memo3 != string.Empty)
            {
                memoList.Add(reg.Memo3);
            }

            if (reg.Memo2 != string.Empty)
            {
                memoList.Add(reg.Memo2);
            }

            if (reg.Memo1 != string.Empty)
            {
                memoList.Add(reg.Memo1);
            }

            if (reg.Memo0 != string.Empty)
            {
                memoList.Add(reg.Memo0);
            }

            return memoList;
        }

        /// <summary>
        /// Same five-slot recent list as SetFsToList, with an empty string marking a free slot
        /// instead of -999.
        /// </summary>
        public void SetMemoToList(string memo)
        {
            var reg = ProjectManager.GetContainer<RegOdan>();
            var setted = false;

            // Duplicates are found by exact, case-sensitive string comparison, so memos differing
            // only in case take separate slots.
            if (reg.Memo0 == string.Empty && !setted)
            {
                reg.Memo0 = memo;
                setted = true;
            }
            else if (reg.Memo0 == memo)
            {
                setted = true;
            }

            if (reg.Memo1 == string.Empty && !setted)
            {
                reg.Memo1 = memo;
                setted = true;
            }
            else if (reg.Memo1 == memo)
            {
                setted = true;
            }

            if (reg.Memo2 == string.Empty && !setted)
            {
                reg.Memo2 = memo;
                setted = true;
            }
            else if (reg.Memo2 == memo)
            {
                setted = true;
            }

            if (reg.Memo3 == string.Empty && !setted)
            {
                reg.Memo3 = memo;
                setted = true;
            }
            else if (reg.Memo3 == memo)
            {
                setted = true;
            }

            if (reg.Memo4 == string.Empty && !setted)
            {
                reg.Memo4 = memo;
                setted = true;
            }
            else if (reg.Memo4 == memo)
            {
                setted = true;
            }

            if (!setted)
            {
                // When all five slots hold other memos, the oldest is dropped and the new memo
                // goes into Memo4, so it is listed first.
                reg.Memo0 = reg.Memo1;
                reg.Memo1 = reg.Memo2;
                reg.Memo2 = reg.Memo3;
                reg.Memo3 = reg.Memo4;
                reg.Memo4 = memo;
            }

            ProjectManager.SetContainer<RegOdan>(reg, false);
        }
    }
}
