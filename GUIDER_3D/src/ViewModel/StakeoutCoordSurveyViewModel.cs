/*
 * Turns a horizontal angle, a vertical angle and a slope distance into coordinates for a new
 * stake, then stores them as a coordinate and an observation record. Assigning Ha, Va or Sd reruns
 * Calc. Calc fills X, Y and Z only once all three are numbers, so NaN marks a value not yet
 * entered, and OnShown resets every value to NaN. OnMeasure and OnRecord take the angles and the
 * distance from MeasureData. Regist and the close command both end by jumping to
 * StakeoutDistanceViewModel.
 */
using Melvovex.Calc;
using System;
using System.Linq;

using Melvovex.TotalStation.Calc;
using Melvovex.Database;

using ProjectSally.Model;
using Brimeto.Ssi.Interfaces.Vision;
using ProjectSally.Vision;
using System.Windows;
using Brimeto.Ssi.Interfaces.TotalStation;
using Melvovex.Shared.Imaging.Drawing;
using Brimeto.Ssi.Interfaces.Vision.Filters.Searches;
using ProjectSally.Ssi;
using System.Collections.Concurrent;
using Melvovex.Calc.VectorCalc;
using Brimeto.Ssi.Interfaces.Vision.Filters;
using Brimeto.Ssi.Interfaces.Vision.Filters.Processors;
using System.Windows.Media.Media3D;
using Brimeto.Ssi.Interfaces.Vision.Portable;
using ProjectSally.DatabaseExtensions;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 新規の杭打ち時に観測を行い起算点を登録する「杭座標観測」画面の操作を定義したインターフェースクラス。
    /// </summary>
    public class StakeoutCoordSurveyViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// 測定データのモデルクラス。
        /// </summary>
        public StakeoutModel Model
        {
            // The model comes from StakeoutModel.Instance() on every access, so this screen reads
            // the same instrument point, backsight, heights and 3D flag as the other stakeout
            // screens that use that instance.
            get { return StakeoutModel.Instance(); }
        }

        /// <summary>
        /// 登録する杭ポイント。
        /// </summary>
        private DbCoordinateExt _registPoint = null;

        /// <summary>
        /// 登録する杭ポイント。
        /// </summary>
        public DbCoordinateExt RegistPoint
        {
            get { return _registPoint; }
            // RegistPoint is the coordinate that Regist fills and stores. While it is null, Regist
            // returns at once and OnRecord passes a null point to RecAndShot.
            set { Set(ref _registPoint, value); }
        }

        /// <summary>
        /// 水平角。
        /// </summary>
        private double _ha;

        /// <summary>
        /// 水平角。
        /// </summary>
        public double Ha
        {
            get { return _ha; }
            // Each of the three observation setters reruns Calc after storing its value, so a
            // typed or measured value refreshes X, Y and Z as soon as the other two are known.
            set { Set(ref _ha, value); Calc(); }
        }

        /// <summary>
        /// 鉛直角。
        /// </summary>
        private double _va;

        /// <summary>
        /// 鉛直角。
        /// </summary>
        public double Va
        {
            get { return _va; }
            set { Set(ref _va, value); Calc(); }
        }

        /// <summary>
        /// 斜距 [m]。
        /// </summary>
        private double _sd;

        /// <summary>
        /// 斜距 [m]。
        /// </summary>
        public double Sd
        {
            get { return _sd; }
            set { Set(ref _sd, value); Calc(); }
        }

        /// <summary>
        /// X [m]。
        /// </summary>
        private double _x;

        /// <summary>
        /// X [m]。
        /// </summary>
        public double X
        {
            get { return _x; }
            // X, Y and Z are outputs of Calc, and setting them does not trigger a recalculation.
            set { Set(ref _x, value); }
        }

        /// <summary>
        /// Y [m]。
        /// </summary>
        private double _y;

        /// <summary>
        /// Y [m]。
        /// </summary>
        public double Y
        {
            get { return _y; }
            set { Set(ref _y, value); }
        }

        /// <summary>
        /// Z [m]。
        /// </summary>
        private double _z;

        /// <summary>
        /// Z [m]。
        /// </summary>
        public double Z
        {
            get { return _z; }
            set { Set(ref _z, value); }
        }

        /// <summary>
        /// 登録ボタンのコマンド。
        /// </summary>
        public SyncCommand RegistCommand { get; }

        /// <summary>
        /// 閉じるボタンのコマンド。
        /// </summary>
        public SyncCommand CloseCommand { get; }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public StakeoutCoordSurveyViewModel() : base(ProgramType.Stakeout)
        {
            RegistCommand = new SyncCommand(Regist);
            CloseCommand = new SyncCommand(JumpStakeoutDistance);

            Fullscreen = true;
        }

        /// <summary>
        /// 表示時の処理。
        /// </summary>
        public override void OnShown()
        {
            // 測定値をクリア。
            RegistPoint = null;
            // Calc returns early on NaN, so no Calc triggered by these resets writes anything, and
            // X, Y and Z are cleared explicitly below.
            Ha = double.NaN;
            Va = double.NaN;
            Sd = double.NaN;
            X = double.NaN;
            Y = double.NaN;
            Z = double.NaN;
        }

        /// <summary>
        /// 測定処理。
        /// </summary>
        public override void OnMeasure()
        {
            // An angle that already holds a value is kept, so a manually entered angle survives a
            // measurement. For example, if Ha was typed and Va is still NaN, only Va is taken from
            // MeasureData.VA through AngUtil.RadToDms.
            if (double.IsNaN(Ha))
                Ha = AngUtil.RadToDms(MeasureData.HA);
            if (double.IsNaN(Va))
                Va = AngUtil.RadToDms(MeasureData.VA);
            // Sd is always replaced and is assigned last, so the Calc it triggers already sees
            // both angles.
            Sd = MeasureData.SD;
        }

        /// <summary>
        /// 記録のみボタンのハンドル。
        /// </summary>
        public override async void OnRecord()
        {
            // Without a slope distance there is nothing to record, so this starts a measurement
            // instead and records nothing.
            if (double.IsNaN(Sd))
            {
                await StartMeasure();
                return;
            }
            // Unlike OnMeasure, both angles are overwritten with the current readings. Each
            // assignment reruns Calc, so X, Y and Z match the new angles before they are copied
            // below.
            Ha = AngUtil.RadToDms(MeasureData.HA);
            Va = AngUtil.RadToDms(MeasureData.VA);
            DbCoordinateExt newPoint = null;
            // The recorded point is a new DbCoordinateExt with RegistPoint's No and Name, so
            // recording leaves RegistPoint itself unchanged.
            if(RegistPoint != null) newPoint = new DbCoordinateExt(RegistPoint.No, RegistPoint.Name) { X = X, Y = Y, Z = Z };
            await RecAndShot("測設(座標観測)", newPoint);
            SoundManager.Play(SoundType.RecData);
        }

        /// <summary>
        /// 計算。
        /// </summary>
        private void Calc()
        {
            if (!double.IsNaN(Ha) && !double.IsNaN(Va) && !double.IsNaN(Sd))
            {
                var instXyz = Model.InstrumentPoint.GetPoint(Model.InstrumentHeight);
                double zd = 0;

                // Ha and Va are held as DMS values and converted to radians here for the distance
                // and coordinate calculations.
                double ha = AngUtil.DmsToRad(Ha);
                double va = AngUtil.DmsToRad(Va);
                // The horizontal distance is corrected for curvature and refraction, then
                // projection, then scale, and is rounded last. The vertical distance below gets
                // only the curvature and refraction step.
                double hd = BasicCalc.HorizontalDistance(Sd, va);
                hd = CorrectionCalc.CurvatureRefractionToHD(hd, Sd, va);
                hd = CorrectionCalc.ProjectionToHD(hd);
                hd = CorrectionCalc.ScaleToHD(hd);
                hd = RoundUtility.Distance(hd);

                double vd = BasicCalc.VerticalDistance(Sd, va);
                vd = CorrectionCalc.CurvatureRefractionToVD(vd, Sd, va);
                vd = RoundUtility.Height(vd);

                // The position is computed from the instrument point at height 0, together with
                // the backsight, the instrument height and the stakeout height, with zd passed as
                // 0.
                var measuredPt = BasicCalc.CalcCoordinate(
                    Model.InstrumentPoint.GetPoint(0),
                    Model.BacksightXyz,
                    Model.InstrumentHeight,
                    Model.StakeoutHeight,
                    zd,
                    ha,
                    hd,
                    vd);
                measuredPt = RoundUtility.Coordinate(measuredPt);

                X = measuredPt.X;
                Y = measuredPt.Y;
                // Outside 3D stakeout, Z becomes NaN, and Regist then keeps the point's existing Z
                // instead of storing this NaN.
                Z = Model.Is3DStakeout ? measuredPt.Z : double.NaN;
            }
        }

        /// <summary>
        /// 登録。
        /// </summary>
        private async void Regist()
        {
            if (RegistPoint == null)
                return;

            // Missing observations are checked in the order Ha, Va, Sd. Each one shows its own
            // error and stops before anything is written.
            if (double.IsNaN(Ha))
            {
                await App.Error(ProjectSally.Properties.Resources.Error,
                    ProjectSally.Properties.Resources.AlertInputHorizontalAngle, View.IconType.Error, true);
                return;
            }

            if (double.IsNaN(Va))
            {
                await App.Error(ProjectSally.Properties.Resources.Error,
                    ProjectSally.Properties.Resources.AlertInputVerticalAngle, View.IconType.Error, true);
                return;
            }

            if (double.IsNaN(Sd))
            {
                await App.Error(ProjectSally.Properties.Resources.Error,
                    ProjectSally.Properties.Resources.AlertInputSlopeDistance, View.IconType.Error, true);
                return;
            }

            RegistPoint.X = X;
            RegistPoint.Y = Y;
            RegistPoint.Z = Model.Is3DStakeout ? Z : RegistPoint.Z;


            //
            // 杭打点の登録。
            //

            CoordDataModel.AddCoord(RegistPoint);

            // 観測を登録する。
            double th = Model.StakeoutHeight;
            // The stored prism constant is the registered prism or non-prism constant, chosen by
            // whether the current target is a prism.
            int prism = Ssi.TargetsManager.IsPrism ?
                ProjectManager.GetContainer<RegInst>().PrismConst : ProjectManager.GetContainer<RegInst>().NonPrismConst;

            // The record links the current part to the stake's number. It stores the angles in
            // radians, the slope distance, the stakeout height as TH and the model's three
            // residual values, with EndFlg false.
            var data = new DbCollectDataExt();
            data.PartId = GetPart().Id;
            data.CoordNo = RegistPoint.No;
            data.TH = th;
            data.PrismConstant = prism;
            data.HA = AngUtil.DmsToRad(Ha);
            data.VA = AngUtil.DmsToRad(Va);
            data.SD = Sd;
            data.LeftRightDiff = Model.ZanLeftRight;
            data.HeightDiff = Model.ZanUpDown;
            data.FrontBackDiff = Model.ZanFrontBack;
            data.EndFlg = false;
            Database.Insert(data);

            var m = StakeoutModel.Instance();
            // The station's end time is moved to now and saved only when a station is active.
            if (m.CurrentStation != null)
            {
                // 杭打ち観測の終了時刻を更新。
                m.CurrentStation.EndDate = DateTime.Now;
                bool ret = Database.Update(m.CurrentStation);
            }

            SoundManager.Play(SoundType.RecData);

            //
            // この観測が終了になったら、杭打ち測定画面に遷移する。
            //

            // 「最後の後視点」を更新する。
            InstrumentData.LastBacksightPoint = CoordDataModel.CurrentCoordinates.FirstOrDefault(x => x.No == RegistPoint.No);

            await DirectJump(typeof(StakeoutDistanceViewModel));
        }

        /// <summary>
        /// 杭打ち測定のページに戻る。
        /// </summary>
        private async void JumpStakeoutDistance()
        {
            await DirectJump(typeof(StakeoutDistanceViewModel));
        }
    }
}
