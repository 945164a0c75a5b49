using System;
using Melvovex.TotalStation.Calc;

namespace Melvovex.Calc
{
    public static class AngUtil
    {
        public static VerticalOffset VerticalOffset { get; set; }

        /// <summary>
        /// 0時方向からのラジアンをオフセットラジアンに変換する
        /// </summary>
        /// <param name="v">変換するラジアン</param>
        /// <returns>変換したラジアン</returns>
        public static double VerticalAngleOffset(double v)
        {
            // Standard leaves the angle as given; any other setting mirrors it and turns it by a
            // quarter turn. For example 0 becomes π/2.
            if (VerticalOffset == VerticalOffset.T0)
            {
                return v;
            }

            return Normalize((2 * Math.PI) - v + (Math.PI / 2));
        }
        
        /// <summary>
        /// ラジアンを秒に変換する
        /// </summary>
        /// <param name="v">ラジアン</param>
        /// <returns>秒</returns>
        public static long RadToSec(double v)
        {
            // Invalid markers are passed through, cast to long.
            if (!v.IsValid()) return (long)v;

            if (v.Equals(0.0d)) return 0;

            // Rounds to whole seconds. For example 1 rad is about 206265 seconds.
            return (long)Math.Round(v * 180d * 60d * 60d / Math.PI);
        }

        /// <summary>
        /// ラジアンを度に変換する
        /// </summary>
        /// <param name="v">ラジアン</param>
        /// <returns>度</returns>
        public static double RadToDeg(double v)
        {
            if (!v.IsValid()) return v;

            if (v.Equals(0.0d)) return 0.0d;

            return v * 180d / Math.PI;
        }

        /// <summary>
        /// ラジアンを度分秒(toByte)に変換する
        /// </summary>
        /// <param name="v">ラジアン</param>
        /// <returns>度分秒(toByte)</returns>
        public static double RadToDms(double v)
        {
            if (!v.IsValid()) return v;

            if (v.Equals(0.0d)) return 0.0d;

            return DegToDms(RadToDeg(v));
        }

        /// <summary>
        /// ラジアンを度分秒(toByte)に変換する
        /// </summary>
        /// <param name="v">ラジアン</param>
        /// <param name="digit">丸め桁</param>
        /// <returns>度分秒(toByte)</returns>
        public static double RadToDms(double v, Digit digit)
        {
            if (!v.IsValid()) return v;

            if (v.Equals(0.0d)) return 0.0d;

            return DegToDms(RadToDeg(v), digit);
        }

        /// <summary>
        /// ラジアンを度分秒(Hyphen)に変換する
        /// </summary>
        /// <param name="v">ラジアン</param>
        /// <returns>度分秒(Hyphen)</returns>
        public static string RadToDmsHyphen(double v)
        {
            return RadToDmsHyphen(v, "-", "-", string.Empty);
        }

        /// <summary>
        /// ラジアンを度分秒(Hyphen)に変換する
        /// </summary>
        /// <param name="v">ラジアン</param>
        /// <param name="digit">丸め桁</param>
        /// <returns>度分秒(Hyphen)</returns>
        public static string RadToDmsHyphen(double v, Digit digit)
        {
            return RadToDmsHyphen(v, "-", "-", ".", digit);
        }

        /// <summary>
        /// ラジアンを度分秒(Hyphen)に変換する
        /// </summary>
        /// <param name="v">ラジアン</param>
        /// <param name="degStr">度ハイフン</param>
        /// <param name="minStr">分ハイフン</param>
        /// <param name="secStr">秒ハイフン</param>
        /// <returns>度分秒(Hyphen)</returns>
        public static string RadToDmsHyphen(double v, string degStr, string minStr, string secStr)
        {
            if (!v.IsValid()) return string.Empty;

            // A zero angle always gives "0-00-00", whatever separators were passed.
            if (v.Equals(0.0d)) return "0-00-00";

            return DmsToDmsHyphen(RadToDms(v), degStr, minStr, secStr);
        }

        /// <summary>
        /// ラジアンを度分秒(Hyphen)に変換する
        /// </summary>
        /// <param name="v">ラジアン</param>
        /// <param name="degStr">度ハイフン</param>
        /// <param name="minStr">分ハイフン</param>
        /// <param name="secStr">秒ハイフン</param>
        /// <param name="digit">丸め桁</param>
        /// <returns>度分秒(Hyphen)</returns>
        public static string RadToDmsHyphen(double v, string degStr, string minStr, string secStr, Digit digit)
        {
            if (!v.IsValid()) return string.Empty;

            if (v.Equals(0.0d)) return "0-00-00";

            return DmsToDmsHyphen(RadToDms(v, digit), degStr, minStr, secStr, digit);
        }
        

        /// <summary>
        /// 度を秒に変換する
        /// </summary>
        /// <param name="v">度</param>
        /// <returns>秒</returns>
        public static long DegToSec(double v)
        {
            if (!v.IsValid()) return (long)v;

            return RadToSec(DegToRad(v));
        }

        /// <summary>
        /// 度をラジアンに変換する
        /// </summary>
        /// <param name="v">度</param>
        /// <returns>ラジアン</returns>
        public static double DegToRad(double v)
        {
            if (!v.IsValid()) return v;

            return v * Math.PI / 180.0d;
        }

        /// <summary>
        /// 度を度分秒(toByte)に変換する
        /// </summary>
        /// <param name="v">度</param>
        /// <returns>度分秒(toByte)</returns>
        public static double DegToDms(double v)
        {
            if (!v.IsValid()) return v;

            // The angle is rounded to whole seconds and packed as dddmmss, so dividing by 10000
            // gives ddd.mmss. The value is
            // turned into a string and parsed back to a number with four fractional places. For
            // example 30.5° gives 30.3.
            return double.Parse(DmsToDmsHyphen(_sec_dms(Math.Round(v * 3600d, MidpointRounding.AwayFromZero)) / 10000d, ".", string.Empty, string.Empty));
        }

        /// <summary>
        /// 度を度分秒(toByte)に変換する
        /// </summary>
        /// <param name="v">度</param>
        /// <param name="digit">丸め桁</param>
        /// <returns>度分秒(toByte)</returns>
        public static double DegToDms(double v, Digit digit)
        {
            if (!v.IsValid()) return v;

            return double.Parse(DmsToDmsHyphen(_deg_dms(v) / 10000d, ".", string.Empty, string.Empty, digit));
        }

        /// <summary>
        /// 度を度分秒(Hyphen)に変換する
        /// </summary>
        /// <param name="v">度</param>
        /// <returns>度分秒(Hyphen)</returns>
        public static string DegToDmsHyphen(double v)
        {
            return DegToDmsHyphen(v, "-", "-", string.Empty);
        }

        /// <summary>
        /// 度を度分秒(Hyphen)に変換する
        /// </summary>
        /// <param name="v">度</param>
        /// <param name="degStr">度ハイフン</param>
        /// <param name="minStr">分ハイフン</param>
        /// <param name="secStr">秒ハイフン</param>
        /// <returns>度分秒(Hyphen)</returns>
        public static string DegToDmsHyphen(double v, string degStr, string minStr, string secStr)
        {
            if (!v.IsValid()) return string.Empty;

            return DmsToDmsHyphen(DegToDms(v), degStr, minStr, secStr);
        }


        /// <summary>
        /// 度分秒(toByte)を秒に変換する
        /// </summary>
        /// <param name="v">度分秒(toByte)</param>
        /// <returns>秒</returns>
        public static long DmsToSec(double v)
        {
            if (!v.IsValid()) return (long)v;

            // Scales ddd.mmss to dddmmss before splitting it into parts.
            return _dms_sec(v * 10000);
        }

        /// <summary>
        /// 度分秒(toByte)をラジアンに変換する
        /// </summary>
        /// <param name="v">度分秒(toByte)</param>
        /// <returns>ラジアン</returns>
        public static double DmsToRad(double v)
        {
            if (!v.IsValid()) return v;

            return DegToRad(DmsToDeg(v));
        }

        /// <summary>
        /// 度分秒(toByte)をラジアンに変換する(0＞度、-359◇-0)
        /// </summary>
        /// <param name="v">度分秒(toByte)</param>
        /// <returns>ラジアン</returns>
        public static double DmsToRadNoRound(double v)
        {
            if (!v.IsValid()) return v;

            return DegToRad(DmsToDegNoRound(v));
        }

        /// <summary>
        /// 度分秒(toByte)を度に変換する
        /// </summary>
        /// <param name="v">度分秒(toByte)</param>
        /// <returns>度</returns>
        public static double DmsToDeg(double v)
        {
            if (!v.IsValid()) return v;

            return _dms_deg(v * 10000);
        }
        
        /// <summary>
        /// 度分秒(toByte)を度に変換する(0＞度、-359＞度)
        /// </summary>
        /// <param name="v">度分秒(toByte)</param>
        /// <returns>度</returns>
        public static double DmsToDegNoRound(double v)
        {
            if (!v.IsValid()) return v;

            return _dms_degNoRound(v * 10000);
        }
        
        /// <summary>
        /// 度分秒(toByte)を度分秒(Hyphen)に変換する
        /// </summary>
        /// <param name="v">度分秒(toByte)</param>
        /// <returns>度分秒(Hyphen)</returns>
        public static string DmsToDmsHyphen(double v)
        {
            return DmsToDmsHyphen(v, "-", "-", string.Empty);
        }

        /// <summary>
        /// 度分秒(toByte)を度分秒(Hyphen)に変換する
        /// </summary>
        /// <param name="v">度分秒(toByte)</param>
        /// <param name="degStr">度ハイフン</param>
        /// <param name="minStr">分ハイフン</param>
        /// <param name="secStr">秒ハイフン</param>
        /// <returns>度分秒(Hyphen)</returns>
        public static string DmsToDmsHyphen(double v, string degStr, string minStr, string secStr)
        {
            if (!v.IsValid()) return string.Empty;

            // F4 always has four fractional digits: the first two are minutes, the last two
            // seconds. For example 12.3456 gives "12-34-56".
            var strs = v.ToString("F4").Split(new char[] { '.' });

            if (strs.Length == 1)
            {
                return strs[0].ToString() + degStr + "00" + minStr + "00" + secStr;
            }

            var deg = strs[0];
            var min = strs[1];

            if (min.Length <= 2) return deg + degStr + min.PadRight(2, '0') + minStr + "00" + secStr;

            var ret = deg + degStr + min.Substring(0, 2) + minStr + min.Substring(2).PadRight(2, '0') + secStr;
            // A value that rounds up to 360 is shown as 0.
            if (ret == "360" + degStr + "00" + minStr + "00" + secStr) ret = "0" + degStr + "00" + minStr + "00" + secStr;

            return ret;
        }

        /// <summary>
        /// 度分秒(toByte)を度分秒(Hyphen)に変換する
        /// </summary>
        /// <param name="v">度分秒(toByte)</param>
        /// <param name="degStr">度ハイフン</param>
        /// <param name="minStr">分ハイフン</param>
        /// <param name="secStr">秒ハイフン</param>
        /// <param name="digit">丸め桁</param>
        /// <returns>度分秒(Hyphen)</returns>
        public static string DmsToDmsHyphen(double v, string degStr, string minStr, string secStr, Digit digit)
        {
            if (!v.IsValid()) return string.Empty;

            var dms = string.Empty;
            switch (digit)
            {
                case Digit.D4:
                    dms = v.ToString("F4");
                    break;
                case Digit.D5:
                    dms = v.ToString("F5");
                    break;
                case Digit.D6:
                    dms = v.ToString("F6");
                    break;
                case Digit.D7:
                    dms = v.ToString("F7");
                    break;
                case Digit.D8:
                    dms = v.ToString("F8");
                    break;
                case Digit.D9:
                    dms = v.ToString("F9");
                    break;
                case Digit.FLOAT:
                    dms = v.ToString();
                    break;
                default:
                    dms = v.ToString("F4");
                    break;
            }

            var strs = dms.Split(new char[] { '.' });
            // With FLOAT, a whole value has no fractional part and a short one fewer than four
            // digits; the missing minutes and seconds are zeros.
            var min = strs.Length > 1 ? strs[1].PadRight(4, '0') : "0000";

            // Digits after the first four are added after secStr as fractions of a second.
            return strs[0].ToString() + degStr + min.Substring(0, 2) + minStr + min.Substring(2, 2) + secStr + min.Substring(4);
        }


        /// <summary>
        /// 秒をラジアンに変換する
        /// </summary>
        /// <param name="v">秒</param>
        /// <returns>ラジアン</returns>
        public static double SecToRad(long v)
        {
            return DmsToRad(SecToDms(v));
        }

        /// <summary>
        /// 秒を度に変換する
        /// </summary>
        /// <param name="v">秒</param>
        /// <returns>度</returns>
        public static double SecToDeg(long v)
        {
            return DmsToDeg(SecToDms(v));
        }

        /// <summary>
        /// 秒を度分秒(toByte)に変換する
        /// </summary>
        /// <param name="v">秒</param>
        /// <returns>度分秒(toByte)</returns>
        public static double SecToDms(long v)
        {
            return _sec_dms(v) / 10000d;
        }


        /// <summary>
        /// 角度の正規化
        /// </summary>
        /// <param name="value">角度</param>
        /// <returns>正規化</returns>
        public static double Normalize(double value)
        {
            if (!value.IsValid()) return value;

            var dest = value;

            // Brings the angle into [0, 2π]; 2π itself, and values within 1E-09 of 0 or 2π, become
            // 0.
            while (dest > 2 * Math.PI || dest < 0)
            {
                if (dest > 2 * Math.PI) dest -= 2 * Math.PI;
                else dest += 2 * Math.PI;
            }
            if (Math.Abs(dest) < 1E-09 || Math.Abs(dest - 2 * Math.PI) < 1E-09) dest = 0;

            return dest;
        }


        static long _dms_sec(double v)
        {
            var min = Math.Abs(v);

            // Digits above the last two: degrees and minutes together. The small bias keeps values
            // like 1.9999999 from dropping to 1.
            var dpmins = (long)((min / 100d) + 1E-07);
            min -= dpmins * 100;

            var dpdegs = dpmins / 100;
            dpmins %= 100;

            min += (dpmins * 60) + (dpdegs * 3600);

            // Works on the absolute value, then restores the sign. For example 123456 gives
            // 12×3600 + 34×60 + 56 = 45296 seconds.
            return v >= 0 ? (long)Math.Round(min) : (long)Math.Round(-min);
        }

        static double _dms_secNoRound(double v)
        {
            var min = Math.Abs(v);

            var dpmins = (long)((min / 100d) + 1E-07);
            min -= dpmins * 100;

            var dpdegs = dpmins / 100;
            dpmins %= 100;

            min += (dpmins * 60) + (dpdegs * 3600);

            return v >= 0 ? min : -min;
        }

        static double _sec_dms(double v)
        {
            // The bias stops a value just under a whole minute from cutting off to the lower
            // minute.
            var sec = Math.Abs(v) + 1E-07;

            var seczfs = (long)(sec / 60);
            sec -= seczfs * 60;
            // Carries a remainder over 60 into the next minute.
            if (sec > 60)
            {
                seczfs += 1;
                sec = 0;
            }

            var dpdegs = seczfs / 60;
            seczfs %= 60;

            // Packs as dddmmss. For example 45296 seconds gives 123456.
            sec += (seczfs * 100) + (dpdegs * 10000);

            return v >= 0 ? sec : -sec;
        }

        static double _dms_deg(double v)
        {
            return _dms_sec(v) / 3600d;
        }

        static double _dms_degNoRound(double v)
        {
            return _dms_secNoRound(v) / 3600d;
        }

        static double _deg_dms(double v)
        {
            return _sec_dms(v * 3600d);
        }
    }
}
