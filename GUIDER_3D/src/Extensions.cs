using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Melvovex;
using Brimeto.Ssi.Interfaces.Utilities.Point;

namespace ProjectSally
{
    /// <summary>
    /// 汎用的な拡張メソッド集.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// 3次元点の長さを返す.
        /// </summary>
        /// <remarks>
        /// 原点からの距離. 原点以外の任意の点との距離は<br/>
        /// (point - otherPoint).Lengthで算出可能.
        /// </remarks>
        /// <param name="point">3次元点</param>
        /// <returns>3次元点の長さ</returns>
        public static double Length(this ICartesian3DPoint point)
                => Math.Sqrt(point.X * point.X + point.Y * point.Y + point.Z * point.Z);

        /// <summary>
        /// indexを受け付けて, index番目毎に要素を返す. <br/>
        /// indexは0始まり. <br/>
        /// 0始まりなので例えば3を渡すと, 0, 3, 6, 9, ...と要素が返ってくる. <br/>
        /// </summary>
        /// <typeparam name="T">型</typeparam>
        /// <param name="enumeration">List等, 要素を列挙できるもの</param>
        /// <param name="xth">何番目毎に要素を返すか. 0始まり</param>
        /// <returns>Where関数で絞ったIEnumerable</returns>
        public static IEnumerable<T> TakeXth<T>(this IEnumerable<T> enumeration, int xth)
        {
            // A step below 1 would make the modulo below divide by zero or skip nothing, so it is
            // clamped to 1, which returns every element.
            xth = xth < 1 ?  1 : xth; 

            int x = 0;
            // The counter is captured by the lambda and never reset, so the result must be
            // enumerated only once; a second pass continues counting and can start at a different
            // element. Example: xth 3 yields indices 0, 3, 6.
            return enumeration.Where(variable => x++ % xth == 0);
        }

        /// <summary>
        /// StreamReader経由でStreamから一行読み込み、ログに出力する
        /// </summary>
        /// <param name="sr" />
        /// <returns>読み込んだ一行</returns>
        internal static string ReadLineAndLog(this StreamReader sr)
        {
            var value = sr.ReadLine();
            // ReadLine returns null at end of stream; that null is passed back to the caller
            // unlogged so end of input stays detectable.
            if (value != null)
                Logger.Trace(value);
            return value;
        }

        /// <summary>
        /// StreamReader経由でStreamから一行読み込み、ログに出力する(非同期版)
        /// </summary>
        /// <param name="sr" />
        /// <returns>一行読み込むことを表すタスク</returns>
        internal static async Task<string> ReadLineAndLogAsync(this StreamReader sr)
        {
            var result = await sr.ReadLineAsync();
            if (result != null)
                Logger.Trace(result);
            return result;
        }

        /// <summary>
        /// StreamWriter経由でStreamに一行書き込み、ログに出力する
        /// </summary>
        /// <param name="sw" />
        /// <param name="value">値</param>
        internal static void WriteLineAndLog(this StreamWriter sw, string value)
        {
            sw.WriteLine(value);
            // The line is logged only after WriteLine returns, so a failed write leaves no trace
            // entry.
            Logger.Trace(value);
        }

        /// <summary>
        /// StreamWriter経由でStreamに一行書き込み、ログに出力する(非同期版)
        /// </summary>
        /// <param name="sw" />
        /// <param name="value">値</param>
        /// <returns>一行書き込むことを表すタスク</returns>
        internal static async Task WriteLineAndLogAsync(this StreamWriter sw, string value)
        {
            // As in the synchronous form, logging follows the awaited write and is skipped if the
            // write throws.
            await sw.WriteLineAsync(value);
            Logger.Trace(value);
        }
    }
}
