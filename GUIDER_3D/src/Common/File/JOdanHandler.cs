/*
 * Writes the Odan and Judan survey data of a set of DbPart records into text files, in a standard
 * record layout and in a SIMA layout. ExportStandard and ExportSIMA choose a writer by dataType.
 * Each writer creates a shift_jis file, opens each part's data in turn through _odnDatSub,
 * _jdnDatSub or JudanServiceModel, and hands the records to small helpers. These helpers return 0
 * on success and 1 when they caught an exception. Most nonzero results end the writer with false,
 * while a few only cut a loop short. Instance fields carry state between the helpers: _syuKnd,
 * _TpCnt, the _CL fields, _kichiStr and _JecFrm, so the order of calls within a part matters.
 */
using Melvovex.C;
using Melvovex.Database;
using Melvovex;
using Melvovex.Survey.Unit;
using ProjectSally.Common;
using ProjectSally.Common.Data;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Service;
using ProjectSally.ViewModel;
using ProjectSally.ViewModel.Program.JOdanData;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace ProjectSally.Common.File
{
    /// <summary>
    /// File出力クラスを表現する。
    /// </summary>
    public class JOdanHandler
    {
        /// <summary>
        /// Holds the Odan data of the part last passed to OpenData. Every Odan helper reads its
        /// header, Kichi, Kessen and TP records through it, so those helpers must run after
        /// OpenData for the part being written.
        /// </summary>
        private OdanDatSub _odnDatSub;

        /// <summary>
        /// Holds the Judan data opened by Jdn_OpenData for the current part. The Judan writers call
        /// Jdn_CloseData before each early return that follows a successful open.
        /// </summary>
        private JudanDatSub _jdnDatSub;

        /// <summary>
        /// Holds the Syu value of the Kessen record that produced the last /OS line.
        /// WriteStandardOdanKessen sets it to 2 for each part, and WriteStdOdnKsn_OD writes a new
        /// /OS whenever a record's Syu differs from it.
        /// </summary>
        private int _syuKnd = 0;

        /// <summary>
        /// Holds the next link number to give a name that GetTpLinkNo reports as unnumbered in the
        /// SIMA Odan records. It is reset to 21 per part and incremented each time a new number is
        /// stored with SetTpLinkNo.
        /// </summary>
        private int _TpCnt = 0;

        /// <summary>
        /// Holds the name of the centre line Kichi record chosen by WriteSimOdnSok_L01. L07, L13
        /// and L14 compare set-up names against it and write syu 1 on a match.
        /// </summary>
        private string _CLName = string.Empty;    //509 added

        /// <summary>
        /// Holds the KHyoko of that record, which L07, L13 and L14 write for the matching set-up.
        /// </summary>
        private double _CLKHyoko = 0;     // 509 added

        /// <summary>
        /// Holds KHyoko minus Hyoko of that record; for example, KHyoko 12.5 and Hyoko 11.2 give
        /// 1.3, written as 1.3000.
        /// </summary>
        private double _CLKh = 0;         // 509 added

        /// <summary>
        /// Holds the Kyori of that record after L01 has negated it for Sayu 0.
        /// </summary>
        private double _CLKyori = 0;      // 509 added

        /// <summary>
        /// Holds the names that already received a /HEAD2 block. Only WriteStdOdnSok_Head2 adds to
        /// it and nothing in the class clears it, so a name gets /HEAD2 at most once per handler
        /// instance, across parts and repeated exports.
        /// </summary>
        private List<string> _kichiStr;   // 509 added

        /// <summary>
        /// Serves as the tolerance for treating a distance as zero. It is also added before
        /// fixed-decimal formatting, so a value stored just under a rounding midpoint, such as
        /// 2.00004999999, prints as 2.0001 rather than 2.0000 in the 0.0000 format.
        /// </summary>
        private readonly double ZERO = 0.0000001;

        /// <summary>
        /// Marks missing Judan values: a value at or above this is printed as 0 in /JD and H01. In
        /// J08 it also decides the SOK kind.
        /// </summary>
        private readonly double NULL_VAL = 999999999;

        /// <summary>
        /// Chooses between the two variants of WriteSIMAJudanKansoku. True gives the standard
        /// layout: J00 for each part with a 1.0 field, an extra trailing comma on J08 and Z00 at
        /// the end. False gives the SIMA layout: G00/G99 framing and J00 only once. Only the entry
        /// methods set it, right before the call.
        /// </summary>
        private bool _JecFrm = false;

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public JOdanHandler()
        {
            // Each handler owns its own data accessors. State in the fields above survives between
            // export calls on the same instance.
            _odnDatSub = new OdanDatSub();
            _jdnDatSub = new JudanDatSub();
            _kichiStr = new List<string>();
        }

        /// <summary>
        /// 規格書フォーマットでファイルを出力する。
        /// </summary>
        /// <param name="file">ファイル名</param>
        /// <param name="dataType">データタイプ</param>
        /// <param name="parts">測点</param>
        /// <returns>成功</returns>
        public async Task<bool> ExportStandard(string file, int dataType, IEnumerable<DbPart> parts)
        {
            // dataType 0 and 1 write Odan observation and Kessen records, and 2 and 3 write Judan
            // observation and Kessen records. Any other value returns false without creating the
            // file.
            switch (dataType)
            {
                case 0:
                    return await WriteStandardOdanKansoku(file, parts);
                case 1:
                    return await WriteStandardOdanKessen(file, parts);
                case 2:
                    // Case 2 reuses the SIMA Judan observation writer. The flag switches that
                    // writer to the standard framing, and it must be set before the call because
                    // the writer reads it throughout.
                    _JecFrm = true;
                    return await WriteSIMAJudanKansoku(file, parts);
                case 3:
                    return await WriteStandardJudanKessen(file, parts);
                default:
                    return false;

            }
        }

        /// <summary>
        /// ＳＩＭＡフォーマットでファイルを出力する。
        /// </summary>
        /// <param name="file">ファイル名</param>
        /// <param name="dataType">データタイプ</param>
        /// <param name="parts">測点</param>
        /// <returns>成功</returns>
        public async Task<bool> ExportSIMA(string file, int dataType, IEnumerable<DbPart> parts)
        {
            // Uses the same dataType numbering as ExportStandard, but every case goes to a SIMA
            // writer.
            switch (dataType)
            {
                case 0:
                    return await WriteSIMAOdanKansoku(file, parts);
                case 1:
                    return await WriteSIMAOdanKessen(file, parts);
                case 2:
                    // The flag is set explicitly because an earlier ExportStandard call on this
                    // instance may have left it true.
                    _JecFrm = false;
                    return await WriteSIMAJudanKansoku(file, parts);
                case 3:
                    return await WriteSIMAJudanKessen(file, parts);
                default:
                    return false;
            }
        }

        #region 規格書フォーマット出力処理

        #region 観測データファイル出力処理
        /// <summary>
        /// 高低観測データ(規格書フォーマット)出力処理
        /// </summary>
        /// <param name="file">ファイル名</param>
        /// <param name="parts">測点集合</param>
        /// <returns>出力成功</returns>
        private async Task<bool> WriteStandardOdanKansoku(string file, IEnumerable<DbPart> parts)
        {
            try
            {
                // The false argument makes StreamWriter overwrite an existing file instead of
                // appending to it. The using block closes the file on every return, including the
                // early false returns, so a failed export leaves a partly written file.
                using (var sw = new StreamWriter(file, false, Encoding.GetEncoding("shift_jis")))
                {
                    Logger.Info("*** Start to export 57 file. ***");

                    foreach (var part in parts)
                    {
                        // OpenData must come before every read below, because all _odnDatSub calls
                        // refer to the opened part.
                        _odnDatSub.OpenData(part.Id);
                        // A header failure ends the whole export at once, and lines already
                        // written for earlier parts stay in the file.
                        int ret = await WriteStdOdnSok_Head(sw);
                        if (0 != ret)
                        {
                            return false;
                        }

                        // This flag is reset for each part so that /END is written only between
                        // set-up blocks. The last block of the part is closed after the TP loop.
                        bool kousi_first = true;
                        int tp_cnt = _odnDatSub.GetTpCnt();
                        if (0 < tp_cnt)
                        {
                            for (int ii = 0; ii < tp_cnt; ii++)
                            {
                                // Record 0 of the selected block decides whether the block is
                                // handled: only an OsetteiD record starts output, and any other
                                // block is skipped whole.
                                _odnDatSub.TpDataSet(ii);
                                OInput_Work work;
                                _odnDatSub.KansokuRead(0, out work);
                                if (Otbl_Knd.OsetteiD == work.Knd)
                                {
                                    // ライン終わり
                                    if (!kousi_first)
                                    {
                                        // Closes the previous set-up's block before the next one
                                        // starts. For example, with three set-up blocks this
                                        // writes /END after the first and the second, and the
                                        // third is closed after the loop.
                                        await sw.WriteLineAndLogAsync("/END");
                                    }
                                    else
                                    {
                                        kousi_first = false;
                                    }
                                    // A failure in the set-up records, including /HEAD2, ends the
                                    // export with false.
                                    ret = await WriteStdOdnSok_Kousi(sw, work.Setti);
                                    if (0 != ret)
                                    {
                                        return false;
                                    }

                                    // The Sijun records sit at indices 1 to sjn_cnt of the block,
                                    // hence jj + 1.
                                    int sjn_cnt = _odnDatSub.GetSijunCnt();
                                    for (int jj = 0; jj < sjn_cnt; jj++)
                                    {
                                        int res = _odnDatSub.KansokuRead(jj + 1, out work);
                                        if (0 != res)
                                        {
                                            // A nonzero read result ends this block's Sijun list,
                                            // and output continues with the next TP block.
                                            break;
                                        }
                                        if (Otbl_Knd.OsijunD == work.Knd)
                                        {
                                            ret = await WriteStdOdnSok_Sijun(sw, work.Sijun);
                                            if (0 != ret)
                                            {
                                                // A failed Sijun write also ends only this block's
                                                // list; the export goes on.
                                                break;
                                            }
                                        }
                                    }
                                    work = null;
                                }
                            }
                        }
                        // ライン終わり
                        await sw.WriteLineAndLogAsync("/END");
                        // Each part ends with /END and then /EOP, even a part with no set-up
                        // block, so such a part gets /END right after its header.
                        await sw.WriteLineAndLogAsync("/EOP");
                    }
                    // /EOF is written once after all parts, so an empty parts sequence gives a
                    // file holding only this line.
                    await sw.WriteLineAndLogAsync("/EOF");
                }

                return true;
            }
            catch (Exception exp)
            {
                // Any exception, including one from opening the file, is logged and leads to the
                // false return below. The finally log runs on success too.
                Logger.Error(exp, $"Failed to export 57 file.");
            }
            finally
            {
                Logger.Info("*** Export 57 file ended. ***");
            }
            return false;
        }

        /// <summary>
        /// Splits an added distance tuika into a station number and a remainder. The station
        /// interval comes from RegOdan, and 20 is used when that interval is 0.
        /// </summary>
        private void TuiToSta(double tuika, out int no, out double plus)
        {
            var regOdan = ProjectManager.GetContainer<RegOdan>();
            int nSta = regOdan.Sta;
            if (0 == nSta)
            {
                nSta = 20;
            }
            // The cast applies to tuika before the division, so the fraction is dropped before the
            // integer division. For example, tuika 45.5 with nSta 20 gives no 2 and plus 5.5.
            no = (int)tuika / nSta;
            plus = (tuika % nSta);

            // 20m端は＋を付けて出力する
            if (0 < no)
            {
                // An exact multiple is written as the previous station plus a full interval: tuika
                // 40 gives no 2 and plus 0, which become no 1 and plus 20. At tuika 0, no stays 0
                // and nothing is adjusted. A negative tuika within one interval gives no 0 and a
                // negative plus; for example, -5 gives 0 and -5.
                if (plus <= 0)
                {
                    plus = plus + nSta;
                    no = no - 1;
                }
            }
        }

        /// <summary>
        /// ヘッダー部の出力
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <returns>成否</returns>
        private async Task<int> WriteStdOdnSok_Head(StreamWriter sw)
        {
            // Writes the header of the opened part: a /HEAD line, a line with part number,
            // station, date, observer and instrument, and then one reference line. Returns 0, or 1
            // if anything threw.
            int ret;

            try
            {
                await sw.WriteLineAndLogAsync("/HEAD,OUDAN,3.0");

                // 観測データ
                var head = _odnDatSub.HeadRead();
                // The year is taken modulo 100. In the line format below, month and day are padded
                // to two digits, but the year field has no padding.
                var nen = head.KansokuDate.Year % 100;
                var tuk = head.KansokuDate.Month;
                var hi = head.KansokuDate.Day;
                int no;
                double plus;
                TuiToSta(head.Tuika, out no, out plus);
                var msg1 = string.Empty;
                // A whole station is written as the number alone, and any other station as
                // number+remainder with three decimals. For example, no 2 and plus 5.5 give
                // 2+5.500, and tuika 40 gives 1+20.000.
                if (Math.Abs(plus) < ZERO)
                {
                    msg1 = string.Format($"{no:d}");
                }
                else
                {
                    msg1 = string.Format($"{no:d}+{plus + ZERO:0.000}");
                }
                RegEnv reg = ProjectManager.GetContainer<RegEnv>();
                string msg2 = reg.Observer;
                string kisyu = reg.UseInstrument;
                string kiban = reg.SerialNoInstrument;
                string msg3 = $"{kisyu} {kiban}";

                // Pads the station text to 12 characters and the observer and instrument texts to
                // 16. Longer text is kept whole, not cut.
                while (msg1.Length < 12)
                {
                    msg1 = msg1 + " ";
                }
                while (msg2.Length < 16)
                {
                    msg2 = msg2 + " ";
                }
                while (msg3.Length < 16)
                {
                    msg3 = msg3 + " ";
                }

                // The PartNo of the opened data leads the line. The padded texts keep their
                // trailing spaces inside the comma-separated fields.
                var line = string.Format("{0},{1},{2}{3:00}{4:00},{5},{6}", _odnDatSub.PartNo, msg1, nen, tuk, hi, msg2, msg3);
                await sw.WriteLineAndLogAsync(line);

                //　基準
                var cnt = _odnDatSub.GetKichiCnt();
                // With no reference points, an ERROR line is written as a placeholder for the
                // reference line, and the header ends there.
                if (0 == cnt)
                {
                    // ERROR
                    line = "ERROR,0.0000,0.0000,0.0000";
                    await sw.WriteLineAndLogAsync(line);
                    return 0;
                }
                // The reference line uses the first Kichi record whose Kyori is within ZERO of 0.
                // When no record qualifies, the first Kichi record is used.
                DbOdanKichiJoho kichiJoho = null;
                for (int i = 0; i < cnt; i++)
                {
                    var kichi = _odnDatSub.KichiRead(i);
                    if (Math.Abs(kichi.Kyori) < ZERO)
                    {
                        kichiJoho = kichi;
                        break;
                    }
                }
                if (kichiJoho == null)
                {
                    // ＣＬが無い
                    kichiJoho = _odnDatSub.KichiRead(0);
                }
                msg1 = kichiJoho.Knm;
                while (msg1.Length < 10)
                {
                    msg1 = msg1 + " ";
                }
                // 高さ情報を考慮する。
                if ((kichiJoho.Kyori > ZERO) && (0 == kichiJoho.Sayu))
                {
                    // Negates the distance of a Sayu 0 record whose Kyori is positive; for
                    // example, Kyori 3.5 with Sayu 0 is written as -3.5000. The change is made on
                    // the record object returned by KichiRead.
                    kichiJoho.Kyori = kichiJoho.Kyori * (-1);
                }
                // Fields are the padded name, KHyoko, Kyori, and KHyoko minus Hyoko. For example,
                // KHyoko 10.0 and Hyoko 8.75 give 1.2500 in the last field.
                line = string.Format("{0},{1:0.0000},{2:0.0000},{3:0.0000}", msg1, kichiJoho.KHyoko + ZERO, kichiJoho.Kyori, kichiJoho.KHyoko - kichiJoho.Hyoko + ZERO);
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            } catch
            {
                // Callers treat any nonzero value as failure. The exception itself is not logged
                // here.
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// ヘッダー部の出力
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <returns>成否</returns>
        private async Task<int> WriteStdOdnSok_Head2(StreamWriter sw, string knm)
        {
            //  ２行目は使わないが、ＺＰから受け取りのためロジック組込。510対応
            int ret;

            // Writes a /HEAD2 block for the Kichi record whose Knm equals knm, the set-up name
            // passed in by WriteStdOdnSok_Kousi. Returns 0 without writing when no record has that
            // name or the name was already written.
            try
            {
                // 基準
                var cnt = _odnDatSub.GetKichiCnt();
                DbOdanKichiJoho kichiJoho = null;
                for (int ii = 0; ii < cnt; ii++)
                {
                    var kichi = _odnDatSub.KichiRead(ii);
                    if (kichi.Knm.Equals(knm))
                    {
                        kichiJoho = kichi;
                        break;
                    }
                }

                if (kichiJoho == null)
                {
                    return 0;
                }
                // The duplicate check comes after the lookup, so a name with no Kichi record is
                // never added to _kichiStr.
                if (_kichiStr.Contains(knm))
                {
                    return 0;
                }
                _kichiStr.Add(knm);
                await sw.WriteLineAndLogAsync("/HEAD2");

                var msg1 = kichiJoho.Knm;
                while (msg1.Length < 10)
                {
                    msg1 = msg1 + " ";
                }
                // 高さ情報を考慮する。
                if ((kichiJoho.Kyori > ZERO) && (0 == kichiJoho.Sayu))
                {
                    kichiJoho.Kyori = kichiJoho.Kyori * (-1);
                }
                // Uses the same field layout as the reference line in the header, except that ZERO
                // is also added to Kyori before formatting.
                var line = string.Format("{0},{1:0.0000},{2:0.0000},{3:0.0000}", msg1, kichiJoho.KHyoko + ZERO, kichiJoho.Kyori + ZERO, kichiJoho.KHyoko - kichiJoho.Hyoko + ZERO);
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 固定点出力処理
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="joho">設定値情報</param>
        /// <returns>成否</returns>
        private async Task<int> WriteStdOdnSok_OSet1(StreamWriter sw, DbOdanSettiJoho joho)
        {
            int ret;

            try
            {
                // /OSET1 is written for Hoho 2 set-ups. The name is padded to 10 characters and Fs
                // is printed with three decimals, so Fs 1.4 gives 1.400.
                await sw.WriteLineAndLogAsync("/OSET1");
                var snm = joho.Snm;
                while (snm.Length < 10)
                {
                    snm = snm + " ";
                }
                var line = $"{snm},{joho.Fs + ZERO:0.000}";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 単点出力処理
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="joho">設定値情報</param>
        /// <returns>成否</returns>
        private async Task<int> WriteStdOdnSok_OSet2(StreamWriter sw, DbOdanSettiJoho joho)
        {
            int ret;

            try
            {
                // /OSET2, written for Hoho 0 set-ups, has the same layout as /OSET1 and differs
                // only in its tag.
                await sw.WriteLineAndLogAsync("/OSET2");
                var snm = joho.Snm;
                while (snm.Length < 10)
                {
                    snm = snm + " ";
                }
                var line = $"{snm},{joho.Fs + ZERO:0.000}";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 極座標出力処理
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="joho">設定値情報</param>
        /// <returns>成否</returns>
        private async Task<int> WriteStdOdnSok_OSet3(StreamWriter sw, DbOdanSettiJoho joho)
        {
            int ret;

            try
            {
                await sw.WriteLineAndLogAsync("/OSET3");
                var snm = joho.Snm;
                while (snm.Length < 10)
                {
                    snm = snm + " ";
                }
                // /OSET3, written for Hoho 1 set-ups, adds Ha and Va with four decimals and Sd
                // with three after Fs.
                var line = $"{snm},{joho.Fs + ZERO:0.000},{joho.Ha + ZERO:0.0000},{joho.Sd + ZERO:0.000},{joho.Va + ZERO:0.0000}";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 杭中心情報出力処理（基準高）
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="setti">設定値情報</param>
        /// <returns>成否</returns>
        private async Task<int> WriteStdOdnSok_Kousi(StreamWriter sw, DbOdanSettiJoho setti)
        {
            int ret;

            try
            {
                // Head2 runs first and writes only for Kichi names not seen before. If it fails,
                // the OSET record is skipped.
                ret = await WriteStdOdnSok_Head2(sw, setti.Snm);
                if (0 != ret)
                {
                    return ret;
                }

                // A Hoho value other than 0, 1 or 2 writes no OSET record and returns Head2's
                // result, which is 0 when Head2 succeeded.
                switch (setti.Hoho)
                {
                    case 0: // 単点
                        ret = await WriteStdOdnSok_OSet2(sw, setti);
                        break;
                    case 1: // 極
                        ret = await WriteStdOdnSok_OSet3(sw, setti);
                        break;
                    case 2: // 固定
                        ret = await WriteStdOdnSok_OSet1(sw, setti);
                        break;
                }
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 中間点出力処理（レベル）
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="joho">設定値情報</param>
        /// <returns>成否</returns>
        private async Task<int> WriteStdOdnSok_Level(StreamWriter sw, DbOdanSijunJoho joho)
        {
            int ret;

            try
            {
                // The tag is written exactly as LEBEL. The name is padded to 10 characters and the
                // memo to 16 below.
                await sw.WriteLineAndLogAsync("/LEBEL");
                var snm = joho.Snm;
                while (snm.Length < 10)
                {
                    snm = snm + " ";
                }
                var memo = joho.Memo;
                while (memo.Length < 16)
                {
                    memo = memo + " ";
                }
                // 補助ONと結線に対応
                if (joho.Hojo)
                {
                    // A Hojo record is always written with kessen 1, and this change to Kessen
                    // stays on the joho object passed in.
                    joho.Kessen = true;
                }
                int kessen = joho.Kessen ? 1 : 0;
                int renzoku = joho.Renzoku ? 1 : 0;
                int hojo = joho.Hojo ? 1 : 0;
                // Sayu is written one higher, so 0 becomes 1 and 1 becomes 2. The flags become 1
                // or 0; for example, Hojo true gives kessen 1 and hojo 1 whatever Kessen was.
                var line = $"{snm},{joho.Sayu + 1:d},{memo},{joho.Fs + ZERO:0.000},{joho.Kh + ZERO:0.000},{joho.Sd + ZERO:0.000},{kessen:d},{renzoku:d},{hojo:d}";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 中間点出力処理（光波）
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="joho">設定値情報</param>
        /// <returns>成否</returns>
        private async Task<int> WriteStdOdnSok_TS(StreamWriter sw, DbOdanSijunJoho joho)
        {
            int ret;

            try
            {
                await sw.WriteLineAndLogAsync("/TAKIO");
                var snm = joho.Snm;
                while (snm.Length < 10)
                {
                    snm = snm + " ";
                }
                var memo = joho.Memo;
                while (memo.Length < 16)
                {
                    memo = memo + " ";
                }
                // 補助ONと結線に対応
                if (joho.Hojo)
                {
                    joho.Kessen = true;
                }
                int kessen = joho.Kessen ? 1 : 0;
                int renzoku = joho.Renzoku ? 1 : 0;
                int hojo = joho.Hojo ? 1 : 0;
                // /TAKIO adds Ha, Sd and Va to the /LEBEL fields, with the angles written to four
                // decimals.
                var line = $"{snm},{joho.Sayu + 1:d},{memo},{joho.Fs + ZERO:0.000},{joho.Kh + ZERO:0.000},{joho.Ha + ZERO:0.0000},{joho.Sd + ZERO:0.000},{joho.Va + ZERO:0.0000},{kessen:d},{renzoku:d},{hojo:d}";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 中間点出力処理（ｻｼｺﾞ）
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="joho">設定値情報</param>
        /// <returns>成否</returns>
        private async Task<int> WriteStdOdnSok_Poll(StreamWriter sw, DbOdanSijunJoho joho)
        {
            int ret;

            try
            {
                await sw.WriteLineAndLogAsync("/POLL");
                var snm = joho.Snm;
                while (snm.Length < 10)
                {
                    snm = snm + " ";
                }
                var memo = joho.Memo;
                while (memo.Length < 16)
                {
                    memo = memo + " ";
                }
                // 補助ONと結線に対応
                if (joho.Hojo)
                {
                    joho.Kessen = true;
                }
                int kessen = joho.Kessen ? 1 : 0;
                int renzoku = joho.Renzoku ? 1 : 0;
                int hojo = joho.Hojo ? 1 : 0;
                // /POLL drops Kh and the angles and keeps Fs and Sd.
                var line = $"{snm},{joho.Sayu + 1:d},{memo},{joho.Fs + ZERO:0.000},{joho.Sd + ZERO:0.000},{kessen:d},{renzoku:d},{hojo:d}";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 固定点出力処理
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="joho">設定値情報</param>
        /// <returns>成否</returns>
        private async Task<int> WriteStdOdnSok_Sijun(StreamWriter sw, DbOdanSijunJoho joho)
        {
            int ret = 0;

            // Hoho 0 goes to /TAKIO, 1 to /LEBEL and 2 to /POLL. Any other value writes nothing
            // and returns 0.
            switch (joho.Hoho)
            {
                case 0: // 光波
                    ret = await WriteStdOdnSok_TS(sw, joho);
                    break;
                case 1: // レベル
                    ret = await WriteStdOdnSok_Level(sw, joho);
                    break;
                case 2: // ｻｼｺﾞ
                    ret = await WriteStdOdnSok_Poll(sw, joho);
                    break;
            }
            return ret;
        }
        #endregion

        #region 結果ファイル出力処理
        /// <summary>
        /// 高低結果データ(規格書フォーマット)出力処理
        /// </summary>
        /// <param name="file">ファイル名</param>
        /// <param name="parts">測点集合</param>
        /// <returns>出力成功</returns>
        private async Task<bool> WriteStandardOdanKessen(string file, IEnumerable<DbPart> parts)
        {
            try
            {
                using (var sw = new StreamWriter(file, false, Encoding.GetEncoding("shift_jis")))
                {
                    Logger.Info("*** Start to export k57 file. ***");

                    // The /LS line with the project name is written once per file, before any
                    // part.
                    string genbaName = ProjectManager.CurrentProject.Name;
                    await sw.WriteLineAndLogAsync($"/LS,1,{genbaName},");

                    foreach (var part in parts)
                    {
                        _odnDatSub.OpenData(part.Id);
                        // Set to 2 for each part, so the part's first Kessen record whose Syu is
                        // not 2 opens a new /OS section.
                        _syuKnd = 2;    // 予約値

                        var cnt = _odnDatSub.GetKessenCnt();
                        for (var ii = 0; ii < cnt; ii++)
                        {
                            var ksn = _odnDatSub.KessenRead(ii);
                            // Each Kessen record gives an /OD line, which may be preceded by /OS,
                            // and then an optional /OZ memo line. A failure in either ends the
                            // export with false.
                            int ret = await WriteStdOdnKsn_OD(sw, part.Id, ksn);
                            if (0 != ret)
                            {
                                return false;
                            }
                            ret = await WriteStdOdnKsn_Memo(sw, part.Id, ksn);
                            if (0 != ret)
                            {
                                return false;
                            }
                        }
                        // ライン終わり
                        await sw.WriteLineAndLogAsync("/OE,");
                    }
                    // After the last part's /OE, /EF ends the file. With no parts, only /LS and
                    // /EF are written.
                    await sw.WriteLineAndLogAsync("/EF,");
                }
                return true;
            }
            catch (Exception exp)
            {
                Logger.Error(exp, $"Failed to export k57 file.");
            }
            finally
            {
                Logger.Info("*** Export k57 file ended. ***");
            }
            return false;
        }

        /// <summary>
        /// ヘッダー部の出力
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <returns>成否</returns>
        private async Task<int> WriteStdOdnKsn_LS(StreamWriter sw)
        {
            // Writes /LS,1 and the project name without the trailing comma that the /LS line in
            // WriteStandardOdanKessen carries.
            int ret;

            try
            {
                string genba = ProjectManager.CurrentProject.Name;
                var line = "/LS,1," + genba;
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// /OS出力
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="odn_cod">小段情報</param>
        /// <param name="odn_knd">小段種別</param>
        /// <returns>成否</returns>
        private async Task<int> WriteStdOdnKsn_OS(StreamWriter sw, int odn_cod, int odn_knd)
        {
            int ret;

            try
            {
                // 観測データ
                var head = _odnDatSub.HeadRead();

                //　地盤高と基準高
                var kyori = 0.0;
                // The heights written on /OS stay 0 unless a record at distance 0 is found. The
                // distance stays 0 unless no such record exists in either list.
                var jiban = 0.0;
                var hyoko = 0.0;

                var k_cnt = _odnDatSub.GetKichiCnt();
                int ii;
                for (ii = 0; ii < k_cnt; ii++)
                {
                    var kichi = _odnDatSub.KichiRead(ii);
                    // The centre line height is taken first from a reference point at distance 0.
                    // If there is none, it comes from the first connection point at distance 0.
                    if (Math.Abs(kichi.Kyori) < ZERO)
                    {
                        hyoko = kichi.KHyoko;
                        jiban = kichi.Hyoko;
                        break;
                    }
                }
                // ii equals k_cnt only when the loop ended without a break, that is, when no Kichi
                // record lies at distance 0.
                if (ii == k_cnt)
                {
                    var cnt = _odnDatSub.GetKessenCnt();
                    for (ii = 0; ii < cnt; ii++)
                    {
                        var ksn = _odnDatSub.KessenRead(ii);
                        if (Math.Abs(ksn.Kyori) < ZERO)
                        {
                            hyoko = ksn.KHyoko;
                            jiban = ksn.Hyoko;
                            break;
                        }
                    }
                    // With no record at distance 0 in either list, both heights stay 0 and the
                    // first Kichi record, if there is one, supplies the distance.
                    if (ii == cnt)
                    {
                        // ＣＬ位置がない
                        if (0 < k_cnt)
                        {
                            var kichi2 = _odnDatSub.KichiRead(0);
                            // Here a negative distance on a Sayu 0 record is made positive; for
                            // example, -4.2 becomes 4.2. The header writers flip the sign the
                            // other way.
                            if ((kichi2.Kyori < ZERO) && (0 == kichi2.Sayu))
                            {
                                kichi2.Kyori = kichi2.Kyori * (-1);
                            }
                            kyori = kichi2.Kyori;
                        }
                    }
                }

                var msg1 = head.PartName;
                while (msg1.Length < 12)
                {
                    msg1 = msg1 + " ";
                }
                // odn_cod is the part Id passed in by WriteStandardOdanKessen. The trailing
                // odn_knd is 1 for Syu 0 sections and 3 for all others, and the line ends with a
                // comma.
                var line = $"/OS,{odn_cod:d},{msg1},{head.Tuika + ZERO:0.0000},{hyoko + ZERO:0.0000},{jiban + ZERO:0.0000},{kyori + ZERO:0.0000},{odn_knd:d},";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// /OD出力
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="odn_cod">小段情報</param>
        /// <param name="ksnJoho">結線</param>
        /// <returns>成否</returns>
        private async Task<int> WriteStdOdnKsn_OD(StreamWriter sw, int odn_cod, DbOdanKessenJoho ksnJoho)
        {
            int ret;

            try
            {
                // 結線区分が変わった時
                if (ksnJoho.Syu != _syuKnd)
                {
                    // A change of Syu opens a new section. For example, records with Syu 0, 0, 1
                    // write /OS before the first and the third.
                    ret = await WriteStdOdnKsn_OS(sw, odn_cod, (ksnJoho.Syu == 0) ? 1 : 3);
                    if (0 != ret)
                    {
                        return ret;
                    }
                    _syuKnd = ksnJoho.Syu;
                }

                // 中途点は出力しない
                if (ksnJoho.Kbn == 3)
                {
                    // A Kbn 3 record can still open an /OS section above but gets no /OD line. Its
                    // memo is still handled by WriteStdOdnKsn_Memo.
                    return 0;
                }

                // Writes distance, KHyoko and Hyoko with four decimals, then 1 for Syu 0 and 2 for
                // any other Syu.
                var line = string.Format($"/OD,{ksnJoho.Kyori + ZERO:0.0000},{ksnJoho.KHyoko + ZERO:0.0000},{ksnJoho.Hyoko + ZERO:0.0000},{((ksnJoho.Syu == 0) ? 1 : 2):d},");
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// /OZ出力
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="odn_cod">小段情報</param>
        /// <param name="ksnJoho">結線</param>
        /// <returns>成否</returns>
        private async Task<int> WriteStdOdnKsn_Memo(StreamWriter sw, int odn_cod, DbOdanKessenJoho ksnJoho)
        {
            int ret;

            try
            {
                // An empty memo writes nothing. A null Memo would throw here, and the method would
                // return 1.
                if (ksnJoho.Memo.Length == 0)
                {
                    return 0;
                }
                var memo = ksnJoho.Memo;

                // Init is called before every Bunkai call.
                OdanMemoSrv.Init();

                if (memo.Length > 0)
                {
                    string kigou = string.Empty;
                    double height;
                    double width;

                    // Bunkai splits the memo into a symbol text and height and width values. When
                    // it yields no symbol, the whole memo is written as the symbol.
                    OdanMemoSrv.Bunkai(memo, ref kigou, out height, out width);

                    if (kigou.Length <= 0)
                    {
                        kigou = memo;
                    }
                    while (kigou.Length < 16)
                    {
                        kigou = kigou + " ";
                    }
                    // The /OZ line always has 0 as its second field, then the symbol padded to 16
                    // characters, then height and width with three decimals.
                    var line = $"/OZ,0,{kigou},{height + ZERO:0.000},{width + ZERO:0.000},";
                    await sw.WriteLineAndLogAsync(line);
                }
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }
        #endregion

        #endregion

        #region ＳＩＭＡフォーマット出力処理

        #region 観測データファイル出力処理
        /// <summary>
        /// 高低系観測データ(ＳＩＭＡフォーマット)出力処理
        /// </summary>
        /// <param name="file">ファイル名</param>
        /// <param name="parts">測点集合</param>
        /// <returns>出力成功</returns>
        private async Task<bool> WriteSIMAOdanKansoku(string file, IEnumerable<DbPart> parts)
        {
            try
            {
                using (var sw = new StreamWriter(file, false, Encoding.GetEncoding("shift_jis")))
                {
                    Logger.Info("*** Start to export 59 file. ***");

                    string genba = ProjectManager.CurrentProject.Name;
                    // SIMA framing: G00 with the project name, then L00, then for each part L01,
                    // L02, L03, the set-up and Sijun records and L19, and finally L99 and G99.
                    await sw.WriteLineAndLogAsync($"G00,04,{genba},");

                    int ret = await WriteSimOdnSok_L00(sw);

                    foreach (var part in parts)
                    {
                        _odnDatSub.OpenData(part.Id);
                        // Link numbers taken from _TpCnt restart at 21 for every part. The values
                        // below 21 are the fixed kinds 1, 3, 4 and 10 written by the record
                        // helpers.
                        _TpCnt = 21; // 中間点(開始しもく、終了もく3、終点もく)の次のＮｏ

                        // L01 must come before any set-up record of the part, because it sets the
                        // _CL fields that L07, L13 and L14 compare against.
                        ret = await WriteSimOdnSok_L01(sw);
                        if (0 != ret)
                        {
                            return false;
                        }

                        ret = await WriteSimOdnSok_L02(sw);
                        if (0 != ret)
                        {
                            return false;
                        }

                        ret = await WriteSimOdnSok_L03(sw);
                        if (0 != ret)
                        {
                            return false;
                        }

                        int tp_cnt = _odnDatSub.GetTpCnt();
                        if (0 < tp_cnt)
                        {
                            for (int ii = 0; ii < tp_cnt; ii++)
                            {
                                _odnDatSub.TpDataSet(ii);
                                OInput_Work work;
                                _odnDatSub.KansokuRead(0, out work);
                                if (Otbl_Knd.OsetteiD == work.Knd)
                                {
                                    // Unlike the standard writer, a set-up failure here does not
                                    // end the export.
                                    ret = await WriteSimOdnSok_Kousi(sw, work.Setti);
                                    if (0 != ret)
                                    {
                                        // This break leaves the TP loop, so the remaining blocks
                                        // of this part are skipped but L19 is still written.
                                        break;
                                    }

                                    int sjn_cnt = _odnDatSub.GetSijunCnt();
                                    for (int jj = 0; jj < sjn_cnt; jj++)
                                    {
                                        OInput_Work data;
                                        // Sijun records are read from indices 1 to sjn_cnt, and a
                                        // read failure ends only this block's list.
                                        ret = _odnDatSub.KansokuRead(jj + 1, out data);
                                        if (0 != ret)
                                        {
                                            break;
                                        }
                                        if (Otbl_Knd.OsijunD == data.Knd)
                                        {
                                            ret = await WriteSimOdnSok_Sijun(sw, data.Sijun);
                                            if (0 != ret)
                                            {
                                                break;
                                            }
                                        }
                                        data = null;
                                    }
                                    work = null;
                                }
                            }
                        }

                        // L19 closes the records of each part.
                        await sw.WriteLineAndLogAsync("L19,");
                    }
                    // L99 and G99 are written once, after all parts.
                    await sw.WriteLineAndLogAsync("L99,");

                    await sw.WriteLineAndLogAsync("G99,");
                }

                return true;
            }
            catch (Exception exp)
            {
                Logger.Error(exp, $"Failed to export 59 file.");
            }
            finally
            {
                Logger.Info("*** Export 59 file ended. ***");
            }
            return false;
        }
        /// <summary>
        /// プロジェクトヘッダの出力
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <returns>成否</returns>
        private async Task<int> WriteSimOdnSok_L00(StreamWriter sw)
        {
            int ret;

            try
            {
                string genba = ProjectManager.CurrentProject.Name;
                var line = "L00,1," + genba + ",";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 路線情報の出力
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <returns>成否</returns>
        private async Task<int> WriteSimOdnSok_L01(StreamWriter sw)
        {
            // Writes the L01 record of the opened part and stores the chosen centre line values in
            // the _CL fields for the set-up records that follow.
            int ret;

            try
            {
                // 観測データ
                var head = _odnDatSub.HeadRead();
                var partName = head.PartName;

                //　基準高
                DbOdanKichiJoho kichiJoho = null;  //２０００５振り返り：kichiJohoはnullがありえます
                int cnt = _odnDatSub.GetKichiCnt();
                for (int idx = 0; idx < cnt; idx++)
                {
                    var kichi = _odnDatSub.KichiRead(idx);  //２０００５振り返り：戻り値がnullがありえます
                    // Picks the first Kichi record at distance 0, otherwise the first Kichi
                    // record, otherwise a zero-valued record.
                    if (Math.Abs(kichi.Kyori) < ZERO)
                    {
                        kichiJoho = kichi;
                        break;
                    }
                }
                if (kichiJoho == null)
                {
                    // ＣＬが無い
                    kichiJoho = _odnDatSub.KichiRead(0);   //２０００５振り返り：戻り値がnullがありえます
                }

                // When there is no record at all, Hyoko, KHyoko and Kyori are 0 and the sign rule
                // below is skipped.
                if (kichiJoho == null) kichiJoho = new DbOdanKichiJoho() { Hyoko = 0, KHyoko = 0, Kyori = 0 };

                // 高さ情報を考慮する。
                else
                {
                    if (kichiJoho.Sayu == 0)
                    {
                        // Sayu 0 negates Kyori whatever its sign, so 2.5 becomes -2.5 and -2.5
                        // becomes 2.5.
                        kichiJoho.Kyori = kichiJoho.Kyori * (-1);
                    }
                }
                _CLName = kichiJoho.Knm;  // 509 added
                _CLKHyoko = kichiJoho.KHyoko;  // 509 added
                _CLKh = kichiJoho.KHyoko - kichiJoho.Hyoko;  // 509 added
                _CLKyori = kichiJoho.Kyori;  // 509 added

                // Fields are part name, Tuika, Hyoko, KHyoko and Kyori with four decimals and no
                // ZERO nudge, then a fixed 1.
                var line = $"L01,{partName},{head.Tuika:0.0000},{kichiJoho.Hyoko:0.0000},{kichiJoho.KHyoko:0.0000},{kichiJoho.Kyori:0.0000},1,";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 測定日等の出力
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <returns>成否</returns>
        private async Task<int> WriteSimOdnSok_L02(StreamWriter sw)
        {
            int ret;

            try
            {
                // 観測データ
                var head = _odnDatSub.HeadRead();
                // The date is written as a two-digit year, month and day separated by slashes.
                var nen = head.KansokuDate.Year % 100;
                var tuk = head.KansokuDate.Month;
                var hi = head.KansokuDate.Day;
                RegEnv reg = ProjectManager.GetContainer<RegEnv>();
                var kisyu = reg.UseInstrument;
                var kiban = reg.SerialNoInstrument;
                var kanName = reg.Observer;
                RegInst regInst = ProjectManager.GetContainer<RegInst>();
                // Gives 1 when the integer part of VerticalAngleOffset is 0, and 2 otherwise.
                var mode = ((int)regInst.VerticalAngleOffset == 0 ? 1 : 2);

                // Four empty fields follow the tag, then instrument, serial number, mode, observer
                // and the date.
                var line = $"L02,,,,,{kisyu},{kiban},{mode:d},{kanName},{nen:00}/{tuk:00}/{hi:00},";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 気象情報の出力
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <returns>成否</returns>
        private async Task<int> WriteSimOdnSok_L03(StreamWriter sw)
        {
            int ret;

            try
            {
                // 観測データ
                RegEnv regEnv = ProjectManager.GetContainer<RegEnv>();
                // The Weather and Wind enum values are written one higher, so enum value 0 becomes
                // 1.
                int tenko = (int)regEnv.Weather;
                tenko += 1;

                int kaze = (int)regEnv.Wind;
                kaze += 1;

                RegCorr regCorr = ProjectManager.GetContainer<RegCorr>();
                double temp = regCorr.Temperature;
                double press = regCorr.Pressure;

                // A temperature or pressure stored as NaN is written as 0.0.
                if (double.IsNaN(temp))
                {
                    temp = 0;
                }
                if (double.IsNaN(press))
                {
                    press = 0;
                }

                // Temperature and pressure are written with one decimal, followed by a fixed 2.
                var line = string.Format($"L03,{tenko:d},{kaze:d},{temp:0.0},{press:0.0},2,");
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 器械点等の出力処理
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="setti">設定値情報</param>
        /// <returns>成否</returns>
        private async Task<int> WriteSimOdnSok_L07(StreamWriter sw, DbOdanSettiJoho setti)
        {
            int ret;

            try
            {
                // syu starts at 21 to mean that nothing matched. It becomes 1 for the centre line
                // name and 3 for a Kichi name, and a value still above 20 afterwards is replaced
                // by a link number.
                int syu = 21;

                var msg1 = setti.Snm;
                var msg2 = string.Empty;
                var msg3 = string.Empty;
                var msg4 = string.Empty;
                // The centre line point is written with the fixed kind 1, as in L13 and L14.
                if (setti.Snm.Equals(_CLName)) // 509 added
                {
                    syu = 1;
                    msg2 = string.Format($"{_CLKHyoko + ZERO:0.0000}");
                    msg3 = string.Format($"{_CLKh + ZERO:0.0000}");
                    msg4 = string.Format($"{_CLKyori + ZERO:0.0000}");
                }
                else
                {
                    var cnt = _odnDatSub.GetKichiCnt();
                    for (int i = 0; i < cnt; i++)
                    {
                        var kichi = _odnDatSub.KichiRead(i);
                        if (kichi.Knm.Equals(setti.Snm))
                        {
                            // 基準
                            syu = 3;
                            msg2 = string.Format($"{kichi.KHyoko + ZERO:0.0000}");
                            msg3 = string.Format($"{kichi.KHyoko - kichi.Hyoko + ZERO:0.0000}");
                            msg4 = string.Format($"{((kichi.Sayu == 0) ? (kichi.Kyori * -1) : (kichi.Kyori)) + ZERO:0.0000}");
                            break;
                        }
                    }
                    if (syu > 20)
                    {
                        // When GetTpLinkNo returns a negative number, the next _TpCnt value is
                        // taken and stored with SetTpLinkNo; otherwise its result is used as is.
                        // For example, if nothing is stored yet, the first two such names of a
                        // part get 21 and 22.
                        syu = _odnDatSub.GetTpLinkNo(setti.Snm);
                        if (syu < 0)
                        {
                            syu = _TpCnt;
                            _TpCnt++;
                            _odnDatSub.SetTpLinkNo(setti.Snm, syu);
                        }
                    }
                }
                // msg2, msg3 and msg4 stay empty for link-numbered set-ups, which leaves empty
                // fields around Fs before the trailing 1.
                var line = $"L07,{syu:d},{msg1},{msg2},{setti.Fs + ZERO:0.0000},{msg3},{msg4},1,";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 光波セット点設定情報の出力
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="setti">設定値情報</param>
        /// <returns>成否</returns>
        private async Task<int> WriteSimOdnSok_L13(StreamWriter sw, DbOdanSettiJoho setti)
        {
            int ret;

            try
            {
                // Follows the same syu rules as L07: 1 for the centre line, 3 for a Kichi name,
                // otherwise a link number.
                int syu = 21;

                var msg1 = setti.Snm;
                var msg2 = string.Empty;
                var msg3 = string.Empty;
                var msg4 = string.Empty;
                if (msg1.Equals(_CLName)) // 509 added
                {
                    syu = 1;
                    msg2 = string.Format($"{_CLKHyoko + ZERO:0.0000}");
                    msg3 = string.Format($"{_CLKh + ZERO:0.0000}");
                    msg4 = string.Format($"{_CLKyori + ZERO:0.0000}");
                }
                else
                {
                    var cnt = _odnDatSub.GetKichiCnt();
                    // This loop has no break, so when several Kichi records share the name, the
                    // last one supplies the values.
                    for (int i = 0; i < cnt; i++)
                    {
                        var kichi = _odnDatSub.KichiRead(i);
                        if (kichi.Knm.Equals(setti.Snm))
                        {
                            // 基準
                            syu = 3;
                            msg2 = string.Format($"{kichi.KHyoko + ZERO:0.0000}");
                            msg3 = string.Format($"{kichi.KHyoko - kichi.Hyoko + ZERO:0.0000}");
                            msg4 = string.Format($"{((kichi.Sayu == 0) ? (kichi.Kyori * -1) : (kichi.Kyori)) + ZERO:0.0000}");
                        }
                    }
                    if (syu > 20)
                    {
                        syu = _odnDatSub.GetTpLinkNo(setti.Snm);
                        if (syu < 0)
                        {
                            syu = _TpCnt;
                            _TpCnt++;

                            _odnDatSub.SetTpLinkNo(setti.Snm, syu);
                        }
                    }
                }
                // Uses the same field order as L07 under the L13 tag.
                var line = $"L13,{syu:d},{msg1},{msg2},{setti.Fs + ZERO:0.0000},{msg3},{msg4},1,";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 極座標セット点設定情報の出力
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="setti">設定値情報</param>
        /// <returns>成否</returns>
        private async Task<int> WriteSimOdnSok_L14(StreamWriter sw, DbOdanSettiJoho setti)
        {
            int ret;

            try
            {
                int syu = 21;

                var msg1 = setti.Snm;
                var msg2 = string.Empty;
                var msg3 = string.Empty;
                var msg4 = string.Empty;
                if (setti.Snm.Equals(_CLName)) // 509 added
                {
                    syu = 1;
                    msg2 = string.Format($"{_CLKHyoko + ZERO:0.0000}");
                    msg3 = string.Format($"{_CLKh + ZERO:0.0000}");
                    msg4 = string.Format($"{_CLKyori + ZERO:0.0000}");
                }
                else
                {
                    var cnt = _odnDatSub.GetKichiCnt();
                    for (int i = 0; i < cnt; i++)
                    {
                        var kichi = _odnDatSub.KichiRead(i);
                        if (kichi.Knm.Equals(setti.Snm))
                        {
                            // 基準
                            syu = 3;
                            msg2 = string.Format($"{kichi.KHyoko + ZERO:0.0000}");
                            msg3 = string.Format($"{kichi.KHyoko - kichi.Hyoko + ZERO:0.0000}");
                            msg4 = string.Format($"{((kichi.Sayu == 0) ? (kichi.Kyori * -1) : (kichi.Kyori)) + ZERO:0.0000}");
                            break;
                        }
                    }
                    if (syu > 20)
                    {
                        syu = _odnDatSub.GetTpLinkNo(setti.Snm);
                        if (syu < 0)
                        {
                            syu = _TpCnt;
                            _TpCnt++;

                            _odnDatSub.SetTpLinkNo(setti.Snm, syu);
                        }
                    }
                }
                // L14 puts Sd, Ha, Va and Fs after the KHyoko field and before the remaining two
                // fields.
                var line = $"L14,{syu:d},{msg1},{msg2},{setti.Sd + ZERO:0.0000},{setti.Ha + ZERO:0.0000},{setti.Va + ZERO:0.0000},{setti.Fs + ZERO:0.0000},{msg3},{msg4},1,";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            } catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 杭中心情報出力処理（基準高）
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="setti">設定値情報</param>
        /// <returns>成否</returns>
        private async Task<int> WriteSimOdnSok_Kousi(StreamWriter sw, DbOdanSettiJoho setti)
        {
            int ret;

            try
            {
                ret = 0;
                // Hoho 0 writes L13, 1 writes L14 and 2 writes L07. Other values write nothing and
                // return 0.
                switch (setti.Hoho)
                {
                    case 0: // 単点
                        ret = await WriteSimOdnSok_L13(sw, setti);
                        break;
                    case 1: // 極
                        ret = await WriteSimOdnSok_L14(sw, setti);
                        break;
                    case 2: // 固定
                        ret = await WriteSimOdnSok_L07(sw, setti);
                        break;
                }
                return ret;
            } catch
            {
                return 1;
            }
        }

        /// <summary>
        /// 中間点等の出力処理
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="joho">設定値情報</param>
        /// <returns>成否</returns>
        private async Task<int> WriteSimOdnSok_L09(StreamWriter sw, DbOdanSijunJoho joho)
        {
            // Writes an L09 record for a Hoho 1 Sijun record and chooses syu from the Tp, Kessen
            // and Hojo flags.
            int ret;

            try
            {
                int syu = 0;
                // 補助点チェックがあり結線なしは異常にしておく
                if (joho.Hojo)
                {
                    joho.Kessen = true;
                }
                // A Tp record accepted by CheckTp gets a link number, with new numbers taken from
                // _TpCnt, and any other Tp record gets 4. A non-Tp record gets 10 without Kessen
                // and 4 with it. Hojo forces Kessen, so a non-Tp Hojo record always gets 4.
                if (joho.Tp)
                {
                    // ＴＰの場合
                    if (0 <= _odnDatSub.CheckTp(joho.Snm))
                    {
                        syu = _odnDatSub.GetTpLinkNo(joho.Snm);
                        if (syu < 0)
                        {
                            syu = (short)_TpCnt;
                            _TpCnt++;
                            _odnDatSub.SetTpLinkNo(joho.Snm, syu);
                        }
                    }
                    else
                    {
                        syu = 4;
                    }
                }
                else
                {
                    if (!joho.Kessen)
                    {
                        syu = 10;
                    }
                    else
                    {
                        syu = 4;
                    }
                }
                // The side field is 1 for a sight on the left (Sayu 0) and 2 for one on the right
                // (Sayu 1), as in the standard export.
                var line = $"L09,{syu:d},{((joho.Sayu == 1) ? 2 : 1):d},{joho.Sd + ZERO:0.0000},{joho.Fs + ZERO:0.0000},{joho.Kh + ZERO:0.0000},{joho.Snm},{joho.Memo},{(joho.Renzoku ? 1 : 0):d},{(joho.Hojo ? 1 : 0):d},";
                // After the side, the fields are Sd, Fs and Kh with four decimals, the name, the
                // memo, and then Renzoku and Hojo as 1 or 0.
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 中間点等の出力処理
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="joho">設定値情報</param>
        /// <returns>成否</returns>
        private async Task<int> WriteSimOdnSok_L15(StreamWriter sw, DbOdanSijunJoho joho)
        {
            int ret;

            try
            {
                // Applies the same syu rules as L09.
                int syu = 0;
                // 補助点チェックがあり結線なしは異常にしておく
                if (joho.Hojo)
                {
                    joho.Kessen = true;
                }
                if (joho.Tp)
                {
                    // ＴＰの場合
                    if (0 <= _odnDatSub.CheckTp(joho.Snm))
                    {
                        syu = _odnDatSub.GetTpLinkNo(joho.Snm);
                        if (syu < 0)
                        {
                            syu = (short)_TpCnt;
                            _TpCnt++;

                            _odnDatSub.SetTpLinkNo(joho.Snm, syu);
                        }
                    }
                    else
                    {
                        syu = 4;
                    }
                }
                else
                {
                    if (!joho.Kessen)
                    {
                        syu = 10;
                    }
                    else
                    {
                        syu = 4;
                    }
                }
                // The side field is 1 left and 2 right, as in L09 and L16.
                var line = $"L15,{syu:d},{((joho.Sayu == 1) ? 2 : 1):d},{joho.Sd + ZERO:0.0000},{joho.Ha + ZERO:0.0000},{joho.Va + ZERO:0.0000},{joho.Fs + ZERO:0.0000},{joho.Kh + ZERO:0.0000},{joho.Snm},{joho.Memo},{(joho.Renzoku ? 1 : 0):d},{(joho.Hojo ? 1 : 0):d},";
                // Compared with L09, L15 adds Ha and Va between Sd and Fs.
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 中間点等の出力処理
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="joho">設定値情報</param>
        /// <returns>成否</returns>
        private async Task<int> WriteSimOdnSok_L16(StreamWriter sw, DbOdanSijunJoho joho)
        {
            int ret;

            try
            {
                // Applies the same syu rules as L09.
                int syu = 0;
                // 補助点チェックがあり結線なしは異常にしておく
                if (joho.Hojo)
                {
                    joho.Kessen = true;
                }
                if (joho.Tp)
                {
                    // ＴＰの場合
                    if (0 <= _odnDatSub.CheckTp(joho.Snm))
                    {
                        syu = _odnDatSub.GetTpLinkNo(joho.Snm);
                        if (syu < 0)
                        {
                            syu = (short)_TpCnt;
                            _TpCnt++;
                            _odnDatSub.SetTpLinkNo(joho.Snm, syu);
                        }
                    }
                    else
                    {
                        syu = 4;
                    }
                }
                else
                {
                    if (!joho.Kessen)
                    {
                        syu = 10;
                    }
                    else
                    {
                        syu = 4;
                    }
                }
                // The side field is 1 left and 2 right, as in L09.
                var line = $"L16,{syu:d},{((joho.Sayu == 1) ? 2 : 1):d},{joho.Sd + ZERO:0.0000},{joho.Fs + ZERO:0.0000},{joho.Snm},{joho.Memo},{(joho.Renzoku ? 1 : 0):d},{(joho.Hojo ? 1 : 0):d},";
                // L16 keeps only Sd and Fs of the measured values.
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 固定点出力処理
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="joho">設定値情報</param>
        /// <returns>成否</returns>
        private async Task<int> WriteSimOdnSok_Sijun(StreamWriter sw, DbOdanSijunJoho joho)
        {
            int ret;

            try
            {
                ret = 0;
                // Hoho 0 goes to L15, 1 to L09 and 2 to L16. Any other value writes nothing and
                // returns 0.
                switch (joho.Hoho)
                {
                    case 0: // 光波
                        ret = await WriteSimOdnSok_L15(sw, joho);
                        break;
                    case 1: // レベル
                        ret = await WriteSimOdnSok_L09(sw, joho);
                        break;
                    case 2: // ｻｼｺﾞ
                        ret = await WriteSimOdnSok_L16(sw, joho);
                        break;
                }
                return ret;
            }
            catch
            {
                return 1;
            }
        }
        #endregion

        #region 結線ファイル出力処理
        /// <summary>
        /// 高低系結線データ(ＳＩＭＡフォーマット)出力処理
        /// </summary>
        /// <param name="file">ファイル名</param>
        /// <param name="parts">測点集合</param>
        /// <returns>出力成功</returns>
        private async Task<bool> WriteSIMAOdanKessen(string file, IEnumerable<DbPart> parts)
        {
            try
            {
                using (var sw = new StreamWriter(file, false, Encoding.GetEncoding("shift_jis")))
                {
                    Logger.Info("*** Start to export 58 file. ***");

                    string genba = ProjectManager.CurrentProject.Name;
                    await sw.WriteLineAndLogAsync($"G00,04,{genba},");

                    // I00 follows the G00 line. Each part then gives I01 and one I02 per Syu 0
                    // Kessen record, and I99 and G99 close the file.
                    int ret = await WriteSimOdnKsn_I00(sw);

                    foreach (var part in parts)
                    {
                        _odnDatSub.OpenData(part.Id);

                        // Only an I01 or I02 failure ends the export here.
                        ret = await WriteSimOdnKsn_I01(sw);
                        if (0 != ret)
                        {
                            return false;
                        }

                        var ksn_cnt = _odnDatSub.GetKessenCnt();
                        for (var ii = 0; ii < ksn_cnt; ii++)
                        {
                            var ksnJoho = _odnDatSub.KessenRead(ii);
                            ret = await WriteSimOdnKsn_I02(sw, ksnJoho);
                            if (0 != ret)
                            {
                                return false;
                            }
                        }
                    }
                    await sw.WriteLineAndLogAsync("I99,");

                    await sw.WriteLineAndLogAsync("G99,");
                }

                return true;
            }
            catch (Exception exp)
            {
                Logger.Error(exp, $"Failed to export 58 file.");
            }
            finally
            {
                Logger.Info("*** Export 58 file ended. ***");
            }
            return false;
        }

        /// <summary>
        /// プロジェクトヘッダの出力
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <returns>成否</returns>
        private async Task<int> WriteSimOdnKsn_I00(StreamWriter sw)
        {
            int ret;

            try
            {
                string genba = ProjectManager.CurrentProject.Name;
                var line = "I00,1," + genba + ",";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 路線情報の出力
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <returns>成否</returns>
        private async Task<int> WriteSimOdnKsn_I01(StreamWriter sw)
        {
            int ret;

            try
            {
                // 観測データ
                var head = _odnDatSub.HeadRead();

                //　地盤高と基準高
                var jiban = 0.0;
                // The heights stay 0 when no Kichi or Kessen record lies within ZERO of distance
                // 0. The Kichi list is searched first.
                var hyoko = 0.0;

                var k_cnt = _odnDatSub.GetKichiCnt();
                int ii;
                for (ii = 0; ii < k_cnt; ii++)
                {
                    var kichi = _odnDatSub.KichiRead(ii);
                    if (Math.Abs(kichi.Kyori) < ZERO)
                    {
                        hyoko = kichi.KHyoko;
                        jiban = kichi.Hyoko;
                        break;
                    }
                }
                if (ii == k_cnt)
                {
                    var cnt = _odnDatSub.GetKessenCnt();
                    for (ii = 0; ii < cnt; ii++)
                    {
                        var ksn = _odnDatSub.KessenRead(ii);
                        if (Math.Abs(ksn.Kyori) < ZERO)
                        {
                            hyoko = ksn.KHyoko;
                            jiban = ksn.Hyoko;
                            break;
                        }
                    }
                }

                var partName = head.PartName;
                // Unlike the other records here, I01 has no trailing comma, and its height fields
                // get no ZERO nudge.
                var line = $"I01,{partName},{head.Tuika + ZERO:0.0000},{jiban:0.0000},{hyoko:0.0000}";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 結線出力
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="joho">結線情報</param>
        /// <returns>成否</returns>
        private async Task<int> WriteSimOdnKsn_I02(StreamWriter sw, DbOdanKessenJoho joho)
        {
            int ret;

            try
            {
                // A record whose Syu is not 0 is skipped and still counts as a success.
                if (joho.Syu == 0)
                {
                    var line = $"I02,{joho.Knm},{joho.Kyori + ZERO:0.0000},{joho.Hyoko + ZERO:0.0000},";
                    await sw.WriteLineAndLogAsync(line);
                }
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }
        #endregion

        #endregion

        #region 規格書フォーマット判断計出力処理

        #region 結果データ出力
        /// <summary>
        /// 高低系結線ファイルの出力処理
        /// </summary>
        /// <param name="file">ファイル名</param>
        /// <param name="parts">日付集合</param>
        /// <returns>出力成功</returns>
        private async Task<bool> WriteStandardJudanKessen(string file, IEnumerable<DbPart> parts)
        {
            try
            {
                // Jdn_ClsLib is called before the file is created, as in the other Judan writers.
                JudanServiceModel.Jdn_ClsLib();

                using (var sw = new StreamWriter(file, false, Encoding.GetEncoding("shift_jis")))
                {
                    var dataCnt = 0;
                    foreach (var part in parts)
                    {
                        // This start log is written once per part, not once per file.
                        Logger.Info("*** Start to export k58 file. ***");
                        int ret;
                        // /LS is written only before the first part, which dataCnt keeps track of.
                        if (dataCnt == 0)
                        {
                            ret = await WriteStdJudanKsn_LS(sw);
                            if (ret != 0) return false;
                        }

                        // オープン
                        ret = _jdnDatSub.Jdn_OpenData(part.Id);
                        // After a failed open, Jdn_CloseData is still called before returning
                        // false.
                        if (ret != 0)
                        {
                            _jdnDatSub.Jdn_CloseData();
                            return false;
                        }

                        ret = await WriteStdJudanKsn_JS(sw);
                        if (0 != ret)
                        {
                            _jdnDatSub.Jdn_CloseData();
                            return false;
                        }

                        var cnt = _jdnDatSub.Jdn_KessenCnt();
                        for (var ii = 0; ii < cnt; ii++)
                        {
                            var dat = _jdnDatSub.Jdn_KessenRead(ii);
                            // /JD lines are numbered from 1 within each part.
                            ret = await WriteStdJudanKsn_JD(sw, ii, dat);
                            if (ret != 0) break;
                        }

                        // クローズ
                        _jdnDatSub.Jdn_CloseData();

                        // A failed /JD has already left the loop, and the data is closed before
                        // this false return.
                        if (ret != 0) return false;

                        // /JE closes each part, and /EF after the loop ends the file, so an empty
                        // parts list gives a file holding only /EF.
                        ret = await WriteStdJudanKsn_JE(sw);
                        if (ret != 0) return false;

                        dataCnt++;
                    }
                    await sw.WriteLineAndLogAsync("/EF,");
                }

                return true;
            }
            catch (Exception exp)
            {
                Logger.Error(exp, $"Failed to export k58 file.");
            }
            finally
            {
                Logger.Info("*** Export k58 file ended. ***");
            }
            return false;
        }

        /// <summary>
        /// プロジェクトヘッダの出力
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <returns>成否</returns>
        private async Task<int> WriteStdJudanKsn_LS(StreamWriter sw)
        {
            int ret;

            try
            {
                string genba = ProjectManager.CurrentProject.Name;
                var line = "/LS,1," + genba + ",";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 結線点等の出力処理
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        private async Task<int> WriteStdJudanKsn_JS(StreamWriter sw)
        {
            int ret;

            try
            {
                // The part name is padded to 12 characters and follows the PartNo of the opened
                // Judan data, with a fixed 1 after it.
                var tmsg = _jdnDatSub.Jdn_GetPrtName();

                var cmsg1 = tmsg;
                while (cmsg1.Length < 12) cmsg1 += " ";

                var line = $"/JS,{_jdnDatSub.PartNo},{cmsg1},1,";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 結線点等の出力処理
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="idx">結線情報Idx</param>
        private async Task<int> WriteStdJudanKsn_JD(StreamWriter sw, int idx, DbJudanKessenJoho dat)
        {
            int ret;

            try
            {
                var cmsg1 = dat.Sok_Name;
                while (cmsg1.Length < 12) cmsg1 += " ";

                // Missing values are written as 0, and the change is made on dat itself.
                if (NULL_VAL <= dat.Tuika) dat.Tuika = 0;
                if (NULL_VAL <= dat.Jiban) dat.Jiban = 0;
                if (NULL_VAL <= dat.Hyoko) dat.Hyoko = 0;

                // Fields are the index, padded name, Tuika, Hyoko and Jiban, a fixed 0.0000, then
                // 2 when Henka is set and 1 otherwise.
                var line = $"/JD,{idx + 1},{cmsg1},{dat.Tuika + ZERO:F4},{dat.Hyoko + ZERO:F4},{dat.Jiban + ZERO:F4},0.0000,{(!dat.Henka ? 1 : 2)},";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 結線点等の出力処理
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        private async Task<int> WriteStdJudanKsn_JE(StreamWriter sw)
        {
            int ret;

            try
            {
                await sw.WriteLineAndLogAsync("/JE,");
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }
        #endregion

        #region 観測データ出力
        /// <summary>
        /// 高低系観測データファイルの出力処理
        /// </summary>
        /// <param name="file">ファイル名</param>
        /// <param name="parts">日付集合</param>
        /// <returns>出力成功</returns>
        private async Task<bool> WriteSIMAJudanKansoku(string file, IEnumerable<DbPart> parts)
        {
            try
            {
                JudanServiceModel.Jdn_ClsLib();

                using (var sw = new StreamWriter(file, false, Encoding.GetEncoding("shift_jis")))
                {
                    // Only the SIMA variant opens with G00; the standard variant starts directly
                    // with J00.
                    if (!_JecFrm)
                    {
                        string genba = ProjectManager.CurrentProject.Name;
                        await sw.WriteLineAndLogAsync($"G00,04,{genba},");
                    }
                    var dataCnt = 0;

                    foreach (var part in parts)
                    {
                        Logger.Info("*** Start to export SIMA file. ***");
                        // オープン
                        int ret = _jdnDatSub.Jdn_OpenData(part.Id);
                        if (ret != 0)
                        {
                            _jdnDatSub.Jdn_CloseData();
                            return false;
                        }

                        // 規格書フォーマットは共通情報を１回だけ出力
                        if (!_JecFrm)
                        {
                            // The SIMA variant writes J00 before the first part only, while the
                            // standard variant writes it for every part.
                            if (dataCnt == 0)
                            {
                                ret = await WriteSimJudanSok_J00(sw);
                                if (ret != 0)
                                {
                                    _jdnDatSub.Jdn_CloseData();
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            ret = await WriteSimJudanSok_J00(sw);
                            if (ret != 0)
                            {
                                _jdnDatSub.Jdn_CloseData();
                                return false;
                            }
                        }
                        // J01 to J03 are written for every part in both variants.
                        ret = await WriteSimJudanSok_J01_J03(sw);
                        if (ret != 0)
                        {
                            _jdnDatSub.Jdn_CloseData();
                            return false;
                        }
                        // 測定補正情報のセット
                        var bm = _jdnDatSub.Jdn_GetBM_Joho();
                        // The part's BM values are handed to JudanServiceModel and then
                        // Jdn_SetJdnLib runs. J04 and the observation lists below read through
                        // JudanServiceModel, so this step must come first.
                        JudanServiceModel.Jdn_OpnLib(bm.Hoho, bm.Sbm_Name, bm.Sbm_Hyo, bm.Ebm_Name, bm.Ebm_Hyo);
                        _jdnDatSub.Jdn_SetJdnLib();

                        // kanCod is the part's 1-based position; for example, the third part gives
                        // 3 on J04, J05 and J06.
                        ret = await WriteSimJudanSok_J04(sw, dataCnt + 1);
                        if (ret != 0)
                        {
                            JudanServiceModel.Jdn_ClsLib();
                            _jdnDatSub.Jdn_CloseData();
                            return false;
                        }

                        // 初回観測
                        JudanServiceModel.Jdn_OpnSokDat(true);

                        // 405 変更　出力対象のみ出力する
                        if (0 < JudanServiceModel.Jdn_SokDatCnt())
                        {
                            // J05 and its J07/J08 list are written only when the first observation
                            // set has records. Otherwise neither appears.
                            ret = await WriteSimJudanSok_J05(sw, dataCnt + 1);
                            if (ret != 0)
                            {
                                JudanServiceModel.Jdn_ClsLib();
                                _jdnDatSub.Jdn_CloseData();
                                return false;
                            }

                            ret = await WriteSimJudanSok_J07J08(sw);
                        }
                        // When the set was empty, ret still holds J04's 0 and this check passes.
                        if (ret != 0)
                        {
                            JudanServiceModel.Jdn_ClsLib();
                            _jdnDatSub.Jdn_CloseData();
                            return false;
                        }

                        // ２回目観測
                        JudanServiceModel.Jdn_OpnSokDat(false);

                        // 405 変更　出力対象のみ出力する
                        if (0 < JudanServiceModel.Jdn_SokDatCnt())
                        {
                            // The second set follows the same rule, using J06.
                            ret = await WriteSimJudanSok_J06(sw, dataCnt + 1);
                            if (ret != 0)
                            {
                                JudanServiceModel.Jdn_ClsLib();
                                _jdnDatSub.Jdn_CloseData();
                                return false;
                            }

                            ret = await WriteSimJudanSok_J07J08(sw);
                        }
                        if (ret != 0)
                        {
                            JudanServiceModel.Jdn_ClsLib();
                            _jdnDatSub.Jdn_CloseData();
                            return false;
                        }

                        // J99 ends the block of each part.
                        ret = await WriteSimJudanSok_J99(sw);
                        if (ret != 0)
                        {
                            JudanServiceModel.Jdn_ClsLib();
                            _jdnDatSub.Jdn_CloseData();
                            return false;
                        }

                        dataCnt++;
                    }
                    // 規格書フォーマットはデータ終了の記号が異なる
                    if (!_JecFrm) await sw.WriteLineAndLogAsync("G99,");
                    else await sw.WriteLineAndLogAsync("Z00,");
                }
                // The success path also runs the finally block below, which calls Jdn_ClsLib and
                // Jdn_CloseData once more.
                return true;
            }
            catch (Exception exp)
            {
                Logger.Error(exp, $"Failed to export SIMA file.");
            }
            finally
            {
                // This block runs on every exit, including early returns that already closed the
                // data, so both calls may happen twice for one part.
                JudanServiceModel.Jdn_ClsLib();
                _jdnDatSub.Jdn_CloseData();
                Logger.Info("*** Export SIMA file ended. ***");
            }
            return false;
        }

        /// <summary>
        /// ＪＤＮレコードの出力処理
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        private async Task<int> WriteSimJudanSok_J00(StreamWriter sw)
        {
            int ret;

            try
            {
                var tmsg = string.Empty;
                var cmsg1 = string.Empty;

                tmsg = _jdnDatSub.Jdn_GetPrtName();
                cmsg1 = tmsg;

                // J00 holds PartNo and the part name, and the standard variant appends 1.0 as an
                // extra field.
                var line = $"J00,{_jdnDatSub.PartNo},{cmsg1},";
                if (_JecFrm) line += "1.0,";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// ＪＤＮ情報３レコードの出力処理
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        private async Task<int> WriteSimJudanSok_J01_J03(StreamWriter sw)
        {
            int ret;

            try
            {
                var tmsg1 = string.Empty;
                var cmsg1 = string.Empty;
                var cmsg2 = string.Empty;
                var cmsg3 = string.Empty;
                var cmsg4 = string.Empty;

                var jokyo = _jdnDatSub.Jdn_GetKanJokyo();
                var joho = _jdnDatSub.Jdn_GetBM_Joho();

                RegEnv regEnv = ProjectManager.GetContainer<RegEnv>();
                cmsg1 = regEnv.UseInstrument;
                cmsg2 = regEnv.SerialNoInstrument;
                cmsg3 = regEnv.Observer;
                cmsg4 = $"{joho.KansokuDate.Year % 100:00}/{joho.KansokuDate.Month:00}/{joho.KansokuDate.Day:00}";

                RegInst regInst = ProjectManager.GetContainer<RegInst>();
                // J01 writes the integer value of VerticalAngleOffset plus 1, so 0 gives 1. L02
                // instead writes only 1 or 2, depending on whether that value is 0.
                var mode = (int)regInst.VerticalAngleOffset;

                var line = $"J01,{(mode + 1)},{cmsg1},{cmsg2},{cmsg3},{cmsg4},";
                await sw.WriteLineAndLogAsync(line);

                RegEnv regEnv2 = ProjectManager.GetContainer<RegEnv>();
                var tenko = (int)regEnv2.Weather;
                var kaze = (int)regEnv2.Wind;

                RegCorr regCorr = ProjectManager.GetContainer<RegCorr>();
                var temp = regCorr.Temperature;
                var press = regCorr.Pressure;
                if (Double.IsNaN(temp))
                {
                    temp = 0;
                }
                if (Double.IsNaN(press))
                {
                    press = 0;
                }
                // Weather and Wind are written one higher, a NaN temperature or pressure as 0.0,
                // and then a fixed 2.
                line = string.Format($"J02,{(tenko + 1)},{(kaze + 1)},{temp:F1},{press:F1},2,");
                await sw.WriteLineAndLogAsync(line);
                // An empty field comes first, then Sta_Pic and Cal_Pic, each with .0 appended as
                // text, so 5 is written as 5.0.
                line = $"J03,,{jokyo.Sta_Pic}.0,{jokyo.Cal_Pic}.0,";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// ＪＤＮ観測関連情報レコードの出力処理
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="kanCod">観測コード</param>
        private async Task<int> WriteSimJudanSok_J04(StreamWriter sw, int kanCod)
        {
            int ret;

            try
            {
                var cmsg1 = string.Empty;
                var cmsg2 = string.Empty;
                var cmsg3 = string.Empty;
                var cmsg4 = string.Empty;
                var joho = _jdnDatSub.Jdn_GetBM_Joho();
                // oufuk is true only when both the first and the second observation sets have
                // records. J04 then writes 1, and 2 otherwise.
                var oufuk = (0 < JudanServiceModel.Jdn_SokDatCnt2(true) && 0 < JudanServiceModel.Jdn_SokDatCnt2(false));
                // For Hoho 1, the end BM takes the name and height of the start BM, on the joho
                // object itself.
                if (joho.Hoho == 1)
                {
                    joho.Ebm_Name = joho.Sbm_Name;
                    joho.Ebm_Hyo = joho.Sbm_Hyo;
                }
                // A BM without a name leaves both its name field and its height field empty.
                if (!string.IsNullOrEmpty(joho.Sbm_Name))
                {
                    cmsg1 = joho.Sbm_Name;
                    cmsg2 = $"{joho.Sbm_Hyo + ZERO:F4}";
                }
                if (!string.IsNullOrEmpty(joho.Ebm_Name))
                {
                    cmsg3 = joho.Ebm_Name;
                    cmsg4 = $"{joho.Ebm_Hyo + ZERO:F4}";
                }
                // The second field is 2 for Hoho 2 and 1 for every other Hoho.
                var line = $"J04,{kanCod},{(joho.Hoho == 2 ? 2 : 1)},{(oufuk ? 1 : 2)},{cmsg1},{cmsg2},{cmsg3},{cmsg4},";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// ＪＤＮ観測区分レコードの出力処理（初回観測）
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="kanCod">観測コード</param>
        private async Task<int> WriteSimJudanSok_J05(StreamWriter sw, int kanCod)
        {
            int ret;

            try
            {
                // J05 carries kanCod and a fixed 1, and J06 below uses the same layout.
                var line = string.Format($"J05,{kanCod},1,");
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// ＪＤＮ観測区分レコードの出力処理（２回目観測）
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="kanCod">観測コード</param>
        private async Task<int> WriteSimJudanSok_J06(StreamWriter sw, int kanCod)
        {
            int ret;

            try
            {
                var line = string.Format($"J06,{kanCod},1,");
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// Returns val formatted with keta decimals after the ZERO nudge, or an empty string when
        /// val is at or above JudanSyubo.NULL_VAL. The msg argument is only overwritten, so the
        /// cmsg variables the callers pass stay empty.
        /// </summary>
        private string StDouble(string msg, int keta, double val)
        {
            if (ViewModel.JudanSyubo.NULL_VAL <= val)
            {
                msg = string.Empty;
            }
            else
            {
                // The format string is built as {0:F3} for keta 3, so val 1.2345 becomes 1.235.
                msg = string.Format($"{{0:F{keta}}}", val + ZERO);
            }
            return msg;
        }

        /// <summary>
        /// ＪＤＮ観測データ配列情報の出力処理
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <returns>成否</returns>
        private async Task<int> WriteSimJudanSok_J07J08(StreamWriter sw)
        {
            int ret;

            try
            {
                // Writes one J07 or J08 record, or sometimes two, for each record of the set
                // opened by Jdn_OpnSokDat. An empty set writes nothing.
                var cnt = JudanServiceModel.Jdn_SokDatCnt();
                if (cnt == 0) return 0;

                var cmsg1 = string.Empty;
                var cmsg2 = string.Empty;
                var cmsg3 = string.Empty;
                var cmsg4 = string.Empty;
                var cmsg5 = string.Empty;
                var cmsg6 = string.Empty;
                var sokNam = string.Empty;
                var memo = string.Empty;

                for (var ii = 0; ii < cnt; ii++)
                {
                    var dat = JudanServiceModel.Jdn_GetSokDat(ii);

                    // J_KKND.LV records become J07 lines, and all others become J08 lines.
                    if (dat.Kan_Knd == J_KKND.LV)
                    {
                        sokNam = dat.Sok_Name;
                        memo = dat.Lv.Memo;
                        switch (dat.Sok_Knd)
                        {
                            case J_SKND.SOK:
                                // For SOK, a Kui_Cho that is missing or within ZERO of 0 gives
                                // kind 1, and Is_Kui gives kind 0 with Kui_Cho as a third value.
                                // Otherwise a kind 0 line is followed by a kind 2 line that
                                // carries Kui_Cho in the Staff position.
                                if (NULL_VAL <= dat.Lv.Kui_Cho || Math.Abs(dat.Lv.Kui_Cho) < ZERO)
                                {
                                    var line = "J07,1," + sokNam + "," + StDouble(cmsg1, 4, dat.Tuika) + "," + StDouble(cmsg2, 3, dat.Lv.Staff) + ",," + memo + ",";
                                    await sw.WriteLineAndLogAsync(line);
                                }
                                else if (dat.Lv.Is_Kui)
                                {
                                    var line = "J07,0," + sokNam + "," + StDouble(cmsg1, 4, dat.Tuika) + "," + StDouble(cmsg2, 3, dat.Lv.Staff) + "," + StDouble(cmsg3, 3, dat.Lv.Kui_Cho) + "," + memo + ",";
                                    await sw.WriteLineAndLogAsync(line);
                                }
                                else
                                {
                                    var line = "J07,0," + sokNam + "," + StDouble(cmsg1, 4, dat.Tuika) + "," + StDouble(cmsg2, 3, dat.Lv.Staff) + ",," + memo + ",";
                                    await sw.WriteLineAndLogAsync(line);

                                    line = "J07,2," + sokNam + "," + StDouble(cmsg1, 4, dat.Tuika) + "," + StDouble(cmsg2, 3, dat.Lv.Kui_Cho) + ",," + memo + ",";
                                    await sw.WriteLineAndLogAsync(line);
                                }
                                break;
                            case J_SKND.HENKA:
                                // HENKA writes kind 3. It adds a kind 2 line with Kui_Cho when
                                // Kui_Cho is present and nonzero and Is_Kui is false.
                                if (dat.Lv.Kui_Cho < NULL_VAL && !dat.Lv.Is_Kui && ZERO < Math.Abs(dat.Lv.Kui_Cho))
                                {
                                    var line = "J07,3," + sokNam + "," + StDouble(cmsg1, 4, dat.Tuika) + "," + StDouble(cmsg2, 3, dat.Lv.Staff) + ",," + memo + ",";
                                    await sw.WriteLineAndLogAsync(line);

                                    line = "J07,2," + sokNam + "," + StDouble(cmsg1, 4, dat.Tuika) + "," + StDouble(cmsg2, 3, dat.Lv.Kui_Cho) + ",," + memo + ",";
                                    await sw.WriteLineAndLogAsync(line);
                                }
                                else
                                {
                                    var line = "J07,3," + sokNam + "," + StDouble(cmsg1, 4, dat.Tuika) + "," + StDouble(cmsg2, 3, dat.Lv.Staff) + ",," + memo + ",";
                                    await sw.WriteLineAndLogAsync(line);
                                }
                                break;
                            case J_SKND.NINNI:
                                // NINNI follows the HENKA rule with kind 4.
                                if (dat.Lv.Kui_Cho < NULL_VAL && !dat.Lv.Is_Kui && ZERO < Math.Abs(dat.Lv.Kui_Cho))
                                {
                                    var line = "J07,4," + sokNam + "," + StDouble(cmsg1, 4, dat.Tuika) + "," + StDouble(cmsg2, 3, dat.Lv.Staff) + ",," + memo + ",";
                                    await sw.WriteLineAndLogAsync(line);

                                    line = "J07,2," + sokNam + "," + StDouble(cmsg1, 4, dat.Tuika) + "," + StDouble(cmsg2, 3, dat.Lv.Kui_Cho) + ",," + memo + ",";
                                    await sw.WriteLineAndLogAsync(line);
                                }
                                else
                                {
                                    var line = "J07,4," + sokNam + "," + StDouble(cmsg1, 4, dat.Tuika) + "," + StDouble(cmsg2, 3, dat.Lv.Staff) + ",," + memo + ",";
                                    await sw.WriteLineAndLogAsync(line);
                                }
                                break;
                            case J_SKND.POLE:
                                {
                                    // POLE writes kind 20 with Kui_Cho as the third value, and a
                                    // missing Kui_Cho leaves that field empty.
                                    var line = "J07,20," + sokNam + "," + StDouble(cmsg1, 4, dat.Tuika) + "," + StDouble(cmsg2, 3, dat.Lv.Staff) + "," + StDouble(cmsg3, 3, dat.Lv.Kui_Cho) + "," + memo + ",";
                                    await sw.WriteLineAndLogAsync(line);
                                }
                                break;
                            case J_SKND.TP:
                                // Only the Tuika reset depends on this if. The braces below form a
                                // plain block, so the kind 10 line is always written.
                                if (JudanSyubo.IsNull(dat.Tuika)) dat.Tuika = 0;
                                {
                                    var line = "J07,10," + sokNam + "," + StDouble(cmsg1, 4, dat.Tuika) + "," + StDouble(cmsg2, 3, dat.Lv.Staff) + ",," + memo + ",";
                                    await sw.WriteLineAndLogAsync(line);
                                }
                                break;
                            case J_SKND.SBM:
                                {
                                    // SBM is written as kind 11, and EBM below as kind 5.
                                    var line = "J07,11," + sokNam + "," + StDouble(cmsg1, 4, dat.Tuika) + "," + StDouble(cmsg2, 3, dat.Lv.Staff) + ",," + memo + ",";
                                    await sw.WriteLineAndLogAsync(line);
                                }
                                break;
                            case J_SKND.EBM:
                                {
                                    var line = "J07,5," + sokNam + "," + StDouble(cmsg1, 4, dat.Tuika) + "," + StDouble(cmsg2, 3, dat.Lv.Staff) + ",," + memo + ",";
                                    await sw.WriteLineAndLogAsync(line);
                                }
                                break;
                        }
                    }
                    else
                    {
                        sokNam = dat.Sok_Name;
                        memo = dat.Ts.Memo;
                        // A POLE J08 carries only Tuika and Moku, with four empty fields before
                        // the memo.
                        if (dat.Sok_Knd == J_SKND.POLE)
                        {
                            var line = "J08,20," + sokNam + "," + StDouble(cmsg1, 4, dat.Tuika) + "," + StDouble(cmsg2, 3, dat.Ts.Moku) + ",,,,," + memo + ",";
                            // The standard variant adds one more empty field at the end of every
                            // J08 line.
                            if (_JecFrm) line += ",";
                            await sw.WriteLineAndLogAsync(line);
                        }
                        else
                        {
                            var knd = 0;
                            switch (dat.Sok_Knd)
                            {
                                case J_SKND.SOK:
                                    // SOK is kind 0 when Kui_Cho is below NULL_VAL and kind 1
                                    // otherwise. Kinds not listed get -1 and write nothing.
                                    knd = (dat.Ts.Kui_Cho < NULL_VAL) ? 0 : 1;
                                    break;
                                case J_SKND.HENKA:
                                    knd = 3;
                                    break;
                                case J_SKND.NINNI:
                                    knd = 4;
                                    break;
                                case J_SKND.TP:
                                    knd = 10;
                                    break;
                                case J_SKND.SBM:
                                    knd = 11;
                                    break;
                                case J_SKND.EBM:
                                    knd = 5;
                                    break;
                                default:
                                    knd = -1;
                                    break;
                            }
                            if (knd == 0)
                            {
                                var line = "";
                                // Kind 0 is the only J08 that writes Kui_Cho, after the distance
                                // field.
                                line = $"J08,{knd},{sokNam},{StDouble(cmsg1, 4, dat.Tuika)},{StDouble(cmsg2, 3, dat.Ts.Moku)},{StDouble(cmsg3, 4, dat.Ts.Sui_Ang)},{StDouble(cmsg4, 4, dat.Ts.Ens_Ang)},{StDouble(cmsg5, 3, dat.Ts.Kyori)},{StDouble(cmsg6, 3, dat.Ts.Kui_Cho)},{memo},";
                                if (_JecFrm) line += ",";
                                await sw.WriteLineAndLogAsync(line);
                            }
                            else if (0 < knd)
                            {
                                if (!_JecFrm)
                                {
                                    // In the SIMA variant, SBM and EBM records get Tuika set to
                                    // NULL_VAL before formatting.
                                    if (dat.Sok_Knd == J_SKND.SBM || dat.Sok_Knd == J_SKND.EBM) dat.Tuika = NULL_VAL;
                                }
                                if (knd == 10)
                                {
                                    // A missing Tuika on a TP record is written as 0.0000.
                                    if (JudanSyubo.IsNull(dat.Tuika)) dat.Tuika = 0;
                                }
                                var line = "";
                                // The Kui_Cho field is left empty for these kinds.
                                line = $"J08,{knd},{sokNam},{StDouble(cmsg1, 4, dat.Tuika)},{StDouble(cmsg2, 3, dat.Ts.Moku)},{StDouble(cmsg3, 4, dat.Ts.Sui_Ang)},{StDouble(cmsg4, 4, dat.Ts.Ens_Ang)},{StDouble(cmsg5, 3, dat.Ts.Kyori)},,{memo},";
                                if (_JecFrm) line += ",";
                                await sw.WriteLineAndLogAsync(line);
                            }
                        }
                    }
                }
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// ＪＤＮレコードの出力処理
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        private async Task<int> WriteSimJudanSok_J99(StreamWriter sw)
        {
            int ret;

            try
            {
                // J99 closes the J block of each part.
                await sw.WriteLineAndLogAsync("J99,");
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }
        #endregion

        #endregion

        #region SIMAフォーマット判断計出力処理

        #region 結果データ出力
        /// <summary>
        /// 高低系結線ファイルの出力処理
        /// </summary>
        /// <param name="file">ファイル名</param>
        /// <param name="parts">日付集合</param>
        /// <returns>出力成功</returns>
        private async Task<bool> WriteSIMAJudanKessen(string file, IEnumerable<DbPart> parts)
        {
            try
            {
                // Jdn_ClsLib runs before the file is created, as in the other Judan writers.
                JudanServiceModel.Jdn_ClsLib();

                using (var sw = new StreamWriter(file, false, Encoding.GetEncoding("shift_jis")))
                {
                    Logger.Info("*** Start to export SIMA file. ***");

                    string genba = ProjectManager.CurrentProject.Name;
                    // G00 comes with the project name. Each part gives H00, one H01 per Kessen
                    // record and H99, and G99 ends the file.
                    await sw.WriteLineAndLogAsync($"G00,04,{genba},");

                    foreach (var part in parts)
                    {
                        // オープン
                        int ret = _jdnDatSub.Jdn_OpenData(part.Id);
                        if (ret != 0)
                        {
                            _jdnDatSub.Jdn_CloseData();
                            return false;
                        }

                        // ヘッダ出力
                        ret = await WriteSimJdnKsn_H00(sw);
                        // A failed header write closes the part's data before returning false.
                        if (ret != 0)
                        {
                            _jdnDatSub.Jdn_CloseData();
                            return false;
                        }

                        var cnt = _jdnDatSub.Jdn_KessenCnt();
                        for (var ii = 0; ii < cnt; ii++)
                        {
                            var dat = _jdnDatSub.Jdn_KessenRead(ii);
                            ret = await WriteSimJdnKsn_H01(sw, dat);
                            if (ret != 0) break;
                        }
                        // クローズ
                        _jdnDatSub.Jdn_CloseData();

                        // A failed H01 has already left the loop, and the data is closed before
                        // this false return.
                        if (ret != 0) return false;

                        ret = await WriteSimJdnKsn_H99(sw);
                        if (ret != 0) return false;
                    }
                    await sw.WriteLineAndLogAsync("G99,");
                }
                return true;
            }
            catch (Exception exp)
            {
                Logger.Error(exp, $"Failed to export SIMA file.");
            }
            finally
            {
                Logger.Info("*** Export SIMA file ended. ***");
            }
            return false;
        }

        /// <summary>
        /// ＪＤＮレコードの出力処理
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        private async Task<int> WriteSimJdnKsn_H00(StreamWriter sw)
        {
            int ret;

            try
            {
                string tmsg = string.Empty;

                tmsg = _jdnDatSub.Jdn_GetPrtName();
                // H00 holds PartNo and the part name without padding.
                var line = $"H00,{_jdnDatSub.PartNo},{tmsg},";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// ＪＤＮ明細表のレコードの出力処理
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        /// <param name="dat">結線情報</param>
        private async Task<int> WriteSimJdnKsn_H01(StreamWriter sw, DbJudanKessenJoho dat)
        {
            int ret;

            try
            {
                var cmsg1 = dat.Sok_Name;

                // Missing values become 0, and the change is made on dat itself.
                if (NULL_VAL <= dat.Tuika) dat.Tuika = 0;
                if (NULL_VAL <= dat.Jiban) dat.Jiban = 0;
                if (NULL_VAL <= dat.Hyoko) dat.Hyoko = 0;

                var henka = (dat.Henka) ? 2 : 1;
                // The field order is Tuika, Jiban, Hyoko, which differs from /JD, where Hyoko
                // comes before Jiban. Henka gives 2 and its absence gives 1.
                var line = $"H01,{cmsg1},{dat.Tuika + ZERO:F4},{dat.Jiban + ZERO:F4},{dat.Hyoko + ZERO:F4},{henka},";
                await sw.WriteLineAndLogAsync(line);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// ＪＤＮレコードの出力処理
        /// </summary>
        /// <param name="sw">出力ストリーム</param>
        private async Task<int> WriteSimJdnKsn_H99(StreamWriter sw)
        {
            int ret;

            try
            {
                // H99 closes the H block of each part.
                await sw.WriteLineAndLogAsync("H99,");
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }
        #endregion

        #region 観測データ出力
        #endregion

        #endregion

    }
}
