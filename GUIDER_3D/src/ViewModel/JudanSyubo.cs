/*
 * 断面集計ロジッククラス
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvovex.Calc;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// Keeps all reduction results in static fields. Jdn_CalcSyubo fills _oList and _fList row by
    /// row from the observation data that JudanServiceModel has open, sums them into _oInf and
    /// _fInf, and distributes the misclosure. Jdn_CalcSeika later averages the two runs into
    /// _sList. The getters hand out clones, so callers cannot alter the stored rows. Each new
    /// Jdn_CalcSyubo call replaces the previous row lists and sums.
    /// </summary>
    public class JudanSyubo
    {
        /// <summary>
        /// NULL判定
        /// </summary>
        public static readonly int NULL_VAL = 999999999;
        /// <summary>
        /// Any value at or above NULL_VAL counts as null, so sums of null values still read as
        /// null.
        /// </summary>
        public static bool IsNull(double val) { return (val >= NULL_VAL); }
        /// <summary>
        /// The int overload uses the same threshold, so integer values set to NULL_VAL or above
        /// also read as null.
        /// </summary>
        public static bool IsNull(int val) { return (val >= NULL_VAL); }

        /// <summary>
        /// ゼロ判定
        /// </summary>
        public static readonly double ZERO = 1e-07;
        /// <summary>
        /// Values whose magnitude is below ZERO count as zero. For example, 5e-08 is zero and 2e-07
        /// is not.
        /// </summary>
        public static bool IsZero(double val)
        {
            return (Math.Abs(val) < ZERO);
        }

        /// <summary>
        /// Calculation conditions shared by every method. Va_Kbn selects the angle convention in
        /// v_dist and h_dist, Hosei selects the distribution mode in Jdn_CalcHosei, and T_Keta sets
        /// the integer scale of each stored correction. Jdn_CalcSyubo writes these before reducing,
        /// so a method called on its own sees whatever values were last set.
        /// </summary>
        private static CalJkn _jkn = new CalJkn();

        /// <summary>
        /// Summary sums and benchmark data for the outbound run (_oInf) and the return run (_fInf).
        /// Jdn_CalcSyubo resets both with Jdn_NulSyuboInf and fills in benchmark names and
        /// elevations. Jdn_CalcSumHiko, Jdn_CalcHosei and Jdn_OffsetFuku then update them.
        /// </summary>
        private static JsyuboInf _oInf = new JsyuboInf();
        private static JsyuboInf _fInf = new JsyuboInf();

        /// <summary>
        /// Reduced rows for the outbound run (_oList), the return run (_fList) and the averaged
        /// product list (_sList). Jdn_CalcOuro and Jdn_CalcFukuro only append, so the lists must be
        /// cleared first, which Jdn_CalcSyubo does through Jdn_InitSyubo. _sList is cleared by
        /// Jdn_CalcSeika.
        /// </summary>
        private static List<JsyuboDat> _oList = new List<JsyuboDat>();
        private static List<JsyuboDat> _fList = new List<JsyuboDat>();
        private static List<JseikaDat> _sList = new List<JseikaDat>();

        /// <summary>
        /// Returns -1 and sets val to 0 when the name is absent. Names are compared with trailing
        /// spaces removed.
        /// </summary>
        private static int _getValue(List<Value_Data> ob_lst, string name, out double val)
        {
            // C# requires an out parameter to be assigned on every path. The callers read val only
            // when 0 comes back.
            val = 0;
            name = name.TrimEnd();
            // _putValue stores names already trimmed, so trimming the search name lets a name with
            // trailing spaces find its entry. Leading spaces and letter case still have to match
            // exactly.
            Value_Data ob = ob_lst.Where(e => e.Name.Equals(name)).FirstOrDefault();
            if (ob == null) return (-1);

            val = ob.Value; return (0);
        }

        /// <summary>
        /// The first value stored under a name wins. A duplicate returns -1 and leaves the list
        /// unchanged.
        /// </summary>
        private static int _putValue(List<Value_Data> ob_lst, string name, double val)
        {
            name = name.TrimEnd();
            // Names are counted after trimming, so putting "A " after "A" returns -1 because both
            // trim to "A".
            int sum = ob_lst.Where(e => e.Name.Equals(name)).Count();
            if (sum > 0) return (-1);

            Value_Data ob = new Value_Data();
            ob.Name = name;
            ob.Value = val;

            ob_lst.Add(ob);
            return (0);
        }

        /// <summary>
        /// Always returns 0. Jdn_CalcSyubo uses it to empty bm_lst and kui_lst between the runs.
        /// </summary>
        private static int _initValue(List<Value_Data> ob_lst)
        {
            ob_lst.Clear(); return (0);
        }

        /// <summary>
        /// Resets a row to the empty state. Hosei is 0 rather than null, so unadjusted rows show no
        /// correction.
        /// </summary>
        public static void Jdn_NulSyubo(JsyuboDat dat)
        {
            // Kousi starts as true, and the reduction loops set it to false only for foresight
            // rows. A row that no branch fills therefore still counts as a setup in the later
            // sums.
            dat.Kousi = true; dat.Sok_Name = string.Empty;
            dat.Tuika = NULL_VAL; dat.Kyori = NULL_VAL;
            dat.Bs = NULL_VAL; dat.Bs_Hiko = NULL_VAL; dat.Kikai = NULL_VAL;
            dat.Fs = NULL_VAL; dat.Fs_Hiko = NULL_VAL; dat.Hosei = 0; dat.Hyoko = NULL_VAL;
            dat.Kui_Cho = NULL_VAL; dat.Jiban = NULL_VAL;
            dat.Sui_Ang = NULL_VAL; dat.Ens_Ang = NULL_VAL; dat.Sya_Kyo = NULL_VAL;
            // LV and UNKNOWN are only defaults. The reduction loops overwrite both kinds for every
            // row they store.
            dat.Bikou = string.Empty; dat.Kan_Knd = J_KKND.LV; dat.Sok_Knd = J_SKND.UNKNOWN;
        }

        public static void Jdn_NulSyuboInf(JsyuboInf inf)
        {
            // The sums start at 0 so that Jdn_CalcSumHiko and Jdn_CalcHosei can add onto them.
            // Hei_Hyo, Syu_Hyo and Dist start as NULL_VAL so later code can tell whether they were
            // ever set, as Jdn_CalcSyubo does for Hei_Hyo and Jdn_CalcSumHiko does for Dist.
            inf.Sbm_Name = string.Empty; inf.Ebm_Name = string.Empty;
            inf.Bs = 0; inf.Bs_Hiko = 0; inf.Fs = 0; inf.Fs_Hiko = 0; inf.Bs_Fs = 0;
            inf.Hen_Cnt = 0; inf.Hosei = 0; inf.Hei_Hyo = NULL_VAL; inf.Syu_Hyo = NULL_VAL;
            inf.Sa_Dh = 0; inf.Dh = 0; inf.Hei_Sa = 0; inf.Dist = NULL_VAL;
        }

        /// <summary>
        /// With Va_Kbn 1 (zenith) the vertical part is len·cos. Otherwise the angle is an elevation
        /// angle and the vertical part is len·sin.
        /// </summary>
        private static double v_dist(double dmsAng, double len)
        {
            double radAng = AngUtil.DmsToRad(dmsAng); // ラジアンに変換
            // For example, with Va_Kbn 1 a reading of 90 degrees gives a vertical part of 0. With
            // any other Va_Kbn, a reading of 0 degrees does the same.
            if (_jkn.Va_Kbn == 1) return (len * Math.Cos(radAng));
            else return (len * Math.Sin(radAng));
        }
        /// <summary>
        /// Horizontal counterpart of v_dist, so the two split len between them. With Va_Kbn 1 a
        /// reading of 90 degrees returns len in full, and with any other Va_Kbn a reading of 0
        /// degrees does.
        /// </summary>
        private static double h_dist(double dmsAng, double len)
        {
            double radAng = AngUtil.DmsToRad(dmsAng); // ラジアンに変換
            if (_jkn.Va_Kbn == 1) return (len * Math.Sin(radAng));
            else return (len * Math.Cos(radAng));
        }
        /// <summary>
        /// Law of cosines over the two horizontal distances and the angle between them. For
        /// example, 3 and 4 at 90 degrees give 5. A null base angle or base distance returns
        /// NULL_VAL.
        /// </summary>
        private static double h_dist(double dmsBase_Ha, double base_D, double dmsHa, double d)
        {
            // Only the base angle and base distance are checked. The callers pass syoki_radHa and
            // syoki_h, which stay NULL_VAL until a base sighting is recorded, so an angle-derived
            // distance stays null until then.
            double val = NULL_VAL; if (IsNull(dmsBase_Ha)) return (val); else if (IsNull(base_D)) return (val); else
            {
                double radBase_Ha = AngUtil.DmsToRad(dmsBase_Ha); // ラジアンに変換
                double radHa = AngUtil.DmsToRad(dmsHa); // ラジアンに変換
                double ha = radHa - radBase_Ha; AngUtil.Normalize(ha);
                // Cosine is even and periodic, so swapping the two angles, or adding a full turn
                // to their difference, leaves the result unchanged.
                return (Math.Sqrt(base_D * base_D + d * d - 2 * base_D * d * Math.Cos(ha)));
            }
        }

        /// <summary>
        /// 往路集計
        /// </summary>
        public static int Jdn_CalcOuro(List<Value_Data> bm_lst, ref double last_hyoko)
        {
            // With no observations the method returns 0, stores no row and leaves last_hyoko as it
            // was.
            int cnt = JudanServiceModel.Jdn_SokDatCnt();
            if (cnt == 0) return (0);

            // last_d is the running chainage that each next distance is measured from. lastObj is
            // reused as a scratch reference to earlier stored rows.
            JsyuboDat lastObj = new JsyuboDat(); double last_d;
            // syoki_h, syoki_radHa and syoki_d hold the base sighting for angle-derived distances:
            // its horizontal distance, its horizontal angle and its chainage. syoki_regist records
            // whether the first recorded chainage has already been taken.
            double syoki_h = NULL_VAL, syoki_d = NULL_VAL, syoki_radHa = NULL_VAL;
            bool syoki_regist = false;

            // 出発点の登録
            DbJudanBMJoho joho = JudanServiceModel.Jdn_GetBM_Joho(); double bmHyoko = joho.Sbm_Hyo;
            // Row 0 must be the start benchmark. Its elevation comes from the benchmark record,
            // not from the observation.
            JsokDat sokDat = JudanServiceModel.Jdn_GetSokDat(0);
            JsyuboDat objDat = new JsyuboDat(); Jdn_NulSyubo(objDat);
            if (sokDat.Kan_Knd == J_KKND.LV) // レベル観測の場合
            {
                // -10x codes are for level readings and -20x codes for total station readings, so
                // the caller can tell which kind of first reading failed.
                if (sokDat.Sok_Knd != J_SKND.SBM) return (-101);
                // The staff reading is required because the first instrument height is built from
                // it.
                if (IsNull(sokDat.Lv.Staff)) return (-103);

                // 丸め処理
                bmHyoko = RoundUtility.Height(bmHyoko);
                // Rounding writes back into sokDat, so every later step in this pass reads the
                // rounded values.
                sokDat.Tuika = RoundUtility.Distance(sokDat.Tuika);
                sokDat.Lv.Staff = RoundUtility.Height(sokDat.Lv.Staff);
                sokDat.Lv.Kui_Cho = RoundUtility.Height(sokDat.Lv.Kui_Cho);

                // 計算処理
                objDat.Kousi = true; objDat.Sok_Name = sokDat.Sok_Name;
                // The start benchmark takes no chainage. Its recorded chainage is kept only in
                // last_d, as the base for the first intermediate point.
                objDat.Tuika = NULL_VAL;
                last_d = sokDat.Tuika;
                // A level backsight has no vertical component. Bs_Hiko is therefore 0, and the
                // instrument height reduces to elevation plus staff reading.
                objDat.Bs = sokDat.Lv.Staff; objDat.Bs_Hiko = 0;
                objDat.Hyoko = bmHyoko;
                if (!IsNull(sokDat.Lv.Kui_Cho)) // 杭頭のみ存在する場合
                {
                    // For example, a Kui_Cho reading of 1.500 with a staff reading of 1.200 and
                    // Is_Kui false gives a pile height of 0.300. A start elevation of 10.000 then
                    // gives Jiban 9.700.
                    if (sokDat.Lv.Is_Kui) objDat.Kui_Cho = sokDat.Lv.Kui_Cho;
                    else objDat.Kui_Cho = RoundUtility.Height(sokDat.Lv.Kui_Cho - sokDat.Lv.Staff);
                    objDat.Jiban = objDat.Hyoko - objDat.Kui_Cho;
                }
                else
                {
                    objDat.Jiban = objDat.Hyoko;
                }
                objDat.Jiban = RoundUtility.Height(objDat.Jiban);
                // For example, an elevation of 10.000 and a backsight of 1.345 give an instrument
                // height of 11.345, which becomes kj for the first foresights.
                objDat.Kikai = RoundUtility.Height(objDat.Hyoko + objDat.Bs);
                objDat.Bikou = sokDat.Lv.Memo;
                objDat.Kan_Knd = sokDat.Kan_Knd; objDat.Sok_Knd = sokDat.Sok_Knd;
            }
            else
            {
                // Row 0 must be the start benchmark here too. The target height and slope distance
                // are required because both Bs_Hiko and the instrument height depend on them.
                if (sokDat.Sok_Knd != J_SKND.SBM) return (-201);
                if (IsNull(sokDat.Ts.Moku)) return (-203);
                if (IsNull(sokDat.Ts.Kyori)) return (-204);

                // 丸め処理
                bmHyoko = RoundUtility.Height(bmHyoko);
                sokDat.Tuika = RoundUtility.Distance(sokDat.Tuika);
                sokDat.Ts.Moku = RoundUtility.Height(sokDat.Ts.Moku);
                sokDat.Ts.Kyori = RoundUtility.Distance(sokDat.Ts.Kyori);
                sokDat.Ts.Kui_Cho = RoundUtility.Height(sokDat.Ts.Kui_Cho);

                // 計算処理
                objDat.Kousi = true; objDat.Sok_Name = sokDat.Sok_Name;
                objDat.Tuika = NULL_VAL;
                last_d = sokDat.Tuika;
                // For the total station, the backsight height difference comes from the slope
                // distance and vertical angle. The instrument height is then benchmark + target
                // height - that difference.
                objDat.Bs = sokDat.Ts.Moku; objDat.Bs_Hiko = RoundUtility.Height(v_dist(sokDat.Ts.Ens_Ang, sokDat.Ts.Kyori));
                objDat.Hyoko = bmHyoko;
                // Unlike the level branch, the total station reading is always taken as the pile
                // height itself, and Is_Kui is not consulted.
                if (!IsNull(sokDat.Ts.Kui_Cho))
                {
                    objDat.Kui_Cho = sokDat.Ts.Kui_Cho;
                    objDat.Jiban = objDat.Hyoko - objDat.Kui_Cho;
                }
                else
                {
                    objDat.Jiban = objDat.Hyoko;
                }
                objDat.Jiban = RoundUtility.Height(objDat.Jiban);
                // For example, elevation 10.000, target height 1.500 and vertical difference 0.300
                // give 10.000 + 1.500 - 0.300 = 11.200.
                objDat.Kikai = RoundUtility.Height(objDat.Hyoko + objDat.Bs - objDat.Bs_Hiko);
                objDat.Sui_Ang = sokDat.Ts.Sui_Ang;
                objDat.Ens_Ang = sokDat.Ts.Ens_Ang;
                objDat.Sya_Kyo = sokDat.Ts.Kyori;
                objDat.Bikou = sokDat.Ts.Memo;
                objDat.Kan_Knd = sokDat.Kan_Knd; objDat.Sok_Knd = sokDat.Sok_Knd;

                // objDat.Tuika was set to NULL_VAL just above, so this seeding never runs for the
                // start row. The total station base stays unset until a later row with a chainage.
                if (!IsNull(sokDat.Ts.Sui_Ang) && !IsNull(objDat.Tuika))
                {
                    syoki_h = RoundUtility.Distance(h_dist(sokDat.Ts.Ens_Ang, sokDat.Ts.Kyori));
                    syoki_radHa = sokDat.Ts.Sui_Ang;
                    syoki_d = objDat.Tuika;
                }
            }
            // kj is the height of the current instrument setup. Every foresight until the next TP
            // is reduced against it.
            double kj = objDat.Kikai;
            // A clone is stored because objDat is reused and reset on every iteration.
            JsyuboDat inst = objDat.Clone() as JsyuboDat;
            _oList.Add(inst);
            // last_hyoko is updated after each stored row, so on success the caller gets the
            // elevation of the last row stored.
            last_hyoko = objDat.Hyoko;

            // 集計処理
            for (int i = 1; i < cnt; i++)
            {
                // Rows 1 to cnt-1 are reduced in order. Each is reset with Jdn_NulSyubo first, so
                // any field a branch does not set stays null.
                sokDat = JudanServiceModel.Jdn_GetSokDat(i);
                Jdn_NulSyubo(objDat);
                if (sokDat.Kan_Knd == J_KKND.LV) // レベル観測の場合 
                {
                    // 丸め処理
                    sokDat.Tuika = RoundUtility.Distance(sokDat.Tuika);
                    sokDat.Lv.Staff = RoundUtility.Height(sokDat.Lv.Staff);
                    sokDat.Lv.Kui_Cho = RoundUtility.Height(sokDat.Lv.Kui_Cho);

                    // The comparison relies on SOK, HENKA, NINNI, POLE and EBM ordering at or
                    // after SOK in the enum, with SBM and TP before it.
                    if (sokDat.Sok_Knd >= J_SKND.SOK) // いずれか
                    {
                        // Kousi false marks a foresight row. Jdn_CalcHosei, Jdn_CalcSumHiko and
                        // Jdn_DelRenzok treat only Kousi rows as setups.
                        objDat.Kousi = false; objDat.Sok_Name = sokDat.Sok_Name;
                        switch (sokDat.Sok_Knd)
                        {
                            case J_SKND.SOK:
                            case J_SKND.HENKA:
                            case J_SKND.NINNI:
                                // The first point with a chainage measures its distance from the
                                // start's recorded chainage, so Kyori equals that value (comment
                                // kept). Later points measure their distance from the previous
                                // chainage.
                                if (!syoki_regist)
                                {
                                    // A row without a recorded chainage leaves Kyori and Tuika
                                    // null and last_d unchanged, so the next recorded chainage is
                                    // measured from the same base.
                                    if (!IsNull(sokDat.Tuika))
                                    {
                                        syoki_regist = true;
                                        // For example, with a start chainage of 10.0 and a first
                                        // point at 30.0, this row gets Kyori 10.0 and last_d
                                        // becomes 30.0.
                                        objDat.Kyori = Math.Abs(last_d); // 距離＝記録距離値としなければならない
                                        objDat.Tuika = last_d = sokDat.Tuika;
                                    }
                                }
                                else
                                {
                                    if (!IsNull(sokDat.Tuika))
                                    {
                                        // For example, last_d 30.0 and a chainage of 45.5 give
                                        // Kyori 15.5, and 45.5 becomes the new base.
                                        objDat.Kyori = Math.Abs(sokDat.Tuika - last_d);
                                        objDat.Tuika = last_d = sokDat.Tuika;
                                    }
                                }
                                break;
                            // A pole reading gives an offset distance rather than a chainage. On
                            // the outbound run it is added to the running chainage. For example,
                            // last_d 20.0 with a pole value of 5.0 gives a chainage of 25.0.
                            case J_SKND.POLE:
                                syoki_regist = true;
                                objDat.Kyori = Math.Abs(sokDat.Tuika);
                                // i == 1 means the pole directly follows the start, so its value
                                // is taken as the chainage itself.
                                if (i == 1) last_d = sokDat.Tuika;
                                else last_d += sokDat.Tuika;
                                objDat.Tuika = last_d;
                                break;
                            case J_SKND.EBM:
                                syoki_regist = true;
                                // The end benchmark records a distance but no chainage. NULL_VAL
                                // keeps it out of chainage-based checks.
                                objDat.Kyori = Math.Abs(sokDat.Tuika);
                                objDat.Tuika = NULL_VAL;
                                break;
                        }
                        // The rounded last_d is the value the next distance or pole step builds
                        // on, so the next row starts from the same rounded chainage that this row
                        // shows.
                        objDat.Kyori = RoundUtility.Distance(objDat.Kyori);
                        last_d = RoundUtility.Distance(last_d);
                        objDat.Tuika = RoundUtility.Distance(objDat.Tuika);
                        if (sokDat.Sok_Knd != J_SKND.POLE)
                        {
                            // Fs_Hiko 0 keeps the level foresight free of any vertical component,
                            // matching Bs_Hiko 0 on level setups.
                            objDat.Fs = sokDat.Lv.Staff; objDat.Fs_Hiko = 0;
                            // Elevation is instrument height minus staff reading, for example
                            // 12.345 - 1.200 = 11.145.
                            objDat.Hyoko = kj - objDat.Fs;
                            // The end benchmark elevation goes into bm_lst. A second benchmark
                            // with the same name is ignored by _putValue.
                            if (sokDat.Sok_Knd == J_SKND.EBM) _putValue(bm_lst, objDat.Sok_Name, objDat.Hyoko);
                        }
                        else
                        {
                            // A pole row takes its elevation from the previous row plus the
                            // reading, not from the instrument height.
                            lastObj = _oList.Last();
                            // The pole reading goes into Fs_Hiko while Fs stays null. lastObj is
                            // the row stored just before, whether foresight or setup. For example,
                            // a previous elevation of 11.145 and a reading of 0.250 give 11.395.
                            objDat.Fs_Hiko = sokDat.Lv.Staff;
                            objDat.Hyoko = lastObj.Hyoko + objDat.Fs_Hiko;
                        }
                        objDat.Hyoko = RoundUtility.Height(objDat.Hyoko);
                        if (!IsNull(sokDat.Lv.Kui_Cho)) // 杭頭のみ存在する場合
                        {
                            // Is_Kui means the reading is already a pile height. Otherwise the
                            // pile height is the pile-top reading minus the ground staff reading.
                            if (sokDat.Lv.Is_Kui) objDat.Kui_Cho = sokDat.Lv.Kui_Cho;
                            else objDat.Kui_Cho = RoundUtility.Height(sokDat.Lv.Kui_Cho - sokDat.Lv.Staff);
                            objDat.Jiban = objDat.Hyoko - objDat.Kui_Cho;
                        }
                        else
                        {
                            objDat.Jiban = objDat.Hyoko;
                        }
                        objDat.Jiban = RoundUtility.Height(objDat.Jiban);
                        objDat.Bikou = sokDat.Lv.Memo;
                    }
                    else if (sokDat.Sok_Knd == J_SKND.TP) // TPの場合
                    {
                        // A TP starts a new setup: Kousi is true, and the staff reading becomes
                        // the backsight Bs.
                        objDat.Kousi = true; objDat.Sok_Name = sokDat.Sok_Name;
                        objDat.Bs = sokDat.Lv.Staff; objDat.Bs_Hiko = 0;

                        bool ok = false;
                        // A named TP restarts from the latest earlier row with the same name. An
                        // unnamed TP restarts from the last row. The TP's elevation, pile height
                        // and chainage are copied from that row, and a new setup height is formed.
                        if (!string.IsNullOrEmpty(objDat.Sok_Name))
                        {
                            // Searching from the end finds the latest row with the name, so a
                            // point visited twice restarts from its most recent elevation.
                            for (int j = _oList.Count - 1; j >= 0; j--)
                            {
                                lastObj = _oList[j];
                                if (lastObj.Sok_Name.Equals(objDat.Sok_Name))
                                {
                                    objDat.Hyoko = lastObj.Hyoko;
                                    objDat.Kui_Cho = lastObj.Kui_Cho;
                                    objDat.Jiban = lastObj.Jiban;
                                    // A matched row without a chainage leaves last_d as it was, so
                                    // the next distance is still measured from the previous
                                    // chainage.
                                    if (!IsNull(lastObj.Tuika))
                                    {
                                        objDat.Tuika = last_d = lastObj.Tuika;
                                    }
                                    ok = true; break;
                                }
                            }
                        }
                        else
                        {
                            if (_oList.Count > 0)
                            {
                                lastObj = _oList.Last();
                                // Taking the last row's name lets Jdn_DelRenzok merge this setup
                                // into that row later.
                                objDat.Sok_Name = lastObj.Sok_Name;
                                objDat.Hyoko = lastObj.Hyoko;
                                objDat.Kui_Cho = lastObj.Kui_Cho;
                                objDat.Jiban = lastObj.Jiban;
                                if (!IsNull(lastObj.Tuika))
                                {
                                    objDat.Tuika = last_d = lastObj.Tuika;
                                }
                                ok = true;
                            }
                        }
                        // Returns -301 when a named TP matches no earlier row, or when an unnamed
                        // TP has no rows to follow. The reduction stops there.
                        if (!ok) return (-301);
                        objDat.Hyoko = RoundUtility.Height(objDat.Hyoko);
                        objDat.Jiban = RoundUtility.Height(objDat.Jiban);

                        // For example, a copied elevation of 11.145 and a staff reading of 1.500
                        // give an instrument height of 12.645.
                        objDat.Kikai = RoundUtility.Height(objDat.Hyoko + objDat.Bs);
                        double ki = objDat.Kikai;
                        // From here on, every foresight until the next TP is reduced against this
                        // new instrument height.
                        kj = ki;
                        objDat.Bikou = sokDat.Lv.Memo;
                    }
                    // A row whose kind is neither at or after SOK nor TP falls through both
                    // branches. It is stored as a reset row carrying only its two kinds.
                    objDat.Kan_Knd = sokDat.Kan_Knd; objDat.Sok_Knd = sokDat.Sok_Knd;
                }
                else // トータルステーション観測の場合
                {
                    // 丸め処理
                    sokDat.Tuika = RoundUtility.Distance(sokDat.Tuika);
                    sokDat.Ts.Moku = RoundUtility.Height(sokDat.Ts.Moku);
                    sokDat.Ts.Kyori = RoundUtility.Distance(sokDat.Ts.Kyori);
                    sokDat.Ts.Kui_Cho = RoundUtility.Height(sokDat.Ts.Kui_Cho);

                    if (sokDat.Sok_Knd >= J_SKND.SOK) // いずれか
                    {
                        // The chainage rules below match the level branch. Only the angle-derived
                        // fallback and the height formula differ.
                        objDat.Kousi = false; objDat.Sok_Name = sokDat.Sok_Name;
                        switch (sokDat.Sok_Knd)
                        {
                            case J_SKND.SOK:
                            case J_SKND.HENKA:
                            case J_SKND.NINNI:
                                if (!syoki_regist)
                                {
                                    if (!IsNull(sokDat.Tuika))
                                    {
                                        syoki_regist = true;
                                        objDat.Kyori = Math.Abs(last_d); // 距離＝記録距離値としなければならない
                                        objDat.Tuika = last_d = sokDat.Tuika;
                                    }
                                }
                                else
                                {
                                    if (!IsNull(sokDat.Tuika))
                                    {
                                        objDat.Kyori = Math.Abs(sokDat.Tuika - last_d);
                                        objDat.Tuika = last_d = sokDat.Tuika;
                                    }
                                }
                                break;
                            case J_SKND.POLE:
                                syoki_regist = true;
                                objDat.Kyori = Math.Abs(sokDat.Tuika);
                                if (i == 1) last_d = sokDat.Tuika;
                                else last_d += sokDat.Tuika;
                                objDat.Tuika = last_d;
                                break;
                            case J_SKND.EBM:
                                syoki_regist = true;
                                objDat.Kyori = Math.Abs(sokDat.Tuika);
                                objDat.Tuika = NULL_VAL;
                                break;
                        }
                        objDat.Kyori = RoundUtility.Distance(objDat.Kyori);
                        last_d = RoundUtility.Distance(last_d);
                        objDat.Tuika = RoundUtility.Distance(objDat.Tuika);

                        // When the recorded chainage gives no distance, the horizontal distance is
                        // computed from angles. It uses the triangle formed by the base sighting
                        // and this sighting, both taken from the same setup.
                        if (IsNull(objDat.Kyori) && !IsNull(sokDat.Ts.Sui_Ang)) // 距離未計算の場合
                        {
                            switch (sokDat.Sok_Knd)
                            {
                                case J_SKND.HENKA:
                                    // The arguments are the base angle, the base horizontal
                                    // distance, this sighting's horizontal angle and this
                                    // sighting's horizontal distance. SOK rows are not in this
                                    // switch, so a SOK row without a chainage keeps a null
                                    // distance.
                                    objDat.Kyori = h_dist(syoki_radHa, syoki_h, sokDat.Ts.Sui_Ang, h_dist(sokDat.Ts.Ens_Ang, sokDat.Ts.Kyori));
                                    break;
                                case J_SKND.EBM:
                                    objDat.Kyori = h_dist(syoki_radHa, syoki_h, sokDat.Ts.Sui_Ang, h_dist(sokDat.Ts.Ens_Ang, sokDat.Ts.Kyori));
                                    break;
                                case J_SKND.NINNI:
                                    objDat.Kyori = h_dist(syoki_radHa, syoki_h, sokDat.Ts.Sui_Ang, h_dist(sokDat.Ts.Ens_Ang, sokDat.Ts.Kyori));
                                    break;
                            }
                            // A computed distance also sets syoki_regist, so the start-chainage
                            // rule is no longer used for the next recorded chainage.
                            if (!IsNull(objDat.Kyori))
                            {
                                objDat.Kyori = RoundUtility.Distance(objDat.Kyori);
                                syoki_regist = true;
                            }

                            switch (sokDat.Sok_Knd)
                            {
                                case J_SKND.HENKA:
                                    // The computed distance is turned into a chainage only for
                                    // HENKA rows. It is measured from the chainage of the base
                                    // sighting.
                                    if (!IsNull(objDat.Kyori) && IsNull(objDat.Tuika) && !IsNull(syoki_d))
                                        objDat.Tuika = last_d = syoki_d + objDat.Kyori;
                                    // For example, a base chainage syoki_d of 20.0 and a computed
                                    // Kyori of 12.5 give a chainage of 32.5 just above, and it is
                                    // rounded here along with last_d.
                                    last_d = RoundUtility.Distance(last_d);
                                    objDat.Tuika = RoundUtility.Distance(objDat.Tuika);
                                    break;
                                default:
                                    break;
                            }
                        }
                        // Every non-pole sighting that has a horizontal angle and a chainage
                        // becomes the new base for later angle-derived distances.
                        if (sokDat.Sok_Knd != J_SKND.POLE && !IsNull(sokDat.Ts.Sui_Ang) && !IsNull(objDat.Tuika))
                        {
                            // The base horizontal distance is rounded, just as Jdn_CalKyori rounds
                            // its horizontal inputs.
                            syoki_h = RoundUtility.Distance(h_dist(sokDat.Ts.Ens_Ang, sokDat.Ts.Kyori));
                            syoki_radHa = sokDat.Ts.Sui_Ang;
                            syoki_d = objDat.Tuika;
                        }

                        if (sokDat.Sok_Knd != J_SKND.POLE)
                        {
                            objDat.Fs = sokDat.Ts.Moku;
                            // Fs_Hiko is the vertical difference to the target, taken from the
                            // slope distance and vertical angle. For example, kj 12.000, Fs_Hiko
                            // 0.500 and target height 1.500 give an elevation of 11.000.
                            objDat.Fs_Hiko = RoundUtility.Height(v_dist(sokDat.Ts.Ens_Ang, sokDat.Ts.Kyori));
                            // Total station foresight: instrument height + vertical difference -
                            // target height.
                            objDat.Hyoko = kj + objDat.Fs_Hiko - objDat.Fs;
                            if (sokDat.Sok_Knd == J_SKND.EBM) _putValue(bm_lst, objDat.Sok_Name, objDat.Hyoko);
                        }
                        else
                        {
                            // As in the level branch, the pole row builds on the previous stored
                            // row, and here Moku supplies the rise.
                            lastObj = _oList.Last();
                            objDat.Fs_Hiko = sokDat.Ts.Moku;
                            objDat.Hyoko = lastObj.Hyoko + objDat.Fs_Hiko;
                        }
                        objDat.Hyoko = RoundUtility.Height(objDat.Hyoko);
                        if (!IsNull(sokDat.Ts.Kui_Cho))
                        {
                            // Jiban is elevation minus pile height. For example, 11.000 - 0.300
                            // gives 10.700.
                            objDat.Kui_Cho = sokDat.Ts.Kui_Cho;
                            objDat.Jiban = objDat.Hyoko - objDat.Kui_Cho;
                        }
                        else
                        {
                            objDat.Jiban = objDat.Hyoko;
                        }
                        objDat.Jiban = RoundUtility.Height(objDat.Jiban);
                        objDat.Sui_Ang = sokDat.Ts.Sui_Ang;
                        objDat.Ens_Ang = sokDat.Ts.Ens_Ang;
                        objDat.Sya_Kyo = sokDat.Ts.Kyori;
                        objDat.Bikou = sokDat.Ts.Memo;
                    }
                    else if (sokDat.Sok_Knd == J_SKND.TP) // TPの場合
                    {
                        objDat.Kousi = true; objDat.Sok_Name = sokDat.Sok_Name;
                        // The total station backsight keeps the target height in Bs and the
                        // vertical difference in Bs_Hiko, and Jdn_CalcSumHiko sums the two
                        // separately.
                        objDat.Bs = sokDat.Ts.Moku;
                        objDat.Bs_Hiko = RoundUtility.Height(v_dist(sokDat.Ts.Ens_Ang, sokDat.Ts.Kyori));

                        bool ok = false;
                        if (!string.IsNullOrEmpty(objDat.Sok_Name))
                        {
                            for (int j = _oList.Count - 1; j >= 0; j--)
                            {
                                lastObj = _oList[j];
                                if (lastObj.Sok_Name.Equals(objDat.Sok_Name))
                                {
                                    objDat.Hyoko = lastObj.Hyoko;
                                    objDat.Kui_Cho = lastObj.Kui_Cho;
                                    objDat.Jiban = lastObj.Jiban;
                                    if (!IsNull(lastObj.Tuika))
                                    {
                                        objDat.Tuika = last_d = lastObj.Tuika;
                                    }
                                    ok = true; break;
                                }
                            }
                        }
                        else
                        {
                            if (_oList.Count > 0)
                            {
                                lastObj = _oList.Last();
                                objDat.Sok_Name = lastObj.Sok_Name;
                                objDat.Hyoko = lastObj.Hyoko;
                                objDat.Kui_Cho = lastObj.Kui_Cho;
                                objDat.Jiban = lastObj.Jiban;
                                if (!IsNull(lastObj.Tuika))
                                {
                                    objDat.Tuika = last_d = lastObj.Tuika;
                                }
                                ok = true;
                            }
                        }
                        // -302 is the total station counterpart of -301.
                        if (!ok) return (-302);
                        objDat.Hyoko = RoundUtility.Height(objDat.Hyoko);
                        objDat.Jiban = RoundUtility.Height(objDat.Jiban);

                        // The setup height subtracts the backsight vertical difference. This
                        // mirrors the foresight formula, so a foresight to the same point gives
                        // back its elevation.
                        objDat.Kikai = RoundUtility.Height(objDat.Hyoko + objDat.Bs - objDat.Bs_Hiko);
                        double ki = objDat.Kikai;
                        kj = ki;
                        objDat.Sui_Ang = sokDat.Ts.Sui_Ang;
                        objDat.Ens_Ang = sokDat.Ts.Ens_Ang;
                        objDat.Sya_Kyo = sokDat.Ts.Kyori;
                        objDat.Bikou = sokDat.Ts.Memo;
                    }
                    objDat.Kan_Knd = sokDat.Kan_Knd; objDat.Sok_Knd = sokDat.Sok_Knd;
                }



                // Getters and later passes read the stored clone, while objDat is reset on the
                // next pass.
                JsyuboDat inst2 = objDat.Clone() as JsyuboDat;
                _oList.Add(inst2);
                last_hyoko = objDat.Hyoko;
            }

            // 0 means every row was stored. Each failure returns before this point and leaves the
            // rows reduced so far in _oList.
            return (0);
        }
        /// <summary>
        /// 往路の杭長一覧取得
        /// </summary>
        /// <param name="kui_lst"></param>
        public static void Jdn_GetOuroKuicho(List< Value_Data > kui_lst)
        {
            // Reads the raw outbound observations opened in JudanServiceModel, not _oList, so the
            // caller must open the outbound data first, as Jdn_CalcSyubo does.
            int cnt = JudanServiceModel.Jdn_SokDatCnt();
            if (cnt == 0) return;           

            // 同じ名称のも全部処理する(トータルデータ解析結果とは異なる)
            for (int i = 0; i < cnt; i++)
            {
                JsokDat sokDat = JudanServiceModel.Jdn_GetSokDat(i);
                if (sokDat.Kan_Knd == J_KKND.LV) // レベル観測の場合
                {
                    // POLE and TP rows are skipped. Rows without a name are skipped too, because
                    // the list is keyed by name.
                    if (sokDat.Sok_Knd != J_SKND.POLE && sokDat.Sok_Knd != J_SKND.TP)
                    {
                        if (!IsNull(sokDat.Lv.Kui_Cho))
                        {
                            if (!string.IsNullOrEmpty(sokDat.Sok_Name))
                            {
                                Value_Data vd = new Value_Data();
                                vd.Name = sokDat.Sok_Name;
                                // The rule matches the reduction: with Is_Kui the reading itself
                                // is used, otherwise reading minus staff. The value is not rounded
                                // here but when Jdn_CalcFukuro reads it.
                                vd.Value = (sokDat.Lv.Is_Kui) ? sokDat.Lv.Kui_Cho : sokDat.Lv.Kui_Cho - sokDat.Lv.Staff;
                                // Every row is visited, but _putValue keeps only the first value
                                // for each name, so a later row with the same name does not
                                // replace it.
                                _putValue(kui_lst, vd.Name, vd.Value);
                            }
                        }
                    }
                }
                else
                {
                    if (sokDat.Sok_Knd != J_SKND.POLE && sokDat.Sok_Knd != J_SKND.TP)
                    {
                        if (!IsNull(sokDat.Ts.Kui_Cho)) 
                        {
                            if (!string.IsNullOrEmpty(sokDat.Sok_Name))
                            {
                                _putValue(kui_lst, sokDat.Sok_Name, sokDat.Ts.Kui_Cho);
                               
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 復路集計
        /// </summary>
        public static int Jdn_CalcFukuro(List<Value_Data> bm_lst, List<Value_Data> kui_lst, ref double last_hyoko)
        {
            // With no return observations the method returns 0, stores no rows, and leaves
            // last_hyoko holding the outbound close.
            int cnt = JudanServiceModel.Jdn_SokDatCnt();
            if (cnt == 0) return (0);

            // Here syoki_d is the running chainage, syoki_prev_d holds the start elevation and
            // syoki_kj the current instrument height. syoki_h and syoki_radHa describe the base
            // sighting, as on the outbound run.
            double syoki_h = NULL_VAL, syoki_d = 0, syoki_radHa = NULL_VAL, syoki_prev_d = 0, syoki_kj = 0;
            // syoki_base_d is the base sighting's chainage for angle-derived distances and is kept
            // apart from syoki_d. syoki_tp_d stays NULL_VAL unless the run starts on a named TP
            // whose outbound row has a chainage.
            double syoki_base_d = NULL_VAL, syoki_tp_d = NULL_VAL;
            bool syoki_regist = false;

            // 出発点の登録
            DbJudanBMJoho joho = JudanServiceModel.Jdn_GetBM_Joho();
            JsokDat sokDat = JudanServiceModel.Jdn_GetSokDat(0);
            JsyuboDat lastObj = null;
            JsyuboDat objDat = new JsyuboDat(); Jdn_NulSyubo(objDat);
            if (sokDat.Kan_Knd == J_KKND.LV) // レベル観測の場合
            {
                if (sokDat.Sok_Knd == J_SKND.SBM)
                {
                    // For a return run starting on a benchmark, the start elevation is the end
                    // benchmark's elevation, so the run goes back from the outbound end.
                    syoki_prev_d = joho.Ebm_Hyo;
                }
                else if (sokDat.Sok_Knd == J_SKND.TP)
                {
                    // A TP start needs the outbound close, so a null last_hyoko fails with -103.
                    if (IsNull(last_hyoko)) return (-103);
                    if (!string.IsNullOrEmpty(sokDat.Sok_Name))
                    {
                        bool ok = false;
                        // A named TP start takes its elevation and chainage from the latest
                        // outbound row of the same name. It fails with -104 (level) or -204 (total
                        // station) when there is no such row.
                        for (int i = _oList.Count - 1; i >= 0; i--)
                        {
                            lastObj = _oList[i];
                            if (lastObj.Sok_Name.Equals(sokDat.Sok_Name))
                            {
                                ok = true;
                                syoki_prev_d = lastObj.Hyoko; syoki_tp_d = lastObj.Tuika;
                                if (!IsNull(lastObj.Tuika)) objDat.Tuika = lastObj.Tuika;
                                break;
                            }
                        }
                        if (!ok) return (-104);
                    }
                    else
                    {
                        // An unnamed TP start continues from the outbound close passed in through
                        // last_hyoko.
                        syoki_prev_d = last_hyoko;
                    }
                }
                else
                {
                    // Only SBM or TP may start the return run. Any other kind returns -106.
                    return (-106);
                }
                if (IsNull(sokDat.Lv.Staff)) return (-105);

                // 丸め処理
                syoki_prev_d = RoundUtility.Height(syoki_prev_d);
                sokDat.Tuika = RoundUtility.Distance(sokDat.Tuika);
                sokDat.Lv.Staff = RoundUtility.Height(sokDat.Lv.Staff);
                sokDat.Lv.Kui_Cho = RoundUtility.Height(sokDat.Lv.Kui_Cho);

                // 計算処理
                objDat.Kousi = true; objDat.Sok_Name = sokDat.Sok_Name;
                if (sokDat.Sok_Knd == J_SKND.TP)
                {
                    // A TP start without a known chainage is treated as chainage 0, so later
                    // return distances have a numeric base.
                    if (!IsNull(syoki_tp_d)) sokDat.Tuika = syoki_tp_d;
                    else sokDat.Tuika = 0;
                }
                // For an SBM start, syoki_d is seeded from the row's own chainage, which may be
                // null. For a TP start it comes from the values set just above.
                syoki_d = sokDat.Tuika;
                objDat.Bs = sokDat.Lv.Staff;objDat.Bs_Hiko = 0;
                objDat.Hyoko = syoki_prev_d;
                if (!IsNull(sokDat.Lv.Kui_Cho)) // 杭頭のみ存在する場合
                {
                    if (sokDat.Lv.Is_Kui) objDat.Kui_Cho = sokDat.Lv.Kui_Cho;
                    else objDat.Kui_Cho = RoundUtility.Height(sokDat.Lv.Kui_Cho - sokDat.Lv.Staff);
                    objDat.Jiban = objDat.Hyoko - objDat.Kui_Cho;
                }
                else
                {
                    // 同じ名称は全部探す(トータルデータ解析結果とは異なる)
                    if (!string.IsNullOrEmpty(objDat.Sok_Name))
                    {
                        double val;
                        // A missing pile height is filled in from the outbound list by name, so
                        // ground heights on both runs use the same pile.
                        if (_getValue(kui_lst, objDat.Sok_Name, out val) == 0)
                        {
                            objDat.Kui_Cho = RoundUtility.Height(val);
                            objDat.Jiban = objDat.Hyoko - objDat.Kui_Cho;
                        }
                    }
                    // When neither the reading nor the outbound list supplies a pile height, Jiban
                    // equals the elevation.
                    if (IsNull(objDat.Kui_Cho)) objDat.Jiban = objDat.Hyoko;
                }
                objDat.Jiban = RoundUtility.Height(objDat.Jiban);
                // The instrument height uses the same formula as the outbound start and becomes
                // syoki_kj below.
                objDat.Kikai = RoundUtility.Height(objDat.Hyoko + objDat.Bs);
                objDat.Bikou = sokDat.Lv.Memo;
                objDat.Kan_Knd = sokDat.Kan_Knd; objDat.Sok_Knd = sokDat.Sok_Knd;
            }
            else
            {
                if (sokDat.Sok_Knd == J_SKND.SBM)
                {
                    syoki_prev_d = joho.Ebm_Hyo;
                }
                else if (sokDat.Sok_Knd == J_SKND.TP)
                {
                    if (IsNull(last_hyoko)) return (-203);
                    if (!string.IsNullOrEmpty(sokDat.Sok_Name))
                    {
                        bool ok = false;
                        for (int i = _oList.Count - 1; i >= 0; i--)
                        {
                            lastObj = _oList[i];
                            if (lastObj.Sok_Name.Equals(sokDat.Sok_Name))
                            {
                                ok = true;
                                syoki_prev_d = lastObj.Hyoko; syoki_tp_d = lastObj.Tuika;
                                if (!IsNull(lastObj.Tuika)) objDat.Tuika = lastObj.Tuika;
                                break;
                            }
                        }
                        if (!ok) return (-204);
                    }
                    else
                    {
                        syoki_prev_d = last_hyoko;
                    }
                }
                else
                {
                    // -207 is returned for a total station start that is neither SBM nor TP.
                    return (-207);
                }
                // The target height and slope distance are required for the backsight vertical
                // difference.
                if (IsNull(sokDat.Ts.Moku)) return (-205);
                if (IsNull(sokDat.Ts.Kyori)) return (-206);

                // 丸め処理
                syoki_prev_d = RoundUtility.Height(syoki_prev_d);
                sokDat.Tuika = RoundUtility.Distance(sokDat.Tuika);
                sokDat.Ts.Moku = RoundUtility.Height(sokDat.Ts.Moku);
                sokDat.Ts.Kyori = RoundUtility.Distance(sokDat.Ts.Kyori);
                sokDat.Ts.Kui_Cho = RoundUtility.Height(sokDat.Ts.Kui_Cho);

                // 計算処理
                objDat.Kousi = true; objDat.Sok_Name = sokDat.Sok_Name;             
                if (sokDat.Sok_Knd == J_SKND.TP)
                {
                    if (!IsNull(syoki_tp_d)) sokDat.Tuika = syoki_tp_d;
                    else sokDat.Tuika = 0;
                }
                syoki_d = sokDat.Tuika;
                objDat.Bs = sokDat.Ts.Moku; objDat.Bs_Hiko = v_dist(sokDat.Ts.Ens_Ang, sokDat.Ts.Kyori);
                objDat.Hyoko = syoki_prev_d;
                if (!IsNull(sokDat.Ts.Kui_Cho))
                {
                    objDat.Kui_Cho = sokDat.Ts.Kui_Cho;
                    objDat.Jiban = objDat.Hyoko - objDat.Kui_Cho;
                }
                else
                {
                    // 同じ名称は全部探す(トータルデータ解析結果とは異なる)
                    if (!string.IsNullOrEmpty(objDat.Sok_Name))
                    {
                        double val;
                        if (_getValue(kui_lst, objDat.Sok_Name, out val) == 0)
                        {
                            objDat.Kui_Cho = RoundUtility.Height(val);
                            objDat.Jiban = objDat.Hyoko - objDat.Kui_Cho;
                        }
                    }
                    if (IsNull(objDat.Kui_Cho)) objDat.Jiban = objDat.Hyoko;
                }
                objDat.Jiban = RoundUtility.Height(objDat.Jiban);
                objDat.Kikai = RoundUtility.Height(objDat.Hyoko + objDat.Bs - objDat.Bs_Hiko);
                objDat.Sui_Ang = sokDat.Ts.Sui_Ang;
                objDat.Ens_Ang = sokDat.Ts.Ens_Ang;
                objDat.Sya_Kyo = sokDat.Ts.Kyori;
                objDat.Bikou = sokDat.Ts.Memo;
                objDat.Kan_Knd = sokDat.Kan_Knd; objDat.Sok_Knd = sokDat.Sok_Knd;

                // Unlike on the outbound start, objDat.Tuika can be set here by a named TP start
                // whose outbound row has a chainage, so this base can take effect from row 0.
                if (!IsNull(sokDat.Ts.Sui_Ang) && !IsNull(objDat.Tuika))
                {
                    syoki_h = RoundUtility.Distance(h_dist(sokDat.Ts.Ens_Ang, sokDat.Ts.Kyori));
                    syoki_radHa = sokDat.Ts.Sui_Ang;
                    syoki_base_d = objDat.Tuika;
                }
            }
            // syoki_kj plays the role kj has on the outbound run: every foresight until the next
            // TP is reduced against it.
            syoki_kj = objDat.Kikai;
            JsyuboDat inst = objDat.Clone() as JsyuboDat;
            _fList.Add(inst);
            last_hyoko = objDat.Hyoko;

            // The per-row reduction is the same as in Jdn_CalcOuro, except that pole chainages run
            // backwards, missing pile heights come from kui_lst, and TPs search _fList.
            for (int i = 1; i < cnt; i++)
            {
                sokDat = JudanServiceModel.Jdn_GetSokDat(i);
                Jdn_NulSyubo(objDat);
                if (sokDat.Kan_Knd == J_KKND.LV) // レベル観測の場合 
                {
                    // 丸め処理
                    sokDat.Tuika = RoundUtility.Distance(sokDat.Tuika);
                    sokDat.Lv.Staff = RoundUtility.Height(sokDat.Lv.Staff);
                    sokDat.Lv.Kui_Cho = RoundUtility.Height(sokDat.Lv.Kui_Cho);

                    if (sokDat.Sok_Knd >= J_SKND.SOK) // いずれか
                    {
                        objDat.Kousi = false; objDat.Sok_Name = sokDat.Sok_Name;
                        switch (sokDat.Sok_Knd)
                        {
                            case J_SKND.SOK:
                            case J_SKND.HENKA:
                            case J_SKND.NINNI:
                                if (!syoki_regist)
                                {
                                    if (!IsNull(sokDat.Tuika))
                                    {
                                        syoki_regist = true;
                                        // When the run started at a TP, the first distance is the
                                        // difference from that TP's chainage. Otherwise it is the
                                        // recorded start chainage itself.
                                        if (!IsNull(syoki_tp_d)) objDat.Kyori = Math.Abs(sokDat.Tuika - syoki_d);
                                        else objDat.Kyori = Math.Abs(syoki_d); // 距離＝記録距離値としなければならない
                                        objDat.Tuika = syoki_d = sokDat.Tuika;
                                    }
                                }
                                else
                                {
                                    if (!IsNull(sokDat.Tuika))
                                    {
                                        objDat.Kyori = Math.Abs(sokDat.Tuika - syoki_d);
                                        objDat.Tuika = syoki_d = sokDat.Tuika;
                                    }
                                }
                                break;
                            case J_SKND.POLE:
                                syoki_regist = true;
                                objDat.Kyori = Math.Abs(sokDat.Tuika);
                                // The return run goes back along the line, so a pole offset is
                                // subtracted from the running chainage.
                                if (i == 1) syoki_d = sokDat.Tuika;
                                else syoki_d -= sokDat.Tuika;
                                // For example, syoki_d 40.0 and a pole value of 5.0 give a
                                // chainage of 35.0.
                                objDat.Tuika = syoki_d;
                                break;
                            case J_SKND.EBM:
                                syoki_regist = true;
                                objDat.Kyori = Math.Abs(sokDat.Tuika);
                                objDat.Tuika = NULL_VAL;
                                break;
                        }
                        objDat.Kyori = RoundUtility.Distance(objDat.Kyori);
                        syoki_d = RoundUtility.Distance(syoki_d);
                        objDat.Tuika = RoundUtility.Distance(objDat.Tuika);
                        if (sokDat.Sok_Knd != J_SKND.POLE)
                        {
                            objDat.Fs = sokDat.Lv.Staff; objDat.Fs_Hiko = 0;
                            // For example, syoki_kj 12.645 and a staff reading of 1.500 give an
                            // elevation of 11.145.
                            objDat.Hyoko = syoki_kj - objDat.Fs;
                            if (sokDat.Sok_Knd == J_SKND.EBM) _putValue(bm_lst, objDat.Sok_Name, objDat.Hyoko);
                        }
                        else
                        {
                            lastObj = _fList.Last();
                            objDat.Fs_Hiko = sokDat.Lv.Staff;
                            objDat.Hyoko = lastObj.Hyoko + objDat.Fs_Hiko;
                        }
                        objDat.Hyoko = RoundUtility.Height(objDat.Hyoko);
                        if (!IsNull(sokDat.Lv.Kui_Cho)) // 杭頭のみ存在する場合
                        {
                            if (sokDat.Lv.Is_Kui) objDat.Kui_Cho = sokDat.Lv.Kui_Cho;
                            else objDat.Kui_Cho = RoundUtility.Height(sokDat.Lv.Kui_Cho - sokDat.Lv.Staff);
                            objDat.Jiban = objDat.Hyoko - objDat.Kui_Cho;
                        }
                        else
                        {
                            // 同じ名称は全部探す(トータルデータ解析結果とは異なる)
                            if (!string.IsNullOrEmpty(objDat.Sok_Name))
                            {
                                double val;
                                // The lookup uses the name only. A return point with an outbound
                                // point's name therefore gets that point's first recorded pile
                                // height, even at a different chainage.
                                if (_getValue(kui_lst, objDat.Sok_Name, out val) == 0)
                                {
                                    objDat.Kui_Cho = RoundUtility.Height(val);
                                    objDat.Jiban = objDat.Hyoko - objDat.Kui_Cho;
                                }
                            }
                            if (IsNull(objDat.Kui_Cho)) objDat.Jiban = objDat.Hyoko;
                        }
                        objDat.Jiban = RoundUtility.Height(objDat.Jiban);
                        objDat.Bikou = sokDat.Lv.Memo;
                    }
                    else if (sokDat.Sok_Knd == J_SKND.TP) // TPの場合
                    {
                        objDat.Kousi = true; objDat.Sok_Name = sokDat.Sok_Name;
                        objDat.Bs = sokDat.Lv.Staff;objDat.Bs_Hiko = 0;

                        bool ok = false;
                        if (!string.IsNullOrEmpty(objDat.Sok_Name))
                        {
                            for (int j = _fList.Count - 1; j >= 0; j--)
                            {
                                lastObj = _fList[j];
                                if (lastObj.Sok_Name.Equals(objDat.Sok_Name))
                                {
                                    objDat.Hyoko = lastObj.Hyoko;
                                    objDat.Kui_Cho = lastObj.Kui_Cho;
                                    objDat.Jiban = lastObj.Jiban;
                                    if (!IsNull(lastObj.Tuika))
                                    {
                                        objDat.Tuika = syoki_d = lastObj.Tuika;
                                    }
                                    ok = true; break;
                                }
                            }
                        }
                        else
                        {
                            if (_fList.Count > 0)
                            {
                                lastObj = _fList.Last();
                                objDat.Sok_Name = lastObj.Sok_Name;
                                objDat.Hyoko = lastObj.Hyoko;
                                objDat.Kui_Cho = lastObj.Kui_Cho;
                                objDat.Jiban = lastObj.Jiban;
                                if (!IsNull(lastObj.Tuika))
                                {
                                    objDat.Tuika = syoki_d = lastObj.Tuika;
                                }
                                ok = true;
                            }
                        }
                        if (!ok) return (-301);
                        objDat.Hyoko = RoundUtility.Height(objDat.Hyoko);
                        objDat.Jiban = RoundUtility.Height(objDat.Jiban);

                        objDat.Kikai = RoundUtility.Height(objDat.Hyoko + objDat.Bs);
                        double ki = objDat.Kikai;
                        syoki_kj = ki;
                        objDat.Bikou = sokDat.Lv.Memo;
                    }
                    objDat.Kan_Knd = sokDat.Kan_Knd; objDat.Sok_Knd = sokDat.Sok_Knd;
                }
                else // トータルステーション観測の場合
                {
                    // 丸め処理
                    sokDat.Tuika = RoundUtility.Distance(sokDat.Tuika);
                    sokDat.Ts.Moku = RoundUtility.Height(sokDat.Ts.Moku);
                    sokDat.Ts.Kyori = RoundUtility.Distance(sokDat.Ts.Kyori);
                    sokDat.Ts.Kui_Cho = RoundUtility.Height(sokDat.Ts.Kui_Cho);

                    if (sokDat.Sok_Knd >= J_SKND.SOK) // いずれか
                    {
                        objDat.Kousi = false; objDat.Sok_Name = sokDat.Sok_Name;
                        switch (sokDat.Sok_Knd)
                        {
                            case J_SKND.SOK:
                            case J_SKND.HENKA:
                            case J_SKND.NINNI:
                                if (!syoki_regist)
                                {
                                    if (!IsNull(sokDat.Tuika))
                                    {
                                        syoki_regist = true;
                                        if (!IsNull(syoki_tp_d)) objDat.Kyori = Math.Abs(sokDat.Tuika - syoki_d);
                                        else objDat.Kyori = syoki_d; // 距離＝記録距離値としなければならない
                                        objDat.Tuika = syoki_d = sokDat.Tuika;
                                    }
                                }
                                else
                                {
                                    if (!IsNull(sokDat.Tuika))
                                    {
                                        objDat.Kyori = Math.Abs(sokDat.Tuika - syoki_d);
                                        objDat.Tuika = syoki_d = sokDat.Tuika;
                                    }
                                }
                                break;
                            case J_SKND.POLE:
                                syoki_regist = true;
                                objDat.Kyori = Math.Abs(sokDat.Tuika);
                                if (i == 1) syoki_d = sokDat.Tuika;
                                else syoki_d -= sokDat.Tuika;
                                objDat.Tuika = syoki_d;
                                break;
                            case J_SKND.EBM:
                                syoki_regist = true;
                                objDat.Kyori = Math.Abs(sokDat.Tuika);
                                objDat.Tuika = NULL_VAL;
                                break;
                        }
                        objDat.Kyori = RoundUtility.Distance(objDat.Kyori);
                        syoki_d = RoundUtility.Distance(syoki_d);
                        objDat.Tuika = RoundUtility.Distance(objDat.Tuika);

                        if (IsNull(objDat.Kyori) && !IsNull(sokDat.Ts.Sui_Ang)) // 距離未計算の場合
                        {
                            switch (sokDat.Sok_Knd)
                            {
                                case J_SKND.HENKA:
                                    // This is the same base triangle as on the outbound run, but
                                    // syoki_radHa and syoki_h are updated only by return
                                    // sightings.
                                    objDat.Kyori = h_dist(syoki_radHa, syoki_h, sokDat.Ts.Sui_Ang, h_dist(sokDat.Ts.Ens_Ang, sokDat.Ts.Kyori));
                                    break;
                                case J_SKND.EBM:
                                    objDat.Kyori = h_dist(syoki_radHa, syoki_h, sokDat.Ts.Sui_Ang, h_dist(sokDat.Ts.Ens_Ang, sokDat.Ts.Kyori));
                                    break;
                                case J_SKND.NINNI:
                                    objDat.Kyori = h_dist(syoki_radHa, syoki_h, sokDat.Ts.Sui_Ang, h_dist(sokDat.Ts.Ens_Ang, sokDat.Ts.Kyori));
                                    break;
                            }
                            if (!IsNull(objDat.Kyori))
                            {
                                objDat.Kyori = RoundUtility.Distance(objDat.Kyori);
                                syoki_regist = true;
                            }

                            switch (sokDat.Sok_Knd)
                            {
                                case J_SKND.HENKA:
                                    // The chainage is built from syoki_base_d, the base sighting's
                                    // chainage, not from the running syoki_d. For example, 40.0
                                    // and a computed 12.5 give 52.5.
                                    if (!IsNull(objDat.Kyori) && IsNull(objDat.Tuika) && !IsNull(syoki_base_d))
                                        objDat.Tuika = syoki_d = syoki_base_d + objDat.Kyori;
                                    syoki_d = RoundUtility.Distance(syoki_d);
                                    objDat.Tuika = RoundUtility.Distance(objDat.Tuika);
                                    break;
                                default:
                                    break;
                            }
                        }
                        if (sokDat.Sok_Knd != J_SKND.POLE && !IsNull(sokDat.Ts.Sui_Ang) && !IsNull(objDat.Tuika))
                        {
                            syoki_h = RoundUtility.Distance(h_dist(sokDat.Ts.Ens_Ang, sokDat.Ts.Kyori));
                            syoki_radHa = sokDat.Ts.Sui_Ang;
                            syoki_base_d = objDat.Tuika;
                        }

                        if (sokDat.Sok_Knd != J_SKND.POLE)
                        {
                            objDat.Fs = sokDat.Ts.Moku;
                            objDat.Fs_Hiko = RoundUtility.Height(v_dist(sokDat.Ts.Ens_Ang, sokDat.Ts.Kyori));
                            objDat.Hyoko = syoki_kj + objDat.Fs_Hiko - objDat.Fs;
                            if (sokDat.Sok_Knd == J_SKND.EBM) _putValue(bm_lst, objDat.Sok_Name, objDat.Hyoko);
                        }
                        else
                        {
                            lastObj = _fList.Last();
                            objDat.Fs_Hiko = sokDat.Ts.Moku;
                            objDat.Hyoko = lastObj.Hyoko + objDat.Fs_Hiko;
                        }
                        objDat.Hyoko = RoundUtility.Height(objDat.Hyoko);
                        if (!IsNull(sokDat.Ts.Kui_Cho))
                        {
                            objDat.Kui_Cho = sokDat.Ts.Kui_Cho;
                            objDat.Jiban = objDat.Hyoko - objDat.Kui_Cho;
                        }
                        else
                        {
                            // 同じ名称は全部探す(トータルデータ解析結果とは異なる)
                            if (!string.IsNullOrEmpty(objDat.Sok_Name))
                            {
                                double val;
                                if (_getValue(kui_lst, objDat.Sok_Name, out val) == 0)
                                {
                                    objDat.Kui_Cho = RoundUtility.Height(val);
                                    objDat.Jiban = objDat.Hyoko - objDat.Kui_Cho;
                                }
                            }
                            if (IsNull(objDat.Kui_Cho)) objDat.Jiban = objDat.Hyoko;
                        }
                        objDat.Jiban = RoundUtility.Height(objDat.Jiban);
                        objDat.Sui_Ang = sokDat.Ts.Sui_Ang;
                        objDat.Ens_Ang = sokDat.Ts.Ens_Ang;
                        objDat.Sya_Kyo = sokDat.Ts.Kyori;
                        objDat.Bikou = sokDat.Ts.Memo;
                    }
                    else if (sokDat.Sok_Knd == J_SKND.TP) // TPの場合
                    {
                        objDat.Kousi = true; objDat.Sok_Name = sokDat.Sok_Name;
                        objDat.Bs = sokDat.Ts.Moku;
                        objDat.Bs_Hiko = RoundUtility.Height(v_dist(sokDat.Ts.Ens_Ang, sokDat.Ts.Kyori));

                        bool ok = false;
                        if (!string.IsNullOrEmpty(objDat.Sok_Name))
                        {
                            for (int j = _fList.Count - 1; j >= 0; j--)
                            {
                                lastObj = _fList[j];
                                if (lastObj.Sok_Name.Equals(objDat.Sok_Name))
                                {
                                    objDat.Hyoko = lastObj.Hyoko;
                                    objDat.Kui_Cho = lastObj.Kui_Cho;
                                    objDat.Jiban = lastObj.Jiban;
                                    if (!IsNull(lastObj.Tuika))
                                    {
                                        objDat.Tuika = syoki_d = lastObj.Tuika;
                                    }
                                    ok = true; break;
                                }
                            }
                        }
                        else
                        {
                            if (_fList.Count > 0)
                            {
                                lastObj = _fList.Last();
                                objDat.Sok_Name = lastObj.Sok_Name;
                                objDat.Hyoko = lastObj.Hyoko;
                                objDat.Kui_Cho = lastObj.Kui_Cho;
                                objDat.Jiban = lastObj.Jiban;
                                if (!IsNull(lastObj.Tuika))
                                {
                                    objDat.Tuika = syoki_d = lastObj.Tuika;
                                }
                                ok = true;
                            }
                        }
                        if (!ok) return (-302);
                        objDat.Hyoko = RoundUtility.Height(objDat.Hyoko);
                        objDat.Jiban = RoundUtility.Height(objDat.Jiban);

                        objDat.Kikai = RoundUtility.Height(objDat.Hyoko + objDat.Bs - objDat.Bs_Hiko);
                        double ki = objDat.Kikai;
                        syoki_kj = ki;
                        objDat.Sui_Ang = sokDat.Ts.Sui_Ang;
                        objDat.Ens_Ang = sokDat.Ts.Ens_Ang;
                        objDat.Sya_Kyo = sokDat.Ts.Kyori;
                        objDat.Bikou = sokDat.Ts.Memo;
                    }
                    objDat.Kan_Knd = sokDat.Kan_Knd; objDat.Sok_Knd = sokDat.Sok_Knd;
                }


                JsyuboDat inst2 = objDat.Clone() as JsyuboDat;
                _fList.Add(inst2);
                last_hyoko = objDat.Hyoko;
            }

            // 0 means every row was stored. Each failure returns before this point and leaves the
            // rows reduced so far in _fList.
            return (0);

        }

        /// <summary>
        /// 往復高差配分計算
        /// </summary>
        /// <param name="ob_lst"></param>        
        /// <param name="inf"></param>
        public static void Jdn_CalcHosei(List<JsyuboDat> ob_lst, JsyuboInf inf)
        {
            // Nothing is distributed for an empty list, or when the summary has neither a start
            // nor an end benchmark name.
            if (ob_lst.Count == 0) return;
            if (string.IsNullOrEmpty(inf.Sbm_Name) && string.IsNullOrEmpty(inf.Ebm_Name)) return;

            double t_hosei = 0, zen_t_hosei = 0;
            // Mode 1 spreads inf.Hei_Sa in equal steps per setup, and any other mode weights the
            // steps by distance. Both modes store each step as an integer in dat.Hosei and add the
            // cumulative amount to the elevations.
            if (_jkn.Hosei == 1) // 観測点数割
            {
                // 全据付数(固有据付を含む)取得
                int hen = 0, max;
                int k_max = 0;
                // The number of setups is the count of setup rows after the first, plus one for
                // the start.
                for (int i = 1; i < ob_lst.Count; i++)
                {
                    // Row 0 is skipped here because the increment below counts the start.
                    if (ob_lst[i].Kousi) k_max++;
                }
                k_max++;
                max = k_max;

                for (int i = 1; i < ob_lst.Count; i++)
                {
                    JsyuboDat dat = ob_lst[i]; // 各往路設置位置毎の観測計算結果を取得
                    // The last row always takes a step, even when it is a foresight, so the full
                    // Hei_Sa is reached at the end.
                    bool max_flg = (i == (ob_lst.Count - 1));
                    if (dat.Kousi | max_flg)
                    {
                        hen++;
                        // For example, Hei_Sa 0.006 with max 3 gives 0.002 at the first setup
                        // after the start, 0.004 at the second, and the full 0.006 on the last
                        // row.
                        if (max_flg) t_hosei = inf.Hei_Sa;
                        else t_hosei = (inf.Hei_Sa * hen) / max;
                        t_hosei = RoundUtility.Height(t_hosei);
                        // hosei is the step since the previous setup, so the steps add up to the
                        // rounded Hei_Sa.
                        double hosei = t_hosei - zen_t_hosei;

                        // 補正値を10mmまたは1mmで求めた10mmまたは1mmの整数に変換
                        double kb = (_jkn.T_Keta > 0) ? 10 : 1;
                        for (int j = 0; j < (_jkn.T_Keta - 1); j++) kb *= 10;
                        hosei *= kb;
                        hosei = RoundUtility.Numeric(hosei, Digit.D0);

                        dat.Hosei = (int)hosei;
                        zen_t_hosei = t_hosei;
                        // inf.Hosei sums the integer steps, so it gives the total correction in
                        // the same units.
                        inf.Hosei += dat.Hosei;
                    }
                    // Rows without an elevation are left alone. The others get the cumulative
                    // t_hosei of the latest setup at or before them. Row 0 is never adjusted in
                    // this mode.
                    if (!IsNull(dat.Hyoko))
                    {
                        dat.Hyoko = RoundUtility.Height(dat.Hyoko + t_hosei);
                        if (!IsNull(dat.Kui_Cho)) dat.Jiban = dat.Hyoko - dat.Kui_Cho;
                        else dat.Jiban = dat.Hyoko;
                        dat.Jiban = RoundUtility.Height(dat.Jiban);
                        if (dat.Kousi)
                        {
                            // A setup's instrument height is rebuilt from its corrected elevation,
                            // backsight and backsight vertical difference, skipping any part that
                            // is null.
                            dat.Kikai = dat.Hyoko;
                            if (!IsNull(dat.Bs)) dat.Kikai += dat.Bs;
                            if (!IsNull(dat.Bs_Hiko)) dat.Kikai -= dat.Bs_Hiko;
                            dat.Kikai = RoundUtility.Height(dat.Kikai);
                        }
                    }
                }
            }
            else
            {
                // 全距離を取得
                double sum_kyori = 0, nirui_kyori = 0;
                // Only rows with both a distance and a chainage count toward the total distance.
                // The share for each row is the misclosure times the distance so far over the
                // total.
                for (int i = 0; i < ob_lst.Count; i++)
                {
                    JsyuboDat dat = ob_lst[i];
                    // Rows lacking either a distance or a chainage add nothing to the total. EBM
                    // rows, whose chainage is NULL_VAL, therefore never count.
                    if (!IsNull(dat.Kyori) && !IsNull(dat.Tuika))
                    {
                        sum_kyori += Math.Abs(dat.Kyori);
                    }
                }

                for (int i = 0; i < ob_lst.Count; i++)
                {
                    JsyuboDat dat = ob_lst[i]; // 各往路設置位置毎の観測計算結果を取得
                    // Unlike mode 1, this mode includes row 0, which can take a step itself.
                    if (!IsNull(dat.Kyori) && !IsNull(dat.Tuika))
                    {
                        nirui_kyori += Math.Abs(dat.Kyori);
                    }

                    bool max_flg = (i == (ob_lst.Count - 1));
                    if (dat.Kousi | max_flg)
                    {
                        // For example, Hei_Sa 0.006 with 40.0 of a 60.0 total covered so far gives
                        // 0.004 at that setup.
                        if (max_flg) t_hosei = inf.Hei_Sa;
                        else t_hosei = inf.Hei_Sa * nirui_kyori / sum_kyori;
                        t_hosei = RoundUtility.Height(t_hosei);
                        double hosei = t_hosei - zen_t_hosei;

                        // 補正値を10mmまたは1mmで求めた10mmまたは1mmの整数に変換
                        double kb = (_jkn.T_Keta > 0) ? 10 : 1;
                        for (int j = 0; j < (_jkn.T_Keta - 1); j++) kb *= 10;
                        hosei *= kb;
                        hosei = RoundUtility.Numeric(hosei, Digit.D0);

                        dat.Hosei = (int)hosei;
                        zen_t_hosei = t_hosei;
                        inf.Hosei += dat.Hosei;
                    }
                    if (!IsNull(dat.Hyoko))
                    {
                        dat.Hyoko = RoundUtility.Height(dat.Hyoko + t_hosei);
                        if (!IsNull(dat.Kui_Cho)) dat.Jiban = dat.Hyoko - dat.Kui_Cho;
                        else dat.Jiban = dat.Hyoko;
                        dat.Jiban = RoundUtility.Height(dat.Jiban);
                        if (dat.Kousi)
                        {
                            dat.Kikai = dat.Hyoko;
                            if (!IsNull(dat.Bs)) dat.Kikai += dat.Bs;
                            if (!IsNull(dat.Bs_Hiko)) dat.Kikai -= dat.Bs_Hiko;
                            dat.Kikai = RoundUtility.Height(dat.Kikai);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Merges a setup row into the foresight row just before it when both carry the same point
        /// name. The backsight data moves onto the foresight row, and the setup row is removed. The
        /// loop walks backwards so removals don't shift the indices still to be visited.
        /// </summary>
        public static void Jdn_DelRenzok(List<JsyuboDat> ob_lst)
        {
            int cnt = ob_lst.Count;
            // The loop stops at index 1 because row 0 has no row before it.
            for (int i = cnt - 1; i >= 1; i--)
            {
                JsyuboDat obj = ob_lst[i];
                if (obj.Kousi)
                {
                    JsyuboDat obj1 = ob_lst[i - 1];
                    // A named TP copies its elevation from the latest earlier row of the same
                    // name, and an unnamed TP takes the last row's name. In both cases that row is
                    // obj1, so the merged elevation is unchanged.
                    if (!obj1.Kousi && obj1.Sok_Name.Equals(obj.Sok_Name))
                    {
                        // The foresight row keeps its own distance and takes the setup's distance
                        // only when it has none.
                        if (IsNull(obj1.Kyori) && !IsNull(obj.Kyori)) obj1.Kyori = obj.Kyori;
                        obj1.Kousi = true;
                        // The backsight and instrument height move over while the foresight's Fs
                        // and Hyoko stay, so Jdn_CalcSumHiko counts both readings on the one row.
                        obj1.Bs = obj.Bs; obj1.Bs_Hiko = obj.Bs_Hiko; obj1.Kikai = obj.Kikai;
                        if (string.IsNullOrEmpty(obj1.Bikou) && !string.IsNullOrEmpty(obj.Bikou))
                        {
                            obj1.Bikou = obj.Bikou;
                        }
                        // The extra decrement skips the merged row, so it is not compared again as
                        // a setup.
                        ob_lst.RemoveAt(i); i--;
                    }
                }
            }
        }

        /// <summary>
        /// Sums the backsights and foresights into inf. A setup row without its own foresight takes
        /// the foresight of the latest earlier row of the same name. The last row is counted as a
        /// foresight even when it is not a setup. Bs_Fs is the net rise, with vertical differences
        /// removed.
        /// </summary>
        public static void Jdn_CalcSumHiko(List<JsyuboDat> ob_lst, JsyuboInf inf)
        {
            // With no rows, inf keeps its reset values.
            int cnt = ob_lst.Count; if (cnt == 0) return;

            JsyuboDat obj = ob_lst[0];
            // Row 0 contributes only its backsight, because the start row has no foresight.
            if (!IsNull(obj.Bs)) inf.Bs = RoundUtility.Height(obj.Bs);
            if (!IsNull(obj.Bs_Hiko)) inf.Bs_Hiko = RoundUtility.Height(obj.Bs_Hiko);
            // Hen_Cnt counts setups, starting with the start row.
            inf.Hen_Cnt = 1;

            // min and max stay NULL_VAL while no row has a chainage, and in that case no chainage
            // span is added below.
            double min = NULL_VAL, max = NULL_VAL; if (!IsNull(obj.Tuika)) min = max = obj.Tuika;
            for (int i = 1; i < cnt; i++)
            {
                obj = ob_lst[i];
                if (obj.Kousi)
                {
                    if (!IsNull(obj.Bs)) inf.Bs = RoundUtility.Height(inf.Bs + obj.Bs);
                    if (!IsNull(obj.Bs_Hiko)) inf.Bs_Hiko = RoundUtility.Height(inf.Bs_Hiko + obj.Bs_Hiko);

                    // This case arises when Jdn_DelRenzok has not run: the setup row has no
                    // foresight of its own.
                    if (IsNull(obj.Fs) && IsNull(obj.Fs_Hiko))
                    {
                        // The search stops at index 1, so the start row never supplies a
                        // foresight.
                        for (int j = i - 1; j >= 1; j--)
                        {
                            JsyuboDat obj1 = ob_lst[j];
                            if (obj1.Sok_Name.Equals(obj.Sok_Name))
                            {
                                if (!IsNull(obj1.Fs)) inf.Fs = RoundUtility.Height(inf.Fs + obj1.Fs);
                                if (!IsNull(obj1.Fs_Hiko)) inf.Fs_Hiko = RoundUtility.Height(inf.Fs_Hiko + obj1.Fs_Hiko);
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (!IsNull(obj.Fs)) inf.Fs = RoundUtility.Height(inf.Fs + obj.Fs);
                        if (!IsNull(obj.Fs_Hiko)) inf.Fs_Hiko = RoundUtility.Height(inf.Fs_Hiko + obj.Fs_Hiko);
                    }
                    inf.Hen_Cnt++;
                }
                else if (i == (cnt - 1))
                {
                    // Foresight rows other than the last are not summed directly. Only setups, or
                    // the same-named rows they borrow from, count.
                    if (!IsNull(obj.Fs)) inf.Fs = RoundUtility.Height(inf.Fs + obj.Fs);
                    if (!IsNull(obj.Fs_Hiko)) inf.Fs_Hiko = RoundUtility.Height(inf.Fs_Hiko + obj.Fs_Hiko);
                }
              
                if (!IsNull(obj.Kyori))
                {
                    // Only the first distance and the last row's distance are added. The chainage
                    // span in between is added after the loop.
                    if (IsNull(inf.Dist)) inf.Dist = Math.Abs(obj.Kyori);
                    else if (i == (cnt - 1)) inf.Dist += Math.Abs(obj.Kyori);
                }
                if (!IsNull(obj.Tuika))
                {
                    // Despite the names, min ends up as the largest chainage and max as the
                    // smallest, so min - max is the non-negative span.
                    if (IsNull(min)) min = max = obj.Tuika;
                    else if (min < obj.Tuika) min = obj.Tuika;
                    else if (obj.Tuika < max) max = obj.Tuika;
                }
            }

            // For example, a backsight sum of 3.000 and a foresight sum of 1.750, both with zero
            // vertical differences, give Bs_Fs 1.250.
            inf.Bs_Fs = RoundUtility.Height(inf.Bs - inf.Bs_Hiko - (inf.Fs - inf.Fs_Hiko));

            // For example, chainages 0.0, 20.0 and 40.0 leave min 40.0 and max 0.0, a span of
            // 40.0.
            if (!IsNull(min))
            {
                // The span is added to whatever distances the loop collected, or becomes Dist on
                // its own.
                if (!IsNull(inf.Dist)) inf.Dist += (min - max);
                else inf.Dist = (min - max);
            }
            if (!IsNull(inf.Dist)) inf.Dist = RoundUtility.Distance(inf.Dist);
        }

        /// <summary>
        /// Clears only the chosen run's row list. The summaries and _sList are untouched.
        /// </summary>
        public static void Jdn_InitSyubo(bool ouro)
        {
            if (ouro) _oList.Clear();
            else _fList.Clear();
        }

        /// <summary>
        /// Clears both runs and always returns 0.
        /// </summary>
        public static int Jdn_InitSyubo()
        {
            Jdn_InitSyubo(true); Jdn_InitSyubo(false);
            return (0);
        }

        /// <summary>
        /// Flips a distance to negative when the chainage runs against the direction of the run. On
        /// the outbound run that is a decreasing chainage, and on the return run an increasing one.
        /// </summary>
        public static void Jdn_ChkKyori(bool ouro, List<JsyuboDat> ob_lst)
        {
            int cnt = ob_lst.Count;
            if (cnt == 0) return;

            // Row 0's chainage seeds the comparison. If it is null, the first row with a chainage
            // takes over that role.
            double prev = ob_lst[0].Tuika;
            if (ouro)
            {
                for (int i = 1; i < cnt; i++)
                {
                    JsyuboDat obj = ob_lst[i];
                    if (!IsNull(prev) && !IsNull(obj.Tuika))
                    {
                        // For example, on the outbound run a previous chainage of 20.0 and a
                        // current one of 15.0 turn a Kyori of 5.0 into -5.0. Distances that are
                        // already negative stay as they are.
                        if (obj.Tuika < prev)
                        {
                            if (!IsNull(obj.Kyori))
                            {
                                if (obj.Kyori > 0) obj.Kyori *= -1;
                            }
                        }
                    }
                    // Rows without a chainage do not move the reference, so the comparison skips
                    // across them.
                    if (!IsNull(obj.Tuika)) prev = obj.Tuika;
                }
            }
            else
            {
                for (int i = 1; i < cnt; i++)
                {
                    JsyuboDat obj = ob_lst[i];
                    if (!IsNull(prev) && !IsNull(obj.Tuika))
                    {
                        if (prev < obj.Tuika)
                        {
                            if (!IsNull(obj.Kyori))
                            {
                                if (obj.Kyori > 0) obj.Kyori *= -1;
                            }
                        }
                    }
                    if (!IsNull(obj.Tuika)) prev = obj.Tuika;
                }
            }
        }
        /// <summary>
        /// Shifts every return elevation, and the instrument heights of setup rows, by hei_sa.
        /// Ground heights are recomputed from the pile heights.
        /// </summary>
        public static void Jdn_OffsetFuku(double hei_sa, List<JsyuboDat> ob_lst, JsyuboInf inf)
        {
            // Syu_Hyo moves with the rows, so the summary start matches the shifted first row.
            inf.Syu_Hyo += hei_sa;
            int cnt = ob_lst.Count;
            for (int k = 0; k < cnt; k++)
            {
                JsyuboDat dat = ob_lst[k]; // 各往路設置位置毎の観測計算結果を取得

                // Rows with a null elevation are skipped entirely. Hyoko is not rounded after the
                // shift, but Jiban is.
                if (!IsNull(dat.Hyoko))
                {
                    dat.Hyoko += hei_sa;
                    // Jiban is rebuilt only where one was already set.
                    if (!IsNull(dat.Jiban))
                    {
                        if (!IsNull(dat.Kui_Cho)) dat.Jiban = dat.Hyoko - dat.Kui_Cho;
                        else dat.Jiban = dat.Hyoko;
                        dat.Jiban = RoundUtility.Height(dat.Jiban);
                    }
                    // Only setup rows carry an instrument height to shift.
                    if (dat.Kousi && !IsNull(dat.Kikai))
                    {
                        dat.Kikai += hei_sa;
                    }
                }
            }
        }

        /// <summary>
        /// Full reduction pipeline. Order matters: outbound first (its last elevation seeds the
        /// return start), then pile heights from the outbound data, then return, then merging of
        /// consecutive rows, sums, closure split, distribution, distance signs, and finally
        /// shifting the return run onto the adjusted outbound close.
        /// </summary>
        public static int Jdn_CalcSyubo(bool hosei, bool syubo)
        {
            // The data set current on entry is remembered so it can be reopened on every exit,
            // including the error returns.
            bool oldOuro = JudanServiceModel.Jdn_CurOuro();

            // 集計リストの初期化
            Jdn_InitSyubo(); Jdn_NulSyuboInf(_oInf); Jdn_NulSyuboInf(_fInf);

            // 計算条件の生成
            RegInst ins = ProjectManager.GetContainer<RegInst>();
            // VerticalOffset values other than T0 and H0 leave Va_Kbn at its previous value.
            switch (ins.VerticalAngleOffset)
            {
                case VerticalOffset.T0: _jkn.Va_Kbn = 1; break;
                case VerticalOffset.H0: _jkn.Va_Kbn = 2; break;
            }
            // The correction mode is fixed to per-setup distribution, so the distance-weighted
            // branch of Jdn_CalcHosei is not reached from this method.
            _jkn.Hosei = 1;

            // 高低丸め桁数
            _jkn.T_Keta = (int)(RoundUtility.HeightDigit);

            // 高低丸め方法(0:四捨五入  1：切り捨て  2:切り上げ)
            _jkn.T_Hoho = RoundUtility.HeightRounding;

            // 距離丸め桁数(1:mm単位   10:cm単位)
            _jkn.K_Keta = (int)(RoundUtility.DistanceDigit);

            // 距離丸め方法(0:四捨五入   1：切り捨て   2：切り上げ)
            _jkn.K_Hoho = RoundUtility.DistanceRounding;

            // 作業変数の初期化
            double last_hyoko = NULL_VAL;
            // bm_lst collects end-benchmark elevations during each run, and kui_lst holds the
            // outbound pile heights for the return run. Both are local to this call.
            List<Value_Data> bm_lst = new List<Value_Data>();
            List<Value_Data> kui_lst = new List<Value_Data>();

            // 水準標名称、標高
            DbJudanBMJoho joho = JudanServiceModel.Jdn_GetBM_Joho();
            // 往路出発及び終点水準標情報
            if (!string.IsNullOrEmpty(joho.Sbm_Name))
            {
                // Without a start benchmark name, Syu_Hyo stays NULL_VAL and the outbound summary
                // below is skipped.
                _oInf.Sbm_Name = joho.Sbm_Name; _oInf.Syu_Hyo = joho.Sbm_Hyo;
            }
            if (!string.IsNullOrEmpty(joho.Ebm_Name))
            {
                _oInf.Ebm_Name = joho.Ebm_Name; _oInf.Hei_Hyo = joho.Ebm_Hyo;
            }
            else if(joho.Hoho == J_HOHO.HUKUSIKI) //往復の場合
            {
                // For a HUKUSIKI survey without an end benchmark, the outbound run closes on the
                // start benchmark.
                _oInf.Ebm_Name = joho.Sbm_Name; _oInf.Hei_Hyo = joho.Sbm_Hyo;
            }

            // The outbound reduction must run before the return reduction. The return's TP start
            // looks up rows in _oList, and its last_hyoko comes from this run.
            JudanServiceModel.Jdn_OpnSokDat(true); // 往路のデータ
            // A negative code from the outbound run is returned unchanged, after the entry data
            // set is reopened.
            int ret = Jdn_CalcOuro(bm_lst, ref last_hyoko); // 往路集計
            if (ret < 0)
            {
                if (JudanServiceModel.Jdn_CurOuro() != oldOuro) JudanServiceModel.Jdn_OpnSokDat(oldOuro);
                return (ret);
            }
            // Without a known end elevation, the outbound close is its own computed last
            // elevation, so its misclosure becomes zero.
            if (IsNull(_oInf.Hei_Hyo))
            {
                _oInf.Hei_Hyo = last_hyoko;
            }

            // 往路情報集計
            if (!IsNull(_oInf.Syu_Hyo) && !IsNull(_oInf.Hei_Hyo) && _oList.Count > 0)
            {
                // For example, Syu_Hyo 10.000 and Hei_Hyo 11.250 give Sa_Dh 1.250.
                double d_syu = RoundUtility.Height(_oInf.Syu_Hyo),
                    d_hei = RoundUtility.Height(_oInf.Hei_Hyo);
                _oInf.Sa_Dh = RoundUtility.Height(d_hei - d_syu);
                _oInf.Dh = _oInf.Sa_Dh;
                if (!IsNull(last_hyoko))
                {
                    // For example, Hei_Hyo 11.250 and a computed close of 11.244 give Hei_Sa
                    // 0.006, which Jdn_CalcHosei spreads over the run.
                    _oInf.Hei_Sa = RoundUtility.Height(d_hei - last_hyoko);
                }
            }
            // bm_lst is emptied so the return run starts with no recorded end benchmarks.
            _initValue(bm_lst);

            // 復路情報作成
            if (!string.IsNullOrEmpty(joho.Ebm_Name)) // 出発往復差異の場合 
            {
                // The return run starts where the outbound run ended: on the end benchmark when
                // one is named, otherwise on the start benchmark for HUKUSIKI.
                _fInf.Sbm_Name = joho.Ebm_Name; _fInf.Syu_Hyo = joho.Ebm_Hyo;
            }
            else if (joho.Hoho == J_HOHO.HUKUSIKI) // 往復の場合 
            {
                _fInf.Sbm_Name = joho.Sbm_Name; _fInf.Syu_Hyo = joho.Sbm_Hyo;
            }
            else if (joho.Hoho == J_HOHO.NIHEN && !IsNull(last_hyoko)) // 往復差ありで終点未入力の場合
            {
                // For NIHEN without an end benchmark, the return start takes the outbound computed
                // close and no name, which is the case f_flg tests below.
                _fInf.Syu_Hyo = last_hyoko;
            }
            if (!string.IsNullOrEmpty(joho.Sbm_Name)) // 復路終点水準標名称
            {
                // The return run closes on the start benchmark.
                _fInf.Ebm_Name = joho.Sbm_Name; _fInf.Hei_Hyo = joho.Sbm_Hyo;
            }
            
            // The outbound data is reopened only to collect pile heights. The return run looks
            // them up by name when its own reading has none.
            JudanServiceModel.Jdn_OpnSokDat(true); // 往路のデータ
            Jdn_GetOuroKuicho(kui_lst);   // 往路の杭長取得
            JudanServiceModel.Jdn_OpnSokDat(false); // 復路のデータ

            // last_hyoko goes in holding the outbound close and comes back holding the return
            // close.
            ret = Jdn_CalcFukuro(bm_lst, kui_lst, ref last_hyoko); // 復路集計
            if (ret < 0)
            {
                if (JudanServiceModel.Jdn_CurOuro() != oldOuro) JudanServiceModel.Jdn_OpnSokDat(oldOuro);
                return (ret);
            }
            // kui_lst is no longer needed once the return run is reduced.
            _initValue(kui_lst);

            // 復路情報集計
            if (!IsNull(_fInf.Syu_Hyo) && !IsNull(_fInf.Hei_Hyo) && _fList.Count > 0)
            {
                double d_syu = RoundUtility.Height(_fInf.Syu_Hyo),
                    d_hei = RoundUtility.Height(_fInf.Hei_Hyo);
                _fInf.Sa_Dh = RoundUtility.Height(d_hei - d_syu);
                _fInf.Dh = _fInf.Sa_Dh;
                if (!IsNull(last_hyoko))
                {
                    _fInf.Hei_Sa = RoundUtility.Height(d_hei - last_hyoko);
                }
            }
            _initValue(bm_lst);

            // 連続の前視後視同時存在排除
            if (syubo)
            {
                // syubo selects merging. Without it, setup rows keep no foresight, and
                // Jdn_CalcSumHiko borrows one by name.
                Jdn_DelRenzok(_oList);
                Jdn_DelRenzok(_fList);
            }

            // 集計
            Jdn_CalcSumHiko(_oList, _oInf); // 往路集計
            Jdn_CalcSumHiko(_fList, _fInf); // 復路集計

            // The two-way split applies only when a return run exists, has no start benchmark
            // name, and both of its end elevations are known.
            bool f_flg = (_fList.Count > 0 && string.IsNullOrEmpty(_fInf.Sbm_Name)
                && !IsNull(_fInf.Syu_Hyo) && !IsNull(_fInf.Hei_Hyo));
            // Given how _fInf is filled above, this holds only for NIHEN with no end benchmark
            // name, a named start benchmark and a known outbound close.
            if (f_flg) // 往復差異の場合
            {
                // The closing error is split evenly between the runs. For example, an outbound
                // BS-FS of 1.250 and a return BS-FS of -1.230 give hei_sa = 1.240. The outbound
                // closes with a misclosure of -0.010, and the return with 1.240 - 1.230 = 0.010
                // after the sign flip.
                double hei_sa = RoundUtility.Height((_oInf.Bs_Fs - _fInf.Bs_Fs) / 2);
                _oInf.Hei_Sa = RoundUtility.Height(hei_sa - _oInf.Bs_Fs);
                // In this case Hei_Hyo still holds the outbound computed close, and adding Hei_Sa
                // moves it to the adjusted close.
                _oInf.Hei_Hyo += _oInf.Hei_Sa;

                // The return run's target difference is -hei_sa, because it runs back toward the
                // start.
                _fInf.Hei_Sa = RoundUtility.Height((-hei_sa) - _fInf.Bs_Fs);

                double d_syu = RoundUtility.Height(_oInf.Syu_Hyo),
                    d_hei = RoundUtility.Height(_oInf.Hei_Hyo);
                _oInf.Sa_Dh = RoundUtility.Height(d_hei - d_syu);
                _oInf.Dh = _oInf.Sa_Dh;
                // The return height difference is the outbound one negated, because the return run
                // covers the same span in the opposite direction.
                _fInf.Sa_Dh = _fInf.Dh = -_oInf.Sa_Dh;
            }

            // 往復高差配分
            if (hosei)
            {
                // hosei selects whether the misclosures are distributed at all. Each run is
                // distributed over its own Hei_Sa.
                Jdn_CalcHosei(_oList, _oInf);
                Jdn_CalcHosei(_fList, _fInf);
            }

            // Signs are set after distribution. Jdn_CalcHosei uses absolute distances, so the
            // order affects only what the rows show.
            Jdn_ChkKyori(true, _oList);
            Jdn_ChkKyori(false, _fList);

            // After distribution the return run may start at a different height than the adjusted
            // outbound close. Every return row is shifted by that gap so both runs meet. A gap
            // within ZERO is left alone.
            if(f_flg) // 往復差異の場合
            {
                // dh is the return start, which in this case is the outbound computed close, and
                // hh is the adjusted outbound close. For example, 11.244 and 11.250 shift every
                // return row by 0.006.
                double dh = RoundUtility.Height(_fInf.Syu_Hyo),
                       hh = RoundUtility.Height(_oInf.Hei_Hyo);
                double vv = Math.Abs(hh-dh);              
                if (vv > ZERO)
                {
                    Jdn_OffsetFuku(hh - dh, _fList, _fInf);
                }
            }

            // Both runs were opened while computing, so the data set that was current on entry is
            // opened again.
            if (JudanServiceModel.Jdn_CurOuro() != oldOuro)
            {
                JudanServiceModel.Jdn_OpnSokDat(oldOuro); // 自動で帰る
            }

            // 0 means both runs were reduced, summed and adjusted.
            return (0);
        }
        /// <summary>
        /// Counts the rows currently stored, which after Jdn_DelRenzok can be fewer than the
        /// observations.
        /// </summary>
        public static int Jdn_GetSyuboCnt(bool ouro)
        {
            if (ouro) return (_oList.Count); else return (_fList.Count);
        }
        /// <summary>
        /// Returns -1 for an index past the end. Otherwise it returns 0 with a clone, so changes to
        /// dat do not reach the stored row.
        /// </summary>
        public static int Jdn_GetSyubo(bool ouro, int idx, ref JsyuboDat dat)
        {
            JsyuboDat inst = null;
            if (ouro)
            {
                if (idx >= _oList.Count) return (-1);
                inst = _oList[idx]; 
            }
            else
            {
                if (idx >= _fList.Count) return (-1);
                inst = _fList[idx];
            }
            if (inst == null) return (-1);

            dat = inst.Clone() as JsyuboDat;
            return (0);
        }
        /// <summary>
        /// Hands out clones, so callers cannot change the stored sums. Always returns 0.
        /// </summary>
        public static int Jdn_GetSyuboInf(bool ouro, out JsyuboInf inf)
        {
            if (ouro) inf = _oInf.Clone() as JsyuboInf; 
            else inf = _fInf.Clone() as JsyuboInf; 
            return (0);
        }

        /// <summary>
        /// Builds the product list from the outbound point, change and pole rows. Each point is
        /// averaged with return rows that have the same name and the same chainage, within ZERO. If
        /// several return rows match, the averaging is applied once per match, so later matches are
        /// weighted more.
        /// </summary>
        public static int Jdn_CalcSeika()
        {
            // Starts from an empty _sList, so each call rebuilds the product list from the current
            // _oList and _fList.
            Jdn_InitSeika(); // 集計リストの初期化

            // 往路を元に生産物リストを作成
            int cnt = _oList.Count;
            for (int i = 0; i < cnt; i++)
            {
                JsyuboDat obj = _oList[i];
                // Only SOK, HENKA and POLE rows become products. NINNI, EBM, TP and start rows do
                // not.
                switch (obj.Sok_Knd)
                {
                    case J_SKND.SOK:
                    case J_SKND.HENKA:
                    case J_SKND.POLE:
                        JseikaDat oSk = new JseikaDat();
                        oSk.Sok_Name = obj.Sok_Name;
                        oSk.Tuika = obj.Tuika;
                        oSk.Jiban = obj.Jiban;
                        oSk.Hyoko = obj.Hyoko;
                        oSk.Bikou = obj.Bikou;
                        // Henka marks change-point rows so that Jdn_GetSeikaCnt can count them.
                        oSk.Henka = (obj.Sok_Knd == J_SKND.HENKA);
                        _sList.Add(oSk);
                        break;
                }
            }

            // 復路を後ろから探し、一致する点は平均値をセットする
            cnt = _sList.Count;
            for (int i = 0; i < cnt; i++)
            {
                JseikaDat oSk = _sList[i];

                int cnt2 = _fList.Count;
                // The return list is walked from its end, so the last stored match is averaged in
                // first and earlier matches follow.
                for (int j = cnt2 - 1; j >= 0; j--)
                {
                    JsyuboDat fObj = _fList[j];
                    // Two NULL_VAL chainages also compare equal here, so same-named rows without a
                    // chainage pair up as well.
                    if (Math.Abs(oSk.Tuika - fObj.Tuika) < ZERO && oSk.Sok_Name.Equals(fObj.Sok_Name))
                    {
                        if (IsNull(oSk.Jiban))
                        {
                            oSk.Jiban = fObj.Jiban;
                        }
                        else if (!IsNull(fObj.Jiban))
                        {
                            // For example, 9.704 and 9.700 average to 9.702. A null on either side
                            // keeps the other value.
                            oSk.Jiban = RoundUtility.Height((oSk.Jiban + fObj.Jiban) / 2);
                        }

                        if (IsNull(oSk.Hyoko))
                        {
                            oSk.Hyoko = fObj.Hyoko;
                        }
                        else if (!IsNull(fObj.Hyoko))
                        {
                            oSk.Hyoko = RoundUtility.Height((oSk.Hyoko + fObj.Hyoko) / 2);
                        }
                        // The outbound note is kept, and a return note is used only when the
                        // outbound one is empty.
                        if (!string.IsNullOrEmpty(fObj.Bikou) && string.IsNullOrEmpty(oSk.Bikou))
                        {
                            oSk.Bikou = fObj.Bikou;
                        }
                    }
                }
            }

            return (0);
        }

        /// <summary>
        /// cnt receives the product count and henka_cnt the number of those that are change points.
        /// Always returns 0.
        /// </summary>
        public static int Jdn_GetSeikaCnt(ref int cnt, ref int henka_cnt)
        {
            cnt = _sList.Count;
            int sum = 0;
            for (int i = 0; i < cnt; i++)
            {
                if (_sList[i].Henka) sum++;
            }
            henka_cnt = sum;

            return (0);
        }
        /// <summary>
        /// Returns null for an index past the end, otherwise a clone of the product.
        /// </summary>
        public static JseikaDat Jdn_GetSeika(int idx)
        {
            if (idx >= _sList.Count) return (null);

            return (_sList[idx].Clone() as JseikaDat);
        }
        public static int Jdn_InitSeika()
        {
            _sList.Clear(); return (0);
        }
        /// <summary>
        /// Horizontal distance between two sightings from one setup, by the law of cosines. The
        /// first six arguments are checked in order, and the code -1 to -6 names the first one that
        /// is null.
        /// </summary>
        public static int Jdn_CalKyori(double pre_sui, double pre_ens, double pre_kyori,double nxt_sui, double nxt_ens, double nxt_kyori,ref double sui_kyori)
        {
            if (IsNull(pre_sui)) return (-1);
            if (IsNull(pre_ens)) return (-2);
            if (IsNull(pre_kyori)) return (-3);
            if (IsNull(nxt_sui)) return (-4);
            if (IsNull(nxt_ens)) return (-5);
            if (IsNull(nxt_kyori)) return (-6);

            // Each slope distance becomes a rounded horizontal distance first, and the
            // law-of-cosines result is rounded again. The split between horizontal and vertical
            // follows _jkn.Va_Kbn as last set by Jdn_CalcSyubo.
            double pre = RoundUtility.Distance(h_dist(pre_ens, pre_kyori));
            double nxt = RoundUtility.Distance(h_dist(nxt_ens, nxt_kyori));
            sui_kyori = RoundUtility.Distance(h_dist(pre_sui, pre, nxt_sui, nxt));

            return (0);
        }
    }
}
