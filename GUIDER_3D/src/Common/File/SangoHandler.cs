/*
 * Converts survey records to and from a line-based, comma-separated text format encoded in
 * Shift_JIS, where lines starting with a slash (/HEAD, /ROSEN, /KIKAI, /SHIJYUN, /END, /EOP, /EOF)
 * open sections. Export and ExportStakeout pick one of three writers; each writer loops over the
 * given parts, emits one page per part ending in /EOP, and closes the file with a single /EOF.
 * Import handles only plane survey: a reader walks the lines as a state machine, where read_mode
 * names the current section and a per-section line counter decides what each line means. The
 * writers place every line at a fixed position because the reader identifies fields only by that
 * position. All writers and the reader log and return false on any exception; the
 * coordinate-collect and stakeout writers also delete the file when no measured row was written.
 */
using Melvovex;
using Melvovex.Calc;
using Melvovex.Database;
using Melvovex.TotalStation.Calc;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace ProjectSally.Common.File
{
    /// <summary>
    /// 計算センターファイル処理群
    /// </summary>
    public class SangoHandler
    {
        /// <summary>
        /// Weather labels indexed by Weather + 1, so Weather -1 selects the blank label and 0 to 4
        /// select sunny, cloudy, rain, snow and fog; any other Weather value makes the indexing
        /// throw in every writer that uses it.
        /// </summary>
        private static readonly string[] _tenko = { "　　", "晴れ", "曇り", "雨  ", "雪  ", "霧  " };

        /// <summary>
        /// 計算センターファイルを出力する。
        /// </summary>
        /// <param name="file">ファイル名</param>
        /// <param name="programType">プログラム種別</param>
        /// <param name="parts"></param>
        /// <returns></returns>
        public static async Task<bool> Export(string file, ProgramType programType, IEnumerable<DbPart> parts)
        {
            // Only these two program types have a writer; any other type returns false without
            // creating a file.
            switch (programType)
            {
                case ProgramType.PlaneSurvey:
                    return await WritePlaneSurvey(file, parts);
                case ProgramType.CoordCollect:
                    return await WriteCoordCollect(file, parts);
                default:
                    return false;
            }
        }

        /// <summary>
        /// 計算センターファイルを出力する。
        /// </summary>
        /// <param name="file">ファイル名</param>
        /// <param name="outputType"></param>
        /// <param name="parts"></param>
        /// <returns></returns>
        public static async Task<bool> ExportStakeout(string file, StakeoutOutputType outputType, IEnumerable<DbPart> parts)
        {
            // Stakeout output has its own entry point because it is filtered by outputType rather
            // than dispatched by program type.
            return await WriteStakeout(file, outputType, parts);
        }

        /// <summary>
        /// 計算センターファイルを取込む。
        /// </summary>
        /// <param name="file">ファイル名</param>
        /// <param name="programType">プログラム種別</param>
        /// <returns></returns>
        public static async Task<bool> Import(string file, ProgramType programType)
        {
            // Plane survey is the only importable type; every other value returns false without
            // opening the file.
            switch (programType)
            {
                default:
                    return false;
                case ProgramType.PlaneSurvey:
                    return await ReadPlaneSurvey(file);
            }
        }

        /// <summary>
        /// Writes one page per part from its DbTsuikaiInfo record and the stations under it, then
        /// writes /EOF after the last part; returns true only when the whole file was written and
        /// closed.
        /// </summary>
        private static async Task<bool> WritePlaneSurvey(string file, IEnumerable<DbPart> parts)
        {
            // Reused for every part and cleared at the start of each loop pass, so it only ever
            // holds stations of the current part.
            var writeData = new List<DbTsuikaiStation>();
            try
            {
                // The false argument truncates any existing file, and Shift_JIS is needed for the
                // Japanese condition labels written by WriteJoken.
                using (StreamWriter sw = new StreamWriter(file, false, System.Text.Encoding.GetEncoding("shift_jis")))
                {
                    Logger.Info("*** Start to export 35 file. ***");
                    foreach (var part in parts)
                    {
                        writeData.Clear();
                        // Each part is expected to have an info record; its Id links the part to
                        // its stations.
                        var ti = Database.SelectFirst<DbTsuikaiInfo>(WhereSelector.Gen("PartId", part.Id));
                        var tss = Database.Select<DbTsuikaiStation>(WhereSelector.Gen("TsuikaiInfoID", ti.Id));
                        foreach (var ts in tss)
                        {
                            var bs = Database.Select<DbCollimationData>(WhereSelector.Gen("TsuikaiStationID", ts.Id));
                            // A station is written only when it has at least one collimation row
                            // of type 1 and one of type 2; the reader assigns type 1 to sightings
                            // of the back point and type 2 to other points, and WriteKikai depends
                            // on both being present.
                            if (bs.Any(x => x.TsuikaiType == 1) && bs.Any(x => x.TsuikaiType == 2))
                            {
                                writeData.Add(ts);
                            }
                        }

                        // A part with no qualifying station produces no page at all, not even a
                        // /HEAD line.
                        if (writeData.Count > 0)
                        {
                            var canWriteRosen = CanWriteRosen(writeData[0], part);
                            // The header tag reads TUIKAI when CanWriteRosen finds the route
                            // record and its start, back and end points, and ROSEN otherwise; the
                            // route section below is written in both cases.
                            await sw.WriteLineAndLogAsync("/HEAD," + (canWriteRosen ? "TUIKAI" : "ROSEN") + ",3.3");
                            await WriteJoken(ti, sw);

                            // Only the first qualifying station supplies the elevation, scale,
                            // date and weather printed in the route section.
                            await WriteRosen(writeData[0], part, sw);

                            // Every station in writeData was selected through ti.Id, so this
                            // filter keeps all of them and each gets its own /KIKAI block in
                            // database order.
                            foreach (var ts in writeData.Where(x => x.TsuikaiInfoID == ti.Id))
                            {
                                await WriteKikai(ts, sw);
                            }

                            // /EOP closes the page; the reader treats it like /END and returns to
                            // idle mode.
                            await sw.WriteLineAndLogAsync("/EOP");
                        }
                    }

                    // Written even when no part produced a page, so an export with no usable data
                    // still yields a file holding only /EOF.
                    await sw.WriteLineAndLogAsync("/EOF");
                }

                // Reached only after the using block has disposed the writer, so true means the
                // file was fully flushed.
                return true;

            }
            catch (Exception exp)
            {
                // Any failure, including a database lookup or an IO error, ends up here and the
                // method falls through to return false.
                Logger.Error(exp, "Failed to export 35 file.");
            }
            finally
            {
                // Runs on both success and failure, so every export logs a closing line.
                Logger.Info("*** Export 35 file ended. ***");
            }

            return false;
        }

        /// <summary>
        /// Writes three condition lines labelled 多角, 境界 and 突出, each as horizontal value, distance
        /// value, vertical value with one decimal; a zero or negative stored value is written as
        /// 0.5. For example H=2, V=0 and distance=1 give "多角 ,2.0,1.0,0.5".
        /// </summary>
        private static async Task WriteJoken(DbTsuikaiInfo ti, StreamWriter sw)
        {
            double atui = ti.MultilateralHTsuikai > 0 ? ti.MultilateralHTsuikai : 0.5;
            double vtui = ti.MultilateralVTsuikai > 0 ? ti.MultilateralVTsuikai : 0.5;
            double dset = ti.MultilateralDistance > 0 ? ti.MultilateralDistance : 0.5;
            // The field order is H, distance, V, which is why the reader takes its second value
            // from field 3 and its third from field 2.
            await sw.WriteLineAndLogAsync($"多角 ,{atui:F1},{dset:F1},{vtui:F1}");
            atui = ti.BoundaryHTsuikai > 0 ? ti.BoundaryHTsuikai : 0.5;
            vtui = ti.BoundaryVTsuikai > 0 ? ti.BoundaryVTsuikai : 0.5;
            dset = ti.BoundaryDistance > 0 ? ti.BoundaryDistance : 0.5;
            await sw.WriteLineAndLogAsync($"境界 ,{atui:F1},{dset:F1},{vtui:F1}");
            atui = ti.ProtrudingHTsuikai > 0 ? ti.ProtrudingHTsuikai : 0.5;
            vtui = ti.ProtrudingVTsuikai > 0 ? ti.ProtrudingVTsuikai : 0.5;
            dset = ti.ProtrudingDistance > 0 ? ti.ProtrudingDistance : 0.5;
            await sw.WriteLineAndLogAsync($"突出 ,{atui:F1},{dset:F1},{vtui:F1}");
        }

        /// <summary>
        /// 局固三から生成する場合はローゼンデータが存在しないためチェックする。CDI-6338対策
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="part"></param>
        /// <returns></returns>
        private static bool CanWriteRosen(DbTsuikaiStation ts, DbPart part)
        {
            // Returns true only when the part has a route record and all three of its start, back
            // and end points exist; the mount point is not checked because WriteRosen writes a
            // placeholder when it is missing.
            DbRodeInfo rosen = Database.Select<DbRodeInfo>(WhereSelector.Gen("PartId", part.Id)).FirstOrDefault();
            if (rosen == null) return false;

            DbCoordinateExt s = Database.Select<DbCoordinateExt>(WhereSelector.Gen("Id", rosen.StartPointId)).FirstOrDefault();
            if (s == null) return false;

            DbCoordinateExt b = Database.Select<DbCoordinateExt>(WhereSelector.Gen("Id", rosen.BackPointId)).FirstOrDefault();
            if (b == null) return false;

            DbCoordinateExt e = Database.Select<DbCoordinateExt>(WhereSelector.Gen("Id", rosen.EndPointId)).FirstOrDefault();
            if (e == null) return false;

            return true;
        }

        /// <summary>
        /// Writes /ROSEN, a line with the part Id right-aligned to 3 characters and the name
        /// left-aligned to 12, and a name-only line, followed by exactly seven more lines whether
        /// or not a route exists. The reader counts lines in this section, so the seven-line block
        /// must keep its length: the order line at index 2, the date line, the weather line, then
        /// start, back, end and mount points at indexes 5 to 8.
        /// </summary>
        private static async Task WriteRosen(DbTsuikaiStation ts, DbPart part, StreamWriter sw)
        {
            var rosen = Database.Select<DbRodeInfo>(WhereSelector.Gen("PartId", part.Id)).FirstOrDefault();
            await sw.WriteLineAndLogAsync("/ROSEN");
            await sw.WriteLineAndLogAsync($"{part.Id,3},{part.Name,-12}");
            await sw.WriteLineAndLogAsync($"{part.Name,-12}");
            if (rosen != null)
            {
                // Route order, then station elevation with three decimals and scale with six,
                // followed by a trailing empty field.
                await sw.WriteLineAndLogAsync($"{rosen.Order},{ts.Elevation:F3},{ts.Scale:F6},");
                var reg = ProjectManager.GetContainer<RegEnv>();
                // The date is written as yyMMdd; observer and instrument serial number come from
                // the project's RegEnv container.
                await sw.WriteLineAndLogAsync($"{ts.StartDate.ToString("yyMMdd")},{reg.Observer},{reg.SerialNoInstrument}");

                // The weather code packs both values into one number, e.g. Weather 0 and Wind 1
                // give 0+1+(1+1)*10 = 21; the reader reverses it as 21 % 10 - 1 = 0 and 21 / 10 -
                // 1 = 1. Pressure is given twice, first in mmHg rounded to a whole number, then in
                // hPa with two decimals.
                await sw.WriteLineAndLogAsync($"{ts.Weather + 1 + (ts.Wind + 1) * 10},{_tenko[ts.Weather + 1]},{ts.Temperature,5:F1},"
                                            + $"{HPAtoMMHG(ts.Pressure),4:F0},{ts.Pressure:F2}");

                var s = Database.Select<DbCoordinateExt>(WhereSelector.Gen("Id", rosen.StartPointId)).FirstOrDefault();
                var b = Database.Select<DbCoordinateExt>(WhereSelector.Gen("Id", rosen.BackPointId)).FirstOrDefault();
                var e = Database.Select<DbCoordinateExt>(WhereSelector.Gen("Id", rosen.EndPointId)).FirstOrDefault();
                // A MountPointId of 0 means no mount point, so the lookup is skipped and m stays
                // null.
                var m = rosen.MountPointId == 0 ? null : Database.Select<DbCoordinateExt>(WhereSelector.Gen("Id", rosen.MountPointId)).FirstOrDefault();

                // Each missing point is replaced by ",,,," so that the point lines after it remain
                // at their expected positions.
                if (s != null)
                {
                    await WriteSokuten(s, sw);
                }
                else
                {
                    await sw.WriteLineAndLogAsync(",,,,");
                }

                if (b != null)
                {
                    await WriteSokuten(b, sw);
                }
                else
                {
                    await sw.WriteLineAndLogAsync(",,,,");
                }

                if (e != null)
                {
                    await WriteSokuten(e, sw);
                }
                else
                {
                    await sw.WriteLineAndLogAsync(",,,,");
                }

                if (m != null)
                {
                    await WriteSokuten(m, sw);
                }
                else
                {
                    await sw.WriteLineAndLogAsync(",,,,");
                }
            }
            else
            {
                // With no route record the first placeholder line has an empty first field; the
                // reader treats a blank order field at index 2 as no route and ignores the rest of
                // the section.
                await sw.WriteLineAndLogAsync(",,");
                await sw.WriteLineAndLogAsync(",,");
                await sw.WriteLineAndLogAsync(",,,,");
                await sw.WriteLineAndLogAsync(",,,,");
                await sw.WriteLineAndLogAsync(",,,,");
                await sw.WriteLineAndLogAsync(",,,,");
                await sw.WriteLineAndLogAsync(",,,,");
            }
        }

        /// <summary>
        /// Writes one /KIKAI block: instrument point, back point, elevation/height/scale line,
        /// instrument line, date/time line, weather line, the first measured point, and then one
        /// /SHIJYUN block per collimation row in sets 0 to 5, closed by /END. The caller guarantees
        /// the station has type 1 and type 2 rows, which the backsight and first-measured lookups
        /// below rely on.
        /// </summary>
        private static async Task WriteKikai(DbTsuikaiStation ts, StreamWriter sw)
        {
            var instPnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", ts.InstCoordNo)).FirstOrDefault();
            var collData = Database.Select<DbCollimationData>(WhereSelector.Gen("TsuikaiStationID", ts.Id));
            // The backsight is the first row of type 1 or 4; type 2 rows are the measured
            // sightings.
            var backCollData = collData.Where(x => x.TsuikaiType == 1 || x.TsuikaiType == 4).FirstOrDefault();
            var measCollData = collData.Where(x => x.TsuikaiType == 2);
            var backPnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", backCollData.CoordNo)).FirstOrDefault();

            await sw.WriteLineAndLogAsync("/KIKAI");
            await WriteSokuten(instPnt, sw);
            await WriteSokuten(backPnt, sw);
            // The leading 2 is a fixed field; the reader skips it and reads elevation, instrument
            // height and scale from fields 1 to 3.
            await sw.WriteLineAndLogAsync($"2,{ts.Elevation,8:F3}," + $"{ts.Hi,6:F3}," + $"{ts.Scale,8:F6},,");

            // The second field joins instrument name and serial number with a space; TrimEnd drops
            // that space when the serial number is empty.
            await sw.WriteLineAndLogAsync("B=C=P,"
                                        + (ProjectManager.GetContainer<RegEnv>().UseInstrument + " " + ProjectManager.GetContainer<RegEnv>().SerialNoInstrument).TrimEnd() + ","
                                        + ProjectManager.CurrentProject.Name + ","
                                        + ProjectManager.GetContainer<RegEnv>().Observer + ","
                                        + ProjectManager.GetContainer<RegEnv>().UseInstrument + ","
                                        + ProjectManager.GetContainer<RegEnv>().SerialNoInstrument);

            // Only the start date is written, followed by start and end times, so the reader
            // builds both timestamps on the same day.
            await sw.WriteLineAndLogAsync(ts.StartDate.ToString("yyMMdd") + ","
                                        + ts.StartDate.ToString("HHmmss") + ","
                                        + ts.EndDate.ToString("HHmmss"));

            // Extends the route weather line with the instrument constant (width 3) and a ppm
            // value computed by CorrectionCalc.CalcPPM from temperature and pressure, keeping the
            // hPa value as the last field.
            await sw.WriteLineAndLogAsync($"{ts.Weather + 1 + (ts.Wind + 1) * 10},{_tenko[ts.Weather + 1]},{ts.Temperature,5:F1},"
                                        + $"{HPAtoMMHG(ts.Pressure),4:F0},{ts.InstConstant,3},{CorrectionCalc.CalcPPM(ts.Temperature, ts.Pressure),4:F1},{ts.Pressure:F2}");

            // The first type 2 row's point is written by number and name only, without
            // coordinates.
            var measCollFirstPnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No",
                                                                        measCollData.FirstOrDefault().CoordNo)).FirstOrDefault();
            await WriteSokuten(measCollFirstPnt, sw, false);

            // Rows of type 1 and 2 are numbered from 1, while rows of type 4 and 5 are numbered
            // after all of them. With three type 1/2 rows and two type 4 rows, sidx starts at 4,
            // so the plain rows get 1 to 3 and the others 4 and 5 in the order they are met.
            int idx = 1;
            int sidx = collData.Count(x => x.TsuikaiType == 1 || x.TsuikaiType == 2) + 1;
            // Only set numbers 0 to 5 are written; rows with any other TsuikaiNumber never appear
            // in the file.
            for (int i = 0; i < 6; i++)
            {
                var sortData = collData.Where(x => x.TsuikaiNumber == i).OrderBy(x => x.Order);

                // Odd-numbered sets are written in reverse Order; the descending sort replaces the
                // ascending one instead of refining it.
                if (i % 2 == 1) sortData = sortData.OrderByDescending(x => x.Order);
                foreach (var coll in sortData)
                {
                    if (coll.TsuikaiType == 4 || coll.TsuikaiType == 5)
                    {
                        await sw.WriteLineAndLogAsync($"/SHIJYUN,{sidx}");
                        sidx++;
                    }
                    else
                    {
                        await sw.WriteLineAndLogAsync($"/SHIJYUN,{idx}");
                        idx++;
                    }

                    // The data type is written one higher than stored, and the reader subtracts 1;
                    // the prism constant is padded to 4 characters with no decimals.
                    await sw.WriteLineAndLogAsync($"{coll.DataType + 1},{coll.TsuikaiNumber},{coll.PrismConstant,4:F0},");
                    var pnt = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", coll.CoordNo)).FirstOrDefault();
                    // Inside a sighting only the point number and name are written; coordinates
                    // are omitted.
                    await WriteSokuten(pnt, sw, false);

                    double d1 = 0;
                    double d2 = 0;
                    double d3 = 0;
                    double d4 = 0;
                    double fs = 0;
                    // Distances are written only for set 0: SD1 and SD2 of this row, then SD1 and
                    // SD2 of the last set 1 row on the same point, plus the TH value. All other
                    // sets write zeros, and the reader restores set 1 distances from the third and
                    // fourth fields of the matching set 0 sighting.
                    if (coll.TsuikaiNumber == 0)
                    {
                        d1 = coll.SD1;
                        d2 = coll.SD2;
                        var coll2 = collData.Where(x => x.TsuikaiNumber == 1 && x.CoordNo == coll.CoordNo).LastOrDefault();
                        if (coll2 != null)
                        {
                            d3 = coll2.SD1;
                            d4 = coll2.SD2;
                        }

                        fs = coll.TH;
                    }

                    // Angles are stored in radians and written as DMS numbers, 8 wide with four
                    // decimals; distances use three decimals and the final value six characters.
                    await sw.WriteLineAndLogAsync($"{AngUtil.RadToDms(coll.HA),8:F4},"
                                            + $"{AngUtil.RadToDms(coll.VA),8:F4},"
                                            + $"{d1,8:F3},"
                                            + $"{d2,8:F3},"
                                            + $"{d3,8:F3},"
                                            + $"{d4,8:F3},"
                                            + $"{fs,6:F3}");

                    // When the current set contains any type 4 or 5 row, type 1 and 2 rows in that
                    // set write 2 as the first field instead of their stored InputType. The code
                    // field is blank when FCode is empty, 0 or above 9999, otherwise padded to 4;
                    // the third field repeats the code only for 1 to 3. For example FCode 2 gives
                    // "x,   2,2" and FCode 150 gives "x, 150,0".
                    if (collData.Any(x => x.TsuikaiNumber == coll.TsuikaiNumber && (x.TsuikaiType == 4 || x.TsuikaiType == 5)))
                    {
                        var ikbn = coll.TsuikaiType == 1 || coll.TsuikaiType == 2 ? 2 : coll.InputType;
                        var tmpzoku = coll.FCode.IsEmpty() ? 0 : coll.FCode;
                        var zoku = tmpzoku == 0 || tmpzoku > 9999 ? "    " : $"{tmpzoku,4:F0}";
                        var kkbn = tmpzoku > 0 && tmpzoku <= 3 ? tmpzoku : 0;
                        await sw.WriteLineAndLogAsync($"{ikbn},{zoku},{kkbn}");
                        // Skips the general block below, which would otherwise write a second
                        // classification line for the same sighting.
                        continue;
                    }

                    {
                        // Sets without type 4 or 5 rows always use the stored InputType.
                        var ikbn = coll.InputType;
                        var tmpzoku = coll.FCode.IsEmpty() ? 0 : coll.FCode;
                        var zoku = tmpzoku == 0 || tmpzoku > 9999 ? "    " : $"{tmpzoku,4:F0}";
                        var kkbn = tmpzoku > 0 && tmpzoku <= 3 ? tmpzoku : 0;
                        await sw.WriteLineAndLogAsync($"{ikbn},{zoku},{kkbn}");
                    }
                }
            }

            // /END closes the station; the reader inserts the gathered sighting rows only when it
            // sees this tag.
            await sw.WriteLineAndLogAsync("/END");
        }

        /// <summary>
        /// Builds one point line: number right-aligned to 5, name left-aligned to 16, then
        /// optionally X and Y with four decimals and a trailing comma, plus Z when IsValid3D is
        /// set. An invalid point gives ",,," in place of the coordinates, and with writeCoord false
        /// only number and name are written.
        /// </summary>
        internal static async Task WriteSokuten(DbCoordinateExt coord, StreamWriter sw, bool writeCoord = true)
        {
            StringBuilder write = new StringBuilder($"{coord.No,5},{coord.Name,-16}");
            if (writeCoord)
            {
                if (coord.IsValid)
                {
                    write.Append($",{coord.X,12:F4},{coord.Y,12:F4},");
                    if (coord.IsValid3D)
                    {
                        write.Append($"{coord.Z,12:F4}");
                    }
                }
                else
                {
                    write.Append(",,,");
                }
            }

            await sw.WriteLineAndLogAsync(write.ToString());
        }

        /// <summary>
        /// Converts using 1013 hPa = 760 mmHg, so 1013 becomes 760 and 1000 becomes about 750.2.
        /// </summary>
        private static double HPAtoMMHG(double hpa)
        {
            return hpa * 760 / 1013;
        }

        /// <summary>
        /// The inverse of HPAtoMMHG: 760 becomes 1013; used by the reader when a weather line has
        /// no hPa field.
        /// </summary>
        private static double MMHGtoHPA(double mmhg)
        {
            return mmhg * 1013 / 760;
        }

        /// <summary>
        /// 指定の点番を検索する。
        /// 存在しない場合は指定の点番と点名で座標を登録する。
        /// </summary>
        /// <param name="strNo">点番</param>
        /// <param name="strName">点名</param>
        /// <returns>DB点データ</returns>
        private static DbCoordinateExt SearchCoordinate(string strNo, string strName = "")
        {
            // Looks up the first valid point with the trimmed number; when none exists it
            // registers a new point with that number and the trimmed name through CoordDataModel.
            // int.Parse throws on a non-numeric number, which aborts the import through its catch
            // block.
            WhereSelector w = WhereSelector.Gen("No", strNo.Trim());
            var pnt = Database.Select<DbCoordinateExt>(w).Where(x => x.IsValid).FirstOrDefault();

            if (pnt == null)
            {
                CoordDataModel.Instance().AddCoord(new DbCoordinateExt(int.Parse(strNo.Trim()), strName.Trim()));
                // Re-reads by number without the IsValid filter to obtain the stored record,
                // including the Id that callers save.
                pnt = Database.SelectFirst<DbCoordinateExt>(w);
            }

            return pnt;
        }

        /// <summary>
        /// Writes one page per part that has DbCoordCollect records: fixed default conditions, an
        /// empty route block, an instrument block from the last linked station, a synthetic
        /// backsight sighting, and one sighting for every collected data row. The file is deleted
        /// when no data row was written at all.
        /// </summary>
        private static async Task<bool> WriteCoordCollect(string file, IEnumerable<DbPart> parts)
        {
            // writeData is never filled in this method.
            var writeData = new List<DbTsuikaiStation>();
            // Counts measured rows across all parts; the synthetic backsight sighting is not
            // counted, so pages with only that sighting still lead to deletion.
            var dataCnt = 0;
            try
            {
                using (var sw = new StreamWriter(file, false, Encoding.GetEncoding("shift_jis")))
                {
                    Logger.Info("*** Start to export 35 file. ***");
                    foreach (var part in parts)
                    {
                        // Parts without a coordinate-collect record are skipped and produce no
                        // page.
                        var ti = Database.SelectFirst<DbCoordCollect>(WhereSelector.Gen("PartId", part.Id));
                        if (ti == null) continue;

                        // The last station whose TsuikaiInfoID equals the collect record's Id
                        // supplies elevation, scale, weather and instrument constant for the
                        // /KIKAI block.
                        var tsuikai = Database.SelectLast<DbTsuikaiStation>(WhereSelector.Gen("TsuikaiInfoID", ti.Id));
                        var inst = CoordDataModel.GetPointFormFull(ti.InstCoordNo);
                        var order = 0;
                        var back = CoordDataModel.GetPointFormFull(ti.BackCoordNo);
                        var collects = Database.Select<DbCoordCollect>(WhereSelector.Gen("PartId", part.Id));
                        if (!collects.Any()) continue;

                        // ヘッダー
                        await sw.WriteLineAndLogAsync($"/HEAD,TUIKAI,3.3");
                        // The condition values are fixed at 0.5 here, matching WriteJoken's
                        // default for unset values.
                        await sw.WriteLineAndLogAsync("多角 ,0.5,0.5,0.5");
                        await sw.WriteLineAndLogAsync("境界 ,0.5,0.5,0.5");
                        await sw.WriteLineAndLogAsync("突出 ,0.5,0.5,0.5");

                        // ローゼン
                        await WriteRosenExt(part, sw);
                        // 器械
                        await WriteKikaiExt(part, ti, tsuikai, inst, back, sw);

                        // 視準テーブルは器械点, 後視, 測定点の順
                        order = 0;

                        // 器械点
                        var dat = new DbCollectDataExt();
                        // The first sighting points at the back point with zero horizontal angle,
                        // zero distance and zero prism constant; its vertical angle is 90 degrees
                        // when the vertical offset setting is T0 and 0 degrees otherwise.
                        // Numbering here starts at 0, unlike WriteKikai which starts at 1.
                        dat.CoordNo = back.No;
                        dat.TH = 0;
                        dat.HA = 0;
                        var va = ProjectManager.GetContainer<RegInst>().VerticalAngleOffset == VerticalOffset.T0 ? 90d : 0d;
                        dat.VA = AngUtil.DegToRad(va);
                        dat.SD = 0;
                        dat.PrismConstant = 0;
                        await WriteShijunExt(order, dat, sw);
                        order++;

                        // 測定点
                        foreach (var col in collects)
                        {
                            // Each collect record contributes all of its DbCollectData rows,
                            // written in the order the query returns them.
                            var colData = Database.Select<DbCollectData>(WhereSelector.Gen("CoordCollectID", col.Id));
                            foreach (var row in colData)
                            {
                                var data = new DbCollectDataExt(part.Id, row);
                                await WriteShijunExt(order, data, sw);
                                order++;
                                dataCnt++;
                            }
                        }

                        // 終了
                        await sw.WriteLineAndLogAsync($"/END");
                        // Every written page gets /END before /EOP because the synthetic backsight
                        // sighting is always written.
                        await sw.WriteLineAndLogAsync($"/EOP");
                    }

                    await sw.WriteLineAndLogAsync("/EOF");
                }

                return true;

            }
            catch (Exception exp)
            {
                Logger.Error(exp, "Failed to export 35 file.");
            }
            finally
            {
                if (dataCnt == 0)
                {
                    // 出力データがない場合は警告を出して空ファイルは削除する
                    await App.Warning(Resources.Warning, Resources.AlertOutputDataNotExist, IconType.Warning, true);
                    // Runs in finally after the writer has been disposed, so the empty file can be
                    // removed; File.Delete does not throw when the file is absent.
                    System.IO.File.Delete(file);
                }
                Logger.Info("*** Export 35 file ended. ***");
            }

            return false;
        }

        /// <summary>
        /// Writes the route header and then seven placeholder lines, the same line count WriteRosen
        /// produces, so a reader counting lines sees the section end in the same place.
        /// </summary>
        private static async Task WriteRosenExt(DbPart part, StreamWriter sw)
        {
            await sw.WriteLineAndLogAsync($@"/ROSEN");
            await sw.WriteLineAndLogAsync($@"{part.Id,3},{part.Name,-12}");
            await sw.WriteLineAndLogAsync($@"{part.Name,-12}");
            await sw.WriteLineAndLogAsync(@",,,");
            await sw.WriteLineAndLogAsync(@",,,,");
            await sw.WriteLineAndLogAsync(@",,,");
            await sw.WriteLineAndLogAsync(@",,,,");
            await sw.WriteLineAndLogAsync(@",,,,");
            await sw.WriteLineAndLogAsync(@",,,,");
            await sw.WriteLineAndLogAsync(@",,,,");
        }

        /// <summary>
        /// Same layout as the /KIKAI header in WriteKikai, but points use three decimals,
        /// instrument height comes from the collect record, and the date line uses the part's
        /// creation date and time with its update time as the end time.
        /// </summary>
        private static async Task WriteKikaiExt(DbPart p, DbCoordCollect ti, DbTsuikaiStation ts, DbCoordinateExt instPnt, DbCoordinateExt backPnt, StreamWriter sw)
        {
            await sw.WriteLineAndLogAsync($@"/KIKAI");
            await WriteSokutenExt(instPnt, sw);
            await WriteSokutenExt(backPnt, sw);

            await sw.WriteLineAndLogAsync($"2,{ts.Elevation,8:F3}," + $"{ti.Hi,6:F3}," + $"{ts.Scale,8:F6},,");
            await sw.WriteLineAndLogAsync("B=C=P,"
                                        + (ProjectManager.GetContainer<RegEnv>().UseInstrument + " " + ProjectManager.GetContainer<RegEnv>().SerialNoInstrument).TrimEnd() + ","
                                        + ProjectManager.CurrentProject.Name + ","
                                        + ProjectManager.GetContainer<RegEnv>().Observer + ","
                                        + ProjectManager.GetContainer<RegEnv>().UseInstrument + ","
                                        + ProjectManager.GetContainer<RegEnv>().SerialNoInstrument);

            await sw.WriteLineAndLogAsync(p.CreateDate.ToString("yyMMdd") + ","
                                        + p.CreateDate.ToString("HHmmss") + ","
                                        + p.UpdateDate.ToString("HHmmss"));

            await sw.WriteLineAndLogAsync($"{ts.Weather + 1 + (ts.Wind + 1) * 10},{_tenko[ts.Weather + 1]},"
                                        + $"{ts.Temperature,5:F1}," + $"{HPAtoMMHG(ts.Pressure),4:F0}," + $"{ts.InstConstant,3}," + $"{CorrectionCalc.CalcPPM(ts.Temperature, ts.Pressure),4:F1}," + $"{ts.Pressure:F2}");
        }

        /// <summary>
        /// Overload for stakeout setups; identical output except that instrument height is taken
        /// from the DbStakeoutSetup record.
        /// </summary>
        private static async Task WriteKikaiExt(DbPart p, DbStakeoutSetup ti, DbTsuikaiStation ts, DbCoordinateExt instPnt, DbCoordinateExt backPnt, StreamWriter sw)
        {
            await sw.WriteLineAndLogAsync($@"/KIKAI");
            await WriteSokutenExt(instPnt, sw);
            await WriteSokutenExt(backPnt, sw);

            await sw.WriteLineAndLogAsync($"2,{ts.Elevation,8:F3}," + $"{ti.Hi,6:F3}," + $"{ts.Scale,8:F6},,");
            await sw.WriteLineAndLogAsync("B=C=P,"
                                        + (ProjectManager.GetContainer<RegEnv>().UseInstrument + " " + ProjectManager.GetContainer<RegEnv>().SerialNoInstrument).TrimEnd() + ","
                                        + ProjectManager.CurrentProject.Name + ","
                                        + ProjectManager.GetContainer<RegEnv>().Observer + ","
                                        + ProjectManager.GetContainer<RegEnv>().UseInstrument + ","
                                        + ProjectManager.GetContainer<RegEnv>().SerialNoInstrument);

            await sw.WriteLineAndLogAsync(p.CreateDate.ToString("yyMMdd") + ","
                                        + p.CreateDate.ToString("HHmmss") + ","
                                        + p.UpdateDate.ToString("HHmmss"));

            await sw.WriteLineAndLogAsync($"{ts.Weather + 1 + (ts.Wind + 1) * 10},{_tenko[ts.Weather + 1]},"
                                        + $"{ts.Temperature,5:F1}," + $"{HPAtoMMHG(ts.Pressure),4:F0}," + $"{ts.InstConstant,3}," + $"{CorrectionCalc.CalcPPM(ts.Temperature, ts.Pressure),4:F1}," + $"{ts.Pressure:F2}");
        }

        /// <summary>
        /// Same line layout as WriteSokuten but with three decimals for X, Y and Z.
        /// </summary>
        private static async Task WriteSokutenExt(DbCoordinateExt coord, StreamWriter sw, bool writeCoord = true)
        {
            StringBuilder write = new StringBuilder($"{coord.No,5},{coord.Name,-16}");
            if (writeCoord)
            {
                if (coord.IsValid)
                {
                    write.Append($",{coord.X,12:F3},{coord.Y,12:F3},");
                    if (coord.IsValid3D)
                    {
                        write.Append($"{coord.Z,12:F3}");
                    }
                }
                else
                {
                    write.Append(",,,");
                }
            }

            await sw.WriteLineAndLogAsync(write.ToString());
        }

        /// <summary>
        /// Writes a complete sighting block: /SHIJYUN with the given number, a type line fixed to
        /// data type 1 and set 0, the point's number and name, an angle line with SD as the first
        /// distance and zeros for the other three, and a fixed classification line "9,    ,0".
        /// </summary>
        private static async Task WriteShijunExt(int order, DbCollectDataExt dat, StreamWriter sw)
        {
            await sw.WriteLineAndLogAsync($@"/SHIJYUN,{order}");
            await sw.WriteLineAndLogAsync($@"1,0" + $",{dat.PrismConstant,4}" + ",");
            // The point is resolved by number through CoordDataModel rather than from the row
            // itself.
            var coord = CoordDataModel.GetPointFormFull(dat.CoordNo);
            await WriteSokutenExt(coord, sw, false);
            var ha = AngUtil.RadToDms(dat.HA);
            var va = AngUtil.RadToDms(dat.VA);
            await sw.WriteLineAndLogAsync($"{ha,8:F4},{va,8:F4},{dat.SD,8:F3},"
                                        + $"{0,8:F3},{0,8:F3},{0,8:F3}," + $"{dat.TH,6:F3}");
            await sw.WriteLineAndLogAsync(@"9,    ,0");
        }

        /// <summary>
        /// Writes one page per part with a stakeout setup, in the same layout as WriteCoordCollect,
        /// but takes instrument and back points by Id and the sighting rows directly from the
        /// part's DbCollectDataExt records, filtered by outputType. The file is deleted when no row
        /// passes the filter.
        /// </summary>
        private static async Task<bool> WriteStakeout(string file, StakeoutOutputType outputType, IEnumerable<DbPart> parts)
        {
            var writeData = new List<DbTsuikaiStation>();
            var dataCnt = 0;
            try
            {
                using (var sw = new StreamWriter(file, false, Encoding.GetEncoding("shift_jis")))
                {
                    Logger.Info("*** Start to export 35 file. ***");
                    foreach (var part in parts)
                    {
                        var ti = Database.SelectFirst<DbStakeoutSetup>(WhereSelector.Gen("PartId", part.Id));
                        if (ti == null) continue;

                        var tsuikai = Database.SelectLast<DbTsuikaiStation>(WhereSelector.Gen("TsuikaiInfoID", ti.Id));
                        var inst = CoordDataModel.GetPointFormFullById(ti.InstCoordId);
                        var order = 0;
                        var back = CoordDataModel.GetPointFormFullById(ti.BacksightCoordId);
                        // Parts without any sighting rows are skipped before anything is written
                        // for them.
                        var sijunData = Database.Select<DbCollectDataExt>(WhereSelector.Gen("PartId", part.Id));
                        if (!sijunData.Any()) continue;

                        // ヘッダー
                        await sw.WriteLineAndLogAsync($"/HEAD,TUIKAI,3.3");
                        await sw.WriteLineAndLogAsync("多角 ,0.5,0.5,0.5");
                        await sw.WriteLineAndLogAsync("境界 ,0.5,0.5,0.5");
                        await sw.WriteLineAndLogAsync("突出 ,0.5,0.5,0.5");

                        // ローゼン
                        await WriteRosenExt(part, sw);
                        // 器械
                        await WriteKikaiExt(part, ti, tsuikai, inst, back, sw);

                        // 視準テーブルは器械点, 後視, 測定点の順
                        order = 0;

                        // 器械点
                        var dat = new DbCollectDataExt();
                        dat.CoordNo = back.No;
                        dat.TH = 0;
                        dat.HA = 0;
                        var va = ProjectManager.GetContainer<RegInst>().VerticalAngleOffset == VerticalOffset.T0 ? 90d : 0d;
                        dat.VA = AngUtil.DegToRad(va);
                        dat.SD = 0;
                        dat.PrismConstant = 0;
                        await WriteShijunExt(order, dat, sw);
                        order++;

                        foreach (var sj in sijunData)
                        {
                            // Kekka output writes only rows whose EndFlg is set; any other output
                            // type writes only rows without it.
                            if (outputType == StakeoutOutputType.Kekka)
                            {
                                if (sj.EndFlg)
                                {
                                    await WriteShijunExt(order, sj, sw);
                                    order++;
                                    dataCnt++;
                                }
                            }
                            else
                            {
                                if (!sj.EndFlg)
                                {
                                    await WriteShijunExt(order, sj, sw);
                                    order++;
                                    dataCnt++;
                                }
                            }

                        }

                        // 終了
                        await sw.WriteLineAndLogAsync($"/END");
                        await sw.WriteLineAndLogAsync($"/EOP");
                    }

                    await sw.WriteLineAndLogAsync("/EOF");
                }
                return true;


            }
            catch (Exception exp)
            {
                Logger.Error(exp, "Failed to export 35 file.");
            }
            finally
            {
                // As in WriteCoordCollect, this runs on success and failure alike, so a run with
                // no rows passing the filter shows a warning and deletes the file.
                if (dataCnt == 0)
                {
                    await App.Warning(Resources.Warning, Resources.AlertOutputDataNotExist, IconType.Warning, true);
                    System.IO.File.Delete(file);
                }

                Logger.Info("*** Export 35 file ended. ***");
            }

            return false;
        }

        /// <summary>
        /// Each /HEAD creates a new part. /ROSEN inserts its info record, /KIKAI inserts the route
        /// built from the preceding lines, the first /SHIJYUN of a station inserts the station, and
        /// /END inserts that station's sighting rows in one batch. Within a section,
        /// tsuikaiStationOf35Index counts lines since the last tag and decides each line's meaning.
        /// </summary>
        private static async Task<bool> ReadPlaneSurvey(string file)
        {
            try
            {


                // Shift_JIS matches the encoding used by the writers, so the Japanese condition
                // labels can be matched.
                using (StreamReader sr = new StreamReader(file, System.Text.Encoding.GetEncoding("shift_jis")))
                {
                    Logger.Info("*** Start to import 35 file. ***");
                    // Holds the line being processed; ReadLineAndLogAsync returns null at end of
                    // file, which ends the loop.
                    string execLine = "";

                    /*****   閉合取書込み用   *****/
                    var kyo_ta_tui_value = 0;
                    // Header condition values are gathered from the /HEAD lines and used when
                    // /ROSEN creates the info record; they are not reset between pages, so a page
                    // missing a condition line keeps the previous page's value.
                    var kyo_hen_tui_value = 0;
                    var kyo_kai_tui_value = 0;
                    var kyo_cc_tui_value = 0;
                    var kyo_he_tui_value = 0;
                    var kyo_s_tui_value = 0;
                    var kyo_h_tui_value = 0;
                    var kyo_k_tui_value = 0;
                    var kyo_dummy_tsuikai_type = 0;
                    var kyo_inst_coord_no = 0;
                    var kyo_back_coord_no = 0;

                    // ローゼン
                    var kyo_elevation = 0d;
                    // Instrument conditions from /KIKAI lines persist until overwritten, so a
                    // station whose block lacks a line reuses the previous station's value.
                    var kyo_scale = 0d;
                    var kyo_hi = 0d;
                    // The current time is used only when no date line has been read yet.
                    var kyo_s_start = DateTime.Now;
                    var kyo_s_end = DateTime.Now;
                    var kyo_weather = 0;
                    var kyo_wind = 0;
                    var kyo_atm = 0d;
                    var kyo_temp = 0d;
                    var kyo_pressure = 0d;


                    // Current part, info, station and route being built; the route is nulled once
                    // inserted or discarded, and collData is nulled after each /END.
                    DbPart p = null;
                    DbTsuikaiInfo ti = null;
                    DbTsuikaiStation ts = null;
                    DbRodeInfo rode = null;
                    List<DbCollimationData> collData = null;

                    // Working fields for the sighting being read; they carry over from one
                    // sighting block to the next unless a line overwrites them.
                    var tui_type = 0;
                    var tui_no = 0;
                    var tui_num = 0;
                    var W1 = 0;
                    var W2 = 0;
                    var read_mode = 0;
                    var point = 0;
                    var part_id = 0;
                    var tui_order = 1;
                    var move_point_flg = 0;
                    var ha = 0.0d;
                    var va = 0.0d;
                    var td1 = 0.0d;
                    var td2 = 0.0d;
                    var mpkeisu = 0.0d;

                    // Distance pairs from set 0 sightings, indexed by tui_order, so a later set 1
                    // sighting of the same order can take its distances from them.
                    var startPoints = new List<double[]>();
                    // Set when the route section is found to have no route, so its remaining lines
                    // are skipped.
                    var ignoreRode = false;
                    // Line index within the current section, reset at every tag.
                    var tsuikaiStationOf35Index = 0;
                    // Running station count across the whole file, stored with each new station.
                    var writeStationOf35Index = 0;
                    while ((execLine = await sr.ReadLineAndLogAsync()) != null)
                    {
                        // StartsWith tolerates the tag and version fields after /HEAD; the part is
                        // created with an empty name, which the route section fills in later.
                        if (execLine.StartsWith("/HEAD"))
                        {
                            part_id = PartManager.InsertPart("", ProgramType.PlaneSurvey);
                            p = Database.Select<DbPart>(WhereSelector.Gen("Id", part_id)).FirstOrDefault();

                            read_mode = 1;
                        }
                        else if (execLine == "/ROSEN")
                        {
                            // 追開情報
                            ti = new DbTsuikaiInfo(part_id, kyo_ta_tui_value, kyo_hen_tui_value, kyo_kai_tui_value, kyo_cc_tui_value, kyo_he_tui_value,
                                                   kyo_s_tui_value, kyo_h_tui_value, kyo_k_tui_value, kyo_dummy_tsuikai_type);
                            // The info record is inserted as soon as /ROSEN appears, using
                            // whatever header values have been gathered so far.
                            Database.Insert(ti);

                            // ローゼン
                            rode = new DbRodeInfo(part_id, 0, 0, 0, 0);

                            // Starts the route section with its line counter at 0; the route
                            // record created above has zero ids until point lines fill them.
                            ignoreRode = false;
                            tsuikaiStationOf35Index = 0;
                            read_mode = 2;
                        }
                        else if (execLine == "/KIKAI")
                        {
                            if (rode != null)
                            {
                                // 点が見つからず設定できなかったデータはインサートしない
                                Database.Insert(rode);
                                // Cleared after insertion so a second /KIKAI on the same page does
                                // not insert the route again.
                                rode = null;
                            }

                            tsuikaiStationOf35Index = 0;
                            read_mode = 3;
                        }

                        else if (execLine.StartsWith("/SHIJYUN"))
                        {
                            // Field 1 holds the sighting number written after the tag.
                            var shiLine = execLine.Split(',');
                            if (shiLine[1] == "1")
                            {
                                // Inserting an empty station first obtains its generated Id, which
                                // is then used to rebuild the full record and update it; ti must
                                // already exist from a preceding /ROSEN.
                                ts = new DbTsuikaiStation();
                                Database.Insert(ts);
                                ts = new DbTsuikaiStation(ts.Id, ti.Id, kyo_inst_coord_no, kyo_hi, kyo_scale, kyo_elevation, kyo_temp, kyo_pressure,
                                                          kyo_weather, kyo_wind, writeStationOf35Index, kyo_s_start, kyo_s_end);
                                Database.Update(ts);
                                // The first sighting of each /KIKAI block is numbered exactly "1"
                                // by the writer, so each block creates one station.
                                writeStationOf35Index++;

                                collData = new List<DbCollimationData>();
                                read_mode = 4;
                            }

                            // 視準マスタ書込み用ポイント設定
                            tui_order = int.Parse(shiLine[1].Trim()) - 1;
                            tsuikaiStationOf35Index = 0;
                        }
                        else if (execLine == "/END" || execLine == "/EOP" || execLine == "/EOF")
                        {
                            if (execLine == "/END")
                            {
                                // CollimationModel.InsertSip の代わり
                                if (collData != null && collData.Count > 0)
                                {
                                    // Rows are sorted by Order before insertion, and startPoints
                                    // is cleared so distances from this station cannot leak into
                                    // the next.
                                    collData = collData.OrderBy(x => x.Order).ToList();
                                    Database.Insert(collData);
                                    collData = null;
                                    startPoints.Clear();
                                }
                            }

                            // After any of these tags, lines until the next tag are ignored
                            // because mode 0 has no handler.
                            read_mode = 0;
                            tsuikaiStationOf35Index = 0;
                        }
                        else if (read_mode == 1)
                        {
                            //         /*****   閉合取固定単位系を読込む   *****/
                            var temp = execLine.Split(',');
                            // Value 1 is field 1, value 2 is field 3 and value 3 is field 2,
                            // matching the writer's H, distance, V order; each line needs at least
                            // four fields. The int cast truncates, so "2.7" becomes 2 and the
                            // writer's default 0.5 becomes 0.
                            var tmpKyo_tui_value1 = double.Parse(temp[1].Trim());
                            var tmpKyo_tui_value2 = double.Parse(temp[3].Trim());
                            var tmpKyo_tui_value3 = double.Parse(temp[2].Trim());

                            // StartsWith is used because the label is followed by a space before
                            // the first comma.
                            if (temp[0].StartsWith("多角"))
                            {
                                kyo_ta_tui_value = tmpKyo_tui_value1 > 0 ? (int)tmpKyo_tui_value1 : 0;
                                kyo_hen_tui_value = tmpKyo_tui_value2 > 0 ? (int)tmpKyo_tui_value2 : 0;
                                kyo_kai_tui_value = tmpKyo_tui_value3 > 0 ? (int)tmpKyo_tui_value3 : 0;
                            }
                            else if (temp[0].StartsWith("境界"))
                            {
                                kyo_cc_tui_value = tmpKyo_tui_value1 > 0 ? (int)tmpKyo_tui_value1 : 0;
                                kyo_he_tui_value = tmpKyo_tui_value2 > 0 ? (int)tmpKyo_tui_value2 : 0;
                                kyo_s_tui_value = tmpKyo_tui_value3 > 0 ? (int)tmpKyo_tui_value3 : 0;
                            }
                            else if (temp[0].StartsWith("突出"))
                            {
                                kyo_h_tui_value = tmpKyo_tui_value1 > 0 ? (int)tmpKyo_tui_value1 : 0;
                                kyo_k_tui_value = tmpKyo_tui_value2 > 0 ? (int)tmpKyo_tui_value2 : 0;
                                kyo_dummy_tsuikai_type = tmpKyo_tui_value3 > 0 ? (int)tmpKyo_tui_value3 : 0;
                            }
                        }
                        else if (read_mode == 2)
                        {
                            // Once the route is dropped, every remaining line of the section is
                            // skipped until the next tag.
                            if (ignoreRode) continue;
                            if (tsuikaiStationOf35Index == 0)
                            {
                                PartManager.UpdatePart(p.Id, execLine.Split(',')[1].Trim());
                                p = Database.Select<DbPart>(WhereSelector.Gen("Id", part_id)).FirstOrDefault();
                            }
                            else if (tsuikaiStationOf35Index == 2)
                            {
                                //        /*****   /HEAD　の「基線決定組番号、ロゼ二目方間数、起点、後視、終点」読込み   *****/
                                if (execLine.Split(',')[0].Trim() == "")
                                {
                                    // A blank order field means the writer emitted placeholders,
                                    // so no route is stored for this page.
                                    ignoreRode = true;
                                    rode = null;
                                    continue;
                                }

                                rode.Order = int.Parse(execLine.Split(',')[0].Trim());
                            }
                            else if (tsuikaiStationOf35Index >= 5)
                            {
                                var data = execLine.Split(',');
                                if (string.IsNullOrEmpty(data[0].Trim()))
                                {
                                    // A blank start point drops the route record and skips the
                                    // rest of the route section. Blank back, end or mount points
                                    // leave those ids unset, and the next line is still the next
                                    // point.
                                    if (tsuikaiStationOf35Index == 5)
                                    {
                                        // 複数ローゼンなら次の処理を行うためNothingをいれておく
                                        rode = null;
                                        // Setting ignoreRode here also stops the back, end and
                                        // mount lines from being read into a null route.
                                        ignoreRode = true;
                                    }

                                    tsuikaiStationOf35Index++;
                                    continue;
                                }

                                // A point that is not yet in the database is registered from the
                                // number and name on this line.
                                var pnt = SearchCoordinate(data[0], data[1]);
                                if (tsuikaiStationOf35Index == 5)
                                {
                                    rode.StartPointId = pnt.Id;
                                }
                                else if (tsuikaiStationOf35Index == 6)
                                {
                                    rode.BackPointId = pnt.Id;
                                }
                                else if (tsuikaiStationOf35Index == 7)
                                {
                                    rode.EndPointId = pnt.Id;
                                }
                                else if (tsuikaiStationOf35Index == 8)
                                {
                                    rode.MountPointId = pnt.Id;
                                }
                            }

                            tsuikaiStationOf35Index++;
                        }
                        else if (read_mode == 3)
                        {
                            var data = execLine.Split(',');
                            if (tsuikaiStationOf35Index == 0 || tsuikaiStationOf35Index == 1)
                            {
                                var pnt = SearchCoordinate(data[0], data[1]);
                                if (tsuikaiStationOf35Index == 0)
                                {
                                    // The point number is stored rather than the Id because
                                    // stations and sightings refer to points by number.
                                    kyo_inst_coord_no = pnt.No;
                                }

                                if (tsuikaiStationOf35Index == 1)
                                {
                                    kyo_back_coord_no = pnt.No;
                                }
                            }
                            else if (tsuikaiStationOf35Index == 2)
                            {
                                /*****   /KIKAI　の「器械高、測器高、倍率」読込み   *****/
                                kyo_elevation = double.Parse(data[1].Trim());
                                // Field 0 is the writer's fixed 2, so the values start at field 1.
                                kyo_hi = double.Parse(data[2].Trim());
                                kyo_scale = double.Parse(data[3].Trim());
                            }
                            else if (tsuikaiStationOf35Index == 4)
                            {
                                /*****   /KIKAI　の「観測日、観測開始時刻、観測修了時刻」読込み   *****/
                                kyo_s_start = DateTime.ParseExact(data[0].Trim() + " " + data[1].Trim(), "yyMMdd HHmmss", DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);
                                // Both timestamps combine the single date with a time using the
                                // invariant "yyMMdd HHmmss" pattern; any other layout throws and
                                // aborts the import.
                                kyo_s_end = DateTime.ParseExact(data[0].Trim() + " " + data[2].Trim(), "yyMMdd HHmmss", DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);
                            }
                            else if (tsuikaiStationOf35Index == 5)
                            {
                                //        /*****   /KIKAI　の「天候、感雑、温度、気圧」読込み　　天候 → １の位:晴れ2､曇り3、雨4、雪5、霧6、他　１０ケタ目:弱2、並3、強4   *****/
                                kyo_weather = int.Parse(data[0].Trim()) % 10 - 1;
                                // Reverses the writer's code: "21" gives weather 21 % 10 - 1 = 0
                                // and wind 21 / 10 - 1 = 1, while a single digit such as "3" gives
                                // weather 2 and wind 0.
                                kyo_wind = data[0].Trim().Length >= 2 ? int.Parse(data[0].Trim()) / 10 - 1 : 0;
                                kyo_temp = double.Parse(data[2].Trim());
                                // The writers put hPa as the seventh field; shorter lines only
                                // carry mmHg in field 3, which is converted back to hPa.
                                if (data.Length >= 7)
                                {
                                    kyo_pressure = double.Parse(data[6].Trim());
                                }
                                else
                                {
                                    kyo_pressure = MMHGtoHPA(double.Parse(data[3]));
                                }
                                // Field 4 is where the writers put the instrument constant; a
                                // non-numeric value there throws.
                                kyo_atm = double.Parse(data[4].Trim());
                            }

                            tsuikaiStationOf35Index++;
                        }
                        else if (read_mode == 4)
                        {
                            /*****   /KIKAI 視準データ書込み   *****/
                            var temp = execLine.Split(',');
                            // Each sighting block has four lines after its tag: type and set,
                            // point, angles and distances, classification.
                            if (tsuikaiStationOf35Index == 0)
                            {
                                /*****   視準(1)  1 行目   *****/
                                point = int.Parse(temp[0].Trim()) - 1;
                                // The writer wrote data type plus one, so point holds the stored
                                // data type again.
                                tui_num = int.Parse(temp[1].Trim());
                                // The third field is the writer's prism constant; when a line has
                                // fewer than three fields the previous value carries over.
                                move_point_flg = temp.Length >= 3 ? int.Parse(temp[2].Trim()) : move_point_flg;
                            }
                            else if (tsuikaiStationOf35Index == 1)
                            {
                                /*****   視準(2)  2 行目   *****/
                                tui_type = 2;
                                // Sightings default to type 2; the back point becomes type 1, and
                                // SearchCoordinate registers the point if it is missing.
                                tui_no = int.Parse(temp[0].Trim());
                                SearchCoordinate(temp[0], temp[1].Trim());
                                if (kyo_back_coord_no == tui_no)
                                {
                                    tui_type = 1;
                                }

                                // A point already sighted in this station reuses that earlier
                                // row's Order, so all sightings of one point share an order.
                                var temp_d = collData.Where(x => x.CoordNo == tui_no).FirstOrDefault();
                                if (temp_d != null)
                                {
                                    tui_order = temp_d.Order;
                                }

                                /*****   はずし点展開   *****/
                                var temp_ds = collData.Where(x => x.TsuikaiNumber == tui_num && x.CoordNo == tui_no).FirstOrDefault();
                                // A second sighting of the same point within the same set becomes
                                // type 4 when it is the back point and 5 otherwise.
                                if (temp_ds != null)
                                {
                                    tui_type = tui_no == kyo_back_coord_no ? 4 : 5;
                                }
                            }
                            else if (tsuikaiStationOf35Index == 2)
                            {
                                /*****   視準(3)  3 行目   *****/
                                ha = AngUtil.DmsToRad(double.Parse(temp[0].Trim()));
                                // DMS numbers are converted back to radians, reversing the
                                // writer's RadToDms.
                                va = AngUtil.DmsToRad(double.Parse(temp[1].Trim()));
                                td1 = double.Parse(temp[2].Trim());
                                td2 = double.Parse(temp[3].Trim());

                                // For set 0 the fourth and fifth fields (the writer's set 1
                                // distances) are stored at index tui_order, replacing an existing
                                // entry or appending when the list is shorter.
                                if (tui_num == 0)
                                {
                                    /*****   TH 視準なら次の TH 視準用に覚えとく   *****/
                                    if (startPoints.Count > tui_order)
                                    {
                                        startPoints[tui_order] = new[] { double.Parse(temp[4].Trim()), double.Parse(temp[5].Trim()) };
                                    }
                                    else
                                    {
                                        startPoints.Add(new[] { double.Parse(temp[4].Trim()), double.Parse(temp[5].Trim()) });
                                    }
                                }
                                else if (tui_num == 1)
                                {
                                    /*****   TH 後の場合は覚えておいた TH のデータ値   *****/
                                    td1 = startPoints[tui_order][0];
                                    // Set 1 sightings take the pair remembered from set 0 with the
                                    // same order, so a set 1 sighting needs a set 0 sighting of
                                    // that order earlier in the station, otherwise the index
                                    // throws.
                                    td2 = startPoints[tui_order][1];
                                }

                                // A distance of 1.0E-37 therefore stands for zero, and it prints
                                // as 0.000 when written back with three decimals.
                                if (td1 == 0)
                                {
                                    /*****   ０で DB を作成できないので細工   *****/
                                    td1 = 1.0E-37;
                                }

                                if (td2 == 0)
                                {
                                    /*****   ０で DB を作成できないので細工   *****/
                                    td2 = 1.0E-37;
                                }

                                // Field 6 is the value the writer puts last, the TH of set 0
                                // sightings and 0 for others.
                                mpkeisu = double.Parse(temp[6].Trim());
                            }
                            else if (tsuikaiStationOf35Index == 3)
                            {
                                //      /*****   視準(4)  4 行目   *****/
                                W1 = int.Parse(temp[0].Trim());
                                // W1 comes from the writer's first classification field; a blank
                                // code field leaves W2 at the previous sighting's value, and the
                                // third field is not read.
                                if (!string.IsNullOrEmpty(temp[1].Trim()))
                                {
                                    W2 = int.Parse(temp[1].Trim());
                                }

                                // The row is built with Id 0 and kept in memory; it is inserted
                                // only when the station's /END is read.
                                collData.Add(new DbCollimationData(0, ts.Id, point, tui_type, tui_num, tui_no, W2, ha, va, td1, td2, mpkeisu, move_point_flg,
                                                                   W1, tui_order));
                            }

                            tsuikaiStationOf35Index++;
                        }
                    }
                }
                
                // Records inserted before a failure are not removed here, so a failed import can
                // leave a partly created part in the database.
                return true;
            }

            catch (Exception exp)
            {
                Logger.Error(exp, "Failed to import 35 file.");
            }
            finally
            {
                Logger.Info("*** Import 35 file ended. ***");
            }

            return false;
        }
    }
}
