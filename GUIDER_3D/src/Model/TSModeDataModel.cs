/*
 * Keeps, in one shared instance, the values used while driving the total station: the reference
 * point and registration fields, cornering and centering inputs, and measurement input and
 * current-value records. Instrument-station, backsight, FS and distance-average settings are not
 * held here. They are read from the RegTS container through ProjectManager on each call and
 * written back with SetContainer. CalcCoord turns a horizontal angle, vertical angle and slope
 * distance into a coordinate by correcting the distances, taking the instrument position from
 * RegTS and subtracting the common FS from the height. Point-number checks and saving go through
 * CoordDataModel.
 */
using System.Collections.Generic;
using System.Linq;
using Melvovex.Calc;
using Melvovex.TotalStation.Calc;
using Melvovex.TotalStation.Calc.Cornering;
using Melvovex.TotalStation.Calc.Centering;
using ProjectSally.DatabaseExtensions;

namespace ProjectSally.Model
{
    /// <summary>
    /// 測量器コントロール実行に必要な値を保持する
    /// </summary>
    public class TSModeDataModel
    {
        /// <summary>
        /// シングルトンインスタンス
        /// </summary>
        private static TSModeDataModel _instance;

        /// <summary> 結果（基準点座標） </summary>
        public DbCoordinateExt ReferencePoint { get; set; } = new DbCoordinateExt();
        /// <summary> HV入力扱いの場合true、それ以外(Z入力)はfalse </summary>
        public bool JknInputHasNo { get; set; } = true;

        /// <summary> 登録座標ＩＤ </summary>
        public int RegistCoordId { get; set; } = 0;
        /// <summary> 局所座標名格納 </summary>
        public string RegistCoordName { get; set; } = string.Empty;

        /// <summary>
        /// Starts with SokuInfo defaults (InpA and Mod3 true, measured values NaN). SetSokuInfo
        /// either replaces the whole object or changes only InpA.
        /// </summary>
        private SokuInfo _sokInfo = new SokuInfo();
        /// <summary>
        /// Created once and filled in place by SetSokuData. GetSokuData returns this same object,
        /// so callers see later writes.
        /// </summary>
        private SokuData _sokDat = new SokuData();

        /// <summary> cornering計算用ﾓｼﾞｭｰﾙ </summary>
        public CorneringModule CorneringModule { get; } = new CorneringModule();
        /// <summary> centering計算用ﾓｼﾞｭｰﾙ </summary>
        public CenteringModule CenteringModule { get; } = new CenteringModule();


        /// <summary>
        /// コンストラクタ
        /// </summary>
        private TSModeDataModel() { }

        /// <summary>
        /// モデル取得
        /// </summary>
        /// <returns>シングルトン</returns>
        public static TSModeDataModel Instance()
        {
            // Lazy creation with no locking; later calls return the same object.
            if (_instance == null)
            {
                _instance = new TSModeDataModel();
            }
            return _instance;
        }

        /// <summary> 測定中フラグ(過去の経緯により、onSoku) </summary>
        public bool OnRec { get; set; }

        /// <summary> 測定した回数を計る </summary>
        public int MeasureCount { get; set; }

        /// <summary> コーナリング設定(ターゲット離隔の有効) </summary>
        public bool EnableOffset { get; set; }

        /// <summary> コーナリング設定(ターゲット離隔量) </summary>
        public double DistanceOffset { get; set; }

        /// <summary> コーナリング設定(基準点比高量) </summary>
        public double RelativeHeightOffset { get; set; }

        /// <summary> 通常点/離隔点のどちらかを保持する </summary>
        public CorneringOffsetBasePoint BasePointOffset { get; set; }

        /// <summary> centering面を保持する </summary>
        public CenteringFace CenteringFace { get; private set; }

        /// <summary> centering線を保持する(左) </summary>
        public CenteringLine CenteringLeft { get; private set; }

        /// <summary> centering線を保持する(右) </summary>
        public CenteringLine CenteringRight { get; private set; }

        /// <summary> cornering基盤点が2件ならTrue </summary>
        public bool Is2PointCornering { get; private set; }


        /// <summary>
        /// cornering基盤点をｾｯﾄ
        /// </summary>
        /// <param name="ha"></param>
        /// <param name="va"></param>
        /// <param name="sd"></param>
        public void SetCorneringBase1(double ha, double va, double sd)
        {
            //計算ﾓｼﾞｭｰﾙ
            CorneringModule.ClearBasePlane();
            // SetCorneringBase1 clears the module's bases and resets the flag, so it starts a new
            // set. Calling SetCorneringBase2 afterwards gives two bases and sets Is2PointCornering
            // to true.
            Is2PointCornering = false;
            CorneringModule.AddCorneringBase(new CorneringBase(ha, va, sd));
        }

        /// <summary>
        /// cornering基盤点-2点目をｾｯﾄ
        /// </summary>
        /// <param name="ha"></param>
        /// <param name="va"></param>
        /// <param name="sd"></param>
        public void SetCorneringBase2(double ha, double va, double sd)
        {
            //計算ﾓｼﾞｭｰﾙ
            CorneringModule.AddCorneringBase(new CorneringBase(ha, va, sd));
            // Calling SetCorneringBase2 again without SetCorneringBase1 adds one more base and
            // leaves the flag true.
            Is2PointCornering = true;
        }

        /// <summary>
        /// CenteringFace
        /// </summary>
        /// <param name="ha"></param>
        /// <param name="va"></param>
        /// <param name="sd"></param>
        public void SetCenteringFace(double ha, double va, double sd)
        {
            //計算ﾓｼﾞｭｰﾙ
            CenteringFace = new CenteringFace(ha, va, sd);
        }

        /// <summary>
        /// CenteringLeft
        /// </summary>
        /// <param name="ha"></param>
        /// <param name="va"></param>
        public void SetCenteringLeft(double ha, double va)
        {
            //計算ﾓｼﾞｭｰﾙ
            CenteringLeft = new CenteringLine(ha, va, CenteringLineDirection.Left);
        }

        /// <summary>
        /// CenteringRight
        /// </summary>
        /// <param name="ha"></param>
        /// <param name="va"></param>
        public void SetCenteringRight(double ha, double va)
        {
            //計算ﾓｼﾞｭｰﾙ
            CenteringRight = new CenteringLine(ha, va, CenteringLineDirection.Right);
        }

        /// <summary>
        /// 器械設置点情報を取得する
        /// </summary>
        /// <param name="instCoord"></param>
        /// <param name="instHeight"></param>
        public void GetInstInfo(out Melvovex.Calc.Xyz instCoord, out double instHeight)
        {
            // Each call fetches the RegTS container, so the values reflect the last SetContainer.
            var reg = ProjectManager.GetContainer<RegTS>();
            instCoord = new Melvovex.Calc.Xyz(reg.Kisetsu.X, reg.Kisetsu.Y, reg.Kisetsu.Z);
            instHeight = reg.Kisetsu.Height;
        }

        /// <summary>
        /// 器械設置点情報を設定する
        /// </summary>
        /// <param name="instCoord"></param>
        /// <param name="instHeight"></param>
        public void SetInstInfo(Xyz instCoord, double instHeight)
        {
            var reg = ProjectManager.GetContainer<RegTS>();
            // Fields are changed on the fetched container and then stored back; the change is kept
            // only through the SetContainer call.
            reg.Kisetsu.Height = instHeight;
            reg.Kisetsu.X = instCoord.X;
            reg.Kisetsu.Y = instCoord.Y;
            reg.Kisetsu.Z = instCoord.Z;
            ProjectManager.SetContainer<RegTS>(reg, false);
        }

        /// <summary>
        /// 後視点情報を取得する
        /// </summary>
        /// <param name="bsCoord"></param>
        public void GetBackSightInfo(out Xyz bsCoord)
        {
            var reg = ProjectManager.GetContainer<RegTS>();
            // Only the backsight's X and Y are stored, so Z is always returned as 0.0.
            bsCoord = new Xyz(reg.Kisetsu.BackX, reg.Kisetsu.BackY, 0.0);
        }

        /// <summary>
        /// 後視点情報を設定する
        /// </summary>
        /// <param name="bsCoord"></param>
        public void SetBackSightInfo(Xyz bsCoord)
        {
            var reg = ProjectManager.GetContainer<RegTS>();
            // BackX and BackY are updated and then written back the same way as SetInstInfo.
            reg.Kisetsu.BackX = bsCoord.X;
            reg.Kisetsu.BackY = bsCoord.Y;
            ProjectManager.SetContainer<RegTS>(reg, false);
        }

        /// <summary>
        /// 局所座標計算
        /// </summary>
        /// <param name="ha"></param>
        /// <param name="va"></param>
        /// <param name="sd"></param>
        /// <returns></returns>
        public Xyz CalcCoord(double ha, double va, double sd)
        {
            // The slope distance is rounded first, so both distance chains below start from the
            // rounded value.
            sd = RoundUtility.Distance(sd);
            // Horizontal distance passes through curvature and refraction, projection and scale
            // corrections in this order, and is then rounded.
            double hd = BasicCalc.HorizontalDistance(sd, va);
            hd = CorrectionCalc.CurvatureRefractionToHD(hd, sd, va);
            hd = CorrectionCalc.ProjectionToHD(hd);
            hd = CorrectionCalc.ScaleToHD(hd);
            hd = RoundUtility.Distance(hd);

            // Vertical distance gets only the curvature and refraction correction before height
            // rounding.
            double vd = BasicCalc.VerticalDistance(sd, va);
            vd = CorrectionCalc.CurvatureRefractionToVD(vd, sd, va);
            vd = RoundUtility.Height(vd);

            GetInstInfo(out Xyz instCoord, out double instHeight);
            GetBackSightInfo(out Xyz bsCoord);
            // bd is the direction angle from the instrument point to the backsight point.
            double bd = BasicCalc.DirectionAngle(instCoord, bsCoord);

            double angle = bd;
            // Adding ha - angle to angle leaves angle equal to ha, which is then normalized.
            angle += ha - angle;
            angle = AngUtil.Normalize(angle);

            // Math.Cos and Math.Sin take radians, and X follows the cosine. For example, hd=10 and
            // angle π/2 with instrument X=100, Y=200 gives x≈100, y=210.
            double x = hd * System.Math.Cos(angle) + instCoord.X;
            double y = hd * System.Math.Sin(angle) + instCoord.Y;

            // Height is the vertical distance plus instrument Z and the rounded instrument height,
            // minus the common FS. For example, vd=2.0, Z=50, height 1.5 and FS 1.3 give 52.2.
            double z = vd + instCoord.Z + RoundUtility.Height(instHeight) - GetCommonFs();

            // The final point is rounded as a coordinate before it is returned.
            return RoundUtility.Coordinate(new Xyz(x, y, z));
        }

        /// <summary>
        /// 測定点番号の最大値を取得する
        /// </summary>
        /// <returns></returns>
        public int GetMaxZno()
        {
            // Delegates to CoordDataModel's highest valid point number.
            return CoordDataModel.Instance().GetMaxValidPointNo();
        }

        /// <summary>
        /// 測定点を座標マスタから取得する
        /// </summary>
        /// <param name="zno"></param>
        /// <returns></returns>
        public bool CoordIsExisted(int zno)
        {
            // True when CoordDataModel holds a valid coordinate with this number.
            return CoordDataModel.Instance().ExistValidCoord(zno);
        }

        /// <summary>
        /// 座標マスタに測定点を追加する
        /// </summary>
        /// <param name="zno"></param>
        /// <param name="znm"></param>
        /// <param name="coord"></param>
        public bool UpsertZa(int zno, string znm, Xyz coord)
        {
            // Builds a new DbCoordinateExt from number, name and X, Y, Z; other fields keep their
            // defaults. AddCoord's result is returned.
            DbCoordinateExt coordinate = new DbCoordinateExt()
            {
                No = zno,
                Name = znm,
                X = coord.X,
                Y = coord.Y,
                Z = coord.Z
            };

            return CoordDataModel.Instance().AddCoord(coordinate);

        }
        /// <summary>
        /// 共通FSを取得する
        /// </summary>
        /// <returns></returns>
        public double GetCommonFs()
        {
            // The common FS is read from RegTS on each call, so CalcCoord uses the value from the
            // latest SetCommonFs.
            var reg = ProjectManager.GetContainer<RegTS>();
            return reg.Fs;
        }

        /// <summary>
        /// 共通FSを設定する
        /// </summary>
        /// <param name="fs"></param>
        public void SetCommonFs(double fs)
        {
            var reg = ProjectManager.GetContainer<RegTS>();
            reg.Fs = fs;
            ProjectManager.SetContainer<RegTS>(reg, false);
        }

        /// <summary>
        /// fs入力画面選択リストを取得する
        /// </summary>
        /// <returns></returns>
        public List<double> GetFsList()
        {
            // -999 marks an empty slot. Slots are read from Fs4 down to Fs0, so with Fs0=1.5,
            // Fs1=1.3 and the rest empty the list is [1.3, 1.5].
            var fsList = new List<double>();
            var reg = ProjectManager.GetContainer<RegTS>();
            if (reg.Fs4 != -999)
            {
                fsList.Add(reg.Fs4);
            }
            if (reg.Fs3 != -999)
            {
                fsList.Add(reg.Fs3);
            }
            if (reg.Fs2 != -999)
            {
                fsList.Add(reg.Fs2);
            }
            if (reg.Fs1 != -999)
            {
                fsList.Add(reg.Fs1);
            }
            if (reg.Fs0 != -999)
            {
                fsList.Add(reg.Fs0);
            }
            return fsList;
        }

        /// <summary>
        /// fs入力画面選択リストに対して値を登録する
        /// </summary>
        /// <param name="fs"></param>
        public void SetFsToList(double fs)
        {
            // done becomes true once fs is stored or matched. The walk goes Fs0 to Fs4, and the
            // first empty slot takes fs unless an earlier slot already equals fs. For example,
            // slots 1.5, 1.3, empty with fs=1.3 stores nothing, and with fs=1.8 puts 1.8 into Fs2.
            var reg = ProjectManager.GetContainer<RegTS>();
            bool done = false;
            if (reg.Fs0 == -999 && !done)
            {
                reg.Fs0 = fs;
                done = true;
            }
            else if (reg.Fs0 == fs)
            {
                done = true;
            }
            if (reg.Fs1 == -999 && !done)
            {
                reg.Fs1 = fs;
                done = true;
            }
            else if (reg.Fs1 == fs)
            {
                done = true;
            }
            if (reg.Fs2 == -999 && !done)
            {
                reg.Fs2 = fs;
                done = true;
            }
            else if (reg.Fs2 == fs)
            {
                done = true;
            }
            if (reg.Fs3 == -999 && !done)
            {
                reg.Fs3 = fs;
                done = true;
            }
            else if (reg.Fs3 == fs)
            {
                done = true;
            }
            if (reg.Fs4 == -999 && !done)
            {
                reg.Fs4 = fs;
                done = true;
            }
            else if (reg.Fs4 == fs)
            {
                done = true;
            }
            // Reached when all five slots are filled and none equals fs. Values shift down one
            // slot, dropping Fs0, and fs goes into Fs4: a, b, c, d, e with fs f becomes b, c, d,
            // e, f.
            if (!done)
            {
                reg.Fs0 = reg.Fs1;
                reg.Fs1 = reg.Fs2;
                reg.Fs2 = reg.Fs3;
                reg.Fs3 = reg.Fs4;
                reg.Fs4 = fs;
            }
            // Written back on every call, even when nothing changed.
            ProjectManager.SetContainer<RegTS>(reg, false);
            return;
        }

        /// <summary>
        /// 距離幅を取得する
        /// </summary>
        /// <returns></returns>
        public int GetDistAve()
        {
            var reg = ProjectManager.GetContainer<RegTS>();
            // Clamped to 0–99 on read only; SetDistAve stores the value unclamped. For example,
            // 150 reads as 99 and -3 reads as 0.
            return System.Math.Max(System.Math.Min(reg.Kisetsu.DistAve, 99), 0);
        }

        /// <summary>
        /// 距離幅を設定する
        /// </summary>
        /// <param name="ave"></param>
        public void SetDistAve(int ave)
        {
            var reg = ProjectManager.GetContainer<RegTS>();
            reg.Kisetsu.DistAve = ave;
            ProjectManager.SetContainer<RegTS>(reg, false);
        }

        /// <summary>
        /// 測定に関わる入力情報リストをセットする。
        /// </summary>
        /// <param name="sokInf"></param>
        public void SetSokuInfo(SokuInfo sokInf)
        {
            // Keeps the caller's object itself, so later changes on either side are shared.
            _sokInfo = sokInf;
        }

        /// <summary>
        /// 測定に関わる入力情報を設定する
        /// </summary>
        /// <param name="inpA"></param>
        public void SetSokuInfo(bool inpA)
        {
            // Changes InpA on the object currently held, which may be the one a caller passed to
            // SetSokuInfo.
            _sokInfo.InpA = inpA;
        }

        /// <summary>
        /// 測定に関わる入力情報リストを取得する
        /// </summary>
        /// <returns></returns>
        public SokuInfo GetSokuInfo() 
        { 
            return _sokInfo; 
        }

        /// <summary>
        /// 測定に関わる現在値を設定する
        /// </summary>
        /// <param name="a"></param>
        /// <param name="w"></param>
        /// <param name="e"></param>
        /// <param name="h"></param>
        /// <param name="sa"></param>
        /// <param name="sh"></param>
        /// <param name="se"></param>
        public void SetSokuData(double a, double w, double e, double h, double sa, double sh, double se)
        {
            // All seven values are overwritten on the single shared SokuData object.
            _sokDat.A = a;
            _sokDat.W = w;
            _sokDat.E = e;
            _sokDat.H = h;
            _sokDat.SA = sa;
            _sokDat.SH = sh;
            _sokDat.SE = se;
        }

        /// <summary>
        /// 測定に関わる出力情報リストを取得する
        /// </summary>
        /// <returns></returns>
        public SokuData GetSokuData() 
        { 
            return _sokDat; 
        }

    }

    /// <summary>
    /// 測定に重要な入力情報のリスト
    /// </summary>
    public class SokuInfo
    {
        /// <summary> HA入力を選択することでtrue </summary>
        public bool InpA { get; set; } 
        /// <summary> 測距をmode3とすることtrue </summary>
        public bool Mod3 { get; set; } 
        /// <summary> 測定値A </summary>
        public double A { get; set; } 
        /// <summary> 測定値E </summary>
        public double E { get; set; } 
        /// <summary> 測定値H </summary>
        public double H { get; set; } 
        /// <summary> 測定値座標X </summary>
        public double X { get; set; } 
        /// <summary> 測定値座標Y </summary>
        public double Y { get; set; } 
        /// <summary> 測定値座標Z </summary>
        public double Z { get; set; } 


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SokuInfo()
        {
            // Both flags start true, and measured values start as NaN rather than 0.
            InpA = true;
            Mod3 = true;
            A = double.NaN;
            E = double.NaN;
            H = double.NaN;
            X = double.NaN;
            Y = double.NaN;
            Z = double.NaN;
        }
    }
    /// <summary>
    /// 測定に関わる現在値のリスト
    /// </summary>
    public class SokuData
    {
        /// <summary>
        /// 現在の測定値
        /// </summary>
        public double A { get; set; } 
        public double W { get; set; } 
        public double E { get; set; } 
        public double H { get; set; } 
        /// <summary>
        /// 基準後方交会が行われた場合の標準偏差
        /// </summary>
        public double SA { get; set; } 
        public double SH { get; set; } 
        public double SE { get; set; } 
    }

}
