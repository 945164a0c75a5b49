using Melvovex;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace ProjectSally.Common.File
{
    /// <summary>
    /// 境界測量の計算センターファイル(.34)処理群
    /// </summary>
    public class SanyonHandler
    {
        /// <summary>
        /// 計算センターファイル(.34)を出力する。
        /// </summary>
        /// <param name="file">ファイル名</param>
        /// <param name="programType">プログラム種別</param>
        /// <param name="parts"></param>
        /// <returns></returns>
        public static async Task<bool> Export(string file, ProgramType programType, IEnumerable<DbPart> parts)
        {
            // Only the boundary survey has a .34 layout; any other program type writes nothing.
            switch (programType)
            {
                case ProgramType.KyokaiSurvey:
                    return await WriteKyokaiSurvey(file, parts);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Writes, as the .35 file does, one /HEAD to /EOP block per part that has a condition
        /// record: the conditions, the part, then one /KANSOKU block per observation (kind 1 both
        /// ends from one station, 2 eccentric, 3 direct, 4 tape, as ObserveType numbers them) with
        /// its points A and B and its readings (angles in DMS, as they are stored). Then one /EOF.
        /// </summary>
        private static async Task<bool> WriteKyokaiSurvey(string file, IEnumerable<DbPart> parts)
        {
            try
            {
                using (var sw = new StreamWriter(file, false, Encoding.GetEncoding("shift_jis")))
                {
                    Logger.Info("*** Start to export 34 file. ***");
                    foreach (var part in parts)
                    {
                        var joken = Database.SelectFirst<DbKyokaiJokenJoho>(WhereSelector.Gen("PartId", part.Id));
                        if (joken == null) continue;

                        await sw.WriteLineAndLogAsync("/HEAD,KYOKAI,3.3");
                        await sw.WriteLineAndLogAsync($"{joken.Elevation:F3},{joken.Scale:F6},{joken.Tolerance:F0},{joken.FixedValue:F3},"
                                                    + $"{joken.Temperature:F1},{joken.Expansion},{joken.CorrectionValue:F1}");
                        await sw.WriteLineAndLogAsync("/KYOKAI");
                        await sw.WriteLineAndLogAsync($"{part.Id,3},{part.Name,-12}");

                        // Rows in the order the survey model loads them (KyokaiSurveyDataModel.DataLoad).
                        var rows = new List<(ObserveType, DbKyokaiBaseJoho, double[])>();
                        var where = WhereSelector.Gen("JokenId", joken.Id);
                        rows.AddRange(Database.Select<DbKyokaiKyokakuJoho>(where).Select(x => (ObserveType.Kyokaku, (DbKyokaiBaseJoho)x,
                            new[] { x.AHa, x.AVa, x.ASd1, x.ASd2, x.BHa, x.BVa, x.BSd1, x.BSd2 })));
                        rows.AddRange(Database.Select<DbKyokaiChokusetsuJoho>(where).Select(x => (ObserveType.Chokusetsu, (DbKyokaiBaseJoho)x,
                            new[] { x.BHa, x.BVa, x.BSd1, x.BSd2 })));
                        rows.AddRange(Database.Select<DbKyokaiHensinJoho>(where).Select(x => (ObserveType.Hensin, (DbKyokaiBaseJoho)x,
                            new[] { x.AHa, x.AVa, x.ASd1, x.ASd2, x.HHa, x.HVa, x.HSd1, x.HSd2, x.KHa, x.BHa, x.BVa, x.BSd1, x.BSd2 })));
                        rows.AddRange(Database.Select<DbKyokaiTapeJoho>(where).Select(x => (ObserveType.Tape, (DbKyokaiBaseJoho)x,
                            new[] { x.AH, x.BH, x.Temp, x.Hd })));

                        var idx = 1;
                        foreach (var (kind, row, values) in rows)
                        {
                            await sw.WriteLineAndLogAsync($"/KANSOKU,{idx++},{(int)kind}");
                            await WriteSokuten(row.ANo, sw);
                            await WriteSokuten(row.BNo, sw);
                            // A reading not taken (NaN) is written as an empty field.
                            await sw.WriteLineAndLogAsync(string.Join(",", values.Select(v => double.IsNaN(v) ? "" : $"{v:F4}")));
                        }

                        await sw.WriteLineAndLogAsync("/END");
                        await sw.WriteLineAndLogAsync("/EOP");
                    }

                    await sw.WriteLineAndLogAsync("/EOF");
                }

                return true;
            }
            catch (Exception exp)
            {
                Logger.Error(exp, "Failed to export 34 file.");
            }
            finally
            {
                Logger.Info("*** Export 34 file ended. ***");
            }

            return false;
        }

        /// <summary>
        /// The point as the .35 file writes it (SangoHandler.WriteSokuten). A number with no stored
        /// point writes the number alone.
        /// </summary>
        private static async Task WriteSokuten(int no, StreamWriter sw)
        {
            var coord = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", no)).FirstOrDefault();
            if (coord != null)
            {
                await SangoHandler.WriteSokuten(coord, sw);
            }
            else
            {
                await sw.WriteLineAndLogAsync($"{no,5},{"",-16},,,");
            }
        }
    }
}
