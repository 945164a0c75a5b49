/*
 * Builds the point list that a cross-section view draws from the current survey's section records,
 * and keeps a map from each record point's index back to its record. MakeKakuAll reads every
 * record from OdanSurveyModel by position. MakeKakuPart instead asks OdanKessenSrv to compute a
 * section, whole or local, and walks the results with FindFirst/FindNext. Both reset VData and
 * KsnData, then add main-line points, a two-point vertical center line sized from the main line's
 * height range, and auxiliary-line points; MakeKakuPart can also add width lines from RegOdan
 * settings. KakuPartInfo reads KsnData, so one of the Make methods must run first.
 */
using ProjectSally.Controls;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Utils;
using ProjectSally.ViewModel;
using System.Collections.Generic;

namespace ProjectSally.Model
{
    internal class OdanKakuzuSrv
    {
        /// <summary>
        /// Both Make methods read the shared survey model instance held here.
        /// </summary>
        static private OdanSurveyModel _model = OdanSurveyModel.Instance();

        /// <summary>
        /// Running extremes over every point passed to CheckMinMax: X tracks Hyoko and Y tracks
        /// Kyori, because callers pass (Hyoko, Kyori).
        /// </summary>
        static private double _minX;
        static private double _minY;
        static private double _maxX;
        static private double _maxY;

        /// <summary>
        /// Smallest half-height of the center and width lines; with main-line heights 10 and 12 the
        /// range 2 is below it, so the lines run 3 above and below the midpoint 11.
        /// </summary>
        static readonly double DEFLINOFFS = 3.0;

        /// <summary>
        /// distance(縦座標)-height(横座標)のデータ
        /// </summary>
        static public List<OdanVisualData> VData { get; private set; }

        /// <summary>
        /// 断面情報REC管理辞書機能
        /// </summary>
        static public Dictionary<int, DbOdanKessenJoho> KsnData { get; private set; }


        /// <summary>
        /// 最小最大値の初期化
        /// </summary>
        static public void InitMinMax()
        {
            // Start from extreme sentinels so the first CheckMinMax call replaces all four values;
            // until a point is checked, each minimum is above its maximum.
            _minX = 99999999.999;
            _minY = 99999999.999;
            _maxX = -99999999.999;
            _maxY = -99999999.999;
        }

        /// <summary>
        /// 最小最大値の更新
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        static public void CheckMinMax(double x, double y)
        {
            // Each bound is tested on its own, so one point can set both a minimum and a maximum,
            // as the first point does.
            if (_minX > x) _minX = x;
            if (_minY > y) _minY = y;
            if (_maxX < x) _maxX = x;
            if (_maxY < y) _maxY = y;
        }

        /// <summary>
        /// 断面確度の作成(ALL)
        /// </summary>
        static public void MakeKakuAll()
        {

            // Fresh collections on every call, so a survey with no records leaves both empty
            // rather than holding an earlier result.
            VData = new List<OdanVisualData>();
            KsnData = new Dictionary<int, DbOdanKessenJoho>();

            if (_model.GetKessenCnt() > 0)
            {
                DbOdanKessenJoho DOdanK;
                OdanDesign OdnD;
                // xpp collects the highest and yp0 the lowest Hyoko of the main-line points; ixp
                // is the running point index shared by both passes.
                double xpp = 0.0, yp0 = 0.0;
                int ixp = 0;
                bool first = true;

                double hhx, HhAbs;
                int Idx;

                InitMinMax();
                //describe 本線
                for (int i = 0; i < _model.GetKessenCnt(); i++)
                {
                    // Null records are skipped without consuming an index.
                    DOdanK = _model.KessenRead(i);

                    if (DOdanK == null)
                    {
                        continue;
                    }

                    #region 本線を計算
                    // Syu 0 marks main-line records; Syu 1 records are handled in the second pass,
                    // and any other value is ignored in both.
                    if (DOdanK.Syu == 0)
                    {
                        KsnData.Add(ixp, DOdanK);

                        // Kbn 0 points use SakuSyu style and take Knm as caption; Kbn 1 takes Knm
                        // only when it is not empty; other values get Normal style and no caption.
                        OdnD = (DOdanK.Kbn == 0) ? OdanDesign.SakuSyu : OdanDesign.Normal;
                        var xp = DOdanK.Hyoko;
                        var yp = DOdanK.Kyori;
                        string strp = string.Empty;
                        if (DOdanK.Kbn == 0)
                            strp = DOdanK.Knm;
                        else if (DOdanK.Kbn == 1 && DOdanK.Knm != string.Empty)
                            strp = DOdanK.Knm;

                        if (first)
                        {
                            // The coordinate takes Kyori first and Hyoko second; the first main
                            // point has LineIndex -1 so it starts the line, and later ones link to
                            // Index ixp - 1, the previous main point.
                            VData.Add(new OdanVisualData() { Index = ixp, Caption = strp, Coordinate = new DbCoordinateExt(yp, xp), Design = OdnD, Line = OdanConnect.Main, LineIndex = -1 });
                            // Seed both extremes with the first height so the Min/Max below
                            // compare against real data rather than the 0.0 initial values.
                            yp0 = DOdanK.Hyoko;
                            xpp = DOdanK.Hyoko;
                            first = false;
                        }
                        else
                        {
                            VData.Add(new OdanVisualData() { Index = ixp, Caption = strp, Coordinate = new DbCoordinateExt(yp, xp), Design = OdnD, Line = OdanConnect.Main, LineIndex = ixp - 1 });
                            yp0 = System.Math.Min(yp0, DOdanK.Hyoko);
                            xpp = System.Math.Max(xpp, DOdanK.Hyoko);
                        }
                        CheckMinMax(xp, yp);
                        ixp++;
                    }
                    #endregion
                }

                //describe 中央線
                hhx = (xpp + yp0) / 2.0;
                // The center line is two plot points at Kyori 0: the midpoint of the main heights,
                // plus and minus the height range, never less than DEFLINOFFS. Heights 10 and 15
                // give 12.5 ± 5, i.e. 17.5 and 7.5; with no main points both extremes stay 0,
                // giving +3 and -3.
                HhAbs = System.Math.Max(xpp - yp0, DEFLINOFFS);
                VData.Add(new OdanVisualData() { Index = -1, Coordinate = new DbCoordinateExt(0.0, hhx + HhAbs), Design = OdanDesign.Plot, Line = OdanConnect.Center, LineIndex = -1 });
                // The lower point links to the upper by its position in VData, not by an Index
                // value, since both center points use Index -1 and are absent from KsnData.
                Idx = VData.Count - 1;
                VData.Add(new OdanVisualData() { Index = -1, Coordinate = new DbCoordinateExt(0.0, hhx - HhAbs), Design = OdanDesign.Plot, Line = OdanConnect.Center, LineIndex = Idx });

                //describe 補助線
                first = true;
                // Second pass over the same records for Syu 1 points; first was reset so the
                // auxiliary line starts fresh instead of joining the main line's last point.
                for (int i = 0; i < _model.GetKessenCnt(); i++)
                {
                    DbOdanKessenJoho DOdan = _model.KessenRead(i);

                    if (DOdan == null)
                    {
                        continue;
                    }

                    #region 補助線を計算
                    if (DOdan.Syu == 1)
                    {
                        // ixp continues from the main pass, so auxiliary Index values follow the
                        // main ones and never collide as KsnData keys.
                        KsnData.Add(ixp, DOdan);
                        var x = DOdan.Hyoko;
                        var y = DOdan.Kyori;
                        OdanDesign od = (DOdan.Kbn == 0) ? OdanDesign.SakuSyu : OdanDesign.Normal;

                        if (first)
                        {
                            // Auxiliary points carry no caption.
                            VData.Add(new OdanVisualData() { Index = ixp, Coordinate = new DbCoordinateExt(y, x), Design = od, Line = OdanConnect.Hojo, LineIndex = -1 });
                            first = false;
                        }
                        else
                        {
                            // LineIndex ixp - 1 is the Index of the previous auxiliary point.
                            VData.Add(new OdanVisualData() { Index = ixp, Coordinate = new DbCoordinateExt(y, x), Design = od, Line = OdanConnect.Hojo, LineIndex = ixp - 1 });
                        }
                        CheckMinMax(x, y);
                        ixp++;
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// 断面確度の作成(区間指定)
        /// </summary>
        static public void MakeKakuPart(int idx, bool haba = false)
        {
            // Reset here as in MakeKakuAll, so a zero result count leaves both collections empty.
            VData = new List<OdanVisualData>();
            KsnData = new Dictionary<int, DbOdanKessenJoho>();

            int Kensu;
            // idx -1 computes the section for the whole part; any other value asks for the local
            // section at idx. The returned count only gates the rest, and the points themselves
            // come from the Find calls.
            if (idx == -1)
            {
                Kensu = OdanKessenSrv.OsrvKsnCal(_model.PartId);
            }
            else
            {
                Kensu = OdanKessenSrv.OsrvKsnCalLocal(_model.PartId, idx);
            }

            if (Kensu > 0)
            {
                double xpp = 0.0, yp0 = 0.0;
                int ixp = 0;
                bool first = true;
                DbOdanKessenJoho DOdanK;

                double hhx, HhAbs;

                InitMinMax();
                #region 本線を計算
                // FindFirst with Main opens the walk over main-line results, and FindNext
                // continues it until it stops returning Normal; the do/while only runs when
                // FindFirst found a record.
                if (OdanKessenSrv.OsrvKsnFindFirst(DanmenSearch.Main, out DOdanK) == ErrorTypes.Normal)
                {
                    do
                    {
                        KsnData.Add(ixp, DOdanK);
                        var x = DOdanK.Hyoko;
                        var y = DOdanK.Kyori;
                        OdanDesign od = (DOdanK.Kbn == 0) ? OdanDesign.SakuSyu : OdanDesign.Normal;
                        string strp = string.Empty;
                        // Unlike MakeKakuAll, only Kbn 0 points get a caption here.
                        if (DOdanK.Kbn == 0)
                            strp = DOdanK.Knm;

                        if (first)
                        {
                            VData.Add(new OdanVisualData() { Index = ixp, Caption = strp, Coordinate = new DbCoordinateExt(y, x), Design = od, Line = OdanConnect.Main, LineIndex = -1 });
                            yp0 = DOdanK.Hyoko;
                            xpp = DOdanK.Hyoko;
                            first = false;
                        }
                        else
                        {
                            VData.Add(new OdanVisualData() { Index = ixp, Caption = strp, Coordinate = new DbCoordinateExt(y, x), Design = od, Line = OdanConnect.Main, LineIndex = ixp - 1 });
                            yp0 = System.Math.Min(yp0, DOdanK.Hyoko);
                            xpp = System.Math.Max(xpp, DOdanK.Hyoko);
                        }
                        CheckMinMax(x, y);
                        ixp++;
                    } while (OdanKessenSrv.OsrvKsnFindNext(out DOdanK) == ErrorTypes.Normal);
                }
                #endregion

                #region 中央線を計算
                // Same sizing as MakeKakuAll: the midpoint of the main heights, with a half-height
                // of at least DEFLINOFFS.
                hhx = (xpp + yp0) / 2.0;
                HhAbs = System.Math.Max(xpp - yp0, DEFLINOFFS);

                VData.Add(new OdanVisualData() { Index = -1, Coordinate = new DbCoordinateExt(0.0, hhx + HhAbs), Design = OdanDesign.Plot, Line = OdanConnect.Center, LineIndex = -1 });
                // i is reused below for the width-line pairs.
                int i = VData.Count - 1;
                VData.Add(new OdanVisualData() { Index = -1, Coordinate = new DbCoordinateExt(0.0, hhx - HhAbs), Design = OdanDesign.Plot, Line = OdanConnect.Center, LineIndex = i });
                #endregion

                #region 補助線を計算
                first = true;
                // The main walk must finish before this FindFirst starts the auxiliary walk, since
                // FindNext is called without a search kind.
                if (OdanKessenSrv.OsrvKsnFindFirst(DanmenSearch.Hojo, out DOdanK) == ErrorTypes.Normal)
                {
                    do
                    {
                        KsnData.Add(ixp, DOdanK);
                        var x = DOdanK.Hyoko;
                        var y = DOdanK.Kyori;
                        OdanDesign od = (DOdanK.Kbn == 0) ? OdanDesign.SakuSyu : OdanDesign.Normal;

                        if (first)
                        {
                            VData.Add(new OdanVisualData() { Index = ixp, Coordinate = new DbCoordinateExt(y, x), Design = od, Line = OdanConnect.Hojo, LineIndex = -1 });
                            first = false;
                        }
                        else
                        {
                            VData.Add(new OdanVisualData() { Index = ixp, Coordinate = new DbCoordinateExt(y, x), Design = od, Line = OdanConnect.Hojo, LineIndex = ixp - 1 });
                        }
                        CheckMinMax(x, y);
                        ixp++;

                    } while (OdanKessenSrv.OsrvKsnFindNext(out DOdanK) == ErrorTypes.Normal);
                }
                #endregion

                #region 幅員を計算
                // Width lines need both the haba argument and the stored display flag. Each side
                // is added only for a positive width, at Kyori -HabaL on the left and +HabaR on
                // the right, spanning the same heights as the center line; HabaL 2.5 gives a
                // vertical line at Kyori -2.5.
                if (haba == true)
                {
                    if (GetHabaDspJkn() == true)
                    {
                        double hbds = GetHabaDspLeft();
                        if (hbds > 0.0)
                        {
                            VData.Add(new OdanVisualData() { Index = -1, Coordinate = new DbCoordinateExt(-hbds, hhx + HhAbs), Design = OdanDesign.Plot, Line = OdanConnect.Haba, LineIndex = -1 });
                            i = VData.Count - 1;
                            VData.Add(new OdanVisualData() { Index = -1, Coordinate = new DbCoordinateExt(-hbds, hhx - HhAbs), Design = OdanDesign.Plot, Line = OdanConnect.Haba, LineIndex = i });
                        }
                        hbds = GetHabaDspRight();
                        if (hbds > 0.0)
                        {
                            VData.Add(new OdanVisualData() { Index = -1, Coordinate = new DbCoordinateExt(hbds, hhx + HhAbs), Design = OdanDesign.Plot, Line = OdanConnect.Haba, LineIndex = -1 });
                            i = VData.Count - 1;
                            VData.Add(new OdanVisualData() { Index = -1, Coordinate = new DbCoordinateExt(hbds, hhx - HhAbs), Design = OdanDesign.Plot, Line = OdanConnect.Haba, LineIndex = i });
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// 幅員表示区間フラグ所得
        /// </summary>
        /// <returns></returns>
        static public bool GetHabaDspJkn()
        {
            // Settings are fetched from the project container on each call, so the next
            // MakeKakuPart sees the current RegOdan values.
            RegOdan reok = ProjectManager.GetContainer<RegOdan>();
            return reok.HabaDsp;
        }

        /// <summary>
        /// 幅員表示左幅員値取得
        /// </summary>
        /// <returns></returns>
        static public double GetHabaDspLeft()
        {
            // Left width; MakeKakuPart draws it only when it is greater than zero.
            RegOdan reok = ProjectManager.GetContainer<RegOdan>();
            return reok.HabaL;
        }


        /// <summary>
        /// 幅員表示右幅員値取得
        /// </summary>
        /// <returns></returns>
        static public double GetHabaDspRight()
        {
            // Right width, with the same greater-than-zero rule as the left.
            RegOdan reok = ProjectManager.GetContainer<RegOdan>();
            return reok.HabaR;
        }

        /// <summary>
        /// 種別情報取得
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ksn"></param>
        /// <returns></returns>
        static public bool KakuPartInfo(int id, ref DbOdanKessenJoho ksn)
        {
            // Looks up a point's Index from the last Make call. Center and width points use Index
            // -1 and are not present, so they return false and leave ksn unchanged; KsnData is
            // null until a Make method has run.
            if (KsnData.ContainsKey(id))
            {
                ksn = KsnData[id];
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
