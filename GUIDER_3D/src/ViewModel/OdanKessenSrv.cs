/*
 * Computes cross-section points and setting-out rows from survey data loaded through
 * OdanSrvDataModel, keeping every result in static lists shared by all methods. OsrvKsnCal and
 * OsrvSyuboCal load a part, then pass over the TPs repeatedly, running _KsnCal1, _KsnCal2 or
 * _KsnCal3 by setup type; each finds its station with _KitiSrch and appends points to _Ksn and
 * rows to _Syubo. OsrvKsnCal then orders the points into _Idx with _IdxSort and adds an X = 0
 * point with _KsnCL, which OsrvKsnFindFirst and OsrvKsnFindNext walk. Both finders share one
 * cursor, so one walk must finish before the other starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static ProjectSally.Model.OdanSurveyModel;
using ProjectSally.Model;
using ProjectSally.DatabaseExtensions;
using Melvovex.Calc;
using Melvovex.TotalStation.Calc.Intersection;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// All members are static, so the lists built by one calculation stay in place until the next
    /// call to _KsnInit or _IdxInit replaces them.
    /// </summary>
    class OdanKessenSrv
    {
        /// <summary>
        /// Shared data source, created when the type is initialised; every entry point loads a part
        /// into it, and the calc methods read TPs, reference points and sightings from it.
        /// </summary>
        private static OdanSrvDataModel _model = OdanSrvDataModel.Instance();

        /// <summary>
        /// Zok given to a point copied from an earlier record, or to a reference point being used
        /// again; _IdxSort uses such entries as heads and then removes them from _Idx, and _KsnFind
        /// never returns them.
        /// </summary>
        const int KSN_ZOK0 = 255;

        /// <summary>
        /// Zok values: 0 marks a reference point's first use; 1, 3 and 5 start a run and 2, 4 and 6
        /// continue one, for the ksn, hojo and remaining kinds as chosen by _GetZoku.
        /// </summary>
        const int ODN_ZOK0 = 0;
        const int ODN_ZOK1 = 1;
        const int ODN_ZOK2 = 2;
        const int ODN_ZOK3 = 3;
        const int ODN_ZOK4 = 4;
        const int ODN_ZOK5 = 5;
        const int ODN_ZOK6 = 6;

        /// <summary>
        /// Side codes compared with the Sayu and LR fields; a reference point with ODN_L gets a
        /// negative distance.
        /// </summary>
        const int ODN_L = 0;
        const int ODN_R = 1;
        /// <summary>
        /// Kbn values written into records: reference point, sighted point, computed X = 0 point
        /// and memo point.
        /// </summary>
        const int ODN_KICI_KBN = 0;
        const int ODN_KNSK_KBN = 1;
        const int ODN_COMP_KBN = 2;
        const int ODN_MEMO_KBN = 3;
        /// <summary>
        /// Results of the attribute switches in _IdxSort, which are then tested against 1.
        /// </summary>
        const int ON = 1;
        const int OFF = 0;
        /// <summary>
        /// Set by the entry points; when true, _KitiSrch gives any station name not found among the
        /// reference points zero coordinates instead of searching _Ksn.
        /// </summary>
        static bool _LocalFlg = false;
        /// <summary>
        /// Set in _KsnInit from the registry's vertical angle offset; picks which trig function
        /// gives the horizontal part and which the vertical part in _Kyocal1 and _Kyocal2.
        /// </summary>
        static bool _v0dir = false;
        /// <summary>
        /// Preallocated to KESSEN_MAX entries; only the first _KsnCnt are valid, and _KsnMemo reads
        /// the last one or two of them.
        /// </summary>
        static List<OdnKsnRec> _Ksn = null;
        static int _KsnCnt;
        /// <summary>
        /// Rows valid up to _SyuboCnt, read back by OsrvSyuboFindFirst and OsrvSyuboFindNext.
        /// </summary>
        static List<OdnSyuboRec> _Syubo = null;
        static int _SyuboCnt;
        /// <summary>
        /// Indices into _Ksn in output order; only the first _IdxCnt are valid.
        /// </summary>
        static List<int> _Idx = null;
        static int _IdxCnt;
        /// <summary>
        /// One flag per reference point, set to 1 once _KitiSrch has used that point.
        /// </summary>
        static List<int> _Kit = null;
        /// <summary>
        /// One flag per TP, set once that TP's calculation returns 0.
        /// </summary>
        static List<bool> _Sumi = null;
        /// <summary>
        /// The single cursor used by both the Ksn and Syubo finders; _FindMod holds the mode given
        /// to OsrvKsnFindFirst.
        /// </summary>
        static int _FindIdx;
        static DanmenSearch _FindMod;

        /// <summary>
        /// Clears the done flags for TP_MAX TPs; the pass loops index this list by TP number, so
        /// GetTpCnt must not exceed TP_MAX. Always returns 0.
        /// </summary>
        public static int _SumiInit()
        {
            _Sumi = Enumerable.Repeat(false, OdanSurveyModel.TP_MAX).ToList();

            return 0;
        }

        /// <summary>
        /// Reads the vertical angle setting, then replaces _Ksn, _Syubo and _Kit with fresh
        /// preallocated lists and zero counts; must run before any _KsnAdd, _SyuboAdd or _KitiSrch.
        /// Always returns 0.
        /// </summary>
        public static int _KsnInit()
        {
            RegInst reg = ProjectManager.GetContainer<RegInst>();
            // Refreshed on every init, so a change to the registry setting takes effect with the
            // next calculation.
            _v0dir = (reg.VerticalAngleOffset == VerticalOffset.T0);

            _Ksn = new List<OdnKsnRec>();
            for(int i = 0; i < OdanSurveyModel.KESSEN_MAX; i++)
            {
                _Ksn.Add(new OdnKsnRec());
            }

            _KsnCnt = 0;

            _Syubo = new List<OdnSyuboRec>();
            for (int i = 0; i < OdanSurveyModel.KESSEN_MAX; i++)
            {
                _Syubo.Add(new OdnSyuboRec());
            }
            _SyuboCnt = 0;

            _Kit = new List<int>();
            for (int i = 0; i < OdanSurveyModel.KICHITEN_MAX; i++)
            {
                _Kit.Add(0);
            }

            return 0;
        }

        /// <summary>
        /// Stores rec in the next free slot and returns 0, or returns 1 without storing when
        /// KESSEN_MAX records are already held; callers pass the 1 upward, so the TP counts as not
        /// done.
        /// </summary>
        public static int _KsnAdd(OdnKsnRec rec)
        {
            if(_KsnCnt < OdanSurveyModel.KESSEN_MAX)
            {
                _Ksn[_KsnCnt] = rec;
                _KsnCnt++;
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Same as _KsnAdd but for _Syubo; the calc methods do not look at its result.
        /// </summary>
        public static int _SyuboAdd(OdnSyuboRec rec)
        {
            if(_SyuboCnt < OdanSurveyModel.KESSEN_MAX)
            {
                _Syubo[_SyuboCnt] = rec;
                _SyuboCnt++;
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Finds station tpName, returns its distance, height and KHyoko through the out values,
        /// and also appends it to _Ksn as a record with side ODN_R. Returns 0 when found and
        /// stored, 1 when not found or when _Ksn is full.
        /// </summary>
        public static int _KitiSrch(string tpName, out double kyori, out double hyoko, out double khyoko)
        {
            kyori = 0;
            hyoko = 0;
            khyoko = 0;

            // 起点配列から検索
            for (int i = 0; i < _model.GetKichiCnt(); i++)
            {
                DbOdanKichiJoho joho = _model.KichiRead(i);
                if(joho != null)
                {
                    if(tpName.Equals(joho.Knm))
                    {
                        // 座標を丸める
                        joho.Kyori = RoundUtility.Distance(joho.Kyori);
                        joho.Hyoko = RoundUtility.Height(joho.Hyoko);
                        joho.KHyoko = RoundUtility.Height(joho.KHyoko);

                        // A left-side reference point gets a negative distance, so Kyori 3.5 with
                        // Sayu ODN_L gives -3.5.
                        if (joho.Sayu == ODN_L)
                        {
                            joho.Kyori = -joho.Kyori;
                        }
                        // 見つかったら現在値と、起例点レコードに追加して戻る
                        kyori = joho.Kyori;
                        hyoko = joho.Hyoko;
                        khyoko = joho.KHyoko;

                        OdnKsnRec kslt = new OdnKsnRec();
                        kslt.Name = tpName;
                        kslt.Memo = string.Empty;
                        kslt.Kyori = joho.Kyori;
                        kslt.Hyoko = joho.Hyoko;
                        kslt.KHyoko = joho.KHyoko;
                        kslt.Kbn = ODN_KICI_KBN;
                        kslt.Syu = ODN_ZOK0;
                        // The first use of this reference point gets ODN_ZOK0 and later uses get
                        // KSN_ZOK0, so only the first copy survives in _Idx after _IdxSort.
                        kslt.Zok = (_Kit[i] == 0) ? ODN_ZOK0 : KSN_ZOK0;
                        kslt.LR = ODN_R;
                        if (_KsnAdd(kslt) != 0)
                        {
                            return 1;
                        }

                        // Marked only after the record is stored, so a failed store leaves the
                        // point counted as unused.
                        _Kit[i] = 1;
                        return 0;
                    }
                }
            }

            // Outside local mode a station that is not a reference point must be a point already
            // computed by an earlier TP; if none matches, the TP fails here and the pass loop
            // retries it on a later pass.
            if (!_LocalFlg)
            {
                // 検測図根の記録から検索
                for (int i = 0; i < _KsnCnt; i++)
                {
                    if (tpName.Equals(_Ksn[i].Name))
                    {
                        kyori = _Ksn[i].Kyori;
                        hyoko = _Ksn[i].Hyoko;
                        khyoko = _Ksn[i].KHyoko;
                        OdnKsnRec kslt = new OdnKsnRec();
                        kslt.Name = _Ksn[i].Name;
                        kslt.Memo = string.Empty;
                        kslt.Kyori = _Ksn[i].Kyori;
                        kslt.Hyoko = _Ksn[i].Hyoko;
                        kslt.KHyoko = _Ksn[i].KHyoko;
                        // The copy is flagged KSN_ZOK0, so it heads this TP's points in _IdxSort
                        // but is itself dropped from _Idx afterwards.
                        kslt.Zok = KSN_ZOK0;
                        kslt.Kbn = _Ksn[i].Kbn;
                        kslt.Syu = _Ksn[i].Syu;
                        kslt.LR = ODN_R;

                        return (_KsnAdd(kslt) == 0) ? 0 : 1;
                    }
                }
            }
            else
            {
                // 中抜きの場合、指定への移動（すべて０）
                kyori = 0;
                hyoko = 0;
                khyoko = 0;
                OdnKsnRec kslt = new OdnKsnRec();
                kslt.Name = tpName;
                kslt.Memo = string.Empty;
                kslt.Kyori = 0;
                kslt.Hyoko = 0;
                kslt.KHyoko = 0;
                kslt.Zok = ODN_ZOK0;
                kslt.Kbn = ODN_KICI_KBN;
                kslt.Syu = ODN_ZOK0;
                kslt.LR = ODN_R;

                return (_KsnAdd(kslt) == 0) ? 0 : 1;
            }

            // 見つからない場合はエラー
            return 1;
        }

        /// <summary>
        /// Expands the memo of the last record in _Ksn into extra outline points appended after it.
        /// Only a record with Zok 1 to 4 is expanded; others return 0 at once. Needs at least two
        /// records, since the one before the last serves as the previous point. kX and kZ come in
        /// as the last point's distance and KHyoko and go out as those of the last point added, so
        /// the caller's following PL steps chain from there. Returns 1 only when _Ksn fills up.
        /// </summary>
        public static int _KsnMemo(int syubetu, ref double kX, ref double kZ)
        {
            OdnKsnRec rec = _Ksn[_KsnCnt - 1];

            int zok = rec.Zok;
            switch (zok)
            {
                case ODN_ZOK1:
                case ODN_ZOK2:
                    // Generated points take the continuing Zok of the same kind, so _IdxSort
                    // places them beside the record they belong to.
                    rec.Zok = ODN_ZOK2;
                    break;
                case ODN_ZOK3:
                case ODN_ZOK4:
                    rec.Zok = ODN_ZOK4;
                    break;
                default:
                    return 0;
            }

            // Generated points carry no name or memo; the memo text to parse is read from the
            // stored last record.
            rec.Name = string.Empty;
            rec.Memo = string.Empty;
            string memo = _Ksn[_KsnCnt - 1].Memo;
            // kyori and khyoko hold the previous point, which only code 53 uses.
            double kyori = _Ksn[_KsnCnt - 2].Kyori;
            double khyoko = _Ksn[_KsnCnt - 2].KHyoko;

            rec.Kbn = ODN_MEMO_KBN;
            rec.Syu = syubetu;

            // curLeft is true when the base record's LR is ODN_R; it decides the sign of widths
            // and the corner order for code 17.
            bool curLeft = (rec.LR == ODN_R);
            string wrk = string.Empty;

            while (memo.Length > 0)
            {
                // Each pass parses one piece of memo, through OdanMemoSrv.Cut and Change, into buf
                // and a code; the loop runs while memo still has text, so Cut must shorten it.
                OdanMemoSrv.Cut(ref memo, ref wrk);
                OdanMemoSrv.MemoInp buf = new OdanMemoSrv.MemoInp();
                int getMemo = OdanMemoSrv.Change(ref wrk, buf);

                double x2;
                double h2;
                switch(getMemo)
                {
                    // 横辺のあるメモ
                    case 16:
                        // Width is mirrored when curLeft is false. The three points go down by H,
                        // across by W, then back up by H: from Kyori 5, KHyoko 10 with W 2 and H 1
                        // and curLeft true they are (5,9), (7,9), (7,10).
                        if(!curLeft)
                        {
                            buf.W = -buf.W; 
                        }
                        // Side follows the sign of the width after mirroring.
                        rec.LR = (buf.W < 0) ? ODN_L : ODN_R;
                        // 下矩形点を記録
                        rec.KHyoko -= buf.H;
                        rec.Hyoko = rec.KHyoko;
                        if (_KsnAdd(rec) != 0)
                        {
                            return 1;
                        }

                        // 右下の矩形点を記録
                        rec.Kyori += buf.W;
                        if (_KsnAdd(rec) != 0)
                        {
                            return 1;
                        }

                        // 右上矩形点を記録
                        rec.KHyoko += buf.H;
                        rec.Hyoko = rec.KHyoko;
                        if (_KsnAdd(rec) != 0)
                        {
                            return 1;
                        }
                        break;

                    // 前後辺のあるメモ
                    case 17:
                        // Code 17 adds two corners, one width step and one height step, in an
                        // order chosen by buf.Sayu; width is added when curLeft is true and
                        // subtracted otherwise, and height only goes down on the first step or up
                        // on the second.
                        if(curLeft)
                        {
                            // 矩形点１を記録（左下）
                            if(buf.Sayu == SayuType.R)
                            {
                                rec.Kyori += buf.W;
                            }
                            else
                            {
                                rec.KHyoko -= buf.H;
                            }
                            rec.Hyoko = rec.KHyoko;
                            // This branch runs only when curLeft is true, so LR is always ODN_R
                            // here.
                            rec.LR = (curLeft) ? ODN_R : ODN_L;

                            if (_KsnAdd(rec) != 0)
                            {
                                return 1;
                            }

                            // 矩形点２を記録（左上）
                            if (buf.Sayu == SayuType.R)
                            {
                                rec.KHyoko += buf.H;
                            }
                            else
                            {
                                rec.Kyori += buf.W;
                            }
                            rec.Hyoko = rec.KHyoko;

                            if (_KsnAdd(rec) != 0)
                            {
                                return 1;
                            }
                        }
                        else
                        {
                            // 矩形点１を記録（右下）
                            if (buf.Sayu == SayuType.R)
                            {
                                rec.KHyoko -= buf.H;
                            }
                            else
                            {
                                rec.Kyori -= buf.W;
                            }
                            rec.Hyoko = rec.KHyoko;
                            // This branch runs only when curLeft is false, so LR is always ODN_L
                            // here.
                            rec.LR = (curLeft) ? ODN_R : ODN_L;

                            if (_KsnAdd(rec) != 0)
                            {
                                return 1;
                            }

                            // 矩形点２を記録（右上）
                            if (buf.Sayu == SayuType.R)
                            {
                                rec.Kyori -= buf.W;
                            }
                            else
                            {
                                rec.KHyoko += buf.H;
                            }
                            rec.Hyoko = rec.KHyoko;

                            if (_KsnAdd(rec) != 0)
                            {
                                return 1;
                            }

                        }
                        break;

                    // X相対指定メモ
                    case 51:
                    case 52:
                        // Codes 51 and 52 move only along X by the signed width and keep the
                        // height: from Kyori 5 with W 1.5 and curLeft false the point lands at
                        // 3.5.
                        if (!curLeft)
                        {
                            buf.W = -buf.W;
                        }
                        rec.LR = (buf.W < 0) ? ODN_L : ODN_R;
                        rec.Kyori += buf.W;
                        rec.Hyoko = rec.KHyoko;
                        if (_KsnAdd(rec) != 0)
                        {
                            return 1;
                        }
                        break;

                    // 絶対Ｘ指定メモ
                    case 53:
                        // OdanMemoSrv.LK works from the previous point, the current point and
                        // buf.W; on a non-zero result nothing is added for this piece.
                        if(OdanMemoSrv.LK(kyori, khyoko, kX, kZ, buf.W, out x2, out h2) != 0)
                        {
                            break;
                        }

                        rec.Kyori = x2;
                        rec.KHyoko = h2;
                        // Side here comes from comparing the new distance with the current
                        // point's, not from a width sign.
                        rec.LR = (rec.Kyori >= kX) ? ODN_R : ODN_L;
                        rec.Hyoko = rec.KHyoko;
                        if (_KsnAdd(rec) != 0)
                        {
                            return 1;
                        }
                        break;
                }

                // For every code, recognised or not, the previous and current points are reset
                // from the last two records and rec restarts from the last one, so the next piece
                // builds on the most recent corner.
                kyori = _Ksn[_KsnCnt - 2].Kyori;
                khyoko = _Ksn[_KsnCnt - 2].KHyoko;
                kX = rec.Kyori = _Ksn[_KsnCnt - 1].Kyori;
                kZ = rec.KHyoko = _Ksn[_KsnCnt - 1].KHyoko;
                rec.LR = _Ksn[_KsnCnt - 1].LR;

            }

            return 0;
        }

        /// <summary>
        /// Maps the switches to Zok: ksn gives 1 or 2, otherwise hojo gives 3 or 4, otherwise 5 or
        /// 6, taking the even value when ren is true; ksn false, hojo true, ren true gives
        /// ODN_ZOK4.
        /// </summary>
        public static int _GetZoku(bool ksn, bool hojo, bool ren)
        {
            int zok;
            if (ksn)
            {
                zok = ren == false ? ODN_ZOK1 : ODN_ZOK2;
            }
            else
            {
                if (hojo)
                {
                    zok = ren == false ? ODN_ZOK3 : ODN_ZOK4;
                }
                else
                {
                    zok = ren == false ? ODN_ZOK5 : ODN_ZOK6;
                }
            }
            return zok;
        }

        /// <summary>
        /// Returns 0 for a ksn point, otherwise 1 when hojo and 2 when not; the same switches as
        /// _GetZoku without ren.
        /// </summary>
        public static int _GetSyubetu(bool ksn, bool hojo)
        {
            int syubetu;
            if(ksn)
            {
                syubetu = 0;
            }
            else
            {
                syubetu = hojo ? 1 : 2;
            }
            return syubetu;
        }

        /// <summary>
        /// Splits slope distance sd at vertical angle va into a horizontal part w and a vertical
        /// part h. The angle is converted with AngUtil.DmsToRad, angle and distance are rounded
        /// before the trig step, and both results are rounded after. When _v0dir is set w uses sine
        /// and h cosine; otherwise they swap. If va converts to π/6 and sd is 10, _v0dir gives w 5
        /// and h about 8.66.
        /// </summary>
        public static void _Kyocal1(double va, double sd, out double w, out double h)
        {
            //-- 角度・距離の補正
            va = AngUtil.DmsToRad(va);
            // 2016.6.28 丸めの位置が変（原寸図再現の為、残しておく事に）
            va = RoundUtility.Angle(va);
            sd = RoundUtility.Distance(sd);

            if (_v0dir)
            {
                w = sd * Math.Sin(va);
                h = sd * Math.Cos(va);
            }
            else
            {
                w = sd * Math.Cos(va);
                h = sd * Math.Sin(va);
            }

            w = RoundUtility.Distance(w);
            h = RoundUtility.Height(h);
        }

        /// <summary>
        /// Computes one TP with setup type TST. Observation 0 is the setup; its station is found
        /// with _KitiSrch, which also appends it to _Ksn. Each later observation becomes one _Ksn
        /// point and one _Syubo row: TS entries are placed from the station, PL entries step from
        /// the previous point. Returns 1 when an observation can't be read, the station is unknown
        /// or _Ksn fills; memo points are added only when memoFlg is set.
        /// </summary>
        public static int _KsnCal1(int tpIdx, bool memoFlg)
        {
            // KansokuRead takes only a local index, so the TP is chosen first.
            _model.TpDataSet(tpIdx);
            OInput_Work work;
            if (_model.KansokuRead(0, out work) != 0)
            {
                return 1;
            }

            DbOdanSettiJoho setti = work.Setti;
            double kyori;
            double hyoko;
            double kikai;
            if (_KitiSrch(setti.Snm, out kyori, out hyoko, out kikai) != 0)
            {
                return 1;
            }

            // TSTの場合
            double kikaiHyoko = kikai + setti.Fs;

            // 事前にワークに設定しておく
            double kyoriW = kyori;
            // kyoriW and hyokoW track the last point placed; PL steps add to them, so a PL entry
            // before any TS entry starts from the station's distance and KHyoko.
            double hyokoW = kikai;

            // 測設線：リスト登録
            OdnSyuboRec syu = new OdnSyuboRec();
            // The station row: side BK, zero offsets and angles, Kikai as station KHyoko plus Fs,
            // Kh as the station's KHyoko less its Hyoko.
            syu.Name = setti.Snm;
            syu.Shoho = SettiType.TST;
            syu.LR = SayuType.BK;
            syu.SKyori = 0;
            syu.Fs = setti.Fs;
            syu.Kikai = kikai + setti.Fs;
            syu.Vd = setti.Fs;
            syu.Kyori = kyori;
            syu.Hyoko = hyoko;
            syu.Kh = kikai - hyoko;
            syu.Hoho = KansokuType.TS;
            syu.Ha = 0;
            syu.Va = 0;
            syu.Sd = 0;
            syu.Memo = string.Empty;
            _SyuboAdd(syu);

            // Observation 0 is the setup, so sightings start at 1.
            for (int i = 1; i < _model.GetSijunCnt(); i++)
            {
                if (_model.KansokuRead(i, out work) != 0)
                {
                    return 1;
                }
                DbOdanSijunJoho sijun = work.Sijun;

                // 単位を丸める
                sijun.Fs = RoundUtility.Height(sijun.Fs);
                sijun.Kh = RoundUtility.Height(sijun.Kh);

                double dx, dy;
                KansokuType hoho = (KansokuType)sijun.Hoho;
                switch (hoho)
                {
                    case KansokuType.TS:
                        _Kyocal1(sijun.Va, sijun.Sd, out dx, out dy);
                        dx = (sijun.Sayu == ODN_R) ? dx : -dx; // 左打ちで符号を変更
                        // 検測図根：リスト登録
                        OdnKsnRec ksn = new OdnKsnRec();
                        // TS points are placed from the station, not from the previous point: a
                        // station at -4 with dx 2.5 on the left gives -6.5.
                        kyoriW = kyori + dx;
                        ksn.Kyori = kyoriW;
                        hyokoW = kikaiHyoko + dy - sijun.Fs; // +bhの無い三次元値なので、器械高を加えて、器高を引く
                        ksn.KHyoko = hyokoW;
                        // Hyoko is KHyoko less the target's Kh.
                        ksn.Hyoko = ksn.KHyoko - sijun.Kh;
                        ksn.Name = sijun.Snm;
                        ksn.Memo = sijun.Memo;
                        ksn.Zok = _GetZoku(sijun.Kessen, sijun.Hojo, sijun.Renzoku);
                        ksn.Kbn = ODN_KNSK_KBN;
                        ksn.Syu = _GetSyubetu(sijun.Kessen, sijun.Hojo);
                        ksn.LR = sijun.Sayu;
                        if (_KsnAdd(ksn) != 0)
                        {
                            return 1;
                        }

                        // メモ代入
                        if (sijun.Kessen || sijun.Hojo)
                        {
                            // Memos expand only for ksn or hojo points and only when memoFlg is
                            // set; OsrvKsnCal and OsrvSyuboCal pass false.
                            if (memoFlg)
                            {
                                if (_KsnMemo(ksn.Syu, ref kyoriW, ref hyokoW) != 0)
                                {
                                    return 1;
                                }
                            }
                        }

                        // 測設線：リスト登録
                        OdnSyuboRec syuWK = syu;
                        // Shoho is not assigned here, so it keeps the value syu carries; SKyori
                        // holds the unsigned offset.
                        syuWK.Name = sijun.Snm;
                        syuWK.LR = (SayuType)sijun.Sayu;
                        syuWK.SKyori = Math.Abs(dx);
                        syuWK.Fs = sijun.Fs;
                        syuWK.Kikai = 0;
                        syuWK.Vd = dy;
                        syuWK.Kyori = ksn.Kyori;
                        syuWK.Hyoko = ksn.Hyoko;
                        syuWK.Kh = sijun.Kh;
                        syuWK.Hoho = (KansokuType)sijun.Hoho;
                        syuWK.Ha = sijun.Ha;
                        syuWK.Va = sijun.Va;
                        syuWK.Sd = sijun.Sd;
                        syuWK.Memo = sijun.Memo;
                        _SyuboAdd(syuWK);
                        break;
                    case KansokuType.PL:
                        // PL entries use Sd as a horizontal step and Fs as a height step from the
                        // last point: from kyoriW 3.0 and hyokoW 10.0, Sd 1.5 on the left and Fs
                        // -0.2 give 1.5 and 9.8.
                        dx = sijun.Sd;
                        dy = sijun.Fs;
                        dx = (sijun.Sayu == ODN_R) ? dx : -dx; // 左打ちで符号を変更
                        // 検測図根：リスト登録
                        OdnKsnRec ksnW = new OdnKsnRec();
                        kyoriW += dx;
                        ksnW.Kyori = kyoriW;
                        hyokoW += dy;
                        ksnW.KHyoko = hyokoW;
                        // PL points have Hyoko equal to KHyoko, with no target height removed.
                        ksnW.Hyoko = ksnW.KHyoko;
                        ksnW.Name = sijun.Snm;
                        ksnW.Memo = sijun.Memo;
                        ksnW.Zok = _GetZoku(sijun.Kessen, sijun.Hojo, sijun.Renzoku);
                        ksnW.Kbn = ODN_KNSK_KBN;
                        ksnW.Syu = _GetSyubetu(sijun.Kessen, sijun.Hojo);
                        ksnW.LR = sijun.Sayu;
                        if (_KsnAdd(ksnW) != 0)
                        {
                            return 1;
                        }

                        // メモ代入
                        if (sijun.Kessen || sijun.Hojo)
                        {
                            if (memoFlg)
                            {
                                if (_KsnMemo(ksnW.Syu, ref kyoriW, ref hyokoW) != 0)
                                {
                                    return 1;
                                }
                            }
                        }

                        // 測設線：リスト登録
                        OdnSyuboRec syuW = syu;
                        syuW.Name = sijun.Snm;
                        syuW.LR = (SayuType)sijun.Sayu;
                        syuW.SKyori = Math.Abs(dx);
                        // PL rows carry no Fs, Kh or angles.
                        syuW.Fs = 0;
                        syuW.Kikai = 0;
                        syuW.Vd = dy;
                        syuW.Kyori = ksnW.Kyori;
                        syuW.Hyoko = ksnW.Hyoko;
                        syuW.Kh = 0;
                        syuW.Hoho = (KansokuType)sijun.Hoho;
                        syuW.Ha = 0;
                        syuW.Va = 0;
                        syuW.Sd = 0;
                        syuW.Memo = sijun.Memo;
                        _SyuboAdd(syuW);
                        break;
                    default:
                        break;
                }
            }
            return 0;
        }

        /// <summary>
        /// Gives the horizontal distance and height difference between two TS sightings from one
        /// station: the setup sighting (a0, v0, d0) and a target (a1, v1, d1). Each is split as in
        /// _Kyocal1; w is the distance between the ends of the two horizontal vectors at angles a0
        /// and a1, and h is h1 - h0. With x0 3, x1 4 and angles a right angle apart, w is 5.
        /// </summary>
        public static void _Kyocal2(double a0, double v0, double d0, double a1, double v1, double d1, out double w, out double h)
        {
            //-- 角度・距離の補正
            a0 = AngUtil.DmsToRad(a0);
            v0 = AngUtil.DmsToRad(v0);
            a1 = AngUtil.DmsToRad(a1);
            v1 = AngUtil.DmsToRad(v1);
            // 2016.6.28 丸めの位置が変（原寸図再現の為、残しておく事に）
            d0 = RoundUtility.Distance(d0);
            d1 = RoundUtility.Distance(d1);
            a0 = RoundUtility.Angle(a0);
            v0 = RoundUtility.Angle(v0);
            a1 = RoundUtility.Angle(a1);
            v1 = RoundUtility.Angle(v1);

            double x0, h0, x1, h1;
            if (_v0dir)
            {
                x0 = d0 * Math.Sin(v0);
                h0 = d0 * Math.Cos(v0);
                x1 = d1 * Math.Sin(v1);
                h1 = d1 * Math.Cos(v1);
            }
            else
            {
                x0 = d0 * Math.Cos(v0);
                h0 = d0 * Math.Sin(v0);
                x1 = d1 * Math.Cos(v1);
                h1 = d1 * Math.Sin(v1);
            }
            x0 = RoundUtility.Distance(x0);
            h0 = RoundUtility.Height(h0);
            x1 = RoundUtility.Distance(x1);
            h1 = RoundUtility.Height(h1);


            // Distance between the two vector ends, from their cosine and sine components.
            w = Math.Sqrt(Math.Pow(Math.Cos(a0) * x0 - Math.Cos(a1) * x1, 2) + Math.Pow(Math.Sin(a0) * x0 - Math.Sin(a1) * x1, 2));
            h = h1 - h0;

            w = RoundUtility.Distance(w);
            h = RoundUtility.Height(h);
        }

        /// <summary>
        /// Like _KsnCal1 but for setup type TSK, where the setup observation also holds a sighting
        /// (Ha, Va, Sd). TS points use _Kyocal2 against that sighting and are placed from the
        /// station's distance; PL points still step from the last point.
        /// </summary>
        public static int _KsnCal2(int tpIdx, bool memoFlg)
        {
            _model.TpDataSet(tpIdx);

            OInput_Work work;
            if (_model.KansokuRead(0, out work) != 0)
            {
                return 1;
            }

            DbOdanSettiJoho setti = work.Setti;
            double kyori;
            double hyoko;
            double kikai;
            if (_KitiSrch(setti.Snm, out kyori, out hyoko, out kikai) != 0)
            {
                return 1;
            }
            double kikaiHyoko = kikai + setti.Fs;

            // 事前にワークに設定しておく
            double kyoriW = kyori;
            double hyokoW = kikai;

            // 零セット用のdx,dyを格納
            double dxFull, dyFull;
            // The setup sighting's own vertical split; its height part lowers the station row's
            // Kikai and is stored as its Vd.
            _Kyocal1(setti.Va, setti.Sd, out dxFull, out dyFull);

            // 測設線：リスト登録
            OdnSyuboRec syu = new OdnSyuboRec();
            syu.Name = setti.Snm;
            syu.Shoho = SettiType.TSK;
            syu.LR = SayuType.BK;
            syu.SKyori = 0;
            syu.Fs = setti.Fs;
            // With kikai 12, Fs 1.5 and dyFull 0.3, Kikai is 13.2.
            syu.Kikai = kikai + setti.Fs - dyFull;
            syu.Vd = dyFull;    // 零セット座標を距離から求める
            syu.Kyori = kyori;
            syu.Hyoko = hyoko;
            syu.Kh = kikai - hyoko;
            syu.Hoho = KansokuType.TS;
            syu.Ha = setti.Ha;
            syu.Va = setti.Va;
            syu.Sd = setti.Sd;
            syu.Memo = string.Empty;
            _SyuboAdd(syu);

            // Sightings start at 1; each read goes into a fresh work1.
            for (int i = 1; i < _model.GetSijunCnt(); i++)
            {
                OInput_Work work1;
                if (_model.KansokuRead(i, out work1) != 0)
                {
                    return 1;
                }
                DbOdanSijunJoho sijun = work1.Sijun;

                // 単位を丸める
                sijun.Fs = RoundUtility.Height(sijun.Fs);
                sijun.Kh = RoundUtility.Height(sijun.Kh);

                double dx, dy;
                KansokuType hoho = (KansokuType)sijun.Hoho;
                switch (hoho)
                {
                    case KansokuType.TS:
                        _Kyocal2(setti.Ha, setti.Va, setti.Sd,
                            sijun.Ha, sijun.Va, sijun.Sd, out dx, out dy);
                        dx = (sijun.Sayu == ODN_R) ? dx : -dx; // 左打ちで符号を変更
                        // 検測図根：リスト登録
                        OdnKsnRec ksn = new OdnKsnRec();
                        kyoriW = kyori + dx;
                        ksn.Kyori = kyoriW;
                        hyokoW = kikaiHyoko + dy - sijun.Fs; // +bhの無い三次元値なので、器械高を加えて、器高を引く
                        ksn.KHyoko = hyokoW;
                        ksn.Hyoko = ksn.KHyoko - sijun.Kh;
                        ksn.Name = sijun.Snm;
                        ksn.Memo = sijun.Memo;
                        ksn.Zok = _GetZoku(sijun.Kessen, sijun.Hojo, sijun.Renzoku);
                        ksn.Kbn = ODN_KNSK_KBN;
                        ksn.Syu = _GetSyubetu(sijun.Kessen, sijun.Hojo);
                        ksn.LR = sijun.Sayu;
                        if (_KsnAdd(ksn) != 0)
                        {
                            return 1;
                        }

                        // メモ代入
                        if (sijun.Kessen || sijun.Hojo)
                        {
                            if (memoFlg)
                            {
                                if (_KsnMemo(ksn.Syu, ref kyoriW, ref hyokoW) != 0)
                                {
                                    return 1;
                                }
                            }
                        }

                        // 測設線：リスト登録
                        OdnSyuboRec syuWK = syu;
                        // The row's Vd is the sighting's own vertical part from _Kyocal1, not the
                        // dy relative to the setup sighting used for the point.
                        double dxWk, dyWk;
                        _Kyocal1(sijun.Va, sijun.Sd, out dxWk, out dyWk);
                        syuWK.Name = sijun.Snm;
                        syuWK.LR = (SayuType)sijun.Sayu;
                        syuWK.SKyori = Math.Abs(dx);
                        syuWK.Fs = sijun.Fs;
                        syuWK.Kikai = 0;
                        syuWK.Vd = dyWk;
                        syuWK.Kyori = ksn.Kyori;
                        syuWK.Hyoko = ksn.Hyoko;
                        syuWK.Kh = sijun.Kh;
                        syuWK.Hoho = (KansokuType)sijun.Hoho;
                        syuWK.Ha = sijun.Ha;
                        syuWK.Va = sijun.Va;
                        syuWK.Sd = sijun.Sd;
                        syuWK.Memo = sijun.Memo;
                        _SyuboAdd(syuWK);
                        break;
                    case KansokuType.PL:
                        // Same PL stepping as in _KsnCal1.
                        dx = sijun.Sd;
                        dy = sijun.Fs;
                        dx = (sijun.Sayu == ODN_R) ? dx : -dx; // 左打ちで符号を変更

                        // 検測図根：リスト登録
                        OdnKsnRec ksnW = new OdnKsnRec();
                        kyoriW += dx;
                        ksnW.Kyori = kyoriW;
                        hyokoW += dy;
                        ksnW.KHyoko = hyokoW;
                        ksnW.Hyoko = ksnW.KHyoko;
                        ksnW.Name = sijun.Snm;
                        ksnW.Memo = sijun.Memo;
                        ksnW.Zok = _GetZoku(sijun.Kessen, sijun.Hojo, sijun.Renzoku);
                        ksnW.Kbn = ODN_KNSK_KBN;
                        ksnW.Syu = _GetSyubetu(sijun.Kessen, sijun.Hojo);
                        ksnW.LR = sijun.Sayu;
                        if (_KsnAdd(ksnW) != 0)
                        {
                            return 1;
                        }

                        // メモ代入
                        if (sijun.Kessen || sijun.Hojo)
                        {
                            if (memoFlg)
                            {
                                if (_KsnMemo(ksnW.Syu, ref kyoriW, ref hyokoW) != 0)
                                {
                                    return 1;
                                }
                            }
                        }

                        // 測設線：リスト登録
                        OdnSyuboRec syuW = syu;
                        syuW.Name = sijun.Snm;
                        syuW.LR = (SayuType)sijun.Sayu;
                        syuW.SKyori = Math.Abs(dx);
                        syuW.Fs = 0;
                        syuW.Kikai = 0;
                        syuW.Vd = dy;
                        syuW.Kyori = ksnW.Kyori;
                        syuW.Hyoko = ksnW.Hyoko;
                        syuW.Kh = 0;
                        syuW.Hoho = (KansokuType)sijun.Hoho;
                        syuW.Ha = 0;
                        syuW.Va = 0;
                        syuW.Sd = 0;
                        syuW.Memo = sijun.Memo;
                        _SyuboAdd(syuW);
                        break;
                    default:
                        break;
                }
            }
            return 0;
        }

        /// <summary>
        /// Computes one TP with setup type LV. Only LV and PL observations are used; an LV entry is
        /// placed at the signed Sd from the station, at the instrument level less Fs, with no angle
        /// terms. Rows here are built as new records, so their Shoho is whatever a new OdnSyuboRec
        /// holds.
        /// </summary>
        public static int _KsnCal3(int tpIdx, bool memoFlg)
        {
            _model.TpDataSet(tpIdx);

            OInput_Work work;
            if (_model.KansokuRead(0, out work) != 0)
            {
                return 1;
            }

            DbOdanSettiJoho setti = work.Setti;
            double kyori;
            double hyoko;
            double kikai;
            if (_KitiSrch(setti.Snm, out kyori, out hyoko, out kikai) != 0)
            {
                return 1;
            }
            double kikaiHyoko = kikai + setti.Fs;

            // 事前にワークに設定しておく
            double kyoriW = kyori;
            double hyokoW = kikai;

            // 測設線：リスト登録
            OdnSyuboRec syu = new OdnSyuboRec();
            syu.Name = setti.Snm;
            syu.Shoho = SettiType.LV;
            syu.LR = SayuType.BK;
            syu.SKyori = 0;
            syu.Fs = setti.Fs;
            // Kikai is the station's KHyoko plus Fs, the level every LV point is read from.
            syu.Kikai = kikai + setti.Fs;
            syu.Vd = 0;
            syu.Kyori = kyori;
            syu.Hyoko = hyoko;
            syu.Kh = kikai - hyoko;
            syu.Hoho = KansokuType.LV;
            syu.Ha = 0;
            syu.Va = 0;
            syu.Sd = 0;
            syu.Memo = string.Empty;
            _SyuboAdd(syu);

            for (int i = 1; i < _model.GetSijunCnt(); i++)
            {
                OInput_Work work1;
                if (_model.KansokuRead(i, out work1) != 0)
                {
                    return 1;
                }
                DbOdanSijunJoho sijun = work1.Sijun;

                // 単位を丸める
                sijun.Sd = RoundUtility.Distance(sijun.Sd);
                sijun.Fs = RoundUtility.Height(sijun.Fs);
                sijun.Kh = RoundUtility.Height(sijun.Kh);

                double dx, dy;
                KansokuType hoho = (KansokuType)sijun.Hoho;
                switch (hoho)
                {
                    case KansokuType.LV:
                        dx = sijun.Sd;
                        dx = (sijun.Sayu == ODN_R) ? dx : -dx; // 左打ちで符号を変更
                        // 検測図根：リスト登録
                        OdnKsnRec ksn = new OdnKsnRec();
                        kyoriW = kyori + dx;
                        ksn.Kyori = kyoriW;
                        hyokoW = kikaiHyoko - sijun.Fs; // +br=0 の三次元値なので、器械高を加えて、器高を引く
                        ksn.KHyoko = hyokoW;
                        // With kikai 10, setup Fs 1.4, target Fs 0.9 and Kh 0.2, KHyoko is 10.5
                        // and Hyoko 10.3.
                        ksn.Hyoko = ksn.KHyoko - sijun.Kh;
                        ksn.Name = sijun.Snm;
                        ksn.Memo = sijun.Memo;
                        ksn.Zok = _GetZoku(sijun.Kessen, sijun.Hojo, sijun.Renzoku);
                        ksn.Kbn = ODN_KNSK_KBN;
                        ksn.Syu = _GetSyubetu(sijun.Kessen, sijun.Hojo);
                        ksn.LR = sijun.Sayu;
                        if (_KsnAdd(ksn) != 0)
                        {
                            return 1;
                        }

                        // メモ代入
                        if (sijun.Kessen || sijun.Hojo)
                        {
                            if (memoFlg)
                            {
                                if (_KsnMemo(ksn.Syu, ref kyoriW, ref hyokoW) != 0)
                                {
                                    return 1;
                                }
                            }
                        }

                        // 測設線：リスト登録
                        OdnSyuboRec syuWK = new OdnSyuboRec();
                        syuWK.Name = sijun.Snm;
                        syuWK.LR = (SayuType)sijun.Sayu;
                        syuWK.SKyori = Math.Abs(dx);
                        syuWK.Fs = sijun.Fs;
                        syuWK.Kikai = 0;
                        syuWK.Vd = 0;
                        syuWK.Kyori = ksn.Kyori;
                        syuWK.Hyoko = ksn.Hyoko;
                        syuWK.Kh = sijun.Kh;
                        syuWK.Hoho = (KansokuType)sijun.Hoho;
                        syuWK.Ha = 0;
                        syuWK.Va = 0;
                        syuWK.Sd = 0;
                        syuWK.Memo = sijun.Memo;
                        _SyuboAdd(syuWK);
                        break;
                    case KansokuType.PL:
                        dx = sijun.Sd;
                        dy = sijun.Fs;
                        dx = (sijun.Sayu == ODN_R) ? dx : -dx; // 左打ちで符号を変更
                        // 検測図根：リスト登録
                        OdnKsnRec ksnW = new OdnKsnRec();
                        kyoriW += dx;
                        ksnW.Kyori = kyoriW;
                        hyokoW += dy;
                        ksnW.KHyoko = hyokoW;
                        ksnW.Hyoko = ksnW.KHyoko;
                        ksnW.Name = sijun.Snm;
                        ksnW.Memo = sijun.Memo;
                        ksnW.Zok = _GetZoku(sijun.Kessen, sijun.Hojo, sijun.Renzoku);
                        ksnW.Kbn = ODN_KNSK_KBN;
                        ksnW.Syu = _GetSyubetu(sijun.Kessen, sijun.Hojo);
                        ksnW.LR = sijun.Sayu;
                        if (_KsnAdd(ksnW) != 0)
                        {
                            return 1;
                        }

                        // メモ代入
                        if (sijun.Kessen || sijun.Hojo)
                        {
                            if (memoFlg)
                            {
                                if (_KsnMemo(ksnW.Syu, ref kyoriW, ref hyokoW) != 0)
                                {
                                    return 1;
                                }
                            }
                        }

                        // 測設線：リスト登録
                        OdnSyuboRec syuW = new OdnSyuboRec();
                        syuW.Name = sijun.Snm;
                        syuW.LR = (SayuType)sijun.Sayu;
                        syuW.SKyori = Math.Abs(dx);
                        syuW.Fs = 0;
                        syuW.Kikai = 0;
                        syuW.Vd = dy;
                        syuW.Kyori = ksnW.Kyori;
                        syuW.Hyoko = ksnW.Hyoko;
                        syuW.Kh = 0;
                        syuW.Hoho = (KansokuType)sijun.Hoho;
                        syuW.Ha = 0;
                        syuW.Va = 0;
                        syuW.Sd = 0;
                        syuW.Memo = sijun.Memo;
                        _SyuboAdd(syuW);
                        break;
                    default:
                        break;
                }
            }
            return 0;
        }

        /// <summary>
        /// Empties _Idx and sizes it to KESSEN_MAX; _IdxSort needs this first.
        /// </summary>
        public static void _IdxInit()
        {
            _IdxCnt = 0;

            _Idx = Enumerable.Repeat(0, OdanSurveyModel.KESSEN_MAX).ToList();
        }

        /// <summary>
        /// Appends idx at _IdxCnt; the caller must keep _IdxCnt below KESSEN_MAX.
        /// </summary>
        public static void _IdxAdd(int idx)
        {
            _Idx[_IdxCnt] = idx;
            _IdxCnt++;
        }

        /// <summary>
        /// Shifts entries from insIdx up by one and puts idx at insIdx; insIdx may equal _IdxCnt to
        /// append. Inserting 9 at 1 into [4, 7] gives [4, 9, 7].
        /// </summary>
        public static void _IdxIns(int insIdx, int idx)
        {
            for (int i = _IdxCnt; i > insIdx; i--)
            {
                _Idx[i] = _Idx[i - 1];
            }

            _Idx[insIdx] = idx;
            _IdxCnt++;
        }

        /// <summary>
        /// Removes the entry at position idx, a position in _Idx rather than a _Ksn index, by
        /// shifting later entries down.
        /// </summary>
        public static void _IdxDel(int idx)
        {
            _IdxCnt--;
            for (int i = idx; i < _IdxCnt; i++)
            {
                _Idx[i] = _Idx[i + 1];
            }
        }

        /// <summary>
        /// Builds the output order in _Idx: run heads are collected and sorted by Kyori, each
        /// head's continuing points are inserted beside it, and re-used points are removed. Expects
        /// _IdxInit first; always returns 0.
        /// </summary>
        public static int _IdxSort()
        {
            //-- 始めに測設線を残して、他のデータはすべて無視する
            int i = 0;
            for (i = 0; i < _KsnCnt; i++)
            {
                int keiJoken = 0;
                // Heads are Zok 0, 1, 3, 5 and KSN_ZOK0; continuing points (2, 4, 6) and any other
                // value are left out for now.
                switch (_Ksn[i].Zok)
                {
                    case ODN_ZOK0:
                    case ODN_ZOK1:
                    case ODN_ZOK3:
                    case ODN_ZOK5:
                        keiJoken = ON;
                        break;
                    case ODN_ZOK2:
                    case ODN_ZOK4:
                    case ODN_ZOK6:
                        keiJoken = OFF;
                        break;
                    case KSN_ZOK0:
                        keiJoken = ON;
                        break;
                }
                if (keiJoken == 1)
                {
                    _IdxAdd(i);
                }
            }

            // 並び替えて昇順に取り出し準備
            //--   選択ソート
            i = 0;
            // Ascending selection sort on Kyori.
            for (; i < _IdxCnt - 1; i++)
            {
                int id = _Idx[i];
                double va = _Ksn[id].Kyori;
                int idx = i;
                for (int j = i; j < _IdxCnt; j++)
                {
                    id = _Idx[j];
                    if (_Ksn[id].Kyori < va)
                    {
                        va = _Ksn[id].Kyori;
                        idx = j;
                    }
                }
                int swap = _Idx[i];
                _Idx[i] = _Idx[idx];
                _Idx[idx] = swap;
            }

            // 残りの測線を挿入
            i = 0;
            // i walks positions in _Idx, which grows as points are inserted, so _IdxCnt is re-read
            // each time.
            while (i < _IdxCnt)
            {
                // 指定した図根より大きい値のものを尽く挿入（縦左右は右優先）
                int id = _Idx[i];
                int nx = 1;
                bool mBotu = true;
                int rl = 0;
                // Continuing points are the records stored right after the head in _Ksn; the scan
                // stops at the first record that is not continuing.
                for (int j = _Idx[i] + 1; j < _KsnCnt; j++)
                {
                    int keiJoken = 0;
                    switch (_Ksn[j].Zok)
                    {
                        case ODN_ZOK0:
                        case ODN_ZOK1:
                        case ODN_ZOK3:
                        case ODN_ZOK5:
                            keiJoken = OFF;
                            break;
                        case ODN_ZOK2:
                        case ODN_ZOK4:
                        case ODN_ZOK6:
                            keiJoken = ON;
                            break;
                        case KSN_ZOK0:
                            keiJoken = OFF;
                            break;
                    }
                    if (keiJoken == 1)
                    {
                        // For a reference point head the side comes from the first continuing
                        // point's LR; for other heads from the head's own LR.
                        if ((_Ksn[id].Zok == KSN_ZOK0) || (_Ksn[id].Zok == ODN_ZOK0))
                        {
                            if (mBotu)
                            {
                                rl = _Ksn[j].LR;
                                mBotu = false;
                            }
                            // On the right each point goes after the last one inserted; on the
                            // left each goes at i, before the head, and nx counts the entries to
                            // step over. Head h with c1, c2 gives h, c1, c2 on the right and c2,
                            // c1, h on the left.
                            if (rl == ODN_R)
                            {
                                i++;
                            }
                            else
                            {
                                nx++;
                            }
                        }
                        else
                        {
                            if (_Ksn[id].LR == ODN_R)
                            {
                                i++;
                            }
                            else
                            {
                                nx++;
                            }
                        }
                        _IdxIns(i, j);
                    }
                    else
                    {
                        break;
                    }
                }
                // Skips past the head and everything inserted around it.
                i += nx;
            }

            // 再登録された点（KSN_ZOK0）を後ろから順に削除
            i = _IdxCnt;
            while (i > 0)
            {
                i--;
                int id = _Idx[i];
                if (_Ksn[id].Zok == KSN_ZOK0)
                {
                    _IdxDel(i);
                }
            }
            return 0;
        }

        /// <summary>
        /// Adds a computed point at X = 0 to _Ksn and inserts it into _Idx. Scans _Idx up to the
        /// first positive Kyori, remembering the last negative one before it. Returns 1 when
        /// neither a negative nor a positive point was found, such as when _Idx is empty.
        /// </summary>
        public static int _KsnCL()
        {
            int i;

            int start, stop;
            start = stop = -1;

            int as0, as1;
            as0 = as1 = 0;

            for (i = 0; i < _IdxCnt; i++)
            {
                int id = _Idx[i];
                // An exact 0 met before the first positive point means the X = 0 point already
                // exists, so nothing is added.
                if (_Ksn[id].Kyori == 0)
                {
                    // ゼロ座標を含むならそのままにする
                    return 0;
                }
                if (_Ksn[id].Kyori < 0)
                {
                    start = i;
                    as0 = id;
                }
                if (_Ksn[id].Kyori > 0)
                {
                    stop = i;
                    as1 = id;
                    break;
                }
            }

            //-= 左右の点を結ぶ線とＸ＝０の線の交点を求める
            OdnKsnRec wkKsn = new OdnKsnRec();
            Xyz cross = default(Xyz);
            // With points on both sides the height comes from the line joining them: through (-2,
            // 1) and (2, 3) it is 2 at X = 0. The new point goes in at stop, between the two.
            if (start != -1)
            {
                if (stop != -1)
                {
                    VecXyz chokusenx0 = new VecXyz(new Xyz(_Ksn[as0].Kyori, _Ksn[as0].Hyoko),
                                                                                 new Xyz(_Ksn[as1].Kyori, _Ksn[as1].Hyoko));
                    VecXyz daiseny0 = new VecXyz(new Xyz(0, 10), new Xyz(0, -10));
                    if (new IntersectionCross(chokusenx0, daiseny0).Compute(out cross) && cross.IsValid2D())
                    {
                        wkKsn.Kyori = cross.X;
                        wkKsn.Hyoko = cross.Y;
                        wkKsn.Kyori = RoundUtility.Distance(wkKsn.Kyori);
                        wkKsn.Hyoko = RoundUtility.Height(wkKsn.Hyoko);
                    }
                    i = stop;
                }
                else
                {
                    // Only negative points: height copied from the last negative one and the point
                    // appended at the end.
                    wkKsn.Kyori = 0;
                    wkKsn.Hyoko = _Ksn[as0].Hyoko;
                    i = _IdxCnt;
                }
            }
            else
            {
                if (stop != -1)
                {
                    // Only positive points: height copied from the first positive one and the
                    // point placed before it.
                    wkKsn.Kyori = 0;
                    wkKsn.Hyoko = _Ksn[as1].Hyoko;
                    i = stop;
                }
                else
                {
                    return 1;
                }
            }
            wkKsn.KHyoko = wkKsn.Hyoko;
            wkKsn.Name = string.Empty;
            wkKsn.Memo = string.Empty;
            // Marked as computed with Zok 0, so a Main search returns it.
            wkKsn.Kbn = ODN_COMP_KBN;
            wkKsn.Syu = ODN_ZOK0;
            wkKsn.Zok = ODN_ZOK0;
            wkKsn.LR = ODN_R;
            if(_KsnAdd(wkKsn) != 0)
            {
                return 1;
            }
            // _KsnCnt - 1 is the record just added.
            _IdxIns(i, _KsnCnt - 1);

            return 0;
        }

        /// <summary>
        /// From _FindIdx on, returns the first point whose Zok suits _FindMod: Main takes Zok 0, 1
        /// and 2, Hojo takes 3 and 4; Zok 5, 6 and KSN_ZOK0 are never returned. _FindIdx is left on
        /// the returned entry, so OsrvKsnFindNext adds 1 before searching. Returns 1 once _Idx is
        /// used up, with ksn holding a newly constructed record.
        /// </summary>
        public static int _KsnFind(out DbOdanKessenJoho ksn)
        {
            int get = 0;
            ksn = new DbOdanKessenJoho();

            while (_FindIdx < _IdxCnt)
            {
                int id = _Idx[_FindIdx];
                switch (_Ksn[id].Zok)
                {
                    case ODN_ZOK0:
                    case ODN_ZOK1:
                    case ODN_ZOK2:
                        if (_FindMod == DanmenSearch.Main)
                        {
                            get = 1;
                        }
                        break;
                    case ODN_ZOK3:
                    case ODN_ZOK4:
                        if (_FindMod == DanmenSearch.Hojo)
                        {
                            get = 1;
                        }
                        break;
                    case ODN_ZOK5:
                        break;
                    case ODN_ZOK6:
                        break;
                }
                if (get == 1)
                {
                    ksn.Kyori = _Ksn[id].Kyori;
                    ksn.Hyoko = _Ksn[id].Hyoko;
                    ksn.KHyoko = _Ksn[id].KHyoko;
                    ksn.Kbn = _Ksn[id].Kbn;
                    ksn.Syu = _Ksn[id].Syu;
                    ksn.Knm = _Ksn[id].Name;
                    ksn.Memo = _Ksn[id].Memo;
                    return 0;
                }

                _FindIdx++;
            }
            return 1;
        }


        /// <summary>
        /// Full calculation for part partId; returns the number of ordered points in _Idx, or 0 if
        /// loading fails. No memo points are generated here.
        /// </summary>
        public static int OsrvKsnCal(int partId)
		{
            if(_model.OdanDataLoad(partId) != 0)
            {
                return 0;
            }

            _LocalFlg = false;
            OdanMemoSrv.Init();
            _KsnInit();
            _SumiInit();

            // Tpの測量終了まで計算する
            int i = 0;
            int kekka = 1;
            bool keisan = true;
            int ksumi = 0;
            int maxkei = _model.GetTpCnt();
            // Repeats passes over the TPs until one pass completes nothing new. A TP fails while
            // its station is not yet known, so a later pass can finish it once another TP has
            // produced that point. With three TPs where TP0 needs a point from TP1, the passes
            // complete two, then one, then none, and the loop stops.
            while (keisan)
            {
                //-- 許容TP以下まで
                if (i < _model.GetTpCnt())
                {
                    if (!_Sumi[i])
                    {
                        switch (_model.GetTpHoho(i))
                        {
                            case SettiType.TST:
                                kekka = _KsnCal1(i, false);
                                break;
                            case SettiType.TSK:
                                kekka = _KsnCal2(i, false);
                                break;
                            case SettiType.LV:
                                kekka = _KsnCal3(i, false);
                                break;
                        }

                        if (kekka == 0)
                        {
                            _Sumi[i] = true;
                            ksumi++;
                        }
                    }
                    i++;
                }
                else
                {
                    // maxkei starts at the TP count, so when every TP finishes in the first pass
                    // the loop stops at once.
                    keisan = (maxkei != ksumi);
                    maxkei = ksumi;
                    i = 0;
                }
            }
            // Ordering needs all points in place: _IdxInit, _IdxSort, then _KsnCL for the X = 0
            // point.
            _IdxInit();
            _IdxSort();
            _KsnCL();

            return _IdxCnt;
        }

        /// <summary>
        /// Computes only TP idx, with memo points, in local mode where an unknown station sits at
        /// zero. There is no retry pass and no X = 0 point, and the TP calc's result is not used.
        /// Returns the count in _Idx.
        /// </summary>
        public static int OsrvKsnCalLocal(int partId, int idx)
        {
            if (_model.OdanDataLoad(partId) != 0)
            {
                return 0;
            }

            _LocalFlg = true;

            OdanMemoSrv.Init();
            _KsnInit();

            switch (_model.GetTpHoho(idx))
            {
                case SettiType.TST:
                    _KsnCal1(idx, true);
                    break;
                case SettiType.TSK:
                    _KsnCal2(idx, true);
                    break;
                case SettiType.LV:
                    _KsnCal3(idx, true);
                    break;
            }

            _IdxInit();
            _IdxSort();

            return _IdxCnt;
        }

        /// <summary>
        /// Starts a point search at the first entry in _Idx with the given mode; 0 means ksn was
        /// filled.
        /// </summary>
        public static int OsrvKsnFindFirst(DanmenSearch mode, out DbOdanKessenJoho ksn)
        {
            _FindIdx = 0;
            _FindMod = mode;
            return _KsnFind(out ksn);
        }

        /// <summary>
        /// Moves past the last returned entry and searches again; only meaningful after
        /// OsrvKsnFindFirst with no Syubo find in between, since both use _FindIdx.
        /// </summary>
        public static int OsrvKsnFindNext(out DbOdanKessenJoho ksn)
        {
            _FindIdx = _FindIdx + 1;
            return _KsnFind(out ksn);
        }

        /// <summary>
        /// Runs the same pass loop as OsrvKsnCal to fill _Syubo, without memo setup or ordering.
        /// The _IdxCnt it returns is not computed here; rows are read through OsrvSyuboFindFirst
        /// and OsrvSyuboFindNext.
        /// </summary>
        public static int OsrvSyuboCal(int partId)
        {
            if (_model.OdanDataLoad(partId) != 0)
            {
                return 0;
            }

            // Tpの測量終了まで計算する
            int i = 0;
            int kekka = 1;
            bool keisan = true;
            int ksumi = 0;
            int maxkei = _model.GetTpCnt();
            _LocalFlg = false;
            _KsnInit();
            _SumiInit();
            while (keisan)
            {
                //-- 許容TP以下まで
                if (i < _model.GetTpCnt())
                {
                    if (!_Sumi[i])
                    {
                        switch (_model.GetTpHoho(i))
                        {
                            case SettiType.TST:
                                kekka = _KsnCal1(i, false);
                                break;
                            case SettiType.TSK:
                                kekka = _KsnCal2(i, false);
                                break;
                            case SettiType.LV:
                                kekka = _KsnCal3(i, false);
                                break;
                        }

                        if (kekka == 0)
                        {
                            _Sumi[i] = true;
                            ksumi++;
                        }
                    }
                    i++;
                }
                else
                {
                    keisan = (maxkei != ksumi);
                    maxkei = ksumi;
                    i = 0;
                }
            }

            return _IdxCnt;
        }

        /// <summary>
        /// Resets the shared cursor and copies the first row into syubo; returns 1 with syubo
        /// untouched when there are no rows.
        /// </summary>
        public static int OsrvSyuboFindFirst(ref OdnSyuboRec syubo)
        {
            if (_SyuboCnt == 0)
            {
                return 1;
            }

            _FindIdx = 0;

            syubo = _Syubo[_FindIdx];

            return 0;
        }

        /// <summary>
        /// Advances the shared cursor; returns 1 at the end, leaving syubo as it was.
        /// </summary>
        public static int OsrvSyuboFindNext(ref OdnSyuboRec syubo)
        {
            _FindIdx++;
            if (_FindIdx >= _SyuboCnt)
            {
                return 1;
            }

            syubo = _Syubo[_FindIdx];

            return 0;
        }
    }
}
