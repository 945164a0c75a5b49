/*
 * Parses memo strings that begin with a registered code, such as "HB1.5W2", into the code, an S/E
 * letter, an L/R letter and numeric height, width or length values. It also splits '&'-joined memo
 * lists and projects a point along a line. Init fills a static code table that every lookup
 * depends on. Until Init runs, the used count is 0, so SearchName returns -1 and Change and Bunkai
 * find nothing. Change and Bunkai both locate a record with SearchName and then read the parts
 * that the record's Inp flags call for, in a fixed order after the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ProjectSally.Model;
using Melvovex.Calc;

namespace ProjectSally.ViewModel
{
	public class OdanMemoSrv
	{
        /// <summary>
        /// Bit flags that are ORed into MemoRec.Inp to say which parts follow a code; Change reads
        /// them in the order S/E letter (INP_S), L/R letter (INP_R), height (INP_H), 'W' plus width
        /// (INP_W), and length (INP_L).
        /// </summary>
        public static readonly int INP_H = 0x01;
        public static readonly int INP_W = 0x02;
        public static readonly int INP_L = 0x04;
        public static readonly int INP_S = 0x08;
        public static readonly int INP_R = 0x10;

        public class MemoRec
        {
            /// <summary>
            /// These have the same bit values as the outer flags; Bunkai tests against these and
            /// Change tests against the outer ones, so the two sets must stay equal.
            /// </summary>
            public static readonly int INP_H = 0x01;
            public static readonly int INP_W = 0x02;
            public static readonly int INP_L = 0x04;
            public static readonly int INP_S = 0x08;
            public static readonly int INP_R = 0x10;

            /// <summary>
            /// Num is the value Change returns on a match; every registered record uses a positive
            /// number, so 0 can mean "no match".
            /// </summary>
            public int Num { get; set; }
            public int Inp { get; set; }
            public string Str { get; set; } 

            public MemoRec()
            {
            }
            public MemoRec(int num, int inp, string str)
            {
                Num = num;
                Inp = inp;
                Str = str;
            }
        }

        /// <summary>
        /// Change writes each field only when its flag applies and parsing reaches it, so values
        /// from an earlier call carry over unless a fresh instance is passed.
        /// </summary>
        public class MemoInp
        {
            public double H { get; set; }
            public double W { get; set; } 
            public SisyuType Sisyu { get; set; }    // 种类(S/E)
            public SayuType Sayu { get; set; }      // 左右(R/L)
            public string Kigou { get; set; }

            public MemoInp()
            {
            }
        }

        /// <summary>
        /// This is a fixed table of MEMO_MAX slots; only the first _MCnt slots hold real codes, and
        /// the empty records after them are never reached by SearchName.
        /// </summary>
        static List<MemoRec> _Memo;
        static int _MCnt;

        public OdanMemoSrv()
		{
		}
        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        public static int Init()
        {
            // Every slot is pre-filled so the indexed assignments below can overwrite them; this
            // needs MEMO_MAX of at least 29, the number of codes registered, or the List indexer
            // throws ArgumentOutOfRangeException.
            _Memo = new List<MemoRec>();
            for (int i = 0; i < OdanSurveyModel.MEMO_MAX; i++)
            {
                _Memo.Add(new MemoRec());
            }
            // SearchName returns the first prefix match in this order, so a code that is a prefix
            // of a later code would hide it; calling Init again rebuilds the whole table.
            _MCnt = 0;
            _Memo[_MCnt++] = new MemoRec(1, INP_H, "PF");
            _Memo[_MCnt++] = new MemoRec(2, INP_H, "PT");
            _Memo[_MCnt++] = new MemoRec(3, INP_H, "PG");
            _Memo[_MCnt++] = new MemoRec(4, INP_H, "PP");
            _Memo[_MCnt++] = new MemoRec(5, INP_H, "PK");
            _Memo[_MCnt++] = new MemoRec(6, INP_H, "KB");

            _Memo[_MCnt++] = new MemoRec(11, INP_H | INP_W, "HB");
            _Memo[_MCnt++] = new MemoRec(12, INP_H | INP_W, "HK");
            _Memo[_MCnt++] = new MemoRec(13, INP_H | INP_W, "HT");
            _Memo[_MCnt++] = new MemoRec(14, INP_H | INP_W, "HR");
            _Memo[_MCnt++] = new MemoRec(15, INP_H | INP_W, "HI");
            _Memo[_MCnt++] = new MemoRec(16, INP_H | INP_W, "UU");
            _Memo[_MCnt++] = new MemoRec(17, INP_H | INP_W | INP_R, "L1");

            _Memo[_MCnt++] = new MemoRec(21, INP_S, "RA");
            _Memo[_MCnt++] = new MemoRec(22, INP_S, "RB");
            _Memo[_MCnt++] = new MemoRec(23, INP_S, "RC");
            _Memo[_MCnt++] = new MemoRec(24, INP_S, "RR");
            _Memo[_MCnt++] = new MemoRec(25, INP_S, "RI");
            _Memo[_MCnt++] = new MemoRec(26, INP_S, "RW");

            _Memo[_MCnt++] = new MemoRec(31, INP_S, "MD");
            _Memo[_MCnt++] = new MemoRec(32, INP_S, "MT");
            _Memo[_MCnt++] = new MemoRec(33, INP_S, "MH");
            _Memo[_MCnt++] = new MemoRec(34, INP_S, "MR");

            _Memo[_MCnt++] = new MemoRec(41, INP_H | INP_W | INP_R, "TM");
            _Memo[_MCnt++] = new MemoRec(42, INP_H | INP_W | INP_R, "TC");
            _Memo[_MCnt++] = new MemoRec(43, INP_H | INP_W, "TK");

            _Memo[_MCnt++] = new MemoRec(51, INP_L, "LD");
            _Memo[_MCnt++] = new MemoRec(52, INP_L, "LT");
            _Memo[_MCnt++] = new MemoRec(53, INP_L, "LK");

            return 1;
        }
        /// <summary>
        /// メモ使用数取得
        /// </summary>
        /// <returns></returns>
        public static int _MemoCnt()
        {
            // Returns 29 after Init and 0 before it.
            return _MCnt;
        }
        /// <summary>
        /// メモ番号取得
        /// </summary>
        /// <param name="memo"></param>
        /// <returns></returns>
        public static int Change(ref string memo, MemoInp inp)
        {
            int nm = SearchName(memo);
            // Returns 0 when no code starts the memo.
            if (nm == -1) return 0;
            MemoRec rec = _Memo[nm];
            // pos marks the end of the symbol returned in Kigou (the code plus any S/E and L/R
            // letter), while kpos is the read cursor that also moves over the numbers.
            int pos = rec.Str.Length;
            int kpos = pos;
            if ((rec.Inp & INP_S) != 0)
            {
                string str = memo.Substring(kpos);
                // S maps to enum value 0 and E to 1; a missing letter or any other character
                // rejects the whole memo with 0.
                if (!str.StartsWith("S") && !str.StartsWith("E")) return 0;
                inp.Sisyu = (SisyuType)(str.StartsWith("S") ? 0 : 1);
                pos++;
                kpos++;
            }
            if ((rec.Inp & INP_R) != 0)
            {
                string str = memo.Substring(kpos);
                // L maps to value 0 and R to 1; any other character rejects the memo.
                if (!str.StartsWith("L") && !str.StartsWith("R")) return 0;
                inp.Sayu = (SayuType)(str.StartsWith("L") ? 0 : 1);
                pos++;
                kpos++;
            }
            if ((rec.Inp & INP_H) != 0)
            {
                string str = memo.Substring(kpos);
                // マイナスも含めて長さを判定
                int pos_end = SearchNumEnd(str);
                // With no numeric characters, H keeps its earlier value and the cursor stays put;
                // a run that is not a number, such as "1-2", rejects the memo.
                if (pos_end > 0)
                {
                    string str_hei = str.Substring(0, pos_end);
                    double value;
                    if (!double.TryParse(str_hei, out value)) return 0;
                    inp.H = value;
                    kpos += str_hei.Length;
                }
            }
            if ((rec.Inp & INP_W) != 0)
            {
                string str = memo.Substring(kpos);
                // The 'W' marker is required whenever the flag is set, while the number after it
                // may be absent, which leaves W unchanged.
                if (!str.StartsWith("W")) return 0;
                kpos++;
                str = memo.Substring(kpos);
                // マイナスも含めて長さを判定
                int pos_end = SearchNumEnd(str);
                if (pos_end > 0)
                {
                    string str_wid = str.Substring(0, pos_end);
                    double value;
                    if (!double.TryParse(str_wid, out value)) return 0;
                    inp.W = value;
                    kpos += str_wid.Length;
                }
            }
            if ((rec.Inp & INP_L) != 0)
            {
                string str = memo.Substring(kpos);
                // マイナスも含めて長さを判定
                int pos_end = SearchNumEnd(str);
                if (pos_end > 0)
                {
                    string str_len = str.Substring(0, pos_end);
                    double val;
                    if (!double.TryParse(str_len, out val)) return 0;
                    inp.W = val;    // WとLは代入している
                    kpos += str_len.Length;
                }
            }

            // For "L1R3W4", the code L1 (H|W|R) matches, R sets Sayu to 1, then H = 3 and W = 4;
            // pos stops after the R, so Kigou is "L1R" and 17 is returned. Characters left after
            // the last field are ignored.
            string kigou = memo.Substring(0, pos);
            inp.Kigou = kigou;
            return _Memo[nm].Num;
        }
        /// <summary>
        /// 数値文字（数字とマイナスと小数点）の個数を取得
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static int SearchNumEnd(string value)
        {
            // Counts leading matching characters; the first non-numeric character ends the
            // count.
            int pos_end = 0;
            // A minus sign or point counts anywhere in the run, so this only bounds the text and
            // the caller's TryParse decides validity; for example, "12.5W3" gives 4.
            foreach (char ch in value)
            {
                if (ch == '-' || ch == '.' || (ch >= '0' && ch <= '9'))
                    pos_end++;
                else
                    break;
            }
            return pos_end;
        }
        /// <summary>
        /// 中心線計算
        /// </summary>
        /// <param name="xa"></param>
        /// <param name="ya"></param>
        /// <param name="xb"></param>
        /// <param name="yb"></param>
        /// <param name="l"></param>
        /// <param name="xp1"></param>
        /// <param name="yp1"></param>
        /// <returns></returns>
        public static int LK(double xa, double ya, double xb, double yb, double l, out double xp1, out double yp1)
        {
            xp1 = 0;
            yp1 = 0;
            // Coincident points give no direction, so the outputs stay (0, 0) and 1 is returned;
            // otherwise the method returns 0.
            if (xa == xb && ya == yb) return 1;

            // The coordinates are passed as (y, x).
            DatabaseExtensions.DbCoordinateExt start = new DatabaseExtensions.DbCoordinateExt(ya, xa);
            DatabaseExtensions.DbCoordinateExt end = new DatabaseExtensions.DbCoordinateExt(yb, xb);
            double dis = start.CalcSlopeDistance(end);
            double hor = start.CalcDirectionAngle(end);

            // P is B moved by distance l at the direction angle from A to B; the angle goes
            // straight into Math.Cos for x and Math.Sin for y. Only the offsets are rounded to
            // three digits, not the final sums; at angle 0 with l = 5, P = (xb + 5, yb).
            double x2 = l * Math.Cos(hor);
            x2 = RndUtil.Numeric(x2, Digit.D3, Rounding.FDFU);
            double y2 = l * Math.Sin(hor);
            y2 = RndUtil.Numeric(y2, Digit.D3, Rounding.FDFU);
            xp1 = xb + x2;
            yp1 = yb + y2;

            return 0;
        }
        /// <summary>
        /// M08
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <returns></returns>
        public static int Cut(ref string src, ref string dst)
        {
            // Repeated calls walk an '&'-separated list: "A&B" yields "A" and then "B", after
            // which src is empty and 1 is returned with dst untouched. A trailing '&' produces no
            // empty last token, and a leading '&' yields an empty dst.
            if (src.Length > 0)
            {
                dst = src; src = string.Empty;
                int pos = dst.IndexOf('&');
                if (pos >= 0)
                {
                    src = dst.Substring(pos + 1);
                    dst = dst.Substring(0, pos);
                }
                return 0;
            }
            else return 1;
        }
        /// <summary>
        /// 名称分解(M10版)
        /// </summary>
        /// <param name="memo"></param>
        /// <param name="kigou"></param>
        /// <param name="h"></param>
        /// <param name="w"></param>
        public static void Bunkai(string memo, ref string kigou, out double h, out double w)
        {
            // Any early return leaves fields not yet read at 0, and a failed TryParse also sets
            // its value to 0.
            h = 0;
            w = 0;
            string prm = string.Empty;
            int nm = SearchName(memo);
            if (nm == -1) return;
            int pos = _Memo[nm].Str.Length;
            int kpos = pos;
            // kigou keeps the caller's value when no code matches; after a match it is the bare
            // code, and the S/E letter is appended only when it is valid.
            kigou = _Memo[nm].Str;
            if ((_Memo[nm].Inp & MemoRec.INP_S) != 0)
            {
                char ch = CharAt(memo, kpos);
                if (ch == 0) return;
                if (ch != 'S' && ch != 'E') return;
                if (ch == 'S') kigou = kigou + "S";
                else kigou = kigou + "E";
            }
            // This matches the same leading run of digits, '-' and '.' as SearchNumEnd; when
            // nothing matches, the value is empty, the cursor does not move, and TryParse yields
            // 0.
            Regex reg = new Regex("^[0-9-.]+");
            if ((_Memo[nm].Inp & MemoRec.INP_H) != 0)
            {
                char ch = CharAt(memo, kpos);
                if (ch == 0) return;
                Match mat = reg.Match(memo.Substring(kpos));
                prm = mat.Value;
                kpos += mat.Length;
                double.TryParse(prm, out h);
            }
            if ((_Memo[nm].Inp & MemoRec.INP_W) != 0)
            {
                char ch = CharAt(memo, kpos);
                // Unlike Change, this method has no L/R step; a missing 'W', or a 'W' with nothing
                // after it, ends parsing with w = 0.
                if (ch != 'W') return;
                ch = CharAt(memo, ++kpos);
                if (ch == 0) return;
                Match mat = reg.Match(memo.Substring(kpos));
                prm = mat.Value;
                kpos += mat.Length;
                double.TryParse(prm, out w);
            }
            // A length value also lands in w, matching Change.
            if ((_Memo[nm].Inp & MemoRec.INP_L) != 0)
            {
                char ch = CharAt(memo, kpos);
                if (ch == 0) return;
                Match mat = reg.Match(memo.Substring(kpos));
                prm = mat.Value;
                kpos += mat.Length;
                double.TryParse(prm, out w);
            }
        }
        /// <summary>
        /// The character at pos, or '\0' past the end of the memo.
        /// </summary>
        private static char CharAt(string memo, int pos)
        {
            return pos < memo.Length ? memo[pos] : '\0';
        }
        /// <summary>
        /// 名称検索
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static int SearchName(string code)
        {
            // Only the first _MCnt slots are scanned, so before Init this returns -1 without
            // touching the table; for "HB1.5", the index of HB is returned.
            for (int i = 0; i < _MCnt; i++)
            {
                if (code.IndexOf(_Memo[i].Str) == 0) return i;
            }
            return -1;
        }
	}
}
