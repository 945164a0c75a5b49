/*
 * Prepares a stakeout session: it restores or enters the instrument point, backsight point,
 * instrument height and 3D flag, then writes them to the database. OnShown resets the shared
 * StakeoutModel and fills it from the saved setup row of the current part, or from the last
 * instrument data when there is no part. Setup validates the inputs through CheckInput and creates
 * or updates the part's DbStakeoutSetup row. Both the point-registration button and the Next
 * button call Setup first. Next then also records a DbTsuikaiInfo, a DbTsuikaiStation and a
 * DbCollimationData row for the backsight before moving on. The measure handler compares the
 * coordinate distance to the backsight with the measured horizontal distance.
 */
using System;
using System.Linq;
using ProjectSally.DatabaseExtensions;
using Melvovex.Database;
using System.Threading.Tasks;
using ProjectSally.Model;
using ProjectSally.Ssi;
using ProjectSally.Foundation;
using ProjectSally.View;
using Melvovex.Calc;

namespace ProjectSally.ViewModel
{
    public class StakeoutSetupViewModel : BaseProgramViewModel
    {
        public StakeoutModel Model => StakeoutModel.Instance();

        public StakeoutSetupViewModel() : base(ProgramType.Stakeout)
        {
            // Buttons 0, 1, 2, 3 and 5 get captions here; button 4 keeps whatever the base class
            // gives it.
            IsUsePart = true;
            SetButtonText(0, Properties.Resources.End);
            SetButtonText(1, Properties.Resources.PointRegist);
            SetButtonText(2, Properties.Resources.Condition);
            SetButtonText(3, Properties.Resources.ZeroSet);
            SetButtonText(5, Properties.Resources.Next);
        }

        public override void OnShown()
        {
            // Initialize runs first, so values not restored below keep their reset state.
            Model.Initialize();

            var part = GetPart();

            if (part != null)
            {
                // Only the first setup row for the part is used. Point lookups can yield null when
                // a coordinate row is missing, and CheckInput rejects such points later.
                var ss = Database.Select<DbStakeoutSetup>(WhereSelector.Gen("PartId", part.Id)).FirstOrDefault();
                if (ss != null)
                {
                    Model.InstrumentPoint = Database.Select<DbCoordinateExt>(WhereSelector.Gen("Id", ss.InstCoordId)).FirstOrDefault();
                    Model.BacksightPoint = Database.Select<DbCoordinateExt>(WhereSelector.Gen("Id", ss.BacksightCoordId)).FirstOrDefault();
                    Model.InstrumentHeight = ss.Hi;
                    Model.Is3DStakeout = ss.Is3D;
                }
            }
            else
            {
                // Without a part, the last instrument values saved by OnButton5 are reused.
                Model.InstrumentPoint = InstrumentData.LastInstrumentPoint;
                Model.BacksightPoint = InstrumentData.LastBacksightPoint;
                Model.InstrumentHeight = InstrumentData.LastInstrumentHeight;
                // 測設情報をリセットするため、閉じるボタンを押さずにトップメニューから同じプログラム
                // に入った場合
                Model.CurrentTsuikaiInfo = null;
                Model.CurrentStation = null;
            }
        }

        public override void OnButton0()
        {
            BaseViewModel.Program.End();
        }

        public override async void OnButton1()
        {
            // Setup is awaited first because it creates the part and its setup row when missing;
            // on invalid input nothing further happens.
            if (!await Setup())
                return;

            var part = GetPart();
            var selector = WhereSelector.Gen("PartId", part.Id);
            var dbs = Database.SelectFirst<DbStakeoutSetup>(selector);
            BaseViewModel.Popup.Show(PopupType.AddStakeoutPoint, dbs);
        }

        public override void OnButton2()
        {
            BaseViewModel.Popup.Show(PopupType.StakeoutCondition, null);
        }

        public override async void OnButton3()
        {
            if (await App.Confirm(Properties.Resources.Confirm, Properties.Resources.AlertCoordCollect0Set, IconType.Confirm))
            {
                // Sets the current horizontal reading to zero after the user confirms.
                AngleManager.SetHorizontalAngle(MeasureData.HA, 0, false);
            }
        }

        public override async void OnButton5()
        {
            if (!await Setup())
                return;

            var part = GetPart();

            // 前測結果
            // 保存時は編集及び削除不可
            var dbs = Database.Select<DbStakeoutSetup>(WhereSelector.Gen("PartId", part.Id)).FirstOrDefault();
            // When an earlier stakeout record exists for this setup, its point is preselected from
            // the current coordinate list; no match leaves StakeoutPoint null.
            var sd = Database.Select<DbStakeoutData>(WhereSelector.Gen("SetupId", dbs.Id)).FirstOrDefault();
            if (sd != null)
            {
                Model.StakeoutPoint = CoordDataModel.CurrentCoordinates.FirstOrDefault(x => x.Id == sd.StakeoutCoordId);
            }

            // Saved so that a later OnShown without a part can restore these values.
            InstrumentData.LastInstrumentPoint = Model.InstrumentPoint;
            InstrumentData.LastInstrumentHeight = Model.InstrumentHeight;
            InstrumentData.LastBacksightPoint = Model.BacksightPoint;
            InstrumentData.SetGz(MeasureData.HA, false, false);

            // 随開情報の新規登録
            // 前測点登録
            // 器械点登録
            // コリメーション登録
            // -----------------------------------------------------
            // セットアップ情報
            // -----------------------------------------------------
            var partID = part.Id;
            var infoID = 0;

            // A session already holding info reuses it; otherwise the part's first DbTsuikaiInfo
            // row is loaded, and a new one is built from the RegTsuikai settings when none exists.
            if (Model.CurrentTsuikaiInfo == null)
            {
                var ti = Database.SelectFirst<DbTsuikaiInfo>(WhereSelector.Gen("PartId", partID));
                Model.CurrentTsuikaiInfo = ti;
                if (ti == null)
                {
                    var info = new DbTsuikaiInfo(partID,
                        (int)ProjectManager.GetContainer<RegTsuikai>().Multilateral.Horizontal,
                        (int)ProjectManager.GetContainer<RegTsuikai>().Multilateral.Vertical,
                        (int)ProjectManager.GetContainer<RegTsuikai>().Multilateral.Distance,
                        (int)ProjectManager.GetContainer<RegTsuikai>().Boundary.Horizontal,
                        (int)ProjectManager.GetContainer<RegTsuikai>().Boundary.Vertical,
                        (int)ProjectManager.GetContainer<RegTsuikai>().Boundary.Distance,
                        (int)ProjectManager.GetContainer<RegTsuikai>().Protruding.Horizontal,
                        (int)ProjectManager.GetContainer<RegTsuikai>().Protruding.Vertical,
                        (int)ProjectManager.GetContainer<RegTsuikai>().Protruding.Distance);

                    // A failed insert stops here, before any station or collimation row is written
                    // and without changing page.
                    if (!Database.InsertOrUpdate(info))
                        return;

                    Model.CurrentTsuikaiInfo = info;
                }
            }

            // CurrentTsuikaiInfo is non-null at this point, because every path above either sets
            // it or returns.
            infoID = Model.CurrentTsuikaiInfo.Id;

            // -----------------------------------------------------
            // 前測情報
            // -----------------------------------------------------
            // コリメーションは0ディグリいれるとトータル観測ユーティリティで評価
            // されない。また器械、反射鏡が動いて計算されるとコリメーションが
            // 小さくなるので良くない
            // 3D随開時は器械座標を1回登録し、
            // 別観測で新データを追加していく

            int stationID = 0;
            var endDate = DateTime.Now;
            if (Model.CurrentStation == null)
            {
                // 新器械点
                stationID = 0;
            }
            else
            {
                // 再セットアップ
                stationID = Model.CurrentStation.Id;
                endDate = Model.CurrentStation.EndDate;
            }

            // 再セットアップで前測点だけ追加していく場合はオーダーと開始日時に区別つかない。
            int order = 1;
            var startDate = DateTime.Now;
            double scale = ProjectManager.GetContainer<RegCorr>().ScaleFactor;
            double elevation = ProjectManager.GetContainer<RegCorr>().ProjectionHeight;
            double temperature = ProjectManager.GetContainer<RegCorr>().Temperature;
            double pressure = StatusManager.GetPressure();
            // The live pressure reading is used when available; NaN falls back to the configured
            // pressure.
            pressure = double.IsNaN(pressure) ? ProjectManager.GetContainer<RegCorr>().Pressure : pressure;
            int weather = (int)ProjectManager.GetContainer<RegEnv>().Weather;
            int wind = (int)ProjectManager.GetContainer<RegEnv>().Wind;

            double hi = Model.InstrumentHeight;

            // 3Dトラッキングが途中で切れるとデータに不整合が生じるかも
            // とりあえず起動毎に追加
            var st = Database.SelectLast<DbTsuikaiStation>(WhereSelector.Gen("TsuikaiInfoID", infoID));
            int tsid = 0;
            // The last station's id is reused only when it matches the current session's station.
            // Example: with CurrentStation null, stationID is 0, so a last station with id 5 does
            // not match and tsid stays 0. If CurrentStation.Id is 5 and the last row is also 5,
            // that row is written again.
            if (st != null && st.Id == stationID)
            {
                tsid = st.Id;
            }
            st = new DbTsuikaiStation(tsid, infoID, Model.InstrumentPoint.Id, hi,
                scale, elevation, temperature, pressure, weather, wind, order, startDate, startDate);

            if (!Database.InsertOrUpdate(st))
            {
                // 登録エラーが発生しました
                return;
            }
            // Kept so that pressing Next again in the same session rewrites this station instead
            // of adding another.
            Model.CurrentStation = st;

            // NaN readings are replaced by the same tiny non-zero constant that is also passed as
            // a fixed field of the collimation row below.
            double ha = double.IsNaN(MeasureData.HA) ? 0.000000000000000000000000000000000001 : MeasureData.HA;
            double va = double.IsNaN(MeasureData.VA) ? 0.000000000000000000000000000000000001 : MeasureData.VA;//FCは前測点を測っている時点でVAは取れている
            double sdv = double.IsNaN(MeasureData.SD) ? 0.000000000000000000000000000000000001 : MeasureData.SD;
            // Selects the non-prism constant when direct reflex is active, and the prism constant
            // otherwise.
            var prism = (TargetsManager.IsDirectReflex ? InstrumentDataModel.Instance().NonPrismConst : InstrumentDataModel.Instance().PrismConst);
            var collim = new DbCollimationData(
                0,
                Model.CurrentStation.Id,
                (int)SDType.Slope,
                1,
                Model.CurrentTsuikaiInfo.Id,
                Model.BacksightPoint.Id,
                0.000000000000000000000000000000000001,
                ha,
                va,
                sdv,
                sdv,
                0,
                prism,
                1,
                1);
            bool ret = Database.Insert(collim);
            await NextPage();
        }

        public override async void OnMeasure()
        {
            // Measurement is stopped before reading results; the dialog appears only when a slope
            // distance was obtained and both points are set.
            await StopMeasure();
            if (!double.IsNaN(MeasureData.SD))
            {
                if (Model.InstrumentPoint != null && Model.BacksightPoint != null)
                {
                    double d1, d2, d3;

                    // d2 is compared with the measured horizontal distance. Example: d2 = 100.005
                    // and HD = 100.000 display a difference of 0.005m, with every value shown to
                    // three decimals.
                    Melvovex.TotalStation.Calc.BasicCalc.Distance(Model.InstrumentXyz, Model.BacksightXyz, out d1, out d2, out d3);
                    await App.Information(Properties.Resources.BetweenBacksightCheck,
                                    Properties.Resources.BetweenCoordinateDistance + "： " + d2.ToString("F3") + "m" + Environment.NewLine +
                                    Properties.Resources.BetweenMeasuredDistance + "： " + MeasureData.HD.ToString("F3") + "m" + Environment.NewLine +
                                    Properties.Resources.BetweenPointDistanceSub + "  ： " + (d2 - MeasureData.HD).ToString("F3") + "m", IconType.Information);
                }
            }
        }

        private async Task<bool> Setup()
        {
            if (!await CheckInput())
                return false;

            DbStakeoutSetup dbs;
            // With no part yet, a new stakeout part is created with an empty name, together with a
            // default setup row whose fields are overwritten below.
            if (GetPart() == null)
            {
                // PartDBを新規登録
                var id = NewPart(ProgramType.Stakeout, "");

                // 存在しないので追加
                dbs = new DbStakeoutSetup(id, 0, 0, 0d, true);
            }
            else
            {
                var id = ExistPart();

                // 測設情報を取得
                var selector = WhereSelector.Gen("PartId", id);
                dbs = Database.SelectFirst<DbStakeoutSetup>(selector);
                if (dbs == null)
                    dbs = new DbStakeoutSetup(id, 0, 0, 0d, true);
            }

            // dbs is set on every path above, so the current inputs are always copied into it and
            // saved.
            if (dbs != null)
            {
                // テーブルに入れた段階で計算は終わらせておかないと次機種からの
                // インポートで正しく呼び出せなくなる。
                dbs.InstCoordId = Model.InstrumentPoint.Id;
                dbs.BacksightCoordId = Model.BacksightPoint.Id;
                dbs.Hi = Model.InstrumentHeight;
                dbs.Is3D = Model.Is3DStakeout;
                Database.InsertOrUpdate(dbs);
            }
            return true;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure with an error dialog. Each point must
        /// be selected, have a non-zero Id, exist in CoordDataModel and be valid.
        /// </summary>
        private async Task<bool> CheckInput()
        {
            if (Double.IsNaN(Model.InstrumentHeight))
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputInstrumentHeight, IconType.Error);
                return false;
            }
            if (Model.InstrumentPoint == null)
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertSelectInstrumentPoint, IconType.Error);
                return false;
            }
            if (Model.InstrumentPoint.Id == 0 || CoordDataModel.GetPointById(Model.InstrumentPoint.Id) == null || !Model.InstrumentPoint.IsValid)
            {
                await App.Error(Properties.Resources.Error, Properties.Resources.AlertNotRegistInstrumentPoint, IconType.Error);
                return false;
            }
            if (Model.BacksightPoint == null)
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertSelectBacksightPoint, IconType.Error);
                return false;
            }
            if (Model.BacksightPoint.Id == 0 || CoordDataModel.GetPointById(Model.BacksightPoint.Id) == null || !Model.BacksightPoint.IsValid)
            {
                await App.Error(Properties.Resources.Error, Properties.Resources.AlertNotRegistBacksightPoint, IconType.Error);
                return false;
            }

            // In 3D mode an instrument point without Z is allowed only after confirmation, and its
            // Z is then set to 0 on the model's point object.
            if (Model.Is3DStakeout && Model.InstrumentPoint.Z.IsEmpty())
            {
                if (!await App.Confirm(Properties.Resources.Confirm, Properties.Resources.AlertCoordCollectConfirmHeight, IconType.Confirm))
                {
                    return false;
                }
                Model.InstrumentPoint.Z = 0;
            }
            return true;
        }
    }
}
