using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Melvovex;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Properties;
using ProjectSally.View;

namespace ProjectSally.Common.File
{
    /// <summary>
    /// SIMA coordinate files (the A01 records of a "Z00,座標ﾃﾞｰﾀ" section) sent and received by the
    /// coordinate send/receive screen, in the same way as ApaHandler does for APA files.
    /// </summary>
    public static class SimaHandler
    {
        /// <summary>
        /// Reads the points on a worker thread; points whose name is already stored overwrite the
        /// stored one (asked first when overwriting is set), the others take free numbers.
        /// </summary>
        public static async Task<SendRecvResult> Import(string filePath, RWMode mode)
        {
            return await Task.Run(async () =>
            {
                try
                {
                    var dup = false;
                    var coordinates = ReadSima(filePath, mode, ref dup);
                    if (dup && ProjectManager.GetContainer<RegInput>().Overwrite)
                    {
                        if (!await App.Confirm(Resources.Confirm, Resources.DuplicateImportSIMA, IconType.Confirm))
                        {
                            return SendRecvResult.Canceled;
                        }
                    }
                    return Database.InsertOrUpdate(coordinates) ? SendRecvResult.Success : SendRecvResult.Failed;
                }
                catch (Exception exp)
                {
                    Logger.Error(exp, "Failed to import SIMA file.");
                }
                return SendRecvResult.Failed;
            });
        }

        /// <summary>
        /// Writes every valid point as an A01 record; Z is left empty unless the mode is XYZ and
        /// the point has a valid height.
        /// </summary>
        public static async Task<SendRecvResult> Export(string filePath, RWMode mode)
        {
            return await Task.Run(() =>
            {
                try
                {
                    var coordinates = Database.Select<DbCoordinateExt>().Where(x => x.IsValid);
                    using (var sw = new StreamWriter(filePath, false, Encoding.GetEncoding("shift_jis")))
                    {
                        Logger.Info("*** Start to export SIMA file. ***");
                        sw.WriteLineAndLog($"G00,01,{ProjectManager.CurrentProject.Name},");
                        sw.WriteLineAndLog("Z00,座標ﾃﾞｰﾀ,");
                        sw.WriteLineAndLog("A00,");
                        foreach (var pnt in coordinates)
                        {
                            var z = mode == RWMode.XYZ && pnt.IsValid3D ? pnt.Z.ToString("F4") : "";
                            sw.WriteLineAndLog($"A01,{pnt.No},{pnt.Name},{pnt.X:F4},{pnt.Y:F4},{z},");
                        }
                        sw.WriteLineAndLog("A99,");
                        Logger.Info("*** Export SIMA file ended. ***");
                    }
                    return SendRecvResult.Success;
                }
                catch (Exception exp)
                {
                    Logger.Error(exp, "Failed to export SIMA file.");
                }
                return SendRecvResult.Failed;
            });
        }

        private static List<DbCoordinateExt> ReadSima(string filePath, RWMode mode, ref bool dup)
        {
            var database = Database.Select<DbCoordinateExt>().ToList();
            var result = new List<DbCoordinateExt>();
            var used = new HashSet<int>(database.Select(x => x.No));
            var next = 1;
            using (var sr = new StreamReader(filePath, Encoding.GetEncoding("shift_jis")))
            {
                Logger.Info("*** Start to import SIMA file. ***");
                string line;
                while ((line = sr.ReadLineAndLog()) != null)
                {
                    // A01,点番号,点名,X,Y,Z, ; a blank name takes the point number as its name.
                    var array = line.Split(',');
                    if (array[0].Trim() != "A01" || array.Length < 5) continue;
                    var name = array[2].Trim();
                    if (name.Length == 0) name = array[1].Trim();
                    if (name.Length == 0) continue;
                    var fnd = database.FirstOrDefault(x => x.Name == name);
                    if (fnd == null)
                    {
                        while (used.Contains(next)) next++;
                        used.Add(next);
                        fnd = new DbCoordinateExt(next, name);
                    }
                    else
                    {
                        dup = true;
                    }
                    fnd.X = ToDouble(array[3]);
                    fnd.Y = ToDouble(array[4]);
                    fnd.Z = mode == RWMode.XY || array.Length < 6 ? Constant.Empty : ToDouble(array[5]);
                    result.Add(fnd);
                }
                Logger.Info("*** Import SIMA file ended. ***");
            }
            return result;
        }

        private static double ToDouble(string str)
        {
            double buf;
            return double.TryParse(str.Trim(), out buf) ? buf : Constant.Empty;
        }
    }
}
