/*
 * Edits distance-correction settings in a popup. Fields start from the stored RegCorr container
 * and are reloaded in OnShown; they are written back and pushed into CorrectionCalc's settings
 * when OnAccept runs SaveCorrectionData, which then calls SetupCorrectionData. Turning a Use flag
 * off resets its value to a default: 20 ℃ and 1013.25 hPa for weather, 1.0 for scale, 0 m for
 * height, and the first curvature constant. Changing temperature or pressure raises the rounded
 * PPM again. The pressure controls are enabled only while weather correction is on and the last
 * connection notification was Connected.
 */
using Melvovex.Calc;
using Melvovex.TotalStation.Calc;
using ProjectSally.Model;
using ProjectSally.Ssi;
using System;
using System.Collections.Generic;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// ポップアップ距離補正のViewModel
    /// </summary>
    public class DistanceCorrectionViewModel : BasePopupViewModel
    {
        #region Contants

        /// <summary>
        /// デフォルト温度(℃)
        /// </summary>
        private const double DefaultTemperature = 20.0;

        /// <summary>
        /// デフォルト気圧(hPa)
        /// </summary>
        private const double DefaultPressure = 1013.25;

        /// <summary>
        /// デフォルト乗数補正
        /// </summary>
        private const double DefaultScaleFactor = 1.0;

        /// <summary>
        /// デフォルト高度補正(m)
        /// </summary>
        private const double DefaultProjectionHeight = 0.0;

        #endregion Contants

        #region Fields

        /// <summary>
        /// 接続状態
        /// </summary>
        private bool _isConnected;

        #endregion Fields

        #region Properties

        /// <summary>
        /// 気象補正設定が有効か
        /// </summary>
        public bool IsEnablePressure => _isConnected & _useWeather;

        /// <summary>
        /// PPM
        /// </summary>
        public double PPM => Math.Round(CorrectionCalc.CalcPPM(Temperature, Pressure), 1);

        /// <summary>
        /// 温度(℃)
        /// </summary>
        public double Temperature
        {
            get
            {
                return _temperature;
            }
            set
            {
                // PPM is raised by name after Set because it is computed from Temperature and
                // Pressure and has no field of its own.
                Set(ref _temperature, value);
                RaisePropertyChanged("PPM");
            }
        }

        /// <summary>
        /// Read from the stored settings at construction; OnShown reloads every one of these fields
        /// each time the popup opens.
        /// </summary>
        private double _temperature = ProjectManager.GetContainer<RegCorr>().Temperature;

        /// <summary>
        /// 気圧(hPa)
        /// </summary>
        public double Pressure
        {
            get
            {
                return _pressure;
            }
            set
            {
                Set(ref _pressure, value);
                RaisePropertyChanged("PPM");
            }
        }

        private double _pressure = ProjectManager.GetContainer<RegCorr>().Pressure;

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
                Set(ref _useWeather, value);
                //条件が変わるため再計算
                RaisePropertyChanged("IsEnablePressure");
                // Turning weather correction off restores 20 ℃ and 1013.25 hPa through the
                // setters, so PPM is raised again. Turning it on keeps whatever values are in the
                // fields.
                if (!value)
                {
                    Temperature = DefaultTemperature;
                    Pressure = DefaultPressure;
                }
            }
        }

        /// <summary>
        /// 気象補正の情報保持用フィールド
        /// </summary>
        public bool _useWeather = ProjectManager.GetContainer<RegCorr>().Weather;

        /// <summary>
        /// 乗数補正を使用するか
        /// </summary>
        public bool UseScale
        {
            get
            {
                return _useScale;
            }

            set
            {
                Set(ref _useScale, value);
                // Turning scale off resets the factor to 1.0; turning it on leaves the current
                // factor.
                if (!value) ScaleFactor = DefaultScaleFactor;
            }
        }

        /// <summary>
        /// 乗数補正の情報保持用フィールド
        /// </summary>
        public bool _useScale = ProjectManager.GetContainer<RegCorr>().Scale;

        /// <summary>
        /// 高度補正を使用するか
        /// </summary>
        public bool UseProjection
        {
            get
            {
                return _useProjection;
            }

            set
            {
                Set(ref _useProjection, value);
                // Turning projection off resets the height difference to 0 m.
                if (!value) ProjectionHeight = DefaultProjectionHeight;
            }
        }

        /// <summary>
        /// 高度補正の情報保持用フィールド
        /// </summary>
        public bool _useProjection = ProjectManager.GetContainer<RegCorr>().Projection;

        /// <summary>
        /// 曲率補正・屈折補正を使用するか
        /// </summary>
        public bool UseCurvature
        {
            get
            {
                return _useCurvature;
            }

            set
            {
                Set(ref _useCurvature, value);
                // Turning curvature off selects the first list entry, 0.133, which relies on
                // CurvatureCorrConstants being non-empty.
                if (!value) CurvatureCorrConstant = CurvatureCorrConstants[0];
            }
        }

        /// <summary>
        /// 曲率補正・屈折補正の情報保持用フィールド
        /// </summary>
        public bool _useCurvature = ProjectManager.GetContainer<RegCorr>().Curvature;

        /// <summary>
        /// 乗数補正(±数PPM)
        /// </summary>
        public double ScaleFactor
        {
            get
            {
                return _scaleFactor;
            }

            set
            {
                Set(ref _scaleFactor, value);
            }
        }

        private double _scaleFactor = ProjectManager.GetContainer<RegCorr>().ScaleFactor;

        /// <summary>
        /// 投影面補正(機械高との差)(m)
        /// </summary>
        public double ProjectionHeight
        {
            get
            {
                return _projectionHeight;
            }

            set
            {
                Set(ref _projectionHeight, value);
            }
        }

        private double _projectionHeight = ProjectManager.GetContainer<RegCorr>().ProjectionHeight;

        /// <summary>
        /// 曲率補正・屈折補正定数のリスト
        /// </summary>
        public List<double> CurvatureCorrConstants { get; } = new List<double>() { 0.133, 0.142, 0.2 };

        /// <summary>
        /// 曲率補正・屈折補正定数
        /// </summary>
        public double CurvatureCorrConstant
        {
            get
            {
                return _curvatureCorrConstant;
            }

            set
            {
                Set(ref _curvatureCorrConstant, value);
            }
        }

        private double _curvatureCorrConstant = ProjectManager.GetContainer<RegCorr>().CurvatureConstant;

        /// <summary>
        /// 距離補正ウィンドウを次回以降も表示するか
        /// </summary>
        public bool ShowCorrectionView
        {
            get
            {
                return _showCorrectionView;
            }

            set
            {
                Set(ref _showCorrectionView, value);
            }
        }

        private bool _showCorrectionView = ProjectManager.GetContainer<RegCorr>().ShowDlg;


        /// <summary>
        /// 「器械から取得」ボタンのコマンド
        /// </summary>
        public SyncCommand InstPressureCommand { get; }

        #endregion Properties

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DistanceCorrectionViewModel() : base(PopupType.DistanceCorrection)
        {
            // The pressure button command and the connection subscription are set up once per
            // instance; Dispose removes the subscription.
            InstPressureCommand = new SyncCommand(InstrumentPressure);
            SubscribeSensorEvent(SensorEventType.ConnectionState); //センサーイベント：接続状態
        }

        /// <summary>
        /// 廃棄処理
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeSensorEvent();
        }

        /// <summary>
        /// 接続状態の通知を受取
        /// </summary>
        /// <param name="e">接続状態</param>
        protected override void FacadeConnectionState(Brimeto.Ssi.Connection.ConnectionState e)
        {
            // Only the Connected state counts as connected; every other state disables the pressure
            // controls.
            _isConnected = e == Brimeto.Ssi.Connection.ConnectionState.Connected;
            // Raised after every connection change, since IsEnablePressure combines _isConnected
            // with _useWeather.
            RaisePropertyChanged("IsEnablePressure");
        }

        /// <summary>
        /// 器械気圧取得
        /// </summary>
        private void InstrumentPressure()
        {
            // Assigned through the Pressure setter, so PPM is refreshed with the instrument's
            // reading.
            Pressure = StatusManager.GetPressure();
        }

        /// <summary>
        /// 距離補正設定保存
        /// </summary>
        private void SaveCorrectionData()
        {
            // OnAccept is its only caller in this class. Every field is copied into the stored
            // container, saved, and then applied.
            RegCorr item = ProjectManager.GetContainer<RegCorr>();

            item.Temperature = Temperature; // 温度
            item.Pressure = Pressure; // 気圧

            item.ScaleFactor = ScaleFactor; // 乗数補正
            item.ProjectionHeight = ProjectionHeight; // 高度補正
            item.CurvatureConstant = CurvatureCorrConstant; // 曲率・屈折定数

            item.Weather = UseWeather; // 気象補正
            item.Scale = UseScale; // 乗数補正
            item.Projection = UseProjection; // 高度補正
            item.Curvature = UseCurvature; // 曲率補正 & 屈折補正

            item.ShowDlg = ShowCorrectionView; // 画面表示

            ProjectManager.SetContainer(item, false);

            // Applied after saving, so CorrectionCalc gets the values just stored.
            SetupCorrectionData();
        }

        /// <summary>
        /// 距離補正設定適用
        /// </summary>
        private void SetupCorrectionData()
        {
            // These fixed constants are set on every apply, before the per-setting values.
            // Humidity here is always 60.0, not a user value.
            CorrectionCalc.RefractiveIndex = 269.36; //屈折率（参照：28-6521-010-G-C）
            CorrectionCalc.CarrierWaveLength = 78.09; //搬送波波長（参照：28-6521-010-G-C）
            CorrectionCalc.Humidity = 60.0; //湿度

            // Reads the container again rather than the view-model fields, so CorrectionCalc
            // receives exactly what was saved.
            RegCorr item = ProjectManager.GetContainer<RegCorr>();
            CorrectionCalc.EnableWeather = item.Weather; // 気象補正
            CorrectionCalc.EnableScale = item.Scale; // 乗数補正
            CorrectionCalc.EnableProjection = item.Projection; // 高度補正
            CorrectionCalc.EnableCurvatureRefraction = item.Curvature; // 曲率補正 & 屈折補正
            CorrectionCalc.Temperature = item.Temperature; // 温度
            CorrectionCalc.Pressure = item.Pressure; // 気圧
            CorrectionCalc.Scale = item.ScaleFactor; // 乗数補正
            CorrectionCalc.Projection = item.ProjectionHeight; // 高度補正
            CorrectionCalc.CurvatureRefraction = item.CurvatureConstant; // 曲率補正定数
        }

        /// <summary>
        /// 補正値適用
        /// </summary>
        /// <returns></returns>
        public override bool OnAccept()
        {
            //温度、気圧、乗数補正、高度補正、曲率屈折定数を適用
            SaveCorrectionData();
            return base.OnAccept();
        }

        /// <summary>
        /// 表示時の設定
        /// </summary>
        public override void OnShown()
        {
            //前回保存した距離補正設定値を入力欄に設定
            Temperature = ProjectManager.GetContainer<RegCorr>().Temperature;
            Pressure = ProjectManager.GetContainer<RegCorr>().Pressure;
            // Order matters here. UseWeather runs after Temperature and Pressure, so a stored off
            // flag replaces them with 20 ℃ and 1013.25 hPa. UseScale, UseProjection and
            // UseCurvature run before their values are loaded, so the stored factor, height and
            // constant are loaded over any reset.
            UseWeather = ProjectManager.GetContainer<RegCorr>().Weather;
            UseScale = ProjectManager.GetContainer<RegCorr>().Scale;
            UseProjection = ProjectManager.GetContainer<RegCorr>().Projection;
            UseCurvature = ProjectManager.GetContainer<RegCorr>().Curvature;
            ScaleFactor = ProjectManager.GetContainer<RegCorr>().ScaleFactor;
            ProjectionHeight = ProjectManager.GetContainer<RegCorr>().ProjectionHeight;
            CurvatureCorrConstant = ProjectManager.GetContainer<RegCorr>().CurvatureConstant;
            ShowCorrectionView = ProjectManager.GetContainer<RegCorr>().ShowDlg;
        }
    }


}
