/*
 * Holds the state of one instrument setup in a single shared instance: the selected instrument
 * coordinate, instrument height, correction values (scale, elevation, temperature, pressure, PPM,
 * weather, wind), timing strings and the observation points loaded for the current station record.
 * Init loads from one of two sources. SetData takes project defaults from the RegCorr, RegEnv and
 * RegTsuikai containers and starts a one-second clock for StartTime. SetStationData takes the
 * values from CurrentStation and stops that clock. RecodeData, InsertData and DeleteData write or
 * remove DbTsuikaiStation rows and shift the Order of the sibling stations under the same
 * DbTsuikaiInfo to keep the sequence contiguous. InitCurrentPointList rebuilds CurrentPointList
 * from DbCollimationData rows, and the backsight, collimation, 1r and auto-measure helpers all
 * derive their results from that list, so it must be reloaded after the station changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ProjectSally.DatabaseExtensions;
using ProjectSally.ViewModel;
using Melvovex.Calc;
using Melvovex.Database;
using Database = Melvovex.Database;
using Melvovex.TotalStation.Calc;

namespace ProjectSally.Model
{
    /// <summary>
    /// 器械設置
    /// </summary>
    public class PlaneSurveyInstPointModel : BaseModel
    {
        //===============================================
        //==========       Variables     ================
        //===============================================
        /// <summary>
        /// インスタンス.
        /// </summary>
        private static PlaneSurveyInstPointModel _instance;

        /// <summary>
        /// 日付タイマー.
        /// </summary>
        private Timer _dateTimer;

        /// <summary>
        /// 対回情報
        /// </summary>
        public DbTsuikaiInfo CurrentTsuikaiInfo = null;

        /// <summary>
        /// 道程情報
        /// </summary>
        public DbRodeInfo CurrentRoadInfo = null;

        /// <summary>
        /// 対回観測
        /// </summary>
        public List<PlaneSurveyPointInfoBaseModel> CurrentPointList;
        /// <summary>
        /// Station record being edited. Null means no station is loaded: Init then falls back to
        /// project defaults, and the point getters return null or empty results.
        /// </summary>
        public DbTsuikaiStation CurrentStation = null;

        /// <summary>
        /// 対回番号
        /// </summary>
        public int TsuikaiNumber { get; set; } = 0;

        /// <summary>
        /// 再観測対回番号
        /// </summary>
        public int ReMeasureTsuikaiNumber { get; set; } = 0;

        /// <summary>
        /// 配点リスト
        /// </summary>
        public List<PlaneSurveyPointInfoBaseModel> PointList1r;

        /// <summary>
        /// 自動観測リスト
        /// </summary>
        public List<PlaneSurveyPointInfoBaseModel> AutoPointList;

        /// <summary>
        /// 探索中の点
        /// </summary>
        public PlaneSurveyPointInfoBaseModel SearchPoint;

        /// <summary>
        /// 自動観測モード
        /// </summary>
        public ProjectSally.ViewModel.AutoMeasureMode AutoMeasureMode = ViewModel.AutoMeasureMode.None;

        // 再観測フラグ
        public bool IsReMeasure1 = false;
        // 再観測フラグ
        public bool IsReMeasure2 = false;
        // 再観測フラグ
        public bool IsReMeasure3 = false;

        /// <summary>
        /// 新規観測かどうか
        /// </summary>
        public bool IsNewPoint = false;

        /// <summary>
        /// 選択対象
        /// </summary>
        private DbCoordinateExt _selectCoord;

        /// <summary>
        /// 器械高
        /// </summary>
        private double _hi;

        /// <summary>
        /// Placeholder shown for StartTime and EndTime when no time exists. SetData resets EndTime
        /// to it, and SetStationData uses it when the stored EndDate is new DateTime().
        /// </summary>
        private static readonly string DEFAULTTIME = "--:--:--";

        /// <summary>
        /// 縮尺係数
        /// </summary>
        private double _scale = ProjectManager.GetContainer<RegCorr>().ScaleFactor;

        /// <summary>
        /// 平均標高
        /// </summary>
        private double _elevation = ProjectManager.GetContainer<RegCorr>().ProjectionHeight;

        /// <summary>
        /// 温度
        /// </summary>
        private double _temperature = ProjectManager.GetContainer<RegCorr>().Temperature;

        /// <summary>
        /// 気圧
        /// </summary>
        private double _pressure = ProjectManager.GetContainer<RegCorr>().Pressure;

        /// <summary>
        /// PPM
        /// </summary>
        private double _ppm;

        /// <summary>
        /// 気象状態
        /// </summary>
        private int _weather = (int)ProjectManager.GetContainer<RegEnv>().Weather;

        /// <summary>
        /// 気象補正を使用するか
        /// </summary>
        private bool _useWeather = ProjectManager.GetContainer<RegCorr>().Weather;

        /// <summary>
        /// 風力
        /// </summary>
        private int _wind = (int)ProjectManager.GetContainer<RegEnv>().Wind;

        /// <summary>
        /// 観測日付.
        /// </summary>
        public string MeasureDate { get; set; } = DateTime.Today.ToString("yy/MM/dd");

        /// <summary>
        /// 観測開始時間.
        /// </summary>
        public string StartTime { get; set; } = DEFAULTTIME;

        /// <summary>
        /// 観測終了時間.
        /// </summary>
        public string EndTime { get; set; } = DEFAULTTIME;
        /// <summary>
        /// 観測順序.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 器械設置日時
        /// </summary>
        public DateTime StartDate { get; set; }

        //===============================================
        //==========       PRIVATE       ================
        //===============================================
        /// <summary>
        /// コンストラクタ.
        /// </summary>
        private PlaneSurveyInstPointModel()
        {
            // The lists are created here so that the Count checks in IsExistMeasureData,
            // SetNextPointNumber and SetPointList1r work before InitCurrentPointList has run.
            // AutoPointList stays null until SetAutoTsuikaiList creates it.
            CurrentPointList = new List<PlaneSurveyPointInfoBaseModel>();
            PointList1r = new List<PlaneSurveyPointInfoBaseModel>();
        }
        
        //===============================================
        //==========       Methods       ================
        //===============================================
        /// <summary>
        /// インスタンス取得
        /// </summary>
        public static PlaneSurveyInstPointModel Instance()
        {
            // Lazily creates the one shared instance. Every caller gets the same object, so its
            // fields persist between uses until PartDataClear or TsuikaiDataClear resets them.
            if (_instance == null)
                _instance = new PlaneSurveyInstPointModel();
            return _instance;
        }

        #region //===========        プロパティ        ================
        /// <summary>
        /// 選択対象
        /// </summary>
        public DbCoordinateExt SelectCoord
        {
            get
            {
                return _selectCoord;
            }
            set
            {
                // SetData and SetStationData assign _selectCoord directly, so those writes do not
                // go through this setter.
                Set(ref _selectCoord, value);
            }
        }
        /// <summary>
        /// 器械高
        /// </summary>
        public double Hi
        {
            get
            {
                return _hi;
            }
            set
            {
                // RecodeData and InsertData store _hi as the station's instrument height.
                // SetStationData reloads it from the station, and SetData leaves it unchanged.
                Set(ref _hi, value);
            }
        }
        /// <summary>
        /// 縮尺係数
        /// </summary>
        public double Scale
        {
            get
            {
                return _scale;
            }
            set
            {
                // SetData reloads this from RegCorr.ScaleFactor and SetStationData reloads it from
                // the station, both by writing the field directly.
                Set(ref _scale, value);
            }
        }
        /// <summary>
        /// 平均標高
        /// </summary>
        public double Elevation
        {
            get
            {
                return _elevation;
            }
            set
            {
                // The value is written into new station records as their Elevation by RecodeData
                // and InsertData.
                Set(ref _elevation, value);
            }
        }
        /// <summary>
        /// 温度
        /// </summary>
        public double Temperature
        {
            get
            {
                return _temperature;
            }
            set
            {
                // The new temperature is stored first so that the PPM calculation on the next line
                // uses it.
                Set(ref _temperature, value);
                // PPM is recomputed from the new temperature and the current pressure, or forced
                // to 0 when the weather correction is off. Changing UseWeather alone does not
                // recompute PPM; PPM is only refreshed on the next Temperature or Pressure
                // assignment.
                PPM = _useWeather ? CorrectionCalc.CalcPPM(_temperature, _pressure) : 0d;
            }
        }
        /// <summary>
        /// 気圧
        /// </summary>
        public double Pressure
        {
            get
            {
                return _pressure;
            }
            set
            {
                // The new pressure is stored before PPM is recomputed, mirroring the Temperature
                // setter.
                Set(ref _pressure, value);
                // SetData and SetStationData load the other correction fields directly and assign
                // Pressure through this property last, so the PPM calculation runs once, after all
                // its inputs are in place.
                PPM = _useWeather ? CorrectionCalc.CalcPPM(_temperature, _pressure) : 0d;
            }
        }	
        /// <summary>
        /// PPM
        /// </summary>
        public double PPM
        {
            get
            {
                return _ppm;
            }
            set
            {
                // PPM is never stored with a station record. It is always derived here or in the
                // Temperature and Pressure setters.
                Set(ref _ppm, value);
            }
        }
        /// <summary>
        /// 気象状態
        /// </summary>
        public int Weather
        {
            get
            {
                return _weather;
            }
            set
            {
                // SetData loads this from RegEnv as an int cast of its Weather value, and
                // SetStationData loads it from the station.
                Set(ref _weather, value);
            }
        }
        /// <summary>
        /// 気象補正を使用するか
        /// </summary>
        public bool UseWeather
        {
            get
            {
                return _useWeather;
            }
            set
            {
                // The setter does not recompute PPM. Callers who change this must also reassign
                // Temperature or Pressure for PPM to follow.
                Set(ref _useWeather, value);
            }
        }
        /// <summary>
        /// 風力
        /// </summary>
        public int Wind
        {
            get
            {
                return _wind;
            }
            set
            {
                // Stored with each new station record in RecodeData and InsertData, alongside the
                // weather value.
                Set(ref _wind, value);
            }
        }
        /// <summary>
        /// 視準点観測の対象かどうか
        /// </summary>
        public bool IsCollimationCheck { get; set; }
        /// <summary>
        /// 観測データが存在するかどうか
        /// </summary>
        public bool IsExistMeasureData
        {
            get
            {
                // True as soon as CurrentPointList holds any point, of any type or round,
                // including remeasured ones.
                return CurrentPointList.Count != 0;
            }
        }

        #endregion

        /// <summary>
        /// データ初期化
        /// </summary>
        public void Init()
        {
            // With no station loaded, defaults come from the project containers. Otherwise the
            // station's own stored values are shown.
            if (CurrentStation == null)
            {
                // SetData also starts the clock that keeps StartTime at the current time until a
                // station is saved or loaded.
                SetData();
            }
            else
            {
                // SetStationData stops that clock, so StartTime then shows the stored start time.
                SetStationData();
            }
        }

        /// <summary>
        /// 器械設置初期化
        /// </summary>
        public void SetData()
        {
            // The instrument coordinate comes from RegTsuikai.NextPointNo, which
            // SetNextPointNumber wrote when the previous setup was cleared.
            SetTsuikaiNextPoint();
            _scale = ProjectManager.GetContainer<RegCorr>().ScaleFactor;
            _elevation = ProjectManager.GetContainer<RegCorr>().ProjectionHeight;
            _temperature = ProjectManager.GetContainer<RegCorr>().Temperature;
            // Only the flag is loaded here. The PPM it controls is computed by the Pressure setter
            // a few lines on.
            _useWeather = ProjectManager.GetContainer<RegCorr>().Weather;
            // Pressure is set through its property last, after temperature, so PPM is worked out
            // from both new values and the weather flag loaded above.
            Pressure = ProjectManager.GetContainer<RegCorr>().Pressure;
            // Weather and wind come from RegEnv, not RegCorr, and are cast to int.
            _weather = (int)ProjectManager.GetContainer<RegEnv>().Weather;
            _wind = (int)ProjectManager.GetContainer<RegEnv>().Wind;
            // This is only the starting display value. The timer started below keeps overwriting
            // it every second.
            StartTime = DateTime.Now.ToString("HH:mm:ss");
            // A fresh setup has no end time yet, so any value left from a previously loaded
            // station is replaced.
            EndTime = DEFAULTTIME;

            // タイマーを起動
            InitTimer();

            // 次の順序を取得
            if (CurrentTsuikaiInfo == null)
                Order = 1;
            else
            {
                // A new setup goes after the last existing station of the current DbTsuikaiInfo.
                // Example: stations with Order 1, 2 and 4 give Order 5. With no DbTsuikaiInfo, or
                // no stations under it, Order stays 1.
                Order = 1;
                // Only stations belonging to the current DbTsuikaiInfo are counted.
                var selector = WhereSelector.Gen("TsuikaiInfoID", CurrentTsuikaiInfo.Id);
                var results = Database.Database.Select<DbTsuikaiStation>(selector);
                if (results.Count() == 0)
                    return;

                // The stations are sorted by Order before the last is taken, so the highest Order
                // wins whatever order the database returns them in.
                var last = results.OrderBy(x => x.Order).LastOrDefault();
                if (last != null)
                    Order = last.Order + 1;
            }
        }

        /// <summary>
        /// Copies the stored station values into this model. It returns without changes when no
        /// station is loaded, so the clock keeps running in that case.
        /// </summary>
        public void SetStationData()
        {
            if (CurrentStation == null)
                return;

            // タイマーを停止
            DeInitTimer();

            //Inst坐標
            var instCoordData = CoordDataModel.GetPointFormFull(CurrentStation.InstCoordNo);
            // If the instrument coordinate number is not found in the coordinate file, the
            // previously selected coordinate is kept.
            if (instCoordData != null)
                _selectCoord = instCoordData;

            // These fields are written directly and do not go through the property setters.
            _hi = CurrentStation.Hi;
            _scale = CurrentStation.Scale;
            _elevation = CurrentStation.Elevation;
            _temperature = CurrentStation.Temperature;
            // Assigning through the property recomputes PPM from the temperature loaded just
            // above. _useWeather is not reloaded from the station, so it keeps whatever value it
            // already had.
            Pressure = CurrentStation.Pressure;
            _weather = CurrentStation.Weather;
            _wind = CurrentStation.Wind;
            // Order, StartDate and the date and time strings are all taken from the stored record,
            // replacing the values SetData computed.
            Order = CurrentStation.Order;
            StartDate = CurrentStation.StartDate;
            // The date string keeps the yy/MM/dd layout used by the MeasureDate initializer.
            MeasureDate = StartDate.Date.ToString("yy/MM/dd");
            StartTime = StartDate.ToString("HH:mm:ss");
            if (CurrentStation.EndDate != null)
            {
                // An EndDate equal to new DateTime() marks a station whose end was never recorded,
                // and it is shown as the placeholder instead of a time.
                EndTime = CurrentStation.EndDate.CompareTo(new DateTime()) == 0 ? DEFAULTTIME : CurrentStation.EndDate.ToString("HH:mm:ss");
            }
            else
                EndTime = DEFAULTTIME;
        }

        /// <summary>
        /// 背面観測点のデータを取得
        /// </summary>
        public PlaneSurveyPointInfoBackSightModel GetDataBackSight(int tsuikaiNumber)
        {
            // A remeasured backsight for the round is preferred over the original one. An ID of 0
            // means that kind is not stored, which triggers the fallback. Both overloads need
            // CurrentStation to be set, because the two-argument overload returns null without it.
            var ret = GetDataBackSight(tsuikaiNumber, true);
            if (ret.ID == 0)
            {
                ret = GetDataBackSight(tsuikaiNumber, false);
            }
            // The result is a new object with its fields copied, so callers can edit it without
            // altering the entries in CurrentPointList. SelectCoord is the same object reference,
            // not a copy.
            var wret = new PlaneSurveyPointInfoBackSightModel();

            // When neither kind is stored, only the coordinate is carried over. That coordinate
            // comes from RegTsuikai.NextBacksightPointNo through the two-argument overload, and
            // the result is typed BackSight with DataType None.
            if (ret.ID == 0)
            {
                wret.TsuikaiType = TsuikaiPointType.BackSight;
                wret.DataType = TsuikaiType.None;
                wret.SelectCoord = ret.SelectCoord;
            }
            else
            {
                wret.ID = ret.ID;
                wret.TsuikaiStationID = ret.TsuikaiStationID;
                wret.DataType = ret.DataType;
                wret.TsuikaiType = ret.TsuikaiType;
                wret.TsuikaiNumber = ret.TsuikaiNumber;
                wret.HA = ret.HA;
                wret.VA = ret.VA;
                wret.SD1 = ret.SD1;
                wret.SD2 = ret.SD2;
                wret.TH = ret.TH;
                wret.FCode = ret.FCode;
                wret.SelectCoord = ret.SelectCoord;
                wret.PrismConstant = ret.PrismConstant;
                wret.Order = ret.Order;
                wret.InputType = ret.InputType;
            }
            return wret;
        }

        /// <summary>
        /// 部単位の情報を設定する
        /// </summary>
        /// <param name="partID"></param>
        public void SetCurrentTsuikaiInfo(int partID)
        {
            // Looks up the DbTsuikaiInfo for the part number.
            var selector = WhereSelector.Gen("PartId", partID);
            var currentTsuikaiInfo = Database.Database.SelectFirst<DbTsuikaiInfo>(selector);
            // When no DbTsuikaiInfo exists for the part, the previously set CurrentTsuikaiInfo is
            // kept, not cleared.
            if (currentTsuikaiInfo != null)
                CurrentTsuikaiInfo = currentTsuikaiInfo;
        }

        /// <summary>
        /// 背面観測点のデータを取得
        /// </summary>
        public PlaneSurveyPointInfoBackSightModel GetDataBackSight(int tsuikaiNumber, bool isReMeasure)
        {
            // Without a station there are no loaded points to search, so null is returned.
            if (CurrentStation == null)
            {
                return null;
            }

            List<PlaneSurveyPointInfoBaseModel> observePointList;

            // isReMeasure chooses between the remeasured and the original backsight lists. Each
            // list holds only points of that exact type.
            if (isReMeasure)
            {
                observePointList = GetTsuikaiTypeList(TsuikaiPointType.BackSightReMeasure);
            }
            else
            {
                observePointList = GetTsuikaiTypeList(TsuikaiPointType.BackSight);
            }

            // If several backsight points share the round number, the first in CurrentPointList
            // order is returned.
            var point = observePointList.Where(x => x.TsuikaiNumber == tsuikaiNumber).FirstOrDefault();

            //存在する場合はその点の情報を返す
            //存在しない場合はRegTsuikaiの後視点を返す
            if (point == null)
            {
                // A placeholder is built. Callers compare its ID with 0 to tell it apart from a
                // stored point.
                point = new PlaneSurveyPointInfoBackSightModel();

                // RegTsuikai.NextBacksightPointNo is set by SetNextPointNumber to the previous
                // setup's instrument point. A value of 0 leaves SelectCoord unset.
                int pointNo = ProjectManager.GetContainer<RegTsuikai>().NextBacksightPointNo;
                if (pointNo != 0)
                {
                    //なければnullが返る
                    point.SelectCoord = CoordDataModel.GetPointFormFull(pointNo);
                }
            }

            // InitCurrentPointList creates both backsight types as
            // PlaneSurveyPointInfoBackSightModel, so the cast holds for loaded points as well as
            // for the placeholder.
            return (PlaneSurveyPointInfoBackSightModel)point;
        }

        /// <summary>
        /// 視準点観測点のデータを取得
        /// </summary>
        public List<PlaneSurveyPointInfoCollimationModel> GetDataCollimationList(int tsuikaiNumer)
        {
            // The returned list is always a new list, empty when no station is loaded or no points
            // match.
            var points = new List<PlaneSurveyPointInfoCollimationModel>();

            if (CurrentStation == null)
            {
                return points;
            }

            // Only original collimation points are gathered, not remeasured ones, and they keep
            // their order in CurrentPointList.
            var observePointList = GetTsuikaiTypeList(TsuikaiPointType.Collimation);

            if (observePointList.Count > 0)
            {
                foreach (var item in observePointList)
                {
                    if (item.TsuikaiNumber == tsuikaiNumer)
                    {
                        // The cast holds for loaded points, because InitCurrentPointList builds
                        // every non-backsight type as a PlaneSurveyPointInfoCollimationModel.
                        points.Add((PlaneSurveyPointInfoCollimationModel)item);
                    }
                }
            }
            return points;
        }

        /// <summary>
        /// 視準点観測点のデータを取得
        /// </summary>
        public PlaneSurveyPointInfoCollimationModel GetDataCollimation()
        {
            // Without a station, null is returned rather than a new template.
            if (CurrentStation == null)
            {
                return null;
            }

            // 再観測を取得
            var observePointList = GetTsuikaiTypeList(TsuikaiPointType.CollimationReMeasure);

            // Remeasured collimation points take priority. The original ones are used only when no
            // remeasure exists.
            if (observePointList.Count == 0)
            {
                observePointList = GetTsuikaiTypeList(TsuikaiPointType.Collimation);
            }

            if (observePointList.Count > 0)
            {
                // Angles are converted from radians to DMS on a copy, so the stored values in the
                // list stay in radians.
                var src = observePointList[0] as PlaneSurveyPointInfoCollimationModel;
                // The result stays null if the first entry is not a collimation model.
                PlaneSurveyPointInfoCollimationModel ret = null;
                if (src != null)
                {
                    ret = new PlaneSurveyPointInfoCollimationModel();
                    ret.ID = src.ID;
                    ret.TsuikaiStationID = src.TsuikaiStationID;
                    ret.DataType = src.DataType;
                    ret.TsuikaiType = src.TsuikaiType;
                    ret.TsuikaiNumber = src.TsuikaiNumber;
                    ret.SD1 = src.SD1;
                    ret.SD2 = src.SD2;
                    ret.TH = src.TH;
                    ret.FCode = src.FCode;
                    ret.SelectCoord = src.SelectCoord;
                    ret.PrismConstant = src.PrismConstant;
                    ret.Order = src.Order;
                    ret.InputType = src.InputType;
                    // InteriorAngle is copied as stored, without the DMS conversion that is
                    // applied to HA and VA below.
                    ret.InteriorAngle = src.InteriorAngle;
                    ret.HA = AngUtil.RadToDms(src.HA);
                    ret.VA = AngUtil.RadToDms(src.VA);

                }
                // Only the first point of the chosen list is returned, whatever its round number.
                return ret;
            }
            else
            {
                // 新規に作る
                PlaneSurveyPointInfoCollimationModel ret = new PlaneSurveyPointInfoCollimationModel();
                // A new collimation template reuses the target height of the round-0 backsight
                // when one is stored. Otherwise TH keeps the model's default.
                var backPoint = GetDataBackSight(0);
                if (backPoint.ID != 0)
                    ret.TH = backPoint.TH;
                ret.TsuikaiType = TsuikaiPointType.Collimation;
                ret.DataType = TsuikaiType.Multilateral;
                // The template starts as the first Multilateral collimation point.
                ret.Order = 1;
                return ret;
            }
        }

        /// <summary>
        /// 指定対回のリストを取得
        /// </summary>
        public List<PlaneSurveyPointInfoBaseModel> GetTsuikaiNumberList(int tsuikaiNumer)
        {
            // A negative round number returns an empty list rather than filtering.
            if (tsuikaiNumer < 0)
            {
                return new List<PlaneSurveyPointInfoBaseModel>();
            }

            // The filtered result is a new list, but it holds the same point objects as
            // CurrentPointList, so edits to those points show in both.
            if (CurrentPointList == null)
                return new List<PlaneSurveyPointInfoBaseModel>();
            else
                return CurrentPointList.Where(x => x.TsuikaiNumber == tsuikaiNumer).ToList();
        }

        /// <summary>
        /// 器械設置を保存
        /// </summary>
        public bool RecodeData(int partID)
        {
            // Saves the current setup in three steps, each returning false on failure: the
            // DbTsuikaiInfo for the part, the instrument coordinate, and the station row. Steps
            // that already succeeded are not rolled back. _selectCoord must be set before calling.
            // A part number of 0 is rejected before anything is written.
            if (partID == 0)
            {
                // 部番が指定されていない
                return false;
            }

            // 新規なのかどうか
            int tsuikaiInfoID = 0;
            // The first save for a part creates its DbTsuikaiInfo, with the horizontal, vertical
            // and distance counts for the three types taken from RegTsuikai as ints.
            if (CurrentTsuikaiInfo == null)
            {
                // 対回情報を新たに作る
                var newTsuikaiInfo = new DbTsuikaiInfo(
                    partID,
                    (int)ProjectManager.GetContainer<RegTsuikai>().Multilateral.Horizontal,
                    (int)ProjectManager.GetContainer<RegTsuikai>().Multilateral.Vertical,
                    (int)ProjectManager.GetContainer<RegTsuikai>().Multilateral.Distance,
                    (int)ProjectManager.GetContainer<RegTsuikai>().Boundary.Horizontal,
                    (int)ProjectManager.GetContainer<RegTsuikai>().Boundary.Vertical,
                    (int)ProjectManager.GetContainer<RegTsuikai>().Boundary.Distance,
                    (int)ProjectManager.GetContainer<RegTsuikai>().Protruding.Horizontal,
                    (int)ProjectManager.GetContainer<RegTsuikai>().Protruding.Vertical,
                    (int)ProjectManager.GetContainer<RegTsuikai>().Protruding.Distance);
                // The Id read below comes from the same object just passed to InsertOrUpdate.
                if (!Database.Database.InsertOrUpdate(newTsuikaiInfo))
                {
                    return false;
                }
                // The new info becomes current only after it has been saved successfully.
                CurrentTsuikaiInfo = newTsuikaiInfo;
            }
            tsuikaiInfoID = CurrentTsuikaiInfo.Id;

            // 器械坐標を座標点ファイルに登録
            if (CoordDataModel.GetPoint(_selectCoord.No) == null)
            {
                // 新規に登録
                if (!CoordDataModel.Instance().AddCoord(_selectCoord))
                {
                    // A coordinate not yet in the coordinate file is added. The coordinate list is
                    // then rebuilt so that later lookups can find it.
                    return false;
                }

                // コレクションを調整
                CoordDataModel.Instance().InitCoordList();
            }
            else
            {
                // 名称のみを変更
                if (!CoordDataModel.Instance().UpdateCoordName(_selectCoord))
                {
                    // An existing coordinate only has its name updated. Its other stored values
                    // are left as they are.
                    return false;
                }
            }

            // 対回観測データを作成
            int tsuikaiStationID = 0;
            // A new station is saved with EndDate set to the time of saving. An existing station
            // keeps its stored EndDate.
            DateTime endDate = DateTime.Now;
            if (CurrentStation == null)
            {
                tsuikaiStationID = 0;
                // StartDate is set here only for a new station. An existing one keeps the
                // StartDate loaded by SetStationData.
                StartDate = DateTime.Now;
            }
            else
            {
                // Passing the existing Id makes the save target the same station row. A new
                // station is passed Id 0.
                tsuikaiStationID = CurrentStation.Id;
                endDate = CurrentStation.EndDate;
            }
            // The record takes its values from the private fields, not the properties, including
            // Order, which SetData or SetStationData computed.
            var newTsuikaiStation = new DbTsuikaiStation(
                tsuikaiStationID,
                tsuikaiInfoID,
                _selectCoord.No,
                _hi,
                _scale,
                _elevation,
                _temperature,
                _pressure,
                _weather,
                _wind,
                Order,
                StartDate,
                endDate);

            // On failure, CurrentStation keeps its previous value.
            if (!Database.Database.InsertOrUpdate(newTsuikaiStation))
            {
                return false;
            }
            // CurrentStation is replaced by the saved object, so a later save updates this row
            // rather than adding another.
            CurrentStation = newTsuikaiStation;
            return true;
        }

        /// <summary>
        /// 器械設置を挿入
        /// </summary>
        public bool InsertData()
        {
            // 対回情報が設定されていない
            if (CurrentTsuikaiInfo == null)
                return false;

            // 対回観測が設定されていない
            if (CurrentStation == null)
                return false;

            // 既存のレコードのOrderを1ずつ足す
            var selector = WhereSelector.Gen("TsuikaiInfoID", CurrentTsuikaiInfo.Id);
            // Without existing stations under the current DbTsuikaiInfo there is nothing to insert
            // before, so the call fails.
            var tsuikaiStationList = Database.Database.Select<DbTsuikaiStation>(selector);
            if (tsuikaiStationList.Count() == 0)
                return false;
            foreach (var item in tsuikaiStationList)
            {
                // Every station at or after the current Order moves up one, which frees that Order
                // for the new row. Example: Orders 1, 2, 3 with a current Order of 2 become 1, 3,
                // 4, and the new station takes 2. If a save fails partway, the Orders already
                // shifted stay shifted.
                if (item.Order >= CurrentStation.Order)
                {
                    item.Order = item.Order + 1;
                    if (!Database.Database.InsertOrUpdate(item))
                    {
                        return false;
                    }
                }
            }

            // 器械坐標を座標点ファイルに登録
            if (CoordDataModel.GetPointFormFull(_selectCoord.No) == null)
            {
                // 新規に登録
                if (!CoordDataModel.Instance().AddCoord(_selectCoord))
                {
                    // Unlike RecodeData, an existing coordinate is not renamed here.
                    return false;
                }

                // コレクションを調整
                CoordDataModel.Instance().InitCoordList();
            }

            // 対回観測データを作成
            var newTsuikaiStation = new DbTsuikaiStation(
                0,
                CurrentTsuikaiInfo.Id,
                _selectCoord.No,
                _hi,
                _scale,
                _elevation,
                _temperature,
                _pressure,
                _weather,
                _wind,
                CurrentStation.Order,
                StartDate,
                DateTime.Now);

            // The new row uses CurrentStation.Order, which is still the pre-shift value because
            // the shifted rows are separate objects from the database query. Its EndDate is the
            // time of insertion.
            if (!Database.Database.InsertOrUpdate(newTsuikaiStation))
            {
                return false;
            }

            // The inserted station becomes current.
            CurrentStation = newTsuikaiStation;

            // 点座標リストデータをリセットする
            InitCurrentPointList();

            // The point list has been reloaded for the new station's Id, so it normally ends up
            // empty.
            return true;
        }

        /// <summary>
        /// 器械設置を削除
        /// </summary>
        public bool DeleteData()
        {
            if (CurrentTsuikaiInfo == null)
                return false;

            // 対回観測が設定されていない
            if (CurrentStation == null)
                return false;

            // 削除前に既存のレコードのOrder値確認して保存
            int selOrder = CurrentStation.Order;
            // The station's own collimation rows are deleted first, then the station itself.
            var dbCollimationDataselector = WhereSelector.Gen("TsuikaiStationID", CurrentStation.Id);
            var result = Database.Database.Select<DbCollimationData>(dbCollimationDataselector);

            // 消すレコードを削除
            Database.Database.Delete(result);
            Database.Database.Delete(CurrentStation);

            // 対回観測レコードを取得
            var selector = WhereSelector.Gen("TsuikaiInfoID", CurrentTsuikaiInfo.Id);
            // The sibling stations are queried after the deletes.
            var tsuikaiStationList = Database.Database.Select<DbTsuikaiStation>(selector);

            // 取得した対回観測データOrder値をDB保存
            foreach (var item in tsuikaiStationList)
            {
                // Stations after the deleted one move down one, closing the gap. Example: Orders
                // 1, 2, 3, 4 with 2 deleted become 1, 2, 3.
                if (item.Order > selOrder)
                {
                    item.Order = item.Order - 1;
                    if (!Database.Database.InsertOrUpdate(item))
                    {
                        return false;
                    }
                }
            }

            // The replacement station is chosen using the model's Order, which SetStationData set
            // to the deleted station's Order. The station now just before it is preferred.
            // Example: deleting 3 selects the new 2, while deleting 1 finds no 0 and selects the
            // new 1, which is the former 2. With no siblings left, CurrentStation stays null.
            CurrentStation = null;
            if (tsuikaiStationList.Count() > 0)
            {
                var tmpTuraba = tsuikaiStationList.Where(x => x.Order == Order - 1).FirstOrDefault();
                if (tmpTuraba != null)
                    CurrentStation = tmpTuraba;
                else
                {
                    tmpTuraba = tsuikaiStationList.Where(x => x.Order == Order).FirstOrDefault();
                    if (tmpTuraba != null)
                        CurrentStation = tmpTuraba;
                }
            }
            // Init then loads the chosen station's values, or project defaults and a running clock
            // if none remains.
            Init();

            // 点座標リストデータをリセットする
            InitCurrentPointList();

            // The point list is rebuilt for whichever station is now current, or emptied if none
            // is.
            return true;
        }

         /// <summary>
        /// 現在地観測終了を保存
        /// </summary>
        public bool RecodeEndData()
        {
            // There is no station whose end could be recorded, so the call fails without writing
            // anything.
            if (CurrentStation == null)
                return false;

            // The end time is stamped in memory before saving, so it stays changed even if the
            // save fails.
            CurrentStation.EndDate = DateTime.Now;
            return Database.Database.InsertOrUpdate(CurrentStation);
        }

        /// <summary>
        /// 現在地観測終了がnullかどうか
        /// </summary>
        public bool IsNullEndData()
        {
            // No station counts as having no end recorded.
            if (CurrentStation == null)
                return true;
            else
            {
                var enddate = new DateTime();
                // new DateTime() is the marker for an end time that was never set, the same marker
                // SetStationData checks.
                return CurrentStation.EndDate.CompareTo(enddate) == 0;
            }
        }

        #region
        /// <summary>
        /// 部取得前のデータを一部以外をクリアする
        /// </summary>
        public void PartDataClear()
        {
            // Drops the part-level info and road info before the station-level clear.
            if (CurrentTsuikaiInfo != null)
            {
                CurrentTsuikaiInfo = null;
            }
            if (CurrentRoadInfo != null)
            {
                CurrentRoadInfo = null;
            }
            // TsuikaiDataClear also saves the next point numbers before it empties the lists.
            TsuikaiDataClear();
        }

        /// <summary>
        /// 対回観測取得前のデータをクリアする
        /// </summary>
        public void TsuikaiDataClear()
        {
            // This must run first, while CurrentPointList and CurrentStation still hold data,
            // because it saves the next instrument and backsight point numbers that the following
            // SetData reads.
            SetNextPointNumber();
            // 観測リストをクリア
            if (CurrentPointList != null)
            {
                CurrentPointList.Clear();
            }
            if (PointList1r != null)
            {
                PointList1r.Clear();
            }
            if (AutoPointList != null)
            {
                AutoPointList.Clear();
            }
            // The search point, round counters, flags and auto mode are reset, so the next station
            // starts with no round or remeasure in progress.
            SearchPoint = null;
            TsuikaiNumber = 0;
            ReMeasureTsuikaiNumber = 0;
            IsCollimationCheck = false;
            IsReMeasure1 = false;
            IsReMeasure2 = false;
            IsReMeasure3 = false;
            IsNewPoint = false;
            AutoMeasureMode = AutoMeasureMode.None;
            // CurrentStation is cleared last, after SetNextPointNumber has read its InstCoordNo.
            CurrentStation = null;
        }

        /// <summary>
        /// 次の観測点をセットする
        /// </summary>
        public void SetNextPointNumber()
        {
            // With no points loaded there is nothing to carry forward, so the RegTsuikai values
            // stay as they were.
            if (CurrentPointList.Count == 0)
                return;

            // Only round-0 original collimation points are used, in CurrentPointList order.
            var sightingPointList = GetTsuikaiNumberList(0).Where(x => x.TsuikaiType == TsuikaiPointType.Collimation).ToList();
            if (sightingPointList.Count != 0)
            {
                // The first collimation point becomes the next instrument point, and the current
                // instrument point becomes the next backsight. SetTsuikaiNextPoint and
                // GetDataBackSight read these values back for the next setup.
                if (sightingPointList[0].SelectCoord != null && CurrentStation != null)
                {
                    // RegTsuikaiに次の観測点を保存しておく
                    RegTsuikai regTsuikai = ProjectManager.GetContainer<RegTsuikai>();
                    regTsuikai.NextPointNo = sightingPointList[0].SelectCoord.No;
                    regTsuikai.NextBacksightPointNo = CurrentStation.InstCoordNo;
                    ProjectManager.SetContainer<RegTsuikai>(regTsuikai, false);
                }

                // 各対回の自動観測点の点番と点名を作る
                foreach (TsuikaiType type in Enum.GetValues(typeof(TsuikaiType)))
                {
                    if (type == TsuikaiType.None)
                        continue;

                    var pointList = sightingPointList.Where(x => x.DataType == type).ToList();
                    if (pointList.Count == 0)
                        continue;
                    // The last collimation point of the type, in list order, is the starting
                    // point. GetNextNoName can update both the number and the name through ref
                    // before they are saved.
                    int no = pointList[pointList.Count - 1].SelectCoord.No;
                    string name = string.Empty;
                    CoordDataModel.GetNextNoName(ref no, ref name);
                    SaveTsuikaiPoint(type, no, name);
                }
            }
        }

        /// <summary>
        /// 配点の取得
        /// </summary>
        public void SetPointList1r()
        {
            // With no points loaded, PointList1r is left as it was.
            if (CurrentPointList.Count == 0)
                return;

            // Clear empties the previous list object, which matters to any code still holding that
            // object. The list is then replaced by a new one.
            PointList1r.Clear();
            // Round-0 remeasured collimation points take priority over the original round-0 ones.
            PointList1r = GetTsuikaiNumberList(0).Where(x => x.TsuikaiType == TsuikaiPointType.CollimationReMeasure).ToList();
            // 新規取得
            if (PointList1r.Count == 0)
            {
                PointList1r = GetTsuikaiNumberList(0).Where(x => x.TsuikaiType == TsuikaiPointType.Collimation).ToList();
            }
            // 順序並び替え
            PointList1r = PointList1r.OrderBy(x => x.Order).ToList();
        }

        /// <summary>
        /// 一番始める開始する対回を取得する
        /// </summary>
        /// <returns></returns>
        public TsuikaiType GetTsuikaiType1rBacksight()
        {
            // Returns the type with the most horizontal rounds. The index (0 to 3) of the largest
            // count is cast to TsuikaiType, so the result follows the enum's numeric values. Ties
            // go to the earliest entry. Example: counts 2, 3, 2 give index 1.
            var tsuikaiInfo = Instance().CurrentTsuikaiInfo;

            if (tsuikaiInfo == null)
                return TsuikaiType.Multilateral;

            var lst = new List<int>
            {
                tsuikaiInfo.MultilateralHTsuikai,
                tsuikaiInfo.BoundaryHTsuikai,
                tsuikaiInfo.ProtrudingHTsuikai,
                0
            };

            // IndexOf finds the first position of the maximum, so when all counts are 0 the result
            // is index 0.
            return (TsuikaiType)lst.IndexOf(lst.Max());
        }

        /// <summary>
        /// 対回数を取得する
        /// </summary>
        public int GetHTsuikai(TsuikaiType type)
        {
            // Horizontal round count for one type. Situation always gives 0, and any other type
            // not listed, such as None, gives the largest of the three counts. Example: counts 2,
            // 3, 1 with None give 3.
            var tsuikaiInfo = Instance().CurrentTsuikaiInfo;

            if (tsuikaiInfo == null)
                return 0;

            // The trailing 0 stands for Situation, which has no stored count.
            var lst = new int[]
            {
                tsuikaiInfo.MultilateralHTsuikai,
                tsuikaiInfo.BoundaryHTsuikai,
                tsuikaiInfo.ProtrudingHTsuikai,
                0
            };
            switch (type)
            {
                case TsuikaiType.Multilateral:
                    return lst[0];
                case TsuikaiType.Boundary:
                    return lst[1];
                case TsuikaiType.Protruding:
                    return lst[2];
                case TsuikaiType.Situation:
                    return lst[3];
            }

            // Reached only for types with no case above, such as None.
            return lst.Max();
        }

        /// <summary>
        /// 高度角対回数を取得する
        /// </summary>
        public int GetVTsuikai(TsuikaiType type)
        {
            // The same lookup as GetHTsuikai, but using the vertical-angle counts. Situation gives
            // 0, and unlisted types give the largest count.
            var tsuikaiInfo = Instance().CurrentTsuikaiInfo;

            if (tsuikaiInfo == null)
                return 0;

            var lst = new int[]
            {
                tsuikaiInfo.MultilateralVTsuikai,
                tsuikaiInfo.BoundaryVTsuikai,
                tsuikaiInfo.ProtrudingVTsuikai,
                0
            };
            switch (type)
            {
                case TsuikaiType.Multilateral:
                    return lst[0];
                case TsuikaiType.Boundary:
                    return lst[1];
                case TsuikaiType.Protruding:
                    return lst[2];
                case TsuikaiType.Situation:
                    return lst[3];
            }

            // Reached only for types with no case above, such as None.
            return lst.Max();
        }

        /// <summary>
        /// 距離対回数を取得する
        /// </summary>
        public int GetDistance(TsuikaiType type)
        {
            // The same lookup as GetHTsuikai, but using the distance counts. Situation gives 0,
            // and unlisted types give the largest count.
            var tsuikaiInfo = Instance().CurrentTsuikaiInfo;

            if (tsuikaiInfo == null)
                return 0;

            var lst = new int[]
            {
                tsuikaiInfo.MultilateralDistance,
                tsuikaiInfo.BoundaryDistance,
                tsuikaiInfo.ProtrudingDistance,
                0
            };
            switch (type)
            {
                case TsuikaiType.Multilateral:
                    return lst[0];
                case TsuikaiType.Boundary:
                    return lst[1];
                case TsuikaiType.Protruding:
                    return lst[2];
                case TsuikaiType.Situation:
                    return lst[3];
            }

            // Reached only for types with no case above, such as None.
            return lst.Max();
        }

        /// <summary>
        /// pointlistの水平角の種別対回数を取得する
        /// </summary>
        public int GetMaxHTsuikai(List<PlaneSurveyPointInfoBaseModel> pointList)
        {
            // Largest horizontal count among the types that actually occur in pointList. Example:
            // Multilateral points with count 2 and Boundary points with count 3 give 3. Situation
            // points add 0, and a list holding only None points gives 0.
            if (pointList == null) return 0;
            if (pointList.Count == 0) return 0;

            bool multilateral = pointList.Any(x => x.DataType == TsuikaiType.Multilateral);
            bool boundary = pointList.Any(x => x.DataType == TsuikaiType.Boundary);
            bool protruding = pointList.Any(x => x.DataType == TsuikaiType.Protruding);
            bool situation = pointList.Any(x => x.DataType == TsuikaiType.Situation);

            // CurrentTsuikaiInfo is read through Instance(), which is this same shared object.
            var tsuikaiInfo = Instance().CurrentTsuikaiInfo;
            if (tsuikaiInfo == null)
                return 0;

            var ret = new List<int>();

            if (multilateral)
                ret.Add(tsuikaiInfo.MultilateralHTsuikai);
            if (boundary)
                ret.Add(tsuikaiInfo.BoundaryHTsuikai);
            if (protruding)
                ret.Add(tsuikaiInfo.ProtrudingHTsuikai);
            if (situation)
                ret.Add(0);

            // The guard covers a list whose points all have types outside the four checked above.
            return ret.Count == 0 ? 0 : ret.Max();
        }

        /// <summary>
        /// pointlistの高度角回数の種別対回数を取得する
        /// </summary>
        public int GetMaxVTsuikai(List<PlaneSurveyPointInfoBaseModel> pointList)
        {
            // Vertical-angle counterpart of GetMaxHTsuikai, with the same handling of null, empty,
            // Situation and None.
            if (pointList == null)
                return 0;

            if (pointList.Count == 0) return 0;

            bool multilateral = pointList.Any(x => x.DataType == TsuikaiType.Multilateral);
            bool boundary = pointList.Any(x => x.DataType == TsuikaiType.Boundary);
            bool protruding = pointList.Any(x => x.DataType == TsuikaiType.Protruding);
            bool situation = pointList.Any(x => x.DataType == TsuikaiType.Situation);

            var tsuikaiInfo = Instance().CurrentTsuikaiInfo;

            if (tsuikaiInfo == null)
                return 0;

            var ret = new List<int>();

            if (multilateral)
                ret.Add(tsuikaiInfo.MultilateralVTsuikai);
            if (boundary)
                ret.Add(tsuikaiInfo.BoundaryVTsuikai);
            if (protruding)
                ret.Add(tsuikaiInfo.ProtrudingVTsuikai);
            if (situation)
                ret.Add(0);

            // The guard covers a list whose points all have types outside the four checked above.
            return ret.Count == 0 ? 0 : ret.Max();
        }


        /// <summary>
        /// pointlistの距離回数の種別対回数を取得する
        /// </summary>
        public int GetMaxDistance(List<PlaneSurveyPointInfoBaseModel> pointList)
        {
            // Distance counterpart of GetMaxHTsuikai, with the same handling of null, empty,
            // Situation and None.
            if (pointList == null)
                return 0;

            if (pointList.Count == 0) return 0;

            bool multilateral = pointList.Any(x => x.DataType == TsuikaiType.Multilateral);
            bool boundary = pointList.Any(x => x.DataType == TsuikaiType.Boundary);
            bool protruding = pointList.Any(x => x.DataType == TsuikaiType.Protruding);
            bool situation = pointList.Any(x => x.DataType == TsuikaiType.Situation);

            var tsuikaiInfo = Instance().CurrentTsuikaiInfo;
            if (tsuikaiInfo == null)
                return 0;

            var ret = new List<int>();

            if (multilateral)
                ret.Add(tsuikaiInfo.MultilateralDistance);
            if (boundary)
                ret.Add(tsuikaiInfo.BoundaryDistance);
            if (protruding)
                ret.Add(tsuikaiInfo.ProtrudingDistance);
            if (situation)
                ret.Add(0);

            // The guard covers a list whose points all have types outside the four checked above.
            return ret.Count == 0 ? 0 : ret.Max();
        }

        /// <summary>
        /// 点座標リストのデータを初期化する
        /// </summary>
        public bool InitCurrentPointList()
        {
            // The list is emptied in place when it exists, so callers holding the same list object
            // see the reload.
            if (CurrentPointList != null)
            {
                CurrentPointList.Clear();
            }
            else
            {
                CurrentPointList = new List<PlaneSurveyPointInfoBaseModel>();
            }

            // Without a station the list stays empty and false is returned.
            if (CurrentStation == null)
            {
                return false;
            }

            // 対回観測IDでデータを抽出
            var selector = WhereSelector.Gen("TsuikaiStationID", CurrentStation.Id);
            // Rebuilds the list from every collimation row stored for the current station.
            var collimationDatas = Database.Database.Select<DbCollimationData>(selector);
            foreach (var item in collimationDatas)
            {
                PlaneSurveyPointInfoBaseModel point;

                // Both backsight types become backsight models and every other stored type becomes
                // a collimation model. The casts in the getters above rely on this.
                switch ((TsuikaiPointType)item.TsuikaiType)
                {
                    case TsuikaiPointType.BackSight:
                    case TsuikaiPointType.BackSightReMeasure:
                        point = new PlaneSurveyPointInfoBackSightModel();
                        break;
                    default:
                        point = new PlaneSurveyPointInfoCollimationModel();
                        break;
                }

                point.ID = item.Id;
                point.TsuikaiStationID = item.TsuikaiStationID;
                point.TsuikaiNumber = item.TsuikaiNumber;
                point.DataType = (TsuikaiType)item.DataType;
                point.TsuikaiType = (TsuikaiPointType)item.TsuikaiType;
                // If the coordinate number is not in the coordinate file, SelectCoord may end up
                // unset.
                point.SelectCoord = CoordDataModel.GetPointFormFull(item.CoordNo);
                // FCode, VA, SD1 and SD2 become NaN when the stored value is empty. HA and TH are
                // copied without that check.
                point.FCode = item.FCode.IsEmpty() ? double.NaN : item.FCode;
                point.HA = item.HA;
                point.VA = item.VA.IsEmpty() ? double.NaN : item.VA;
                point.SD1 = item.SD1.IsEmpty() ? double.NaN : item.SD1;
                point.SD2 = item.SD2.IsEmpty() ? double.NaN : item.SD2;
                point.TH = item.TH;
                point.InputType = item.InputType;
                point.PrismConstant = item.PrismConstant;
                point.Order = item.Order;
                CurrentPointList.Add(point);
            }

            // Interior angles need the round-0 backsight, so they are computed only after every
            // row has been loaded.
            SetInteriorAngle();

            // True only when the station has at least one stored row.
            return CurrentPointList.Count > 0;
        }

        /// <summary>
        /// 自動観測点リストをセットする
        /// </summary>
        /// <returns></returns>
        public bool SetAutoTsuikaiList()
        {
            // The list object is reused when it exists. Otherwise it is created, so it is non-null
            // after any call.
            if (AutoPointList == null)
                AutoPointList = new List<PlaneSurveyPointInfoBaseModel>();
            else
                AutoPointList.Clear();

            if (CurrentPointList == null) return false;
            if (CurrentPointList.Count == 0) return false;

            // Only round-0 original backsight and collimation points serve as templates.
            // Remeasured points are ignored.
            var standardList = CurrentPointList.Where(x => x.TsuikaiNumber == 0 && (x.TsuikaiType == TsuikaiPointType.BackSight || x.TsuikaiType == TsuikaiPointType.Collimation)).ToList();
            if (standardList.Count == 0) return false;

            var pos0 = new List<PlaneSurveyPointInfoBaseModel>();
            var pos1 = new List<PlaneSurveyPointInfoBaseModel>();
            var pos2 = new List<PlaneSurveyPointInfoBaseModel>();
            var pos3 = new List<PlaneSurveyPointInfoBaseModel>();
            var pos4 = new List<PlaneSurveyPointInfoBaseModel>();

            foreach (var point in standardList)
            {
                // The backsight uses the largest horizontal count among all template types, while
                // each collimation point uses the count for its own type. Situation collimation
                // points get 0 and are skipped.
                var tsuikaiHNum = point.TsuikaiType == TsuikaiPointType.BackSight ? GetMaxHTsuikai(standardList) : GetHTsuikai(point.DataType);

                if (tsuikaiHNum == 0)
                    continue;

                //対回数を変換( 3 -> 5, 2-> 3 それ以外はそのまま)
                tsuikaiHNum = ConvertTsuikaiNumber(tsuikaiHNum);

                //水平角
                for (var number = 1; number <= tsuikaiHNum; number++)
                {
                    //観測済みのものは作成しない
                    if (CurrentPointList.Any(x => x.TsuikaiNumber == number && x.Order == point.Order))
                        continue;

                    // GetAutoPoint returns null for point types other than BackSight and
                    // Collimation, and those are skipped.
                    var autoPoint = GetAutoPoint(point, number);
                    if (autoPoint == null)
                        continue;

                    // Rounds are grouped 1 to 5. A converted count above 5, for example a stored
                    // count of 6, generates round 6, which matches no case and is dropped.
                    switch (number)
                    {
                        case 1:
                            pos0.Add(autoPoint);
                            break;
                        case 2:
                            pos1.Add(autoPoint);
                            break;
                        case 3:
                            pos2.Add(autoPoint);
                            break;
                        case 4:
                            pos3.Add(autoPoint);
                            break;
                        case 5:
                            pos4.Add(autoPoint);
                            break;
                    }
                }                
            }

            // Round 1 is added in descending Order, round 2 in its original list order, round 3
            // descending, round 4 original and round 5 descending. Rounds 2 to 5 are added only
            // when they hold more than one point, while round 1 is added even with a single point.
            AutoPointList.AddRange(pos0.OrderByDescending(x => x.Order));

            if (pos1.Count > 1)
            {
                AutoPointList.AddRange(pos1);
            }

            if (pos2.Count > 1)
            {
                AutoPointList.AddRange(pos2.OrderByDescending(x => x.Order));
            }

            if (pos3.Count > 1)
            {
                AutoPointList.AddRange(pos3);
            }

            if (pos4.Count > 1)
            {
                AutoPointList.AddRange(pos4.OrderByDescending(x => x.Order));
            }
            // False when every round was already measured or no template had a nonzero count.
            return AutoPointList.Count > 0;
        }

        private PlaneSurveyPointInfoBaseModel GetAutoPoint(PlaneSurveyPointInfoBaseModel point, int tsuikainumber)
        {
            // Builds the planned point for one round from a round-0 template. The ID is left unset
            // because the point is not stored.
            if (point == null)
                return null;

            PlaneSurveyPointInfoBaseModel autoPoint;
            switch (point.TsuikaiType)
            {
                case TsuikaiPointType.BackSight:
                    autoPoint = new PlaneSurveyPointInfoBackSightModel();
                    break;
                case TsuikaiPointType.Collimation:
                    autoPoint = new PlaneSurveyPointInfoCollimationModel();
                    break;
                default:
                    return null;
            }

            autoPoint.TsuikaiStationID = point.TsuikaiStationID;
            autoPoint.TsuikaiNumber = tsuikainumber;
            autoPoint.DataType = point.DataType;
            autoPoint.TsuikaiType = point.TsuikaiType;
            // The coordinate is looked up again by number, so the generated point does not share
            // the template's SelectCoord object.
            autoPoint.SelectCoord = CoordDataModel.GetPointFormFull(point.SelectCoord.No);
            autoPoint.FCode = point.FCode;
            // The angles are adjusted for the target round, so the planned HA and VA differ from
            // the template's in rounds 1, 2 and 5.
            autoPoint.HA = ConvertHA(point.HA, tsuikainumber);
            autoPoint.VA = ConvertVA(point.VA, tsuikainumber);
            autoPoint.SD1 = point.SD1;
            autoPoint.SD2 = point.SD2;
            autoPoint.TH = point.TH;
            // Every generated point gets InputType 9.
            autoPoint.InputType = 9;
            autoPoint.PrismConstant = point.PrismConstant;
            // Order is kept from the template. The already-measured check in SetAutoTsuikaiList
            // matches on it.
            autoPoint.Order = point.Order;

            return autoPoint;
        }

        /// <summary>
        /// 角度変換
        /// </summary>
        private double ConvertHA(double ha, int tsuikaiNumber)
        {
            // A missing angle is treated as 0. Rounds 1, 2 and 5 are turned half a circle, and
            // other rounds keep the angle. Example: π/2 in round 1 becomes 3π/2 before
            // AngUtil.Normalize.
            double target = double.IsNaN(ha) ? 0 : ha;
            switch (tsuikaiNumber)
            {
                case 1:
                case 2:
                case 5:
                    target += Math.PI;
                    target = AngUtil.Normalize(target);
                    break;
            }
            return target;
        }

        private double ConvertVA(double va, int tsuikaiNumber)
        {
            double target = double.IsNaN(va) ? 0 : va;
            // A missing angle is treated as 0. Only rounds 1, 2 and 5 are changed, and the setting
            // that decides how comes from RegInst.VerticalAngleOffset.
            switch (tsuikaiNumber)
            {
                case 1:
                case 2:
                case 5:
                    if (ProjectManager.GetContainer<RegInst>().VerticalAngleOffset == Melvovex.Calc.VerticalOffset.H0)
                    {
                        // With the offset set to H0, an angle below π becomes π − va and one at or
                        // above π becomes 3π − va, for example va = π/2 gives π/2 and va = 3π/2
                        // gives 3π/2. Otherwise the angle becomes |2π − va|, for example va = π/2
                        // gives 3π/2.
                        if (target - Math.PI < 0)
                            target = Math.Abs(Math.PI - target);
                        else
                            target = (Math.PI * 3) - (target);
                    }
                    else
                    {
                        target = Math.Abs((Math.PI * 2) - target);
                    }
                    break;
            }
            return target;
        }



        #endregion

        #region メソッド
        /// <summary>
        /// 対回観測点の点番・点名を取得 or 作成
        /// </summary>
        private void SetTsuikaiNextPoint()
        {
            // 観測点
            if (ProjectManager.GetContainer<RegTsuikai>().NextPointNo == 0)
            {
                // NextPointNo 0 means no next point is known. _selectCoord then stays null until
                // the user chooses one, which RecodeData needs.
                _selectCoord = null;
            }
            else
            {
                // 座標点ファイルから取得
                var ret = CoordDataModel.GetPointFormFull(ProjectManager.GetContainer<RegTsuikai>().NextPointNo);
                // A number missing from the coordinate file still produces a coordinate object
                // with just that number, so RecodeData can add it later.
                if (ret != null)
                    _selectCoord = ret;
                else
                {
                    // 点名はここでは付けない
                    _selectCoord = new DbCoordinateExt(ProjectManager.GetContainer<RegTsuikai>().NextPointNo);
                }
            }
        }

        /// <summary>
        /// 内角計算
        /// </summary>
        private void SetInteriorAngle()
        {
            // With no points loaded there are no angles to set.
            if (CurrentPointList.Count == 0)
            {
                return;
            }

            // The original round-0 backsight is the reference, even when a remeasured one exists.
            var backPoint = GetDataBackSight(0, false);
            // Without a measured backsight angle, the interior angles are left unchanged.
            if (double.IsNaN(backPoint.HA))
            {
                return;
            }

            foreach (var item in CurrentPointList)
            {
                // Rounds 0 and 1 get their horizontal angle minus the backsight's, normalized.
                // Example: HA 1.2 with a backsight HA of 0.2 gives 1.0. Rounds 2 and above are set
                // to 0.
                if (item.TsuikaiNumber < 2)
                {
                    item.InteriorAngle = item.HA - backPoint.HA;
                    item.InteriorAngle = AngUtil.Normalize(item.InteriorAngle);
                }
                else
                {
                    item.InteriorAngle = 0;
                }

            }
        }

        /// <summary>
        /// 指定のタイプのリストを返す
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private List<PlaneSurveyPointInfoBaseModel> GetTsuikaiTypeList(TsuikaiPointType type)
        {
            // Callers use the result without a null check. The constructor and
            // InitCurrentPointList keep CurrentPointList non-null.
            if (CurrentPointList == null)
            {
                return null;
            }

            // Only exact type matches are collected, so BackSight and BackSightReMeasure never
            // mix.
            List<PlaneSurveyPointInfoBaseModel> ret = new List<PlaneSurveyPointInfoBaseModel>();

            foreach (var item in CurrentPointList)
            {
                if (item.TsuikaiType == type)
                {
                    ret.Add(item);
                }
            }

            return ret;
        }

        /// <summary>
        /// 対回の点番/点名をレジストリに登録
        /// </summary>
        /// <param name="type"></param>
        /// <param name="no"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private bool SaveTsuikaiPoint(TsuikaiType type, int no, string name)
        {
            // A null name is rejected, so GetNextNoName must supply a name for anything to be
            // saved.
            if (name == null)
                return false;

            RegTsuikai regTsuikai = ProjectManager.GetContainer<RegTsuikai>();
            RegTsuikaiSub regPoint = null;

            // None, or any type not listed, leaves regPoint null, and nothing is saved.
            switch (type)
            {
                case TsuikaiType.Multilateral:
                    regPoint = regTsuikai.Multilateral;
                    break;
                case TsuikaiType.Boundary:
                    regPoint = regTsuikai.Boundary;
                    break;
                case TsuikaiType.Protruding:
                    regPoint = regTsuikai.Protruding;
                    break;
                case TsuikaiType.Situation:
                    regPoint = regTsuikai.Situation;
                    break;
            }
            if (regPoint != null)
            {
                regPoint.No = no;
                regPoint.Name = name;
                // The edited sub-entry is assigned back to its container field, and the whole
                // container is then stored with SetContainer.
                switch (type)
                {
                    case TsuikaiType.Multilateral:
                        regTsuikai.Multilateral = regPoint;
                        break;
                    case TsuikaiType.Boundary:
                        regTsuikai.Boundary = regPoint;
                        break;
                    case TsuikaiType.Protruding:
                        regTsuikai.Protruding = regPoint;
                        break;
                    case TsuikaiType.Situation:
                        regTsuikai.Situation = regPoint;
                        break;
                }
                ProjectManager.SetContainer<RegTsuikai>(regTsuikai, false);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 対回数変換
        /// </summary>
        private int ConvertTsuikaiNumber(int tsuikaiNum)
        {
            // Maps a stored round count to the number of rounds generated. Example: 3 generates
            // rounds 1 to 5, and 2 generates rounds 1 to 3. Counts 1 and 4 and others are returned
            // unchanged.
            switch (tsuikaiNum)
            {
                case 2:
                    return 3;
                case 3:
                    return 5;
            }
            return tsuikaiNum;
        }
        #endregion
        #region //==================   タイマー      ==================
        /// <summary>
        /// 日付タイマーイベント
        /// </summary>
        private void DateTimer_Tick(object sender, EventArgs e)
        {
            // StartTime is an auto-property with no notification of its own, so the change is
            // raised explicitly after each update.
            StartTime = DateTime.Now.ToString("HH:mm:ss");
            this.RaisePropertyChanged("StartTime");
        }

        /// <summary>
        /// 時間タイマー起動
        /// </summary>
        private void InitTimer()
        {
            // A System.Windows.Forms.Timer raises Tick on the UI thread, so StartTime is updated
            // there.
            if (_dateTimer == null)
            {
                _dateTimer = new Timer();
            }
            // An interval of 1000 ms updates the displayed start time once per second.
            _dateTimer.Interval = 1000;
            _dateTimer.Tick += DateTimer_Tick;
            _dateTimer.Start();
        }

        /// <summary>
        /// タイマー停止
        /// </summary>
        private void DeInitTimer()
        {
            // The timer is stopped and the reference dropped, so the next InitTimer creates a new
            // timer.
            if (_dateTimer != null)
            {
                _dateTimer.Tick -= DateTimer_Tick;
                _dateTimer.Stop();
                _dateTimer = null;
            }
        }
        #endregion
    }
}
