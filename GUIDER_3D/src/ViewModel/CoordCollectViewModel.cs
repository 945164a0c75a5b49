/*
 * Runs the setup step of a coordinate collection: the instrument point, instrument height and
 * backsight are entered, the horizontal angle can be zeroed, and Next saves the setup and moves
 * on. On Next, the model data is recorded under a part and InstrumentData is filled. The plan
 * information row for that part is then found or created, a station row is written, and one
 * collimation row is inserted for the backsight reading. The shared CoordCollectModel carries the
 * current plan information and station between calls, and the record screen later updates the
 * station's end time through it.
 */
using System;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Ssi;
using ProjectSally.View;
using Melvovex.Database;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// CoordCollectViewModelクラス
    /// </summary>
    public class CoordCollectViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// CoordCollectModel取得
        /// </summary>
        public CoordCollectModel Model => _model;

        //*************************************************************
        // プライベート変数
        //*************************************************************
        #region プライベート変数

        // CoordCollectModel
        private CoordCollectModel _model = CoordCollectModel.Instance();

        #endregion

        //*************************************************************
        // コンストラクタ
        //*************************************************************
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CoordCollectViewModel() : base(ProgramType.CoordCollect)
        {
            IsUsePart = true;
        }

        #endregion

        //*************************************************************
        // パブリック関数
        //*************************************************************
        #region パブリック関数

        public override async void OnButton0()
        {
            // End clears the shared model's data before leaving, because this same instance is
            // reused the next time the program starts.
            _model.ClearData();
            await ProgramEnd();
        }

        public override async void OnButton3()
        {
            try
            {
                //基準点方向角をセットダイアログ
                var setup = await App.Confirm(Properties.Resources.Confirm,
                    Properties.Resources.AlertCoordCollect0Set, IconType.Confirm);
                // After confirmation, the current horizontal direction is set to an angle of 0.
                // Any exception from the dialog or the angle call is discarded, and the screen
                // stays as it was.
                if (setup)
                    AngleManager.SetHorizontalAngle(MeasureData.HA, 0d);
            }
            catch
            {
            }
        }

        public override async void OnButton5()
        {
            // Nothing is saved when CheckInput fails.
            if (!await _model.CheckInput())
            {
                
                return;
            }
            // Records go under the existing part when there is one; otherwise a new part is
            // created.
            int partId = 0;
            DbPart part = GetPart();
            if (part == null)
            {
                partId = NewPart(ProgramType.CoordCollect);
                // The cached plan information and station belong to an earlier part, so they are
                // cleared here and looked up again below.
                this.Model.CurrentTsuikaiInfo = null;
                this.Model.CurrentStation = null;
            }
            else
                partId = ExistPart();
            // A failed RecodeData shows an error and stops before InstrumentData or any further
            // database row is touched.
            if (!_model.RecodeData(partId))
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertFailedToRegistDatabase, IconType.Error);
                return;
            }

            // These values become the last instrument point, instrument height and backsight, and
            // the current HA is passed to SetGz.
            InstrumentData.LastInstrumentPoint = Model.InstSelectCoord;
            InstrumentData.LastInstrumentHeight = Model.Hi;
            InstrumentData.LastBacksightPoint = Model.BackSelectCoord;
            InstrumentData.SetGz(MeasureData.HA, false, false);

            //DB登録
            #region 登録
            int paID = partId;
            //計画情報
            int tiID = 0;
            // Cached plan information is reused. Otherwise it is looked up by part, and if the
            // part has none, a new row is built from the Multilateral, Boundary and Protruding
            // settings, each cast to int.
            if (this.Model.CurrentTsuikaiInfo == null)
            {
                DbTsuikaiInfo ti = Database.SelectFirst<DbTsuikaiInfo>(WhereSelector.Gen("PartId", paID));
                this.Model.CurrentTsuikaiInfo = ti;
                if (ti is null)
                {
                    DbTsuikaiInfo info = new DbTsuikaiInfo(paID,
                        (int)ProjectManager.GetContainer<RegTsuikai>().Multilateral.Horizontal,
                        (int)ProjectManager.GetContainer<RegTsuikai>().Multilateral.Vertical,
                        (int)ProjectManager.GetContainer<RegTsuikai>().Multilateral.Distance,
                        (int)ProjectManager.GetContainer<RegTsuikai>().Boundary.Horizontal,
                        (int)ProjectManager.GetContainer<RegTsuikai>().Boundary.Vertical,
                        (int)ProjectManager.GetContainer<RegTsuikai>().Boundary.Distance,
                        (int)ProjectManager.GetContainer<RegTsuikai>().Protruding.Horizontal,
                        (int)ProjectManager.GetContainer<RegTsuikai>().Protruding.Vertical,
                        (int)ProjectManager.GetContainer<RegTsuikai>().Protruding.Distance);
                    // A failed insert ends the handler without a message, and CurrentTsuikaiInfo
                    // stays null.
                    if (!Database.InsertOrUpdate(info))
                        return;
                    this.Model.CurrentTsuikaiInfo = info;
                }
            }
            // CurrentTsuikaiInfo is non-null on every path that reaches this line.
            tiID = this.Model.CurrentTsuikaiInfo.Id;

            //観測所情報
            int stationID = 0;
            DateTime endDate = DateTime.Now;
            if (this.Model.CurrentStation == null)
                stationID = 0;
            else
            {
                stationID = this.Model.CurrentStation.Id;
                endDate = this.Model.CurrentStation.EndDate;
            }
            // The station uses order 1, a start time of now, and correction and environment values
            // from the registry.
            int order = 1;
            DateTime startDate = DateTime.Now;
            double scale = ProjectManager.GetContainer<RegCorr>().ScaleFactor;
            double elevation = ProjectManager.GetContainer<RegCorr>().ProjectionHeight;
            double temperature = ProjectManager.GetContainer<RegCorr>().Temperature;
            // Pressure comes from StatusManager, and a NaN reading falls back to the registry
            // pressure.
            double pressure = StatusManager.GetPressure();
            pressure = double.IsNaN(pressure) ?
                    ProjectManager.GetContainer<RegCorr>().Pressure : pressure;
            int weather = (int)ProjectManager.GetContainer<RegEnv>().Weather;
            int wind = (int)ProjectManager.GetContainer<RegEnv>().Wind;
            double hi = this.Model.Hi;

            ///観測所作成
            DbTsuikaiStation station = Database.SelectLast<DbTsuikaiStation>(WhereSelector.Gen("TsuikaiInfoID", tiID));
            int tsid = 0;
            // The last station for this plan information supplies its Id, so InsertOrUpdate
            // replaces that station. When there is none, Id 0 is used for a new row.
            if (station != null)
            {
                tsid = station.Id;
            }
            // The start time is passed for both date arguments of the station.
            station = new DbTsuikaiStation(
                tsid,
                tiID,
                this.Model.InstSelectCoord.Id,
                hi,
                scale,
                elevation,
                temperature,
                pressure,
                weather,
                wind,
                order,
                startDate,
                startDate);
            // A failed station write ends the handler silently, and CurrentStation keeps its
            // previous value.
            if (!Database.InsertOrUpdate(station))
            {
                return;
            }
            // The collimation row below and the record screen both use this station.
            this.Model.CurrentStation = station;

            //座標コレクタ記録
            double ha = double.IsNaN(MeasureData.HA) ? 1e-37 : MeasureData.HA;
            // NaN angle and distance readings are stored as 1e-37 instead, and the distance is
            // written to two fields.
            double va = double.IsNaN(MeasureData.VA) ? 1e-37 : MeasureData.VA;
            double sd = double.IsNaN(MeasureData.SD) ? 1e-37 : MeasureData.SD;//属性記録用に必要（P08Heightはsdをい入れている。MinとMaxは無し）
            // The non-prism constant is used when TargetsManager reports direct reflex; otherwise
            // the prism constant is used.
            int prism = TargetsManager.IsDirectReflex ?
                InstrumentDataModel.Instance().NonPrismConst : InstrumentDataModel.Instance().PrismConst;
            // One H-type row links the station, the plan information and the backsight point's Id
            // with the readings and the prism constant.
            DbCollimationData item = new DbCollimationData(0,
                this.Model.CurrentStation.Id,
                (int)MeasureDataType.H,
                1,
                this.Model.CurrentTsuikaiInfo.Id,
                this.Model.BackSelectCoord.Id,
                1e-37,
                ha,
                va,
                sd,
                sd,
                0d,
                prism,
                1,
                1);
            bool ret = Database.Insert(item);
            #endregion
            // Moves on to the next page after the collimation row has been written.
            await NextPage();
        }

        public override void OnShown()
        {
            // When the vision container reports a flipped image, ServoManager changes face before
            // the screen is set up.
            if(VisionManager.Container != null)
            {
                if(VisionManager.Container.IsImageFlipped)
                {
                    ServoManager.ChangeFace();
                }
            }

            // The buttons are set first, and then Init loads the model for the current part.
            SetButton();
            Init();
            RaisePropertyChanged(nameof(Model));
        }

        #endregion

        //*************************************************************
        // プライベート関数
        //*************************************************************
        #region プライベート関数

        private void SetButton()
        {
            SetButtonText(0, Properties.Resources.End);
            SetButtonText(1, string.Empty);
            SetButtonText(2, string.Empty);
            SetButtonText(3, "0セット");
            SetButtonText(4, string.Empty);
            SetButtonText(5, Properties.Resources.Next);
        }

        private void Init()
        {
            int id = 0;
            DbPart part = GetPart();
            // The id stays 0 when GetPart returns null, and the model is initialised with that
            // value.
            if (part != null)
            {
                id = part.Id;
            }
            _model.Init(id);
            RaisePropertyChanged(nameof(Model));
        }

        #endregion
    }
}
