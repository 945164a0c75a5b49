/*
 * Reads points from the point master table and turns them into check values for the
 * coordinate-check screens. These values are horizontal distance, direction angle, height
 * difference, slope distance, grade, the angle at a middle point, and a transformed position.
 * ChkXYZ rates each point number as fully 3D (0), XY-only (1) or unusable (2). Each computation
 * calls it first to choose GetXYZ or GetXY, and falls back to zero outputs when a point is
 * unusable. Coordinates are rounded with RoundUtility before the geometry runs and again
 * afterwards. PutPnt writes points back in a database transaction, and one shared instance also
 * holds the current check type.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using ProjectSally;
using ProjectSally.DatabaseExtensions;
using ProjectSally.ViewModel;
using Melvovex.Calc;
using Melvovex.Database;

namespace ProjectSally.Model
{
   public class CheckCalcModel
    {
        /// <summary>
        /// Created on the first Instance call; the private constructor leaves Instance as the only
        /// way to get it.
        /// </summary>
        static CheckCalcModel _instance;

        private CheckCalcModel()
        {
        }

        public static CheckCalcModel Instance()
        {
            if (null == _instance)
            {
                _instance = new CheckCalcModel();
            }
            return _instance;
        }
        /// <summary>
        /// 座標値チェック（表高法）画面で使用する計算のタイプ
        /// </summary>
        public CheckType CurrentCheckType
        {
            get;
            set;
        }

        /// <summary>
        /// 座標計算のデータベース取得
        /// </summary>
        /// <param name="pno">点番</param>
        /// <param name="pnm">点名</param>
        /// <param name="x">X座標</param>
        /// <param name="y">Y座標</param>
        /// <returns></returns>
        public int GetXY(long pno, ref string pnm, ref double x, ref double y)
        {
            // Outputs are zeroed first, so every failure path returns 1 with 0, 0 and an empty
            // name. The one exception is an invalid-XY point, which still reports its name.
            x = 0;
            y = 0;
            pnm = "";
            if (pno == 0)
                return 1;

            // ポイントマスタ取得
            var row = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", pno));
            if (row == null)
                return 1;                          // XYZなし

            pnm = row.Name;                        // 点名

            if (!row.IsValid)
                return 1;                          // XY不正

            x = row.X;                              // X
            y = row.Y;                              // Y

            return 0;
        }
        /// <summary>
        /// TPチェック用書き込み
        /// </summary>
        /// <param name="db">書き込む座標データ</param>
        /// <returns></returns>
        public int PutPnt(List<DbCoordinateExt>db)
        {
            int rc = 0;
            // Each point is inserted when its number is new; otherwise the existing row gets its
            // name and coordinates overwritten. All of this happens inside one transaction.
            Database.BeginTransaction();
            try
            {
                foreach (var pnt in db)
                {
                    // ポイントマスタ取得
                    var row = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", pnt.No));
                    if (row == null)
                    {
                        Database.Insert(pnt);
                    }
                    else
                    {
                        row.Name = pnt.Name;                    
                        row.X = pnt.X;                          
                        row.Y = pnt.Y;                          
                        row.Z = pnt.Z;                          
                        Database.Update(row);
                    }
               }
            }
            catch
            {
                // Any exception rolls back and makes the return value -1; 0 means no step threw.
                Database.Rollback();
                rc = -1;
            }
            finally
            {                
                Database.Commit();
            }
            return rc;
        }
        /// <summary>
        /// 座標計算のデータベース取得
        /// </summary>
        /// <param name="pno">点番</param>
        /// <param name="pnm">点名</param>
        /// <param name="x">X座標</param>
        /// <param name="y">Y座標</param>
        /// <param name="z">Z座標</param>
        /// <returns></returns>
        public int GetXYZ(long pno, ref string pnm, ref double x, ref double y, ref double z)
        {
            // Same lookups as GetXY, plus the Z check. When only Z is invalid, x and y are already
            // filled when 1 is returned, and z stays 0.
            x = 0;
            y = 0;
            z = 0;
            pnm = "";
            if (pno == 0)
                return 1;

            var row = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", pno));
            // ポイントマスタ取得
            if (row == null)
                return 1;                          // XYZなし

            pnm = row.Name;                        // 点名

            if (!row.IsValid)
                return 1;                          // XY不正

            x = row.X;                             // X
            y = row.Y;                             // Y

            if (!row.IsValid3D)
                return 1;                          // Z不正

            z = row.Z;                             // Z

            return 0;
        }
        /// <summary>
        /// XYZチェック
        /// </summary>
        /// <param name="pno">点番</param>
        /// <returns>
        /// 0:正常 1:z不正 2:xy不正
        /// </returns>
        public int ChkXYZ(long pno)
        {
            // The return code rates how usable a point is. It is 2 when the number is 0, the row
            // is missing or XY is invalid; 1 when XY is valid but Z is not; and 0 when all three
            // are valid.
            if (pno == 0)
                return 2;

            // ポイントマスタ取得
            var row = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", pno));
            if (row == null)
                return 2;                               // XYZなし

            if (!row.IsValid)
                return 2;                               // XY不正

            if (!row.IsValid3D)
                return 1;                               // Z不正

            return 0;
        }
        /// <summary>
        /// 横距離、高低差から、勾配と視通距離を計算
        /// </summary>
        /// <param name="w">横距離</param>
        /// <param name="h">高低差</param>
        /// <param name="v">勾配</param>
        /// <param name="l">視通距離</param>
        public void WHtoVL(double w, double h, out double v, out double l)
        {
            double w2, h2, v2, l2;
            bool p;
            // The grade uses the absolute horizontal distance, so its sign comes from h alone,
            // while the sign of w is carried onto the line length. Example: w = -4 and h = 3 give
            // v = 3 / 4 * 100 = 75 and l = -5, before RoundUtility rounding. With w of 0 the
            // division gives infinity, or NaN when h is also 0.
            p = false;
            if (w < 0)
                p = true;
            w2 = Math.Abs(w);
            h2 = h;
            v2 = h2 / w2 * 100.0;
            l2 = Math.Sqrt(w2 * w2 + h2 * h2);
            l2 = RoundUtility.Distance(l2);
            v2 = RoundUtility.Numeric(v2, Digit.D2);
            v = v2;
            if (p)
                l2 = -l2;
            l = l2;
        }
        /// <summary>
        /// [表高法]器械位置＋鉛直視通による座標計算
        /// </summary>
        /// <param name="ano">A点点番</param>
        /// <param name="bno">B点点番</param>
        /// <param name="hd">横距離</param>
        /// <param name="sd">視通距離</param>
        /// <param name="v">勾配</param>
        /// <param name="vd">高低差</param>
        /// <param name="hoko">方向角</param>
        public void CompZahyou(long ano, long bno, out double hd, out double sd,
            out double vd, out double v, ref double hoko)
        {
            double ax, ay, az;  // A座標
            double bx, by, bz;  // B座標
            double ho, w, l;
            double vd2;
            double v2;
            bool z1, z2;
            string pnm = "";
            ax = 0.0;
            ay = 0.0;
            az = 0.0;
            bx = 0.0;
            by = 0.0;
            bz = 0.0;
            // Each point is checked to choose one of three paths: a 3D read, an XY read with Z
            // treated as 0, or an early return with all outputs 0 and hoko unchanged. ChkXYZ
            // queries the table each time, and a non-zero result causes a second query.
            if (ChkXYZ(ano) == 0)
            {
                GetXYZ(ano, ref pnm, ref ax, ref ay, ref az);
                z1 = true;
            }
            else
            {
                if (ChkXYZ(ano) == 1)
                {
                    GetXY(ano, ref pnm, ref ax, ref ay);
                    z1 = false;
                    az = 0.0;
                }
                else
                {
                    hd = 0.0;
                    sd = 0.0;
                    vd = 0.0;
                    v = 0.0;
                    return;
                }
            }
            if (ChkXYZ(bno) == 0)
            {
                GetXYZ(bno, ref pnm, ref bx, ref by, ref bz);
                z2 = true;
            }
            else
            {
                if (ChkXYZ(bno) == 1)
                {
                    GetXY(bno, ref pnm, ref bx, ref by);
                    z2 = false;
                    bz = 0.0;
                }
                else
                {
                    hd = 0.0;
                    sd = 0.0;
                    vd = 0.0;
                    v = 0.0;
                    return;
                }
            }

            //丸め処理
            Xyz tmp;
            // Coordinates are rounded before the geometry, so every later value is computed from
            // rounded inputs.
            tmp = RoundUtility.CoordinateWithRegCalc(ax, ay, az);
            ax = tmp.X;
            ay = tmp.Y;
            az = tmp.Z;
            tmp = RoundUtility.CoordinateWithRegCalc(bx, by, bz);
            bx = tmp.X;
            by = tmp.Y;
            bz = tmp.Z;

            // Larecsub gives the A-to-B distance w and angle ho. The angle is normalized, and then
            // both values are rounded.
            GeomCalc.Larecsub(ax, ay, bx, by, out w, out ho);
            ho = AngUtil.Normalize(ho);
            ho = RoundUtility.AngleDMS(ho);
            w = RoundUtility.Distance(w);
            // Only when both points have Z is vd the rounded height of B minus A; WHtoVL then
            // turns w and that height into grade and slope length. Otherwise the slope length
            // falls back to w, and grade and height difference are 0.
            if (z1 & z2)
            {
                l = bz - az;
                l = RoundUtility.Height(l);
                WHtoVL(w, l, out v2, out vd2);
            }
            else
            {
                vd2 = w;
                l = 0.0;
                v2 = 0.0;
            }
            // Note the mapping: sd receives the slope length from the l output of WHtoVL, and vd
            // receives the height difference l.
            hoko = ho;
            hd = w;
            sd = vd2;
            vd = l;
            v = v2;
        }
        /// <summary>
        /// [略中央]角度による座標計算
        /// </summary>
        /// <param name="ano">A点点番</param>
        /// <param name="bno">B点点番</param>
        /// <param name="cno">C点点番</param>
        /// <param name="ang">A-B-C</param>
        public void CompNaikaku(long ano, long bno, long cno, ref double ang)
        {
            double ax, ay;  // A座標
            double bx, by;  // B座標
            double cx, cy;  // C座標
            double s1, s2, s3;
            string pnm = "";
            ax = 0.0;
            ay = 0.0;
            bx = 0.0;
            by = 0.0;
            cx = 0.0;
            cy = 0.0;
            // A, B and C each need at least valid XY (ChkXYZ below 2). Otherwise ang is set to 0
            // and the method returns.
            if (ChkXYZ(ano) < 2)
            {
                GetXY(ano, ref pnm, ref ax, ref ay);
            }
            else
            {
                ang = 0.0;
                return;
            }
            if (ChkXYZ(bno) < 2)
            {
                GetXY(bno, ref pnm, ref bx, ref by);
            }
            else
            {
                ang = 0.0;
                return;
            }
            if (ChkXYZ(cno) < 2)
            {
                GetXY(cno, ref pnm, ref cx, ref cy);
            }
            else
            {
                ang = 0.0;
                return;
            }
            //丸め処理
            Xyz tmp;
            tmp = RoundUtility.CoordinateWithRegCalc(ax, ay);
            ax = tmp.X;
            ay = tmp.Y;
            tmp = RoundUtility.CoordinateWithRegCalc(bx, by);
            bx = tmp.X;
            by = tmp.Y;
            tmp = RoundUtility.CoordinateWithRegCalc(cx, cy);
            cx = tmp.X;
            cy = tmp.Y;

            // s2 is the angle from A to B and s3 the angle from B to C. The distances go into s1
            // and are dropped.
            GeomCalc.Larecsub(ax, ay, bx, by, out s1, out s2);
            s2 = RoundUtility.AngleDMS(s2);
            GeomCalc.Larecsub(bx, by, cx, cy, out s1, out s3);
            s3 = RoundUtility.AngleDMS(s3);
            // The direction from B back to A is s2 plus pi, so the angle at B from BA to BC is s3
            // - s2 - pi. That equals pi - s2 + s3 modulo 2 pi, and Normalize brings it into range.
            // Example: s2 = 0.5 and s3 = 1.0 give pi + 0.5, about 3.6416, before normalizing and
            // rounding.
            ang = Math.PI - s2 + s3;
            ang = AngUtil.Normalize(ang);
            ang = RoundUtility.AngleDMS(ang);
        }
        /// <summary>
        /// [水位測定計算]
        /// </summary>
        /// <param name="ano">A点点番</param>
        /// <param name="bno">B点点番</param>
        /// <param name="cno">C点点番</param>
        /// <param name="l">視通距離</param>
        /// <param name="h">高低差</param>
        /// <returns></returns>
        public int CompSuiten(long ano, long bno, long cno, out double l, out double h)
        {
            double ax, ay;  // A座標
            double bx, by;  // B座標
            double cx, cy;  // C座標
            double dx, dy;  // D座標
            string pnm = "";
            ax = 0.0;
            ay = 0.0;
            bx = 0.0;
            by = 0.0;
            cx = 0.0;
            cy = 0.0;
            // l and h start at 0, so every return of 1 leaves them at 0.
            l = 0.0;
            h = 0.0;
            // A, B or C without valid XY returns 1.
            if (ChkXYZ(ano) < 2)
            {
                GetXY(ano, ref pnm, ref ax, ref ay);
            }
            else
            {
                return 1;
            }
            if (ChkXYZ(bno) < 2)
            {
                GetXY(bno, ref pnm, ref bx, ref by);
            }
            else
            {
                return 1;
            }
            if (ChkXYZ(cno) < 2)
            {
                GetXY(cno, ref pnm, ref cx, ref cy);
            }
            else
            {
                return 1;
            }
            //丸め処理
            Xyz tmp;
            // These use RoundUtility.Coordinate, while CompZahyou and CompNaikaku use
            // CoordinateWithRegCalc.
            tmp = RoundUtility.Coordinate(ax, ay);
            ax = tmp.X;
            ay = tmp.Y;
            tmp = RoundUtility.Coordinate(bx, by);
            bx = tmp.X;
            by = tmp.Y;
            tmp = RoundUtility.Coordinate(cx, cy);
            cx = tmp.X;
            cy = tmp.Y;
            // 移設計算。配点２７－３に移設。
            MtrxData wk = new MtrxData();
            double ang = 1.0;
            if (wk.Initialize(ax, ay, bx, by, ang) != 0)
                return 1;
            wk.Inverse();
            wk.CoordTransform(ref cx, ref cy);

            //丸め処理
            tmp = RoundUtility.Coordinate(cx, cy);
            cx = tmp.X;
            cy = tmp.Y;

            // The rounded transformed X becomes l and the rounded transformed Y becomes h; 0
            // signals success.
            dx = cx;
            dy = cy;
            l = dx;
            h = dy;
            return 0;
        }
    }
}
