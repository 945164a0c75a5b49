/*
 * Reads and writes comma-separated, checksummed Shift-JIS text files. One kind is a coordinate
 * list (records A, G, Z) that is imported into and exported from the coordinate table. The other
 * kind is a session file (records A, B, C, D, E, F, Z) built from database rows for the
 * PlaneSurvey and CoordCollect program types and for stakeout parts. Every written line passes
 * through AddCheckSumCode, which appends one checksum character and a comma, and ReadApa skips any
 * line whose checksum does not match. Import fills the static _coordinates list via ReadApa, may
 * ask the user before overwriting points with matching names, then saves the list in one
 * InsertOrUpdate call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Melvovex;
using Melvovex.Calc;
using Melvovex.Database;
using Melvovex.TotalStation.Calc;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Ssi;
using ProjectSally.View;
using ProjectSally.ViewModel;
using RegEnv = ProjectSally.RegEnv;
using RegInput = ProjectSally.RegInput;

#pragma warning disable 1998

namespace ProjectSally.Common.File
{
    /// <summary>
    /// Chooses which stakeout rows WriteStakeout exports: Kekka selects rows whose EndFlg is true,
    /// Sijun those whose EndFlg is false.
    /// </summary>
    public enum StakeoutOutputType
    {
        Sijun,
        Kekka,
    }

    public static class ApaHandler
    {
        /// <summary>
        /// Holds the coordinates parsed by the latest ReadApa call; it is static and shared by
        /// every call, so each import clears it before reading and saves it right after.
        /// </summary>
        private static List<DbCoordinateExt> _coordinates = new List<DbCoordinateExt>();

        /// <summary>
        /// Runs the whole import on a thread-pool task; the result is Success when InsertOrUpdate
        /// reports true, Canceled when the user declines the overwrite prompt, and Failed when the
        /// save reports false or anything throws (the exception is logged).
        /// </summary>
        public static async Task<SendRecvResult> Import(string filePath, RWMode mode)
        {
            return await Task.Run(async () =>
            {
                try
                {
                    // Clearing first keeps points from an earlier import from being saved a second
                    // time.
                    _coordinates.Clear();
                    // dup is true when at least one imported name already exists in the table;
                    // those entries reuse the stored row, so the save updates it instead of adding
                    // a copy.
                    var dup = ReadApa(filePath, mode);
                    if (dup)
                    {
                        // The prompt appears only when the Overwrite setting is on; with it off,
                        // matched points are updated without asking.
                        if (ProjectManager.GetContainer<RegInput>().Overwrite)
                        {
                            if (!await App.Confirm(Resources.Confirm, Resources.DuplicateImportAPA, IconType.Confirm))
                            {
                                return SendRecvResult.Canceled;
                            }
                        }
                    }
                    // New and matched points go to the table in this single call, and its boolean
                    // alone decides between Success and Failed.
                    var ret = Database.InsertOrUpdate(_coordinates);
                    if (ret)
                    {
                        return SendRecvResult.Success;
                    }
                    return SendRecvResult.Failed;
                }
                catch (Exception exp)
                {
                    Logger.Error(exp, "Failed to import APA file.");
                }
                return SendRecvResult.Failed;
            });
        }

        /// <summary>
        /// Writes the valid coordinates to filePath on a thread-pool task; any exception from
        /// WriteApa is logged and turned into Failed.
        /// </summary>
        public static async Task<SendRecvResult> Export(string filePath, RWMode mode)
        {
            return await Task.Run(() =>
            {
                try
                {
                    WriteApa(filePath, mode);
                    return SendRecvResult.Success;
                }
                catch (Exception exp)
                {
                    Logger.Error(exp, "Failed to export APA file.");
                }
                return SendRecvResult.Failed;
            });
        }

        /// <summary>
        /// 座標ファイルの出力処理
        /// </summary>
        /// <param name="file">出力するファイルパス</param>
        /// <param name="programType">出力するデータ ※ｾｯﾄｱｯﾌﾟ測定名称取得のため必要</param>
        /// <param name="parts">出力する工事データ</param>
        /// <returns></returns>
        public static async Task<bool> Export(string file, ProgramType programType, IEnumerable<DbPart> parts)
        {
            try
            {
                // Only PlaneSurvey and CoordCollect produce a file; any other program type falls
                // through the switch and returns false, as does a thrown exception.
                switch (programType)
                {
                    case ProgramType.PlaneSurvey: return await WritePlaneSurvey(file, parts);
                    case ProgramType.CoordCollect: return await WriteCoordCollect(file, parts);
                }
            }
            catch (Exception exp)
            {
                Logger.Error(exp, "Failed to export APA file.");
            }
            return false;
        }

        /// <summary>
        /// 杭打ちデータの出力処理
        /// </summary>
        /// <param name="file">出力するファイルパス</param>
        /// <param name="outputType">出力するデータの種類</param>
        /// <param name="parts">出力する工事データ</param>
        /// <returns></returns>
        public static async Task<bool> ExportStakeout(string file, StakeoutOutputType outputType, IEnumerable<DbPart> parts)
        {
            // Logs any exception that escapes WriteStakeout and returns false for it.
            try
            {
                return await WriteStakeout(file, outputType, parts);
            }
            catch (Exception exp)
            {
                Logger.Error(exp, "Failed to export APA file.");
            }
            return false;
        }

        /// <summary>
        /// Writes one session file for the given parts: header A, then for each data type 0 to 3
        /// and each station a B/C/D/E/F block with an optional second E/F block, then trailer Z.
        /// Blocks are grouped by data type first, so a station with data for types 0 and 2 appears
        /// twice, with other stations' type-0 blocks in between. Returns true once the trailer is
        /// written; exceptions are logged and give false.
        /// </summary>
        private static async Task<bool> WritePlaneSurvey(string filePath, IEnumerable<DbPart> parts)
        {
            try
            {
                // エンコードをShift-JIS
                var shift_jis = Encoding.GetEncoding("shift_jis");
                // The file is overwritten (append is false) and encoded in Shift-JIS, the same
                // encoding GetCheckSumCode uses, so each checksum matches the bytes written.
                using (var sw = new StreamWriter(filePath, false, shift_jis))
                {
                    Logger.Info("*** Start to export APA file. ***");

                    // ファイル先頭を記載
                    await sw.WriteLineAndLogAsync(AddCheckSumCode("A,02,Brimeto Field Computer System,"));
                    foreach (var part in parts)
                    {
                        var ti = Database.SelectFirst<DbTsuikaiInfo>(WhereSelector.Gen("PartId", part.Id));
                        var tss = Database.Select<DbTsuikaiStation>(WhereSelector.Gen("TsuikaiInfoID", ti.Id));

                        // i is the data type compared with DbCollimationData.DataType and passed
                        // on to the D and F writers as typ.
                        for (var i = 0; i < 4; i++)
                        {
                            foreach (var ts in tss)
                            {
                                var bs = Database.Select<DbCollimationData>(WhereSelector.Gen("TsuikaiStationID", ts.Id));
                                // A station is written only if it has rows of TsuikaiType 1 and of
                                // TsuikaiType 2.
                                if (!bs.Any(x => x.TsuikaiType == 1) || !bs.Any(x => x.TsuikaiType == 2))
                                {
                                    continue;
                                }
                                // It must also have a type-2 row of this data type; type-1 rows
                                // carry no data-type condition here.
                                if (!(bs.Any(x => x.TsuikaiType == 2 && x.DataType == i)))
                                {
                                    continue;
                                }

                                await WritePlaneSurveyB(sw, part);
                                await WritePlaneSurveyC(sw, ts);
                                await WritePlaneSurveyD(sw, ti, ts, i);
                                await WritePlaneSurveyE(sw, false);
                                await WritePlaneSurveyF(sw, ti, ts, i, false);
                                // The second E/F pair, with the E flag 1, is added only when the
                                // station has type-4 and type-5 rows and a type-5 row of this data
                                // type; WritePlaneSurveyF then emits only type-4 and type-5 rows.
                                if (bs.Any(x => x.TsuikaiType == 4) && bs.Any(x => x.TsuikaiType == 5))
                                {
                                    if (bs.Any(x => x.TsuikaiType == 5 && x.DataType == i))
                                    {
                                        await WritePlaneSurveyE(sw, true);
                                        await WritePlaneSurveyF(sw, ti, ts, i, true);
                                    }
                                }
                            }
                        }
                    }
                    // Trailer record; with its checksum it reads "Z,&," because 'Z' (90) and ','
                    // (44) sum to 134, 134 mod 64 is 6, and 6 + 32 is 38, the '&' character.
                    sw.WriteLineAndLog(AddCheckSumCode("Z,"));
                    return true;
                }
            }
            catch (Exception exp)
            {
                Logger.Error(exp, "Failed to export 35 file.");
            }
            finally
            {
                Logger.Info("*** Export 35 file ended. ***");
            }
            return false;
        }

        /// <summary>
        /// 作業データ情報
        /// </summary>
        /// <param name="sw"></param>
        /// <param name="part"></param>
        /// <returns></returns>
        private static async Task WritePlaneSurveyB(StreamWriter sw, DbPart part)
        {
            // Writes the B record with the part name, model, instrument serial number, observer
            // and the part's creation date as yy/MM/dd. When the part has no model, a default
            // model string is used, switched to an alternate default only while a sensor is
            // connected and its model string passes the Contains check.
            var reg = ProjectManager.GetContainer<RegEnv>();

            var kisyu = part.Model;
            if (string.IsNullOrEmpty(kisyu))
            {
                kisyu = "BrimetoSX10";
                if (ConnectionManager.IsConnected && SensorManager.Model.Contains("SX12"))
                {
                    kisyu = "BrimetoSX12";
                }
            }

            var serial = reg.SerialNoInstrument;
            var kannm = reg.Observer;
            await sw.WriteLineAndLogAsync(AddCheckSumCode($"B,{part.Name},{kisyu},{serial},{kannm},{part.CreateDate.ToString("yy/MM/dd")},"));
        }

        /// <summary>
        /// 気象データ情報
        /// </summary>
        /// <param name="sw"></param>
        /// <param name="ts"></param>
        /// <returns></returns>
        private static async Task WritePlaneSurveyC(StreamWriter sw, DbTsuikaiStation ts)
        {
            // Writes the C record. Weather is shifted up by one and any result above 4 becomes 3,
            // e.g. Weather 4 gives 5 and is written as 3; Wind is shifted up by one as well.
            // Temperature is written with one decimal, pressure with two, and the
            // CorrectionCalc.CalcPPM value with one; the last field is always 1.
            var tenko = ts.Weather + 1;
            if (tenko > 4)
            {
                tenko = 3;
            }
            await sw.WriteLineAndLogAsync(AddCheckSumCode($"C,{tenko},{ts.Wind + 1},{ts.Temperature:F1},{ts.Pressure:F2},{CorrectionCalc.CalcPPM(ts.Temperature, ts.Pressure):F1},1,"));
        }

        /// <summary>
        /// 器械点データ情報
        /// </summary>
        /// <param name="sw"></param>
        /// <param name="ti"></param>
        /// <param name="ts"></param>
        /// <param name="typ"></param>
        /// <returns></returns>
        private static async Task WritePlaneSurveyD(StreamWriter sw, DbTsuikaiInfo ti, DbTsuikaiStation ts, int typ)
        {
            // 器械高、器械点名称
            var instPnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", ts.InstCoordNo)).FirstOrDefault();
            // Writes the D record. The instrument point is looked up by ts.InstCoordNo and written
            // by its Name, or by its number when the name is empty.
            var knm = string.IsNullOrEmpty(instPnt.Name) ? instPnt.No.ToString() : instPnt.Name;

            // These defaults are written unchanged when typ is not 0, 1 or 2, which happens for
            // data type 3 from WritePlaneSurvey.
            var atui = 9;
            var vtui = 9;
            var dset = 1;
            var doku = 1;
            var hcnt = 0;
            // For each data type the horizontal and vertical settings are copied with 0 written as
            // 9; a distance setting of 1 gives dset 1 and doku 2, a setting of 2 gives 2 and 2,
            // and anything else keeps 1 and 1.
            switch (typ)
            {
                case 0:
                    atui = ti.MultilateralHTsuikai == 0 ? 9 : ti.MultilateralHTsuikai;
                    vtui = ti.MultilateralVTsuikai == 0 ? 9 : ti.MultilateralVTsuikai;
                    switch (ti.MultilateralDistance)
                    {
                        case 1:
                            dset = 1;
                            doku = 2;
                            break;
                        case 2:
                            dset = 2;
                            doku = 2;
                            break;
                        default:
                            break;
                    }
                    break;
                case 1:
                    atui = ti.BoundaryHTsuikai == 0 ? 9 : ti.BoundaryHTsuikai;
                    vtui = ti.BoundaryVTsuikai == 0 ? 9 : ti.BoundaryVTsuikai;
                    switch (ti.BoundaryDistance)
                    {
                        case 1:
                            dset = 1;
                            doku = 2;
                            break;
                        case 2:
                            dset = 2;
                            doku = 2;
                            break;
                        default:
                            break;
                    }
                    break;
                case 2:
                    atui = ti.ProtrudingHTsuikai == 0 ? 9 : ti.ProtrudingHTsuikai;
                    vtui = ti.ProtrudingVTsuikai == 0 ? 9 : ti.ProtrudingVTsuikai;
                    switch (ti.ProtrudingDistance)
                    {
                        case 1:
                            dset = 1;
                            doku = 2;
                            break;
                        case 2:
                            dset = 2;
                            doku = 2;
                            break;
                        default:
                            break;
                    }
                    break;
            }

            var collData = Database.Select<DbCollimationData>(WhereSelector.Gen("TsuikaiStationID", ts.Id));
            // hcnt counts rows with TsuikaiNumber 0: every one of type 1, plus those of type 2
            // whose DataType equals typ, the same rows WritePlaneSurveyF writes for round 0 when
            // isSai is false.
            foreach (var coll in collData.Where(x => x.TsuikaiType == 1 ||
                                                     x.TsuikaiType == 2))
            {
                if (coll.TsuikaiNumber == 0)
                {
                    if (coll.TsuikaiType == 1)
                    {
                        hcnt++;
                    }
                    else
                    {
                        if (coll.DataType == typ)
                        {
                            hcnt++;
                        }
                    }
                }
            }
            // The fifth field joins atui, vtui, dset and doku with hcnt padded to three digits;
            // e.g. 2, 9, 1, 2 and 5 rows give 2912005. Hi is six characters wide with three
            // decimals, and the times come from the station's start and end.
            await sw.WriteLineAndLogAsync(AddCheckSumCode($"D,{knm},,{ts.Hi,6:F3},0,{atui}{vtui}{dset}{doku}{hcnt.ToString().PadLeft(3, '0')},{ts.StartDate.ToString("HH:mm")},{ts.EndDate.ToString("HH:mm")},"));
        }

        /// <summary>
        /// 作業フォーマット切替データ情報
        /// </summary>
        /// <param name="sw"></param>
        /// <returns></returns>
        private static async Task WritePlaneSurveyE(StreamWriter sw, bool isSai)
        {
            // Writes the E record; its flag is 1 before the block of type-4/5 rows and 0 before
            // the block of type-1/2 rows.
            var flg = isSai ? "1" : "0";
            await sw.WriteLineAndLogAsync(AddCheckSumCode($"E,{flg},"));
        }
        /// <summary>
        /// 視準データ情報
        /// </summary>
        /// <param name="sw"></param>
        /// <param name="ti"></param>
        /// <param name="ts"></param>
        /// <param name="typ"></param>
        /// <returns></returns>
        private static async Task WritePlaneSurveyF(StreamWriter sw, DbTsuikaiInfo ti, DbTsuikaiStation ts, int typ, bool isSai)
        {
            // Writes one F record per matching collimation row of the station, walking
            // TsuikaiNumber 0 to 5. collPntNos numbers target points by first appearance within
            // this call, so a point keeps its index across rounds and the numbering restarts for
            // each block.
            var collPntNos = new List<int>();
            var collData = Database.Select<DbCollimationData>(WhereSelector.Gen("TsuikaiStationID", ts.Id));

            // vtui stays 0 for data type 3, so for that type only rows with TsuikaiNumber 0 get a
            // vertical angle.
            var vtui = 0;
            switch (typ)
            {
                case 0:
                    vtui = ti.MultilateralVTsuikai;
                    break;
                case 1:
                    vtui = ti.BoundaryVTsuikai;
                    break;
                case 2:
                    vtui = ti.ProtrudingVTsuikai;
                    break;
            }

            // 観測順にソート
            for (var i = 0; i < 6; i++)
            {
                // 正：追加順、変：追加降順
                var sortData = collData.Where(x => x.TsuikaiNumber == i).OrderBy(x => x.Order);
                // Even rounds keep Order ascending and odd rounds reverse it; OrderByDescending
                // re-sorts the whole sequence and replaces the earlier OrderBy. Rows with
                // TsuikaiNumber above 5 are never written.
                if (i % 2 == 1)
                    sortData = sortData.OrderByDescending(x => x.Order);

                foreach (var coll in sortData)
                {
                    // Without isSai only types 1 and 2 pass; with it only types 4 and 5 pass.
                    if (!isSai && coll.TsuikaiType != 1 && coll.TsuikaiType != 2)
                    {
                        continue;
                    }

                    if (isSai && coll.TsuikaiType != 4 && coll.TsuikaiType != 5)
                    {
                        continue;
                    }

                    // Types 2 and 5 must also match typ, while types 1 and 4 pass for every data
                    // type.
                    if (coll.TsuikaiType != 1 && coll.TsuikaiType != 4 && (coll.DataType) != typ)
                    {
                        continue;
                    }

                    // 視準点名称
                    var pnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", coll.CoordNo)).FirstOrDefault();
                    var cnm = string.IsNullOrEmpty(pnt.Name) ? pnt.No.ToString() : pnt.Name;

                    if (!collPntNos.Contains(coll.CoordNo))
                    {
                        collPntNos.Add(coll.CoordNo);
                    }

                    //正・副・左・右
                    var tsui = (i == 0 || i == 1) ? "1" : (i == 2 || i == 3) ? "2" : "3";
                    // Round i sets the set digit and side: rounds 0 and 1 give 1, rounds 2 and 3
                    // give 2, rounds 4 and 5 give 3; rounds 0, 3 and 4 give r and rounds 1, 2 and
                    // 5 give l. Round 1 with the point first seen third reads l1003.
                    var lr = (i == 0 || i == 3 || i == 4) ? "r" : "l";

                    // Input type 9 is written as 0, and the digit is repeated three times, e.g. 2
                    // gives 222.
                    var kbn = coll.InputType;
                    if (kbn == 9)
                    {
                        kbn = 0;
                    }
                    var skbn = $"{kbn}{kbn}{kbn}";

                    // The prism constant (four wide, no decimals) is written only when at least
                    // one of the two distances is present; each distance is eight wide with three
                    // decimals, or left empty.
                    var pst = !((coll.SD1.IsEmpty()) && (coll.SD2.IsEmpty())) ? $"{coll.PrismConstant,4:F0}" : "";
                    var d1 = (coll.SD1.IsEmpty()) ? "" : $"{coll.SD1,8:F3}";
                    var d2 = (coll.SD2.IsEmpty()) ? "" : $"{coll.SD2,8:F3}";
                    // Target height appears only in round 0. The vertical angle appears in round
                    // 0, and in round 1 only when this data type's vertical setting is above 0.
                    // Both angles pass through AngUtil.RadToDms with four decimals.
                    var fs = (coll.TsuikaiNumber == 0) ? $"{coll.TH,6:F3}" : "";
                    var va = ((coll.TsuikaiNumber == 0) || (coll.TsuikaiNumber == 1 && vtui > 0)) ? $"{AngUtil.RadToDms(coll.VA),8:F4}" : "";
                    var tmpzoku = (coll.FCode).IsEmpty() ? 0 : coll.FCode;
                    // A nonzero FCode is zero-padded to four digits, e.g. 37 gives 0037; otherwise
                    // four spaces fill the field.
                    var zoku = (tmpzoku != 0) ? $"{tmpzoku}".PadLeft(4, '0') : "    ";
                    await sw.WriteLineAndLogAsync(AddCheckSumCode(
                        $"F,{cnm},{zoku},{fs},{lr}{tsui}{collPntNos.IndexOf(coll.CoordNo) + 1:D3},{AngUtil.RadToDms(coll.HA),8:F4},{va},{d1},{d2},,,{skbn},{pst},"));
                }
            }
        }

        #region private method

        /// <summary>
        /// Parses a coordinate file into _coordinates and returns true if any imported name matched
        /// an existing point. It reads the file twice: the first pass only counts non-empty lines
        /// to reserve that many unused point numbers, and the second parses the lines one by one.
        /// Only G records with a non-empty name are taken; other records are ignored.
        /// </summary>
        private static bool ReadApa(string filePath, RWMode mode)
        {
            var enc = Encoding.GetEncoding("shift_jis");
            var database = Database.Select<DbCoordinateExt>();
            int[] emptyPntNo;
            var emptyCnt = 0;
            using (var sr = new StreamReader(filePath, enc))
            {
                var txt = sr.ReadToEnd();
                var arrayLine = txt.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                // Each G record is a non-empty line, so the line count is an upper bound on the
                // new numbers needed and emptyPntNo cannot run short.
                emptyPntNo = GetEmptyPointNumbers(database, arrayLine.Length);
            }

            using (var sr = new StreamReader(filePath, enc))
            {
                Logger.Info("*** Start to import APA file. ***");
                var dup = false;
                while (true)
                {
                    // 1行取りだしてカンマ区切りにする
                    string line;
                    if ((line = sr.ReadLineAndLog()) == null)
                    {
                        break;
                    }

                    var array = line.Split(new char[] { ',' }, StringSplitOptions.None);
                    // Lines shorter than two characters cannot hold a checksum and its comma, so
                    // they are skipped.
                    if (array.Length == 0 || line.Length < 2) continue;

                    // チェックサム確認
                    var data = line.Substring(0, line.Length - 2);  // 改行分カットして、チェックサム分もカット
                    // A line ends with its checksum character and a comma, so the checksum sits
                    // second from the end and is compared with the checksum of everything before
                    // it; mismatching lines are logged and skipped.
                    var check = line[line.Length - 2].ToString();   // 後ろから2個目がCSコード
                    if (check != GetCheckSumCode(data))
                    {
                        Logger.Warning("CheckSum error was detected. line:" + line);
                        continue;
                    }

                    // 記録番号判定
                    switch (array[0])
                    {
                        case "G":
                            // 座標データ
                            var no = emptyPntNo[emptyCnt];
                            // Fields are name, X, Y and, unless mode is XY, Z; unparsable numbers
                            // become Constant.Empty. In XY mode Z is Constant.Empty, and that
                            // value is also stored on matched points.
                            var name = array[1].Trim();
                            var x = ToDouble(array[2], Constant.Empty);
                            var y = ToDouble(array[3], Constant.Empty);
                            var z = mode == RWMode.XY ? Constant.Empty : ToDouble(array[4], Constant.Empty);
                            if (name.Length > 0)
                            {
                                // テキストファイルに座標番号の記載がない場合、自動で追記する
                                var fnd = database.Where(xx => xx.Name == name).FirstOrDefault();
                                _coordinates.Add(fnd ?? new DbCoordinateExt(no, name));
                                _coordinates.Last().X = x;
                                _coordinates.Last().Y = y;
                                _coordinates.Last().Z = z;
                                // A reserved number is used up only when a new point is created;
                                // e.g. with reserved numbers 3, 5, 6 and lines new, matched, new,
                                // the new points get 3 and 5.
                                if (fnd == null)
                                {
                                    emptyCnt++;
                                }
                                else
                                {
                                    dup = true;
                                }
                            }
                            break;
                    }
                }
                Logger.Info("*** Import APA file ended. ***");
                return dup;
            }
        }

        /// <summary>
        /// Writes header A,01, one G record per coordinate whose IsValid is true, and trailer Z.
        /// Each point is identified by its name, or by its number when the name is empty. X and Y
        /// always carry four decimals; Z is written only in XYZ mode for points whose IsValid3D is
        /// true, otherwise the field stays empty.
        /// </summary>
        private static void WriteApa(string filePath, RWMode mode)
        {
            var enc = Encoding.GetEncoding("shift_jis");
            var coordinates = Database.Select<DbCoordinateExt>().Where(x => x.IsValid);
            using (var sw = new StreamWriter(filePath, false, enc))
            {
                Logger.Info("*** Start to export APA file. ***");

                sw.WriteLineAndLog(AddCheckSumCode("A,01,"));
                foreach (var pnt in coordinates)
                {
                    var no = pnt.No.ToString();
                    var name = pnt.Name.ToString();
                    var x = pnt.X.ToString("F4");
                    var y = pnt.Y.ToString("F4");
                    var z = mode == RWMode.XYZ && pnt.IsValid3D ? pnt.Z.ToString("F4") : "";

                    // 名称未入力時は番号を出力
                    if (string.IsNullOrEmpty(name))
                    {
                        sw.WriteLineAndLog(AddCheckSumCode($"G,{no},{x},{y},{z},"));
                    }
                    else
                    {
                        sw.WriteLineAndLog(AddCheckSumCode($"G,{name},{x},{y},{z},"));
                    }
                }
                sw.WriteLineAndLog(AddCheckSumCode("Z,"));

                Logger.Info("*** Export APA file ended. ***");
            }
        }

        /// <summary>
        /// Appends the checksum character and a closing comma, e.g. "Z," becomes "Z,&amp;,".
        /// </summary>
        private static string AddCheckSumCode(string val)
        {
            return val + GetCheckSumCode(val) + ",";
        }

        /// <summary>
        /// The checksum is the sum of the Shift-JIS bytes of val modulo 64, plus 32, so the
        /// character always lies between space (32) and underscore (95). For "Z,": 90 mod 64 is 26,
        /// 26 + 44 is 70, mod 64 that is 6, and 6 + 32 is 38, which is '&amp;'.
        /// </summary>
        private static string GetCheckSumCode(string val)
        {
            var enc = Encoding.GetEncoding("shift_jis");
            var bytes = enc.GetBytes(val);

            // bin先頭から順に加算し64で除算した余りに32を加算した文字を返す
            byte buf = 0;
            int dat = 0;
            // buf + a byte can reach 63 + 255 = 318 and wraps at 256 to 62; since 256 is a
            // multiple of 64, the wrap leaves the remainder modulo 64 unchanged (318 mod 64 is
            // also 62).
            for (int i = 0, len = bytes.Length; i < len; i++)
            {
                buf += bytes[i];
                buf %= 64;
            }
            dat = buf + 32;
            return ((char)dat).ToString();
        }

        /// <summary>
        /// 任意の行数より取得
        /// 番号が抜けている箇所を優先して返す
        /// </summary>
        /// <param name="coordinates"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        private static int[] GetEmptyPointNumbers(IEnumerable<DbCoordinateExt> coordinates, int num)
        {
            // Returns num point numbers, ascending from 1, that no existing coordinate uses; e.g.
            // existing numbers 1, 2 and 4 with num 3 give 3, 5 and 6. Each candidate is checked by
            // a linear scan of coordinates.
            var array = new int[num];
            var buf = 1;
            for (int i = 0; i < array.Length; i++)
            {
                while (coordinates.FirstOrDefault(x => x.No == buf) != null)
                {
                    buf++;
                }
                array[i] = buf;
                buf++;
            }
            return array;
        }

        /// <summary>
        /// Parses the trimmed text as an int, returning def when parsing fails.
        /// </summary>
        private static int ToInt32(string str, int def = 0)
        {
            int buf;
            if (int.TryParse(str.Trim(), out buf))
            {
                return buf;
            }
            return def;
        }

        /// <summary>
        /// Parses the trimmed text as a double with the current culture's number format, returning
        /// def (NaN unless given) when parsing fails.
        /// </summary>
        private static double ToDouble(string str, double def = double.NaN)
        {
            double buf;
            if (double.TryParse(str.Trim(), out buf))
            {
                return buf;
            }
            return def;
        }

        /// <summary>
        /// Writes a session file for CoordCollect parts: header A; then, for each part that has
        /// collected rows, a B/C/D/E setup block, a backsight F record and one F record per
        /// DbCollectData row; then trailer Z. Parts without a DbCoordCollect row or without
        /// collected rows are skipped. dataCnt counts the collected rows written across all parts.
        /// </summary>
        private static async Task<bool> WriteCoordCollect(string filePath, IEnumerable<DbPart> parts)
        {
            int dataCnt = 0;

            try
            {
                // エンコードをShift-JIS
                var shift_jis = Encoding.GetEncoding("shift_jis");
                using (var sw = new StreamWriter(filePath, false, shift_jis))
                {
                    Logger.Info("*** Start to export APA file. ***");

                    // ファイル先頭を記載
                    await sw.WriteLineAndLogAsync(AddCheckSumCode("A,02,Brimeto Field Computer System,,"));

                    foreach (var part in parts)
                    {
                        // Set-up記録
                        var ti = Database.SelectFirst<DbCoordCollect>(WhereSelector.Gen("PartId", part.Id));
                        // Setup values come from the part's first DbCoordCollect, and the weather
                        // from the last DbTsuikaiStation linked to its Id.
                        if (ti == null) continue;

                        var tsuikai = Database.SelectLast<DbTsuikaiStation>(WhereSelector.Gen("TsuikaiInfoID", ti.Id));
                        var tss = CoordDataModel.GetPointFormFull(ti.InstCoordNo);

                        // sjnCnt totals the rows of every DbCoordCollect of the part and then adds
                        // one for the backsight record; e.g. two collects with 3 and 4 rows give
                        // 8, which goes into the D record.
                        int sjnCnt = 0;
                        var collects = Database.Select<DbCoordCollect>(WhereSelector.Gen("PartId", part.Id));
                        foreach (var col in collects)
                        {
                            var cnt = (int)Database.Count<DbCollectData>(WhereSelector.Gen("CoordCollectID", col.Id));
                            sjnCnt += cnt;
                        }
                        if (sjnCnt == 0) continue;
                        sjnCnt += 1;

                        await WriteKikaiExt(part, ti, tsuikai, tss, sjnCnt, sw);

                        var bs = CoordDataModel.GetPointFormFull(ti.BackCoordNo);
                        var order = 1;
                        var dat = new DbCollectDataExt();
                        dat.CoordNo = bs.No;
                        dat.TH = 0;
                        dat.HA = 0;
                        var va = ProjectManager.GetContainer<RegInst>().VerticalAngleOffset == VerticalOffset.T0 ? 90 : 0;
                        // 器械点→始準
                        dat.VA = AngUtil.DegToRad(va);
                        // The backsight record has order 1 and zero target height, horizontal
                        // angle and distance. Its vertical angle is 90° when VerticalAngleOffset
                        // is T0 and 0° otherwise; with SD 0, WriteShijunExt leaves the distance
                        // and prism fields empty.
                        dat.SD = 0;
                        dat.PrismConstant = 0;

                        // 始準入力
                        await WriteShijunExt(order, dat, sw);

                        // Collected rows follow with orders from 2 on, continuing through every
                        // collect of the part; order restarts at 1 for the next part.
                        order += 1;

                        foreach (var col in collects)
                        {
                            var colData = Database.Select<DbCollectData>(WhereSelector.Gen("CoordCollectID", col.Id));
                            foreach (var row in colData)
                            {
                                var data = new DbCollectDataExt(part.Id, row);
                                await WriteShijunExt(order, data, sw);
                                order += 1;
                                dataCnt += 1;   // 座標リストの出力数
                            }
                        }
                    }

                    sw.WriteLineAndLog(AddCheckSumCode("Z,"));
                    return true;
                }
            }
            catch (Exception exp)
            {
                Logger.Error(exp, "Failed to export 35 file.");
            }
            finally
            {
                // This finally runs after the using block has closed the file, also after an
                // exception, so when no collected row was written the user is warned and the file
                // is deleted.
                if (dataCnt == 0)
                {
                    await App.Warning(Resources.Warning, Resources.AlertOutputDataNotExist, IconType.Warning);

                    // データが1件もなかったときはファイルを削除
                    System.IO.File.Delete(filePath);
                }

                Logger.Info("*** Export 35 file ended. ***");
            }
            return false;
        }

        /// <summary>
        /// 杭打ちの送信データを作成する
        /// </summary>
        /// <param name="parts">出力する工事データ</param>
        /// <returns></returns>
        private static async Task<bool> WriteStakeout(string filePath, StakeoutOutputType outputType, IEnumerable<DbPart> parts)
        {
            // Same layout as WriteCoordCollect, but for stakeout parts: setup comes from the
            // part's first DbStakeoutSetup, points are looked up by Id, and the F records are the
            // part's DbCollectDataExt rows filtered by EndFlg according to outputType.
            int dataCnt = 0;

            try
            {
                // エンコードをShift-JIS
                var shift_jis = Encoding.GetEncoding("shift_jis");
                using (var sw = new StreamWriter(filePath, false, shift_jis))
                {
                    Logger.Info("*** Start to export APA file. ***");

                    await sw.WriteLineAndLogAsync(AddCheckSumCode("A,02,Brimeto Field Computer System,,"));
                    foreach (var part in parts)
                    {
                        // Setup記録
                        var ti = Database.SelectFirst<DbStakeoutSetup>(WhereSelector.Gen("PartId", part.Id));
                        if (ti == null) continue;

                        var tsuikai = Database.SelectLast<DbTsuikaiStation>(WhereSelector.Gen("TsuikaiInfoID", ti.Id));
                        var tss = CoordDataModel.GetPointFormFullById(ti.InstCoordId);

                        // One selector serves both the count and the later Select, so the D
                        // record's count (plus one for the backsight) is built from the same
                        // filter as the rows written.
                        var selector = WhereSelector.Gen("PartId", part.Id);
                        int sjnCnt = 0;
                        if (outputType == StakeoutOutputType.Kekka)
                        {
                            selector.And("EndFlg", true);
                            sjnCnt = (int)Database.Count <DbCollectDataExt>(selector);
                        }
                        else
                        {
                            selector.And("EndFlg", false);
                            sjnCnt = (int)Database.Count <DbCollectDataExt>(selector);
                        }
                        if (sjnCnt == 0) continue;
                        sjnCnt += 1;

                        await WriteKikaiExt(part, ti, tsuikai, tss, sjnCnt, sw);

                        var order = 1;
                        var bs = CoordDataModel.GetPointFormFullById(ti.BacksightCoordId);
                        var dat = new DbCollectDataExt();
                        dat.CoordNo = bs.No;
                        dat.TH = 0;
                        dat.HA = 0;
                        var va = ProjectManager.GetContainer<RegInst>().VerticalAngleOffset == VerticalOffset.T0 ? 90 : 0;
                        // 器械点→始準
                        dat.VA = AngUtil.DegToRad(va);
                        dat.SD = 0;
                        dat.PrismConstant = 0;

                        // 始準入力
                        await WriteShijunExt(order, dat, sw);

                        order += 1;

                        var sijunData = Database.Select<DbCollectDataExt>(selector);

                        foreach (var sj in sijunData)
                        {
                            await WriteShijunExt(order, sj, sw);
                            order += 1;
                            dataCnt += 1;   // 座標リストの出力数
                        }
                    }

                    sw.WriteLineAndLog(AddCheckSumCode("Z,"));
                    return true;
                }
            }
            catch (Exception exp)
            {
                Logger.Error(exp, "Failed to export 35 file.");
            }
            finally
            {
                // As in WriteCoordCollect, a file with no stakeout rows is deleted after a
                // warning, once the using block has closed it.
                if (dataCnt == 0)
                {
                    await App.Warning(Resources.Warning, Resources.AlertOutputDataNotExist, IconType.Warning);

                    // データが1件もなかったときはファイルを削除
                    System.IO.File.Delete(filePath);
                }

                Logger.Info("*** Export 35 file ended. ***");
            }
            return false;
        }

        /// <summary>
        /// Returns the point's name with trailing spaces removed, or its number as text when that
        /// leaves nothing; e.g. a name of three spaces gives the number.
        /// </summary>
        private static string MakeSokutenExt(int coordNo)
        {
            // 座標情報を取得
            var pnt = CoordDataModel.GetPointFormFull(coordNo);

            // 末尾のスペースを削除
            var name = pnt.Name.TrimEnd();

            // 名称が空の場合は番号を入れる
            if (name == string.Empty)
            {
                name = coordNo.ToString();
            }
            return name;
        }

        /// <summary>
        /// セットアップデータを記録する
        /// </summary>
        /// <param name="p">工事データのオブジェクト</param>
        /// <param name="ti">セットアッププロパティ</param>
        /// <param name="instPnt">器械点の座標オブジェクト</param>
        /// <param name="r1_cnt">同じオブジェクト内にある今回のseek数</param>
        private static async Task WriteKikaiExt(DbPart p, DbCoordCollect ti, DbTsuikaiStation ts, DbCoordinateExt instPnt, int r1_cnt, StreamWriter sw)
        {
            // Writes the setup block B, C, D and E,0 for a CoordCollect part. Unlike
            // WritePlaneSurveyB, B carries the current project's name and the UseInstrument
            // setting. D uses the instrument point's name, ti.Hi, a fixed four-character prefix
            // followed by r1_cnt as at least three digits, and the part's creation and update
            // times.
            var dayst = p.CreateDate.ToString("yy/MM/dd");
            var reg = ProjectManager.GetContainer<RegEnv>();
            await sw.WriteLineAndLogAsync(AddCheckSumCode(
                $"B,{ProjectManager.CurrentProject.Name},{reg.UseInstrument},{reg.SerialNoInstrument},{reg.Observer},{dayst},"));

            // Same weather mapping as WritePlaneSurveyC; here the PPM value is padded to four
            // characters.
            var tenko = ts.Weather + 1;
            if (tenko > 4)
            {
                tenko = 3;
            }
            await sw.WriteLineAndLogAsync(AddCheckSumCode(
                $"C,{tenko},{ts.Wind + 1},{ts.Temperature:F1},{ts.Pressure:F2},{CorrectionCalc.CalcPPM(ts.Temperature, ts.Pressure),4:F1},1,"));

            var stime = p.CreateDate.ToString("HH:mm");
            var etime = p.UpdateDate.ToString("HH:mm");
            var knm = MakeSokutenExt(instPnt.No);

            var jknst = "9911";
            await sw.WriteLineAndLogAsync(AddCheckSumCode(
                $"D,{knm},,{ti.Hi,6:F3},0,{jknst}{r1_cnt:D3},{stime},{etime},"));

            await sw.WriteLineAndLogAsync(AddCheckSumCode("E,0,"));
        }

        /// <summary>
        /// セットアップデータを記録する
        /// </summary>
        /// <param name="p">工事データのオブジェクト</param>
        /// <param name="ti">セットアッププロパティ</param>
        /// <param name="instPnt">器械点の座標オブジェクト</param>
        /// <param name="r1_cnt">同じオブジェクト内にある今回のseek数</param>
        private static async Task WriteKikaiExt(DbPart p, DbStakeoutSetup ti, DbTsuikaiStation ts, DbCoordinateExt instPnt, int r1_cnt, StreamWriter sw)
        {
            // Same output as the DbCoordCollect overload, reading Hi from the stakeout setup
            // instead.
            var dayst = p.CreateDate.ToString("yy/MM/dd");
            var reg = ProjectManager.GetContainer<RegEnv>();
            await sw.WriteLineAndLogAsync(AddCheckSumCode(
                $"B,{ProjectManager.CurrentProject.Name},{reg.UseInstrument},{reg.SerialNoInstrument},{reg.Observer},{dayst},"));

            var tenko = ts.Weather + 1;
            if (tenko > 4)
            {
                tenko = 3;
            }
            await sw.WriteLineAndLogAsync(AddCheckSumCode(
                $"C,{tenko},{ts.Wind + 1},{ts.Temperature:F1},{ts.Pressure:F2},{CorrectionCalc.CalcPPM(ts.Temperature, ts.Pressure),4:F1},1,"));

            var stime = p.CreateDate.ToString("HH:mm");
            var etime = p.UpdateDate.ToString("HH:mm");
            var knm = MakeSokutenExt(instPnt.No);

            var jknst = "9911";
            await sw.WriteLineAndLogAsync(AddCheckSumCode(
                $"D,{knm},,{ti.Hi,6:F3},0,{jknst}{r1_cnt:D3},{stime},{etime},"));

            await sw.WriteLineAndLogAsync(AddCheckSumCode("E,0,"));
        }

        /// <summary>
        /// 始準を記録する
        /// </summary>
        /// <param name="hoko">測定順</param>
        /// <param name="data">測定点データ</param>
        private static async Task WriteShijunExt(int hoko, DbCollectDataExt data, StreamWriter sw)
        {
            // Writes one F record: the name via MakeSokutenExt, an empty attribute field, the
            // target height, and r9 plus hoko as at least three digits (12 gives r9012, 1000 gives
            // r91000). The angles pass through AngUtil.RadToDms with four decimals, and a fixed
            // 000 fills the field where WritePlaneSurveyF writes its input-type digits.
            string snm = MakeSokutenExt(data.CoordNo);

            var d1st = string.Empty;
            var pst = string.Empty;
            // The distance and prism constant are written only for a positive SD, so the backsight
            // record with SD 0 leaves both empty.
            if (data.SD > 0)
            {
                d1st = $"{data.SD,8:F3}";
                pst = $"{data.PrismConstant,4}";
            }

            // 単位変換
            var ha = AngUtil.RadToDms(data.HA);
            var va = AngUtil.RadToDms(data.VA);

            var fsst = $"{data.TH,6:F3}";

            await sw.WriteLineAndLogAsync(AddCheckSumCode(
                $"F,{snm},,{fsst},r9{hoko:D3},{ha,8:F4},{va,8:F4},{d1st},,,,000,{pst},"));
        }

        #endregion
    }
}
